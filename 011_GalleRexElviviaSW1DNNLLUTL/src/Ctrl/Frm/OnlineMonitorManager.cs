/*
 * Tracks a monitoring state and drives the parent form's monitor control and icon through start,
 * stop, suspend and resume calls. Initialize must set the form first, since each transition calls
 * into it. Suspending turns control off but leaves the icon shown.
 */
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
	public class OnlineMonitorManager
	{
		public static uint eMonitorStatus_Stoping = 0;
		public static uint eMonitorStatus_Running = 1;
		public static uint eMonitorStatus_Suspending = 2;
		public static uint eMonitorStatus_Unknown = 0xFFFFFFFF;

		protected uint m_MonitoringState;
		protected OnlineLoggingOperationForm m_fParentForm;


		public OnlineMonitorManager()
		{
			// Unknown matches no other status, so the first StartMonitor shows the icon and the
			// first StopMonitor still hides it.
			m_MonitoringState = eMonitorStatus_Unknown;
		}

		~OnlineMonitorManager()
		{
			// The finalizer calls StopMonitor only while the parent form is set and not disposed.
			if (m_fParentForm != null && !m_fParentForm.IsDisposed)
			{
				Terminate();
			}
		}

		public uint Initialize(OnlineLoggingOperationForm fForm)
		{
			m_fParentForm = fForm;

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		public uint Terminate()
		{
			StopMonitor();

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		public uint StartMonitor()
		{
			if (eMonitorStatus_Running != m_MonitoringState)
			{
				// Coming from Suspending, the icon is already shown, so only control is switched
				// back on.
				if (eMonitorStatus_Suspending != m_MonitoringState)
				{
					m_fParentForm.UpdateDisplayMonitorIcon(true);
				}
				m_fParentForm.ControlMonitor(true);
				m_MonitoringState = eMonitorStatus_Running;
			}

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		public uint StopMonitor()
		{
			if (eMonitorStatus_Running == m_MonitoringState)
			{
				m_fParentForm.ControlMonitor(false);
			}

			// From Suspending, control is already off, so only the icon is hidden here.
			if (eMonitorStatus_Stoping != m_MonitoringState)
			{
				m_fParentForm.UpdateDisplayMonitorIcon(false);
				m_MonitoringState = eMonitorStatus_Stoping;
			}

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		public uint SuspendMonitor()
		{
			if (eMonitorStatus_Running == m_MonitoringState)
			{
				m_fParentForm.ControlMonitor(false);
				m_MonitoringState = eMonitorStatus_Suspending;
			}

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		public uint RestartMonitor()
		{
			// Only a suspended monitor resumes; a stopped one needs StartMonitor.
			if (eMonitorStatus_Suspending == m_MonitoringState)
			{
				StartMonitor();
			}

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}


		public uint GetMonitoringStatus()
		{
			return m_MonitoringState;
		}


	}
}
