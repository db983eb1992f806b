/*
 * Extends the WinForms TextBox with input restrictions, validation with error dialogs, text backup
 * and restore, and a tooltip that mirrors the text. KeyCheck screens every character, both when
 * text is pasted (intercepted in WndProc) and when the whole text is validated, and the
 * overridable Check adds control-specific rules. The parameterless TextBoxValidating returns an
 * ErrCheckNum code and, on success, stores the UTF-16 code page into the active logging setting or
 * the project header. The overload that takes messages turns that code into a message box and
 * restores the text saved on focus. PreviewKeyDown sets the flag that lets Alt+F4 skip validation,
 * and separate text backups are kept for focus, enable toggling and text changes.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System.Runtime.InteropServices;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// カスタムテキストボックス用のコントロールを表す。
    /// </summary>
    public class CustomTriggerOccurrenceTextBoxRCPU : TextBox
    {
        /// <summary>フォーカス獲得時のバックアップ</summary>
        protected string backupFocus = "";

        /// <summary>入力可/不可切替時のバックアップ</summary>
        protected string backupEnabled = "";

        /// <summary>入力文字列変更時のバックアップ</summary>
        protected string backupChanged = "";
        #region "PreviewKeyDownの検知制御用"
        /// <summary>
        /// Cleared by PreviewKeyDown when Alt+F4 is pressed on a form that is not a BaseForm, and
        /// set again by any other key. While it is false, TextBoxValidating returns NoErr without
        /// running its checks, except for the file-comment item, which skips those checks anyway.
        /// </summary>
        protected bool m_ChkValidatingFlg = true;
        #endregion


        /// <summary>
        /// エラーチェック結果番号を表す。
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            /// <summary>
            /// エラー無し
            /// </summary>
            NoErr              = 0,
            /// <summary>
            /// 内容が空白又はnull
            /// </summary>
            NullorEmptyErr     = 1,
            /// <summary>
            /// Requiredなのに未入力
            /// </summary>
            NoInputErr         = 2,
            /// <summary>
            /// 文字数オーバー
            /// </summary>
            OverLengthErr      = 3,
            /// <summary>
            /// 入力値チェックエラー
            /// </summary>
            CheckErr           = 4,
            /// <summary>
            /// 文字不正
            /// </summary>
            GarbageChar        = 5,
            /// <summary>
            /// エンコード設定エラー
            /// </summary>
            EncordErr          = 6,
        }

        /// <summary>
        /// IME変換チェック用のフラグ。
        /// </summary>
        private bool m_InputKanaFlg;
        
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージドリソース破棄予定フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it here
            // also releases the tooltip. This is skipped on the finalizer path, where disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ツールチップを表す。
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// デザイナで使われる変数を表す。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTriggerOccurrenceTextBoxRCPU));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CustomTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomTextBox_PreviewKeyDown);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// IME変換チェック用のフラグを、取得又は設定する。
        /// </summary>
        public bool InputKanaFlg
        {
            get
            {
                return m_InputKanaFlg;
            }
            set
            {
                m_InputKanaFlg = value;
            }
        }

        /// <summary>
        /// GetKeyState reports a key's state at the time the current message was generated. WndProc
        /// tests the high bit (0x8000), which is set while the key is held down.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// カスタムテキストボックスの新しいインスタンスを初期化する。
        /// </summary>
        public CustomTriggerOccurrenceTextBoxRCPU()
        {
            // InitializeComponent must run first: it creates the tooltip used by the TextChanged
            // handler and wires all five event handlers.
            InitializeComponent();
            m_ChkValidatingFlg = true;
        }

        /// <summary>
        /// キーチェックを行う。
        /// </summary>
        /// <param name="c">入力された文字</param>
        /// <returns>true：入力可能 false：入力不可</returns>
        protected virtual bool KeyCheck(char c)
        {
            // Double quote, comma and semicolon are rejected outright. This method is applied per
            // char both by TextBoxValidating and to pasted clipboard text in WndProc.
            switch (c)
            {
                // 使用禁止文字(",;)を禁止。
                case '"':
                case ',':
                case ';':
                    return false;
            }

            // 文字不正の判定
            if (Char.IsSurrogate(c))
            {
                // Any UTF-16 surrogate half fails, so every character outside the Basic
                // Multilingual Plane, which a string stores as a surrogate pair, is refused.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// エラーチェックを行う。
        /// </summary>
        /// <param name="text">エラーチェック対象文字列</param>
        /// <returns>エラーチェック結果</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // The base version only constructs a new result, and overrides supply the
            // control-specific rule. TextBoxValidating() maps its IsError to CheckErr, and the
            // message overload shows its message through ShowMessageBox.
            AppCheckResult ret = new AppCheckResult();
            return ret;
        }



        /// <summary>
        /// 引数で指定されたコントロールに描画を指示する。
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #region テキストボックス全選択テキストバックアップ
        /// <summary>
        /// フォーカス獲得時に全選択する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            //フォーカス獲得時のバックアップ
            this.backupFocus = this.Text;
            // フォーカスが来たら全選択状態にする
            this.SelectAll();
        }

        /// <summary>
        /// テキストを保存する。
        /// </summary>
        public void BackupText()
        {
            // Lets callers move the rollback point without a focus change. RollbackText and a
            // failed TextBoxValidating both restore this value.
            this.backupFocus = this.Text;
        }

        /// <summary>
        /// テキストを元に戻す。
        /// </summary>
        public void RollbackText()
        {
            this.Text = this.backupFocus;

            // 元に戻したら全選択状態にする
            this.SelectionStart = 0;
            // SelectionStart is set before SelectionLength so that the whole restored text ends up
            // selected, matching the select-all done on Enter.
            this.SelectionLength = this.Text.Length;
        }
        #endregion

        #region 入力チェックメソッド
        /// <summary>
        /// 入力チェックを行う。
        /// </summary>
        /// <param name="emptyMessage">空白時エラーメッセージ</param>
        /// <param name="emptyIcon">空白時エラーアイコン</param>
        /// <param name="invalidInputMessage">不正入力時エラーメッセージ</param>
        /// <param name="invalidInputIcon">不正入力時エラーアイコン</param>
        /// <param name="outOfRangeMessage">値域外エラー時メッセージ</param>
        /// <param name="outOfRangeInputIcon">値域外エラー時アイコン</param>
        /// <returns>true：入力可能 false：入力不可</returns>
        public virtual bool TextBoxValidating(
            string emptyMessage,
            GuiIconIdType emptyIcon,
            string invalidInputMessage,
            GuiIconIdType invalidInputIcon,
            string outOfRangeMessage,
            GuiIconIdType outOfRangeInputIcon)
        {
            // The parent form and tab page are looked up only to build the default message for an
            // empty field.
            Form parentform = null;
            TabPage parenttabpage = null;
            Control control = this;

            CtrlError error = null;
            bool ret = false;

            // The switch maps the numeric code from TextBoxValidating(). NoErr, and any code not
            // listed, falls to default, the only path that returns true. Cases that build a
            // CtrlError show it after the switch, and every false result restores the text saved
            // on focus.
            switch (this.TextBoxValidating())
            {
                case (uint)ErrCheckNum.NullorEmptyErr:
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage = Resources.NoInputTextErrorMessage;
                        emptyIcon = GuiIconIdType.Ct_Warn;

                        // Walks up the parent chain until it reaches a Form or runs out of
                        // parents. Each TabPage passed overwrites parenttabpage, so with nested
                        // tabs the outermost one below the form is kept.
                        do
                        {
                            // 親コントロールを探す
                            control = control.Parent;

                            // 親コントロールがフォームオブジェクトの場合
                            if (control is Form)
                            {
                                // 親フォームを保持し、処理を終了する
                                parentform = (Form)control;
                                break;
                            }
                            else if (control is TabPage)
                            {
                                //親コントロールがTabPageの場合
                                parenttabpage = (TabPage)control;
                            }
                        } while (control.Parent != null);

                        // ログ設定画面の場合はタブページのタグを使ったメッセージにする
                        if (parentform is BaseForm && (AppManager.GetInstance().ActiveFormTypeData.FormType
                                                       == FormType.LoggingSetting))
                        {
                            // The default message is replaced by one formatted with the page's Tag
                            // only when a TabPage was found; otherwise the generic empty-input
                            // message stays.
                            if (parenttabpage != null)
                            {
                                emptyMessage = string.Format(Resources.LoggingControlErrMsgEmpty,
                                     parenttabpage.Tag);
                            }
                        }
                    }
                    // A caller-supplied emptyMessage is used as given, together with its icon; the
                    // defaults above replace both only when it is null or empty.
                    error = new CtrlError(emptyIcon, 0, 0, emptyMessage);
                    break;

                // NoInputErr comes from a character rejected by KeyCheck, not from a missing
                // value. It shares the invalid-input message and icon handling with OverLengthErr.
                case (uint)ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        invalidInputIcon = GuiIconIdType.Ct_Warn;
                    }
                    error = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    break;

                case (uint)ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        invalidInputIcon = GuiIconIdType.Ct_Warn;
                    }
                    error = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    break;

                // No CtrlError is built on the fallback path: Check runs again and the result
                // object shows its own message. error therefore stays null, and only the text
                // restore below applies.
                case (uint)ErrCheckNum.CheckErr:
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        // 指定されたエラーメッセージを表示する
                        error = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        //共通判定エラー
                        AppCheckResult chk = new AppCheckResult();
                        chk = this.Check(this.Text);
                        // The two device-replace grid column names use ShowMessageBox2; every
                        // other ItemName uses ShowMessageBox.
                        if ((this.ItemName != Resources.DeviceReplaceGridColDeviceNewText) 
                            && (this.ItemName != Resources.DeviceReplaceGridColDeviceOldText))
                        {
                            chk.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            chk.ShowMessageBox2(0, 0);
                        }
                    }
                    break;

                case (uint)ErrCheckNum.EncordErr:
                    // Unlike the other cases, EncordErr ignores any caller message and always uses
                    // the formatted invalid-input text with the warning icon.
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                    invalidInputIcon = GuiIconIdType.Ct_Warn;
                    error = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    break;

                default:
                    ret = true;
                    break;
            }

            if (error != null)
            {
                error.ShowMessageBox();
            }

            if (!ret)
            {
                // Any failure, including CheckErr, puts back the text captured on focus or by
                // BackupText, discarding the rejected edit.
                this.Text = this.backupFocus;
            }

            return ret;
        }

        /// <summary>
        /// 入力チェックを行う。
        /// </summary>
        /// <returns>入力チェック結果</returns>
        public UInt32 TextBoxValidating()
        {
            // ファイルコメント以外はチェックする
            if (ItemName != Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                if (!m_ChkValidatingFlg)
                {
                    return (uint)ErrCheckNum.NoErr;
                }

                // Checks run in a fixed order and the first failure returns: empty required field,
                // rejected character, length, then Check. A read-only box skips all of them except
                // the final IsError test, which then reads this freshly built result.
                AppCheckResult chk = new AppCheckResult();

                // 空白チェック
                if (!this.ReadOnly && this.IsRequired && string.IsNullOrEmpty(this.Text))
                {
                    // Only editable boxes marked IsRequired can fail as empty; a null or empty
                    // Text passes when IsRequired is false.
                    return (uint)ErrCheckNum.NullorEmptyErr;
                }

                // 文字列不正及び文字数オーバーのチェック
                if (!this.ReadOnly)
                {
                    // 文字列不正のチェック
                    string text = this.Text;
                    foreach (char c in text.ToCharArray())
                    {
                        if (!KeyCheck(c))
                        {
                            return (uint)ErrCheckNum.NoInputErr;
                        }
                    }

                    // 文字数オーバーのチェック
                    string selText = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                    // The length compared with MaxLength leaves out the selected characters.
                    // Example: a Text of 12 chars with 3 selected and MaxLength 10 gives 9, which
                    // passes; with nothing selected it gives 12 and returns OverLengthErr.
                    int length = this.Text.Length - selText.Length;

                    if (length > MaxLength)
                    {
                        return (uint)ErrCheckNum.OverLengthErr;
                    }
                }

                // 共通チェック
                if (!this.ReadOnly)
                {
                    chk = this.Check(this.Text);
                }

                if (chk.IsError)
                {
                    return (uint)ErrCheckNum.CheckErr;
                }
            }

            int INDEX = AppBaseManager.GetInstance().IActiveSettingIndex;

            if (0 <= INDEX)
            {
                // ログ設定
                int MAXCOUNT = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            }

            // This encoding step runs for every item, including the file comment, once the checks
            // above pass. A null DataManager skips it, and the method returns NoErr.
            DataManager dataManager = DataManager.GetInstance();
            // dataManager 取得OK
            if (dataManager != null)
            {
                // log の index 取得
                int index = AppBaseManager.GetInstance().IActiveSettingIndex;

                Encoding encoding = Encoding.Unicode;
                System.Byte[] convedByte;

                int codePage = encoding.CodePage;
                // The text is converted with the UTF-16 code page. When conversion succeeds, that
                // code page is stored as a side effect of validation; a failed conversion is the
                // only source of EncordErr.
                bool retGetTextBytes = AppUtil.GetTextBytes(this.Text, codePage, out convedByte);
                if (retGetTextBytes)
                {
                    // An index within the logging setting count writes to that logging setting,
                    // skipped if its slot is null; a negative or too-large index writes to the
                    // project file header instead. Example: index 2 with a count of 8 updates
                    // LoggingSettingDataArray[2], while index -1 updates the header.
                    if (0 <= index && index < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                    {
                        // 各ログ設定
                        if (null != dataManager.SettingData.LoggingSettingDataArray[index])
                        {
                            dataManager.SettingData.LoggingSettingDataArray[index].ICodePage = codePage;
                        }
                    }
                    else
                    {
                        // プロジェクト
                        dataManager.ProjectFileHeaderData.ICodePage = codePage;
                    }
                }
                else
                {
                    // エンコード設定エラー
                    return (uint)ErrCheckNum.EncordErr;
                }
            }

            return (uint)ErrCheckNum.NoErr;
        }
        #endregion

        #region TextBox オーバーライドメソッド
        /// <summary>
        /// ウィンドウ メッセージを処理する。貼り付け時は貼り付ける文字列をチェックする。
        /// </summary>
        /// <param name="m">オブジェクトのメッセージ。</param>
        protected override void WndProc(ref Message m)
        {
            // 0x302 is the Win32 WM_PASTE message. The Paste() call in PreviewKeyDown also sends
            // it, so that paste route passes through these checks as well.
            if (m.Msg == 0x302)     // 貼り付け
            {
                IDataObject clipboard = Clipboard.GetDataObject();

                bool pastTextOK = true;
                // 貼り付けテキストチェック
                if (clipboard.GetDataPresent(DataFormats.Text))
                {
                    // The first pass rejects the whole paste at the first character KeyCheck
                    // refuses, shows a message and never inserts a partial text.
                    string pastText = (string)clipboard.GetData(DataFormats.UnicodeText);
                    StringBuilder sb = new StringBuilder();
                    foreach (char c in pastText.ToCharArray())
                    {
                        if (!KeyCheck(c))
                        {
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            pastTextOK = false;
                            break;
                        }

                        sb.Append(c.ToString());
                    }

                    if (pastTextOK)
                    {
                        pastText = sb.ToString();

                        sb = new StringBuilder();

                        // The second pass simulates the paste one character at a time: current
                        // length, minus the selection the paste replaces, plus the chars accepted
                        // so far, plus one. Example: Text "abcd" with 1 char selected, MaxLength
                        // 5, pasting "xyz" gives 4, 5, then 6, so the third char fails and nothing
                        // is pasted.
                        foreach (char c in pastText.ToCharArray())
                        {
                            string selText = this.Text.Substring(this.SelectionStart, this.SelectionLength);

                            int length = this.Text.Length - selText.Length + sb.ToString().Length + c.ToString().Length;


                            if (length > MaxLength)
                            {
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                pastTextOK = false;
                                break;
                            }

                            sb.Append(c.ToString());
                        }
                    }

                    if (pastTextOK)
                    {
                        // Only a paste that clears both passes reaches the base class, which
                        // inserts the clipboard text.
                        base.WndProc(ref m);
                    }

                    // Returning here means a text paste never reaches the key handling below.
                    // Clipboard data without text skips this block and goes to base.WndProc at the
                    // end.
                    return;
                }
            }

            short capslock, numlock, pageup, pagedown;
            // 0x100 is WM_KEYDOWN. Key codes 17, 9, 33 and 34 are the Win32 virtual keys Control,
            // Tab, PageUp and PageDown, held in the variables capslock, numlock, pageup and
            // pagedown.
            if (m.Msg == 0x100)
            {
                // Ctrl+Tab or Ctrl+Shift+Tab or Ctrl+PageUp or Ctrl+PageDown
                capslock  = GetKeyState(17);
                numlock   = GetKeyState(9);
                pageup    = GetKeyState(33);
                pagedown  = GetKeyState(34);

                // When Control is down together with Tab, PageUp or PageDown, the key-down is
                // dropped before the base class sees it.
                if ((capslock & 0x8000) != 0)
                {
                    if (((numlock & 0x8000) != 0) || ((pageup & 0x8000) != 0) || ((pagedown & 0x8000) != 0))
                        return;
                }
            }

            // 基本クラスでの処理
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// テキスト変更時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            string text = this.Text;

            // Unless IME is disabled, text longer than MaxLength is replaced by the last accepted
            // text in backupChanged, and the accepted text becomes the new backup. Example:
            // MaxLength 4, backup "abcd", input "abcde" reverts to "abcd".
            if (ImeMode != ImeMode.Disable)
            {
                new StringBuilder();

                if (text.Length > MaxLength)
                {
                    text = backupChanged;
                }
                this.Text = text;
                backupChanged = text;
            }
            // 複数行の場合はツールチップにテキストをセットしない
            if (Multiline)
            {
                return;
            }

            // パスワード文字が指定されている場合
            if (PasswordChar != 0)
            {
                // The tooltip gets one Resources.PasswordChar per character of Text, so it shows
                // only the length of a masked value.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                for (int i = 0; i < this.Text.Length; i++)
                {
                    sb.Append(Resources.PasswordChar);
                }

                text = sb.ToString();
            }

            // ツールチップにテキストをセット
            toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// 入力可/不可切替時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // 入力可
            if (this.Enabled)
            {
                // Enabling puts back the text stashed when the box was disabled. While the box is
                // disabled, StringValue reads and writes that stash, so values set then appear on
                // re-enable.
                this.Text = this.backupEnabled;
            }

            // 入力不可
            else
            {
                // 値を保持して、テキストを空文字に
                this.backupEnabled = this.Text;
                this.Text = "";
            }
        }

        /// <summary>
        /// 必須項目かどうかを表すプロパティのデータを保持するための変数
        /// </summary>
        protected bool _isRequired;

        /// <summary>
        /// 必須項目の場合にTrueを返す
        /// </summary>
        public bool IsRequired
        {
            get
            {
                return _isRequired;
            }
            set
            {
                _isRequired = value;
            }
        }

        /// <summary>
        /// ItemName プロパティのデータを保持するための変数
        /// </summary>
        protected string _itemName;

        /// <summary>
        /// アイテム名を取得又は設定する。
        /// </summary>
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                _itemName = value;
            }
        }


        /// <summary>
        /// コントロールへの文字列の設定
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                // While disabled, the box holds an empty Text, so the value is read from
                // backupEnabled instead.
                if (this.Enabled)
                {
                    return this.Text;
                }
                else
                {
                    return this.backupEnabled;
                }
            }
            set
            {
                if (this.Enabled)
                {
                    this.Text = value;
                }
                else
                {
                    this.backupEnabled = value;
                }
            }
        }

        /// <summary>
        /// Read-only boxes are taken out of the tab order and return to it when made editable
        /// again.
        /// </summary>
        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (this.ReadOnly)
            {
                this.TabStop = false;
            }
            else
            {
                this.TabStop = true;
            }
        }

        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl + C, Ctrl + V, Ctrl + X , Alt + F4 検知（項目の有効化フォーム用処理）
            if ((e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                || (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                )
            {
                // Only these four shortcuts search for the parent form; every other key just
                // re-enables validation in the final else.
                Form parentform = null;
                Control control = this;
                do
                {
                    // 親コントロールを探す
                    control = control.Parent;

                    // 親コントロールがフォームオブジェクトの場合
                    if (control is Form)
                    {
                        // 親フォームを保持し、処理を終了する
                        parentform = (Form)control;
                        break;
                    }
                } while (control.Parent != null);

                // 親フォームがBaseFormの場合（設定画面用処理）
                if (parentform is BaseForm)
                {
                    // ctrl + C, V, X
                    if (e.Modifiers == Keys.Control)
                    {
                        // With a BaseForm parent, each shortcut runs only when the form's matching
                        // menu item is enabled; a disabled item returns without copying, pasting
                        // or cutting.
                        switch (e.KeyCode)
                        {
                            case Keys.C:	        // Ctrl + C

                                if (((BaseForm)parentform).IsMenuCopySettingEnable() == false)
                                {
                                    return;
                                }
                                // コピー
                                this.Copy();
                                break;

                            case Keys.V:	        // Ctrl + V

                                if (((BaseForm)parentform).IsMenuPastSettingEnable() == false)
                                {
                                    return;
                                }

                                // 貼り付け
                                Paste();
                                break;

                            case Keys.X:	        // Ctrl + X

                                if (((BaseForm)parentform).IsMenuCutSettingEnable() == false)
                                {
                                    return;
                                }

                                // 切り取り
                                this.Cut();
                                break;
                        }
                    }
                }
                // 親フォームがBaseForm以外の場合（有効化フォーム用処理）
                else
                {
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
                        // Alt+F4 on a form that is not a BaseForm clears the flag, so a
                        // TextBoxValidating call that follows returns NoErr without checking.
                        m_ChkValidatingFlg = false;
                    }
                    else
                    {
                        m_ChkValidatingFlg = true;
                    }
                }
            }
            else
            {
                // Any other key sets the flag again, so the Alt+F4 bypass lasts only until the
                // next key reaches this handler.
                m_ChkValidatingFlg = true;
            }
        }
    }
}
