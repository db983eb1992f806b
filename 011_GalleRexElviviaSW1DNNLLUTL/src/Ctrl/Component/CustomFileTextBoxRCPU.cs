/*
 * Restricts a text box to letters, digits and a subset of ASCII punctuation, within MaxLength and
 * an overridable Check, and reports failures through message boxes. Pasted text is refused whole
 * if any character fails KeyCheck or the result would exceed MaxLength, whereas typed text is only
 * cut back when it grows past MaxLength and meets KeyCheck at validation. Callers run the
 * parameterised TextBoxValidating, which rejects reserved words, turns the code from the
 * parameterless overload into a message and, on failure, restores backupFocus, the text saved when
 * the box was entered. A passing parameterless check also records the Unicode code page on the
 * active logging setting or the project file header. Disabling hides the text in backupEnabled,
 * and Alt+F4 outside a BaseForm switches validation off until another key reaches the box.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// カスタムテキストボックスクラス
    /// </summary>
    public class CustomFileTextBoxRCPU : TextBox
    {
        /// <summary>
        /// Result codes of the parameterless TextBoxValidating, which returns them cast to uint;
        /// the parameterised overload casts back and picks a message per code, treating any code
        /// without its own case as a pass.
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            NoErr = 0,          // エラーなし
            NullorEmptyErr,     // null or Empty
            NoInputErr,         // 無入力
            OverLengthErr,      // 文字数制限エラー
            CheckErr,           // カスタムチェックエラー
            GarbageChar,		// 制御文字チェックエラー
            EncordErr           // エンコードエラー
        }

        // Windowsメッセージ・仮想キーコード
        private const int WmPaste = 0x0302;
        private const int WmKeyDown = 0x0100;
        private const int VkControl = 0x11;
        private const int VkTab = 0x09;
        private const int VkPageUp = 0x21;
        private const int VkPageDown = 0x22;
        /// <summary>
        /// GetKeyState sets the high bit of its 16-bit result while the key is held, so masking
        /// with this value tests whether a key is currently down.
        /// </summary>
        private const int KeyStateDown = 0x8000;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the current text as a tooltip on single-line boxes; it is created inside
        /// components, so Dispose releases it with the container.
        /// </summary>
        private ToolTip toolTip;

        protected bool _isRequired = false;
        protected String _itemName = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the text, read-only, focus, enabled and preview-key handlers; the constructor
        /// calls this first, so the handlers are in place before any property of the control
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTextBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CustomTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.PreviewKeyDown += CustomTextBox_PreviewKeyDown;
            this.ResumeLayout(false);

        }

        // 入力可能な文字種をKanaText(ひらがな・カタカナ)に拡張する
        private bool m_InputKanaFlg = false;
        public bool InputKanaFlg
        {
            get { return m_InputKanaFlg; }
            set { m_InputKanaFlg = value; }
        }



#region キーチェック

        #region private変数

        //キーチェック用
        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        // Validating処理用
        protected string backupFocus = "";

        // Enabled処理用
        protected string backupEnabled = "";

        // 文字列変更処理用
        protected string backupChanged = "";

        // Validating処理実施フラグ
        protected bool m_ChkValidatingFlg = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// backupFocus, backupEnabled and backupChanged start empty, so a rollback before the first
        /// Enter, BackupText or SetText sets the text to "".
        /// </summary>
        public CustomFileTextBoxRCPU()
        {
            InitializeComponent();

             m_ChkValidatingFlg = true;

        }

        #endregion

        /// <summary>
        /// キーチェック
        /// 使用可能文字である場合にtrue、使用不可の文字である場合にfalseを返す
        /// </summary>
        /// <param name="c">引数</param>
        protected virtual bool KeyCheck(char c)
        {

            // 使用不可の特殊文字
            switch (c)
            {
                // These printable ASCII characters are refused here even though the regex ranges
                // below would admit them, leaving marks such as '!', '#', '$', '-', '_' and '`' as
                // punctuation that passes.
                case ' ':   /* 半角スペース */
                case '"':   /* ダブルクォーテーション */
                case '%':   /* パーセント */
                case '&':   /* アンパサンド */
                case '\'':  /* アポストロフィ */
                case '*':   /* アスタリスク */
                case '+':   /* プラス */
                case ',':   /* カンマ */
                case '.':   /* ピリオド */
                case '/':   /* スラッシュ */
                case ':':   /* コロン */
                case ';':   /* セミコロン */
                case '<':   /* 小なり */
                case '=':   /* イコール */
                case '>':   /* 大なり */
                case '?':   /* 疑問符 */
                case '@':   /* アットマーク */
                case '[':   /* 始め角括弧左 */
                case '\\':  /* バックスラッシュ */
                case ']':   /* 終わり角括弧右 */
                case '^':   /* キャレット */
                case '{':   /* 始め波括弧左 */
                case '|':   /* ストローク（パイプ）*/
                case '}':   /* 終わり波括弧右 */
                case '~':   /* チルダ */
                    return false;
            }

            // The character class admits ASCII letters and digits, the ranges !-/, :-@, [-` and
            // {-~, and '¥'; anything else, for example kana, kanji or a control character, fails
            // the match.
            Match match = Regex.Match(c.ToString(), @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$");

            // 残り
            if (!match.Success)
            {
                return false;
            }


            // サロゲート文字が入力できないように対応
            if (Char.IsSurrogate(c))
            {
                // Surrogate halves are refused as well, so characters outside the Basic
                // Multilingual Plane never pass.
                return false;
            }


            return true;
        }

        #endregion

        #region 入力チェック（エラーメッセージ共通部品TextBoxValidating）

        /// <summary>
        /// ファイル入力チェック
        /// </summary>
        /// <param name="text">文字</param>
        /// <returns>入力チェック結果</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // Default custom check; subclasses override it to add rules, and an IsError result
            // makes the parameterless TextBoxValidating return CheckErr. When outOfRangeMessage is
            // empty, the parameterised overload calls it again to show its own message.
            return new AppCheckResult();
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// 入力Text入力値のチェックを行う
        /// </summary>
        /// <param name="emptyMessage">値がNULL、空文字列 の場合に表示するメッセージ</param>
        /// <param name="emptyIcon">値がNULL、空文字列 の場合に表示するメッセージのアイコン種別</param>
        /// <param name="invalidInputMessage">入力が許可されない文字 の場合に表示するメッセージ</param>
        /// <param name="invalidInputIcon">入力が許可されない文字 の場合に表示するメッセージのアイコン種別</param>
        /// <param name="outOfRangeMessage">入力範囲外の文字 の場合に表示するメッセージ</param>
        /// <param name="outOfRangeInputIcon">入力範囲外の文字 の場合に表示するメッセージのアイコン種別</param>
        /// <returns>(true)値に問題なし、(false)エラー発生</returns>
        public virtual bool TextBoxValidating(
            string emptyMessage, GuiIconIdType emptyIcon,
            string invalidInputMessage, GuiIconIdType invalidInputIcon,
            string outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
            // At most one message box is shown per call: either error's, or the one raised from
            // Check's result in the CheckErr case, which leaves error null.
            CtrlError error = null;

            // 予約語チェック:エラー以外（予約語が入力より見つからない場合はスルー）
            foreach (string reservWord in AppConst.ReservWord)
            {
                // Text is upper-cased but the reserved word is compared as stored, so only entries
                // written in upper case can match; a match shows the invalid-input message,
                // restores backupFocus and fails before any other check runs.
                if (Text.ToUpper() == reservWord)
                {
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                        invalidInputIcon    = GuiIconIdType.WARNING;
                    }
                    error = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    error.ShowMessageBox();
                    Text = backupFocus;
                    return false;
                }
            }

            // 値取得
            bool isFirstValidationEmptyCheck = false;
            // Runs the ordered checks and the code-page update; its numeric result picks the case
            // below.
            ErrCheckNum errNum = (ErrCheckNum)TextBoxValidating();

            // エラーメッセージが入っていない場合はテキスト入力エラー
            GuiIconIdType tmpInvalidInputIcon = invalidInputIcon;
            GuiIconIdType tmpEmptyIcon        = emptyIcon;
            switch (errNum)
            {
                case ErrCheckNum.NullorEmptyErr:

                    // The caller's message is used as given; only when it is empty do the default
                    // no-input text and a warning icon apply, possibly replaced by the
                    // tab-specific message below.
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage  = Resources.NoInputTextErrorMessage;
                        tmpEmptyIcon  = GuiIconIdType.WARNING;

                        // Walks up from the parent until a Form is reached or the chain ends;
                        // tabPage is reassigned at each level, so with nested pages it ends as the
                        // TabPage nearest the form.
                        Form           form      = null;
                        System.Windows.Forms.TabPage tabPage = null;
                        Control temControl = this;
                        do
                        {
                            temControl = temControl.Parent;

                            if (temControl is Form)
                            {
                                form = temControl as Form;
                                break;
                            }
                            else if(temControl is System.Windows.Forms.TabPage)
                            {
                                tabPage = temControl as System.Windows.Forms.TabPage;
                            }

                        }
                        while (temControl.Parent != null);

                        // Only under a BaseForm while the active form type is LoggingSetting does
                        // the message name the tab, using the page's Tag as its format argument;
                        // otherwise the plain no-input text stays.
                        if ((form is BaseForm) &&
                            (AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting) &&
                            (tabPage != null))
                        {
                            emptyMessage = string.Format(Resources.LoggingControlErrMsgEmpty, tabPage.Tag);
                        }
                    }
                    error = new CtrlError(tmpEmptyIcon, 0, 0, emptyMessage);

                    break;
                // NoInputErr here means a character failed KeyCheck, not that the box is empty; it
                // and OverLengthErr share the invalid-input message, defaulting to one that names
                // ItemName with a warning icon.
                case ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                        tmpInvalidInputIcon = GuiIconIdType.WARNING;
                    }
                    error = new CtrlError(tmpInvalidInputIcon, 0, 0, invalidInputMessage);
                    break;
                case ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                        tmpInvalidInputIcon = GuiIconIdType.WARNING;
                    }
                    error = new CtrlError(tmpInvalidInputIcon, 0, 0, invalidInputMessage);
                    break;
                case ErrCheckNum.CheckErr:
                    // A caller-supplied message wins; otherwise Check is run again and its result
                    // shows its own message box, with ShowMessageBox2 used only for the two device
                    // replace grid column items.
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        error = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        AppCheckResult checkRet = new AppCheckResult();
                        checkRet = Check(Text);
                        if ((ItemName != Resources.DeviceReplaceGridColDeviceNewText) && 
                            (ItemName != Resources.DeviceReplaceGridColDeviceOldText))
                        {
                            checkRet.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            checkRet.ShowMessageBox2(0, 0);
                        }
                    }
                    break;
                case ErrCheckNum.EncordErr:
                    // Unlike the other cases, an encoding failure always uses the default message
                    // and warning icon, ignoring the caller's invalidInputMessage.
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, ItemName);
                    tmpInvalidInputIcon = GuiIconIdType.WARNING;
                    error = new CtrlError(tmpInvalidInputIcon, 0, 0, invalidInputMessage);
                    break;
                default:
                    // NoErr and any code without a case above, such as GarbageChar, count as a
                    // pass.
                    isFirstValidationEmptyCheck = true;//エラーなしの場合は合格のフラグ。
                    break;
            }

            if (error != null)
            {
                error.ShowMessageBox();
            }

            if (!isFirstValidationEmptyCheck)
            {
                // Every failing code restores the text saved by Enter, BackupText or SetText, so
                // the box shows its last accepted value.
                Text = backupFocus;
            }

            return isFirstValidationEmptyCheck;
        }

        #endregion



        /// <summary>
        /// 入力Text入力値のチェック
        /// </summary>
        /// <returns>文字列入力エラー番号</returns>
        public uint TextBoxValidating()
        {
            // ファイルコメント項目は文字コードの設定のみ行う
            if (ItemName != Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                // The file-comment item skips straight to the code-page step. For other items, a
                // false flag, set when the preview-key handler saw Alt+F4 on a form that is not a
                // BaseForm, returns NoErr at once and skips the code-page update too.
                if (!m_ChkValidatingFlg)
                {
                    return (uint)ErrCheckNum.NoErr;
                }
                AppCheckResult checkResult = new AppCheckResult();

                // 条件NULLチェック
                if (!ReadOnly)
                {
                    // Only a required, editable box fails when empty; a read-only box skips every
                    // check in this block, and its checkResult stays the freshly created one.
                    if (IsRequired == true) // 必須入力のみエラー
                    {
                        if (string.IsNullOrEmpty(Text))
                        {
                            // 必須入力でエラーを上げる。
                            return (uint)ErrCheckNum.NullorEmptyErr;
                        }
                    }
                }

                // ReadOnlyでない場合のみチェック（ReadOnly時はエラーの必要なし）
                if (!ReadOnly)
                {
                    // ゴミチェック:エラー
                    string  calcString   = Text;
                    // The first failing character returns NoInputErr; KeyCheck is the same rule
                    // used when pasting.
                    char[]  stringToChar = calcString.ToCharArray();
                    foreach (char c in stringToChar)
                    {
                        if (!KeyCheck(c))
                        {
                            return (uint)ErrCheckNum.NoInputErr;
                        }
                    }

                    // 現在選択中の文字列は削除してカウント
                    string selectText  = Text.Substring(SelectionStart, SelectionLength);
                    // Selected text is left out of the count. Example: a Text of 12 characters
                    // with 3 selected and MaxLength 10 gives 9, which passes.
                    int    currentCount = Text.Length - selectText.Length;

                    //文字数チェック:エラー
                    if (currentCount > MaxLength)
                    {
                        return (uint)ErrCheckNum.OverLengthErr;
                    }
                }

                // カスタムチェック
                if (!ReadOnly)
                {
                    // Check runs last, only after the empty, character and length checks have
                    // passed.
                    checkResult = Check(Text);
                }
                if (checkResult.IsError)
                {
                    return (uint)ErrCheckNum.CheckErr;
                }
            }


            // 文字コード設定
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager != null)
            {
                // The code page is always Encoding.Unicode's; a conversion failure from
                // AppUtil.GetTextBytes returns EncordErr before anything is recorded.
                int    loggingSettingIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                int    codePage            = Encoding.Unicode.CodePage;
                byte[] textBytes;
                if (!AppUtil.GetTextBytes(Text, codePage, out textBytes))
                {
                    return (uint)ErrCheckNum.EncordErr;
                }

                // An index within the logging-setting count records the code page on that setting,
                // doing nothing when the slot is null; an index out of range, such as a negative
                // one, records it on the project file header instead.
                if ((0 <= loggingSettingIndex) &&
                    (loggingSettingIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()))
                {
                    if (dataManager.SettingData.LoggingSettingDataArray[loggingSettingIndex] != null)
                    {
                        dataManager.SettingData.LoggingSettingDataArray[loggingSettingIndex].ICodePage = codePage;
                    }
                }
                else
                {
                    dataManager.ProjectFileHeaderData.ICodePage = codePage;
                }
            }
            return (uint)ErrCheckNum.NoErr;
        }

        #region イベント

        #region フォーカス取得
        

        /// <summary>
        /// カスタムテキストボックスがフォーカスを取得した
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // Saves the text on entering so a failed validation can roll back to it, and selects
            // everything so typing replaces the whole value.
            this.backupFocus = this.Text;
            this.SelectAll();
        }

        /// <summary>
        /// テキストボックスの入力文字の一時バックアップ
        /// </summary>
        public void BackupText()
        {
            this.backupFocus = this.Text;
        }

        /// <summary>
        /// テキストボックスの入力文字のセット
        /// </summary>
        public void SetText(string text)
        {
            // Sets only the rollback value; the displayed text is unchanged until RollbackText or
            // a failed validation restores it.
            this.backupFocus = text;
        }

        /// <summary>
        /// テキストボックスの入力文字の再セット
        /// </summary>
        public void RollbackText()
        {
            // Restores the saved value and selects all of it.
            this.Text = this.backupFocus;
            this.SelectionStart = 0;
            this.SelectionLength = Text.Length;
        }

        #endregion



        #region 貼り付け

        /// <summary>
        /// メッセージ処理。
        /// 許可されていない文字が貼付け処理で入力された場合、エラーメッセージ表示する。
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Paste is all or nothing: any disallowed character or a result longer than MaxLength
            // shows a message and drops the WM_PASTE, so nothing is inserted; pasted characters
            // are screened here at once, while typed ones meet KeyCheck only at validation.
            if (m.Msg == WmPaste)
            {
                //許可文字以外が含まれる場合は貼付けしない
                IDataObject objData = Clipboard.GetDataObject();

                bool isFlg = true;
                // Presence is tested for the Text format but the value is read as UnicodeText;
                // when no text is present the default paste runs unchanged.
                if (objData.GetDataPresent(DataFormats.Text))
                {
                    //貼付け文字列を保存
                    string clipbordString = (string)objData.GetData(DataFormats.UnicodeText);

                    //貼り付け禁止文字のチェック
                    StringBuilder stbOnlyAllowinString = new StringBuilder();
                    foreach (char c in clipbordString.ToCharArray())
                    {
                        if (!KeyCheck(c))
                        {
                            //入力されたブロック用の文字には貼り付けできません
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1,
                                Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            isFlg = false;
                            break;
                        }
                        stbOnlyAllowinString.Append(c.ToString());
                    }

                    if (isFlg)
                    {
                        clipbordString = stbOnlyAllowinString.ToString();
                        //貼り付け後の文字列の長さが制限を超える場合は貼り付けしない
                        stbOnlyAllowinString = new StringBuilder();
                        foreach (char c in clipbordString.ToCharArray())
                        {
                            //貼り付け後の文字列長さを計算
                            string selectText = Text.Substring(SelectionStart, SelectionLength);
                            // Length after inserting the characters accepted so far plus this one,
                            // replacing the selection. Example: Text "abcde" with 2 selected and
                            // MaxLength 6: pasting "xyz" reaches 6 and is accepted, while "wxyz"
                            // reaches 7 on its last character and is refused.
                            int newLength = Text.Length - selectText.Length + stbOnlyAllowinString.ToString().Length
                                            + c.ToString().Length;

                            //文字数チェック:エラーは許容しない。
                            if (newLength > MaxLength)
                            {
                                //入力値が正しい範囲を越えています
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2,
                                    Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                isFlg = false;
                                break;
                            }
                            stbOnlyAllowinString.Append(c.ToString());
                        }
                    }

                    if (isFlg)
                    {
                        base.WndProc(ref m);
                    }
                }
                else
                {
                    // これ以外はbase定義
                    base.WndProc(ref m);
                }
            }
            else if (m.Msg == WmKeyDown)
            {
                short ctrl = GetKeyState(VkControl);
                short tab = GetKeyState(VkTab);
                short pageup = GetKeyState(VkPageUp);
                short pagedown = GetKeyState(VkPageDown);

                // CTRL + TAB 又は CTRL + PAGE UP 又は CTRL + PAGE DOWN
                if (((ctrl & KeyStateDown) != 0) && (
                    ((tab & KeyStateDown) != 0) ||
                    ((pageup & KeyStateDown) != 0) ||
                    ((pagedown & KeyStateDown) != 0)))
                {
                    // Ctrl held with Tab, Page Up or Page Down drops the key-down message, so the
                    // text box itself never acts on these combinations.
                    return;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                // これ以外はbase定義
                base.WndProc(ref m);
            }
        }


        #endregion

        #region キー入力制御

        /// <summary>
        /// テキストが変更された（キー入力：文字数チェック、TextBox：ツールチップに入力文字を表示）
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            string text = this.Text;

            // 文字入力制限（キー入力）
            if (this.ImeMode != ImeMode.Disable)
            {
                // 制限文字数を超えた場合は変更前の文字列に戻す
                if (text.Length > MaxLength) text = backupChanged;

                // Applies only while IME is not disabled; the text is written back even when it
                // fits, and backupChanged then holds the last value within MaxLength. Example:
                // MaxLength 5 and backupChanged "abcde"; a change to "abcdef" puts "abcde" back.
                this.Text = text;
                backupChanged = text;
            }

            // Multi-line boxes get no tooltip update.
            if (this.Multiline)
            {
                // マルチラインでは通常の文字表示対応
                return;
            }

            // ツールチップに入力した文字を表示（TextBox）
            if (PasswordChar != '\0')
            {
                // パスワード設定の場合は表示を隠す。
                StringBuilder builder = new StringBuilder();
                // Password boxes show one Resources.PasswordChar per character in the tooltip, so
                // "abc" shows three copies rather than the text.
                for (int i = 0; i < this.Text.Length; i++)
                {
                    builder.Append(Resources.PasswordChar);
                }
                text = builder.ToString();
            }
            this.toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// 有効、無効が変更された
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling stores the text in backupEnabled and blanks the box; enabling puts it
            // back, so a value set through StringValue while disabled appears once the box is
            // enabled.
            if (this.Enabled)
            {
                Text = this.backupEnabled;
            }
            else
            {
                this.backupEnabled = Text;
                Text = "";
            }
        }

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力必須文字かの判断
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

        public string ItemName
        {
            get
            {
                return this._itemName;
            }
            set
            {
                this._itemName = value;
            }
        }

        public virtual string StringValue
        {
            get
            {
                // Reads and writes go to backupEnabled while disabled, since Text is blank then
                // and an assignment to it would be overwritten on enabling.
                return Enabled ? Text : backupEnabled;
            }
            set
            {
                if (Enabled)
                {
                    Text = value;
                }
                else
                {
                    backupEnabled = value;
                }
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// ReadOnlyが変更された際 
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Read-only boxes leave the tab order; editable ones rejoin it.
            if (ReadOnly)
            {
                TabStop = false;
            }
            else
            {
                TabStop = true;
            }
        }

        /// <summary>
        /// KeyDown前に発生する処理
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only plain Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 are examined; e.Modifiers must match
            // exactly, so Ctrl+Shift+C falls to the else branch and just re-enables validation.
            if ((e.Modifiers == Keys.Control &&
                (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X)) ||
                (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
            {
                // Finds the nearest Form above the control to decide whether its edit-menu state
                // governs the shortcut.
                Form form = null;
                Control temControl = this;
                do
                {
                    temControl = temControl.Parent;

                    if (temControl is Form)
                    {
                        form = temControl as Form;
                        break;
                    }
                }
                while (temControl.Parent != null);

                // 編集メニューが有効なら処理
                if (form is BaseForm)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.C:
                                // Each shortcut acts only when the form's matching edit-menu item
                                // is enabled; a disabled item breaks out of the switch without
                                // calling Copy, Paste or Cut.
                                if (!((BaseForm)form).IsMenuCopySettingEnable()) break;
                                this.Copy();
                                return;
                            case Keys.V:
                                if (!((BaseForm)form).IsMenuPastSettingEnable()) break;
                                this.Paste();
                                return;
                            case Keys.X:
                                if (!((BaseForm)form).IsMenuCutSettingEnable()) break;
                                this.Cut();
                                return;
                        }
                    }
                }
                else
                {
                    if ((e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
                    {
                        // Under a form that is not a BaseForm, Alt+F4 turns off the checks in the
                        // parameterless TextBoxValidating, and Ctrl+C/V/X or any other key turns
                        // them back on; under a BaseForm these four shortcuts leave the flag as it
                        // was.
                        m_ChkValidatingFlg = false;
                        return;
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

        #endregion

    }
}
