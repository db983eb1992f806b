namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
  partial class LoggingSaveControl_RCPU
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSaveControl_RCPU));
      this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
      this.grpSaveFile = new System.Windows.Forms.GroupBox();
      this.grpFileChange = new System.Windows.Forms.GroupBox();
      this.txtFileSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.txtLineSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.lblFileChange = new System.Windows.Forms.Label();
      this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
      this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
      this.lblLineSizeUnit = new System.Windows.Forms.Label();
      this.lblFileSizeUnit = new System.Windows.Forms.Label();
      this.rdoFileChangeTypeFileSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.rdoFileChangeTypeLine = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
      this.txtFileCount = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
      this.lblSaveFileCount = new System.Windows.Forms.Label();
      this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
      this.rdoFileExcessTypeStop = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.lblFileExcessType = new System.Windows.Forms.Label();
      this.rdoFileExcessTypeOverwrite = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.lblFileCountUnit = new System.Windows.Forms.Label();
      this.lblFileCount = new System.Windows.Forms.Label();
      this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
      this.chkFileAddTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.chkFileAddDate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.lblFileNameAdd = new System.Windows.Forms.Label();
      this.lblSaveFileExample = new System.Windows.Forms.Label();
      this.txtSaveFileExample = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
      this.chkFileAddName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.grpFileName = new System.Windows.Forms.GroupBox();
      this.lblFileNameHeader = new System.Windows.Forms.Label();
      this.txtFileName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileTextBox();
      this.lblFileName = new System.Windows.Forms.Label();
      this.lblFileNameFooter = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.grpSaveFile.SuspendLayout();
      this.grpFileChange.SuspendLayout();
      this.grpSaveFileCount.SuspendLayout();
      this.grpFileNameAdd.SuspendLayout();
      this.grpFileName.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblLoggingSaveTitle
      // 
      resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
      this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
      // 
      // grpSaveFile
      // 
      this.grpSaveFile.Controls.Add(this.grpFileChange);
      this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
      resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
      this.grpSaveFile.Name = "grpSaveFile";
      this.grpSaveFile.TabStop = false;
      // 
      // grpFileChange
      // 
      this.grpFileChange.Controls.Add(this.txtFileSize);
      this.grpFileChange.Controls.Add(this.txtLineSize);
      this.grpFileChange.Controls.Add(this.lblFileChange);
      this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
      this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
      this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
      this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
      this.grpFileChange.Controls.Add(this.rdoFileChangeTypeFileSize);
      this.grpFileChange.Controls.Add(this.rdoFileChangeTypeLine);
      resources.ApplyResources(this.grpFileChange, "grpFileChange");
      this.grpFileChange.Name = "grpFileChange";
      this.grpFileChange.TabStop = false;
      // 
      // txtFileSize
      // 
      resources.ApplyResources(this.txtFileSize, "txtFileSize");
      this.txtFileSize.InputKanaFlg = false;
      this.txtFileSize.IntValue = 0;
      this.txtFileSize.IsRequired = true;
      this.txtFileSize.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtFileSize.Max = 16384;
      this.txtFileSize.Min = 10;
      this.txtFileSize.Name = "txtFileSize";
      this.txtFileSize.StringValue = "";
      this.txtFileSize.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtFileSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileSize_Validating);
      // 
      // txtLineSize
      // 
      resources.ApplyResources(this.txtLineSize, "txtLineSize");
      this.txtLineSize.InputKanaFlg = false;
      this.txtLineSize.IntValue = 0;
      this.txtLineSize.IsRequired = true;
      this.txtLineSize.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtLineSize.Max = 65500;
      this.txtLineSize.Min = 100;
      this.txtLineSize.Name = "txtLineSize";
      this.txtLineSize.StringValue = "";
      this.txtLineSize.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtLineSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtLineSize_Validating);
      // 
      // lblFileChange
      // 
      resources.ApplyResources(this.lblFileChange, "lblFileChange");
      this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileChange.Name = "lblFileChange";
      // 
      // lblFileChangeTypeFileSize
      // 
      resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
      this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
      // 
      // lblFileChangeTypeLine
      // 
      resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
      this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
      // 
      // lblLineSizeUnit
      // 
      resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
      this.lblLineSizeUnit.Name = "lblLineSizeUnit";
      // 
      // lblFileSizeUnit
      // 
      resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
      this.lblFileSizeUnit.Name = "lblFileSizeUnit";
      // 
      // rdoFileChangeTypeFileSize
      // 
      resources.ApplyResources(this.rdoFileChangeTypeFileSize, "rdoFileChangeTypeFileSize");
      this.rdoFileChangeTypeFileSize.BoolValue = false;
      this.rdoFileChangeTypeFileSize.Name = "rdoFileChangeTypeFileSize";
      this.rdoFileChangeTypeFileSize.TabStop = true;
      this.rdoFileChangeTypeFileSize.UseVisualStyleBackColor = true;
      this.rdoFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // rdoFileChangeTypeLine
      // 
      resources.ApplyResources(this.rdoFileChangeTypeLine, "rdoFileChangeTypeLine");
      this.rdoFileChangeTypeLine.BoolValue = false;
      this.rdoFileChangeTypeLine.Name = "rdoFileChangeTypeLine";
      this.rdoFileChangeTypeLine.TabStop = true;
      this.rdoFileChangeTypeLine.UseVisualStyleBackColor = true;
      this.rdoFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // grpSaveFileCount
      // 
      this.grpSaveFileCount.Controls.Add(this.txtFileCount);
      this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
      this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
      this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
      this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
      this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
      this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
      this.grpSaveFileCount.Controls.Add(this.lblFileCountUnit);
      this.grpSaveFileCount.Controls.Add(this.lblFileCount);
      resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
      this.grpSaveFileCount.Name = "grpSaveFileCount";
      this.grpSaveFileCount.TabStop = false;
      // 
      // txtFileCount
      // 
      resources.ApplyResources(this.txtFileCount, "txtFileCount");
      this.txtFileCount.InputKanaFlg = false;
      this.txtFileCount.IntValue = 0;
      this.txtFileCount.IsRequired = true;
      this.txtFileCount.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtFileCount.Max = 65535;
      this.txtFileCount.Min = 1;
      this.txtFileCount.Name = "txtFileCount";
      this.txtFileCount.StringValue = "";
      this.txtFileCount.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtFileCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileCount_Validating);
      // 
      // lblFileExcessTypeStop
      // 
      resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
      this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
      // 
      // lblSaveFileCount
      // 
      resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
      this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblSaveFileCount.Name = "lblSaveFileCount";
      // 
      // lblFileExcessTypeOverwrite
      // 
      resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
      this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
      // 
      // rdoFileExcessTypeStop
      // 
      resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
      this.rdoFileExcessTypeStop.BoolValue = false;
      this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
      this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
      this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // lblFileExcessType
      // 
      resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
      this.lblFileExcessType.Name = "lblFileExcessType";
      // 
      // rdoFileExcessTypeOverwrite
      // 
      resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
      this.rdoFileExcessTypeOverwrite.BoolValue = false;
      this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
      this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
      this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // lblFileCountUnit
      // 
      resources.ApplyResources(this.lblFileCountUnit, "lblFileCountUnit");
      this.lblFileCountUnit.Name = "lblFileCountUnit";
      // 
      // lblFileCount
      // 
      resources.ApplyResources(this.lblFileCount, "lblFileCount");
      this.lblFileCount.Name = "lblFileCount";
      // 
      // grpFileNameAdd
      // 
      this.grpFileNameAdd.Controls.Add(this.chkFileAddTime);
      this.grpFileNameAdd.Controls.Add(this.chkFileAddDate);
      this.grpFileNameAdd.Controls.Add(this.lblFileNameAdd);
      this.grpFileNameAdd.Controls.Add(this.lblSaveFileExample);
      this.grpFileNameAdd.Controls.Add(this.txtSaveFileExample);
      this.grpFileNameAdd.Controls.Add(this.chkFileAddName);
      resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
      this.grpFileNameAdd.Name = "grpFileNameAdd";
      this.grpFileNameAdd.TabStop = false;
      // 
      // chkFileAddTime
      // 
      resources.ApplyResources(this.chkFileAddTime, "chkFileAddTime");
      this.chkFileAddTime.BoolValue = false;
      this.chkFileAddTime.Name = "chkFileAddTime";
      this.chkFileAddTime.UseVisualStyleBackColor = true;
      this.chkFileAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // chkFileAddDate
      // 
      resources.ApplyResources(this.chkFileAddDate, "chkFileAddDate");
      this.chkFileAddDate.BoolValue = false;
      this.chkFileAddDate.Name = "chkFileAddDate";
      this.chkFileAddDate.UseVisualStyleBackColor = true;
      this.chkFileAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // lblFileNameAdd
      // 
      resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
      this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileNameAdd.Name = "lblFileNameAdd";
      // 
      // lblSaveFileExample
      // 
      resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
      this.lblSaveFileExample.Name = "lblSaveFileExample";
      // 
      // txtSaveFileExample
      // 
      resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
      this.txtSaveFileExample.InputKanaFlg = false;
      this.txtSaveFileExample.IsRequired = false;
      this.txtSaveFileExample.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtSaveFileExample.Name = "txtSaveFileExample";
      this.txtSaveFileExample.ReadOnly = true;
      this.txtSaveFileExample.StringValue = "";
      this.txtSaveFileExample.TabStop = false;
      // 
      // chkFileAddName
      // 
      resources.ApplyResources(this.chkFileAddName, "chkFileAddName");
      this.chkFileAddName.BoolValue = false;
      this.chkFileAddName.Name = "chkFileAddName";
      this.chkFileAddName.UseVisualStyleBackColor = true;
      this.chkFileAddName.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // grpFileName
      // 
      resources.ApplyResources(this.grpFileName, "grpFileName");
      this.grpFileName.Controls.Add(this.lblFileNameHeader);
      this.grpFileName.Controls.Add(this.txtFileName);
      this.grpFileName.Controls.Add(this.lblFileName);
      this.grpFileName.Controls.Add(this.lblFileNameFooter);
      this.grpFileName.Name = "grpFileName";
      this.grpFileName.TabStop = false;
      // 
      // lblFileNameHeader
      // 
      resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
      this.lblFileNameHeader.Name = "lblFileNameHeader";
      // 
      // txtFileName
      // 
      resources.ApplyResources(this.txtFileName, "txtFileName");
      this.txtFileName.InputKanaFlg = false;
      this.txtFileName.IsRequired = true;
      this.txtFileName.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
      this.txtFileName.Name = "txtFileName";
      this.txtFileName.StringValue = "";
      this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
      // 
      // lblFileName
      // 
      resources.ApplyResources(this.lblFileName, "lblFileName");
      this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblFileName.Name = "lblFileName";
      // 
      // lblFileNameFooter
      // 
      resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
      this.lblFileNameFooter.Name = "lblFileNameFooter";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.grpFileName);
      this.groupBox1.Controls.Add(this.grpFileNameAdd);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // LoggingSaveControl_RCPU
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lblLoggingSaveTitle);
      this.Controls.Add(this.grpSaveFile);
      resources.ApplyResources(this, "$this");
      this.Name = "LoggingSaveControl_RCPU";
      this.grpSaveFile.ResumeLayout(false);
      this.grpFileChange.ResumeLayout(false);
      this.grpFileChange.PerformLayout();
      this.grpSaveFileCount.ResumeLayout(false);
      this.grpSaveFileCount.PerformLayout();
      this.grpFileNameAdd.ResumeLayout(false);
      this.grpFileNameAdd.PerformLayout();
      this.grpFileName.ResumeLayout(false);
      this.grpFileName.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblLoggingSaveTitle;
    private System.Windows.Forms.GroupBox grpSaveFile;
    private System.Windows.Forms.GroupBox grpFileChange;
    private System.Windows.Forms.Label lblFileChange;
    private System.Windows.Forms.Label lblFileChangeTypeFileSize;
    private System.Windows.Forms.Label lblFileChangeTypeLine;
    private System.Windows.Forms.Label lblLineSizeUnit;
    private System.Windows.Forms.Label lblFileSizeUnit;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileChangeTypeFileSize;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileChangeTypeLine;
    private System.Windows.Forms.GroupBox grpSaveFileCount;
    private System.Windows.Forms.Label lblFileExcessTypeStop;
    private System.Windows.Forms.Label lblSaveFileCount;
    private System.Windows.Forms.Label lblFileExcessTypeOverwrite;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileExcessTypeStop;
    private System.Windows.Forms.Label lblFileExcessType;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileExcessTypeOverwrite;
    private System.Windows.Forms.Label lblFileCountUnit;
    private System.Windows.Forms.Label lblFileCount;
    private System.Windows.Forms.GroupBox grpFileNameAdd;
    private System.Windows.Forms.Label lblFileNameAdd;
    private System.Windows.Forms.Label lblSaveFileExample;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtSaveFileExample;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddName;
    private System.Windows.Forms.GroupBox grpFileName;
    private System.Windows.Forms.Label lblFileName;
    private System.Windows.Forms.Label lblFileNameFooter;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtFileSize;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtLineSize;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtFileCount;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileTextBox txtFileName;
    private System.Windows.Forms.Label lblFileNameHeader;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddTime;
    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddDate;
    private System.Windows.Forms.GroupBox groupBox1;
  }
}
