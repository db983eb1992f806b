/*
 * A text box for a program name that limits which characters, how much text and which reserved
 * words the user can enter, and rolls back to the last saved text when a check fails. Entering the
 * box saves its text into backupFocus, which RollbackText and every failed validation restore.
 * WndProc filters pastes character by character and by length before the base box accepts them.
 * TextChanged caps the length and mirrors the text into a tooltip. The parameterless
 * TextBoxValidating returns an ErrCheckNum code, and on success it also records the Unicode code
 * page in the data manager; the overload with messages turns that code into a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// Four string fields hold the box's state. backupFocus is the rollback point, backupChanged is
    /// the last text accepted by TextChanged, and backupEnabled is the text hidden while the box is
    /// disabled. m_ChkValidatingFlg is set in PreviewKeyDown and read by TextBoxValidating().
    /// </summary>
    public class RCPUCustomPrgrmNameTextBoxRCPU : TextBox
    {
        #region enum

        /// <summary>
        /// Result codes of the parameterless TextBoxValidating. They are cast to uint there and
        /// compared again as uint in the switch of the overload with messages.
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            NoErr = 0,
            NullorEmptyErr = 1,
            /// <summary>
            /// Returned when any character of the text fails KeyCheck, not when the text is empty.
            /// </summary>
            NoInputErr = 2,
            /// <summary>
            /// Returned when the text length minus the currently selected length is greater than
            /// MaxLength.
            /// </summary>
            OverLengthErr = 3,
            /// <summary>
            /// Returned when the overridable Check reports IsError. The overload with messages
            /// calls Check again to show its message.
            /// </summary>
            CheckErr = 4,
            GarbageChar = 5,
            /// <summary>
            /// Returned when AppUtil.GetTextBytes cannot convert the text with the Unicode code
            /// page.
            /// </summary>
            EncordErr = 6
        };

        #endregion

        /// <summary>
        /// Container that owns the tooltip, so disposing it in Dispose also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shows the current text, or a masked form of it, as the hover text. It is set on every
        /// TextChanged of a single-line box.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// When true, an empty text fails validation with NullorEmptyErr. This applies only while
        /// the box is not ReadOnly.
        /// </summary>
        protected bool _isRequired = false;
        /// <summary>
        /// Inserted into the default error messages and compared against resource strings to pick
        /// special cases. Examples are the logging comment item, which skips most checks, and the
        /// device replace columns, which use ShowMessageBox2.
        /// </summary>
        protected string _itemName = "";

        /// <summary>
        /// Stored and returned through InputKanaFlg. The key, paste and validation paths in this
        /// class do not read it.
        /// </summary>
        private bool m_InputKanaFlg = false;

        /// <summary>
        /// The Win32 GetKeyState is used in WndProc. The high bit (0x8000) of its result is set
        /// while the key is held down.
        /// </summary>
        [DllImport("User32.dll", PreserveSig = true)]
        static extern short GetKeyState(int nVirtKey);

        #region Dispose

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, and with it the tooltip, only on an explicit Dispose, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTextBox));
            this.toolTip = new ToolTip(this.components);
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
        #endregion

        /// <summary>
        /// バックアップテキスト
        /// </summary>
        protected String backupFocus = "";
        /// <summary>
        /// バックアップテキストー
        /// </summary>
        protected String backupEnabled = "";
        /// <summary>
        /// バックアップテキスト
        /// </summary>
        protected String backupChanged = "";
        /// <summary>
        /// チェック処理実行フラグ
        /// </summary>
        protected Boolean m_ChkValidatingFlg = true;

        /// <summary>
        /// RCPUCustomPrgrmNameTextBoxRCPUクラスのインスタンスを初期化
        /// </summary>
        public RCPUCustomPrgrmNameTextBoxRCPU()
        {
            // Wires the TextChanged, ReadOnlyChanged, Enter, EnabledChanged and PreviewKeyDown
            // handlers. Without this call none of the backup, tooltip or key handling below runs.
            InitializeComponent();
            // Validation starts enabled. Only the Alt+F4 branch of PreviewKeyDown sets this flag
            // to false.
            m_ChkValidatingFlg = true;
        }

        #region .Property

        /// <summary>
        /// カナ文字入力モードフラグのセット/取得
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

        #endregion

        #region functions

        /// <summary>
        /// PCチェック
        /// </summary>
        /// <param name="c">入力された内容</param>
        protected virtual bool KeyCheck(char c)
        {
            switch (c)
            {
                case ' ':
                case '"':  //$ %
                case '$':
                case '%':  //' * & + , ,
                case '&':
                case '\'':
                case '*':
                case '+':
                case ',':
                case '.':  //. / : ; \ \ <
                case '/':
                case ':':
                case ';':
                case '<':  //= =
                case '=':
                case '>':  //? ? >
                case '?':
                case '@':  //@ @ [ ] \ \ ^
                case '[':
                case '\\':
                case ']':
                case '^':  //^ { } ~ | |
                case '{':
                case '|':
                case '}':
                case '~':
                case '\x007f': // DEL
                case '\u00a1': //¡
                case '\u00a2': //¢
                case '\u00a3': //£
                case '\u00a4': //¤
                case '\u00a6': //¦
                case '\u00a7': //§
                case '\u00a8': //¨
                case '\u00a9': //©
                case '\u00aa': //ª
                case '\u00ab': //«
                case '\u00ac': //¬
                case '\u00ae': //®
                case '\u00af': //¯
				case '\u00b0': //°
				case '\u00b1': //±
				case '\u00b2': //²
				case '\u00b3': //³
				case '\u00b4': //´
				case '\u00b5': //µ
				case '\u00b6': //¶
				case '\u00b7': //·
				case '\u00b8': //¸
				case '\u00b9': //¹
				case '\u00ba': //º
				case '\u00bb': //»
				case '\u00bc': //¼
				case '\u00bd': //½
				case '\u00be': //¾
				case '\u00bf': //¿
				case '\u3000':// Zenkaku space
				case '\uffe5':// ￥
					return false;
                default:
                    // Each half of a surrogate pair is rejected on its own, so any character
                    // outside the Basic Multilingual Plane makes the whole text invalid.
                    if (Char.IsSurrogate(c))
                    {
                        return false;
                    }
                    break;

            }
            return true;
        }

        /// <summary>
        /// 入力内容チェック（派生クラスで実装）
        /// </summary>
        /// <param name="text">入力された内容</param>
        protected virtual AppCheckResult Check(string text)
        {
            // The base version reports no error. Derived boxes override it to add range or content
            // checks, which produce CheckErr.
            return new AppCheckResult();
        }
        /// <summary>
        /// Custom Paint Event
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// focus event for low auto select
        /// put in back up for rolesback 
        /// </summary>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            // Saving the text on focus gives TextBoxValidating and RollbackText a value to go back
            // to if the edit made during this focus fails.
            backupFocus = this.Text;
            // Selecting everything means typing replaces the old name. It also makes the selected
            // length equal the full length, which the length checks subtract.
            this.SelectAll();
        }
        /// <summary>
        /// back up create
        /// </summary>
        public void BackupText()
        {
            // Lets a caller set the rollback point without the box receiving focus, for example
            // after loading a value from code.
            backupFocus = this.Text;
        }
        /// <summary>
        /// back up restore
        /// </summary>
        public void RollbackText()
        {
            // Restores the last saved text and selects all of it, the same state the Enter handler
            // leaves.
            this.Text = backupFocus;
            // Setting SelectionStart before SelectionLength places the selection over the whole
            // restored text.
            this.SelectionStart = 0;
            this.SelectionLength = this.Text.Length;
        }
		/// <summary>
		/// 予約語チェック
		/// </summary>
		public bool CheckRWord()
		{
			// The comparison is case-insensitive only on the text side, because the text is
			// upper-cased and the list entries are compared as stored. For example, "abc" matches
			// a list entry "ABC" but not "Abc".
			foreach (String str in AppConst.ReservWord_EasySocketWForCPU)
			{
				if (this.Text.ToUpper() == str)
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// 事前チェック
        /// </summary>
        public virtual bool TextBoxValidating(String emptyMessage, GuiIconIdType emptyIcon,
                                      String invalidInputMessage, GuiIconIdType invalidInputIcon,
                                      String outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
			// Reserved words are checked before the code-based checks. A match shows the
			// invalid-input message, restores backupFocus and returns false without running the
			// parameterless TextBoxValidating.
			foreach (String str in AppConst.ReservWord_EasySocketWForCPU)
			{
				if (this.Text.ToUpper() == str)
				{
					//メッセージの指定があるならそちらを優先させる。
					if (string.IsNullOrEmpty(invalidInputMessage))
					{
						//invalidInputMessage
						invalidInputMessage = string.Format(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextErrorMessage, this.ItemName);
						invalidInputIcon = GuiIconIdType.Error;
					}
					CtrlError error = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
					error.ShowMessageBox();

					this.Text = backupFocus;

					return false;
				}
			}

            // cError stays null on success and on the CheckErr path that shows its own message.
            // normalFlag decides both the return value and whether the text is rolled back.
            CtrlError cError = null;
            Boolean normalFlag = false;

            // All character, length, Check and encoding tests run here. A successful run also
            // writes the Unicode code page into the current logging setting or the project header.
            uint ret = this.TextBoxValidating();

            // Local copies let the default messages switch the icon to Error without changing the
            // caller's arguments.
            GuiIconIdType invalidIcon = invalidInputIcon;
            GuiIconIdType emptyIconType = emptyIcon;

            switch (ret)
            {
                #region ErrorCheckings
                //NG null or empty error
                case (uint)ErrCheckNum.NullorEmptyErr:
                    // A caller-supplied empty message keeps the caller's icon. Only the default
                    // message forces the Error icon.
                    if (String.IsNullOrEmpty(emptyMessage))
                    {
                        emptyMessage = Resources.NoInputTextErrorMessage;
                        emptyIconType = GuiIconIdType.Error;

                        //ロギングの設定では、タブ名を表示する。
                        Form window = null;
                        TabPage settingsTabPage = null;
                        Control control = this;
                        // Walks up the parents until it reaches a Form. Each TabPage passed on the
                        // way overwrites settingsTabPage, so it ends up holding the outermost
                        // TabPage below the form.
                        do
                        {
                            control = control.Parent;
                            if (control is Form)
                            {
                                window = control as Form;
                                break;
                            }
                            if (control is TabPage)
                            {
                                settingsTabPage = control as TabPage;
                            }
                        } while (control.Parent != null);
                        // The tab-specific text is used only when all three conditions hold: the
                        // form is a BaseForm, the active form type is LoggingSetting, and a
                        // TabPage was found. The tab's Tag is then formatted into the message.
                        if (window is BaseForm && AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting && settingsTabPage != null)
                        {
                            emptyMessage = string.Format(Resources.LoggingControlErrMsgEmpty, settingsTabPage.Tag);
                        }
                    }
                    cError = new CtrlError(emptyIconType, 0, 0, emptyMessage);
                    break;
                //NG Input error
                case (uint)ErrCheckNum.NoInputErr:
                    // An empty or null message is replaced with the generic invalid-input text
                    // naming ItemName.
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        //メッセージの指定があるならそちらを優先させる。
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        invalidIcon = GuiIconIdType.Error;
                    }
                    cError = new CtrlError(invalidIcon, 0, 0, invalidInputMessage);
                    break;
                //NG Over Flow
                case (uint)ErrCheckNum.OverLengthErr:
                    // Over-length uses the same generic invalid-input text as a bad character, so
                    // the user is not told which limit was broken.
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        //メッセージの指定があるならそちらを優先させる。
                        invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                        invalidIcon = GuiIconIdType.Error;
                    }
                    cError = new CtrlError(invalidIcon, 0, 0, invalidInputMessage);
                    break;
                //範囲値外エラー
                case (uint)ErrCheckNum.CheckErr:
                    //// 範囲値外エラーを割り当てていたメッセージがあるならそちらを表示する。
                    if (!String.IsNullOrEmpty(outOfRangeMessage))
                    {
                        cError = new CtrlError(outOfRangeInputIcon, 0, 0, outOfRangeMessage);
                    }
                    else
                    {
                        AppCheckResult check = new AppCheckResult();
                        check = this.Check(this.Text);

                        // The two device replace grid columns use ShowMessageBox2; every other
                        // item uses ShowMessageBox.
                        if (this.ItemName != Resources.DeviceReplaceGridColDeviceNewText && this.ItemName != Resources.DeviceReplaceGridColDeviceOldText)
                        {
                            check.ShowMessageBox(0, 0);
                        }
                        else
                        {
                            check.ShowMessageBox2(0, 0);
                        }
                    }
                    break;
                case (uint)ErrCheckNum.EncordErr:
                    // Encoding failures always use the generic message and the Error icon,
                    // ignoring any message the caller passed.
                    invalidInputMessage = string.Format(Resources.InputInvalidTextErrorMessage, this.ItemName);
                    invalidIcon = GuiIconIdType.Error;
                    cError = new CtrlError(invalidIcon, 0, 0, invalidInputMessage);
                    break;
                //Normal Flow
                default:
                    // NoErr and any code not listed above count as success.
                    normalFlag = true;
                    break;
                #endregion
            }

            if (cError != null)
            {
                cError.ShowMessageBox();
            }
            if (!normalFlag)
            {
                // Any failure puts back the text saved on Enter or by BackupText. A failed edit is
                // therefore discarded, not left in the box.
                this.Text = backupFocus;
            }
            return normalFlag;
        }

        /// <summary>
        /// checker function 事前チェック
        /// </summary>
        public UInt32 TextBoxValidating()
        {
            /* フラグをチェックしない項目が存在するので、基本は判定実施 */
            if (ItemName != Resources.LoggingCsvControlTxtFileCommentTxtFileComment)
            {
                // With the flag off, this returns NoErr at once and skips the encoding step too.
                // The logging CSV comment item ignores the flag and skips the character, length
                // and Check tests, going straight to the encoding step.
                if (m_ChkValidatingFlg == false)
                    return (uint)ErrCheckNum.NoErr;

                // The empty result stands in for Check when the box is ReadOnly, so a read-only
                // box never returns CheckErr.
                AppCheckResult check = new AppCheckResult();
                #region ErrorCheckTrue1

                //read only
                if (!this.ReadOnly)
                {
                    //Null or Empty
                    if (IsRequired == true && string.IsNullOrEmpty(this.Text))
                    {
                        return (uint)ErrCheckNum.NullorEmptyErr;
                    }

                    //Garbage character
                    String str = this.Text;
                    // Stops at the first character KeyCheck rejects. For example, "AB$C" returns
                    // NoInputErr at '$'.
                    foreach (char c in str.ToCharArray())
                    {
        				if (KeyCheck(c) == false)
                        {
                            return (uint)ErrCheckNum.NoInputErr;
                        }
                    }

                    //NG max length
                    string selected = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                    // The selected part is subtracted from the length before comparing. For
                    // example, with MaxLength 8, a 10-character text with 2 characters selected
                    // gives 8 and passes, while no selection gives 10 and fails.
                    int count = this.Text.Length - selected.Length;
                    if (count > this.MaxLength)
                    {
                        return (uint)ErrCheckNum.OverLengthErr;
                    }
                }
                #endregion
                //入力内容チェック
                if (!this.ReadOnly)
                {
                    check = this.Check(this.Text);
                }
                if (check.IsError)
                {
                    return (uint)ErrCheckNum.CheckErr;
                }
            }

            // The active setting index is read here and again further down. The maximum count
            // fetched inside this block does not change the return value.
            AppBaseManager appBaseManager = AppBaseManager.GetInstance();
            int settingListIndex = appBaseManager.IActiveSettingIndex;
            if (0 <= settingListIndex)
            {
                int maxCount = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            }

            DataManager dataManager = DataManager.GetInstance();
            if (dataManager != null)
            {
                int itemIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
                // Encoding.Unicode is UTF-16, code page 1200. The text must convert with it, and
                // that code page is what gets stored.
                int currentCodePage = System.Text.Encoding.Unicode.CodePage;

                byte[] buffer;
                if (AppUtil.GetTextBytes(this.Text, currentCodePage, out buffer))
                {
                    // Within the logging setting range, the code page is written to that logging
                    // setting if its array entry is not null. Otherwise it goes to the project
                    // file header.
                    if (0 <= itemIndex && itemIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                    {
                        //ロギング設定ならば、該当項目のコードページをUnicodeとする。
                        if (dataManager.SettingData.LoggingSettingDataArray[itemIndex] != null)
                        {
                            dataManager.SettingData.LoggingSettingDataArray[itemIndex].ICodePage = currentCodePage;
                        }
                    }
                    else
                    {
                        dataManager.ProjectFileHeaderData.ICodePage = currentCodePage;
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

        protected override void WndProc(ref Message m)
        {
            // Decides whether a paste is allowed before the base box inserts anything. If any
            // check fails, the message is dropped and the text stays unchanged.
            if (0x302 == m.Msg)		//WM_PASTE Message:0x302
            {
                IDataObject iData = Clipboard.GetDataObject();
                bool flg = true;

                // Only text clipboard content is filtered. Any other content, and a null clipboard
                // result, falls through to the base handling at the end.
                if (iData.GetDataPresent(DataFormats.Text))
                {

                    // PC check
                    //Garbage character
                    string str = (string)iData.GetData(DataFormats.UnicodeText);
                    StringBuilder builder = new StringBuilder();
                    // The first character that KeyCheck rejects shows a message and cancels the
                    // whole paste, not just that character.
                    foreach (char c in str.ToCharArray())
                    {
                        // string
        				if (KeyCheck(c) == false)
                        {
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            flg = false;
                            break;
                        }
                        builder.Append(c.ToString());
                    }

                    // Max size
                    if (flg)
                    {
                        str = builder.ToString();
                        builder = new StringBuilder();
                        // Counts the length the box would have after the paste, one pasted
                        // character at a time. For example, with MaxLength 8, text "ABCDEF" and 2
                        // characters selected, pasting "XYZ" gives 5, 6 and 7 and is accepted.
                        // Pasting "XYZWV" reaches 9 on the fifth character, so nothing is pasted.
                        foreach (char c1 in str.ToCharArray())
                        {
                            string selected = this.Text.Substring(this.SelectionStart, this.SelectionLength);
                            int length = this.Text.Length - selected.Length + builder.ToString().Length + c1.ToString().Length;
                            if (length > this.MaxLength)
                            {
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                flg = false;
                                break;
                            }
                            builder.Append(c1.ToString());
                        }
                    }

                    if (flg)
                    {
                        // The base handler performs the paste itself from the clipboard, so the
                        // accepted text is what lands in the box.
                        base.WndProc(ref m);
                    }

                    return;
                }
            }
			else if (0x100 == m.Msg)// WM_KEYDOWN
			{
				short vk_control = GetKeyState((int)Keys.ControlKey);
				short vk_tab = GetKeyState((int)Keys.Tab);
				short vk_pageup = GetKeyState((int)Keys.PageUp);
				short vk_pagedown = GetKeyState((int)Keys.PageDown);
				// Ctrl+Tab, Ctrl+PageUp and Ctrl+PageDown are dropped here. The box does not
				// process them, and they do not reach the TabControl or the form.
				if (0 != (vk_control & 0x8000))
				{
					if (0 != (vk_tab & 0x8000)
						|| 0 != (vk_pageup & 0x8000)
						|| 0 != (vk_pagedown & 0x8000))
					{
						return; // swallow the message (Ctrl+ TAB, Tabpage双方に処理を渡さない)
					}
				}
			}

            base.WndProc(ref m);
        }

        /// <summary>
        /// Text Cnage Event for Limiting max length && First Name change
        /// </summary>
        private void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            // When the IME is not disabled, a text longer than MaxLength is replaced by the last
            // accepted text, backupChanged. For example, with MaxLength 4 and backupChanged
            // "ABCD", the text "ABCDE" is set back to "ABCD".
            String text = this.Text;

            if (this.ImeMode != ImeMode.Disable)
            {
                // max check
                if (text.Length > this.MaxLength)
                {
                    text = backupChanged;
                }
                this.Text = text;
                // Each change that passes becomes the new fallback for the next over-long change.
                backupChanged = text;
            }

            // Multiline boxes keep the length cap but get no tooltip update.
            if (this.Multiline == true)
            {
                return;
            }

            // With a password character set, the tooltip shows one Resources.PasswordChar per
            // character instead of the real text.
            if (this.PasswordChar != 0)
            {
                StringBuilder builder = new StringBuilder();

                for (int index = 0; index < this.Text.Length; index++)
                {
                    builder.Append(Resources.PasswordChar);
                }
                text = builder.ToString();
            }

            this.toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// Text Disable Event
        /// </summary>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling moves the text into backupEnabled and clears the box. Enabling puts it
            // back, so the value survives while the box shows nothing.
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
        /// function return if required 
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
        /// function return textBox name if it is not 
        /// </summary>
        public String ItemName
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
        /// 有効時はテキスト、無効時はバックアップテキストの取得/設定
        /// </summary>
        public virtual String StringValue
        {
            get
            {
                // Returns the hidden text while disabled, because Text is empty then. Callers
                // reading a disabled box therefore still get its value.
                if (this.Enabled == true)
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
                // Writing while disabled only changes the hidden copy, which appears when the box
                // is enabled again.
                if (this.Enabled == true)
                {
                    this.Text = value;
                }
                else
                {
                    backupEnabled = value;
                }
            }
        }

        /// <summary>
        /// ReadOnlyPropertyが変更された際に発生します　TabStop
        /// </summary>
        /// <remarks>TABに際してコントロール(非表示・読み取り専用コンボボックス除く)が有効になるようにします。</remarks>
        private void CustomTextBox_ReadOnlyChanged(object sender, System.EventArgs e)
        {
            // A read-only box is removed from the tab order, and an editable one is put back.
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
            // Only Ctrl+C, Ctrl+V, Ctrl+X and Alt+F4 take the branch that looks up the form. Every
            // other key re-enables validation in the final else.
            if ((e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X)) ||
                 (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
            {
                Form myForm = null;
                Control myParent = this;

                // Walks up the parents until it reaches a Form. If none is found, myForm stays
                // null and the non-BaseForm branch runs.
                do
                {
                    myParent = myParent.Parent;
                    if (myParent is Form)
                    {
                        myForm = myParent as Form;
                        break;
                    }
                } while (myParent.Parent != null);

                // On a BaseForm, copy, paste and cut run only when the form's menu allows them.
                // These keys leave m_ChkValidatingFlg unchanged.
                if (myForm is BaseForm)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.C:
                                if (((BaseForm)myForm).IsMenuCopySettingEnable())
                                {
                                    this.Copy();
                                }
                                break;
                            case Keys.V:
                                if (((BaseForm)myForm).IsMenuPastSettingEnable())
                                {
                                    this.Paste();
                                }
                                break;
                            case Keys.X:
                                if (((BaseForm)myForm).IsMenuCutSettingEnable())
                                {
                                    this.Cut();
                                }
                                break;
                        }
                    }
                }
                else
                {
                    //CTRL+F4でもこの処理に引っかかるので
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
                        // Turning validation off lets the window close on Alt+F4 without the
                        // validation error dialogs blocking it.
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
