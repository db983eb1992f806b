/*
 * Holds a single-line comment text box that limits what can be typed or pasted and checks its text
 * on demand. KeyCheck screens characters twice: once when a paste reaches WndProc, and again when
 * the parameterless TextBoxValidating walks the whole text. The overload that takes messages turns
 * that numeric code into an error dialog and then restores the text saved on focus entry. Three
 * backup strings are shared by the handlers: backupFocus is taken on Enter, backupEnabled holds
 * the text while the box is disabled, and backupChanged keeps the last text accepted by
 * TextChanged. PreviewKeyDown toggles m_ChkValidatingFlg, so Alt+F4 outside a BaseForm can skip
 * validation.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// コメント専用項目テキストボックス
    /// CustomTextboxから独立させて元々あった漢字コードに対応するような処理をなくしている
    /// </summary>
    public class CustomCommentTextBoxRCPU : TextBox
    {
        #region エラーチェック時処理部分
        /// <summary>
        /// Result codes of the parameterless TextBoxValidating, returned cast to uint. The message
        /// overload switches on the same values, and any value it has no case for, NoErr among
        /// them, counts as valid there.
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            NoErr = 0,
            /// <summary>
            /// 値が入力されていない場合
            /// </summary>
            NullorEmptyErr = 1,
            /// <summary>
            /// 無効な入力が行われた場合
            /// </summary>
            NoInputErr = 2,
            /// <summary>
            /// 最大長を超えた場合
            /// </summary>
            OverLengthErr = 3,
            /// <summary>
            /// チェック処理でNGと判定させる場合
            /// </summary>
            CheckErr = 4,
            /// <summary>
            /// 不正な文字が入力された場合
            /// </summary>
            GarbageChar = 5,
            /// <summary>
            /// エンコードで文字コードのバイト数に変換できなかった場合
            /// </summary>
            EncordErr = 6,
        }


        /// <summary>
        /// キチンと入力されているかの判定（値が入力がない、無効な入力のみ）
        /// </summary>
        /// <returns></returns>
        public uint TextBoxValidating()
        {
            // The flag is cleared by Alt+F4 in PreviewKeyDown when no BaseForm is found. While it
            // is false, no character, length, Check or encoding step runs and the text is reported
            // as valid.
            if (!m_ChkValidatingFlg) {
                return (uint)ErrCheckNum.NoErr;
            }

            // A read-only box keeps this freshly created result, because Check is only called for
            // an editable box.
            AppCheckResult ckrel = new AppCheckResult();
            if (!this.ReadOnly) {
                string text = this.Text;

                //入力できない文字があるかチェック
                foreach (char c in text.ToCharArray()) {
                    // The first character that KeyCheck rejects ends validation before the length,
                    // Check and encoding steps run. For example, "a,b" returns NoInputErr at the
                    // comma.
                    if (!KeyCheck(c)) {
                        return (uint)ErrCheckNum.NoInputErr;
                    }
                }

                // The whole current text is counted; a selection does not reduce its length.
                int textLen = this.Text.Length; //テキストボックスの文字数
                // Text assigned in code is not limited by MaxLength, and TextChanged resets
                // MaxLength to 256 after every change. So 300 characters, for example, return
                // OverLengthErr here.
                if (textLen > this.MaxLength) {
                    return (uint)ErrCheckNum.OverLengthErr;
                }
            }
            if (!this.ReadOnly) {
                // Second-stage check that subclasses can override; the base Check only returns a
                // new AppCheckResult.
                ckrel = Check(this.Text);
            }
            if (ckrel.IsError) {
                return (uint)ErrCheckNum.CheckErr;
            }

            int index = AppBaseManager.GetInstance().IActiveSettingIndex;
            if (0 <= index) {
                int max = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            }
            // The text is encoded with the UTF-16 code page of Encoding.Unicode. On success that
            // code page is written to the logging setting at the active index, or else to the
            // project file header.
            DataManager dm = DataManager.GetInstance();
            if (dm != null) {
                int fnIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                int codePage = Encoding.Unicode.CodePage;
                byte[] dmy;
                if (AppUtil.GetTextBytes(this.Text, codePage, out dmy)) {
                    // An index of -1, or one at or past the project's logging setting count,
                    // selects the header instead. A null entry at a valid index is left as it is
                    // and nothing is stored.
                    if (0 <= fnIndex && fnIndex < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()) {
                        if (dm.SettingData.LoggingSettingDataArray[fnIndex] != null) {
                            dm.SettingData.LoggingSettingDataArray[fnIndex].ICodePage = codePage;
                        }
                    } else {
                        dm.ProjectFileHeaderData.ICodePage = codePage;
                    }
                } else {
                    // EncordErr is returned only when AppUtil.GetTextBytes reports failure; the
                    // encoded bytes are not used.
                    return (uint)ErrCheckNum.EncordErr;
                }
                return (uint)ErrCheckNum.NoErr;
            } else {
                // With no DataManager instance the encoding step is skipped and the text passes.
                return (uint)ErrCheckNum.NoErr;
            }
        }


        #endregion

        #region プロパティ
        /// <summary>
        /// 必須項目の場合に外部に反映させるかどうか（現状チェックに使ってないので必要性なし）
        /// </summary>
        public bool IsRequired {
            get {
                return this._isRequired;
            }
            set {
                this._isRequired = value;
            }
        }

        /// <summary>
        /// テキストボックスの項目名
        /// </summary>
        public string ItemName {
            get {
                return this._itemName;
            }
            set {
                this._itemName = value;
            }
        }

        /// <summary>
        /// テキストボックスの文字列
        /// </summary>
        public virtual string StringValue {
            // While the box is disabled, reads and writes go to backupEnabled. EnabledChanged
            // blanks Text on disable and copies backupEnabled back on enable, so a value written
            // here while disabled appears once the box is enabled.
            get {
                // 無効状態の場合はバックアップしていた値を返す
                if (this.Enabled) {
                    return this.Text;
                } else {
                    return this.backupEnabled;
                }
            }
            set {
                if (this.Enabled) {
                    this.Text = value;
                } else {
                    this.backupEnabled = value;
                }
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomCommentTextBoxRCPU()
        {
            // The handlers wired in InitializeComponent do all the input filtering. The flag
            // starts true so that the first validation runs every check.
            InitializeComponent();
            // チェックするならするをオンして無いならオフに
            m_ChkValidatingFlg = true;
        }
        #endregion

        #region コンストラクタで行う初期化
        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCommentTextBoxRCPU));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            //
            // CustomTextBox
            //
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomTextBox_PreviewKeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomCommentTextBoxRCPU_KeyPress);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.ResumeLayout(false);
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Text captured on focus entry or by BackupText. RollbackText and a failed message
        /// validation write it back into Text.
        /// </summary>
        protected string backupFocus = "";
        /// <summary>
        /// Text held while the box is disabled; StringValue reads and writes it in that state.
        /// </summary>
        protected string backupEnabled = "";
        /// <summary>
        /// Last text accepted by TextChanged while the IME is not disabled. It replaces new text
        /// that is longer than MaxLength.
        /// </summary>
        protected string backupChanged = "";
        protected bool _isRequired;
        protected string _itemName;
        private bool m_InputKanaFlg;
        /// <summary>
        /// Cleared by Alt+F4 when no BaseForm contains the box. It is set true again by the next
        /// previewed key, except Ctrl+C, Ctrl+V or Ctrl+X inside a BaseForm, which leave it
        /// unchanged.
        /// </summary>
        protected bool m_ChkValidatingFlg = true;

        /// <summary>
        /// Window message and virtual-key codes that WndProc matches.
        /// </summary>
        private const int WM_PASTE = 0x0302;
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_TAB = 0x09;
        private const int VK_CONTROL = 0x11;
        private const int VK_PAGE_UP = 0x21;
        private const int VK_PAGE_DOWN = 0x22;
        private const int KEY_ON = 0x8000;
        #endregion

        #region テキストボックスの文字列入力の制限チェック
        /// <summary>
        /// テキストボックスの文字列入力の制限（文字数には反応しない）
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        protected virtual bool KeyCheck(char c)
        {
            // In this base version, double quote, comma and semicolon are refused, and so is
            // either half of a surrogate pair. Characters outside the Basic Multilingual Plane
            // therefore never pass, whether typed or pasted.
            switch (c) {
                case '\"':
                case ',':
                case ';':
                    return false;
            }
            // サロゲート文字だった場合は混入エラー
            if (Char.IsSurrogate(c))
            {
                return false;
            }
            return true;
        }
        #endregion
        #region チェック用プロパティ

        /// <summary>
        /// 第2段階のチェック
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected virtual AppCheckResult Check(string text)
        {
            // チェック
            return new AppCheckResult();
        }
        #endregion
        #region 子ウインドウのハンドル生成部分関係
        protected override void OnPaint(PaintEventArgs e) 
        {
            base.OnPaint(e);
        }

        #endregion
        #region テキストボックスの文字領域
        /// <summary>
        /// テキストボックス上でカーソルが範囲内に指定された際の処理（全選択）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // Saves the text before editing begins so that a failed validation can restore it.
            // Selecting everything makes typing replace the whole value.
            backupFocus = this.Text;
            this.SelectAll();
        }
        public void BackupText()
        {
            backupFocus = this.Text;
        }

        public void RollbackText()
        {
            // Puts back the text saved on Enter or by BackupText and selects all of it, as focus
            // entry does.
            this.Text = backupFocus;
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;
        }

        /// <summary>
        /// Returns true only when the parameterless check gives NoErr or a code with no case below.
        /// On failure it shows an error and restores backupFocus. An empty message argument falls
        /// back to a resource text with the Error icon.
        /// </summary>
        public virtual bool TextBoxValidating (string emptyMessage, GuiIconIdType emptyIcon, string invalidInputMessage, GuiIconIdType invalidInputIcon, string outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
            CtrlError clTempErr = null;
            //フラグ立ててバックアップテキストに戻すか判定
            bool isValid = false; //成功した場合
            uint flg = TextBoxValidating();
            GuiIconIdType wkIcon = invalidInputIcon;
            GuiIconIdType emptyErrIdType = emptyIcon;
            switch (flg)
            {
                case (uint)ErrCheckNum.NullorEmptyErr:
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage = Resources.NoInputTextErrorMessage;
                        emptyErrIdType = GuiIconIdType.Error;
                        Form form = null;
                        TabPage tabPage = null;
                        Control tmpCtrl = this;
                        // Walks up the parents until it reaches a Form. TabPage is overwritten at
                        // each step, so it ends up holding the TabPage closest to the form.
                        do
                        {
                            tmpCtrl = tmpCtrl.Parent;
                            if (tmpCtrl is Form)
                            {
                                form = (Form)tmpCtrl;
                                break;
                            }
                            else
                            {
                                if (tmpCtrl is TabPage)
                                {
                                    tabPage = (TabPage)tmpCtrl;
                                }
                            }
                        } while (tmpCtrl.Parent != null);
                        // Only in a BaseForm whose active form type is LoggingSetting, and only
                        // when a TabPage was found, does the empty-input message include that
                        // tab's Tag.
                        if (form is BaseForm && AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting)
                        {
                            if (tabPage != null)
                            {
                                emptyMessage = String.Format(Resources.LoggingControlErrMsgEmpty, tabPage.Tag);
                            }
                        }
                    }
                    clTempErr = new CtrlError(emptyErrIdType, 0, 0, emptyMessage);
                    break;

                case (uint)ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        wkIcon = GuiIconIdType.Error;
                    }
                    clTempErr = new CtrlError(wkIcon, 0, 0, invalidInputMessage);
                    break;

                case (uint)ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        wkIcon = GuiIconIdType.Error;
                    }
                    // Over-length always shows CommentMaxLengthError_RCPU. Only the icon follows
                    // the invalidInputMessage fallback.
                    clTempErr = new CtrlError(wkIcon, 0, 0, Resources.CommentMaxLengthError_RCPU);
                    break;

                case (uint)ErrCheckNum.CheckErr:
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        clTempErr = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        // With no caller message, Check runs again to get a result object to
                        // display. The two device-replace grid columns use ShowMessageBox2 and all
                        // other item names use ShowMessageBox, so no CtrlError is built on this
                        // path.
                        AppCheckResult ckrel = new AppCheckResult();
                        ckrel = Check(this.Text);
                        if (this.ItemName != Resources.DeviceReplaceGridColDeviceNewText &&
                            this.ItemName != Resources.DeviceReplaceGridColDeviceOldText)
                        {
                            ckrel.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            ckrel.ShowMessageBox2(0, 0);
                        }
                    }
                    break;

                case (uint)ErrCheckNum.EncordErr:
                    // Encoding failure ignores any caller message and uses the generic
                    // invalid-input text with the Error icon.
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                    wkIcon = GuiIconIdType.Error;
                    clTempErr = new CtrlError(wkIcon, 0, 0, invalidInputMessage);
                    break;
                    
                default:
                    isValid = true;
                    break;
            }
            //エラー処理ダイアログの表示
            if (clTempErr != null)
            {
                clTempErr.ShowMessageBox();
            }
            if (!isValid)
            {
                // Every failure restores the text saved on focus entry, including the CheckErr
                // path that shows no CtrlError.
                this.Text = this.backupFocus;
            }
            return isValid;
        }
        #endregion
        #region 入力で混ざってはいけないキーのコントロールと入力可能範囲の制限チェック
        /// <summary>
        /// 入力で混ざってはいけないキーの値の判定（カンマとか）＋入力可能範囲の制限とかもやっている
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 貼付け
            if (m.Msg == WM_PASTE) {
                // A paste is intercepted before the default handler. The clipboard text is
                // screened character by character and then measured against MaxLength, and the
                // message goes on to the box only when both tests pass. Clipboard data without a
                // text format skips this block and is pasted normally below.
                IDataObject data = Clipboard.GetDataObject();
                bool valid = true;
                if (data.GetDataPresent(DataFormats.Text)) {
                    string dataStr = (string)data.GetData(DataFormats.UnicodeText);
                    StringBuilder chksb = new StringBuilder();
                    foreach (char c in dataStr.ToCharArray()) {
                        if (!KeyCheck(c)) {
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            //データが有効でない
                            valid = false;
                            break;
                        }
                        chksb.Append(c.ToString());
                    }

                    if (valid) {
                        dataStr = chksb.ToString();
                        chksb = new StringBuilder();
                        // Length after the paste is the current length, minus the selected text it
                        // replaces, plus the characters accepted so far and the next one. For
                        // example, 250 characters with 5 selected and MaxLength 256 accept 11
                        // pasted characters, and the 12th raises the message.
                        foreach (char c in dataStr.ToCharArray()) {
                            string pasteString = this.Text.Substring(this.SelectionStart, this.SelectionLength); //置換え予定文字
                            int textLen = (this.Text.Length - pasteString.Length) + chksb.ToString().Length + c.ToString().Length; //変更後のテキストボックスの文字数
                            if (textLen > this.MaxLength) {
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                //データが有効でない
                                valid = false;
                                break;
                            }
                            chksb.Append(c.ToString());
                        }
                    }

                    // データが有効であるなら
                    if (valid) {
                        base.WndProc(ref m);
                    }
                    // A text paste stops here whether it was accepted or refused, so a refused
                    // paste leaves the box unchanged.
                    return;
                }
            }
            // Ctrl+Tab, Ctrl+PageUp and Ctrl+PageDown are dropped before the default handler sees
            // them. GetKeyState is read when this message is processed.
            if (m.Msg == WM_KEYDOWN) {
                short isCtrl = GetKeyState(VK_CONTROL);
                short isTab = GetKeyState(VK_TAB);
                short isPageUp = GetKeyState(VK_PAGE_UP);
                short isPageDown = GetKeyState(VK_PAGE_DOWN);

                // 処理を分ける
                if ((isCtrl & KEY_ON) != 0) {
                    if (((isTab & KEY_ON) != 0) ||
                        ((isPageUp & KEY_ON) != 0) ||
                        ((isPageDown & KEY_ON) != 0)) {
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }
        #endregion
        #region テキストボックスの文字内容の条件処理
        /// <summary>
        /// チェック用のテキストボックス文字列に対する条件処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            string showTexts = this.Text;

            #region テキスト長に関するの何かの処理
            if (this.Text.Length > 256)
            {
                // .NET2.0以降ではMaxLengthを超えたテキストを入力できるが、
                // 次回の入力受付直前までにMaxLengthを修正しないと前回入力時のMaxLengthが有効になるためここで更新
                this.MaxLength = this.Text.Length;
            }
            #endregion

            #region 入力文字数の制限
            // Text longer than MaxLength falls back to the last accepted text. Text longer than
            // 256 has just raised MaxLength to its own length, so it is kept here and left to the
            // length check in TextBoxValidating. When the IME is disabled, backupChanged is not
            // updated.
            if (this.ImeMode != ImeMode.Disable)
            {
                if (showTexts.Length > this.MaxLength)
                {
                    // MaxLengthに達したときはバックアップしていた値をセットしておく
                    showTexts = backupChanged;
                }
                // Writing a reverted value back into Text raises this handler again, and the
                // shorter text is accepted there.
                this.Text = showTexts;
                backupChanged = showTexts;
            }
            // MaxLenghtを通常に戻す
            this.MaxLength = 256;

            #endregion
            #region パスワード処理
            if (this.Multiline)
            {
                // マルチラインの場合はツールチップを更新しない
                return;
            }
            if (this.PasswordChar != '\0')
            {
                // In a password box the tooltip shows one PasswordChar resource per character
                // instead of the real text; for example, 4 characters give 4 masks.
                StringBuilder maskedText = new StringBuilder();
                // パスワード文字の場合
                for (int i = 0; i < this.Text.Length; i++)
                {
                    // パスワード文字を出力する
                    maskedText.Append(Resources.PasswordChar);
                }
                showTexts = maskedText.ToString();
            }
            // マウスオーバーで文字列表示を更新する
            toolTip.SetToolTip(this, showTexts);
            #endregion
        }
        #endregion
        #region テキストボックス関係
        /// <summary>
        /// テキストボックスの状態のON/OFFによる文字列表示条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling moves the text into backupEnabled and blanks the box. Enabling copies it
            // back, including any value set through StringValue in between.
            if (this.Enabled == true)
            {
                this.Text = this.backupEnabled;
            }
            else
            {
                this.backupEnabled = this.Text;
                this.Text = "";
            }
        }
        #endregion

        #region
        /// <summary>
        /// 読み取り専用設定がONの場合、TABキーを利かなくする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // A read-only box leaves the tab order. TextBoxValidating also skips its character,
            // length and Check steps.
            if (this.ReadOnly)
            {
                this.TabStop = false;
            }
            else
            {
                this.TabStop = true;
            }
        }

        #endregion

        #region テキストボックスのショートカットキー組合せの条件処理
        /// <summary>
        /// テキストボックスのショートカットキー組み合わせ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 reach the form lookup; any other previewed
            // key sets the validating flag back to true.
            if ((e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                || ((e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))) {
                Form f = null;
                Control parent = this;
                do {
                    parent = parent.Parent;
                    if (parent is Form) {
                        f = (Form)parent;
                        break;
                    }
                } while (parent.Parent != null);

                // Inside a BaseForm, each clipboard shortcut runs only when the form reports the
                // matching menu command as enabled. Alt+F4 there leaves the flag as it is.
                if (f is BaseForm) {
                    if (e.Modifiers == Keys.Control) {
                        switch (e.KeyCode) {
                            case Keys.W:
                                break;
                            case Keys.C:
                                if (((BaseForm)f).IsMenuCopySettingEnable()) {
                                    this.Copy();
                                }
                                break;
                            case Keys.V:
                                if (((BaseForm)f).IsMenuPastSettingEnable()) {
                                    this.Paste();
                                }
                                break;
                            case Keys.X:
                                if (((BaseForm)f).IsMenuCutSettingEnable()) {
                                    this.Cut();
                                }
                                break;
                        }
                    }
                } else {
                    // ALT+F4の場合は入力チェックを行わない
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
                        m_ChkValidatingFlg = false;
                        return;
                    } else {
                        // Ctrl+C, Ctrl+V or Ctrl+X outside a BaseForm only turn checking back on.
                        m_ChkValidatingFlg = true;
                        return;
                    }
                    
                }
            } else {
                m_ChkValidatingFlg = true;
            }
        }
        #endregion

        #region ENTERキーとTab入力制御
        private void CustomCommentTextBoxRCPU_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Carriage return, line feed and Tab are marked handled, so typing them inserts
            // nothing.
            if (e.KeyChar == '\r' || e.KeyChar == '\n' || e.KeyChar == '\t')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region InputKana 未使用
        public bool InputKanaFlg {
            get {
                return m_InputKanaFlg;
            }
            set {
                m_InputKanaFlg = value;
            }
        }
        #endregion
        
        /// <summary>
        /// メモリを開放する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip created with it, before the base
            // TextBox is released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// GetKeyState returns a short whose high bit, tested with KEY_ON, is set while the key is
        /// down.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);
    }
}
