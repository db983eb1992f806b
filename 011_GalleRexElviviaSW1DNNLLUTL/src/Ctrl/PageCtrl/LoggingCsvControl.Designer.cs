namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl
{
    partial class LoggingCsvControl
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCsvControl));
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
            this.txtDeviceCommentFileName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPrgrmNameTextBox();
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
            this.chkFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.txtFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCsvCommentTextBox();
            this.lblFileComment = new System.Windows.Forms.Label();
            this.lblFileCommentTitle = new System.Windows.Forms.Label();
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpDeviceComment.SuspendLayout();
            this.grpIndex.SuspendLayout();
            this.grpDataCollectionInterval.SuspendLayout();
            this.grpProgramName.SuspendLayout();
            this.grpStepNo.SuspendLayout();
            this.grpFileComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrigger
            // 
            this.grpTrigger.Controls.Add(this.btnTrigger);
            this.grpTrigger.Controls.Add(this.lblTrigger);
            this.grpTrigger.Controls.Add(this.chkTriggerOutput);
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // btnTrigger
            // 
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // lblTrigger
            // 
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // chkTriggerOutput
            // 
            resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
            this.chkTriggerOutput.BoolValue = false;
            this.chkTriggerOutput.Name = "chkTriggerOutput";
            this.chkTriggerOutput.UseVisualStyleBackColor = true;
            this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.btnDate);
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.chkDateOutput);
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // btnDate
            // 
            resources.ApplyResources(this.btnDate, "btnDate");
            this.btnDate.Name = "btnDate";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // chkDateOutput
            // 
            resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
            this.chkDateOutput.BoolValue = false;
            this.chkDateOutput.Name = "chkDateOutput";
            this.chkDateOutput.UseVisualStyleBackColor = true;
            this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIndex
            // 
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIndex.Name = "lblIndex";
            // 
            // grpDeviceComment
            // 
            this.grpDeviceComment.Controls.Add(this.txtDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.cmbDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceComment);
            this.grpDeviceComment.Controls.Add(this.chkDeviceCommentOutput);
            resources.ApplyResources(this.grpDeviceComment, "grpDeviceComment");
            this.grpDeviceComment.Name = "grpDeviceComment";
            this.grpDeviceComment.TabStop = false;
            // 
            // txtDeviceCommentFileName
            // 
            resources.ApplyResources(this.txtDeviceCommentFileName, "txtDeviceCommentFileName");
            this.txtDeviceCommentFileName.InputKanaFlg = true;
            this.txtDeviceCommentFileName.IsRequired = true;
            this.txtDeviceCommentFileName.ItemName = "対象コメントファイル名";
            this.txtDeviceCommentFileName.Name = "txtDeviceCommentFileName";
            this.txtDeviceCommentFileName.StringValue = "";
            this.txtDeviceCommentFileName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceCommentFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceCommentFileName_Validating);
            // 
            // cmbDeviceCommentDriveNo
            // 
            this.cmbDeviceCommentDriveNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDeviceCommentDriveNo, "cmbDeviceCommentDriveNo");
            this.cmbDeviceCommentDriveNo.FormattingEnabled = true;
            this.cmbDeviceCommentDriveNo.IntValue = 0;
            this.cmbDeviceCommentDriveNo.ItemName = null;
            this.cmbDeviceCommentDriveNo.Name = "cmbDeviceCommentDriveNo";
            this.cmbDeviceCommentDriveNo.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDeviceCommentFileName
            // 
            resources.ApplyResources(this.lblDeviceCommentFileName, "lblDeviceCommentFileName");
            this.lblDeviceCommentFileName.Name = "lblDeviceCommentFileName";
            // 
            // lblDeviceCommentDriveNo
            // 
            resources.ApplyResources(this.lblDeviceCommentDriveNo, "lblDeviceCommentDriveNo");
            this.lblDeviceCommentDriveNo.Name = "lblDeviceCommentDriveNo";
            // 
            // lblDeviceComment
            // 
            resources.ApplyResources(this.lblDeviceComment, "lblDeviceComment");
            this.lblDeviceComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeviceComment.Name = "lblDeviceComment";
            // 
            // chkDeviceCommentOutput
            // 
            resources.ApplyResources(this.chkDeviceCommentOutput, "chkDeviceCommentOutput");
            this.chkDeviceCommentOutput.BoolValue = false;
            this.chkDeviceCommentOutput.Name = "chkDeviceCommentOutput";
            this.chkDeviceCommentOutput.UseVisualStyleBackColor = true;
            this.chkDeviceCommentOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDataCollectionIntervalOutput
            // 
            resources.ApplyResources(this.chkDataCollectionIntervalOutput, "chkDataCollectionIntervalOutput");
            this.chkDataCollectionIntervalOutput.BoolValue = false;
            this.chkDataCollectionIntervalOutput.Name = "chkDataCollectionIntervalOutput";
            this.chkDataCollectionIntervalOutput.UseVisualStyleBackColor = true;
            this.chkDataCollectionIntervalOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDataCollectionInterval
            // 
            resources.ApplyResources(this.lblDataCollectionInterval, "lblDataCollectionInterval");
            this.lblDataCollectionInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDataCollectionInterval.Name = "lblDataCollectionInterval";
            // 
            // chkProgramNameOutput
            // 
            resources.ApplyResources(this.chkProgramNameOutput, "chkProgramNameOutput");
            this.chkProgramNameOutput.BoolValue = false;
            this.chkProgramNameOutput.Name = "chkProgramNameOutput";
            this.chkProgramNameOutput.UseVisualStyleBackColor = true;
            this.chkProgramNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProgramName.Name = "lblProgramName";
            // 
            // chkStepNoOutput
            // 
            resources.ApplyResources(this.chkStepNoOutput, "chkStepNoOutput");
            this.chkStepNoOutput.BoolValue = false;
            this.chkStepNoOutput.Name = "chkStepNoOutput";
            this.chkStepNoOutput.UseVisualStyleBackColor = true;
            this.chkStepNoOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblStepNo
            // 
            resources.ApplyResources(this.lblStepNo, "lblStepNo");
            this.lblStepNo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStepNo.Name = "lblStepNo";
            // 
            // grpIndex
            // 
            this.grpIndex.Controls.Add(this.chkIndexOutput);
            this.grpIndex.Controls.Add(this.lblIndex);
            resources.ApplyResources(this.grpIndex, "grpIndex");
            this.grpIndex.Name = "grpIndex";
            this.grpIndex.TabStop = false;
            // 
            // chkIndexOutput
            // 
            resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
            this.chkIndexOutput.BoolValue = false;
            this.chkIndexOutput.Name = "chkIndexOutput";
            this.chkIndexOutput.UseVisualStyleBackColor = true;
            this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDataCollectionInterval
            // 
            this.grpDataCollectionInterval.Controls.Add(this.chkDataCollectionIntervalOutput);
            this.grpDataCollectionInterval.Controls.Add(this.lblDataCollectionInterval);
            resources.ApplyResources(this.grpDataCollectionInterval, "grpDataCollectionInterval");
            this.grpDataCollectionInterval.Name = "grpDataCollectionInterval";
            this.grpDataCollectionInterval.TabStop = false;
            // 
            // grpProgramName
            // 
            this.grpProgramName.Controls.Add(this.chkProgramNameOutput);
            this.grpProgramName.Controls.Add(this.lblProgramName);
            resources.ApplyResources(this.grpProgramName, "grpProgramName");
            this.grpProgramName.Name = "grpProgramName";
            this.grpProgramName.TabStop = false;
            // 
            // grpStepNo
            // 
            this.grpStepNo.Controls.Add(this.chkStepNoOutput);
            this.grpStepNo.Controls.Add(this.lblStepNo);
            resources.ApplyResources(this.grpStepNo, "grpStepNo");
            this.grpStepNo.Name = "grpStepNo";
            this.grpStepNo.TabStop = false;
            // 
            // grpFileComment
            // 
            this.grpFileComment.Controls.Add(this.chkFileComment);
            this.grpFileComment.Controls.Add(this.txtFileComment);
            this.grpFileComment.Controls.Add(this.lblFileComment);
            this.grpFileComment.Controls.Add(this.lblFileCommentTitle);
            resources.ApplyResources(this.grpFileComment, "grpFileComment");
            this.grpFileComment.Name = "grpFileComment";
            this.grpFileComment.TabStop = false;
            // 
            // chkFileComment
            // 
            resources.ApplyResources(this.chkFileComment, "chkFileComment");
            this.chkFileComment.BoolValue = false;
            this.chkFileComment.Name = "chkFileComment";
            this.chkFileComment.UseVisualStyleBackColor = true;
            this.chkFileComment.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFileComment
            // 
            resources.ApplyResources(this.txtFileComment, "txtFileComment");
            this.txtFileComment.InputKanaFlg = true;
            this.txtFileComment.IsRequired = true;
            this.txtFileComment.ItemName = "コメント";
            this.txtFileComment.Name = "txtFileComment";
            this.txtFileComment.StringValue = "";
            this.txtFileComment.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileComment_Validating);
            // 
            // lblFileComment
            // 
            resources.ApplyResources(this.lblFileComment, "lblFileComment");
            this.lblFileComment.Name = "lblFileComment";
            // 
            // lblFileCommentTitle
            // 
            resources.ApplyResources(this.lblFileCommentTitle, "lblFileCommentTitle");
            this.lblFileCommentTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileCommentTitle.Name = "lblFileCommentTitle";
            // 
            // lblLoggingCsvTitle
            // 
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // LoggingCsvControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingCsvTitle);
            this.Controls.Add(this.grpFileComment);
            this.Controls.Add(this.grpStepNo);
            this.Controls.Add(this.grpIndex);
            this.Controls.Add(this.grpProgramName);
            this.Controls.Add(this.grpDataCollectionInterval);
            this.Controls.Add(this.grpDeviceComment);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingCsvControl";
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label lblTrigger;
        private Component.CustomCheckBox chkTriggerOutput;
        private System.Windows.Forms.GroupBox grpDate;
        private Component.CustomCheckBox chkDateOutput;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.GroupBox grpDeviceComment;
        private Component.CustomComboBox cmbDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceCommentFileName;
        private System.Windows.Forms.Label lblDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceComment;
        private Component.CustomCheckBox chkDeviceCommentOutput;
        private Component.CustomCheckBox chkDataCollectionIntervalOutput;
        private System.Windows.Forms.Label lblDataCollectionInterval;
        private Component.CustomCheckBox chkProgramNameOutput;
        private System.Windows.Forms.Label lblProgramName;
        private Component.CustomCheckBox chkStepNoOutput;
        private System.Windows.Forms.Label lblStepNo;
        private Component.CustomPrgrmNameTextBox txtDeviceCommentFileName; 
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.GroupBox grpIndex;
        private System.Windows.Forms.GroupBox grpDataCollectionInterval;
        private System.Windows.Forms.GroupBox grpProgramName;
        private System.Windows.Forms.GroupBox grpStepNo;
        private Component.CustomCheckBox chkFileComment;
        private System.Windows.Forms.GroupBox grpFileComment;
        private System.Windows.Forms.Label lblFileComment;
        private System.Windows.Forms.Label lblFileCommentTitle;
        private Component.CustomCsvCommentTextBox txtFileComment;
        /// <summary>
        /// 指标番号出力チェックボックス
        /// </summary>
        private Component.CustomCheckBox chkIndexOutput;
        /// <summary>
        /// CSVデータヘッダ項目名
        /// </summary>
        private System.Windows.Forms.Label lblLoggingCsvTitle;
    }
}
