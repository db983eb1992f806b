using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
	partial class LoggingControl
	{
		
		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingControl));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPageLoggingComplete = new System.Windows.Forms.TabPage();
            this.ctrlLoggingComplete = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingCompleteControl();
            this.tabPageLoggingSave = new System.Windows.Forms.TabPage();
            this.ctrlLoggingSave = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingSaveControl();
            this.tabPageLoggingCsv = new System.Windows.Forms.TabPage();
            this.ctrlLoggingCsv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingCsvControl();
            this.tabPageLoggingLine = new System.Windows.Forms.TabPage();
            this.ctrlLoggingLine = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingLineControl();
            this.tabPageLoggingTrigger = new System.Windows.Forms.TabPage();
            this.ctrlLoggingTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingTriggerControl();
            this.tabPageLoggingData = new System.Windows.Forms.TabPage();
            this.ctrlLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingDataControl();
            this.tabPageLoggingInterval = new System.Windows.Forms.TabPage();
            this.ctrlLoggingInterval = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingIntervalControl();
            this.tabPageLoggingType = new System.Windows.Forms.TabPage();
            this.ctrlLoggingType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingTypeControl();
            this.tabPages = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl();
            this.tabPageLoggingForward = new System.Windows.Forms.TabPage();
            this.ctrlLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingForwardSettingControl();
            this.tabPageLoggingMovement = new System.Windows.Forms.TabPage();
            this.ctrlLoggingMovement = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingMovementControl();
            this.lblSettingTitle = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.SettingTitleLabel();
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
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabPageLoggingComplete
            // 
            this.tabPageLoggingComplete.AccessibleDescription = null;
            this.tabPageLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingComplete, "tabPageLoggingComplete");
            this.tabPageLoggingComplete.BackgroundImage = null;
            this.tabPageLoggingComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingComplete.Controls.Add(this.ctrlLoggingComplete);
            this.tabPageLoggingComplete.Font = null;
            this.tabPageLoggingComplete.Name = "tabPageLoggingComplete";
            this.tabPageLoggingComplete.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingComplete
            // 
            this.ctrlLoggingComplete.AccessibleDescription = null;
            this.ctrlLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingComplete, "ctrlLoggingComplete");
            this.ctrlLoggingComplete.BackgroundImage = null;
            this.ctrlLoggingComplete.Name = "ctrlLoggingComplete";
            // 
            // tabPageLoggingSave
            // 
            this.tabPageLoggingSave.AccessibleDescription = null;
            this.tabPageLoggingSave.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingSave, "tabPageLoggingSave");
            this.tabPageLoggingSave.BackgroundImage = null;
            this.tabPageLoggingSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingSave.Controls.Add(this.ctrlLoggingSave);
            this.tabPageLoggingSave.Font = null;
            this.tabPageLoggingSave.Name = "tabPageLoggingSave";
            this.tabPageLoggingSave.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingSave
            // 
            this.ctrlLoggingSave.AccessibleDescription = null;
            this.ctrlLoggingSave.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingSave, "ctrlLoggingSave");
            this.ctrlLoggingSave.BackgroundImage = null;
            this.ctrlLoggingSave.Name = "ctrlLoggingSave";
            // 
            // tabPageLoggingCsv
            // 
            this.tabPageLoggingCsv.AccessibleDescription = null;
            this.tabPageLoggingCsv.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingCsv, "tabPageLoggingCsv");
            this.tabPageLoggingCsv.BackgroundImage = null;
            this.tabPageLoggingCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingCsv.Controls.Add(this.ctrlLoggingCsv);
            this.tabPageLoggingCsv.Font = null;
            this.tabPageLoggingCsv.Name = "tabPageLoggingCsv";
            this.tabPageLoggingCsv.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingCsv
            // 
            this.ctrlLoggingCsv.AccessibleDescription = null;
            this.ctrlLoggingCsv.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingCsv, "ctrlLoggingCsv");
            this.ctrlLoggingCsv.BackgroundImage = null;
            this.ctrlLoggingCsv.Name = "ctrlLoggingCsv";
            // 
            // tabPageLoggingLine
            // 
            this.tabPageLoggingLine.AccessibleDescription = null;
            this.tabPageLoggingLine.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingLine, "tabPageLoggingLine");
            this.tabPageLoggingLine.BackgroundImage = null;
            this.tabPageLoggingLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingLine.Controls.Add(this.ctrlLoggingLine);
            this.tabPageLoggingLine.Font = null;
            this.tabPageLoggingLine.Name = "tabPageLoggingLine";
            this.tabPageLoggingLine.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingLine
            // 
            this.ctrlLoggingLine.AccessibleDescription = null;
            this.ctrlLoggingLine.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingLine, "ctrlLoggingLine");
            this.ctrlLoggingLine.BackgroundImage = null;
            this.ctrlLoggingLine.Name = "ctrlLoggingLine";
            // 
            // tabPageLoggingTrigger
            // 
            this.tabPageLoggingTrigger.AccessibleDescription = null;
            this.tabPageLoggingTrigger.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingTrigger, "tabPageLoggingTrigger");
            this.tabPageLoggingTrigger.BackgroundImage = null;
            this.tabPageLoggingTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingTrigger.Controls.Add(this.ctrlLoggingTrigger);
            this.tabPageLoggingTrigger.Font = null;
            this.tabPageLoggingTrigger.Name = "tabPageLoggingTrigger";
            this.tabPageLoggingTrigger.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingTrigger
            // 
            this.ctrlLoggingTrigger.AccessibleDescription = null;
            this.ctrlLoggingTrigger.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingTrigger, "ctrlLoggingTrigger");
            this.ctrlLoggingTrigger.BackgroundImage = null;
            this.ctrlLoggingTrigger.Name = "ctrlLoggingTrigger";
            // 
            // tabPageLoggingData
            // 
            this.tabPageLoggingData.AccessibleDescription = null;
            this.tabPageLoggingData.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingData, "tabPageLoggingData");
            this.tabPageLoggingData.BackgroundImage = null;
            this.tabPageLoggingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingData.Controls.Add(this.ctrlLoggingData);
            this.tabPageLoggingData.Font = null;
            this.tabPageLoggingData.Name = "tabPageLoggingData";
            this.tabPageLoggingData.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingData
            // 
            this.ctrlLoggingData.AccessibleDescription = null;
            this.ctrlLoggingData.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingData, "ctrlLoggingData");
            this.ctrlLoggingData.BackgroundImage = null;
            this.ctrlLoggingData.Name = "ctrlLoggingData";
            // 
            // tabPageLoggingInterval
            // 
            this.tabPageLoggingInterval.AccessibleDescription = null;
            this.tabPageLoggingInterval.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingInterval, "tabPageLoggingInterval");
            this.tabPageLoggingInterval.BackgroundImage = null;
            this.tabPageLoggingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingInterval.Controls.Add(this.ctrlLoggingInterval);
            this.tabPageLoggingInterval.Font = null;
            this.tabPageLoggingInterval.Name = "tabPageLoggingInterval";
            this.tabPageLoggingInterval.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingInterval
            // 
            this.ctrlLoggingInterval.AccessibleDescription = null;
            this.ctrlLoggingInterval.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingInterval, "ctrlLoggingInterval");
            this.ctrlLoggingInterval.BackgroundImage = null;
            this.ctrlLoggingInterval.Name = "ctrlLoggingInterval";
            // 
            // tabPageLoggingType
            // 
            this.tabPageLoggingType.AccessibleDescription = null;
            this.tabPageLoggingType.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingType, "tabPageLoggingType");
            this.tabPageLoggingType.BackgroundImage = null;
            this.tabPageLoggingType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingType.Controls.Add(this.ctrlLoggingType);
            this.tabPageLoggingType.Font = null;
            this.tabPageLoggingType.Name = "tabPageLoggingType";
            this.tabPageLoggingType.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingType
            // 
            this.ctrlLoggingType.AccessibleDescription = null;
            this.ctrlLoggingType.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingType, "ctrlLoggingType");
            this.ctrlLoggingType.BackgroundImage = null;
            this.ctrlLoggingType.Name = "ctrlLoggingType";
            this.ctrlLoggingType.LoggingTypeChanged += new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingTypeControl.LoggingTypeEventHandler(this.ctrlLoggingType_LoggingTypeChanged);
            // 
            // tabPages
            // 
            this.tabPages.AccessibleDescription = null;
            this.tabPages.AccessibleName = null;
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.BackgroundImage = null;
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
            this.tabPages.Font = null;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.TabStop = false;
            this.tabPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabPages_DrawItem);
            this.tabPages.Enter += new System.EventHandler(this.tabPages_Enter);
            // 
            // tabPageLoggingForward
            // 
            this.tabPageLoggingForward.AccessibleDescription = null;
            this.tabPageLoggingForward.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingForward, "tabPageLoggingForward");
            this.tabPageLoggingForward.BackgroundImage = null;
            this.tabPageLoggingForward.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingForward.Controls.Add(this.ctrlLoggingForwardSetting);
            this.tabPageLoggingForward.Font = null;
            this.tabPageLoggingForward.Name = "tabPageLoggingForward";
            this.tabPageLoggingForward.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingForwardSetting
            // 
            this.ctrlLoggingForwardSetting.AccessibleDescription = null;
            this.ctrlLoggingForwardSetting.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingForwardSetting, "ctrlLoggingForwardSetting");
            this.ctrlLoggingForwardSetting.BackgroundImage = null;
            this.ctrlLoggingForwardSetting.Name = "ctrlLoggingForwardSetting";
            // 
            // tabPageLoggingMovement
            // 
            this.tabPageLoggingMovement.AccessibleDescription = null;
            this.tabPageLoggingMovement.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingMovement, "tabPageLoggingMovement");
            this.tabPageLoggingMovement.BackgroundImage = null;
            this.tabPageLoggingMovement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingMovement.Controls.Add(this.ctrlLoggingMovement);
            this.tabPageLoggingMovement.Font = null;
            this.tabPageLoggingMovement.Name = "tabPageLoggingMovement";
            this.tabPageLoggingMovement.UseVisualStyleBackColor = true;
            // 
            // ctrlLoggingMovement
            // 
            this.ctrlLoggingMovement.AccessibleDescription = null;
            this.ctrlLoggingMovement.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingMovement, "ctrlLoggingMovement");
            this.ctrlLoggingMovement.BackgroundImage = null;
            this.ctrlLoggingMovement.Font = null;
            this.ctrlLoggingMovement.Name = "ctrlLoggingMovement";
            // 
            // lblSettingTitle
            // 
            this.lblSettingTitle.AccessibleDescription = null;
            this.lblSettingTitle.AccessibleName = null;
            resources.ApplyResources(this.lblSettingTitle, "lblSettingTitle");
            this.lblSettingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingTitle.ForeColor = System.Drawing.Color.White;
            this.lblSettingTitle.Name = "lblSettingTitle";
            // 
            // LoggingControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblSettingTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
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
        private Button btnCancel;
        private Button btnBack;
        private Button btnNext;
        private Button btnOk;
        private TabPage tabPageLoggingComplete;
        private TabPage tabPageLoggingSave;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingSaveControl ctrlLoggingSave;
        private TabPage tabPageLoggingCsv;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingCsvControl ctrlLoggingCsv;
        private TabPage tabPageLoggingLine;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingLineControl ctrlLoggingLine;
        private TabPage tabPageLoggingTrigger;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingTriggerControl ctrlLoggingTrigger;
        private TabPage tabPageLoggingData;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingDataControl ctrlLoggingData;
        private TabPage tabPageLoggingInterval;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingIntervalControl ctrlLoggingInterval;
        private TabPage tabPageLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingTypeControl ctrlLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl tabPages;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingCompleteControl ctrlLoggingComplete;
        private SettingTitleLabel lblSettingTitle;
        private TabPage tabPageLoggingMovement;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingMovementControl ctrlLoggingMovement;
        private TabPage tabPageLoggingForward;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.LoggingForwardSettingControl ctrlLoggingForwardSetting;
    }
}
