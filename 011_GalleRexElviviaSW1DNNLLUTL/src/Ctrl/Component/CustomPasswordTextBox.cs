/*
 * A variant of the user-name box that masks its text with '*'. It inherits the same keystroke
 * filter and validation from CustomUserNameTextBox.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// FTPログインパスワードを入力するテキストボックス。入力は * で隠し、ユーザ名と同じく空白以外の半角英数字・記号を入力できる
    /// </summary>
    public class CustomPasswordTextBox : CustomUserNameTextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomPasswordTextBox()
        {
            this.PasswordChar = '*';
        }
    }
}
