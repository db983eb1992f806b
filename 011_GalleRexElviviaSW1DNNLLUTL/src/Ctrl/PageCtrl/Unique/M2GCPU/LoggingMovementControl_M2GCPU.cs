/*
 * Binds one logging setting's movement start and stop choices to two groups of radio buttons.
 * EnterPage opens an edit on the shared DataManager and shows the stored choices for the setting
 * at the current SettingIndex. LeavePage writes the checked buttons back into the same
 * LoggingIntervalData and commits. StartChange must therefore run on entry before Commit on leave,
 * with the same index in between. Every radio button reports to one handler that marks the page as
 * changed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Parts;
using GalleRex.Elvivia.SW1DNN_LLUTL.Settings.Resources.Language;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    public class LoggingMovementControl_M2GCPU : PageControl
    {
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager _commonData = DataManager.GetInstance();
            _commonData.StartChange();

            int index = _settingControl.SettingIndex;

            LoggingIntervalData data = _commonData.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // Each button is checked only when its value equals the stored one, so an unmatched
            // value leaves the whole group unchecked.
            rdoStartInitComplete.Checked = (data.LoggingMovementStart == LoggingMovementStart.LoggingMovementStart_InitComplete);
            rdoExe.Checked = (data.LoggingMovementStart == LoggingMovementStart.LoggingMovementStart_Exe);
            rdoStop.Checked = (data.LoggingMovementStart == LoggingMovementStart.LoggingMovementStart_Stop);

            rdoStopStatusMigration.Checked = (data.LoggingMovementStop == LoggingMovementStop.LoggingMovementStop_StatusMigration);
            rdoStopUser.Checked = (data.LoggingMovementStop == LoggingMovementStop.LoggingMovementStop_User);

            // Setting Checked above raises CheckedChanged, which sets _isChanged, so the flag is
            // cleared only after loading.
            _isChanged = false;
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // A cancel from the base leaves the data untouched and skips Commit.
            if (isCanceled) return;
            DataManager _commonData = DataManager.GetInstance();
            int index = _settingControl.SettingIndex;
            LoggingIntervalData data = _commonData.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // If no button in a group is checked, that field keeps its stored value.
            if (rdoStartInitComplete.Checked)
            {
                data.LoggingMovementStart = LoggingMovementStart.LoggingMovementStart_InitComplete;
            }
            if (rdoExe.Checked)
            {
                data.LoggingMovementStart = LoggingMovementStart.LoggingMovementStart_Exe;
            }
            if (rdoStop.Checked)
            {
                data.LoggingMovementStart = LoggingMovementStart.LoggingMovementStart_Stop;
            }

            if (rdoStopStatusMigration.Checked)
            {
                data.LoggingMovementStop = LoggingMovementStop.LoggingMovementStop_StatusMigration;
            }

            if (rdoStopUser.Checked)
            {
                data.LoggingMovementStop = LoggingMovementStop.LoggingMovementStop_User;
            }

            _commonData.Commit();
        }

        public LoggingMovementControl_M2GCPU()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to all five radio buttons, so any selection change flags the page, including the
        /// ones made while EnterPage loads.
        /// </summary>
        private void rdoExe_CheckedChanged(object sender, EventArgs e)
        {
            _isChanged = true;
        }

        #region Windows フォーム デザイナで生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and sizes come from the resources. Each set of radio buttons sits in
        /// its own group box, so the buttons are exclusive only within their group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingMovementControl_M2GCPU));
            this.lblLoggingMovementTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoStartInitComplete = new System.Windows.Forms.RadioButton();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.rdoExe = new System.Windows.Forms.RadioButton();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoStopUser = new System.Windows.Forms.RadioButton();
            this.rdoStopStatusMigration = new System.Windows.Forms.RadioButton();
            this.lblLoggingCompleteStop = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingMovementTitle
            // 
            resources.ApplyResources(this.lblLoggingMovementTitle, "lblLoggingMovementTitle");
            this.lblLoggingMovementTitle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblLoggingMovementTitle.Name = "lblLoggingMovementTitle";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdoStartInitComplete);
            this.groupBox1.Controls.Add(this.rdoStop);
            this.groupBox1.Controls.Add(this.rdoExe);
            this.groupBox1.Controls.Add(this.lblLoggingComplete);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoStartInitComplete
            // 
            resources.ApplyResources(this.rdoStartInitComplete, "rdoStartInitComplete");
            this.rdoStartInitComplete.Name = "rdoStartInitComplete";
            this.rdoStartInitComplete.TabStop = true;
            this.rdoStartInitComplete.UseVisualStyleBackColor = true;
            this.rdoStartInitComplete.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // rdoStop
            // 
            resources.ApplyResources(this.rdoStop, "rdoStop");
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.TabStop = true;
            this.rdoStop.UseVisualStyleBackColor = true;
            this.rdoStop.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // rdoExe
            // 
            resources.ApplyResources(this.rdoExe, "rdoExe");
            this.rdoExe.Name = "rdoExe";
            this.rdoExe.TabStop = true;
            this.rdoExe.UseVisualStyleBackColor = true;
            this.rdoExe.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // lblLoggingComplete
            // 
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdoStopUser);
            this.groupBox2.Controls.Add(this.rdoStopStatusMigration);
            this.groupBox2.Controls.Add(this.lblLoggingCompleteStop);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoStopUser
            // 
            resources.ApplyResources(this.rdoStopUser, "rdoStopUser");
            this.rdoStopUser.Name = "rdoStopUser";
            this.rdoStopUser.TabStop = true;
            this.rdoStopUser.UseVisualStyleBackColor = true;
            this.rdoStopUser.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // rdoStopStatusMigration
            // 
            resources.ApplyResources(this.rdoStopStatusMigration, "rdoStopStatusMigration");
            this.rdoStopStatusMigration.Name = "rdoStopStatusMigration";
            this.rdoStopStatusMigration.TabStop = true;
            this.rdoStopStatusMigration.UseVisualStyleBackColor = true;
            this.rdoStopStatusMigration.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // lblLoggingCompleteStop
            // 
            resources.ApplyResources(this.lblLoggingCompleteStop, "lblLoggingCompleteStop");
            this.lblLoggingCompleteStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingCompleteStop.Name = "lblLoggingCompleteStop";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingMovementTitle);
            this.Name = "LoggingMovementControl_M2GCPU";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private Label lblLoggingMovementTitle;
        private GroupBox groupBox1;
        private Label lblLoggingComplete;
        private RadioButton rdoStop;
        private RadioButton rdoExe;
        private RadioButton rdoStartInitComplete;
        private GroupBox groupBox2;
        private RadioButton rdoStopUser;
        private RadioButton rdoStopStatusMigration;
        private Label lblLoggingCompleteStop;
        #endregion
    }
}
