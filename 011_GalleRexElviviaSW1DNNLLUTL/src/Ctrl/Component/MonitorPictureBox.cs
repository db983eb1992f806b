/*
 * Animates a picture box by sliding a strip bitmap. A 200 ms timer moves m_Frame, and each tick
 * sets m_Pos to the control width times m_Frame and repaints. OnPaint then draws m_bmpMonitor
 * shifted by m_Pos, so one width-sized slice fills the control. Setting Stop halts the timer and
 * shows the still bitmap instead; clearing it resets the position and restarts. AnimeCount is
 * loaded on the next tick and counts the passes before the position holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
	/// <summary>
	/// Summary description for MonitorPictureBox.
	/// </summary>
	public class MonitorPictureBox : System.Windows.Forms.PictureBox
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// -1 means the pass counter is reloaded from m_AnimeCount on the next tick.
		/// </summary>
		private int m_AnimeCountNow = -1;

		private System.Drawing.Bitmap m_bmpMonitor = null;
		public System.Drawing.Bitmap BmpMonitor
		{
			get
			{
				return this.m_bmpMonitor;
			}
			set
			{
				this.m_bmpMonitor = value;
			}
		}
		private int m_MaxFrame = 0;
		public int MaxFrame
		{
			get
			{
				return this.m_MaxFrame;
			}
			set
			{
				this.m_MaxFrame = value;
			}
		}
		private System.Drawing.Bitmap m_bmpStoped = null;
		public System.Drawing.Bitmap BmpStoped
		{
			get
			{
				return this.m_bmpStoped;
			}
			set
			{
				this.m_bmpStoped = value;
			}
		}
		private int m_AnimeCount = 0;
		public int AnimeCount
		{
			get
			{
				return this.m_AnimeCount;
			}
			set
			{
				this.m_AnimeCount = value;
				// Resetting here makes the next tick reload the counter and restart from frame 0.
				this.m_AnimeCountNow = -1;
				this.m_Frame = 0;
			}
		}

		//MonitorPictureBox member
		private bool m_bStop = false;
		public bool Stop
		{
			get
			{
				return this.m_bStop;
			}
			set
			{
				this.m_bStop = value;
				if(this.m_bStop)
				{
					this.timer1.Stop();
					this.BackgroundImage = null;
					base.Image = this.m_bmpStoped;
				}
				else
				{
					this.m_Frame = 0;
					this.m_Pos = 0;
					this.BackgroundImage = this.m_bmpMonitor;
					base.Image = null;
					this.timer1.Start();
				}
			}
		}
		private int m_Frame = 0;
		private int m_Pos = 0;

		public MonitorPictureBox()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			//default image
			this.BackgroundImage = this.m_bmpMonitor;

			//timer default
			this.timer1.Enabled = true;
			// The timer runs from construction; BackgroundImage above is null until a bitmap is
			// assigned.
			this.timer1.Start();
			//中型機ではCPU→12.5ms/1、PC→20ms/1で取り込まれるが、CPUとの同期性より、現状のままとする。
			this.timer1.Interval = 200;	//0.2sec.default
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, so disposing it also disposes the timer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handler

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			//paint the bitmap.
			base.OnPaint(pe);

			// When stopped, the still bitmap is shown through Image, so no strip is drawn.
			if(!this.m_bStop)
			{
				if(this.m_bmpMonitor != null)
				{
					System.Drawing.Graphics g = pe.Graphics;
					g.DrawImage(this.m_bmpMonitor, (int)this.m_Pos, 0);
				}
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if(this.m_AnimeCountNow < 0)
			{
				this.m_AnimeCountNow = this.m_AnimeCount;

				//アニメーション表示する場合は、最後にブランク(空白)を表示する。
				if(this.m_MaxFrame > 0)
					this.m_AnimeCountNow++;		//ブランクを考慮して、+1する。
			}
			
			//右方向か左方向かの判定
			if(this.m_MaxFrame > 0)
			{
				// Example with MaxFrame 4 and AnimeCount 2: the counter loads 3. Frame 1 counts it
				// down to 2 and jumps to -3, and the next ticks give -2, -1 and 0. Each pass
				// repeats this until the counter reaches 0. The frame is then pinned at 0 with the
				// counter at 1, so every later tick holds offset 0.
				if((++m_Frame) > 0)		//0以下になっては、ダメ。
				{
					this.m_AnimeCountNow--;
					if(this.m_AnimeCountNow == 0)	//+1しているので、0になったとき、デクリメントした回数は人間的にみると同じ。
					{
						this.m_Frame = 0;	//初期化
						this.m_AnimeCountNow = 1;	//引き続き、アニメーション表示を有効とする。
					}
					else
					{
						//その他では、アニメーション無限に実行するため、初期化
						this.m_Frame = (-1) * (this.m_MaxFrame-1);	//次のアニメは、マイナス値から開始。
					}

					// With AnimeCount 0 the counter can fall to -1; clamping keeps it from reading
					// as a reload request.
					if(this.m_AnimeCountNow < 0)	//0より小になった場合
					{
						this.m_AnimeCountNow = 0;	//アニメ回数実行終了としたい。
					}

				}
			}
			else
			{
				// With MaxFrame 0 or below, frames run downward from 0. Reaching MaxFrame ends a
				// pass and restarts at 0. Once the count is spent, the frame is parked at MaxFrame
				// + 1 and each tick resets it there.
				if((--m_Frame) <= this.m_MaxFrame)		//0以下になっては。
				{
					this.m_AnimeCountNow--;
					if(this.m_AnimeCountNow == 0)		//+1しているので、0になったとき
					{
						this.m_Frame = this.m_MaxFrame + 1;		//次に備え初期化
						this.m_AnimeCountNow = 1;	//引き続き、アニメーション表示を有効とする。
					}
					else
					{
						this.m_Frame = 0;		//初期化
					}

					if(this.m_AnimeCountNow < 0)
					{
						this.m_AnimeCountNow = 0;	//アニメ回数実行終了としたい。
					}
				}
			}
			
			// A negative frame shifts the bitmap left, so a later slice shows.
			this.m_Pos = (int)(this.Size.Width * m_Frame);
			
			this.Invalidate();
		}

		#endregion

	}// end of class
}
