using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// 捕捉されなかった例外を利用者に知らせる
    /// </summary>
    public class ExceptionCatcher
    {
        /// <summary>
        /// UIスレッドで捕捉されなかった例外
        /// </summary>
        public void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DoException(e.Exception);
        }

        /// <summary>
        /// UIスレッド以外で捕捉されなかった例外
        /// </summary>
        public void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            DoException(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// 例外の内容をトレースに書き、メッセージボックスで表示する。
        /// </summary>
        /// <param name="ex">例外</param>
        public void DoException(Exception ex)
        {
            string text = (ex == null) ? Properties.Resources.CannotExecuteMessage : ex.Message;
            Trace.WriteLine(ex == null ? text : ex.ToString());
            MessageBox.Show(text, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
