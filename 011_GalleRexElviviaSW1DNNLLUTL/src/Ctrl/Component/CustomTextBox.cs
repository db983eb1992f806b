/*
 * A WinForms TextBox that limits what can be pasted into it and checks its text when asked.
 * WndProc intercepts paste messages and rejects the whole paste if any character fails KeyCheck or
 * if the byte length would pass MaxLength, which is doubled when the project reports
 * IsSupportEasySocketW. TextChanged puts back the last accepted value when the byte limit is
 * passed, and it copies the text into a tool tip. TextBoxValidating() runs the checks in a fixed
 * order and returns an ErrCheckNum; the overload that takes messages turns that result into a
 * message box and restores the text saved on Enter. Disabling the box moves its text into
 * backupEnabled, and Alt+F4 outside a BaseForm clears m_ChkValidatingFlg so that validation
 * passes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Stub.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    #region TextBox
    /// <summary>
    /// 文字制限のかかるTextBox
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// エラーチェック結果
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            NoErr,              // エラーなし
            NullorEmptyErr,   　 　 //  空欄エラー
            NoInputErr,   　　　   // 未入力エラー
            OverLengthErr,    　    // 文字数超過エラー
            CheckErr,         　    // チェックボタン(仕様上限数ボタン)押下エラー
            GarbageChar,      　　　// 不要な文字列を含むケース
            EncordErr,      　　    // 文字列のエンコードエラー

        }

        #region privateメンバ変数
       
        /// <summary>
        /// Owns the toolTip created in InitializeComponent, so disposing this container in Dispose
        /// also releases the tool tip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the current text, masked for password boxes, on single-line boxes only; it is
        /// updated by the TextChanged handler and by SetToolTip.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        #endregion
        #region 非ゲート/キー状態取得

        /// <summary>
        /// キーの現在の状態(押しているか否か)を取得する非ゲート
        /// </summary>
        /// <param name="nVirtKey">仮想キー コード</param>
        /// <returns>押されていたら最上位ビットが立った値を返す</returns>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #endregion

        #region protectedメンバ変数

        /// <summary>
        /// 入力制限が必要か
        /// </summary>
        protected bool _isRequired;

        /// <summary>
        /// 項目名
        /// </summary>
        protected string _itemName;

        /// <summary>
        /// フォーカスを受け取ったときの値
        /// </summary>
        protected string backupFocus = "";

        /// <summary>
        /// TextBox.Enabledが無効だったときに値を保持
        /// </summary>
        protected string backupEnabled = "";

        /// <summary>
        /// TextBox.TextChanged時に直前の値を保持
        /// </summary>
        protected string backupChanged = "";
        #endregion

     
        #region privateメソッド
        /// <summary>
        /// 使用した破棄するリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not during finalization,
            // and only if InitializeComponent created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs so the TextBox releases its own resources, whether or not the container
            // was disposed.
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTextBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomTextBox_PreviewKeyDown);
            this.ResumeLayout(false);
        }

        #endregion


        #region フラグ値の取得・設定

        /// <summary>
        /// InputKanaFlg・・・カナの入力はどうするか、false:カナ・全角英数字禁止
        /// </summary>
        public bool InputKanaFlg
        {
            // Used only through KeyCheck, which means on each pasted character and on each
            // character during validation; it defaults to false.
            get { return this.m_InputKanaFlg; }
            set { this.m_InputKanaFlg = value; }
        }

        /// <summary>
        /// 基底コンポーネントのウィンドウプロシージャを
        /// 呼び出すならtrue。デフォルトはfalse
        /// </summary>
        public bool BaseWndPrcFlg
        {
            // When true, WndProc passes WM_PASTE straight to the base TextBox and skips the
            // character and byte-length checks on pasted text.
            get { return this.baseWndPrcFlg; }
            set { this.baseWndPrcFlg = value; }
        }

        /// <summary>
        /// InputKanaFlgのアクセサ
        /// </summary>
        private bool m_InputKanaFlg;

        /// <summary>
        /// BaseWndPrcFlgのアクセサ
        /// </summary>
        private bool baseWndPrcFlg;
        /// <summary>
        /// When false, TextBoxValidating() returns NoErr before any check for every item except the
        /// comment-file item, which skips that block anyway. Only Alt+F4 in PreviewKeyDown outside
        /// a BaseForm clears it, and any other key that reaches PreviewKeyDown sets it again.
        /// </summary>
        protected bool m_ChkValidatingFlg = true;
        #endregion

        #region publicメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomTextBox()
        {
            this.InitializeComponent();
            m_ChkValidatingFlg = true;
        }

        /// <summary>
        /// キー入力チェック。
        /// </summary>
        /// <param name="c">入力文字列</param>
        /// <returns>true:入力可能 false:入力不可</returns>
        protected virtual bool KeyCheck(char c)
        {
            // Per-character acceptance comes from DataManager.IsKeyEnabled with the kana flag;
            // derived classes can override this to narrow the allowed set, and both paste and
            // validation go through here.
            return DataManager.IsKeyEnabled(c, this.m_InputKanaFlg);
        }

        /// <summary>
        /// 各コンポーネントごとのエラーチェック。
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>チェック結果</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // The base version returns a new result. TextBoxValidating reports CheckErr when the
            // result's IsError is true, so derived classes add their own rules by overriding this
            // method.
            return new AppCheckResult();
        }

        #endregion

        #region eventハンドラ

        /// <summary>
        /// コントロールが再描画するときに発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Focus取得時の挙動
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">引数</param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // 値を保持しておく
            this.backupFocus = this.Text;
            // The text is saved into backupFocus before the selection, so a failed validation or a
            // RollbackText call returns the box to the value it held when focus arrived.
            this.SelectAll();
        }

        /// <summary>
        /// バックアップしているテキスト入力値を現在の値で上書きする
        /// </summary>
        public void BackupText()
        {
            // 値を保持しておく
            this.backupFocus = this.Text;
        }

        /// <summary>
        /// バックアップしているテキスト入力値で現在の値を上書きする
        /// </summary>
        public void RollbackText()
        {
            // バックアップ値で上書き
            this.Text = this.backupFocus;
            // Selecting the restored text means the next keystroke replaces the whole value.
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;
        }

        /// <summary>
        /// Mono validates the box again while it puts the focus back after a failed check (Enter on its
        /// containers, the form's activation when the message closes); Windows does not. Until the box has
        /// the focus again such a check is failed at once, without a second message.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // validatingCanceled stays true from a failed check until a check passes. Together
            // with the Focused test, this cancels the repeated validation without running the
            // Validating handlers or showing their message again.
            if (this.validatingCanceled && !this.Focused)
            {
                e.Cancel = true;
                return;
            }
            // Set before the handlers run, so a Validating call that starts while a handler's
            // message box is open and the box is unfocused is caught by the test above.
            this.validatingCanceled = true;
            base.OnValidating(e);
            // Stores the outcome. A cancel keeps later unfocused validations short-circuited, and
            // a pass clears the flag.
            this.validatingCanceled = e.Cancel;
        }

        /// <summary>
        /// The last check of the box failed (or is showing its message)
        /// </summary>
        private bool validatingCanceled;



        #region

        /// <summary>
        /// TextBoxの基底クラスに紐付けるバリデーションイベント
        /// </summary>
        /// <returns>true:チェック成功 false:チェック失敗</returns>
        public virtual bool TextBoxValidating(string emptyMessage, GuiIconIdType emptyIcon, string invalidInputMessage, GuiIconIdType invalidInputIcon,
            string outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
            // Only EncordErr and NoErr set this to true. Every other result counts as a failure
            // and ends with the text restored from backupFocus.
            bool flg = false;
            // The parameterless overload decides which check failed; this method only chooses the
            // message and the icon for that result.
            ErrCheckNum err = TextBoxValidating();
            GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError exec = null;
            // These are the caller's icons. Each branch that falls back to a resource message
            // replaces the icon with INFORMATION.
            GuiIconIdType prmclass = invalidInputIcon;
            GuiIconIdType nullclass = emptyIcon;

            switch (err)
            {
                case ErrCheckNum.NullorEmptyErr:
                    // A message from the caller is used as given. Without one, the general
                    // empty-input resource is used, and it may be swapped for a tab-specific text
                    // below.
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage = Properties.Resources.NoInputTextErrorMessage;
                        nullclass = GuiIconIdType.INFORMATION;
                        Form _tBaseForm = null;
                        TabPage _tabPage = null;
                        Control _control = this as Control;

                        // Walks up the parents until it reaches the first Form. _tabPage is
                        // overwritten at each TabPage it passes, so it ends as the TabPage closest
                        // to the form.
                        do
                        {
                            _control = _control.Parent;
                            if (_control is Form)
                            {
                                _tBaseForm = (Form)_control;
                                break;
                            }
                            else if (_control is TabPage)
                            {
                                _tabPage = (TabPage)_control;
                            }
                        }while (_control.Parent != null);


                        // The tab-specific text applies only inside a BaseForm, while the active
                        // form type is LoggingSetting, and when a TabPage was found; the TabPage's
                        // Tag is formatted into the message.
                        if (_tBaseForm is BaseForm &&
                            AppManager.GetInstance().ActiveFormTypeData.FormType == GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.FormType.LoggingSetting &&
                            _tabPage != null)
                        {
                            emptyMessage = String.Format(Properties.Resources.LoggingControlErrMsgEmpty, _tabPage.Tag);
                        }
                    }
                    // The error is only created here; it is shown once after the switch.
                    exec = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError(nullclass, 0, 0, emptyMessage);
                    break;
                // NoInputErr means a character failed KeyCheck. The message is the caller's
                // invalid-input text or, when that is empty, the resource formatted with ItemName.
                case ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Properties.Resources.InputInvalidTextErrorMessage, this.ItemName);
                        prmclass = GuiIconIdType.INFORMATION;
                    }
                    exec = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError(prmclass, 0, 0, invalidInputMessage);
                    break;
                // OverLengthErr means the byte count passed the limit; the message comes from
                // invalidInputMessage or the same resource, formatted with ItemName.
                case ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = String.Format(Properties.Resources.InputInvalidTextErrorMessage, this.ItemName);
                        prmclass = GuiIconIdType.INFORMATION;
                    }
                    exec = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError(prmclass, 0, 0, invalidInputMessage);
                    break;
                // With an out-of-range message from the caller, that message is shown through
                // CtrlError. Otherwise exec stays null and the AppCheckResult from Check shows its
                // own message.
                case ErrCheckNum.CheckErr:
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        exec = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        // Check is run again on the current text to get the result that carries
                        // the message. The two device-replace grid column names use
                        // ShowMessageBox2, and every other item uses ShowMessageBox.
                        AppCheckResult _appCheckResult = new AppCheckResult();
                        _appCheckResult = Check(this.Text);
                        if (this.ItemName != Properties.Resources.DeviceReplaceGridColDeviceNewText && this.ItemName != Properties.Resources.DeviceReplaceGridColDeviceOldText)
                        {
                            _appCheckResult.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            _appCheckResult.ShowMessageBox2(0, 0);
                        }
                    }
                    break;
                // Any caller message is ignored here; the message is always
                // OtherLanguageInputErrorMsg with ItemName and the INFORMATION icon.
                case ErrCheckNum.GarbageChar:
                    invalidInputMessage = String.Format(Properties.Resources.OtherLanguageInputErrorMsg, this.ItemName);
                    prmclass = GuiIconIdType.INFORMATION;
                    exec = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.CtrlError(prmclass, 0, 0, invalidInputMessage);
                    break;
                // EncordErr counts as a pass. The text can be encoded in the system default code
                // page, so that code page is written into the active logging setting, or into the
                // project file header when the index is outside the range. For example, an index
                // of -1 updates ProjectFileHeaderData.ICodePage.
                case ErrCheckNum.EncordErr:
                    DataManager dataManager = DataManager.GetInstance();
                    int nowSettingIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                    if (0 <= nowSettingIndex && nowSettingIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                    {
                        if (dataManager.SettingData.LoggingSettingDataArray[nowSettingIndex] != null)
                        {
                            dataManager.SettingData.LoggingSettingDataArray[nowSettingIndex].ICodePage = Encoding.Default.CodePage;
                        }
                    }
                    else
                    {
                        dataManager.ProjectFileHeaderData.ICodePage = Encoding.Default.CodePage;
                    }

                    flg = true;
                    break;
                default:
                    flg = true;
                    break;
            }

            // exec stays null for CheckErr without a caller message, for EncordErr and for NoErr,
            // so no CtrlError is shown in those cases.
            if (exec != null)
            {
                exec.ShowMessageBox();
            }

            // A failure puts back the value saved on Enter or by BackupText. The selection is not
            // changed here, unlike in RollbackText.
            if (!flg)
            {
                this.Text = this.backupFocus;
            }

            //flg がtrue ならテキスト入力値チェック成功とする

            return flg;

        }


        /// <summary>
        /// Returns at the first failure in this order: required text, allowed characters, byte
        /// length, the derived Check, then code-page encodability. It returns NoErr early when
        /// m_ChkValidatingFlg is false, and for URL and project-comment items when no logging
        /// setting is active.
        /// </summary>
        public ErrCheckNum TextBoxValidating()
        {
            // 派生クラスの前処理(文字コードの切替など)を検証の最初に行う
            this.TextBoxValidatingPreprocess();

            #region text属性が空欄のチェック

            // The comment-file item skips the whole first block and goes directly to the code-page
            // checks.
            if (this.ItemName != Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                if (!m_ChkValidatingFlg)
                {
                    return ErrCheckNum.NoErr;
                }

                AppCheckResult _appCheckResult = new AppCheckResult();
                // Read-only boxes skip each check in this block; for them _appCheckResult stays as
                // created, and its IsError is tested below.
                if (this.ReadOnly == false && IsRequired == true && string.IsNullOrEmpty(this.Text))
                {
                    return ErrCheckNum.NullorEmptyErr;
                }

                if (this.ReadOnly == false)
                {
                    string target = this.Text;
                    // The first character that KeyCheck rejects ends validation with NoInputErr.
                    foreach (char c in target.ToCharArray())
                    {
                        if (KeyCheck(c) == false)
                        {
                            return ErrCheckNum.NoInputErr;
                        }
                    }
                }

                // The selected text is taken out of the byte count. With Text "abcd" and "cd"
                // selected, the count is the bytes of "abcd" minus the bytes of "cd".
                if (this.ReadOnly == false)
                {
                    // 選択文字列を取得
                    string select_s = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                    // 選択文字列のバイト数を求め、全体のバイト数から引いてやる
                    int length = AppUtil.GetTextBytesLength(this.Text) - AppUtil.GetTextBytesLength(select_s);

                    // When IsSupportEasySocketW reports true the limit is doubled, so a MaxLength
                    // of 32 allows 64 bytes. When DataManager is null, no length check is made.
                    int maxLength = this.MaxLength;
                    DataManager dataManager = DataManager.GetInstance();
                    if (dataManager != null)
                    {
                        if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                        {
                            maxLength = this.MaxLength * 2;
                        }
                        if (length > maxLength)
                        {
                            return ErrCheckNum.OverLengthErr;
                        }
                    }
                }

                // 各コンポーネントのエラーチェック
                if (this.ReadOnly == false)
                {
                    // Check runs only on editable boxes; an error it reports becomes CheckErr.
                    _appCheckResult = Check(this.Text);
                }
                if (_appCheckResult.IsError == true)
                {
                    return ErrCheckNum.CheckErr;
                }

            }
            #endregion
            // An index outside [0, GetLogginSettingMaxCount()) means no logging setting is active.
            // In that case URL and project-comment items skip the encoding check.
            int nowSettingIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
            if (0 > nowSettingIndex ||
                nowSettingIndex >= DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount())
            {
                if (this.ItemName == "URL" || this.ItemName == Properties.Resources.ProjectControlTxtCommentItemName)
                {
                    return ErrCheckNum.NoErr;
                }
            }

            #region テキスト入力値の文字コードのチェック


           
            #region テキスト入力値の文字列のエンコードチェック

            DataManager dm = DataManager.GetInstance();
            if (dm != null)
            {


                // The code page starts as the project header's value. A nonzero ICodePage in the
                // active logging setting replaces it.
                int code_page = dm.ProjectFileHeaderData.ICodePage;
                int nowSettingIndex2 = AppBaseManager.GetInstance().IActiveSettingIndex;
                if (0 <= nowSettingIndex2 && nowSettingIndex2 < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                {
                    if (dm.SettingData != null && dm.SettingData.LoggingSettingDataArray[nowSettingIndex2] != null)
                    {
                        int btmp = dm.SettingData.LoggingSettingDataArray[nowSettingIndex2].ICodePage;
                        if (btmp != 0)
                        {
                            code_page = btmp;
                        }
                    }
                }


                // Encoding checks run only when a logging setting is active. In every other case
                // this method reaches its final NoErr.
                if (0 <= nowSettingIndex2 && nowSettingIndex2 < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                {
                    // When the system code page is 1252, the text encodes in 1252 and
                    // AllTextEncordCheck accepts 1252 for the setting, 1252 is stored as the
                    // active setting's code page and the check passes.
                    if (Encoding.Default.CodePage == 1252 && AppUtil.GetTextBytes(Text, 1252, out var _) && AppUtil.AllTextEncordCheck(nowSettingIndex2, 1252, ItemName))
                        {
                        DataManager dataManager = DataManager.GetInstance();
                        int activeSettingIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                        if (0 <= activeSettingIndex && activeSettingIndex < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                        {
                            if (dataManager.SettingData.LoggingSettingDataArray[activeSettingIndex] != null)
                            {
                                dataManager.SettingData.LoggingSettingDataArray[activeSettingIndex].ICodePage = 1252;
                            }
                        }
                        else
                        {
                            dataManager.ProjectFileHeaderData.ICodePage = 1252;
                        }

                        return ErrCheckNum.NoErr;
                    }
                    // When the text cannot be encoded in code_page, it gives GarbageChar on a 1252
                    // system. On other systems it gives EncordErr when both the system code page
                    // and AllTextEncordCheck accept the text, so the caller switches code pages;
                    // otherwise it gives GarbageChar.
                    if (!AppUtil.GetTextBytes(Text, code_page, out var _))
                    {
                        if (Encoding.Default.CodePage == 1252)
                        {
                            return ErrCheckNum.GarbageChar;
                        }
                        
                        if (AppUtil.GetTextBytes(Text, Encoding.Default.CodePage, out var _) && AppUtil.AllTextEncordCheck(nowSettingIndex2, Encoding.Default.CodePage, ItemName))
                        {
                            return ErrCheckNum.EncordErr;
                        }

                        return ErrCheckNum.GarbageChar;
                    }
                }
            }
            #endregion
            #endregion 
              
            // 問題ないので返す
            return ErrCheckNum.NoErr;
        }


        /// <summary>
        /// 検証の前処理。既定では何も変えず、文字コードなどを切り替える派生クラスが上書きする。
        /// </summary>
        protected virtual void TextBoxValidatingPreprocess()
        {
        }

        /// <summary>
        /// ウィンドウメッセージを処理します。
        /// </summary>
        /// <param name="m">処理する Windows メッセージ。</param>
        protected override void WndProc(ref Message m)
        {
            #region WM_PASTE(貼り付け)
            const Int32 WM_PASTE = 0x302;

            // Only paste messages are checked here; every other message goes on to the key test
            // and then to the base TextBox.
            if (m.Msg == WM_PASTE)
            {
                if (baseWndPrcFlg == true)
                {
                    base.WndProc(ref m);
                    return;
                }

                // Pastes that hold no text data skip this block and reach base.WndProc unchecked.
                IDataObject iData = Clipboard.GetDataObject();

                // 貼り付け文字列に入力できない文字がないか確認
                bool isCheckOK = true;
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    // Presence is tested with Text, but the string is read as UnicodeText.
                    string str = (string)iData.GetData(DataFormats.UnicodeText);

                    StringBuilder pastStr = new StringBuilder();
                    // First pass: one rejected character shows a message and drops the whole
                    // paste, with nothing inserted.
                    foreach (char c in str.ToCharArray())
                    {
                        if (this.KeyCheck(c) == false)
                        {
                            // 入力できない文字
                            MessageBox.Show(this, Properties.Resources.TextBoxPastErrMsg1,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                            isCheckOK = false;
                            break;
                        }
                        pastStr.Append(c.ToString());
                    }

                    if(isCheckOK == true)
                    {
                        //後からコントロールに入力する文字数を超えていないか確認
                        str = pastStr.ToString();

                        pastStr = new StringBuilder();
                        // Second pass: for each character it computes the resulting byte count as
                        // the current text minus the selection, plus the accepted part, plus this
                        // character. If each character counts one byte, with MaxLength 10, 8 bytes
                        // present, nothing selected and "abc" pasted, "c" gives 11, which is over
                        // 10 and rejects the paste.
                        foreach (char c in str.ToCharArray())
                        {
                            // 選択文字列を取得
                            string select_s = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                            // 選択文字列のバイト数を求め、全体のバイト数、作成した文字列のバイト数から引いてやる
                            int length = AppUtil.GetTextBytesLength(this.Text) - AppUtil.GetTextBytesLength(select_s) +
                                    AppUtil.GetTextBytesLength(pastStr.ToString()) +
                                    AppUtil.GetTextBytesLength(c.ToString());

                            int maxLength = this.MaxLength;
                            DataManager dataManager = DataManager.GetInstance();
                            if (dataManager != null)
                            {
                                if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                                {
                                    maxLength = this.MaxLength * 2;
                                }
                                if (length > maxLength)
                                {
                                    MessageBox.Show(this, Properties.Resources.TextBoxPastErrMsg2,
                                                    Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    isCheckOK = false;
                                    break;
                                }
                            }
                            pastStr.Append(c.ToString());
                        }
                    }


                    // Only when both passes succeed does the base TextBox perform the paste. The
                    // return stops a rejected paste from reaching base.WndProc.
                    if (isCheckOK == true)
                    {
                        base.WndProc(ref m);
                    }

                    return;
                }
            }
            #endregion WM_PASTE(貼り付け)

            // CTLキーと一緒に押されるキーが押されたぶんはメッセージ処理しない。
            // (Tabキー、PageUp/Downキー)
            #region WM_KEYDOWN(キーボード入力)
            const Int32 WM_KEYDOWN = 0x0100;
            // GetKeyState sets the high bit 0x8000 while a key is down. A key-down message that
            // arrives while Ctrl and Tab, PageUp or PageDown are held is dropped before the
            // TextBox sees it.
            if (m.Msg == WM_KEYDOWN)
            {
                short isPushCtrl = GetKeyState((int)System.Windows.Forms.Keys.ControlKey);
                short isPushTab = GetKeyState((int)System.Windows.Forms.Keys.Tab);
                short isPushPageUp = GetKeyState((int)System.Windows.Forms.Keys.PageUp);
                short isPushPageDown = GetKeyState((int)System.Windows.Forms.Keys.PageDown);

                if ((isPushCtrl & 0x8000) != 0)
                {
                    if ((isPushTab & 0x8000) != 0 || (isPushPageUp & 0x8000) != 0 || (isPushPageDown & 0x8000) != 0)
                    {
                        return;
                    }
                }
            }
            #endregion WM_KEYDOWN(キーボード入力)

            // Every message not consumed above gets default TextBox handling.
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// TextBoxにテキストが設定されたら走る
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">引数</param>
        public virtual void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            // The byte limit here applies only while ImeMode is not Disable, and it uses the same
            // doubling as validation.
            string text = this.Text;

            // IMEが無効でなければバイト単位で文字数制限
            if (this.ImeMode != ImeMode.Disable)
            {
                StringBuilder str = new StringBuilder();

                int maxLength = this.MaxLength;
                DataManager dataManager = DataManager.GetInstance();
                if (dataManager != null && dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                {
                    maxLength = this.MaxLength * 2;
                }
                // byte数オーバー？
                if (AppUtil.GetTextBytesLength(text) > maxLength)
                {
                    // バックアップした値で上書き
                    text = this.backupChanged;
                }
                // Either the new text or backupChanged is written back, and backupChanged then
                // holds the value now shown. With MaxLength 5 and backupChanged "abcde", typing
                // "f" gives 6 bytes, over 5, so the text goes back to "abcde".
                this.Text = text;
                this.backupChanged = text;
            }

            // 複数行表示なら下の処理を行わない
            if (this.Multiline == true)
            {
                // Multiline boxes keep the byte limit above but never update the tool tip here.
                return;
            }

            // パスワードをツールチップで表示しないための処理
            if (this.PasswordChar != '\0')
            {
                // The PasswordChar resource is repeated once per character, so the tool tip shows
                // the length of the password but not its content.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < this.Text.Length; i++)
                {
                    sb.Append(Properties.Resources.PasswordChar);	// *を入れてやる
                }
                text = sb.ToString();
            }

            toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// 現在のテキストをツールチップに表示する(パスワードは伏せ字、複数行表示は対象外)
        /// </summary>
        protected void SetToolTip()
        {
            // Unlike the TextChanged handler, this masks with the box's own PasswordChar instead
            // of the resource character.
            if (this.Multiline == false)
            {
                toolTip.SetToolTip(this, this.PasswordChar != '\0' ? new string(this.PasswordChar, this.Text.Length) : this.Text);
            }
        }

        /// <summary>
        /// TextBox.Enabledが切り替わったら走る処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">引数</param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // 無効時は値を退避して表示を空にし、有効時に戻す
            if (this.Enabled == true)
            {
                // On re-enabling, the value saved when the box was disabled comes back.
                // StringValue reads and writes that saved value while the box is disabled.
                this.Text = this.backupEnabled;
            }
            else
            {
                // The text is saved before the box is cleared, so a disabled box shows nothing but
                // keeps its value.
                this.backupEnabled = this.Text;
                this.Text = "";
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力必須か取得・設定
        /// </summary>
        public bool IsRequired
        {
            get
            {
                return this._isRequired;
            }
            set
            {
                this._isRequired = value;
            }
        }

        /// <summary>
        /// 項目名取得・設定
        /// </summary>
        public string ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; }
        }
       
        /// <summary>
        /// TextBox.Enabledが無効の時は保持している
        /// 値を返す・設定する
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                // Callers should use this instead of Text, because Text is empty while the box is
                // disabled.
                if (this.Enabled == true)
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
                if (this.Enabled == true)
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
        /// ReadOnlyの属性が変わったとき
        /// TabStopを逆に設定する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void CustomTextBox_ReadOnlyChanged(object sender, System.EventArgs e)
        {
            // Read-only boxes are taken out of the tab order, and editable boxes are put back in.
            if (this.ReadOnly == true)
            {
                this.TabStop = false;
            }
            else
            {
                this.TabStop = true;
            }
        }

        #endregion

        /// <summary>
        /// CustomTextBoxで前もって入力制限したいキーボードをインターセプトする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 enter this branch; every other key sets
            // m_ChkValidatingFlg back to true.
            if ((e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    || (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
            {
                Form _tBaseForm = null;
                Control _control = this as Control;

                // The same parent walk as in TextBoxValidating, here used only to find the first
                // Form.
                do
                {
                    _control = _control.Parent;
                    if (_control is Form)
                    {
                        _tBaseForm = (Form)_control;
                        break;
                    }
                } while (_control.Parent != null);


                // Inside a BaseForm, each clipboard operation runs only when the form's matching
                // menu check allows it. Alt+F4 inside a BaseForm leaves m_ChkValidatingFlg as it
                // was.
                if (_tBaseForm is BaseForm)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.C:
                                if (((BaseForm)_tBaseForm).IsMenuCopySettingEnable())
                                {
                                    this.Copy();
                                }
                                break;
                            case Keys.V:
                                if (((BaseForm)_tBaseForm).IsMenuPastSettingEnable())
                                {
                                    this.Paste();
                                }
                                break;
                            case Keys.X:
                                if (((BaseForm)_tBaseForm).IsMenuCutSettingEnable())
                                {
                                    this.Cut();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Outside a BaseForm, Alt+F4 makes later TextBoxValidating() calls return
                    // NoErr until another key reaches this handler, while Ctrl+C, Ctrl+V and
                    // Ctrl+X turn checking back on.
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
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
                m_ChkValidatingFlg = true;
            }
        }
    }
    #endregion
}
