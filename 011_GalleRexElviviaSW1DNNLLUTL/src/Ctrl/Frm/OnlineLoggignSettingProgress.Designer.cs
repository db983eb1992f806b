namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 進捗状況表示画面
    /// </summary>
    public partial class OnlineLoggignSettingProgress : Form
    {
        /// <param name="disposing">parameter</param>
        protected override void Dispose( bool disposing )
        {
            // components is null unless the designer added non-control components. Child controls
            // are disposed through base.Dispose.
            if( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            resources.ApplyResources(this.pgbLogging, "pgbLogging");
            this.pgbLogging.Name = "pgbLogging";
            // 
            // txtNowSetting
            // 
            resources.ApplyResources(this.txtNowSetting, "txtNowSetting");
            this.txtNowSetting.Name = "txtNowSetting";
            // 
            // txtPersent
            // 
            resources.ApplyResources(this.txtPersent, "txtPersent");
            this.txtPersent.Name = "txtPersent";
            // 
            // txtCount
            // 
            resources.ApplyResources(this.txtCount, "txtCount");
            this.txtCount.Name = "txtCount";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OnlineLoggignSettingProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.txtPersent);
            this.Controls.Add(this.txtNowSetting);
            this.Controls.Add(this.pgbLogging);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggignSettingProgress";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;
        private ProgressBar pgbLogging;
        private Label txtNowSetting;
        private Label txtPersent;
        private Label txtCount;
        private Button btnCancel;
    }
}
