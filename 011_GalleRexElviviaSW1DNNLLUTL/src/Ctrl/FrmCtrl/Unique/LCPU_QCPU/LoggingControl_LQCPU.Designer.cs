namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    partial class LoggingControl_LQCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingControl_LQCPU));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPageLoggingComplete = new System.Windows.Forms.TabPage();
            this.ctrlLoggingComplete = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingCompleteControl_LQCPU();
            this.tabPageLoggingSave = new System.Windows.Forms.TabPage();
            this.ctrlLoggingSave = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingSaveControl_LQCPU();
            this.tabPageLoggingCsv = new System.Windows.Forms.TabPage();
            this.ctrlLoggingCsv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingCsvControl_LQCPU();
            this.tabPageLoggingLine = new System.Windows.Forms.TabPage();
            this.ctrlLoggingLine = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingLineControl_LQCPU();
            this.tabPageLoggingTrigger = new System.Windows.Forms.TabPage();
            this.ctrlLoggingTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingTriggerControl_LQCPU();
            this.tabPageLoggingData = new System.Windows.Forms.TabPage();
            this.ctrlLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingDataControl_LQCPU();
            this.tabPageLoggingInterval = new System.Windows.Forms.TabPage();
            this.ctrlLoggingInterval = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingIntervalControl_LQCPU();
            this.tabPageLoggingType = new System.Windows.Forms.TabPage();
            this.ctrlLoggingType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingTypeControl_LQCPU();
            this.tabPages = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl();
            this.tabPageLoggingForward = new System.Windows.Forms.TabPage();
            this.ctrlLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingForwardSettingControl_LQCPU();
            this.tabPageLoggingMovement = new System.Windows.Forms.TabPage();
            this.ctrlLoggingMovement = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingMovementControl_LQCPU();
            this.lblSettingTitle = new SettingTitleLabel();
            this.tabPageLoggingComplete.SuspendLayout();
            this.tabPageLoggingSave.SuspendLayout();
            this.tabPageLoggingCsv.SuspendLayout();
            this.tabPageLoggingLine.SuspendLayout();
            this.tabPageLoggingTrigger.SuspendLayout();
            this.tabPageLoggingData.SuspendLayout();
            this.tabPageLoggingInterval.SuspendLayout();
            this.tabPageLoggingType.SuspendLayout();
            this.tabPages.SuspendLayout();
            this.tabPageLoggingForward.SuspendLayout();
            this.tabPageLoggingMovement.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabPageLoggingComplete
            // 
            this.tabPageLoggingComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingComplete.Controls.Add(this.ctrlLoggingComplete);
            resources.ApplyResources(this.tabPageLoggingComplete, "tabPageLoggingComplete");
            this.tabPageLoggingComplete.Name = "tabPageLoggingComplete";
            this.tabPageLoggingComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingComplete
            // 
            resources.ApplyResources(this.ctrlLoggingComplete, "ctrlLoggingComplete");
            this.ctrlLoggingComplete.Name = "ctrlLoggingComplete";
            // 
            // tabPageLoggingSave
            // 
            this.tabPageLoggingSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingSave.Controls.Add(this.ctrlLoggingSave);
            resources.ApplyResources(this.tabPageLoggingSave, "tabPageLoggingSave");
            this.tabPageLoggingSave.Name = "tabPageLoggingSave";
            this.tabPageLoggingSave.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingSave
            // 
            resources.ApplyResources(this.ctrlLoggingSave, "ctrlLoggingSave");
            this.ctrlLoggingSave.Name = "ctrlLoggingSave";
            // 
            // tabPageLoggingCsv
            // 
            this.tabPageLoggingCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingCsv.Controls.Add(this.ctrlLoggingCsv);
            resources.ApplyResources(this.tabPageLoggingCsv, "tabPageLoggingCsv");
            this.tabPageLoggingCsv.Name = "tabPageLoggingCsv";
            this.tabPageLoggingCsv.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingCsv
            // 
            resources.ApplyResources(this.ctrlLoggingCsv, "ctrlLoggingCsv");
            this.ctrlLoggingCsv.Name = "ctrlLoggingCsv";
            // 
            // tabPageLoggingLine
            // 
            this.tabPageLoggingLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingLine.Controls.Add(this.ctrlLoggingLine);
            resources.ApplyResources(this.tabPageLoggingLine, "tabPageLoggingLine");
            this.tabPageLoggingLine.Name = "tabPageLoggingLine";
            this.tabPageLoggingLine.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingLine
            // 
            resources.ApplyResources(this.ctrlLoggingLine, "ctrlLoggingLine");
            this.ctrlLoggingLine.Name = "ctrlLoggingLine";
            // 
            // tabPageLoggingTrigger
            // 
            this.tabPageLoggingTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingTrigger.Controls.Add(this.ctrlLoggingTrigger);
            resources.ApplyResources(this.tabPageLoggingTrigger, "tabPageLoggingTrigger");
            this.tabPageLoggingTrigger.Name = "tabPageLoggingTrigger";
            this.tabPageLoggingTrigger.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingTrigger
            // 
            resources.ApplyResources(this.ctrlLoggingTrigger, "ctrlLoggingTrigger");
            this.ctrlLoggingTrigger.Name = "ctrlLoggingTrigger";
            // 
            // tabPageLoggingData
            // 
            this.tabPageLoggingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingData.Controls.Add(this.ctrlLoggingData);
            resources.ApplyResources(this.tabPageLoggingData, "tabPageLoggingData");
            this.tabPageLoggingData.Name = "tabPageLoggingData";
            this.tabPageLoggingData.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingData
            // 
            resources.ApplyResources(this.ctrlLoggingData, "ctrlLoggingData");
            this.ctrlLoggingData.Name = "ctrlLoggingData";
            // 
            // tabPageLoggingInterval
            // 
            this.tabPageLoggingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingInterval.Controls.Add(this.ctrlLoggingInterval);
            resources.ApplyResources(this.tabPageLoggingInterval, "tabPageLoggingInterval");
            this.tabPageLoggingInterval.Name = "tabPageLoggingInterval";
            this.tabPageLoggingInterval.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingInterval
            // 
            resources.ApplyResources(this.ctrlLoggingInterval, "ctrlLoggingInterval");
            this.ctrlLoggingInterval.Name = "ctrlLoggingInterval";
            // 
            // tabPageLoggingType
            // 
            this.tabPageLoggingType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingType.Controls.Add(this.ctrlLoggingType);
            resources.ApplyResources(this.tabPageLoggingType, "tabPageLoggingType");
            this.tabPageLoggingType.Name = "tabPageLoggingType";
            this.tabPageLoggingType.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingType
            // 
            resources.ApplyResources(this.ctrlLoggingType, "ctrlLoggingType");
            this.ctrlLoggingType.Name = "ctrlLoggingType";
            this.ctrlLoggingType.LoggingTypeChanged += new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingTypeControl_LQCPU.LoggingTypeEventHandler(this.ctrlLoggingType_LoggingTypeChanged);
            // 
            // tabPages
            // 
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageLoggingType);
            this.tabPages.Controls.Add(this.tabPageLoggingInterval);
            this.tabPages.Controls.Add(this.tabPageLoggingData);
            this.tabPages.Controls.Add(this.tabPageLoggingTrigger);
            this.tabPages.Controls.Add(this.tabPageLoggingLine);
            this.tabPages.Controls.Add(this.tabPageLoggingCsv);
            this.tabPages.Controls.Add(this.tabPageLoggingSave);
            this.tabPages.Controls.Add(this.tabPageLoggingForward);
            this.tabPages.Controls.Add(this.tabPageLoggingComplete);
            this.tabPages.Controls.Add(this.tabPageLoggingMovement);
            this.tabPages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.TabStop = false;
            this.tabPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabPages_DrawItem);
            this.tabPages.Enter += new System.EventHandler(this.tabPages_Enter);
            // 
            // tabPageLoggingForward
            // 
            this.tabPageLoggingForward.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingForward.Controls.Add(this.ctrlLoggingForwardSetting);
            resources.ApplyResources(this.tabPageLoggingForward, "tabPageLoggingForward");
            this.tabPageLoggingForward.Name = "tabPageLoggingForward";
            this.tabPageLoggingForward.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingForwardSetting
            // 
            resources.ApplyResources(this.ctrlLoggingForwardSetting, "ctrlLoggingForwardSetting");
            this.ctrlLoggingForwardSetting.Name = "ctrlLoggingForwardSetting";
            // 
            // tabPageLoggingMovement
            // 
            this.tabPageLoggingMovement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingMovement.Controls.Add(this.ctrlLoggingMovement);
            resources.ApplyResources(this.tabPageLoggingMovement, "tabPageLoggingMovement");
            this.tabPageLoggingMovement.Name = "tabPageLoggingMovement";
            this.tabPageLoggingMovement.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingMovement
            // 
            resources.ApplyResources(this.ctrlLoggingMovement, "ctrlLoggingMovement");
            this.ctrlLoggingMovement.Name = "ctrlLoggingMovement";
            // 
            // lblSettingTitle
            // 
            this.lblSettingTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSettingTitle, "lblSettingTitle");
            this.lblSettingTitle.ForeColor = System.Drawing.Color.White;
            this.lblSettingTitle.Name = "lblSettingTitle";
            // 
            // LoggingControl_LQCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSettingTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingControl";
            this.tabPageLoggingComplete.ResumeLayout(false);
            this.tabPageLoggingSave.ResumeLayout(false);
            this.tabPageLoggingCsv.ResumeLayout(false);
            this.tabPageLoggingLine.ResumeLayout(false);
            this.tabPageLoggingTrigger.ResumeLayout(false);
            this.tabPageLoggingData.ResumeLayout(false);
            this.tabPageLoggingInterval.ResumeLayout(false);
            this.tabPageLoggingType.ResumeLayout(false);
            this.tabPages.ResumeLayout(false);
            this.tabPageLoggingForward.ResumeLayout(false);
            this.tabPageLoggingMovement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabPageLoggingComplete;
        private System.Windows.Forms.TabPage tabPageLoggingSave;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingSaveControl_LQCPU ctrlLoggingSave;
        private System.Windows.Forms.TabPage tabPageLoggingCsv;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingCsvControl_LQCPU ctrlLoggingCsv;
        private System.Windows.Forms.TabPage tabPageLoggingLine;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingLineControl_LQCPU ctrlLoggingLine;
        private System.Windows.Forms.TabPage tabPageLoggingTrigger;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingTriggerControl_LQCPU ctrlLoggingTrigger;
        private System.Windows.Forms.TabPage tabPageLoggingData;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingDataControl_LQCPU ctrlLoggingData;
        private System.Windows.Forms.TabPage tabPageLoggingInterval;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingIntervalControl_LQCPU ctrlLoggingInterval;
        private System.Windows.Forms.TabPage tabPageLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingTypeControl_LQCPU ctrlLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl tabPages;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingCompleteControl_LQCPU ctrlLoggingComplete;
        private SettingTitleLabel lblSettingTitle;
        private System.Windows.Forms.TabPage tabPageLoggingMovement;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingMovementControl_LQCPU ctrlLoggingMovement;
        private System.Windows.Forms.TabPage tabPageLoggingForward;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingForwardSettingControl_LQCPU ctrlLoggingForwardSetting;
    }
}
