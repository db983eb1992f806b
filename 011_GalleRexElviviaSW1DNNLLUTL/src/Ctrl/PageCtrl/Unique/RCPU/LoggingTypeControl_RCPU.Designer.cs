namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingTypeControl_RCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTypeControl_RCPU));
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.labelBinaryType = new System.Windows.Forms.Label();
            this.labelUniCodeType = new System.Windows.Forms.Label();
            this.rdoFileTypeUnicode = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoFileTypeBinary = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpMemoryType = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoMemoryTypeSDCard = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoMemoryTypeFunctionMemory = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblMemoryType = new System.Windows.Forms.Label();
            this.lblFunctionMemory = new System.Windows.Forms.Label();
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingTypeTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpFileType.SuspendLayout();
            this.grpMemoryType.SuspendLayout();
            this.grpLoggingType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFileType
            // 
            this.grpFileType.Controls.Add(this.labelBinaryType);
            this.grpFileType.Controls.Add(this.labelUniCodeType);
            this.grpFileType.Controls.Add(this.rdoFileTypeUnicode);
            this.grpFileType.Controls.Add(this.rdoFileTypeBinary);
            this.grpFileType.Controls.Add(this.lblFileType);
            resources.ApplyResources(this.grpFileType, "grpFileType");
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.TabStop = false;
            // 
            // labelBinaryType
            // 
            resources.ApplyResources(this.labelBinaryType, "labelBinaryType");
            this.labelBinaryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelBinaryType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.labelBinaryType.Name = "labelBinaryType";
            // 
            // labelUniCodeType
            // 
            resources.ApplyResources(this.labelUniCodeType, "labelUniCodeType");
            this.labelUniCodeType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelUniCodeType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.labelUniCodeType.Name = "labelUniCodeType";
            // 
            // rdoFileTypeUnicode
            // 
            resources.ApplyResources(this.rdoFileTypeUnicode, "rdoFileTypeUnicode");
            this.rdoFileTypeUnicode.BoolValue = false;
            this.rdoFileTypeUnicode.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileTypeUnicode.Name = "rdoFileTypeUnicode";
            this.rdoFileTypeUnicode.UseVisualStyleBackColor = true;
            this.rdoFileTypeUnicode.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoFileTypeBinary
            // 
            resources.ApplyResources(this.rdoFileTypeBinary, "rdoFileTypeBinary");
            this.rdoFileTypeBinary.BoolValue = false;
            this.rdoFileTypeBinary.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoFileTypeBinary.Name = "rdoFileTypeBinary";
            this.rdoFileTypeBinary.UseVisualStyleBackColor = true;
            this.rdoFileTypeBinary.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFileType.Name = "lblFileType";
            // 
            // lblLoggingTypeTitle
            // 
            resources.ApplyResources(this.lblLoggingTypeTitle, "lblLoggingTypeTitle");
            this.lblLoggingTypeTitle.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpMemoryType
            // 
            this.grpMemoryType.Controls.Add(this.label2);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeSDCard);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeFunctionMemory);
            this.grpMemoryType.Controls.Add(this.lblMemoryType);
            this.grpMemoryType.Controls.Add(this.lblFunctionMemory);
            resources.ApplyResources(this.grpMemoryType, "grpMemoryType");
            this.grpMemoryType.Name = "grpMemoryType";
            this.grpMemoryType.TabStop = false;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.CadetBlue;
            this.label2.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rdoMemoryTypeSDCard
            // 
            this.rdoMemoryTypeSDCard.BoolValue = false;
            resources.ApplyResources(this.rdoMemoryTypeSDCard, "rdoMemoryTypeSDCard");
            this.rdoMemoryTypeSDCard.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoMemoryTypeSDCard.Name = "rdoMemoryTypeSDCard";
            this.rdoMemoryTypeSDCard.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeSDCard.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMemoryTypeFunctionMemory
            // 
            this.rdoMemoryTypeFunctionMemory.BoolValue = false;
            resources.ApplyResources(this.rdoMemoryTypeFunctionMemory, "rdoMemoryTypeFunctionMemory");
            this.rdoMemoryTypeFunctionMemory.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoMemoryTypeFunctionMemory.Name = "rdoMemoryTypeFunctionMemory";
            this.rdoMemoryTypeFunctionMemory.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeFunctionMemory.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMemoryType
            // 
            resources.ApplyResources(this.lblMemoryType, "lblMemoryType");
            this.lblMemoryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblMemoryType.Name = "lblMemoryType";
            // 
            // lblFunctionMemory
            // 
            resources.ApplyResources(this.lblFunctionMemory, "lblFunctionMemory");
            this.lblFunctionMemory.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFunctionMemory.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblFunctionMemory.Name = "lblFunctionMemory";
            // 
            // grpLoggingType
            // 
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeTrigger);
            this.grpLoggingType.Controls.Add(this.lblLoggingType);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeTrigger);
            resources.ApplyResources(this.grpLoggingType, "grpLoggingType");
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            resources.ApplyResources(this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways");
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTypeTrigger
            // 
            resources.ApplyResources(this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger");
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingType
            // 
            resources.ApplyResources(this.lblLoggingType, "lblLoggingType");
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            resources.ApplyResources(this.lblLoggingTypeAlways, "lblLoggingTypeAlways");
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            resources.ApplyResources(this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger");
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // LoggingTypeControl_RCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFileType);
            this.Controls.Add(this.lblLoggingTypeTitle);
            this.Controls.Add(this.grpMemoryType);
            this.Controls.Add(this.grpLoggingType);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingTypeControl_RCPU";
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.grpMemoryType.ResumeLayout(false);
            this.grpMemoryType.PerformLayout();
            this.grpLoggingType.ResumeLayout(false);
            this.grpLoggingType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingTypeTitle;
        private System.Windows.Forms.GroupBox grpLoggingType;
        private Component.CustomRadioButton rdoLoggingTypeAlways;
        private Component.CustomRadioButton rdoLoggingTypeTrigger;
        private System.Windows.Forms.Label lblLoggingType;
        private System.Windows.Forms.Label lblLoggingTypeAlways;
        private System.Windows.Forms.Label lblLoggingTypeTrigger;
        private System.Windows.Forms.GroupBox grpFileType;
        private Component.CustomRadioButton rdoFileTypeUnicode;
        private Component.CustomRadioButton rdoFileTypeBinary;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.Label labelBinaryType;
        private System.Windows.Forms.Label labelUniCodeType;
        private System.Windows.Forms.GroupBox grpMemoryType;
        private Component.CustomRadioButton rdoMemoryTypeSDCard;
        private Component.CustomRadioButton rdoMemoryTypeFunctionMemory;
        private System.Windows.Forms.Label lblMemoryType;
        private System.Windows.Forms.Label lblFunctionMemory;
        private System.Windows.Forms.Label label2;

    }
}
