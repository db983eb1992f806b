/*
 * Tracks an online monitor's state (Unknown, Running, Suspending, Stoping) and drives a parent
 * OnlineLoggingOperationForm to match. ControlMonitor starts or stops the monitoring, and
 * UpdateDisplayMonitorIcon shows or hides the running icon. Initialize has to supply the form
 * before StartMonitor or StopMonitor, which call the form without a null check. Each transition
 * checks the current state, so repeated calls do not repeat form updates. Every method returns
 * DZCLILIB_SUCCESS whatever happened. The finalizer terminates only when a form was set and is not
 * disposed.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// OnlineMonitorManager
    /// オンラインモニタ制御クラス
    /// </summary>
    public class OnlineMonitorManager
    {
        /// <summary>
        /// Holds one of the static eMonitorStatus values.
        /// </summary>
        protected uint m_MonitoringState;
        protected OnlineLoggingOperationForm m_fParentForm;

        /// <summary>
        /// OnlineMonitorManager
        /// コンストラクタ.
        /// </summary>
        public OnlineMonitorManager()
        {
            // Unknown differs from Stoping: a first StopMonitor from Unknown still hides the icon
            // and records Stoping.
            m_MonitoringState = eMonitorStatus_Unknown;
        }
        /// <summary>
        /// ~OnlineMonitorManager
        /// デストラクタ.
        /// </summary>
        ~OnlineMonitorManager()
        {
            // 未初期化または破棄済みの画面はファイナライザスレッドから操作しない.
            if (m_fParentForm != null && !m_fParentForm.IsDisposed)
            {
                // Terminate goes through StopMonitor, so monitoring is turned off if it was
                // Running and the icon is hidden unless already Stoping.
                Terminate();
            }
        }
        /// <summary>
        /// Initialize
        /// 初期化
        /// </summary>
        /// <param name="fForm"></param>
        /// <returns>処理結果</returns>
        public uint Initialize(OnlineLoggingOperationForm fForm)
        {
            m_fParentForm = fForm;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// Terminate
        /// モニタループの終了処理
        /// </summary>
        /// <returns>処理結果</returns>
        public uint Terminate()
        {
            StopMonitor();
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// StartMonitor
        /// オンラインモニタを開始する
        /// </summary>
        /// <returns></returns>
        public uint StartMonitor()
        {
            // Does nothing when already Running, so repeated starts do not call ControlMonitor
            // twice.
            if (eMonitorStatus_Running != m_MonitoringState)
            {
                // 監視中アイコンが既に表示中であれば表示更新は行わない.
                if (eMonitorStatus_Suspending != m_MonitoringState)
                {
                    // From Suspending the icon is still shown, because SuspendMonitor leaves it
                    // visible; from Stoping or Unknown it is shown here.
                    m_fParentForm.UpdateDisplayMonitorIcon(true);
                }

                // パフォーマンスモニタ開始
                m_fParentForm.ControlMonitor(true);

                // State changes only after both form calls return; if one throws, the state stays
                // as it was.
                m_MonitoringState = eMonitorStatus_Running;
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// StopMonitor
        /// オンラインモニタを停止する
        /// </summary>
        /// <returns></returns>
        public uint StopMonitor()
        {
            // Only Running has active monitoring to stop; Suspending already turned it off in
            // SuspendMonitor.
            if (eMonitorStatus_Running == m_MonitoringState) 
            {
                // パフォーマンスモニタ終了
                m_fParentForm.ControlMonitor(false);
            }

            // 監視中アイコンが既に非表示中であれば表示更新は行わない.
            if (eMonitorStatus_Stoping != m_MonitoringState) 
            { 
                m_fParentForm.UpdateDisplayMonitorIcon(false);
                // Running, Suspending and Unknown all end here as Stoping, with the icon hidden.
                m_MonitoringState = eMonitorStatus_Stoping;
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// SuspendMonitor
        /// オンラインモニタを中断する
        /// </summary>
        /// <returns></returns>
        public uint SuspendMonitor()
        {
            // Turns monitoring off but keeps the icon visible; from any other state it does
            // nothing.
            if (eMonitorStatus_Running == m_MonitoringState)
            {
                m_fParentForm.ControlMonitor(false);

                m_MonitoringState = eMonitorStatus_Suspending;
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// RestartMonitor
        ///中断されたオンラインモニタを再開する
        /// </summary>
        /// <returns></returns>
        public uint RestartMonitor()
        {
            // Only a suspended monitor restarts; from Stoping this does nothing, and StartMonitor
            // is needed after StopMonitor.
            if (eMonitorStatus_Suspending == m_MonitoringState)
            {
                // StartMonitor sees Suspending, so it skips the icon update and only calls
                // ControlMonitor(true).
                StartMonitor();
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        /// <summary>
        /// GetMonitoringStatus
        /// モニタ状態の取得
        /// </summary>
        /// <returns></returns>
        public uint GetMonitoringStatus()
        {
            return m_MonitoringState;
        }

        ///
        /// 静的メンバ変数
        ///
        public static uint eMonitorStatus_Stoping = 0;    // モニタ停止
        public static uint eMonitorStatus_Running = 1;    // モニタ実施中
        public static uint eMonitorStatus_Suspending = 2; // モニタ中断中
        /// <summary>
        /// Unknown is 0xFFFFFFFF, the largest uint, and is assigned only in the constructor.
        /// </summary>
        public static uint eMonitorStatus_Unknown = 0xFFFFFFFF;  // 不明
    }
}
