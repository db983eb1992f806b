/*
 * Runs a background STA thread that repeatedly calls the owner form's UpdateGrid, waiting 500 ms
 * after each update that returns true and pausing itself when one returns false. The caller and
 * the worker coordinate only through shared bool flags. StartMonitor launches the thread, and
 * Thread.Start throws if it is called a second time. SuspendMonitor and RestartMonitor toggle the
 * pause flag and poll until the worker reacts. StopMonitor requests the end and waits for the
 * worker to report that it has exited.
 */
using System.Threading;
using System.Globalization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public class LoggingBackgroundWork
    {
        Thread m_thread;
        OnlineLoggingForwardStateForm m_fOwner;

        /// <summary>
        /// While true, the loop idles in 5 ms steps without updating; it is set by
        /// StartMonitor(false), SuspendMonitor or a false UpdateGrid result.
        /// </summary>
        bool m_StopThread = false;

        // 実行ステータス
        bool m_RunThreadRe = false;
        /// <summary>
        /// m_EndThread asks the loop to end; m_EndThreadRe is set by the worker itself once it has
        /// left the loop.
        /// </summary>
        bool m_EndThread = false;
        bool m_EndThreadRe = false;

        /// <summary>
        /// バックグラウンドワーカーコンストラクタ(引数付)
        /// </summary>
        /// <param name="owner">スレッドオーナーのウインドウインスタンス</param>
        public LoggingBackgroundWork(OnlineLoggingForwardStateForm owner)
        {
            m_fOwner = owner;

            // モニタスレッド生成
            m_thread = new Thread(new ThreadStart(RunMonitorThread));
            m_thread.IsBackground = true;
            m_thread.SetApartmentState(ApartmentState.STA);
        }

        /// <summary>
        /// Stops the monitor only if StopMonitor has not already requested the end.
        /// </summary>
        ~LoggingBackgroundWork()
        {
            if (false == m_EndThread)
            {
                StopMonitor();
            }
        }

        /// <summary>
        /// モニタスレッド実行
        /// </summary>
        void RunMonitorThread()
        {
            // Saved so the finally block restores the thread's UI culture.
            CultureInfo bkupCultureInfo = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

                // バックグラウンドスレッドによるスキャン処理を定期実行
                do
                {
                    // The continue still evaluates the while condition, so a paused loop also
                    // exits once m_EndThread is set.
                    if ((m_StopThread) && (false == m_EndThread))
                    {
                        Thread.Sleep(5); // 間欠実行
                        continue;
                    }

                    // Marks an update cycle as running; SuspendMonitor waits for it to clear and
                    // RestartMonitor waits for it to be set.
                    m_RunThreadRe = true;
                    Thread.Sleep(10);

                    // スレッド終了処理
                    if (m_EndThread)
                        break;

                    // モニタ実行
                    if (m_fOwner.IsDisposed)
                    {
                        // ウインドウが破棄されているとき
                        break;
                    }

                    bool bRet;

                    bRet = m_fOwner.UpdateGrid();  // 画面更新
                    m_RunThreadRe = false;
                    if (true == bRet)
                        // 間欠時間待ちのためのスリープ処理
                        Thread.Sleep(500);
                    else
                        // モニタ停止シーケンス開始
                        m_StopThread = true;
                }
                while (false == m_EndThread);
            }
            finally
            {
                // 終了ステータス設定
                m_EndThreadRe = true;
                Thread.CurrentThread.CurrentUICulture = bkupCultureInfo;
            }
        }

        /// <summary>
        /// モニタ処理開始
        /// </summary>
        /// <param name="bMonita">モニタ動作(yes), スキャン動作(no)</param>
        public void StartMonitor(bool bMonita)
        {
            m_EndThreadRe = false;

            // モニター停止を受け付けないようにする
            m_StopThread = (false == bMonita) ? true : false;
            // モニタスレッド開始
            m_thread.Start();
        }

        /// <summary>
        /// モニタスレッド終了
        /// </summary>
        public void StopMonitor()
        {
            // 画面破棄時にのみ使用すること

            m_EndThread = true;

            // Nulling m_thread afterwards makes a later call, such as from the finalizer, skip
            // this wait.
            if (null != m_thread)
            {
                // モニタ終了を待機
                while ((false == m_EndThreadRe) && m_thread.IsAlive)
                {
                    Thread.Sleep(100);
                }
                m_thread = null;
                m_fOwner = null;
            }
        }

        /// <summary>
        /// モニタ休止
        /// </summary>
        public void SuspendMonitor()
        {
            m_StopThread = true;

            // モニタが止まるまで待機
            do
            {
                // Sleeps at least once, then waits until the current update finishes or the thread
                // ends.
                Thread.Sleep(100);
            } while ((true == m_RunThreadRe) && (false == m_EndThreadRe));
        }

        /// <summary>
        /// モニタ再開
        /// </summary>
        public void RestartMonitor()
        {
            m_StopThread = false;

            // 次回モニタ実行まで待機
            do
            {
                // Returns once the worker starts a new cycle, the thread ends, or the monitor is
                // paused again.
                Thread.Sleep(5);
            } while ((false == m_RunThreadRe) && (false == m_EndThreadRe) && (false == m_StopThread));
        }
    }
}
