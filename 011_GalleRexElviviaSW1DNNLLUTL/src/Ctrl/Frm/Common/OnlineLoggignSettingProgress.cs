/*
 * A progress dialog that the caller drives entirely through method calls: it sets the owner,
 * title, message and progress range, value, text and style, shows or enables the cancel button,
 * and finally calls formClose. Each text or value setter calls Refresh, so the new state is
 * painted at once even while the caller keeps the UI thread busy. The cancel button only raises a
 * flag, and the caller must poll BCancel to stop its own work. With ControlBox off and WndProc
 * swallowing the system close command, the user cannot close the dialog, so formClose is the way
 * it goes away.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// オンラインプログラミングロギング設定プログレスダイアログ
    /// </summary>
    public class OnlineLoggignSettingProgress : DialogForm
    {

        /// <summary>
        /// Becomes true only in btnCancel_Click and is reset to false in the constructor; nothing
        /// in this class acts on it beyond exposing it through BCancel.
        /// </summary>
        private bool m_bCancel;
        public bool BCancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar pgbLogging;
        private System.Windows.Forms.Label txtNowSetting;
        private System.Windows.Forms.Label txtPersent;
        private System.Windows.Forms.Label txtCount;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggignSettingProgress()
        {
            InitializeComponent();

            this.Text = string.Empty;

            // 指定のラベル、テキストの初期化
            txtNowSetting.Text = string.Empty;
            txtPersent.Text = string.Empty;
            txtCount.Text = string.Empty;
            // With the default range of 0 to 100, a value passed to SetProgressValue reads
            // directly as a percentage.
            pgbLogging.Maximum = 100;// 初期最大値設定
            pgbLogging.Minimum = 0;// 初期最小値設定
            pgbLogging.Value = 0;// 初期値
            this.Refresh();

            // 初期設定
            m_bCancel = false;
        }

        #region メソッド

        /// <summary>
        /// 親画面設定
        /// </summary>
        /// <param name="f"></param>
        public void SetOwner(System.Windows.Forms.Form f)
        {
            Owner = f;
        }

        /// <summary>
        /// タイトル設定
        /// </summary>
        /// <param name="strTitle">設定内容</param>
        public void SetTitle(string strTitle)
        {
            this.Text = strTitle;
            this.Refresh();
        }

        /// <summary>
        /// メッセージ設定
        /// </summary>
        /// <param name="strMessage">設定内容</param>
        public void SetMessage(string strMessage)
        {
            txtNowSetting.Text = strMessage;
            this.Refresh();
        }

        /// <summary>
        /// プログレス値設定
        /// </summary>
        /// <param name="iValue">値</param>
        public void SetProgressValue(int iValue)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // the range must be set before the value; for example, 150 against the default 0 to
            // 100 throws before the label changes.
            pgbLogging.Value = iValue;
            // The label shows the raw value with a percent sign whatever the range is, so with a
            // maximum of 200 and a value of 50 it reads "50%"; use SetProgressText for other
            // wording.
            txtPersent.Text = string.Format("{0}%", iValue);
            this.Refresh();
        }

        /// <summary>
        /// プログレス文字設定
        /// </summary>
        /// <param name="strMessage">文字</param>
        public void SetProgressText(string strMessage)
        {
            txtPersent.Text = strMessage;
            this.Refresh();
        }

        /// <summary>
        /// プログレス目盛最大値設定
        /// </summary>
        /// <param name="iValue">目盛最大値</param>
        public void SetProgressMax(int iValue)
        {
            // Unlike the text and value setters, the range and style setters do not call Refresh.
            pgbLogging.Maximum = iValue;
        }

        /// <summary>
        /// プログレス目盛最小値設定
        /// </summary>
        /// <param name="iValue">目盛最小値</param>
        public void SetProgressMin(int iValue)
        {
            pgbLogging.Minimum = iValue;
        }

        /// <summary>
        /// プログレス進捗状態を表示スタイル設定
        /// </summary>
        public void SetProgressStyle(System.Windows.Forms.ProgressBarStyle style)
        {
            pgbLogging.Style = style;
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        public void formClose()
        {
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only records the request and leaves the dialog open; the caller sees it through
            // BCancel and closes the dialog with formClose.
            m_bCancel = true;
        }

        /// <summary>
        /// キャンセルの有効化
        /// </summary>
        public void SetCancelFunc(
            bool bVisible,
            bool bEnable
            )
        {
            // Visible and Enabled are set separately, so the button can be shown but greyed out.
            btnCancel.Visible = bVisible;
            btnCancel.Enabled = bEnable;
        }

        /// <summary>
        /// X ボタンを禁止する
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x112;
            const int SC_CLOSE = 0xF060;

            // Dropping WM_SYSCOMMAND with SC_CLOSE blocks Alt+F4 and the system-menu Close, while
            // every other message, including other system commands such as move, still reaches the
            // base handler.
            if ((m.Msg == WM_SYSCOMMAND) &&
                (m.WParam.ToInt32() == SC_CLOSE))
            {
                // X ボタンを無効化

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the form's resources; ControlBox false hides the title-bar
        /// buttons, and btnCancel.Click is the only event wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggignSettingProgress));
            this.pgbLogging = new System.Windows.Forms.ProgressBar();
            this.txtNowSetting = new System.Windows.Forms.Label();
            this.txtPersent = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pgbLogging
            // 
            this.pgbLogging.AccessibleDescription = null;
            this.pgbLogging.AccessibleName = null;
            resources.ApplyResources(this.pgbLogging, "pgbLogging");
            this.pgbLogging.BackgroundImage = null;
            this.pgbLogging.Font = null;
            this.pgbLogging.Name = "pgbLogging";
            // 
            // txtNowSetting
            // 
            this.txtNowSetting.AccessibleDescription = null;
            this.txtNowSetting.AccessibleName = null;
            resources.ApplyResources(this.txtNowSetting, "txtNowSetting");
            this.txtNowSetting.Font = null;
            this.txtNowSetting.Name = "txtNowSetting";
            // 
            // txtPersent
            // 
            this.txtPersent.AccessibleDescription = null;
            this.txtPersent.AccessibleName = null;
            resources.ApplyResources(this.txtPersent, "txtPersent");
            this.txtPersent.Font = null;
            this.txtPersent.Name = "txtPersent";
            // 
            // txtCount
            // 
            this.txtCount.AccessibleDescription = null;
            this.txtCount.AccessibleName = null;
            resources.ApplyResources(this.txtCount, "txtCount");
            this.txtCount.Font = null;
            this.txtCount.Name = "txtCount";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OnlineLoggignSettingProgress
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.txtPersent);
            this.Controls.Add(this.txtNowSetting);
            this.Controls.Add(this.pgbLogging);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggignSettingProgress";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
