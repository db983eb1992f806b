/*
 * An FTP directory text box with IME disabled. As the user types, it blocks * ? < > | and ':', and
 * lets the base CustomCharTextBox rule decide every other character. Its parameterless
 * TextBoxValidating forwards to the base six-argument overload.
 */
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// FTPサーバのディレクトリを入力するテキストボックス。パスに使えない * ? &lt; &gt; | : は入力できない
    /// </summary>
    public class CustomDirectoryTextBox : CustomCharTextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomDirectoryTextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// キーチェック処理
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>true:許可, false:禁止</returns>
        protected override bool KeyCheck(char c)
        {
            switch (c)
            {
                case '*':
                case '?':
                case '<':
                case '>':
                case '|':
                // ':' is refused here along with the other path characters. '/' and '\\' are not
                // listed, so whether they are allowed depends on the base check.
                case ':':
                    return false;
                default:
                    return base.KeyCheck(c);
            }
        }

        /// <summary>
        /// 入力できない文字は入力時に捨てる(Ctrl との組み合わせと制御文字は除く)
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && (Control.ModifierKeys & Keys.Control) == 0)
            {
                e.Handled = !this.KeyCheck(e.KeyChar);
            }
        }

        /// <summary>
        /// 入力チェックを行い、エラーの場合はメッセージを表示する
        /// </summary>
        /// <returns>true:チェック成功 false:チェック失敗</returns>
        public new bool TextBoxValidating()
        {
            // This passes null and None for all three text and icon pairs of the base overload, so
            // any message shown comes from that overload's own handling. Because the method is
            // declared with new, it hides the base method rather than overriding it.
            return this.TextBoxValidating(null, GuiIconIdType.None, null, GuiIconIdType.None, null, GuiIconIdType.None);
        }
    }
}
