using System;
using System.Threading;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
	/// <summary>
	/// 進捗表示ダイアログ
	/// </summary>
	public class CtrlProgressDlg : IDisposable
	{
        /// <summary>
        /// Volatile because the dialog thread assigns this field while the calling thread reads it
        /// in the setters, GetCansel, Close and Dispose.
        /// </summary>
        private volatile OnlineLoggignSettingProgress form;
		private ManualResetEvent startEvent;
		private bool showed;
        private Form ownerForm;
		private Thread thread;
        private bool m_bBtnCancelVisible;
        private bool m_bBtnCancelEnable;

		public string Title
		{
			get { return this.m_strTitle; }
			set
			{
				this.m_strTitle = value;
				// Before Show, or after the dialog closes, only the backing field changes; Run
				// copies all backing fields onto the form when it starts.
				if ((this.form != null) && !this.form.IsDisposed)
				{
					// Invoke blocks the caller until the dialog thread has applied the change,
					// because form controls may only be touched from the thread that created them.
					this.form.Invoke( new MethodInvoker(this.SetTitle) );
				}
			}
		}

		public int Minimum
		{
			get { return this.m_iProgressMin; }
			set
			{
				this.m_iProgressMin = value;
				if ((this.form != null) && !this.form.IsDisposed)
				{
					this.form.Invoke(new MethodInvoker(this.SetProgressMinimum));
				}
			}
		}

		public int Maximum
		{
			get { return this.m_iProgressMax; }
			set
			{
				this.m_iProgressMax = value;
				if ((this.form != null) && !this.form.IsDisposed)
				{
                    this.form.Invoke(new MethodInvoker(this.SetProgressMaximun));
				}
			}
		}

		public int Value
		{
			get { return this.m_iProgressValue; }
			set
			{
				this.m_iProgressValue = value;
				if ((this.form != null) && !this.form.IsDisposed)
				{
                    this.form.Invoke(new MethodInvoker(this.SetProgressValue));
				}
			}
		}
		
		public string Message
		{
			get { return this.m_strMessage; }
			set
			{
				this.m_strMessage = value;
				if ((this.form != null) && !this.form.IsDisposed)
				{
                    this.form.Invoke(new MethodInvoker(this.SetMessage));
				}
			}
		}

		public ProgressBarStyle Style
		{
			get { return this.m_style; }
			set
			{
				this.m_style = value;
				if ((this.form != null) && !this.form.IsDisposed)
				{
                    this.form.Invoke(new MethodInvoker(this.SetProgressStyle));
				}
			}
		}

		public void Show(Form owner,bool bCansel)
		{
			this.m_bBtnCancelVisible = bCansel;
            this.m_bBtnCancelEnable = true;
			owner.Activate();
			this.Show(owner);
		}
        public void Show(Form owner, bool bCansel,bool bCanselEnable)
        {
            this.m_bBtnCancelVisible = bCansel;
            this.m_bBtnCancelEnable = bCanselEnable;

            owner.Activate();
            this.Show(owner);
        }
        /// <summary>
        /// A second call throws, even after Close, so each instance shows its dialog at most once.
        /// </summary>
        public void Show(Form owner)
        {
            if (this.showed)
            {
                throw new Exception(Resources.CtrlProgressException);
            }
            this.showed = true;
            if (owner != null)
            {
                owner.Refresh();
            }
            this.startEvent = new ManualResetEvent(false);
            this.ownerForm = owner;
			if (owner != null)
			{
				owner.Activate();
			}
            // Mono's X11 driver shares one display connection among UI threads: a second thread's loop can take
            // the events the caller's thread waits for and hang it. Off Windows a dialog with no Cancel button
            // is shown on the caller's thread.
            if (Environment.OSVersion.Platform == PlatformID.Unix && !this.m_bBtnCancelVisible)
            {
                this.Run();
                return;
            }
            // The dialog runs its own message loop on a separate STA thread so the caller can keep
            // working and update progress. It is a background thread so it never keeps the process
            // alive.
            this.thread = new Thread(new ThreadStart(this.Run));
            this.thread.IsBackground = true;
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();
            // Blocks until the dialog is first shown, so later property setters and Close find
            // a live form.
            this.startEvent.WaitOne();
		}

        public void Show()
        {
            this.Show((Form)null);
        }

		/// <summary>
		/// Returns false until the dialog thread has created the form.
		/// </summary>
		public bool GetCansel()
		{
			bool bRet = false;
			if (this.form != null)
			{
				bRet = this.form.BCancel;
			}
			return bRet;
		}

        private void Run()
		{
			// The UI culture is per thread, so the new thread needs the application's culture for
			// localized resources; the old value is put back after the dialog closes.
			System.Globalization.CultureInfo backupCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);

            this.form = new OnlineLoggignSettingProgress();

			this.form.Text = this.m_strTitle;
            this.form.Activated += new EventHandler(this.form_Activated);
            // Without a window manager (Xvfb under Mono) no activation comes, so the first showing also signals.
            this.form.Shown += new EventHandler(this.form_Activated);
			this.form.SetProgressMin(this.m_iProgressMin);
			this.form.SetProgressMax(this.m_iProgressMax);
            this.form.SetCancelFunc(this.m_bBtnCancelVisible, this.m_bBtnCancelEnable);
            // In marquee style the progress text is blanked and the initial value is not applied.
            if (this.m_style == ProgressBarStyle.Marquee)
            {
                this.form.SetProgressText("");
            }
            else
            {
                this.form.SetProgressValue(this.m_iProgressValue);
            }
			this.form.SetMessage(this.m_strMessage);
			this.form.SetProgressStyle(this.m_style);

			if (this.ownerForm != null)
            {
                this.form.StartPosition = FormStartPosition.Manual;
                // Centres the dialog over the owner. For example, an owner 800 wide at Left 100
                // and a dialog 300 wide give Left = 100 + 250 = 350.
                this.form.Left = this.ownerForm.Left + ((this.ownerForm.Width - this.form.Width) / 2);
                this.form.Top = this.ownerForm.Top + ((this.ownerForm.Height - this.form.Height) / 2);
            }
            
            
            // Blocks this thread until the dialog is closed, then disposes the form on the same
            // thread that created it.
            if (this.thread == null)
            {
                this.form.Show();
                this.form.Refresh();
                System.Threading.Thread.CurrentThread.CurrentUICulture = backupCulture;
                return;
            }
            this.form.ShowDialog();

			System.Threading.Thread.CurrentThread.CurrentUICulture = backupCulture;

            this.form.Dispose();
		}

		public void Close()
		{
			if ((this.form != null) && !this.form.IsDisposed)
			{
				// Close must run on the form's thread. The loop then waits until the form is disposed
				// (by Run, or by CloseForm on the caller's thread), so focus returns to the owner only
				// after the dialog is gone.
				this.form.Invoke(new MethodInvoker(this.CloseForm));
				while (!this.form.IsDisposed)
				{
					Thread.Sleep(1);
				}
			}
			// Activates the owner even if the dialog was never shown.
			if (ownerForm != null)
			{
				ownerForm.Activate();
			}
		}

        public void Dispose()
        {
            if ((this.form != null) && !this.form.IsDisposed)
            {
                // On the dialog thread closed, not disposed, so the modal loop ends as it should and
                // gives the other windows back (Mono leaves them disabled otherwise); Run then
                // disposes the form. See CloseForm.
                this.form.Invoke(new MethodInvoker(this.CloseForm));
                while (!this.form.IsDisposed)
                {
                    Thread.Sleep(1);
                }
            }
        }

		/// <summary>
		/// Closes the form. Mono may leave the close request undone (for example while an open drop-down list
		/// holds the mouse); the form is then ended here, so that the waits in Close and Dispose end: hidden on the
		/// dialog thread, which ends its modal loop (Run disposes it), or disposed when shown on the caller's thread.
		/// </summary>
		private void CloseForm()
		{
			this.form.Close();
			if (this.thread != null)
			{
				this.form.Hide();
			}
			else if (!this.form.IsDisposed)
			{
				this.form.Dispose();
			}
		}

		private void SetProgressValue()
		{
            if ((this.form != null) && !this.form.IsDisposed)
			{
                this.form.SetProgressValue(this.m_iProgressValue);
			}
		}

		private void SetMessage()
		{
            if ((this.form != null) && !this.form.IsDisposed)
			{
                this.form.SetMessage(this.m_strMessage);
			}
		}

		private void SetTitle()
		{
            if ((this.form != null) && !this.form.IsDisposed)
			{
                this.form.SetTitle(this.m_strTitle);
			}
		}

		private void SetProgressMaximun()
		{
            if ((this.form != null) && !this.form.IsDisposed)
			{
                this.form.SetProgressMax(this.m_iProgressMax);
			}
		}

		private void SetProgressMinimum()
		{
            if ((this.form != null) && !this.form.IsDisposed)
			{
                this.form.SetProgressMin(this.m_iProgressMin);
			}
		}

        private void SetProgressStyle()
        {
            if ((this.form != null) && !this.form.IsDisposed)
            {
                this.form.SetProgressStyle(this.m_style);
            }
        }

		private volatile string m_strTitle = "";
		private volatile int m_iProgressMin;
		private volatile int m_iProgressMax = 100;
		private volatile int m_iProgressValue = 0;
		private volatile string m_strMessage = "";
		private volatile ProgressBarStyle m_style;

		/// <summary>
		/// Unsubscribes on first activation or showing (activation needs a window manager under X) so the
		/// start event is signalled only once.
		/// </summary>
		private void form_Activated(object sender, EventArgs e)
		{
            this.form.Activated -= new EventHandler(this.form_Activated);
            this.form.Shown -= new EventHandler(this.form_Activated);
			this.startEvent.Set();
		}
	}
}
