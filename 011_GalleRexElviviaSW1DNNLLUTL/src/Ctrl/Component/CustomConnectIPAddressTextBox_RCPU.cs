/*
 * Restricts a text box to printable ASCII other than the double quote, for both typing and
 * pasting. Typed characters are screened in the KeyPress handler and pasted text in WndProc, and
 * both go through the overridable CheckKey, so a subclass changes the allowed set for both paths
 * at once. Pasting filters rather than rejects: the clipboard text is briefly swapped for its
 * allowed characters, the normal paste runs, and the original clipboard text is put back.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// カスタムIPアドレス入力テキストボックスクラス
    /// </summary>
    public class CustomConnectIPAddressTextBox_RCPU : TextBox
    {
        private System.ComponentModel.IContainer components;

        #region コンストラクタ、メッセージ処理

        /// <summary>
        /// カスタムIPアドレス入力テキストボックスクラス
        /// </summary>
        public CustomConnectIPAddressTextBox_RCPU()
        {
            InitializeComponent();

            KeyPress += CustomTextBox_KeyPress;
        }

        /// <summary>
        /// メッセージ処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // ペースト
            if (m.Msg == 0x302 /*WM_PASTE*/)
            {
                WndProcOfPaste(ref m);
            }
            else
            {
                // これ以外はbase定義
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 貼り付けメッセージ処理。
        /// 使用可能文字（ASCII）以外を貼付け文字列から取り除いて貼り付ける。
        /// </summary>
        /// <param name="m">メッセージ</param>
        private void WndProcOfPaste(ref Message m)
        {
            // Only text on the clipboard is handled; for any other format the WM_PASTE message is
            // not passed on, so nothing is pasted.
            IDataObject objData = Clipboard.GetDataObject();
            if (objData.GetDataPresent(DataFormats.Text))
            {
                string clipbordString = (string)objData.GetData(DataFormats.Text);

                StringBuilder stbOnlyAllowinString = new StringBuilder();
                foreach (char c in clipbordString.ToCharArray())
                {
                    if (CheckKey(c))
                    {
                        stbOnlyAllowinString.Append(c.ToString());
                    }
                }
                Clipboard.SetData(DataFormats.Text, stbOnlyAllowinString.ToString());
                base.WndProc(ref m);
                // Puts the unfiltered text back so the clipboard keeps what the user copied.
                Clipboard.SetData(DataFormats.Text, clipbordString);
            }
        }



        /// <summary>
        /// KeyPress : キーが押されたとき
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void CustomTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlキー押下中またはBackSpaceは許可
            if ((Control.ModifierKeys == Keys.Control || e.KeyChar == (char)8))
            {
                // Control.ModifierKeys must be Ctrl alone, so Ctrl+Shift combinations are still
                // screened by CheckKey.
                return;
            }

            if (!CheckKey(e.KeyChar))
            {
                // イベントのキャンセル
                e.Handled = true;
            }
        }

        protected virtual bool CheckKey(char c)
        {
            // The allowed range is ' ' (0x20) through '~' (0x7E); control characters and anything
            // non-ASCII fail here.
            if ((c < ' ') || ('~' < c))
            {
                return false;
            }
            if (c == '"')
            {
                return false;
            }
            return true;
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
