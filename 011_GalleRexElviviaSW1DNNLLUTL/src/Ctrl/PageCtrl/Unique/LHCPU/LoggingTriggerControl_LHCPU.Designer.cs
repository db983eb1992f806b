namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    partial class LoggingTriggerControl_LHCPU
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTriggerControl_LHCPU));
            this.lblLoggingTriggerTitle = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerDevice = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerDevice = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkLoggingTriggerLabelChanging = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblLoggingTriggerLabelName = new System.Windows.Forms.Label();
            this.txtLoggingTriggerLabelName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox();
            this.cmbDetailDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.chkLoggingTriggerDeviceChanging = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.cmbLoggingTriggerDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtLoggingTriggerDeviceConditionValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.cmbLoggingTriggerDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtLoggingTriggerDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
            this.lblLoggingTriggerDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceRadix = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceCondition = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceName = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtLoggingTriggerStepNoProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU();
            this.lblLoggingIntervalTypeStep = new System.Windows.Forms.Label();
            this.chkLoggingTriggerStepNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.cmbLoggingTriggerStepNoStartCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtLoggingTriggerStepNoValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblLoggingTriggerStepNoStartCondition = new System.Windows.Forms.Label();
            this.lblLoggingTriggerStepNoValue = new System.Windows.Forms.Label();
            this.lblLoggingTriggerStepNoProgramName = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerProcess = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerProcess = new System.Windows.Forms.Label();
            this.lblLoggingTriggerOperation = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerOperation = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingTriggerTitle
            // 
            resources.ApplyResources(this.lblLoggingTriggerTitle, "lblLoggingTriggerTitle");
            this.lblLoggingTriggerTitle.Name = "lblLoggingTriggerTitle";
            // 
            // rdoLoggingTriggerDevice
            // 
            resources.ApplyResources(this.rdoLoggingTriggerDevice, "rdoLoggingTriggerDevice");
            this.rdoLoggingTriggerDevice.BoolValue = false;
            this.rdoLoggingTriggerDevice.Name = "rdoLoggingTriggerDevice";
            this.rdoLoggingTriggerDevice.TabStop = true;
            this.rdoLoggingTriggerDevice.UseVisualStyleBackColor = true;
            this.rdoLoggingTriggerDevice.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerDevice_CheckedChanged);
            // 
            // lblLoggingTriggerDevice
            // 
            resources.ApplyResources(this.lblLoggingTriggerDevice, "lblLoggingTriggerDevice");
            this.lblLoggingTriggerDevice.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerDevice.Name = "lblLoggingTriggerDevice";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkLoggingTriggerLabelChanging);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerLabelName);
            this.groupBox1.Controls.Add(this.txtLoggingTriggerLabelName);
            this.groupBox1.Controls.Add(this.cmbDetailDeviceDataType);
            this.groupBox1.Controls.Add(this.lblDetailDeviceDataType);
            this.groupBox1.Controls.Add(this.chkLoggingTriggerDeviceChanging);
            this.groupBox1.Controls.Add(this.cmbLoggingTriggerDeviceRadix);
            this.groupBox1.Controls.Add(this.txtLoggingTriggerDeviceConditionValue);
            this.groupBox1.Controls.Add(this.cmbLoggingTriggerDeviceCondition);
            this.groupBox1.Controls.Add(this.txtLoggingTriggerDeviceName);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceConditionValue);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceRadix);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceCondition);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkLoggingTriggerLabelChanging
            // 
            resources.ApplyResources(this.chkLoggingTriggerLabelChanging, "chkLoggingTriggerLabelChanging");
            this.chkLoggingTriggerLabelChanging.BoolValue = false;
            this.chkLoggingTriggerLabelChanging.Name = "chkLoggingTriggerLabelChanging";
            this.chkLoggingTriggerLabelChanging.UseVisualStyleBackColor = true;
            this.chkLoggingTriggerLabelChanging.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerLabelChanging_CheckedChanged);
            // 
            // lblLoggingTriggerLabelName
            // 
            resources.ApplyResources(this.lblLoggingTriggerLabelName, "lblLoggingTriggerLabelName");
            this.lblLoggingTriggerLabelName.Name = "lblLoggingTriggerLabelName";
            // 
            // txtLoggingTriggerLabelName
            // 
            resources.ApplyResources(this.txtLoggingTriggerLabelName, "txtLoggingTriggerLabelName");
            this.txtLoggingTriggerLabelName.BaseWndPrcFlg = false;
            this.txtLoggingTriggerLabelName.InputKanaFlg = false;
            this.txtLoggingTriggerLabelName.IsRequired = true;
            this.txtLoggingTriggerLabelName.ItemName = null;
            this.txtLoggingTriggerLabelName.Name = "txtLoggingTriggerLabelName";
            this.txtLoggingTriggerLabelName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerLabelName_Validating);
            this.txtLoggingTriggerLabelName.Validated += new System.EventHandler(this.txtLoggingTriggerLabelName_Validated);
            // 
            // cmbDetailDeviceDataType
            // 
            resources.ApplyResources(this.cmbDetailDeviceDataType, "cmbDetailDeviceDataType");
            this.cmbDetailDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceDataType.FormattingEnabled = true;
            this.cmbDetailDeviceDataType.IntValue = 0;
            this.cmbDetailDeviceDataType.IsEscape = true;
            this.cmbDetailDeviceDataType.ItemName = null;
            this.cmbDetailDeviceDataType.Name = "cmbDetailDeviceDataType";
            this.cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceDataType
            // 
            resources.ApplyResources(this.lblDetailDeviceDataType, "lblDetailDeviceDataType");
            this.lblDetailDeviceDataType.Name = "lblDetailDeviceDataType";
            // 
            // chkLoggingTriggerDeviceChanging
            // 
            resources.ApplyResources(this.chkLoggingTriggerDeviceChanging, "chkLoggingTriggerDeviceChanging");
            this.chkLoggingTriggerDeviceChanging.BoolValue = false;
            this.chkLoggingTriggerDeviceChanging.Name = "chkLoggingTriggerDeviceChanging";
            this.chkLoggingTriggerDeviceChanging.UseVisualStyleBackColor = true;
            this.chkLoggingTriggerDeviceChanging.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerDeviceChanging_CheckedChanged);
            // 
            // cmbLoggingTriggerDeviceRadix
            // 
            resources.ApplyResources(this.cmbLoggingTriggerDeviceRadix, "cmbLoggingTriggerDeviceRadix");
            this.cmbLoggingTriggerDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoggingTriggerDeviceRadix.FormattingEnabled = true;
            this.cmbLoggingTriggerDeviceRadix.IntValue = 0;
            this.cmbLoggingTriggerDeviceRadix.IsEscape = true;
            this.cmbLoggingTriggerDeviceRadix.ItemName = null;
            this.cmbLoggingTriggerDeviceRadix.Name = "cmbLoggingTriggerDeviceRadix";
            this.cmbLoggingTriggerDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingTriggerDeviceRadix_SelectedIndexChanged);
            // 
            // txtLoggingTriggerDeviceConditionValue
            // 
            resources.ApplyResources(this.txtLoggingTriggerDeviceConditionValue, "txtLoggingTriggerDeviceConditionValue");
            this.txtLoggingTriggerDeviceConditionValue.BaseWndPrcFlg = false;
            this.txtLoggingTriggerDeviceConditionValue.InputKanaFlg = false;
            this.txtLoggingTriggerDeviceConditionValue.IsRequired = true;
            this.txtLoggingTriggerDeviceConditionValue.ItemName = null;
            this.txtLoggingTriggerDeviceConditionValue.Name = "txtLoggingTriggerDeviceConditionValue";
            this.txtLoggingTriggerDeviceConditionValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerDeviceConditionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoggingTriggerDeviceConditionValue_KeyPress);
            this.txtLoggingTriggerDeviceConditionValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerDeviceConditionValue_Validating);
            // 
            // cmbLoggingTriggerDeviceCondition
            // 
            resources.ApplyResources(this.cmbLoggingTriggerDeviceCondition, "cmbLoggingTriggerDeviceCondition");
            this.cmbLoggingTriggerDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoggingTriggerDeviceCondition.FormattingEnabled = true;
            this.cmbLoggingTriggerDeviceCondition.IntValue = 0;
            this.cmbLoggingTriggerDeviceCondition.IsEscape = true;
            this.cmbLoggingTriggerDeviceCondition.ItemName = null;
            this.cmbLoggingTriggerDeviceCondition.Name = "cmbLoggingTriggerDeviceCondition";
            this.cmbLoggingTriggerDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoggingTriggerDeviceName
            // 
            resources.ApplyResources(this.txtLoggingTriggerDeviceName, "txtLoggingTriggerDeviceName");
            this.txtLoggingTriggerDeviceName.BaseWndPrcFlg = false;
            this.txtLoggingTriggerDeviceName.InputKanaFlg = false;
            this.txtLoggingTriggerDeviceName.IsAllowLocalDevice = false;
            this.txtLoggingTriggerDeviceName.IsRequired = true;
            this.txtLoggingTriggerDeviceName.ItemName = null;
            this.txtLoggingTriggerDeviceName.Name = "txtLoggingTriggerDeviceName";
            this.txtLoggingTriggerDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerDeviceName_Validating);
            this.txtLoggingTriggerDeviceName.Validated += new System.EventHandler(this.txtLoggingTriggerDeviceName_Validated);
            // 
            // lblLoggingTriggerDeviceConditionValue
            // 
            resources.ApplyResources(this.lblLoggingTriggerDeviceConditionValue, "lblLoggingTriggerDeviceConditionValue");
            this.lblLoggingTriggerDeviceConditionValue.Name = "lblLoggingTriggerDeviceConditionValue";
            // 
            // lblLoggingTriggerDeviceRadix
            // 
            resources.ApplyResources(this.lblLoggingTriggerDeviceRadix, "lblLoggingTriggerDeviceRadix");
            this.lblLoggingTriggerDeviceRadix.Name = "lblLoggingTriggerDeviceRadix";
            // 
            // lblLoggingTriggerDeviceCondition
            // 
            resources.ApplyResources(this.lblLoggingTriggerDeviceCondition, "lblLoggingTriggerDeviceCondition");
            this.lblLoggingTriggerDeviceCondition.Name = "lblLoggingTriggerDeviceCondition";
            // 
            // lblLoggingTriggerDeviceName
            // 
            resources.ApplyResources(this.lblLoggingTriggerDeviceName, "lblLoggingTriggerDeviceName");
            this.lblLoggingTriggerDeviceName.Name = "lblLoggingTriggerDeviceName";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtLoggingTriggerStepNoProgramName);
            this.groupBox2.Controls.Add(this.lblLoggingIntervalTypeStep);
            this.groupBox2.Controls.Add(this.chkLoggingTriggerStepNo);
            this.groupBox2.Controls.Add(this.cmbLoggingTriggerStepNoStartCondition);
            this.groupBox2.Controls.Add(this.txtLoggingTriggerStepNoValue);
            this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoStartCondition);
            this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoValue);
            this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoProgramName);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtLoggingTriggerStepNoProgramName
            // 
            resources.ApplyResources(this.txtLoggingTriggerStepNoProgramName, "txtLoggingTriggerStepNoProgramName");
            this.txtLoggingTriggerStepNoProgramName.InputKanaFlg = true;
            this.txtLoggingTriggerStepNoProgramName.IsRequired = true;
            this.txtLoggingTriggerStepNoProgramName.ItemName = null;
            this.txtLoggingTriggerStepNoProgramName.Name = "txtLoggingTriggerStepNoProgramName";
            this.txtLoggingTriggerStepNoProgramName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerStepNoProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerStepNoProgramName_Validating);
            // 
            // lblLoggingIntervalTypeStep
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeStep, "lblLoggingIntervalTypeStep");
            this.lblLoggingIntervalTypeStep.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeStep.Name = "lblLoggingIntervalTypeStep";
            // 
            // chkLoggingTriggerStepNo
            // 
            resources.ApplyResources(this.chkLoggingTriggerStepNo, "chkLoggingTriggerStepNo");
            this.chkLoggingTriggerStepNo.BoolValue = false;
            this.chkLoggingTriggerStepNo.Name = "chkLoggingTriggerStepNo";
            this.chkLoggingTriggerStepNo.UseVisualStyleBackColor = true;
            this.chkLoggingTriggerStepNo.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerStepNo_CheckedChanged);
            // 
            // cmbLoggingTriggerStepNoStartCondition
            // 
            resources.ApplyResources(this.cmbLoggingTriggerStepNoStartCondition, "cmbLoggingTriggerStepNoStartCondition");
            this.cmbLoggingTriggerStepNoStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoggingTriggerStepNoStartCondition.FormattingEnabled = true;
            this.cmbLoggingTriggerStepNoStartCondition.IntValue = 0;
            this.cmbLoggingTriggerStepNoStartCondition.IsEscape = true;
            this.cmbLoggingTriggerStepNoStartCondition.ItemName = null;
            this.cmbLoggingTriggerStepNoStartCondition.Name = "cmbLoggingTriggerStepNoStartCondition";
            this.cmbLoggingTriggerStepNoStartCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoggingTriggerStepNoValue
            // 
            resources.ApplyResources(this.txtLoggingTriggerStepNoValue, "txtLoggingTriggerStepNoValue");
            this.txtLoggingTriggerStepNoValue.BaseWndPrcFlg = false;
            this.txtLoggingTriggerStepNoValue.InputKanaFlg = false;
            this.txtLoggingTriggerStepNoValue.IntValue = 1;
            this.txtLoggingTriggerStepNoValue.IsRequired = true;
            this.txtLoggingTriggerStepNoValue.ItemName = null;
            this.txtLoggingTriggerStepNoValue.Max = 1228799;
            this.txtLoggingTriggerStepNoValue.Min = 0;
            this.txtLoggingTriggerStepNoValue.Name = "txtLoggingTriggerStepNoValue";
            this.txtLoggingTriggerStepNoValue.StringValue = "1";
            this.txtLoggingTriggerStepNoValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingTriggerStepNoValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerStepNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerStepNoValue_Validating);
            // 
            // lblLoggingTriggerStepNoStartCondition
            // 
            resources.ApplyResources(this.lblLoggingTriggerStepNoStartCondition, "lblLoggingTriggerStepNoStartCondition");
            this.lblLoggingTriggerStepNoStartCondition.Name = "lblLoggingTriggerStepNoStartCondition";
            // 
            // lblLoggingTriggerStepNoValue
            // 
            resources.ApplyResources(this.lblLoggingTriggerStepNoValue, "lblLoggingTriggerStepNoValue");
            this.lblLoggingTriggerStepNoValue.Name = "lblLoggingTriggerStepNoValue";
            // 
            // lblLoggingTriggerStepNoProgramName
            // 
            resources.ApplyResources(this.lblLoggingTriggerStepNoProgramName, "lblLoggingTriggerStepNoProgramName");
            this.lblLoggingTriggerStepNoProgramName.Name = "lblLoggingTriggerStepNoProgramName";
            // 
            // rdoLoggingTriggerProcess
            // 
            resources.ApplyResources(this.rdoLoggingTriggerProcess, "rdoLoggingTriggerProcess");
            this.rdoLoggingTriggerProcess.BoolValue = false;
            this.rdoLoggingTriggerProcess.Name = "rdoLoggingTriggerProcess";
            this.rdoLoggingTriggerProcess.TabStop = true;
            this.rdoLoggingTriggerProcess.UseVisualStyleBackColor = true;
            this.rdoLoggingTriggerProcess.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerProcess_CheckedChanged);
            // 
            // lblLoggingTriggerProcess
            // 
            resources.ApplyResources(this.lblLoggingTriggerProcess, "lblLoggingTriggerProcess");
            this.lblLoggingTriggerProcess.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerProcess.Name = "lblLoggingTriggerProcess";
            // 
            // lblLoggingTriggerOperation
            // 
            resources.ApplyResources(this.lblLoggingTriggerOperation, "lblLoggingTriggerOperation");
            this.lblLoggingTriggerOperation.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerOperation.Name = "lblLoggingTriggerOperation";
            // 
            // rdoLoggingTriggerOperation
            // 
            resources.ApplyResources(this.rdoLoggingTriggerOperation, "rdoLoggingTriggerOperation");
            this.rdoLoggingTriggerOperation.BoolValue = false;
            this.rdoLoggingTriggerOperation.Name = "rdoLoggingTriggerOperation";
            this.rdoLoggingTriggerOperation.TabStop = true;
            this.rdoLoggingTriggerOperation.UseVisualStyleBackColor = true;
            this.rdoLoggingTriggerOperation.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerOperation_CheckedChanged);
            // 
            // lblLoggingTriggerLabel
            // 
            resources.ApplyResources(this.lblLoggingTriggerLabel, "lblLoggingTriggerLabel");
            this.lblLoggingTriggerLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerLabel.Name = "lblLoggingTriggerLabel";
            // 
            // LoggingTriggerControl_LHCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingTriggerLabel);
            this.Controls.Add(this.lblLoggingTriggerOperation);
            this.Controls.Add(this.rdoLoggingTriggerOperation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblLoggingTriggerProcess);
            this.Controls.Add(this.lblLoggingTriggerDevice);
            this.Controls.Add(this.rdoLoggingTriggerProcess);
            this.Controls.Add(this.rdoLoggingTriggerDevice);
            this.Controls.Add(this.lblLoggingTriggerTitle);
            this.Name = "LoggingTriggerControl_LHCPU";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>ロギングトリガ</summary>
        private System.Windows.Forms.Label lblLoggingTriggerTitle;
        /// <summary>デバイス</summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingTriggerDevice;
        /// <summary>デバイス</summary>
        private System.Windows.Forms.Label lblLoggingTriggerDevice;
        /// <summary>条件式グループボックス</summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>デバイスの進数</summary>
        private Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceRadix;
        /// <summary>デバイス条件式</summary>
        private Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceCondition;
        /// <summary>デバイス点数</summary>
        private Ctrl.Component.CustomDeviceDataLevelHighTextBox txtLoggingTriggerDeviceName;
        /// <summary>デバイス条件値</summary>
        private System.Windows.Forms.Label lblLoggingTriggerDeviceConditionValue;
        /// <summary>デバイスの進数</summary>
        private System.Windows.Forms.Label lblLoggingTriggerDeviceRadix;
        /// <summary>デバイス条件式</summary>
        private System.Windows.Forms.Label lblLoggingTriggerDeviceCondition;
        /// <summary>デバイス点数</summary>
        private System.Windows.Forms.Label lblLoggingTriggerDeviceName;
        /// <summary>ステップグループボックス</summary>
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>ステップ値</summary>
        private Ctrl.Component.CustomIntegerTextBox txtLoggingTriggerStepNoValue;
        /// <summary>ステップ詳細(工程PG)</summary>
        private System.Windows.Forms.Label lblLoggingTriggerStepNoProgramName;
        /// <summary>工程PG</summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingTriggerProcess;
        /// <summary>工程PG</summary>
        private System.Windows.Forms.Label lblLoggingTriggerProcess;
        /// <summary>ステップ詳細(開始条件)</summary>
        private Ctrl.Component.CustomComboBox cmbLoggingTriggerStepNoStartCondition;
        /// <summary>ステップ詳細(開始条件)</summary>
        private System.Windows.Forms.Label lblLoggingTriggerStepNoStartCondition;
        /// <summary>詳細ｽﾃｯﾌﾟ値</summary>
        private System.Windows.Forms.Label lblLoggingTriggerStepNoValue;
        /// <summary>デバイス変化</summary>
        private Ctrl.Component.CustomCheckBox chkLoggingTriggerDeviceChanging;
        /// <summary>ステップ</summary>
        private Ctrl.Component.CustomCheckBox chkLoggingTriggerStepNo;
        /// <summary>デバイス条件値</summary>
        private Ctrl.Component.CustomCharTextBox txtLoggingTriggerDeviceConditionValue;
        /// <summary>演算</summary>
        private System.Windows.Forms.Label lblLoggingTriggerOperation;
        /// <summary>演算</summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingTriggerOperation;
        /// <summary>ログの種類(ｽﾃｯﾌﾟ) 副タイトル</summary>
        private System.Windows.Forms.Label lblLoggingIntervalTypeStep;
        /// <summary>詳細デバイス条件式(デバイスタイプ)</summary>
        private Ctrl.Component.CustomComboBox cmbDetailDeviceDataType;
        /// <summary>詳細デバイス条件式(デバイスタイプ)</summary>
        private System.Windows.Forms.Label lblDetailDeviceDataType;
        /// <summary> ステップ詳細(工程PG) </summary>
        private Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU txtLoggingTriggerStepNoProgramName;
        /// <summary> デバイス変化(ラベル) </summary>
        private System.Windows.Forms.Label lblLoggingTriggerLabelName;
        /// <summary> デバイス変化(ラベル名称) </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox txtLoggingTriggerLabelName;
        /// <summary> デバイス変化(ラベル)検索 </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkLoggingTriggerLabelChanging;
        /// <summary> ラベル </summary>
        private System.Windows.Forms.Label lblLoggingTriggerLabel;

    }
}
