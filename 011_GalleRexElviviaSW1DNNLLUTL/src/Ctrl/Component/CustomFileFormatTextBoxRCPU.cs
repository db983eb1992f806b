/*
 * Restricts a text box to characters allowed in a file name, checks its text on request and
 * reports any error, and screens pasted text and some keyboard shortcuts. Typed keys are first
 * limited to ASCII by the KeyPress handler, while WM_PASTE in WndProc runs each pasted character
 * through KeyCheck and then checks the resulting length against MaxLength. TextBoxValidating()
 * returns an ErrCheckNum code from a fixed sequence of checks. Its overload turns that code into a
 * message, shows it, and on failure restores the text saved in backupFocus on Enter or by
 * BackupText. backupEnabled holds the text while the box is disabled, and m_ChkValidatingFlg, set
 * in PreviewKeyDown, lets the parameterless check return NoErr at once.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

    /// <summary>
    /// ファイル名形式の入力チェックを行うテキストボックス
    /// </summary>
    public class CustomFileFormatTextBoxRCPU : TextBox
    {
        /// <summary>
        /// エラー確認コードを定義した列挙子
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            NoErr = 0,

            /// <summary>
            /// NULLまたはEMPTYエラー
            /// </summary>
            NullorEmptyErr = 1,

            /// <summary>
            /// 入力無しチェックエラー
            /// </summary>
            NoInputErr = 2,

            /// <summary>
            /// 文字数エラー
            /// </summary>
            OverLengthErr = 3,

            /// <summary>
            /// 共通チェックエラー
            /// </summary>
            CheckErr = 4,

            /// <summary>
            /// 不正文字エラー
            /// </summary>
            GarbageChar = 5,

            /// <summary>
            /// 文字エンコードエラー
            /// </summary>
            EncordErr = 6,
        }

        /// <summary>
        /// 貼り付けメッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// キー押下メッセージ
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// キー押下状態を示すビット
        /// </summary>
        private const int KEY_PRESSED = 0x8000;

        /// <summary>
        /// キーの状態を取得するAPI
        /// </summary>
        /// <param name="nVirtKey">仮想キー</param>
        /// <returns>キー押下状態</returns>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// 入力された文字列が小文字から大文字、または大文字から小文字にキー変換されるかどうか
        /// </summary>
        private bool m_InputKanaFlg;

        /// <summary>
        /// 入力された文字列が小文字から大文字、または大文字から小文字にキー変換されるかどうか
        /// プロパティ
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
        /// フォーカス取得時のバックアップ文字列
        /// </summary>
        protected string backupFocus = string.Empty;

        /// <summary>
        /// EnableChagnged時のバックアップ文字列
        /// </summary>
        protected string backupEnabled = string.Empty;

        /// <summary>
        /// テキスト最大値を入力できるようにするために
        /// 1文字足らない場合のTextChangedイベントのバックアップ用
        /// </summary>
        protected string backupChanged = string.Empty;

        /// <summary>
        /// チェック処理の実行フラグ
        /// </summary>
        protected bool m_ChkValidatingFlg = true;

        /// <summary>
        /// コンポーネントを変数宣言
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ツールチップ
        /// </summary>
        private ToolTip toolTip;

        #region 外部に公開しているプロパティ

        /// <summary>
        /// 必須フラグ
        /// </summary>
        protected bool _isRequired;

        /// <summary>
        /// 必須フラグプロパティ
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
        /// アイテム名やタブ名など
        /// </summary>
        protected string _itemName;

        /// <summary>
        /// アイテム名やタブ名などプロパティ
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
        /// 属性値取得
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                // While disabled, the EnabledChanged handler has blanked Text, so the real value
                // lives in backupEnabled.
                if (this.Enabled)
                {
                    return this.Text;
                }
                else
                {
                    return backupEnabled;
                }
            }

            set
            {
                // Writing while disabled only updates the backup; the EnabledChanged handler
                // copies it into Text when the box is enabled again.
                if (this.Enabled)
                {
                    this.Text = value;
                }
                else
                {
                    backupEnabled = value;
                }
            }
        }

        #endregion 外部に公開しているプロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomFileFormatTextBoxRCPU()
        {
            InitializeComponent();

            // Validation starts switched on; only PreviewKeyDown clears this flag, for Alt+F4
            // outside a BaseForm.
            m_ChkValidatingFlg = true;
        }

        /// <summary>
        /// キー状態チェックを行う、子クラスでのオーバーライドは必ず親のメソッドを呼ぶこと
        /// </summary>
        /// <param name="c">入力された文字</param>
        /// <returns>true：チェックOK false:チェックNG</returns>
        protected virtual bool KeyCheck(char c)
        {
            // The listed punctuation is rejected outright, before the pattern test in the default
            // branch. For example '*' returns false here, while 'A' reaches the default branch and
            // passes.
            switch (c)
            {
                case ' ':
                case '%':
                case '&':
                case '\'':
                case '*':
                case '+':
                case ',':
                case '.':
                case '/':
                case ':':
                case ';':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                case '[':
                case '\\':
                case ']':
                case '^':
                case '{':
                case '|':
                case '}':
                case '~':
                    return false;

                // Surrogate halves are rejected first, so any character outside the Basic
                // Multilingual Plane fails. Any other character must be a single letter, digit or
                // one of the punctuation ranges in the pattern, less those already rejected by the
                // cases above.
                default:
                    //サロゲートペア
                    if (Char.IsSurrogate(c))
                    {
                        return false;
                    }

                    //「'!'～'/', ':'～'@', '['～'`', '{'～'~'」 のいずれかでなければfalse
                    if (!Regex.Match(c.ToString(), @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$").Success)
                    {
                        return false;
                    }

                    return true;
            }
        }

        /// <summary>
        /// 入力値の正当性を判断する
        /// </summary>
        /// <param name="text">チェックする文字列</param>
        /// <returns>チェック結果</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // The format rule comes entirely from DataManager.CheckSaveFileNameFormat.
            // TextBoxValidating() uses only IsError on the result, and the CheckErr branch of the
            // overload calls this again so the result can show its own message.
            AppCheckResult result = DataManager.CheckSaveFileNameFormat(text);

            return result;
        }

        #region 描画処理に関するメソッド

        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e">PaintEventArgs e</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #endregion 描画処理に関するメソッド

        #region フォーカス取得・喪失イベント

        /// <summary>
        /// フォーカス取得イベント
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // The text on entry becomes the rollback point for a failed TextBoxValidating overload
            // or for RollbackText; the whole text is then selected.
            this.backupFocus = this.Text;
            this.SelectAll();
        }

        #endregion フォーカス取得・喪失イベント

        #region フォーカスバックアップ・ロールバック

        /// <summary>
        /// 入力値データをバックアップする
        /// </summary>
        public void BackupText()
        {
            // Lets callers move the rollback point without the control gaining focus.
            this.backupFocus = this.Text;
        }

        /// <summary>
        /// 入力値データをロールバックする
        /// </summary>
        public void RollbackText()
        {
            // The restored text is fully selected, matching the state set up on Enter.
            this.Text = this.backupFocus;
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;
        }

        #endregion フォーカスバックアップ・ロールバック

        #region フォーカス喪失時に呼ばれる入力値チェック

        /// <summary>
        /// フォーカス喪失時の汎用チェック
        /// </summary>
        /// <param name="emptyMessage">REQUIREDの場合の未入力時のエラーメッセージ、上書きしない場合空文字</param>
        /// <param name="emptyIcon">REQUIREDの場合の未入力時のエラーアイコン</param>
        /// <param name="invalidInputMessage">キー入力不正・コード変換不正の時のエラーメッセージ、上書きしない場合は空文字</param>
        /// <param name="invalidInputIcon">キー入力不正・コード変換不正の場合のエラーアイコン</param>
        /// <param name="outOfRangeMessage">Check()メソッドが失敗した時のエラーメッセージ、Checkメソッドで表示されるメッセージと別にしたい場合使用</param>
        /// <param name="outOfRangeInputIcon">Check()メソッドが失敗した時のエラーアイコン</param>
        /// <returns>
        /// true  --> エラーなし
        /// false --> 文字列が不正かCheckメソッドの結果エラーだった
        /// </returns>
        public virtual bool TextBoxValidating(
            string emptyMessage,
            GuiIconIdType emptyIcon,
            string invalidInputMessage,
            GuiIconIdType invalidInputIcon,
            string outOfRangeMessage,
            GuiIconIdType outOfRangeInputIcon)
        {
            // Empty message arguments mean the resource defaults are used, and in that case the
            // icon becomes Error whatever icon was passed. Every non-success code ends with the
            // text reverted to backupFocus.
            CtrlError error = null;
            bool result = false;

            uint chk = this.TextBoxValidating();
            GuiIconIdType iconId = invalidInputIcon;
            // i is the icon for the empty case and iconId the icon for the invalid-input cases, so
            // each can be switched to Error separately.
            GuiIconIdType i = emptyIcon;

            switch (chk)
            {
                case (uint)ErrCheckNum.NullorEmptyErr:

                    // Only the default empty message is reworded for the logging screen; a
                    // caller-supplied emptyMessage is kept as is.
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage = Resources.NoInputTextErrorMessage;
                        i = GuiIconIdType.Error;

                        //ロギング設定ではTabPageのTagからメッセージを作成するので処理追加
                        Form form = null;
                        TabPage tabPage = null;
                        Control c = this;
                        // Climbs the parent chain until it finds a Form or reaches the top.
                        // tabPage is overwritten at each TabPage met on the way, so it ends as the
                        // outermost TabPage below the Form.
                        do
                        {
                            c = c.Parent;

                            if (c is Form)
                            {
                                form = c as Form;
                                break;
                            }
                            else if (c is TabPage)
                            {
                                tabPage = c as TabPage;
                            }
                        }
                        while (c.Parent != null);

                        // On the logging setting screen of a BaseForm, the tab page's Tag is
                        // formatted into the message instead of the generic text.
                        if (form is BaseForm
                            && AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting
                            && tabPage != null)
                        {
                            emptyMessage = string.Format(
                                Resources.LoggingControlErrMsgEmpty,
                                tabPage.Tag);
                        }
                    }

                    error = new CtrlError(i, 0, 0, emptyMessage);
                    break;

                // Invalid characters and excess length share the same default message, formatted
                // with ItemName.
                case (uint)ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                        iconId = GuiIconIdType.Error;
                    }

                    error = new CtrlError(iconId, 0, 0, invalidInputMessage);
                    break;

                case (uint)ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                        iconId = GuiIconIdType.Error;
                    }

                    error = new CtrlError(iconId, 0, 0, invalidInputMessage);
                    break;

                // With outOfRangeMessage given, a CtrlError shows it; otherwise Check runs again
                // and the AppCheckResult shows its own message. In that case error stays null, so
                // no second box appears, but result is still false and the text is still reverted.
                case (uint)ErrCheckNum.CheckErr:

                    // 小カスタマイズ仕様③
                    // out of rangeとか文字数が超過しましたみたいなエラーメッセージにしたかったので処理追加
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        error = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        AppCheckResult check = new AppCheckResult();
                        check = this.Check(this.Text);

                        // The two device replace grid column item names get ShowMessageBox2
                        // instead of ShowMessageBox.
                        if (ItemName != Resources.DeviceReplaceGridColDeviceNewText && ItemName != Resources.DeviceReplaceGridColDeviceOldText)
                        {
                            check.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            check.ShowMessageBox2(0, 0);
                        }
                    }

                    //文字エンコードエラー
                    break;

                // An encoding failure always uses the default message and Error icon, ignoring
                // invalidInputMessage.
                case (uint)ErrCheckNum.EncordErr:
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                    iconId = GuiIconIdType.Error;

                    error = new CtrlError(iconId, 0, 0, invalidInputMessage);
                    break;

                // NoErr and any code not listed count as success, leaving the text unchanged.
                case (uint)ErrCheckNum.NoErr:
                default:
                    result = true;
                    break;
            }

            if (error != null)
            {
                error.ShowMessageBox();
            }

            // Reverts to the value saved on Enter or by BackupText.
            if (!result)
            {
                this.Text = this.backupFocus;
            }

            return result;
        }

        /// <summary>
        /// 文字列チェック処理、オーバーライドして使用する場合は必ず親クラスのメソッドを呼ぶこと
        /// </summary>
        /// <returns>エラー結果</returns>
        public uint TextBoxValidating()
        {
            // For the CSV file comment item, the required, character, length and Check steps are
            // all skipped, and only the encoding step below runs.
            if (ItemName != Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                // After Alt+F4 outside a BaseForm, validation returns success at once, skipping
                // the encoding step as well.
                if (!m_ChkValidatingFlg)
                {
                    return (uint)ErrCheckNum.NoErr;
                }

                // A read-only box skips every step below that sets this, so the IsError test
                // further down reads this fresh result.
                AppCheckResult result = new AppCheckResult();

                /*
                 * 未入力チェック
                 */
                if (!this.ReadOnly && this.IsRequired && string.IsNullOrEmpty(this.Text))
                {
                    // The first failing step decides the code; the order is required, then
                    // characters, then length, then Check.
                    return (uint)ErrCheckNum.NullorEmptyErr;
                }

                /*
                 * 不正文字チェック
                 */
                if (!this.ReadOnly)
                {
                    // A single character rejected by KeyCheck fails the whole text as NoInputErr.
                    string check = this.Text;
                    foreach (char c in check.ToCharArray())
                    {
                        if (!KeyCheck(c))
                        {
                            return (uint)ErrCheckNum.NoInputErr;
                        }
                    }

                    /*
                     * キー入力時の文字数チェック
                     */

                    // 途中に入力されていると文字数オーバー+範囲外文字になってしまう。
                    string changeKey = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                    // count excludes the selected part. For example, with a length of 10 and 3
                    // characters selected, count is 7. With MaxLength 5, the test fails only when
                    // count exceeds 7.
                    int count = this.Text.Length - changeKey.Length;

                    //// ここでキー入力時のチェック
                    if (count > this.MaxLength + 2)
                    {
                        return (uint)ErrCheckNum.OverLengthErr;
                    }
                }

                /*
                 * 共通チェック
                 */
                if (!this.ReadOnly)
                {
                    // Check runs only on editable boxes; a read-only box keeps the fresh result.
                    result = this.Check(this.Text);
                }

                if (result.IsError)
                {
                    return (uint)ErrCheckNum.CheckErr;
                }
            }

            // The text is converted to bytes using the UTF-16 code page. On success the code page
            // is recorded, and if the conversion fails EncordErr is returned. If no DataManager
            // instance exists, this step is skipped and the result is NoErr.
            DataManager dataManager = DataManager.GetInstance();

            if ((dataManager != null))
            {
                // 影響フローに書いてあるので追加
                // テキストから文字コードをバイト配列に変換
                int settingIndex = AppBaseManager.GetInstance().IActiveSettingIndex;

                // Encoding.Unicode is UTF-16 little-endian, whose code page number is 1200.
                int bytecode = Encoding.Unicode.CodePage;
                byte[] bytetitle;
                if (AppUtil.GetTextBytes(Text, bytecode, out bytetitle))
                {
                    // If the active setting index is in range, the code page goes to that logging
                    // setting, and only if that slot is not null. An out-of-range index, such as
                    // -1, writes it to the project file header instead.
                    if ((settingIndex >= 0) && (settingIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()))
                    {
                        if (null != dataManager.SettingData.LoggingSettingDataArray[settingIndex])
                        {
                            dataManager.SettingData.LoggingSettingDataArray[settingIndex].ICodePage = bytecode;
                        }
                    }
                    else
                    {
                        dataManager.ProjectFileHeaderData.ICodePage = bytecode;
                    }
                }
                else
                {
                    return (uint)ErrCheckNum.EncordErr;
                }

                return (uint)ErrCheckNum.NoErr;
            }

            return (uint)ErrCheckNum.NoErr;
        }

        #endregion フォーカス喪失時に呼ばれる入力値チェック

        #region テキスト入力を監視する

        /// <summary>
        /// ウィンドウメッセージ処理
        /// <param name="m">メッセージ</param>
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //ctrl+vの処理
            if (m.Msg == WM_PASTE)
            {
                //入力データ
                IDataObject iData = Clipboard.GetDataObject();

                //テキストチェックフラグ
                bool isText = true;

                //入力データがテキストならば
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    // Pasted text is checked in two passes, and any failure shows a message and
                    // drops the whole paste. Nothing is trimmed and inserted partly.
                    string text = (string)iData.GetData(DataFormats.UnicodeText);

                    StringBuilder wkresult = new StringBuilder();

                    // First pass: any character rejected by KeyCheck stops the paste.
                    foreach (char ch in text.ToCharArray())
                    {
                        if (!KeyCheck(ch))
                        {
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            isText = false;
                            break;
                        }

                        wkresult.Append(ch.ToString());
                    }

                    if (isText)
                    {
                        text = wkresult.ToString();

                        wkresult = new StringBuilder();

                        foreach (char ch in text.ToCharArray())
                        {
                            string changeKey = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                            // The selection is replaced by the paste, so its length is subtracted.
                            // Example: with Text "abcd", 2 selected and MaxLength 5, pasting "xyz"
                            // gives 3, 4, 5 and passes, while a fourth character gives 6 and is
                            // refused.
                            int count = this.Text.Length + wkresult.ToString().Length + ch.ToString().Length - (changeKey.Length - 0);

                            if (count > this.MaxLength)
                            {
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                isText = false;
                                break;
                            }

                            wkresult.Append(ch.ToString());
                        }
                    }

                    if (isText)
                    {
                        // The message reaches the base control only when both passes succeed; the
                        // text inserted is the clipboard's own.
                        base.WndProc(ref m);
                    }

                    // A rejected paste ends here, so the base control never sees it. Clipboard
                    // data without text falls through to the normal handling below.
                    return;
                }
            }

            // Ctrl+Tab、Ctrl+PageUp、Ctrl+PageDown押下時の監視処理
            if (m.Msg == WM_KEYDOWN)
            {
                // GetKeyState sets the high bit (0x8000) while a key is down.
                short sCtrl = GetKeyState((int)Keys.ControlKey);
                short sTab = GetKeyState((int)Keys.Tab);
                short sPageUp = GetKeyState((int)Keys.PageUp);
                short sPageDown = GetKeyState((int)Keys.PageDown);

                if ((sCtrl & KEY_PRESSED) != 0)
                {
                    // While Ctrl is held with Tab, PageUp or PageDown, the key-down message is
                    // swallowed and the text box does not act on it.
                    if ((sTab & KEY_PRESSED) != 0 || (sPageUp & KEY_PRESSED) != 0 || (sPageDown & KEY_PRESSED) != 0)
                    {
                        return;
                    }
                }
            }

            base.WndProc(ref m);
        }

        #endregion テキスト入力を監視する

        /// <summary>
        /// テキスト変化イベント
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            string wkStr = this.Text;

            //日本語入力した場合にテキスト最大値より1文字足らなくても入力できるようにする
            if (this.ImeMode != ImeMode.Disable)
            {
                // When the IME is not disabled, a text longer than MaxLength is replaced by the
                // last text that passed this test. backupChanged then records the accepted text.
                if (wkStr.Length > this.MaxLength)
                {
                    wkStr = backupChanged;
                }

                this.Text = wkStr;
                backupChanged = wkStr;
            }

            //Multilineがfalseで変更があった場合のみツールチップ表示
            if (this.Multiline)
            {
                // Multiline boxes get no tooltip update.
                return;
            }

            //PasswordCharが設定されている場合は、ユーザ入力値ではなく、PasswordCharの値で構成する。
            if (this.PasswordChar != '\0')
            {
                // With a password character set, the tooltip shows one Resources.PasswordChar per
                // character instead of the real text.
                StringBuilder wk = new StringBuilder();
                for (int i = 0; i < this.Text.Length; i++)
                {
                    wk.Append(Resources.PasswordChar);
                }

                wkStr = wk.ToString();
            }

            // The tooltip always mirrors the current text, or its masked form.
            this.toolTip.SetToolTip(this, wkStr);
        }

        /// <summary>
        /// 使用可否状態変更イベントを処理する
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling stores the text in backupEnabled and blanks the box, and enabling restores
            // it; StringValue reads and writes the same backup.
            if (this.Enabled)
            {
                this.Text = this.backupEnabled;
            }
            else
            {
                //編集モードから表示モードになった時、テキストをバックアップしてから空文字にする
                this.backupEnabled = this.Text;
                this.Text = string.Empty;
            }
        }

        /// <summary>
        /// 読み込み専用状態が変更された
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            //読み取り専用ならタブを無効にする
            if (this.ReadOnly)
            {
                // A read-only box is taken out of the tab order, and becomes a tab stop again when
                // editable.
                TabStop = false;
            }
            else
            {
                TabStop = true;
            }
        }

        /// <summary>
        /// PreviewKeyDown処理
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">PreviewKeyDownEventArgs e</param>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 reach this branch; any other key turns
            // validation back on.
            if ((e.Modifiers == Keys.Control
                && (e.KeyCode == Keys.C
                || e.KeyCode == Keys.V
                || e.KeyCode == Keys.X))
                || (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
            {
                Form form = null;
                Control c = this;
                // Finds the nearest Form ancestor; the loop walks Parent the same way as in the
                // validation overload.
                do
                {
                    c = c.Parent;

                    if (c is Form)
                    {
                        form = c as Form;
                        break;
                    }
                }
                while (c.Parent != null);

                if (form is BaseForm)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.C:
                                // Under a BaseForm, copy, paste or cut runs only if the form's
                                // menu setting allows it. This branch leaves m_ChkValidatingFlg
                                // untouched.
                                if ((form as BaseForm).IsMenuCopySettingEnable())
                                {
                                    this.Copy();

                                    return;
                                }

                                break;

                            case Keys.V:
                                if ((form as BaseForm).IsMenuPastSettingEnable())
                                {
                                    // Paste sends WM_PASTE, so the text still goes through the
                                    // WndProc checks.
                                    this.Paste();

                                    return;
                                }

                                break;

                            case Keys.X:
                                if ((form as BaseForm).IsMenuCutSettingEnable())
                                {
                                    this.Cut();

                                    return;
                                }

                                break;

                            default:
                                break;
                        }
                    }
                }
                else
                {
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
                        // Outside a BaseForm, Alt+F4 switches validation off, so a validation
                        // raised while closing returns NoErr.
                        m_ChkValidatingFlg = false;
                    }
                    else
                    {
                        m_ChkValidatingFlg = true;
                    }
                }

                return;
            }

            m_ChkValidatingFlg = true;
        }

        /// <summary>
        /// ASCIIコードの入力チェックを行う
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CustomFileFormatTextBoxRCPU_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ctrl+C、ctrl+V、Backspaceキー
            if (ModifierKeys == Keys.Control || e.KeyChar == '\b')
            {
                // Keys typed with Ctrl held, and Backspace, are not filtered here.
                return;
            }

            // Handled drops any non-ASCII character before it is inserted. The finer file-name
            // rules are applied later by KeyCheck during validation and paste.
            if (!KeyCheckASCII(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// キー状態チェックを行う
        /// </summary>
        /// <param name="ch">入力された文字</param>
        /// <returns>true：チェックOK false:チェックNG</returns>
        private bool KeyCheckASCII(char ch)
        {
            // スペース～「DEL」を含むASCII 文字ならtrue
            if (!Regex.Match(ch.ToString(), "[ -\u007F]").Success)
            {
                // The pattern is one character class, so it matches exactly when the character
                // lies between space and DEL inclusive. For example 'a' passes, while a tab or a
                // kana character fails.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変数リソースのクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄する場合 true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // 使用クリア
            if (disposing && (this.components != null))
            {
                // components owns the tooltip, so disposing it disposes the tooltip too.
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタを使って変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomFileFormatTextBoxRCPU));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            /*
             *  本クラスの設定
             */
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomTextBox_PreviewKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomFileFormatTextBoxRCPU_KeyPress);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
