/*
 * Shows a message box on the thread that owns the owner window, crossing over to that thread when
 * the call comes from another one.
 */
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// オーナーのUIスレッドで表示するメッセージボックス
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// This has the same signature as Show, so Show can be wrapped in it for Control.Invoke,
        /// which only accepts a delegate.
        /// </summary>
        private delegate DialogResult ShowDelegate(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// メッセージボックスを表示する。別スレッドから呼ばれた場合はオーナーのスレッドで表示する。
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control control = owner as Control;
            // If owner is null or is not a Control, no thread switch is made and the box is shown
            // on the calling thread.
            if (control != null && control.InvokeRequired)
            {
                // Invoke blocks until Show runs again on the UI thread. There InvokeRequired is
                // false, so the box is shown, and its DialogResult comes back boxed as an object.
                return (DialogResult)control.Invoke(new ShowDelegate(Show), owner, text, caption, buttons, icon);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
