/*
 * Screens a device-comment file name typed into a text box and reports a problem with a dialog. On
 * focus the box saves its text and selects it all. Pastes are checked per character and against
 * MaxLength before they reach the control, and Ctrl+Tab, Ctrl+PageUp and Ctrl+PageDown are
 * swallowed. The six-argument TextBoxValidating first rejects reserved words, then maps the code
 * from the parameterless TextBoxValidating to a dialog and reverts the text to backupFocus on any
 * failure. PreviewKeyDown sets m_ChkValidatingFlg, which decides whether the parameterless check
 * runs at all; a passing check also records a code page in the setting data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// デバイスコメントファイル名テキストボックス カスタムコントロール(RCPU用)
    /// </summary>
    public class CustomDeviceCommentFileNameTextBoxRCPU : TextBox
    {
        /// <summary>
        /// テキストボックスに入力されたエラーの種類をあらわす内部データの列挙型
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            /// <summary>エラーなし</summary>
            NoErr = 0,
            /// <summary>空エラー</summary>
            NullorEmptyErr,
            /// <summary>使用不可文字エラー</summary>
            NoInputErr,
            /// <summary>文字数エラー</summary>
            OverLengthErr,
            /// <summary>入力チェックエラー</summary>
            CheckErr,
            /// <summary>文字化けエラー</summary>
            GarbageChar,
            /// <summary>文字コードエラー</summary>
            EncordErr
        }

        #region 内部データ

        #region フィールド
        /// <summary>入力チェック実施フラッグ（Alt+F4で画面を閉じる際はチェックを行わない）</summary>
        protected bool m_ChkValidatingFlg = true;
        /// <summary>テキストボックスがKana可かどうか</summary>
        private bool m_InputKanaFlg;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>ツールチップ</summary>
        private System.Windows.Forms.ToolTip toolTip;
        #endregion

        #region プロパティ

        /// <summary>Kanaアクセスプロパティ</summary>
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

        #endregion

        #endregion

        /// <summary>
        /// キーの状態を取得します。
        /// </summary>
        /// <param name="nVirtKey">仮想キーコード</param>
        /// <returns>キーの状態</returns>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomDeviceCommentFileNameTextBoxRCPU()
        {
            InitializeComponent();
            // Validation starts enabled; only an Alt+F4 press handled by PreviewKeyDown outside a
            // BaseForm turns it off, and the next other key turns it back on.
            m_ChkValidatingFlg = true;
        }

        #endregion

        #region コンポーネント デザイナーにより生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip was created with this container, so disposing the container also
            // disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTextBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomTextBox_PreviewKeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        #region protectedメソッド
        /// <summary>
        /// 入力文字が有効かどうかチェックします。
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <returns>エラーがない場合true</returns>
        protected virtual bool KeyCheck(char c)
        {
            // Returns false for the listed ASCII punctuation, DEL, space, the listed Latin-1
            // symbols, the ideographic space and the fullwidth yen. Everything else passes,
            // including letters, digits, kana, '!', '#', '(', ')', '-' and '_'. For example, 'A'
            // falls to default and returns true, while '.' returns false.
            switch (c)
            {
                // 使用不可文字「"」「$」「%」「&」「'」「*」「+」「,」「.」「/」「:」「;」「<」「=」「>」「?」「@」「[」「\」「]」「^」「{」「|」「}」
                //              「~」「DEL」
                case '"':
                case '$':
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
                case '\x7f':

                // 使用不可文字「スペース」
                case ' ':       // スペース

                // 使用不可文字 Latin-1の記号
                case '·':       // 半角·
                case '¨':       // 半角¨
                case 'ª':       // 半角ª
                case '«':       // 半角«
                case '¯':       // 半角¯
                case '°':       // 半角°
                case '±':       // 半角±
                case '²':       // 半角²
                case '³':       // 半角³
                case '´':       // 半角´
                case 'µ':       // 半角µ
                case '¹':       // 半角¹
                case 'º':       // 半角º
                case '»':       // 半角»
                case '¼':       // 半角¼
                case '½':       // 半角½
                case '¾':       // 半角¾
                case '¿':       // 半角¿
                case '¦':       // 半角¦
                case '§':       // 半角§
                case '©':       // 半角©
                case '¬':       // 半角¬
                case '¡':       // 半角¡
                case '¶':       // 半角¶
                case '¢':       // 半角¢
                case '£':       // 半角£
                case '¤':       // 半角¤
                case '®':       // 半角®
                case '¸':       // 半角¸

                case '\u3000':  // 全角スペース
                case '￥':      // 全角￥
                    return false;

                default:
                    // A character outside the Basic Multilingual Plane arrives as two UTF-16
                    // surrogate halves, so rejecting each half rejects every such character.
                    if (char.IsSurrogate(c)) return false;
                    return true;
            }
        }
        /// <summary>
        /// 入力文字列が有効かどうかチェックします。
        /// </summary>
        /// <param name="text">入力文字列</param>
        /// <returns>チェック結果</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // The base rule adds no check beyond a fresh AppCheckResult; an override can add
            // rules, and IsError on the returned result is what turns into CheckErr in the
            // parameterless TextBoxValidating.
            return new AppCheckResult();
        }
        #endregion

        #region イベントメソッド

        /// <summary>
        /// コントロールを描画するメソッドです。
        /// </summary>
        /// <param name="e">Paint イベント ハンドラの e パラメータとして提供される、 PaintEventArgs です。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// テキストボックスにフォーカスが移った時に、テキストボックス内の文字列をすべて選択し、
        /// バックアップ用フィールドにテキストフィールドの値を保存します。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // The text at the moment of focus becomes the value that RollbackText and a failed
            // TextBoxValidating restore.
            backupFocus = this.Text;
            this.SelectAll();
        }
        /// <summary>
        /// テキストボックスのバックアップを取ります。
        /// </summary>
        public void BackupText()
        {
            backupFocus = this.Text;
        }
        /// <summary>
        /// バックアップ用フィールドのテキストフィールドの値をテキストボックスに設定します。
        /// </summary>
        public void RollbackText()
        {
            this.Text = backupFocus;
            // After the restore the whole text is selected, matching the state the box was in on
            // Enter.
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;
        }

        /// <summary>
        /// 予約語チェック
        /// </summary>
        /// <returns>予約語でなければtrue</returns>
        public bool CheckRWord()
        {
            // The upper-cased text must equal a list entry exactly, so an entry containing
            // lower-case letters can never match.
            foreach (string word in AppConst.ReservWord_EasySocketWForCPU_DeviceComment)
            {
                if (this.Text.ToUpper() == word)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// テキストボックス内のエラーチェックを行います。
        /// </summary>
        /// <returns>エラーが発生していなければtrue</returns>
        public virtual bool TextBoxValidating(String emptyMessage, GuiIconIdType emptyIcon, String invalidInputMessage, GuiIconIdType invalidInputIcon, String outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
            // Runs in two stages. The reserved-word test comes first and returns on its own, then
            // the code from the parameterless overload picks a message and icon. An empty message
            // argument means the default resource text and the warning icon.
            CtrlError objError = null;
            bool ret = false;
            uint result;
            GuiIconIdType inputIcon = invalidInputIcon;
            GuiIconIdType emIcon = emptyIcon;

            foreach (string word in AppConst.ReservWord_EasySocketWForCPU_DeviceComment)
            {
                if (this.Text.ToUpper() == word)
                {
                    // Only this branch falls back to a default for a missing message; note that it
                    // replaces invalidInputIcon directly rather than the inputIcon copy used
                    // below.
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage,
                            ItemName);
                        invalidInputIcon = GuiIconIdType.iconWarning;
                    }

                    objError = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    objError.ShowMessageBox();

                    // The reserved word is discarded by restoring the text from focus time, and
                    // the code checks are never reached.
                    this.Text = backupFocus;

                    return false;
                }
            }
            // The code is an ErrCheckNum value widened to uint, so each case casts the enum to
            // match.
            result = TextBoxValidating();
            // 入力結果に応じたメッセージからエラー表示
            switch (result)
            {
                case (uint)ErrCheckNum.NullorEmptyErr:
                    if (string.IsNullOrEmpty(emptyMessage))
                    {
                        // The caller gave no empty-input message, so the default is used, and a
                        // logging-setting screen may replace it with one naming the tab.
                        emptyMessage = Resources.NoInputTextErrorMessage;
                        emIcon = GuiIconIdType.iconWarning;
                        //■ロギング設定画面ではタブラベルを利用してメッセージを構築する
                        Form parentForm = null;
                        TabPage tabPage = null;
                        Control parentControl = this;

                        // Climbs the Parent chain until it reaches a Form or an ancestor with no
                        // parent. Each TabPage passed overwrites tabPage, so the one nearest the
                        // Form is kept.
                        while (true)
                        {
                            // ペアレントを求めておく
                            parentControl = parentControl.Parent;

                            // ペアレントがFORMの場合は終了
                            if (parentControl is Form)
                            {
                                parentForm = (Form)parentControl;
                                break;
                            }

                            // ペアレントがタブページの場合は保持しておく
                            if (parentControl is TabPage)
                            {
                                tabPage = (TabPage)parentControl;
                            }

                            // ペアレントがヌルの場合は終了
                            if ((parentControl.Parent == null))
                            {
                                break;
                            }
                        }

                        //ペアレントがベースフォームで、ロギング設定画面のタブページ上にある場合はタブのタグを利用する
                        if ((parentForm is BaseForm) &&
                             (AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting) &&
                             (tabPage != null))
                        {
                            emptyMessage = String.Format(Resources.LoggingControlErrMsgEmpty, tabPage.Tag);
                        }
                    }

                    objError = new CtrlError(emIcon, 0, 0, emptyMessage);
                    break;

                case (uint)ErrCheckNum.NoInputErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage,
                            ItemName);
                        inputIcon = GuiIconIdType.iconWarning;
                    }

                    objError = new CtrlError(inputIcon, 0, 0, invalidInputMessage);
                    break;

                // Over-length input gets the same default text and icon as invalid characters, so
                // the message does not tell the two apart.
                case (uint)ErrCheckNum.OverLengthErr:
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage,
                            ItemName);

                        inputIcon = GuiIconIdType.iconWarning;
                    }
                    objError = new CtrlError(inputIcon, 0, 0, invalidInputMessage);
                    break;

                case (uint)ErrCheckNum.CheckErr:
                    // With no caller message, Check runs again and shows its own result. objError
                    // stays null here, so no second dialog follows.
                    if (!string.IsNullOrEmpty(outOfRangeMessage))
                    {
                        objError = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        AppCheckResult appCheckResult = new AppCheckResult();
                        appCheckResult = Check(this.Text);

                        // The two device-replace grid columns get the ShowMessageBox2 form of the
                        // dialog; every other item name gets ShowMessageBox.
                        if ((ItemName != Resources.DeviceReplaceGridColDeviceNewText) && (ItemName != Resources.DeviceReplaceGridColDeviceOldText))
                        {
                            appCheckResult.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            appCheckResult.ShowMessageBox2(0, 0);
                        }
                    }

                    break;

                // The encoding failure always uses the default text and warning icon, even when
                // the caller supplied invalidInputMessage.
                case (uint)ErrCheckNum.EncordErr:
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage,ItemName);
                    inputIcon = GuiIconIdType.iconWarning;
                    objError = new CtrlError(inputIcon, 0, 0, invalidInputMessage);
                    break;
                    
                // Any code not handled above, NoErr included, counts as success.
                default:    // NoErr 正常
                    ret = true;
                    break;
            }
            if (objError != null)
            {
                // エラーダイアログ表示
                objError.ShowMessageBox();
            }
            // Every failure path, including CheckErr where Check showed the dialog itself, reverts
            // the text to backupFocus.
            if (!ret)
            {
                // エラー発生時はフォーカスが当たった時の値にもどすのでバックアップをもどします。
                this.Text = backupFocus;
            }
            return ret;
        }

        /// <summary>
        /// テキストボックス内の入力内容をチェックします。
        /// </summary>
        /// <returns>チェック結果（ErrCheckNum の値）</returns>
        public uint TextBoxValidating()
        {
            // Returns the first failing check as an ErrCheckNum code, in this order: empty,
            // character set, length, Check, encoding. An item named as the logging CSV file
            // comment skips straight to the encoding stage.
            AppCheckResult appCheckResult;

            // ロギング後処理の設定に関してここでチェックを行わないのでスキップ
            if (ItemName != Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                // 入力チェックを行わない場合
                if (!(m_ChkValidatingFlg))
                {
                    // With validation switched off by Alt+F4, the encoding stage and its code-page
                    // write are skipped as well.
                    return (uint)ErrCheckNum.NoErr;
                }

                appCheckResult = new AppCheckResult();
                // A read-only box skips the empty, character and length tests, and Check is not
                // called for it.
                if ((!(this.ReadOnly)))
                {
                    // 空を認めない場合の文字列なしチェック
                    if ((IsRequired) & (string.IsNullOrEmpty(this.Text)))
                    {
                        return (uint)ErrCheckNum.NullorEmptyErr;
                    }

                    // 文字種チェック
                    string tsStr;
                    tsStr = this.Text;
                    foreach (char ch in tsStr.ToCharArray())
                    {
                        if (!KeyCheck(ch))
                        {
                            return (uint)ErrCheckNum.NoInputErr;
                        }
                    }

                    //文字数チェック
                    String afterSelect = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                    int textLength = this.Text.Length - afterSelect.Length;
                    if (textLength > this.MaxLength)
                    {
                        return (uint)ErrCheckNum.OverLengthErr;
                    }

                }
                // 入力文字が使えないかどうかのチェック
                if ((!(this.ReadOnly)))
                {
                    appCheckResult = Check(this.Text);
                }
                // For a read-only box this tests the fresh AppCheckResult created above, not a
                // result from Check.
                if ((appCheckResult.IsError))
                {
                    return (uint)ErrCheckNum.CheckErr;
                }
            }

            //ロギング後処理に関しては、全角半角の判別が”プロジェクトの文字コード”の判断が必要な為ここに処理を追加している
            if (this != null)
            {
                // A negative active index leaves maxCount at 0, so the range test below fails and
                // the code page goes to the project file header.
                int index = AppBaseManager.GetInstance().IActiveSettingIndex;
                int maxCount = 0;
                if (0 <= index)
                {
                    maxCount = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
                }

                /////////////////////////////////////////////////
                //■ログコードの設定
                if (DataManager.GetInstance() != null)
                {
                    int iLogNumIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                    // Encoding.Unicode is UTF-16 little-endian, whose code page is 1200.
                    int iCodePageNum = System.Text.Encoding.Unicode.CodePage;  //デフォルトはユニコード

                    //入力した文字がユニコードに変換できる場合は、UNICODEにして保存する

                    byte[] result;
                    // On success the code page is written as a side effect of validation. For
                    // example, with index 2 and maxCount 4 it goes to LoggingSettingDataArray[2]
                    // if that entry is not null, and with index -1 it goes to
                    // ProjectFileHeaderData. On failure the text counts as not entered and
                    // EncordErr is returned.
                    if (AppUtil.GetTextBytes(this.Text, iCodePageNum, out result))
                    {
                        if (0 <= iLogNumIndex && iLogNumIndex < maxCount)
                        {
                            if (DataManager.GetInstance().SettingData.LoggingSettingDataArray[iLogNumIndex] != null)
                            {
                                DataManager.GetInstance().SettingData.LoggingSettingDataArray[iLogNumIndex].ICodePage = iCodePageNum;
                            }
                        }
                        else
                        {
                            DataManager.GetInstance().ProjectFileHeaderData.ICodePage = iCodePageNum;
                        }
                    }
                    else
                    {
                        //入力されなかったという事にしておく(今まで通りの表記にしておき、且つ、エラーを発行する)
                        return (uint)ErrCheckNum.EncordErr;
                    }

                    return (uint)ErrCheckNum.NoErr;
                }
                /////////////////////////////////////////////////
            }

            return (uint)ErrCheckNum.NoErr;                                             // 正常
        }
        #endregion

        #region WndProc

        /// <summary>
        /// ウィンドウをプロシージャを変えることにより、
        /// ペースト禁止となる文字があった場合入力不可メッセージを表示する
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // ペースト、Ctrl+Tab、Ctrl+PageUp、Ctrl+PageDownだけ抜き出して処理する
            if (m.Msg == (int)WindowMessage.WM_PASTE)
            {
                // A paste is all or nothing. The first pass rejects the whole paste on any
                // character KeyCheck refuses, and the second pass rejects it if the result would
                // exceed MaxLength. Only when both pass does base.WndProc perform the paste.
                IDataObject ClipBoard = Clipboard.GetDataObject();
                bool allow = true;

                if (ClipBoard.GetDataPresent(DataFormats.Text))
                {
                    string text = (string)ClipBoard.GetData(DataFormats.UnicodeText);

                    StringBuilder pstSB = new StringBuilder();

                    foreach (char rChar in text.ToCharArray())
                    {
                        // 入力文字種のチェック
                        if (!KeyCheck(rChar))
                        {
                            MessageBox.Show(this,
                                            Resources.TextBoxPastErrMsg1,
                                            Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                            allow = false;
                            break;
                        }
                        else
                        {
                            pstSB.Append(rChar.ToString());
                        }

                    }

                    if (allow)
                    {
                        // クリップボードの文字列が文字数制限を超えないかチェック
                        text = pstSB.ToString();
                        pstSB = new StringBuilder();

                        // The length is recounted as each character is added, with selected text
                        // excluded. For example, with "ABC", MaxLength 5, no selection and
                        // clipboard "XYZ", the counts are 4 and 5 and then 6, which is over 5, so
                        // nothing is pasted.
                        foreach (char rChar in text.ToCharArray())
                        {
                            //文字数チェック
                            String afterSelect = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                            int textLength = this.Text.Length - afterSelect.Length + pstSB.ToString().Length + rChar.ToString().Length;

                            if (textLength > this.MaxLength)
                            {
                                MessageBox.Show(this,
                                               Resources.TextBoxPastErrMsg2,
                                               Resources.MessageBoxCaption,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Information);

                                allow = false;

                                break;
                            }

                            pstSB.Append(rChar.ToString());
                        }
                    }

                    if (allow)
                    {
                        // メソッド基本処理
                        base.WndProc(ref m);
                    }
                }
                else
                {
                    // メソッド基本処理
                    base.WndProc(ref m);
                }
            }
            else
            {
                // For other messages, only a WM_KEYDOWN while Ctrl is held together with Tab,
                // PageUp or PageDown is dropped.
                short kSt_Cnt, kSt_Tab, kSt_Pup, kSt_Ndw;                 // キーボード処理

                // WM_KEYDOWN ならキーが押された
                if (m.Msg == (int)WindowMessage.WM_KEYDOWN)				// キーダウン
                {
                    kSt_Cnt = GetKeyState((int)VirtualKey.VK_CONTROL);	// Ctrl キー情報取得
                    kSt_Tab = GetKeyState((int)VirtualKey.VK_TAB);		// TAB キー情報取得

                    // Ctrl+TAB, Ctrl+PageUp, Ctrl+PageDown による移動を抑止する
                    kSt_Pup = GetKeyState((int)VirtualKey.VK_PAGEUP);	// PgUp キー情報取得
                    kSt_Ndw = GetKeyState((int)VirtualKey.VK_PAGEDOWN);	// PgDown キー情報取得

                    // GetKeyState sets the high-order bit of its result while a key is down;
                    // returning without base.WndProc means the control never sees that keydown.
                    if ((kSt_Cnt & MaskValue.MASK_0X8000) != 0)
                    {
                        if ((kSt_Tab & MaskValue.MASK_0X8000) != 0) return;
                        if ((kSt_Pup & MaskValue.MASK_0X8000) != 0) return;
                        if ((kSt_Ndw & MaskValue.MASK_0X8000) != 0) return;
                    }
                }

                // メソッド基本処理
                base.WndProc(ref m);
            }
        }
        #endregion

        #region その他のイベントハンドラ
        /// <summary>
        /// テキストボックスのテキストが変更された時に呼び出されるメソッドです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            // Unless the IME is disabled, text longer than MaxLength reverts to backupChanged, the
            // last accepted text, and accepted text becomes the new backupChanged. When the IME is
            // disabled, backupChanged is not updated here.
            string text = this.Text;
            // Kana制限がかかっていれば直接変更を試みてもすでに再変換されている
            if (ImeMode != System.Windows.Forms.ImeMode.Disable)
            {
                // 文字数制限を超えていた場合はロールバック
                if (text.Length > this.MaxLength)
                {
                    text = backupChanged;
                }
                this.Text = text;
                backupChanged = text;
            }
            // 複数行の設定でなければツールチップ
            if (Multiline != true)
            {
                if (PasswordChar != '\0')
                {
                    StringBuilder maskedText = new StringBuilder();
                    for (int i = 0; i < this.Text.Length; i++)
                    {
                        maskedText.Append(Resources.PasswordChar);
                    }
                    text = maskedText.ToString();
                }
                toolTip.SetToolTip(this, text);
            }
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 必須入力フラグ
        /// </summary>
        protected bool _isRequired;
        
        /// <summary>
        /// 必ず入力しなければならないかどうかを判定する。
        /// trueの場合、なにも入力がなくエラーとなる。
        /// </summary>
        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        /// <summary>
        /// 項目名称
        /// </summary>
        protected string _itemName;
        /// <summary>
        /// 項目名称を取得、設定します。
        /// ※エラー表示で使用します。
        /// </summary>
        public string ItemName
        {
            // ItemName fills the default error messages and also selects special behaviour: the
            // logging CSV comment name skips most checks, and the device-replace column names
            // change the dialog form.
            get { return _itemName; }
            set { _itemName = value; }
        }

        /// <summary>
        /// 有効状態に応じたテキストを取得、設定します。
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                // While disabled the box shows empty text, so the real value is read from and
                // written to backupEnabled, which EnabledChanged puts back on enable.
                if (this.Enabled)
                {
                    return this.Text;
                }
                return backupEnabled;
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
        #endregion

        #region 非Enable->Enable復元のための内部データ
        /// <summary>
        /// ロールバックのためのバックアップ データ フィールド
        /// </summary>
        protected string backupFocus = "";

        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Read-only boxes drop out of the tab order and rejoin it when editable again.
            if (this.ReadOnly)
            {
                this.TabStop = false;
            }
            else
            {
                this.TabStop = true;
            }
        }

        /// <summary>
        /// Handles Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 and leaves other keys to normal processing,
        /// apart from re-enabling validation. Inside a BaseForm the clipboard actions run only when
        /// the form reports the matching menu item enabled, and m_ChkValidatingFlg is left
        /// unchanged for these combinations. Outside a BaseForm, Alt+F4 turns validation off so
        /// closing the window raises no input error.
        /// </summary>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // ContextMenuからShortcutKeyに登録すると、フォーカスがある画面にショートカットキーが登録できないので実装
            if ((e.Modifiers == Keys.Control
                        && (e.KeyCode == Keys.C
                           || e.KeyCode == Keys.V
                           || e.KeyCode == Keys.X ))

                    ||  (e.Modifiers == Keys.Alt
                        && (e.KeyCode == Keys.F4)))
            {
                Form superiorForm = null;
                Control parent = this;
                // Finds the nearest Form ancestor, stopping at an ancestor with no parent if no
                // Form is found.
                while (true)
                {
                    parent = parent.Parent;
                    if (parent is Form)
                    {
                        superiorForm = (Form)parent;
                        break;
                    }
                    if (parent.Parent == null) break;
                }

                if (superiorForm is BaseForm)
                {
                    // Ctrl+C/V/X の処理
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.W:
                                // Noop
                                break;
                            case Keys.C:
                                if (((BaseForm)superiorForm).IsMenuCopySettingEnable())
                                {

                                    this.Copy();
                                    return;
                                }
                                break;
                            case Keys.V:
                                if (((BaseForm)superiorForm).IsMenuPastSettingEnable())
                                {
                                    // TextBoxBase.Paste sends WM_PASTE, so the character and
                                    // length filtering in WndProc still applies.
                                    this.Paste();
                                    return;
                                }
                                break;
                            case Keys.X:
                                if (((BaseForm)superiorForm).IsMenuCutSettingEnable())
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
                    if (e.Modifiers == Keys.Alt
                        && (e.KeyCode == Keys.F4))
                    {
                        //■画面を閉じる場合は入力チェックを行わない
                        m_ChkValidatingFlg = false;

                        return;
                    }

                    // Outside a BaseForm, any handled combination other than Alt+F4 turns
                    // validation back on.
                    m_ChkValidatingFlg = true;
                }
            }
            else
            {
                m_ChkValidatingFlg = true;
            }
        }

        /// <summary>
        /// 有効状態の取得設定を行うための、無効のままバイパスされた内容。（有効にしたときの復元用）
        /// </summary>
        protected string backupEnabled = "";

        /// <summary>
        /// 有効無効が切り替わった際の処理を行い、
        /// 無効の際は内容を空に書き変えてスルーし、
        /// 有効に戻った場合文字列の有効保持フィールドに書き戻す。
        /// </summary>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling moves the text into backupEnabled and blanks the box; enabling writes it
            // back. StringValue reads and writes backupEnabled while the box is disabled.
            if (this.Enabled == true)
            {
                this.Text = backupEnabled;
            }
            else
            {
                backupEnabled = this.Text;
                this.Text = "";
            }
        }

        /// <summary>
        /// 文字数超過時のロールバックのためのバックアップ データ フィールド
        /// </summary>
        protected string backupChanged = "";

        #endregion
    }
}
