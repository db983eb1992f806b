namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    partial class LoggingSaveControl_M2GCPU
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSaveControl_M2GCPU));
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.grpSaveFile = new System.Windows.Forms.GroupBox();
            this.grpFileChange = new System.Windows.Forms.GroupBox();
            this.lblFileChangeTypeConditionLabelDetail = new System.Windows.Forms.Label();
            this.lblFileChangeTypeConditionDeviceDetail = new System.Windows.Forms.Label();
            this.btnConditionSetting = new System.Windows.Forms.Button();
            this.rdoFileChangeTypeCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.txtFileSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.txtLineSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblFileChange = new System.Windows.Forms.Label();
            this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
            this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
            this.lblLineSizeUnitMinMax = new System.Windows.Forms.Label();
            this.lblLineSizeUnit = new System.Windows.Forms.Label();
            this.lblFileSizeUnitMinMax = new System.Windows.Forms.Label();
            this.lblFileSizeUnit = new System.Windows.Forms.Label();
            this.rdoFileChangeTypeFileSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoFileChangeTypeLine = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
            this.chkFileExcessTypeNotSpecified = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblFileExcessTypeNotSpecified = new System.Windows.Forms.Label();
            this.txtFileCount = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
            this.lblSaveFileCount = new System.Windows.Forms.Label();
            this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeStop = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileExcessType = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeOverwrite = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileCountUnitMinMax = new System.Windows.Forms.Label();
            this.lblFileCount = new System.Windows.Forms.Label();
            this.grpFileName = new System.Windows.Forms.GroupBox();
            this.txtFileName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileTextBoxRCPU();
            this.lblFileNameHeader = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameFooter = new System.Windows.Forms.Label();
            this.grpSaveFolder = new System.Windows.Forms.GroupBox();
            this.lblSaveFolderExample = new System.Windows.Forms.Label();
            this.txtSaveFolderExample = new global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.chkFolderAddTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFolderAddDate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSaveFolder = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
            this.btnAddFileUser = new System.Windows.Forms.Button();
            this.btnAddFileEasy = new System.Windows.Forms.Button();
            this.lblUserSettingDetail = new System.Windows.Forms.Label();
            this.lblEasySettingDetail = new System.Windows.Forms.Label();
            this.lblSaveFileExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.rdoUserSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoEasySetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpSaveFile.SuspendLayout();
            this.grpFileChange.SuspendLayout();
            this.grpSaveFileCount.SuspendLayout();
            this.grpFileName.SuspendLayout();
            this.grpSaveFolder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpFileNameAdd.SuspendLayout();
            this.SuspendLayout();
            //
            // lblLoggingSaveTitle
            //
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            //
            // grpSaveFile
            //
            resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
            this.grpSaveFile.Controls.Add(this.grpFileChange);
            this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
            this.grpSaveFile.Name = "grpSaveFile";
            this.grpSaveFile.TabStop = false;
            //
            // grpFileChange
            //
            resources.ApplyResources(this.grpFileChange, "grpFileChange");
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeConditionLabelDetail);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeConditionDeviceDetail);
            this.grpFileChange.Controls.Add(this.btnConditionSetting);
            this.grpFileChange.Controls.Add(this.rdoFileChangeTypeCondition);
            this.grpFileChange.Controls.Add(this.txtFileSize);
            this.grpFileChange.Controls.Add(this.txtLineSize);
            this.grpFileChange.Controls.Add(this.lblFileChange);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.lblLineSizeUnitMinMax);
            this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
            this.grpFileChange.Controls.Add(this.lblFileSizeUnitMinMax);
            this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
            this.grpFileChange.Controls.Add(this.rdoFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.rdoFileChangeTypeLine);
            this.grpFileChange.Name = "grpFileChange";
            this.grpFileChange.TabStop = false;
            //
            // lblFileChangeTypeConditionLabelDetail
            //
            resources.ApplyResources(this.lblFileChangeTypeConditionLabelDetail, "lblFileChangeTypeConditionLabelDetail");
            this.lblFileChangeTypeConditionLabelDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeConditionLabelDetail.Name = "lblFileChangeTypeConditionLabelDetail";
            //
            // lblFileChangeTypeConditionDeviceDetail
            //
            resources.ApplyResources(this.lblFileChangeTypeConditionDeviceDetail, "lblFileChangeTypeConditionDeviceDetail");
            this.lblFileChangeTypeConditionDeviceDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeConditionDeviceDetail.Name = "lblFileChangeTypeConditionDeviceDetail";
            //
            // btnConditionSetting
            //
            resources.ApplyResources(this.btnConditionSetting, "btnConditionSetting");
            this.btnConditionSetting.Name = "btnConditionSetting";
            this.btnConditionSetting.UseVisualStyleBackColor = true;
            this.btnConditionSetting.Click += new System.EventHandler(this.btnConditionSetting_Click);
            //
            // rdoFileChangeTypeCondition
            //
            resources.ApplyResources(this.rdoFileChangeTypeCondition, "rdoFileChangeTypeCondition");
            this.rdoFileChangeTypeCondition.BoolValue = false;
            this.rdoFileChangeTypeCondition.Name = "rdoFileChangeTypeCondition";
            this.rdoFileChangeTypeCondition.TabStop = true;
            this.rdoFileChangeTypeCondition.UseVisualStyleBackColor = true;
            this.rdoFileChangeTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // txtFileSize
            //
            resources.ApplyResources(this.txtFileSize, "txtFileSize");
            this.txtFileSize.BaseWndPrcFlg = false;
            this.txtFileSize.InputKanaFlg = false;
            this.txtFileSize.IntValue = 0;
            this.txtFileSize.IsRequired = true;
            this.txtFileSize.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtFileSize.Max = global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU.LoggingSaveControl_M2GCPU.SD_MEMORY_FILE_MAX_SIZE;
            this.txtFileSize.Min = global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU.LoggingSaveControl_M2GCPU.FILE_MIN_SIZE;
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.StringValue = "default";
            this.txtFileSize.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileSize_Validating);
            //
            // txtLineSize
            //
            resources.ApplyResources(this.txtLineSize, "txtLineSize");
            this.txtLineSize.BaseWndPrcFlg = false;
            this.txtLineSize.InputKanaFlg = false;
            this.txtLineSize.IntValue = 1;
            this.txtLineSize.IsRequired = true;
            this.txtLineSize.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtLineSize.Max = 65500;
            this.txtLineSize.Min = global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU.LoggingSaveControl_M2GCPU.LINE_MIN_COUNT;
            this.txtLineSize.Name = "txtLineSize";
            this.txtLineSize.StringValue = "1";
            this.txtLineSize.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLineSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtLineSize_Validating);
            //
            // lblFileChange
            //
            resources.ApplyResources(this.lblFileChange, "lblFileChange");
            this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChange.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileChange.Name = "lblFileChange";
            //
            // lblFileChangeTypeFileSize
            //
            resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
            this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeFileSize.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
            //
            // lblFileChangeTypeLine
            //
            resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
            this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeLine.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
            //
            // lblLineSizeUnitMinMax
            //
            resources.ApplyResources(this.lblLineSizeUnitMinMax, "lblLineSizeUnitMinMax");
            this.lblLineSizeUnitMinMax.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLineSizeUnitMinMax.Name = "lblLineSizeUnitMinMax";
            //
            // lblLineSizeUnit
            //
            resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
            this.lblLineSizeUnit.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLineSizeUnit.Name = "lblLineSizeUnit";
            //
            // lblFileSizeUnitMinMax
            //
            resources.ApplyResources(this.lblFileSizeUnitMinMax, "lblFileSizeUnitMinMax");
            this.lblFileSizeUnitMinMax.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileSizeUnitMinMax.Name = "lblFileSizeUnitMinMax";
            //
            // lblFileSizeUnit
            //
            resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
            this.lblFileSizeUnit.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileSizeUnit.Name = "lblFileSizeUnit";
            //
            // rdoFileChangeTypeFileSize
            //
            resources.ApplyResources(this.rdoFileChangeTypeFileSize, "rdoFileChangeTypeFileSize");
            this.rdoFileChangeTypeFileSize.BoolValue = false;
            this.rdoFileChangeTypeFileSize.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileChangeTypeFileSize.Name = "rdoFileChangeTypeFileSize";
            this.rdoFileChangeTypeFileSize.TabStop = true;
            this.rdoFileChangeTypeFileSize.UseVisualStyleBackColor = true;
            this.rdoFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // rdoFileChangeTypeLine
            //
            resources.ApplyResources(this.rdoFileChangeTypeLine, "rdoFileChangeTypeLine");
            this.rdoFileChangeTypeLine.BoolValue = false;
            this.rdoFileChangeTypeLine.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileChangeTypeLine.Name = "rdoFileChangeTypeLine";
            this.rdoFileChangeTypeLine.TabStop = true;
            this.rdoFileChangeTypeLine.UseVisualStyleBackColor = true;
            this.rdoFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // grpSaveFileCount
            //
            resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
            this.grpSaveFileCount.Controls.Add(this.chkFileExcessTypeNotSpecified);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeNotSpecified);
            this.grpSaveFileCount.Controls.Add(this.txtFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.lblFileCountUnitMinMax);
            this.grpSaveFileCount.Controls.Add(this.lblFileCount);
            this.grpSaveFileCount.Name = "grpSaveFileCount";
            this.grpSaveFileCount.TabStop = false;
            //
            // chkFileExcessTypeNotSpecified
            //
            resources.ApplyResources(this.chkFileExcessTypeNotSpecified, "chkFileExcessTypeNotSpecified");
            this.chkFileExcessTypeNotSpecified.BoolValue = false;
            this.chkFileExcessTypeNotSpecified.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.chkFileExcessTypeNotSpecified.Name = "chkFileExcessTypeNotSpecified";
            this.chkFileExcessTypeNotSpecified.UseVisualStyleBackColor = true;
            this.chkFileExcessTypeNotSpecified.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileExcessTypeNotSpecified
            //
            resources.ApplyResources(this.lblFileExcessTypeNotSpecified, "lblFileExcessTypeNotSpecified");
            this.lblFileExcessTypeNotSpecified.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeNotSpecified.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileExcessTypeNotSpecified.Name = "lblFileExcessTypeNotSpecified";
            //
            // txtFileCount
            //
            resources.ApplyResources(this.txtFileCount, "txtFileCount");
            this.txtFileCount.BaseWndPrcFlg = false;
            this.txtFileCount.InputKanaFlg = false;
            this.txtFileCount.IntValue = 0;
            this.txtFileCount.IsRequired = true;
            this.txtFileCount.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtFileCount.Max = global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU.LoggingSaveControl_M2GCPU.SD_MEMORY_FILE_MAX_COUNT;
            this.txtFileCount.Min = global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU.LoggingSaveControl_M2GCPU.FILE_MIN_COUNT;
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.StringValue = "default";
            this.txtFileCount.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileCount_Validating);
            //
            // lblFileExcessTypeStop
            //
            resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
            this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeStop.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
            //
            // lblSaveFileCount
            //
            resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
            this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileCount.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblSaveFileCount.Name = "lblSaveFileCount";
            //
            // lblFileExcessTypeOverwrite
            //
            resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
            this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeOverwrite.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
            //
            // rdoFileExcessTypeStop
            //
            resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
            this.rdoFileExcessTypeStop.BoolValue = false;
            this.rdoFileExcessTypeStop.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
            this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileExcessType
            //
            resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
            this.lblFileExcessType.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileExcessType.Name = "lblFileExcessType";
            //
            // rdoFileExcessTypeOverwrite
            //
            resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
            this.rdoFileExcessTypeOverwrite.BoolValue = false;
            this.rdoFileExcessTypeOverwrite.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
            this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblFileCountUnitMinMax
            //
            resources.ApplyResources(this.lblFileCountUnitMinMax, "lblFileCountUnitMinMax");
            this.lblFileCountUnitMinMax.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileCountUnitMinMax.Name = "lblFileCountUnitMinMax";
            //
            // lblFileCount
            //
            resources.ApplyResources(this.lblFileCount, "lblFileCount");
            this.lblFileCount.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileCount.Name = "lblFileCount";
            //
            // grpFileName
            //
            resources.ApplyResources(this.grpFileName, "grpFileName");
            this.grpFileName.Controls.Add(this.txtFileName);
            this.grpFileName.Controls.Add(this.lblFileNameHeader);
            this.grpFileName.Controls.Add(this.lblFileName);
            this.grpFileName.Controls.Add(this.lblFileNameFooter);
            this.grpFileName.Name = "grpFileName";
            this.grpFileName.TabStop = false;
            //
            // txtFileName
            //
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.InputKanaFlg = false;
            this.txtFileName.IsRequired = true;
            this.txtFileName.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.StringValue = "default";
            this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
            //
            // lblFileNameHeader
            //
            resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
            this.lblFileNameHeader.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileNameHeader.Name = "lblFileNameHeader";
            //
            // lblFileName
            //
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileName.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileName.Name = "lblFileName";
            //
            // lblFileNameFooter
            //
            resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
            this.lblFileNameFooter.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileNameFooter.Name = "lblFileNameFooter";
            //
            // grpSaveFolder
            //
            resources.ApplyResources(this.grpSaveFolder, "grpSaveFolder");
            this.grpSaveFolder.Controls.Add(this.lblSaveFolderExample);
            this.grpSaveFolder.Controls.Add(this.txtSaveFolderExample);
            this.grpSaveFolder.Controls.Add(this.chkFolderAddTime);
            this.grpSaveFolder.Controls.Add(this.chkFolderAddDate);
            this.grpSaveFolder.Controls.Add(this.lblSaveFolder);
            this.grpSaveFolder.Name = "grpSaveFolder";
            this.grpSaveFolder.TabStop = false;
            //
            // lblSaveFolderExample
            //
            resources.ApplyResources(this.lblSaveFolderExample, "lblSaveFolderExample");
            this.lblSaveFolderExample.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblSaveFolderExample.Name = "lblSaveFolderExample";
            //
            // txtSaveFolderExample
            //
            resources.ApplyResources(this.txtSaveFolderExample, "txtSaveFolderExample");
            this.txtSaveFolderExample.BaseWndPrcFlg = false;
            this.txtSaveFolderExample.InputKanaFlg = false;
            this.txtSaveFolderExample.IsRequired = false;
            this.txtSaveFolderExample.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFolderExample.Name = "txtSaveFolderExample";
            this.txtSaveFolderExample.ReadOnly = true;
            this.txtSaveFolderExample.StringValue = "default";
            this.txtSaveFolderExample.TabStop = false;
            //
            // chkFolderAddTime
            //
            resources.ApplyResources(this.chkFolderAddTime, "chkFolderAddTime");
            this.chkFolderAddTime.BoolValue = false;
            this.chkFolderAddTime.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.chkFolderAddTime.Name = "chkFolderAddTime";
            this.chkFolderAddTime.UseVisualStyleBackColor = true;
            this.chkFolderAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // chkFolderAddDate
            //
            resources.ApplyResources(this.chkFolderAddDate, "chkFolderAddDate");
            this.chkFolderAddDate.BoolValue = false;
            this.chkFolderAddDate.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.chkFolderAddDate.Name = "chkFolderAddDate";
            this.chkFolderAddDate.UseVisualStyleBackColor = true;
            this.chkFolderAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // lblSaveFolder
            //
            resources.ApplyResources(this.lblSaveFolder, "lblSaveFolder");
            this.lblSaveFolder.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFolder.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblSaveFolder.Name = "lblSaveFolder";
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.grpSaveFolder);
            this.groupBox1.Controls.Add(this.grpFileName);
            this.groupBox1.Controls.Add(this.grpFileNameAdd);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // grpFileNameAdd
            //
            resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
            this.grpFileNameAdd.Controls.Add(this.btnAddFileUser);
            this.grpFileNameAdd.Controls.Add(this.btnAddFileEasy);
            this.grpFileNameAdd.Controls.Add(this.lblUserSettingDetail);
            this.grpFileNameAdd.Controls.Add(this.lblEasySettingDetail);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileExample);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileExample);
            this.grpFileNameAdd.Controls.Add(this.rdoUserSetting);
            this.grpFileNameAdd.Controls.Add(this.rdoEasySetting);
            this.grpFileNameAdd.Name = "grpFileNameAdd";
            this.grpFileNameAdd.TabStop = false;
            //
            // btnAddFileUser
            //
            resources.ApplyResources(this.btnAddFileUser, "btnAddFileUser");
            this.btnAddFileUser.Name = "btnAddFileUser";
            this.btnAddFileUser.UseVisualStyleBackColor = true;
            this.btnAddFileUser.Click += new System.EventHandler(this.btnFileAddUser_Click);
            //
            // btnAddFileEasy
            //
            resources.ApplyResources(this.btnAddFileEasy, "btnAddFileEasy");
            this.btnAddFileEasy.Name = "btnAddFileEasy";
            this.btnAddFileEasy.UseVisualStyleBackColor = true;
            this.btnAddFileEasy.Click += new System.EventHandler(this.btnFileAddEasy_Click);
            //
            // lblUserSettingDetail
            //
            resources.ApplyResources(this.lblUserSettingDetail, "lblUserSettingDetail");
            this.lblUserSettingDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblUserSettingDetail.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblUserSettingDetail.Name = "lblUserSettingDetail";
            //
            // lblEasySettingDetail
            //
            resources.ApplyResources(this.lblEasySettingDetail, "lblEasySettingDetail");
            this.lblEasySettingDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEasySettingDetail.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblEasySettingDetail.Name = "lblEasySettingDetail";
            //
            // lblSaveFileExample
            //
            resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
            this.lblSaveFileExample.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblSaveFileExample.Name = "lblSaveFileExample";
            //
            // txtSaveFileExample
            //
            resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
            this.txtSaveFileExample.BaseWndPrcFlg = false;
            this.txtSaveFileExample.InputKanaFlg = false;
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.StringValue = "default";
            this.txtSaveFileExample.TabStop = false;
            //
            // rdoUserSetting
            //
            resources.ApplyResources(this.rdoUserSetting, "rdoUserSetting");
            this.rdoUserSetting.BoolValue = false;
            this.rdoUserSetting.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoUserSetting.Name = "rdoUserSetting";
            this.rdoUserSetting.TabStop = true;
            this.rdoUserSetting.UseVisualStyleBackColor = true;
            this.rdoUserSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // rdoEasySetting
            //
            resources.ApplyResources(this.rdoEasySetting, "rdoEasySetting");
            this.rdoEasySetting.BoolValue = false;
            this.rdoEasySetting.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoEasySetting.Name = "rdoEasySetting";
            this.rdoEasySetting.TabStop = true;
            this.rdoEasySetting.UseVisualStyleBackColor = true;
            this.rdoEasySetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.grpSaveFile);
            this.Name = "LoggingSaveControl_M2GCPU";
            this.grpSaveFile.ResumeLayout(false);
            this.grpFileChange.ResumeLayout(false);
            this.grpFileChange.PerformLayout();
            this.grpSaveFileCount.ResumeLayout(false);
            this.grpSaveFileCount.PerformLayout();
            this.grpFileName.ResumeLayout(false);
            this.grpFileName.PerformLayout();
            this.grpSaveFolder.ResumeLayout(false);
            this.grpSaveFolder.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.grpFileNameAdd.ResumeLayout(false);
            this.grpFileNameAdd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private const ushort CLASS_CODE = 1291; // LoggingSaveControl_M2GCPUクラスを識別するコード
        private const int SIMPLE_GRID_ROW = 1;  // SIMPLE_GRIDの行数（選択行の分）
        public const int FILE_MIN_COUNT = 1;
        public const int LINE_MIN_COUNT = 1;
        public const int FILE_MIN_SIZE = 10;
        public const int SD_MEMORY_FILE_MAX_COUNT = 65535; // SDメモリファイルの最大数
        public const int SD_MEMORY_LINE_MAX_COUNT = 100000; // SDメモリデータ行数最大数
        public const int SD_MEMORY_FILE_MAX_SIZE = 16384; // SDメモリファイルの最大サイズ
        public const int FUNCTION_MEMORY_FILE_MAX_COUNT = 65535; // ファンクションメモリのファイル数
        public const int FUNCTION_MEMORY_LINE_MAX_COUNT = 12000; // ファンクションメモリのデータ行数最大数
        public const int FUNCTION_MEMORY_FILE_MAX_SIZE = 1024; // ファンクションメモリのファイル最大サイズ

        /// <summary>
        /// ファイル名の追加入力UI
        /// </summary>
        private readonly Frm.Unique.RCPU.SaveFileAddForm_Easy_RCPU _addFormEasy;

        /// <summary>
        /// ファイル名の追加入力UI
        /// </summary>
        private Frm.Unique.RCPU.SaveFileAddForm_User_RCPU _addFormUser;

        private System.Windows.Forms.Label lblLoggingSaveTitle;
        private System.Windows.Forms.GroupBox grpSaveFile;
        private System.Windows.Forms.GroupBox grpFileChange;
        private System.Windows.Forms.Label lblFileChange;
        private System.Windows.Forms.Label lblFileChangeTypeFileSize;
        private System.Windows.Forms.Label lblFileChangeTypeLine;
        private System.Windows.Forms.Label lblLineSizeUnit;
        private System.Windows.Forms.Label lblFileSizeUnit;
        private Ctrl.Component.CustomRadioButton rdoFileChangeTypeFileSize;
        private Ctrl.Component.CustomRadioButton rdoFileChangeTypeLine;
        private System.Windows.Forms.GroupBox grpSaveFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeStop;
        private System.Windows.Forms.Label lblSaveFileCount;
        private System.Windows.Forms.Label lblFileExcessTypeOverwrite;
        private Ctrl.Component.CustomRadioButton rdoFileExcessTypeStop;
        private System.Windows.Forms.Label lblFileExcessType;
        private Ctrl.Component.CustomRadioButton rdoFileExcessTypeOverwrite;
        private System.Windows.Forms.Label lblFileCount;
        private System.Windows.Forms.GroupBox grpFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileNameFooter;
        private Ctrl.Component.CustomIntegerTextBox txtFileSize;
        private Ctrl.Component.CustomIntegerTextBox txtLineSize;
        private Ctrl.Component.CustomIntegerTextBox txtFileCount;
        private System.Windows.Forms.Label lblFileNameHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpSaveFolder;
        private System.Windows.Forms.Label lblSaveFolder;
        private Ctrl.Component.CustomCheckBox chkFolderAddTime;
        private Ctrl.Component.CustomCheckBox chkFolderAddDate;
        private System.Windows.Forms.Label lblSaveFolderExample;
        private Ctrl.Component.CustomCharTextBox txtSaveFolderExample;
        private Ctrl.Component.CustomFileTextBoxRCPU txtFileName;
        private System.Windows.Forms.Label lblLineSizeUnitMinMax;
        private System.Windows.Forms.Label lblFileSizeUnitMinMax;
        private System.Windows.Forms.Label lblFileCountUnitMinMax;
        private System.Windows.Forms.GroupBox grpFileNameAdd;
        private System.Windows.Forms.Button btnAddFileUser;
        private System.Windows.Forms.Button btnAddFileEasy;
        private System.Windows.Forms.Label lblUserSettingDetail;
        private System.Windows.Forms.Label lblEasySettingDetail;
        private System.Windows.Forms.Label lblSaveFileExample;
        private Ctrl.Component.CustomCharTextBox txtSaveFileExample;
        private Ctrl.Component.CustomRadioButton rdoUserSetting;
        private Ctrl.Component.CustomRadioButton rdoEasySetting;
        private Ctrl.Component.CustomRadioButton rdoFileChangeTypeCondition;
        private System.Windows.Forms.Button btnConditionSetting;
        private System.Windows.Forms.Label lblFileChangeTypeConditionDeviceDetail;
        private System.Windows.Forms.Label lblFileChangeTypeConditionLabelDetail;
        private System.Windows.Forms.Label lblFileExcessTypeNotSpecified;
        private Component.CustomCheckBox chkFileExcessTypeNotSpecified;
    }
}
