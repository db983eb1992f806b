/*
 * Shows an information message box owned by a given control, with the resource title and an OK
 * button. When it is called from a thread other than the control's UI thread, it calls itself
 * again on that thread through a private delegate before showing the box.
 */
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// メッセージ共通提供機能クラス
    /// </summary>
    public static class MessageUtil
    {
        /// <summary>
        ///  メッセージボックス表示(インフォメーションメッセージ)
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        public static void ShowInformationMessage(Control owner, string message)
        {
            // 別スレッドから呼ばれた場合
            if (owner.InvokeRequired)
            {
                // The delegate points back at this same method, so on the UI thread the check is
                // false and the call reaches the display branch.
                ShowMessageDelegate dele = new ShowMessageDelegate(ShowInformationMessage);
                // Invoke blocks until the message box is closed on the UI thread. The argument
                // array must match the delegate's owner, message order.
                owner.Invoke(dele, new object[] { owner, message });
                // Return here so the box is not shown a second time from the calling thread.
                return;
            }

            // メッセージボックスを表示
            MessageBoxEx.Show(owner, message, 
                                Properties.Resources.HSDL_UTL_TITLE,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        ///  ShowMessageDelegate
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message"></param>
        private delegate void ShowMessageDelegate(Control owner, string message);
    }
}
