/*
 * A comment text box that also accepts double quotes, commas and semicolons, and limits its
 * content by Shift-JIS byte count rather than character count. On each text change the text is
 * measured in code page 932, and if it exceeds MaxLength the last accepted value held in
 * backupChanged is restored. Pastes are intercepted in WndProc: each clipboard character must pass
 * KeyCheck, then the running byte total must stay within MaxLength, and only then does the default
 * paste run. Key-down messages are dropped while Ctrl is held together with Tab, PageUp or
 * PageDown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    public class CustomCommentTextBox : CustomTextBox
    {
        /// <summary>
        /// コンポーネント デザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ツールチップ
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// キーの状態を取得する
        /// </summary>
        /// <param name="nVirtKey"></param>
        /// <returns></returns>
        [DllImport("User32.dll")] 
        private static extern Int16 GetKeyState(Int32 nVirtKey);

        /// <summary>   
        /// コンストラクタ   
        /// </summary>   
        public CustomCommentTextBox() :
            base()
        {
            // Creates the components container that owns the tooltip, so Dispose can release both.
            InitializeComponent();
        }
        /// <summary>
        /// マルチバイトへのキー入力を検証する。
        /// </summary>
        /// <param name="c">キー入力値</param>
        /// <returns>(True:有効、False:無効)</returns>
        protected override bool KeyCheck(char c)
        {
            // These three characters are always accepted here whatever the base rule says, and
            // every other character goes to base.KeyCheck; WndProc uses this same check on pasted
            // text.
            switch ((c))
            {
                case '\"':
                    return true;
                case ',':
                    return true;
                case ';':
                    return true;
                default:
                    return base.KeyCheck(c);
            }
        }
        /// <summary>
        /// 入力後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void CustomTextBox_TextChanged(Object sender, EventArgs e)
        {
            //入力された文字列
            String newText = this.Text;

            //IMEモード
            if (this.ImeMode != ImeMode.Disable)
            {
                StringBuilder newBuf = new StringBuilder();
                byte[] textBytes;

                AppUtil.GetTextBytes(newText, 932, out textBytes);                         // コードページ932はShift-JISを示す。

                // The limit is in bytes, so full-width characters count double: with MaxLength 10,
                // five full-width characters take 10 bytes and pass, while a sixth makes 12 and
                // triggers the revert.
                if (textBytes.Length > MaxLength)
                {
                    // backupChanged holds the last text that fit, so an overflowing edit is rolled
                    // back as a whole.
                    newText = backupChanged;
                }

                // Writing the text back and saving it as backupChanged on every change means the
                // next overflow returns to this value.
                Text = newText;
                backupChanged = newText;
            }

            //Passwordの入力文字数制限
            if (this.Multiline == false)
            {
                #region パスワード入力

                if (this.PasswordChar != Char.MinValue)
                {
                    StringBuilder newTextBuf = new StringBuilder();

                    for (int i = 0; i < this.Text.Length; i++)
                    {
                        newTextBuf.Append(Resources.PasswordChar);
                    }

                    newText = newTextBuf.ToString();
                }

                #endregion
            }
        }

        /// <summary>   
        /// Window メッセージ処理
        /// </summary> 
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            //［Ctrl］＋［V］の時
            if (m.Msg == 0x302)
            {
                //クリップボードのオブジェクトを取り出し   
                IDataObject o = Clipboard.GetDataObject();
                // Stays true only while every character passes both checks; it alone decides
                // whether the paste reaches base.WndProc.
                bool textOK = true;

                //テキスト形式でない場合は無視し、テキスト形式の場合は、その文字列を取り出す
                if (o.GetDataPresent(DataFormats.Text))
                {
                    //クリップボード文字取得
                    string srcOrg = (string)o.GetData(DataFormats.UnicodeText);

                    #region クリップボードの文字列の入力チェック
                    //入力文字列
                    StringBuilder inputstr = new StringBuilder();

                    //貼り付け文字を１文字ずつ判定し、入力チェックＯＫならば、入力可能な文字のみの文字列を作る
                    foreach (char ch in srcOrg.ToCharArray())
                    {
                        // The first disallowed character shows a message and stops the loop, so
                        // nothing is pasted at all rather than a filtered part.
                        if (this.KeyCheck(ch) == false)
                        {
                            //貼り付け文字に禁則文字が含まるとき
                            MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            textOK = false;
                            break;
                        }
                        else
                        {
                            inputstr.Append(ch.ToString());
                        }
                    }

                    if (textOK)
                    {
                        string srcOrgNew = inputstr.ToString();
                        inputstr = new StringBuilder();

                        //入力文字列の文字数チェック
                        foreach (char ch in srcOrgNew.ToCharArray())
                        {
                            // The current selection will be replaced by the paste, so its bytes
                            // are measured in order to be subtracted from the total.
                            string nowSel = Text.Substring(this.SelectionStart, this.SelectionLength);
                            int code = 932;

                            byte[] bTextAll = null;
                            byte[] bNowSel = null;
                            byte[] bInput = null;
                            byte[] bClipChar = null;

                            AppUtil.GetTextBytes(Text, code, out bTextAll);
                            AppUtil.GetTextBytes(nowSel, code, out bNowSel);

                            //現在入力値
                            AppUtil.GetTextBytes(inputstr.ToString(), code, out bInput);

                            //貼り付け文字
                            AppUtil.GetTextBytes(ch.ToString(), code, out bClipChar);

                            // Bytes after the paste up to this character, for example text of 8
                            // bytes with a 2-byte selection, 3 bytes already accepted and a 2-byte
                            // character gives 8 - 2 + 3 + 2 = 11, which exceeds a MaxLength of 10
                            // and aborts the paste.
                            int now = (bTextAll.Length - bNowSel.Length) + bInput.Length + bClipChar.Length;
                            int max = this.MaxLength;

                            //編集可能最大文字数を超えた場合
                            if (DataManager.GetInstance() != null && now > max)
                            {
                                //文字数越え
                                MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                textOK = false;
                                break;
                            }

                            // Characters are accumulated one at a time so each later iteration
                            // measures everything accepted before it.
                            inputstr.Append(ch.ToString());
                        }
                    }
                    #endregion

                    if (textOK)
                    {
                        // The flag is raised only for the duration of the default paste handling
                        // and cleared right after it.
                        BaseWndPrcFlg = true;
                        base.WndProc(ref m);
                        BaseWndPrcFlg = false;
                    }

                    // Returning here keeps a rejected paste from reaching the base handler, and
                    // stops an accepted one from being processed a second time below; clipboard
                    // data without a text format skips this branch and is passed on normally.
                    return;
                }
            }
            else if (m.Msg == 0x0100)//WM_KEYDOWNメッセージ
            {
                //テキストボックスでCtrl + Tabやtキー、CtrlキーとPageUp、CtrlキーとPageDownを押されてもタブを切り替わらないようにする
                Int16 key_state_Ctrl = GetKeyState(0x11);
                // The high bit 0x8000 of each GetKeyState result is set while that key is down;
                // 0x11, 0x09, 0x21 and 0x22 are the virtual-key codes for Ctrl, Tab, PageUp and
                // PageDown.
                Int16 key_state_tab = GetKeyState(0x09);
                Int16 key_state_PageUp = GetKeyState(0x21);
                Int16 key_state_PageDown = GetKeyState(0x22);

                if ((key_state_Ctrl & 0x8000) != 0)
                {
                    if ((key_state_tab & 0x8000) != 0 || (key_state_PageUp & 0x8000) != 0 || (key_state_PageDown & 0x8000) != 0)
                    {
                        // The key-down message is dropped without reaching base.WndProc, so the
                        // combination has no effect in the box.
                        return;
                    }
                }
            }

            // Every other message, including a paste with no text on the clipboard, gets default
            // handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container, and with it the tooltip, only on explicit disposal and not
            // when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CustomTextBox
            // 
            this.ResumeLayout(false);
        }

        #endregion
    }
}
