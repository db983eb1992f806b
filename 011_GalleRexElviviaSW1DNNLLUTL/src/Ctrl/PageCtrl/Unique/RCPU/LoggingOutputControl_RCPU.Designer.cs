namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingOutputControl_RCPU
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingOutputControl_RCPU));
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.chkTriggerOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDateOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblIndex = new System.Windows.Forms.Label();
            this.grpDeviceComment = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceCommentFileName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceCommentFileNameTextBoxRCPU();
            this.lblDeviceCommentNumber = new System.Windows.Forms.Label();
            this.lblDeviceCommentNumberUnit = new System.Windows.Forms.Label();
            this.txtDeviceCommentNumber = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.cmbDeviceCommentDriveNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDeviceCommentFileName = new System.Windows.Forms.Label();
            this.lblDeviceCommentDriveNo = new System.Windows.Forms.Label();
            this.lblDeviceComment = new System.Windows.Forms.Label();
            this.chkDeviceCommentOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.chkDataCollectionIntervalOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblDataCollectionInterval = new System.Windows.Forms.Label();
            this.chkProgramNameOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblProgramName = new System.Windows.Forms.Label();
            this.chkStepNoOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblStepNo = new System.Windows.Forms.Label();
            this.grpIndex = new System.Windows.Forms.GroupBox();
            this.chkIndexOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDataCollectionInterval = new System.Windows.Forms.GroupBox();
            this.grpProgramName = new System.Windows.Forms.GroupBox();
            this.grpStepNo = new System.Windows.Forms.GroupBox();
            this.grpFileComment = new System.Windows.Forms.GroupBox();
            this.txtFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBoxRCPU();
            this.chkFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblFileComment = new System.Windows.Forms.Label();
            this.lblFileCommentTitle = new System.Windows.Forms.Label();
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.grpLoggingSetting = new System.Windows.Forms.GroupBox();
            this.chkLoggingSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpDeviceComment.SuspendLayout();
            this.grpIndex.SuspendLayout();
            this.grpDataCollectionInterval.SuspendLayout();
            this.grpProgramName.SuspendLayout();
            this.grpStepNo.SuspendLayout();
            this.grpFileComment.SuspendLayout();
            this.grpLoggingSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrigger
            // 
            this.grpTrigger.AccessibleDescription = null;
            this.grpTrigger.AccessibleName = null;
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.BackgroundImage = null;
            this.grpTrigger.Controls.Add(this.btnTrigger);
            this.grpTrigger.Controls.Add(this.lblTrigger);
            this.grpTrigger.Controls.Add(this.chkTriggerOutput);
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // btnTrigger
            // 
            this.btnTrigger.AccessibleDescription = null;
            this.btnTrigger.AccessibleName = null;
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.BackgroundImage = null;
            this.btnTrigger.Font = null;
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // lblTrigger
            // 
            this.lblTrigger.AccessibleDescription = null;
            this.lblTrigger.AccessibleName = null;
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // chkTriggerOutput
            // 
            this.chkTriggerOutput.AccessibleDescription = null;
            this.chkTriggerOutput.AccessibleName = null;
            resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
            this.chkTriggerOutput.BackgroundImage = null;
            this.chkTriggerOutput.BoolValue = false;
            this.chkTriggerOutput.Name = "chkTriggerOutput";
            this.chkTriggerOutput.UseVisualStyleBackColor = true;
            this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDate
            // 
            this.grpDate.AccessibleDescription = null;
            this.grpDate.AccessibleName = null;
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.BackgroundImage = null;
            this.grpDate.Controls.Add(this.btnDate);
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.chkDateOutput);
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // btnDate
            // 
            this.btnDate.AccessibleDescription = null;
            this.btnDate.AccessibleName = null;
            resources.ApplyResources(this.btnDate, "btnDate");
            this.btnDate.BackgroundImage = null;
            this.btnDate.Font = null;
            this.btnDate.Name = "btnDate";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lblDate
            // 
            this.lblDate.AccessibleDescription = null;
            this.lblDate.AccessibleName = null;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // chkDateOutput
            // 
            this.chkDateOutput.AccessibleDescription = null;
            this.chkDateOutput.AccessibleName = null;
            resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
            this.chkDateOutput.BackgroundImage = null;
            this.chkDateOutput.BoolValue = false;
            this.chkDateOutput.Name = "chkDateOutput";
            this.chkDateOutput.UseVisualStyleBackColor = true;
            this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIndex
            // 
            this.lblIndex.AccessibleDescription = null;
            this.lblIndex.AccessibleName = null;
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIndex.Name = "lblIndex";
            // 
            // grpDeviceComment
            // 
            this.grpDeviceComment.AccessibleDescription = null;
            this.grpDeviceComment.AccessibleName = null;
            resources.ApplyResources(this.grpDeviceComment, "grpDeviceComment");
            this.grpDeviceComment.BackgroundImage = null;
            this.grpDeviceComment.Controls.Add(this.label1);
            this.grpDeviceComment.Controls.Add(this.txtDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentNumber);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentNumberUnit);
            this.grpDeviceComment.Controls.Add(this.txtDeviceCommentNumber);
            this.grpDeviceComment.Controls.Add(this.cmbDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceComment);
            this.grpDeviceComment.Controls.Add(this.chkDeviceCommentOutput);
            this.grpDeviceComment.Name = "grpDeviceComment";
            this.grpDeviceComment.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // txtDeviceCommentFileName
            // 
            this.txtDeviceCommentFileName.AccessibleDescription = null;
            this.txtDeviceCommentFileName.AccessibleName = null;
            resources.ApplyResources(this.txtDeviceCommentFileName, "txtDeviceCommentFileName");
            this.txtDeviceCommentFileName.BackgroundImage = null;
            this.txtDeviceCommentFileName.InputKanaFlg = true;
            this.txtDeviceCommentFileName.IsRequired = true;
            this.txtDeviceCommentFileName.ItemName = null;
            this.txtDeviceCommentFileName.Name = "txtDeviceCommentFileName";
            this.txtDeviceCommentFileName.StringValue = "";
            this.txtDeviceCommentFileName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceCommentFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceCommentFileName_Validating);
            // 
            // lblDeviceCommentNumber
            // 
            this.lblDeviceCommentNumber.AccessibleDescription = null;
            this.lblDeviceCommentNumber.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceCommentNumber, "lblDeviceCommentNumber");
            this.lblDeviceCommentNumber.Name = "lblDeviceCommentNumber";
            // 
            // lblDeviceCommentNumberUnit
            // 
            this.lblDeviceCommentNumberUnit.AccessibleDescription = null;
            this.lblDeviceCommentNumberUnit.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceCommentNumberUnit, "lblDeviceCommentNumberUnit");
            this.lblDeviceCommentNumberUnit.Name = "lblDeviceCommentNumberUnit";
            // 
            // txtDeviceCommentNumber
            // 
            this.txtDeviceCommentNumber.AccessibleDescription = null;
            this.txtDeviceCommentNumber.AccessibleName = null;
            resources.ApplyResources(this.txtDeviceCommentNumber, "txtDeviceCommentNumber");
            this.txtDeviceCommentNumber.BackgroundImage = null;
            this.txtDeviceCommentNumber.BaseWndPrcFlg = false;
            this.txtDeviceCommentNumber.InputKanaFlg = false;
            this.txtDeviceCommentNumber.IntValue = 0;
            this.txtDeviceCommentNumber.IsRequired = true;
            this.txtDeviceCommentNumber.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtDeviceCommentNumber.Max = 16;
            this.txtDeviceCommentNumber.Min = 1;
            this.txtDeviceCommentNumber.Name = "txtDeviceCommentNumber";
            this.txtDeviceCommentNumber.StringValue = "";
            this.txtDeviceCommentNumber.StrNumberCheckErrMsg = "- No.{0:d2}[{1}][{2}]";
            this.txtDeviceCommentNumber.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceCommentNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceCommentNumber_Validating);
            // 
            // cmbDeviceCommentDriveNo
            // 
            this.cmbDeviceCommentDriveNo.AccessibleDescription = null;
            this.cmbDeviceCommentDriveNo.AccessibleName = null;
            resources.ApplyResources(this.cmbDeviceCommentDriveNo, "cmbDeviceCommentDriveNo");
            this.cmbDeviceCommentDriveNo.BackgroundImage = null;
            this.cmbDeviceCommentDriveNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceCommentDriveNo.FormattingEnabled = true;
            this.cmbDeviceCommentDriveNo.IntValue = 0;
            this.cmbDeviceCommentDriveNo.ItemName = null;
            this.cmbDeviceCommentDriveNo.Name = "cmbDeviceCommentDriveNo";
            this.cmbDeviceCommentDriveNo.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDeviceCommentFileName
            // 
            this.lblDeviceCommentFileName.AccessibleDescription = null;
            this.lblDeviceCommentFileName.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceCommentFileName, "lblDeviceCommentFileName");
            this.lblDeviceCommentFileName.Name = "lblDeviceCommentFileName";
            // 
            // lblDeviceCommentDriveNo
            // 
            this.lblDeviceCommentDriveNo.AccessibleDescription = null;
            this.lblDeviceCommentDriveNo.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceCommentDriveNo, "lblDeviceCommentDriveNo");
            this.lblDeviceCommentDriveNo.Name = "lblDeviceCommentDriveNo";
            // 
            // lblDeviceComment
            // 
            this.lblDeviceComment.AccessibleDescription = null;
            this.lblDeviceComment.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceComment, "lblDeviceComment");
            this.lblDeviceComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeviceComment.Name = "lblDeviceComment";
            // 
            // chkDeviceCommentOutput
            // 
            this.chkDeviceCommentOutput.AccessibleDescription = null;
            this.chkDeviceCommentOutput.AccessibleName = null;
            resources.ApplyResources(this.chkDeviceCommentOutput, "chkDeviceCommentOutput");
            this.chkDeviceCommentOutput.BackgroundImage = null;
            this.chkDeviceCommentOutput.BoolValue = false;
            this.chkDeviceCommentOutput.Name = "chkDeviceCommentOutput";
            this.chkDeviceCommentOutput.UseVisualStyleBackColor = true;
            this.chkDeviceCommentOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDataCollectionIntervalOutput
            // 
            this.chkDataCollectionIntervalOutput.AccessibleDescription = null;
            this.chkDataCollectionIntervalOutput.AccessibleName = null;
            resources.ApplyResources(this.chkDataCollectionIntervalOutput, "chkDataCollectionIntervalOutput");
            this.chkDataCollectionIntervalOutput.BackgroundImage = null;
            this.chkDataCollectionIntervalOutput.BoolValue = false;
            this.chkDataCollectionIntervalOutput.Name = "chkDataCollectionIntervalOutput";
            this.chkDataCollectionIntervalOutput.UseVisualStyleBackColor = true;
            this.chkDataCollectionIntervalOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDataCollectionInterval
            // 
            this.lblDataCollectionInterval.AccessibleDescription = null;
            this.lblDataCollectionInterval.AccessibleName = null;
            resources.ApplyResources(this.lblDataCollectionInterval, "lblDataCollectionInterval");
            this.lblDataCollectionInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDataCollectionInterval.Name = "lblDataCollectionInterval";
            // 
            // chkProgramNameOutput
            // 
            this.chkProgramNameOutput.AccessibleDescription = null;
            this.chkProgramNameOutput.AccessibleName = null;
            resources.ApplyResources(this.chkProgramNameOutput, "chkProgramNameOutput");
            this.chkProgramNameOutput.BackgroundImage = null;
            this.chkProgramNameOutput.BoolValue = false;
            this.chkProgramNameOutput.Name = "chkProgramNameOutput";
            this.chkProgramNameOutput.UseVisualStyleBackColor = true;
            this.chkProgramNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProgramName
            // 
            this.lblProgramName.AccessibleDescription = null;
            this.lblProgramName.AccessibleName = null;
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProgramName.Name = "lblProgramName";
            // 
            // chkStepNoOutput
            // 
            this.chkStepNoOutput.AccessibleDescription = null;
            this.chkStepNoOutput.AccessibleName = null;
            resources.ApplyResources(this.chkStepNoOutput, "chkStepNoOutput");
            this.chkStepNoOutput.BackgroundImage = null;
            this.chkStepNoOutput.BoolValue = false;
            this.chkStepNoOutput.Name = "chkStepNoOutput";
            this.chkStepNoOutput.UseVisualStyleBackColor = true;
            this.chkStepNoOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblStepNo
            // 
            this.lblStepNo.AccessibleDescription = null;
            this.lblStepNo.AccessibleName = null;
            resources.ApplyResources(this.lblStepNo, "lblStepNo");
            this.lblStepNo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStepNo.Name = "lblStepNo";
            // 
            // grpIndex
            // 
            this.grpIndex.AccessibleDescription = null;
            this.grpIndex.AccessibleName = null;
            resources.ApplyResources(this.grpIndex, "grpIndex");
            this.grpIndex.BackgroundImage = null;
            this.grpIndex.Controls.Add(this.chkIndexOutput);
            this.grpIndex.Controls.Add(this.lblIndex);
            this.grpIndex.Name = "grpIndex";
            this.grpIndex.TabStop = false;
            // 
            // chkIndexOutput
            // 
            this.chkIndexOutput.AccessibleDescription = null;
            this.chkIndexOutput.AccessibleName = null;
            resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
            this.chkIndexOutput.BackgroundImage = null;
            this.chkIndexOutput.BoolValue = false;
            this.chkIndexOutput.Name = "chkIndexOutput";
            this.chkIndexOutput.UseVisualStyleBackColor = true;
            this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDataCollectionInterval
            // 
            this.grpDataCollectionInterval.AccessibleDescription = null;
            this.grpDataCollectionInterval.AccessibleName = null;
            resources.ApplyResources(this.grpDataCollectionInterval, "grpDataCollectionInterval");
            this.grpDataCollectionInterval.BackgroundImage = null;
            this.grpDataCollectionInterval.Controls.Add(this.chkDataCollectionIntervalOutput);
            this.grpDataCollectionInterval.Controls.Add(this.lblDataCollectionInterval);
            this.grpDataCollectionInterval.Name = "grpDataCollectionInterval";
            this.grpDataCollectionInterval.TabStop = false;
            // 
            // grpProgramName
            // 
            this.grpProgramName.AccessibleDescription = null;
            this.grpProgramName.AccessibleName = null;
            resources.ApplyResources(this.grpProgramName, "grpProgramName");
            this.grpProgramName.BackgroundImage = null;
            this.grpProgramName.Controls.Add(this.chkProgramNameOutput);
            this.grpProgramName.Controls.Add(this.lblProgramName);
            this.grpProgramName.Name = "grpProgramName";
            this.grpProgramName.TabStop = false;
            // 
            // grpStepNo
            // 
            this.grpStepNo.AccessibleDescription = null;
            this.grpStepNo.AccessibleName = null;
            resources.ApplyResources(this.grpStepNo, "grpStepNo");
            this.grpStepNo.BackgroundImage = null;
            this.grpStepNo.Controls.Add(this.chkStepNoOutput);
            this.grpStepNo.Controls.Add(this.lblStepNo);
            this.grpStepNo.Name = "grpStepNo";
            this.grpStepNo.TabStop = false;
            // 
            // grpFileComment
            // 
            this.grpFileComment.AccessibleDescription = null;
            this.grpFileComment.AccessibleName = null;
            resources.ApplyResources(this.grpFileComment, "grpFileComment");
            this.grpFileComment.BackgroundImage = null;
            this.grpFileComment.Controls.Add(this.txtFileComment);
            this.grpFileComment.Controls.Add(this.chkFileComment);
            this.grpFileComment.Controls.Add(this.lblFileComment);
            this.grpFileComment.Controls.Add(this.lblFileCommentTitle);
            this.grpFileComment.Name = "grpFileComment";
            this.grpFileComment.TabStop = false;
            // 
            // txtFileComment
            // 
            this.txtFileComment.AccessibleDescription = null;
            this.txtFileComment.AccessibleName = null;
            resources.ApplyResources(this.txtFileComment, "txtFileComment");
            this.txtFileComment.BackgroundImage = null;
            this.txtFileComment.InputKanaFlg = true;
            this.txtFileComment.IsRequired = true;
            this.txtFileComment.ItemName = null;
            this.txtFileComment.Name = "txtFileComment";
            this.txtFileComment.StringValue = "";
            this.txtFileComment.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileComment_Validating);
            // 
            // chkFileComment
            // 
            this.chkFileComment.AccessibleDescription = null;
            this.chkFileComment.AccessibleName = null;
            resources.ApplyResources(this.chkFileComment, "chkFileComment");
            this.chkFileComment.BackgroundImage = null;
            this.chkFileComment.BoolValue = false;
            this.chkFileComment.Name = "chkFileComment";
            this.chkFileComment.UseVisualStyleBackColor = true;
            this.chkFileComment.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileComment
            // 
            this.lblFileComment.AccessibleDescription = null;
            this.lblFileComment.AccessibleName = null;
            resources.ApplyResources(this.lblFileComment, "lblFileComment");
            this.lblFileComment.Name = "lblFileComment";
            // 
            // lblFileCommentTitle
            // 
            this.lblFileCommentTitle.AccessibleDescription = null;
            this.lblFileCommentTitle.AccessibleName = null;
            resources.ApplyResources(this.lblFileCommentTitle, "lblFileCommentTitle");
            this.lblFileCommentTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileCommentTitle.Name = "lblFileCommentTitle";
            // 
            // lblLoggingCsvTitle
            // 
            this.lblLoggingCsvTitle.AccessibleDescription = null;
            this.lblLoggingCsvTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // grpLoggingSetting
            // 
            this.grpLoggingSetting.AccessibleDescription = null;
            this.grpLoggingSetting.AccessibleName = null;
            resources.ApplyResources(this.grpLoggingSetting, "grpLoggingSetting");
            this.grpLoggingSetting.BackgroundImage = null;
            this.grpLoggingSetting.Controls.Add(this.chkLoggingSetting);
            this.grpLoggingSetting.Controls.Add(this.lblLoggingSetting);
            this.grpLoggingSetting.Name = "grpLoggingSetting";
            this.grpLoggingSetting.TabStop = false;
            // 
            // chkLoggingSetting
            // 
            this.chkLoggingSetting.AccessibleDescription = null;
            this.chkLoggingSetting.AccessibleName = null;
            resources.ApplyResources(this.chkLoggingSetting, "chkLoggingSetting");
            this.chkLoggingSetting.BackgroundImage = null;
            this.chkLoggingSetting.BoolValue = false;
            this.chkLoggingSetting.Name = "chkLoggingSetting";
            this.chkLoggingSetting.UseVisualStyleBackColor = true;
            this.chkLoggingSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingSetting
            // 
            this.lblLoggingSetting.AccessibleDescription = null;
            this.lblLoggingSetting.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            // 
            // LoggingOutputControl_RCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.grpLoggingSetting);
            this.Controls.Add(this.lblLoggingCsvTitle);
            this.Controls.Add(this.grpFileComment);
            this.Controls.Add(this.grpStepNo);
            this.Controls.Add(this.grpIndex);
            this.Controls.Add(this.grpProgramName);
            this.Controls.Add(this.grpDataCollectionInterval);
            this.Controls.Add(this.grpDeviceComment);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            this.Name = "LoggingOutputControl_RCPU";
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpDeviceComment.ResumeLayout(false);
            this.grpDeviceComment.PerformLayout();
            this.grpIndex.ResumeLayout(false);
            this.grpIndex.PerformLayout();
            this.grpDataCollectionInterval.ResumeLayout(false);
            this.grpDataCollectionInterval.PerformLayout();
            this.grpProgramName.ResumeLayout(false);
            this.grpProgramName.PerformLayout();
            this.grpStepNo.ResumeLayout(false);
            this.grpStepNo.PerformLayout();
            this.grpFileComment.ResumeLayout(false);
            this.grpFileComment.PerformLayout();
            this.grpLoggingSetting.ResumeLayout(false);
            this.grpLoggingSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label lblTrigger;
        private Ctrl.Component.CustomCheckBox chkTriggerOutput;
        private System.Windows.Forms.GroupBox grpDate;
        private Ctrl.Component.CustomCheckBox chkDateOutput;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.GroupBox grpDeviceComment;
        private Ctrl.Component.CustomComboBox cmbDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceCommentFileName;
        private System.Windows.Forms.Label lblDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceComment;
        private Ctrl.Component.CustomCheckBox chkDeviceCommentOutput;
        private Ctrl.Component.CustomCheckBox chkDataCollectionIntervalOutput;
        private System.Windows.Forms.Label lblDataCollectionInterval;
        private Ctrl.Component.CustomCheckBox chkProgramNameOutput;
        private System.Windows.Forms.Label lblProgramName;
        private Ctrl.Component.CustomCheckBox chkStepNoOutput;
        private System.Windows.Forms.Label lblStepNo;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.GroupBox grpIndex;
        private System.Windows.Forms.GroupBox grpDataCollectionInterval;
        private System.Windows.Forms.GroupBox grpProgramName;
        private System.Windows.Forms.GroupBox grpStepNo;
        private System.Windows.Forms.GroupBox grpFileComment;
        private System.Windows.Forms.Label lblFileComment;
        private System.Windows.Forms.Label lblFileCommentTitle;
        private Ctrl.Component.CustomCheckBox chkIndexOutput;
        private Ctrl.Component.CustomCheckBox chkFileComment;
        private System.Windows.Forms.Label lblLoggingCsvTitle;
        private System.Windows.Forms.Label lblDeviceCommentNumberUnit;
        private Ctrl.Component.CustomIntegerTextBox txtDeviceCommentNumber;
        private System.Windows.Forms.Label lblDeviceCommentNumber;
        private System.Windows.Forms.GroupBox grpLoggingSetting;
        private Ctrl.Component.CustomCheckBox chkLoggingSetting;
        private System.Windows.Forms.Label lblLoggingSetting;
        private Ctrl.Component.CustomCommentTextBoxRCPU txtFileComment;
        private Ctrl.Component.CustomDeviceCommentFileNameTextBoxRCPU txtDeviceCommentFileName;
        private System.Windows.Forms.Label label1;
    }
}
