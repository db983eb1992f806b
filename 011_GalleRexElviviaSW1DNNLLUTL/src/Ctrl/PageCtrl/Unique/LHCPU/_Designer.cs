/*
 * Creates the page's controls. There are four group boxes for file type, memory type, logging type
 * and logging target, each with a pair of radio buttons and labels, and the target group also
 * holds the program name box. Texts, positions and sizes come from the control's resources through
 * ComponentResourceManager. Every radio button's CheckedChanged and the box's TextChanged go to
 * DataChanged, and the box's Validating goes to its own handler, so all selection logic lives in
 * the other part of the class. Layout is suspended while children are added and resumed at the
 * end.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    partial class LoggingTypeControl_LHCPU
    {
        #region コンポーネント デザイナで生成されたコード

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
            // Only the components container is disposed here. The child controls in the Controls
            // collection are released by base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTypeControl_LHCPU));
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.labelBinaryType = new System.Windows.Forms.Label();
            this.labelUniCodeType = new System.Windows.Forms.Label();
            this.rdoFileTypeUnicode = new Component.CustomRadioButton(this.components);
            this.rdoFileTypeBinary = new Component.CustomRadioButton(this.components);
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpMemoryType = new System.Windows.Forms.GroupBox();
            this.lblMemoryTypeSDCardMemory = new System.Windows.Forms.Label();
            this.rdoMemoryTypeSDCard = new Component.CustomRadioButton(this.components);
            this.rdoMemoryTypeFunctionMemory = new Component.CustomRadioButton(this.components);
            this.lblMemoryType = new System.Windows.Forms.Label();
            this.lblMemoryTypeFunctionMemory = new System.Windows.Forms.Label();
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new Component.CustomRadioButton(this.components);
            this.rdoLoggingTypeTrigger = new Component.CustomRadioButton(this.components);
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpLoggingTargetType = new System.Windows.Forms.GroupBox();
            this.txtLoggingTargetTypeProgramName = new Component.RCPUCustomPrgrmNameTextBoxRCPU();
            this.rdoLoggingTargetTypeDevice = new Component.CustomRadioButton(this.components);
            this.rdoLoggingTargetTypeLabel = new Component.CustomRadioButton(this.components);
            this.lblLoggingTargetType = new System.Windows.Forms.Label();
            this.lblLoggingTargetTypeProgramName = new System.Windows.Forms.Label();
            this.lblLoggingTargetTypeLabel = new System.Windows.Forms.Label();
            this.grpFileType.SuspendLayout();
            this.grpMemoryType.SuspendLayout();
            this.grpLoggingType.SuspendLayout();
            this.grpLoggingTargetType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFileType
            // 
            resources.ApplyResources(this.grpFileType, "grpFileType");
            this.grpFileType.Controls.Add(this.labelBinaryType);
            this.grpFileType.Controls.Add(this.labelUniCodeType);
            this.grpFileType.Controls.Add(this.rdoFileTypeUnicode);
            this.grpFileType.Controls.Add(this.rdoFileTypeBinary);
            this.grpFileType.Controls.Add(this.lblFileType);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.TabStop = false;
            // 
            // labelBinaryType
            // 
            resources.ApplyResources(this.labelBinaryType, "labelBinaryType");
            this.labelBinaryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelBinaryType.Name = "labelBinaryType";
            // 
            // labelUniCodeType
            // 
            resources.ApplyResources(this.labelUniCodeType, "labelUniCodeType");
            this.labelUniCodeType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelUniCodeType.Name = "labelUniCodeType";
            // 
            // rdoFileTypeUnicode
            // 
            resources.ApplyResources(this.rdoFileTypeUnicode, "rdoFileTypeUnicode");
            this.rdoFileTypeUnicode.BoolValue = false;
            this.rdoFileTypeUnicode.Name = "rdoFileTypeUnicode";
            this.rdoFileTypeUnicode.UseVisualStyleBackColor = true;
            this.rdoFileTypeUnicode.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoFileTypeBinary
            // 
            resources.ApplyResources(this.rdoFileTypeBinary, "rdoFileTypeBinary");
            this.rdoFileTypeBinary.BoolValue = false;
            this.rdoFileTypeBinary.Name = "rdoFileTypeBinary";
            this.rdoFileTypeBinary.UseVisualStyleBackColor = true;
            this.rdoFileTypeBinary.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileType.Name = "lblFileType";
            // 
            // lblLoggingTypeTitle
            // 
            resources.ApplyResources(this.lblLoggingTypeTitle, "lblLoggingTypeTitle");
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpMemoryType
            // 
            resources.ApplyResources(this.grpMemoryType, "grpMemoryType");
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeSDCardMemory);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeSDCard);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeFunctionMemory);
            this.grpMemoryType.Controls.Add(this.lblMemoryType);
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeFunctionMemory);
            this.grpMemoryType.Name = "grpMemoryType";
            this.grpMemoryType.TabStop = false;
            // 
            // lblMemoryTypeSDCardMemory
            // 
            resources.ApplyResources(this.lblMemoryTypeSDCardMemory, "lblMemoryTypeSDCardMemory");
            this.lblMemoryTypeSDCardMemory.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryTypeSDCardMemory.Name = "lblMemoryTypeSDCardMemory";
            // 
            // rdoMemoryTypeSDCard
            // 
            resources.ApplyResources(this.rdoMemoryTypeSDCard, "rdoMemoryTypeSDCard");
            this.rdoMemoryTypeSDCard.BoolValue = false;
            this.rdoMemoryTypeSDCard.Name = "rdoMemoryTypeSDCard";
            this.rdoMemoryTypeSDCard.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeSDCard.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMemoryTypeFunctionMemory
            // 
            resources.ApplyResources(this.rdoMemoryTypeFunctionMemory, "rdoMemoryTypeFunctionMemory");
            this.rdoMemoryTypeFunctionMemory.BoolValue = false;
            this.rdoMemoryTypeFunctionMemory.Name = "rdoMemoryTypeFunctionMemory";
            this.rdoMemoryTypeFunctionMemory.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeFunctionMemory.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMemoryType
            // 
            resources.ApplyResources(this.lblMemoryType, "lblMemoryType");
            this.lblMemoryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryType.Name = "lblMemoryType";
            // 
            // lblMemoryTypeFunctionMemory
            // 
            resources.ApplyResources(this.lblMemoryTypeFunctionMemory, "lblMemoryTypeFunctionMemory");
            this.lblMemoryTypeFunctionMemory.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryTypeFunctionMemory.Name = "lblMemoryTypeFunctionMemory";
            // 
            // grpLoggingType
            // 
            resources.ApplyResources(this.grpLoggingType, "grpLoggingType");
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeTrigger);
            this.grpLoggingType.Controls.Add(this.lblLoggingType);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeTrigger);
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            resources.ApplyResources(this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways");
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTypeTrigger
            // 
            resources.ApplyResources(this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger");
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingType
            // 
            resources.ApplyResources(this.lblLoggingType, "lblLoggingType");
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            resources.ApplyResources(this.lblLoggingTypeAlways, "lblLoggingTypeAlways");
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            resources.ApplyResources(this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger");
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // grpLoggingTargetType
            // 
            resources.ApplyResources(this.grpLoggingTargetType, "grpLoggingTargetType");
            this.grpLoggingTargetType.Controls.Add(this.txtLoggingTargetTypeProgramName);
            this.grpLoggingTargetType.Controls.Add(this.rdoLoggingTargetTypeDevice);
            this.grpLoggingTargetType.Controls.Add(this.rdoLoggingTargetTypeLabel);
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetType);
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetTypeProgramName);
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetTypeLabel);
            this.grpLoggingTargetType.Name = "grpLoggingTargetType";
            this.grpLoggingTargetType.TabStop = false;
            // 
            // txtLoggingTargetTypeProgramName
            // 
            resources.ApplyResources(this.txtLoggingTargetTypeProgramName, "txtLoggingTargetTypeProgramName");
            this.txtLoggingTargetTypeProgramName.InputKanaFlg = true;
            this.txtLoggingTargetTypeProgramName.IsRequired = false;
            this.txtLoggingTargetTypeProgramName.ItemName = null;
            this.txtLoggingTargetTypeProgramName.Name = "txtLoggingTargetTypeProgramName";
            this.txtLoggingTargetTypeProgramName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTargetTypeProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTargetTypeProgramName_Validating);
            // 
            // rdoLoggingTargetTypeDevice
            // 
            resources.ApplyResources(this.rdoLoggingTargetTypeDevice, "rdoLoggingTargetTypeDevice");
            this.rdoLoggingTargetTypeDevice.BoolValue = false;
            this.rdoLoggingTargetTypeDevice.Name = "rdoLoggingTargetTypeDevice";
            this.rdoLoggingTargetTypeDevice.UseVisualStyleBackColor = true;
            this.rdoLoggingTargetTypeDevice.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTargetTypeLabel
            // 
            resources.ApplyResources(this.rdoLoggingTargetTypeLabel, "rdoLoggingTargetTypeLabel");
            this.rdoLoggingTargetTypeLabel.BoolValue = false;
            this.rdoLoggingTargetTypeLabel.Name = "rdoLoggingTargetTypeLabel";
            this.rdoLoggingTargetTypeLabel.UseVisualStyleBackColor = true;
            this.rdoLoggingTargetTypeLabel.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingTargetType
            // 
            resources.ApplyResources(this.lblLoggingTargetType, "lblLoggingTargetType");
            this.lblLoggingTargetType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTargetType.Name = "lblLoggingTargetType";
            // 
            // lblLoggingTargetTypeProgramName
            // 
            resources.ApplyResources(this.lblLoggingTargetTypeProgramName, "lblLoggingTargetTypeProgramName");
            this.lblLoggingTargetTypeProgramName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLoggingTargetTypeProgramName.Name = "lblLoggingTargetTypeProgramName";
            // 
            // lblLoggingTargetTypeLabel
            // 
            resources.ApplyResources(this.lblLoggingTargetTypeLabel, "lblLoggingTargetTypeLabel");
            this.lblLoggingTargetTypeLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTargetTypeLabel.Name = "lblLoggingTargetTypeLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFileType);
            this.Controls.Add(this.lblLoggingTypeTitle);
            this.Controls.Add(this.grpLoggingTargetType);
            this.Controls.Add(this.grpMemoryType);
            this.Controls.Add(this.grpLoggingType);
            this.Name = "LoggingTypeControl_LHCPU";
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.grpMemoryType.ResumeLayout(false);
            this.grpMemoryType.PerformLayout();
            this.grpLoggingType.ResumeLayout(false);
            this.grpLoggingType.PerformLayout();
            this.grpLoggingTargetType.ResumeLayout(false);
            this.grpLoggingTargetType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion

        /// <summary>
        /// ロギングタイプ
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeTitle;

        /// <summary>
        /// ロギングタイプグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingType;

        /// <summary>
        /// 定周期ロギング（長周期）ラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoLoggingTypeAlways;

        /// <summary>
        /// トリガロギングラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoLoggingTypeTrigger;

        /// <summary>
        /// ロギングタイプラベル
        /// </summary>
        private System.Windows.Forms.Label lblLoggingType;

        /// <summary>
        /// 定周期(長周期)ロギングラベル
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeAlways;

        /// <summary>
        /// [トリガ] ラベル
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeTrigger;

        /// <summary>
        /// [ファイル種別]グループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpFileType;

        /// <summary>
        /// [ユニコード]ラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoFileTypeUnicode;

        /// <summary>
        /// [バイナリ]ラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoFileTypeBinary;

        /// <summary>
        /// [ユニコード][バイナリ]ラベル
        /// </summary>
        private System.Windows.Forms.Label lblFileType;
        /// <summary>
        /// Texts beside the binary and Unicode radio buttons, set from resources.
        /// </summary>
        private System.Windows.Forms.Label labelBinaryType;
        private System.Windows.Forms.Label labelUniCodeType;

        /// <summary>
        /// [メモリ種別]グループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpMemoryType;

        /// <summary>
        /// [SDカード]ラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoMemoryTypeSDCard;

        /// <summary>
        /// [機能メモリ]ラジオボタン
        /// </summary>
        private Component.CustomRadioButton rdoMemoryTypeFunctionMemory;

        /// <summary>
        /// [メモリ種別]ラベル
        /// </summary>
        private System.Windows.Forms.Label lblMemoryType;

        /// <summary>
        /// 「機能メモリ」ラベル
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeFunctionMemory;

        /// <summary>
        /// ロギング対象
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingTargetType;

        /// <summary>
        /// ラジオボタン ロギング対象 デバイス
        /// </summary>
        private Component.CustomRadioButton rdoLoggingTargetTypeDevice;

        /// <summary>
        /// ラジオボタン ロギング対象 ラベル
        /// </summary>
        private Component.CustomRadioButton rdoLoggingTargetTypeLabel;

        /// <summary>
        /// ロギング対象(ラベル)
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetType;

        /// <summary>
        /// ロギング対象(デバイス)の説明
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetTypeLabel;

        /// <summary>
        /// Text in the memory type group, set from resources.
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeSDCardMemory;
        /// <summary>
        /// Caption for the program name box. Unlike the other labels, it keeps the system text
        /// color.
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetTypeProgramName;
        /// <summary>
        /// Program name input. It is enabled only for the Label target, checked against the
        /// connected project, and stored only while Label is chosen.
        /// </summary>
        private Component.RCPUCustomPrgrmNameTextBoxRCPU txtLoggingTargetTypeProgramName;

        #endregion
    }
}
