/*
 * Runs a background STA thread that repeatedly asks the owner form to refresh its grid, waiting
 * 500 ms after each successful refresh and pausing itself when a refresh returns false. The caller
 * and the thread coordinate only through four boolean fields: the caller sets the pause and end
 * requests, and the thread reports whether it is inside a refresh pass and whether it has exited.
 * StartMonitor must run before the other methods have a thread to wait on. StopMonitor blocks
 * until the thread's finally block has run, and SuspendMonitor and RestartMonitor poll until the
 * thread acknowledges the pause or the resume.
 */
using System.Threading;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU_RCPU
{
    public class LoggingBackgroundWork
    {
        /// <summary>
        /// スレッドの作成
        /// </summary>
        private Thread m_thread = null;
        
        /// <summary>
        /// オーナーフォーム
        /// </summary>
        OnlineLoggingForwardStateForm_LQRCPU m_fOwner = null;
        
        /// <summary>
        /// 処理を一時停止します。
        /// </summary>
        bool m_StopThread = false;

        /// <summary>
        /// 処理中です
        /// </summary>
        bool m_RunThreadRe = false;

        /// <summary>
        /// 処理を終了させる。
        /// </summary>
        bool m_EndThread = false;

        /// <summary>
        /// 処理を終了完了しました
        /// </summary>
        bool m_EndThreadRe = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public LoggingBackgroundWork(OnlineLoggingForwardStateForm_LQRCPU owner)
        {
            // The owner is read from the background thread through IsDisposed and UpdateGrid, so
            // it must stay usable until the thread ends.
            m_fOwner = owner;

            // The thread is only created here and started later by StartMonitor; apartment state
            // has to be set before the thread starts.
            m_thread = new Thread(RunMonitorThread);
            m_thread.IsBackground = true;
            m_thread.SetApartmentState(ApartmentState.STA);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LoggingBackgroundWork()
        {
            // StopMonitor waits only for a thread that has been started, so finalizing a
            // never-started instance does not block.
            if (!m_EndThread)
            {
                StopMonitor();
            }
        }

        /// <summary>
        /// モニタースレッド
        /// </summary>
        private void RunMonitorThread()
        {
            // Saved so the finally block can restore the thread's UI culture on exit.
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // スレッド内で使用するリソースは呼び出し元のスレッドのリソースを参照する必要はないため、CreateSpecificCultureで生成可能。
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

                // Each pass waits while paused, marks itself running, checks for an end request or
                // a disposed owner, refreshes, clears the running flag, then either sleeps 500 ms
                // or pauses itself.
                while (true)
                {
                    // The end request also breaks this wait, so a paused thread can still exit.
                    while (m_StopThread && !m_EndThread)
                    {
                        // 処理を休止しまーす。
                        Thread.Sleep(5);
                    }

                    // モニター稼動中であることを伝えます。
                    m_RunThreadRe = true;

                    Thread.Sleep(10);

                    // 終了指示がきてないか
                    if (m_EndThread || m_fOwner.IsDisposed)
                    {
                        // Leaving here keeps m_RunThreadRe true; waiters rely on m_EndThreadRe
                        // from the finally block instead.
                        break;
                    }

                    bool bRet = m_fOwner.UpdateGrid();

                    // モニター稼働終了です
                    m_RunThreadRe = false;

                    // A successful pass takes about 510 ms plus the refresh time; a failed one
                    // pauses the loop until RestartMonitor clears the pause flag.
                    if (bRet == true)
                    {
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // ここでエラーの場合は止める
                        m_StopThread = true;
                    }

                    // Checked again after the 500 ms wait so a stop request made during it ends
                    // the loop without another refresh.
                    if (m_EndThread)
                    {
                        break;
                    }
                }
            }
            finally
            {
                // Set in finally so StopMonitor's wait ends even if UpdateGrid throws.
                m_EndThreadRe = true;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
        }

        /// <summary>
        /// モニタースレッドを開始します
        /// </summary>
        public void StartMonitor(bool bMonita)
        {
            // 終了した
            m_EndThreadRe = false;

            // Passing false starts the thread already paused, so no refresh happens until
            // RestartMonitor.
            m_StopThread = !bMonita;

            m_thread.Start();
        }

        /// <summary>
        /// モニタースレッドを停止します
        /// </summary>
        public void StopMonitor()
        {
            // 終了指示
            m_EndThread = true;

            // スレッドが開始していれば条件変数を変更するだけで
            // 終了を知らせる必要があります。
            if (m_thread != null && (m_thread.ThreadState & ThreadState.Unstarted) == 0)
            {
                // スレッド終了まで待つ
                while (!m_EndThreadRe)
                {
                    // Polls every 100 ms; a paused thread notices the end request within about 5
                    // ms, one in its 500 ms wait only after the wait ends.
                    Thread.Sleep(100);
                }

                // With the thread reference cleared, a later StopMonitor call skips the wait.
                m_thread = null;
                m_fOwner = null;
            }
        }

        /// <summary>
        /// モニタースレッドを一時停止・終了待ち
        /// </summary>
        /// 
        public void SuspendMonitor()
        {
            // 休止を指示する
            m_StopThread = true;

            // モニター状態がなくなるまで待つ
            do
            {
                // Always sleeps at least once, then waits until the current pass has cleared its
                // running flag or the thread has ended.
                Thread.Sleep(100);

            } while (m_RunThreadRe && !m_EndThreadRe);
        }

        /// <summary>
        /// モニタースレッドを再開・起動待ち
        /// </summary>
        public void RestartMonitor()
        {
            // 解除を指示
            m_StopThread = false;

            // モニター状態になるまで待つ
            do
            {
                // Also stops waiting if the pause flag is set again, for example by a refresh that
                // returned false.
                Thread.Sleep(5);

            } while (!m_RunThreadRe && !m_EndThreadRe && !m_StopThread);
        }
    }
}
