/*
 * Restricts a host-name text box to allowed characters, caps its contents by encoded byte length,
 * and rejects reserved words on validation. KeyCheck decides for each character. The paste handler
 * in WndProc runs KeyCheck on every clipboard character, then checks the projected byte total, and
 * only then lets the default paste run. TextChanged reverts IME input that exceeds MaxLength in
 * bytes, using backupChanged as the last accepted text. Ctrl with Tab, PageUp or PageDown is
 * swallowed at key-down.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// RCPU用ホスト名テキストボックス。
    /// 文字入力チェックで入力を制御し、入力内容の半角文字、日本語対応可の全角文字のみ設定可能にする。
    /// </summary>
    public class CustomHostNameTextBoxRCPU : CustomTextBox
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The high bit (0x8000) of the returned value is set while the given virtual key is held
        /// down; WndProc tests it for Ctrl, Tab, PageUp and PageDown.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(Int32 nVirtKey);

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">ディスポーズ指示</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CustomHostNameTextBoxRCPU
            //
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomHostNameTextBoxRCPU()
            : base()
        {
            InitializeComponent();
        }

        #region function

        /// <summary>
        /// 入力キーチェック
        /// </summary>
        /// <param name="c">チェック対象</param>
        /// <returns>チェック結果</returns>
        protected override bool KeyCheck(char c)
        {
            byte[] iByte;
            // Encodes the character in the logging code page. The byte count separates single-byte
            // characters, which are filtered below, from multi-byte full-width ones, which fall
            // through to the final true. The returned flag is used only in the katakana branch.
            bool bKanaMsg = AppUtil.GetTextBytes(c.ToString(), AppUtil.GetLoggingSettingCodePage(), out iByte);

            if (iByte.Length == 1)
            {
                // 改行
                if (c == '\r' || c == '\n')
                {
                    return true;
                }
                
                // Control characters below space and single bytes above '~' land here; for example
                // Tab (0x09) is refused when InputKanaFlg is false, while 'A' (0x41) skips this
                // block and is accepted.
                if (c < 0x20 || c > 0x7e)
                {
                    if (InputKanaFlg)
                    {
                        //半角カタカナチェック
                        if ((AppUtil.GetLoggingSettingCodePage() == 932) && (iByte[0] < 161 || iByte[0] > 223))
                        {
                            if (bKanaMsg)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// テキストボックス入力バリデーション処理。
        /// </summary>
        /// <param name="emptyMessage">未入力のメッセージテキスト</param>
        /// <param name="emptyIcon">未入力のメッセージアイコン</param>
        /// <param name="invalidInputMessage">不正な入力のメッセージテキスト</param>
        /// <param name="invalidInputIcon">不正な入力のメッセージアイコン</param>
        /// <param name="outOfRangeMessage">入力可能な範囲外のメッセージテキスト</param>
        /// <param name="outOfRangeInputIcon">入力可能な範囲外のメッセージアイコン</param>
        /// <returns></returns>
        public override bool TextBoxValidating(String emptyMessage, GuiIconIdType emptyIcon, String invalidInputMessage, GuiIconIdType invalidInputIcon, String outOfRangeMessage, GuiIconIdType outOfRangeInputIcon)
        {
            // Compares the whole text, case-sensitively, with each reserved word; the first exact
            // match stops validation before the base checks run.
            foreach (string reserveWord in AppConst.ReservWord_EasySocketW)
            {
                //予約語チェック
                if (Text == reserveWord)
                {
                    // A caller-supplied message is kept; otherwise the resource message naming
                    // ItemName is used with the Warning1 icon.
                    if (string.IsNullOrEmpty(invalidInputMessage))
                    {
                        invalidInputMessage = string.Format(Properties.Resources.InputInvalidTextErrorMessage, this.ItemName);
                        invalidInputIcon = GuiIconIdType.Warning1;
                    }
                    CtrlError cError = new CtrlError(invalidInputIcon, 0, 0, invalidInputMessage);
                    //エラーボックスをメッセージボックスで表示
                    cError.ShowMessageBox();

                    //テキストを戻す
                    Text = backupFocus;
                    return false;
                }
            }
                
                // Text that matches no reserved word gets the base class checks, with the same
                // messages and icons passed through.
                return base.TextBoxValidating(emptyMessage, emptyIcon, invalidInputMessage, invalidInputIcon, outOfRangeMessage, outOfRangeInputIcon);
        }
        #endregion

        #region 内部クラス

        /// <summary>
        /// CustomTextBox_TextChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            byte[] iByte;

            string newText = this.Text;

            // The byte cap here applies only while IME is not disabled; with IME disabled this
            // block is skipped.
            if (ImeMode != ImeMode.Disable)
            {
                // IMEオン時の入力

                //文字数に対しバイト制限
                AppUtil.GetTextBytes(newText, 0x3a4, out iByte);
                // MaxLength is compared with the byte count in code page 932 (0x3a4), not the
                // character count. With MaxLength 10, five two-byte characters (10 bytes) stay,
                // but a sixth (12 bytes) reverts the text to backupChanged.
                if (iByte.Length > this.MaxLength)
                {
                    newText = this.backupChanged;
                }
                Text = newText;
                // backupChanged ends up holding the text now shown, so the next oversize change
                // reverts to it.
                backupChanged = newText;
            }

            //複数行がON
            if (Multiline)
            {
                // Multi-line boxes return before the password handling below.
                return;
            }

            //パスワードのマスク処理
            if (this.PasswordChar != '\0')
            {
                StringBuilder sb = new StringBuilder();

                //ダミー文字で伏字表示
                for (int i = 0; i < Text.Length; i++)
                {
                    sb.Append(Properties.Resources.PasswordChar);
                }
                newText = sb.ToString();
            }
        }

        /// <summary>
        /// Windows messageオーバーライド処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // ペーストの時
            if (m.Msg == Win32Wm.WM_PASTE)
            {
                // デフォルトの貼り付け処理に回さず、自己で処理する

                // クリップボードのデータを取得
                IDataObject iData = Clipboard.GetDataObject();
                // Stays true only while every pasted character passes both checks; a false aborts
                // the whole paste and leaves the text unchanged.
                bool bLoopFlg = true;
                
                // テキストデータの取得
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    string tmpPasteText = (string)iData.GetData(DataFormats.UnicodeText);

                    // 一文字ずつ入力チェック
                    StringBuilder sb = new StringBuilder();
                    foreach (char c in tmpPasteText.ToCharArray())
                    {
                        // The first character that KeyCheck refuses shows a message and cancels
                        // the paste; no partial paste is made.
                        if (KeyCheck(c) == false)
                        {
                            MessageBox.Show(this, Properties.Resources.TextBoxPastErrMsg1, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            bLoopFlg = false;
                            break;
                        }

                        sb.Append(c.ToString());
                    }
                    if (bLoopFlg)
                    {
                        tmpPasteText = sb.ToString();

                        // 一文字ずつバイト数チェック
                        sb = new StringBuilder();
                        foreach (char cc in tmpPasteText.ToCharArray())
                        {
                            // Recomputed for each character from the current Text and selection,
                            // because the selection is what the paste will replace.
                            string selectedText = this.Text.Substring(this.SelectionStart, this.SelectionLength);

                            // 切り取りした場合、変換した場合、変換前の文字数
                            byte[] iByteTargetBeforeSel;
                            AppUtil.GetTextBytes(this.Text, 932, out iByteTargetBeforeSel);

                            // 切り取り文字数
                            byte[] iByteSel;
                            AppUtil.GetTextBytes(selectedText, 932, out iByteSel);

                            // 切り取り前の文字列
                            byte[] iByteBeforeSel;
                            AppUtil.GetTextBytes(sb.ToString(), 932, out iByteBeforeSel);

                            // 入力文字列
                            byte[] iByteInputed;
                            AppUtil.GetTextBytes(cc.ToString(), 932, out iByteInputed);

                            // 切り取りし貼り付けした場合を考慮し文字数をカウントする
                            int inputTextBytes = iByteTargetBeforeSel.Length - iByteSel.Length + iByteBeforeSel.Length + iByteInputed.Length;

                            int MaximumCharacters = this.MaxLength;
                            DataManager dManager = DataManager.GetInstance();

                            // The projected total is the current bytes, minus the selected bytes,
                            // plus the pasted bytes already checked, plus this character. Example:
                            // Text "abc" (3 bytes) with "b" selected (1 byte), pasting "あい": the
                            // first character gives 3-1+0+2=4 and the second 3-1+2+2=6, so with
                            // MaxLength 5 the paste is refused at the second. The limit is
                            // enforced only when DataManager.GetInstance() returns an instance.
                            if (dManager != null && inputTextBytes > MaximumCharacters)
                            {
                                MessageBox.Show(this, Properties.Resources.TextBoxPastErrMsg2, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                bLoopFlg = false;
                                break;
                            }

                            sb.Append(cc.ToString());
                        }
                    }
                    if (bLoopFlg)
                    {
                        // The flag is raised only around the base call that performs the default
                        // paste of the clipboard contents; the strings built above serve only the
                        // checks.
                        BaseWndPrcFlg = true;

                        base.WndProc(ref m);

                        BaseWndPrcFlg = false;
                    }
                    // A text paste reaches the base control only after both checks pass; a
                    // clipboard without text falls through to the normal handling below.
                    return;
                }
            }

            if (m.Msg == Win32Wm.WM_KEYDOWN)
            {
                short conCtrlState = GetKeyState((int)Keys.ControlKey);
                short conTabState = GetKeyState((int)Keys.Tab);
                short conPageUpState = GetKeyState((int)Keys.Prior);
                short conPageDownState = GetKeyState((int)Keys.Next);

                //同時押しのキーチェック
                if ((conCtrlState & 0x8000) != 0)
                {
                    // Ctrl together with Tab, PageUp or PageDown is dropped here, so the base
                    // control never sees that key-down.
                    if ((conTabState & 0x8000) != 0 ||
                        (conPageUpState & 0x8000) != 0 ||
                        (conPageDownState & 0x8000) != 0)
                    {
                        return;
                    }
                }
            }

            base.WndProc(ref m);
        }

        #endregion
    }

}
