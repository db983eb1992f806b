namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingIntervalControl_RCPU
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingIntervalControl_RCPU));
            this.lblLoggingIntervalDescription = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeTime = new System.Windows.Forms.Label();
            this.grpDetailDevice = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDetailDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.txtDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.txtDetailDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox();
            this.cmbDetailDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.cmbDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.chkDetailDevice = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblDetailDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblDetailDeviceRadix = new System.Windows.Forms.Label();
            this.lblDetailDeviceCondition = new System.Windows.Forms.Label();
            this.lblDetailDeviceName = new System.Windows.Forms.Label();
            this.grpDetailStepNo = new System.Windows.Forms.GroupBox();
            this.txtDetailStepProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU();
            this.lblLoggingIntervalTypeStep = new System.Windows.Forms.Label();
            this.cmbDetailStepStartCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.chkDetailStepNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.txtDetailStepNoValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblDetailStepStartCondition = new System.Windows.Forms.Label();
            this.lblDetailStepNoValue = new System.Windows.Forms.Label();
            this.lblDetailStepProgramName = new System.Windows.Forms.Label();
            this.txtLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.cmbLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.rdoLoggingIntervalTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeDetail = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.chkLoggingIntervalTypeTimeEnd = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLoggingIntervalTypeDetail = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeInterrupt = new System.Windows.Forms.Label();
            this.cmbInterruptPointer = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblInterruptPointer = new System.Windows.Forms.Label();
            this.lblInterruptPointerIntervalUnit = new System.Windows.Forms.Label();
            this.txtInterruptPointerInterval = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.rdoLoggingIntervalTypeInterrupt = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpDetailDevice.SuspendLayout();
            this.grpDetailStepNo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingIntervalDescription
            // 
            this.lblLoggingIntervalDescription.AccessibleDescription = null;
            this.lblLoggingIntervalDescription.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalDescription, "lblLoggingIntervalDescription");
            this.lblLoggingIntervalDescription.Name = "lblLoggingIntervalDescription";
            // 
            // lblLoggingIntervalTypeAlways
            // 
            this.lblLoggingIntervalTypeAlways.AccessibleDescription = null;
            this.lblLoggingIntervalTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeAlways, "lblLoggingIntervalTypeAlways");
            this.lblLoggingIntervalTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeAlways.Name = "lblLoggingIntervalTypeAlways";
            // 
            // lblLoggingIntervalTypeTime
            // 
            this.lblLoggingIntervalTypeTime.AccessibleDescription = null;
            this.lblLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeTime, "lblLoggingIntervalTypeTime");
            this.lblLoggingIntervalTypeTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeTime.Name = "lblLoggingIntervalTypeTime";
            // 
            // grpDetailDevice
            // 
            this.grpDetailDevice.AccessibleDescription = null;
            this.grpDetailDevice.AccessibleName = null;
            resources.ApplyResources(this.grpDetailDevice, "grpDetailDevice");
            this.grpDetailDevice.BackgroundImage = null;
            this.grpDetailDevice.Controls.Add(this.label1);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceName);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceRadix);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.chkDetailDevice);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceConditionValue);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceRadix);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceName);
            this.grpDetailDevice.Font = null;
            this.grpDetailDevice.Name = "grpDetailDevice";
            this.grpDetailDevice.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // cmbDetailDeviceDataType
            // 
            this.cmbDetailDeviceDataType.AccessibleDescription = null;
            this.cmbDetailDeviceDataType.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceDataType, "cmbDetailDeviceDataType");
            this.cmbDetailDeviceDataType.BackgroundImage = null;
            this.cmbDetailDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceDataType.FormattingEnabled = true;
            this.cmbDetailDeviceDataType.IntValue = 0;
            this.cmbDetailDeviceDataType.ItemName = null;
            this.cmbDetailDeviceDataType.Name = "cmbDetailDeviceDataType";
            this.cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceDataType
            // 
            this.lblDetailDeviceDataType.AccessibleDescription = null;
            this.lblDetailDeviceDataType.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceDataType, "lblDetailDeviceDataType");
            this.lblDetailDeviceDataType.Name = "lblDetailDeviceDataType";
            // 
            // txtDetailDeviceCondition
            // 
            this.txtDetailDeviceCondition.AccessibleDescription = null;
            this.txtDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.txtDetailDeviceCondition, "txtDetailDeviceCondition");
            this.txtDetailDeviceCondition.BackgroundImage = null;
            this.txtDetailDeviceCondition.BaseWndPrcFlg = false;
            this.txtDetailDeviceCondition.InputKanaFlg = false;
            this.txtDetailDeviceCondition.IsRequired = true;
            this.txtDetailDeviceCondition.ItemName = null;
            this.txtDetailDeviceCondition.Name = "txtDetailDeviceCondition";
            this.txtDetailDeviceCondition.StringValue = "";
            this.txtDetailDeviceCondition.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetailDeviceCondition_KeyPress);
            this.txtDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceCondition_Validating);
            // 
            // txtDetailDeviceName
            // 
            this.txtDetailDeviceName.AccessibleDescription = null;
            this.txtDetailDeviceName.AccessibleName = null;
            resources.ApplyResources(this.txtDetailDeviceName, "txtDetailDeviceName");
            this.txtDetailDeviceName.BackgroundImage = null;
            this.txtDetailDeviceName.BaseWndPrcFlg = false;
            this.txtDetailDeviceName.InputKanaFlg = false;
            this.txtDetailDeviceName.IsRequired = true;
            this.txtDetailDeviceName.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailDeviceName.Name = "txtDetailDeviceName";
            this.txtDetailDeviceName.StringValue = "";
            this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
            this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
            // 
            // cmbDetailDeviceRadix
            // 
            this.cmbDetailDeviceRadix.AccessibleDescription = null;
            this.cmbDetailDeviceRadix.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceRadix, "cmbDetailDeviceRadix");
            this.cmbDetailDeviceRadix.BackgroundImage = null;
            this.cmbDetailDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceRadix.FormattingEnabled = true;
            this.cmbDetailDeviceRadix.IntValue = 0;
            this.cmbDetailDeviceRadix.ItemName = null;
            this.cmbDetailDeviceRadix.Name = "cmbDetailDeviceRadix";
            this.cmbDetailDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbDetailDeviceRadix_SelectedIndexChanged);
            // 
            // cmbDetailDeviceCondition
            // 
            this.cmbDetailDeviceCondition.AccessibleDescription = null;
            this.cmbDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceCondition, "cmbDetailDeviceCondition");
            this.cmbDetailDeviceCondition.BackgroundImage = null;
            this.cmbDetailDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceCondition.FormattingEnabled = true;
            this.cmbDetailDeviceCondition.IntValue = 0;
            this.cmbDetailDeviceCondition.ItemName = null;
            this.cmbDetailDeviceCondition.Name = "cmbDetailDeviceCondition";
            this.cmbDetailDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDetailDevice
            // 
            this.chkDetailDevice.AccessibleDescription = null;
            this.chkDetailDevice.AccessibleName = null;
            resources.ApplyResources(this.chkDetailDevice, "chkDetailDevice");
            this.chkDetailDevice.BackgroundImage = null;
            this.chkDetailDevice.BoolValue = false;
            this.chkDetailDevice.Name = "chkDetailDevice";
            this.chkDetailDevice.UseVisualStyleBackColor = true;
            this.chkDetailDevice.CheckedChanged += new System.EventHandler(this.chkDetailDevice_CheckedChanged);
            // 
            // lblDetailDeviceConditionValue
            // 
            this.lblDetailDeviceConditionValue.AccessibleDescription = null;
            this.lblDetailDeviceConditionValue.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceConditionValue, "lblDetailDeviceConditionValue");
            this.lblDetailDeviceConditionValue.Name = "lblDetailDeviceConditionValue";
            // 
            // lblDetailDeviceRadix
            // 
            this.lblDetailDeviceRadix.AccessibleDescription = null;
            this.lblDetailDeviceRadix.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceRadix, "lblDetailDeviceRadix");
            this.lblDetailDeviceRadix.Name = "lblDetailDeviceRadix";
            // 
            // lblDetailDeviceCondition
            // 
            this.lblDetailDeviceCondition.AccessibleDescription = null;
            this.lblDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceCondition, "lblDetailDeviceCondition");
            this.lblDetailDeviceCondition.Name = "lblDetailDeviceCondition";
            // 
            // lblDetailDeviceName
            // 
            this.lblDetailDeviceName.AccessibleDescription = null;
            this.lblDetailDeviceName.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceName, "lblDetailDeviceName");
            this.lblDetailDeviceName.Name = "lblDetailDeviceName";
            // 
            // grpDetailStepNo
            // 
            this.grpDetailStepNo.AccessibleDescription = null;
            this.grpDetailStepNo.AccessibleName = null;
            resources.ApplyResources(this.grpDetailStepNo, "grpDetailStepNo");
            this.grpDetailStepNo.BackgroundImage = null;
            this.grpDetailStepNo.Controls.Add(this.txtDetailStepProgramName);
            this.grpDetailStepNo.Controls.Add(this.lblLoggingIntervalTypeStep);
            this.grpDetailStepNo.Controls.Add(this.cmbDetailStepStartCondition);
            this.grpDetailStepNo.Controls.Add(this.chkDetailStepNo);
            this.grpDetailStepNo.Controls.Add(this.txtDetailStepNoValue);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepStartCondition);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepNoValue);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepProgramName);
            this.grpDetailStepNo.Font = null;
            this.grpDetailStepNo.Name = "grpDetailStepNo";
            this.grpDetailStepNo.TabStop = false;
            // 
            // txtDetailStepProgramName
            // 
            this.txtDetailStepProgramName.AccessibleDescription = null;
            this.txtDetailStepProgramName.AccessibleName = null;
            resources.ApplyResources(this.txtDetailStepProgramName, "txtDetailStepProgramName");
            this.txtDetailStepProgramName.BackgroundImage = null;
            this.txtDetailStepProgramName.InputKanaFlg = true;
            this.txtDetailStepProgramName.IsRequired = true;
            this.txtDetailStepProgramName.ItemName = null;
            this.txtDetailStepProgramName.Name = "txtDetailStepProgramName";
            this.txtDetailStepProgramName.StringValue = "";
            this.txtDetailStepProgramName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailStepProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepProgramName_Validating);
            // 
            // lblLoggingIntervalTypeStep
            // 
            this.lblLoggingIntervalTypeStep.AccessibleDescription = null;
            this.lblLoggingIntervalTypeStep.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeStep, "lblLoggingIntervalTypeStep");
            this.lblLoggingIntervalTypeStep.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeStep.Name = "lblLoggingIntervalTypeStep";
            // 
            // cmbDetailStepStartCondition
            // 
            this.cmbDetailStepStartCondition.AccessibleDescription = null;
            this.cmbDetailStepStartCondition.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailStepStartCondition, "cmbDetailStepStartCondition");
            this.cmbDetailStepStartCondition.BackgroundImage = null;
            this.cmbDetailStepStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailStepStartCondition.FormattingEnabled = true;
            this.cmbDetailStepStartCondition.IntValue = 0;
            this.cmbDetailStepStartCondition.ItemName = null;
            this.cmbDetailStepStartCondition.Name = "cmbDetailStepStartCondition";
            this.cmbDetailStepStartCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDetailStepNo
            // 
            this.chkDetailStepNo.AccessibleDescription = null;
            this.chkDetailStepNo.AccessibleName = null;
            resources.ApplyResources(this.chkDetailStepNo, "chkDetailStepNo");
            this.chkDetailStepNo.BackgroundImage = null;
            this.chkDetailStepNo.BoolValue = false;
            this.chkDetailStepNo.Name = "chkDetailStepNo";
            this.chkDetailStepNo.UseVisualStyleBackColor = true;
            this.chkDetailStepNo.CheckedChanged += new System.EventHandler(this.chkDetailStepNo_CheckedChanged);
            // 
            // txtDetailStepNoValue
            // 
            this.txtDetailStepNoValue.AccessibleDescription = null;
            this.txtDetailStepNoValue.AccessibleName = null;
            resources.ApplyResources(this.txtDetailStepNoValue, "txtDetailStepNoValue");
            this.txtDetailStepNoValue.BackgroundImage = null;
            this.txtDetailStepNoValue.BaseWndPrcFlg = false;
            this.txtDetailStepNoValue.InputKanaFlg = false;
            this.txtDetailStepNoValue.IntValue = 0;
            this.txtDetailStepNoValue.IsRequired = true;
            this.txtDetailStepNoValue.ItemName = null;
            this.txtDetailStepNoValue.Max = 1228799;
            this.txtDetailStepNoValue.Min = 0;
            this.txtDetailStepNoValue.Name = "txtDetailStepNoValue";
            this.txtDetailStepNoValue.StringValue = "";
            this.txtDetailStepNoValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailStepNoValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailStepNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepNoValue_Validating);
            // 
            // lblDetailStepStartCondition
            // 
            this.lblDetailStepStartCondition.AccessibleDescription = null;
            this.lblDetailStepStartCondition.AccessibleName = null;
            resources.ApplyResources(this.lblDetailStepStartCondition, "lblDetailStepStartCondition");
            this.lblDetailStepStartCondition.Name = "lblDetailStepStartCondition";
            // 
            // lblDetailStepNoValue
            // 
            this.lblDetailStepNoValue.AccessibleDescription = null;
            this.lblDetailStepNoValue.AccessibleName = null;
            resources.ApplyResources(this.lblDetailStepNoValue, "lblDetailStepNoValue");
            this.lblDetailStepNoValue.Name = "lblDetailStepNoValue";
            // 
            // lblDetailStepProgramName
            // 
            this.lblDetailStepProgramName.AccessibleDescription = null;
            this.lblDetailStepProgramName.AccessibleName = null;
            resources.ApplyResources(this.lblDetailStepProgramName, "lblDetailStepProgramName");
            this.lblDetailStepProgramName.Name = "lblDetailStepProgramName";
            // 
            // txtLoggingIntervalTypeTime
            // 
            this.txtLoggingIntervalTypeTime.AccessibleDescription = null;
            this.txtLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.txtLoggingIntervalTypeTime, "txtLoggingIntervalTypeTime");
            this.txtLoggingIntervalTypeTime.BackgroundImage = null;
            this.txtLoggingIntervalTypeTime.BaseWndPrcFlg = false;
            this.txtLoggingIntervalTypeTime.InputKanaFlg = false;
            this.txtLoggingIntervalTypeTime.IntValue = 1;
            this.txtLoggingIntervalTypeTime.IsRequired = true;
            this.txtLoggingIntervalTypeTime.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.Max = 86400000;
            this.txtLoggingIntervalTypeTime.Min = 1;
            this.txtLoggingIntervalTypeTime.Name = "txtLoggingIntervalTypeTime";
            this.txtLoggingIntervalTypeTime.StringValue = "1";
            this.txtLoggingIntervalTypeTime.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeTime_Validating);
            // 
            // cmbLoggingIntervalTypeTime
            // 
            this.cmbLoggingIntervalTypeTime.AccessibleDescription = null;
            this.cmbLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.cmbLoggingIntervalTypeTime, "cmbLoggingIntervalTypeTime");
            this.cmbLoggingIntervalTypeTime.BackgroundImage = null;
            this.cmbLoggingIntervalTypeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoggingIntervalTypeTime.FormattingEnabled = true;
            this.cmbLoggingIntervalTypeTime.IntValue = 0;
            this.cmbLoggingIntervalTypeTime.ItemName = null;
            this.cmbLoggingIntervalTypeTime.Name = "cmbLoggingIntervalTypeTime";
            this.cmbLoggingIntervalTypeTime.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingIntervalTypeTime_SelectedIndexChanged);
            // 
            // rdoLoggingIntervalTypeAlways
            // 
            this.rdoLoggingIntervalTypeAlways.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeAlways, "rdoLoggingIntervalTypeAlways");
            this.rdoLoggingIntervalTypeAlways.BackgroundImage = null;
            this.rdoLoggingIntervalTypeAlways.BoolValue = false;
            this.rdoLoggingIntervalTypeAlways.Name = "rdoLoggingIntervalTypeAlways";
            this.rdoLoggingIntervalTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeAlways.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeAlways_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeTime
            // 
            this.rdoLoggingIntervalTypeTime.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeTime, "rdoLoggingIntervalTypeTime");
            this.rdoLoggingIntervalTypeTime.BackgroundImage = null;
            this.rdoLoggingIntervalTypeTime.BoolValue = false;
            this.rdoLoggingIntervalTypeTime.Name = "rdoLoggingIntervalTypeTime";
            this.rdoLoggingIntervalTypeTime.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeTime.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeTime_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeDetail
            // 
            this.rdoLoggingIntervalTypeDetail.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeDetail.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeDetail, "rdoLoggingIntervalTypeDetail");
            this.rdoLoggingIntervalTypeDetail.BackgroundImage = null;
            this.rdoLoggingIntervalTypeDetail.BoolValue = false;
            this.rdoLoggingIntervalTypeDetail.Name = "rdoLoggingIntervalTypeDetail";
            this.rdoLoggingIntervalTypeDetail.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeDetail.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeDetail_CheckedChanged);
            // 
            // chkLoggingIntervalTypeTimeEnd
            // 
            this.chkLoggingIntervalTypeTimeEnd.AccessibleDescription = null;
            this.chkLoggingIntervalTypeTimeEnd.AccessibleName = null;
            resources.ApplyResources(this.chkLoggingIntervalTypeTimeEnd, "chkLoggingIntervalTypeTimeEnd");
            this.chkLoggingIntervalTypeTimeEnd.BackgroundImage = null;
            this.chkLoggingIntervalTypeTimeEnd.BoolValue = false;
            this.chkLoggingIntervalTypeTimeEnd.Name = "chkLoggingIntervalTypeTimeEnd";
            this.chkLoggingIntervalTypeTimeEnd.UseVisualStyleBackColor = true;
            this.chkLoggingIntervalTypeTimeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.chkLoggingIntervalTypeTimeEnd_Validating);
            this.chkLoggingIntervalTypeTimeEnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeInterrupt);
            this.groupBox1.Controls.Add(this.cmbInterruptPointer);
            this.groupBox1.Controls.Add(this.lblInterruptPointer);
            this.groupBox1.Controls.Add(this.lblInterruptPointerIntervalUnit);
            this.groupBox1.Controls.Add(this.txtInterruptPointerInterval);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeInterrupt);
            this.groupBox1.Controls.Add(this.chkLoggingIntervalTypeTimeEnd);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeAlways);
            this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.grpDetailStepNo);
            this.groupBox1.Controls.Add(this.grpDetailDevice);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeAlways);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblLoggingIntervalTypeDetail
            // 
            this.lblLoggingIntervalTypeDetail.AccessibleDescription = null;
            this.lblLoggingIntervalTypeDetail.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeDetail, "lblLoggingIntervalTypeDetail");
            this.lblLoggingIntervalTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeDetail.Name = "lblLoggingIntervalTypeDetail";
            // 
            // lblLoggingIntervalTypeInterrupt
            // 
            this.lblLoggingIntervalTypeInterrupt.AccessibleDescription = null;
            this.lblLoggingIntervalTypeInterrupt.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeInterrupt, "lblLoggingIntervalTypeInterrupt");
            this.lblLoggingIntervalTypeInterrupt.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeInterrupt.Name = "lblLoggingIntervalTypeInterrupt";
            // 
            // cmbInterruptPointer
            // 
            this.cmbInterruptPointer.AccessibleDescription = null;
            this.cmbInterruptPointer.AccessibleName = null;
            resources.ApplyResources(this.cmbInterruptPointer, "cmbInterruptPointer");
            this.cmbInterruptPointer.BackgroundImage = null;
            this.cmbInterruptPointer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterruptPointer.FormattingEnabled = true;
            this.cmbInterruptPointer.IntValue = 0;
            this.cmbInterruptPointer.ItemName = null;
            this.cmbInterruptPointer.Name = "cmbInterruptPointer";
            this.cmbInterruptPointer.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblInterruptPointer
            // 
            this.lblInterruptPointer.AccessibleDescription = null;
            this.lblInterruptPointer.AccessibleName = null;
            resources.ApplyResources(this.lblInterruptPointer, "lblInterruptPointer");
            this.lblInterruptPointer.Name = "lblInterruptPointer";
            // 
            // lblInterruptPointerIntervalUnit
            // 
            this.lblInterruptPointerIntervalUnit.AccessibleDescription = null;
            this.lblInterruptPointerIntervalUnit.AccessibleName = null;
            resources.ApplyResources(this.lblInterruptPointerIntervalUnit, "lblInterruptPointerIntervalUnit");
            this.lblInterruptPointerIntervalUnit.Name = "lblInterruptPointerIntervalUnit";
            // 
            // txtInterruptPointerInterval
            // 
            this.txtInterruptPointerInterval.AccessibleDescription = null;
            this.txtInterruptPointerInterval.AccessibleName = null;
            resources.ApplyResources(this.txtInterruptPointerInterval, "txtInterruptPointerInterval");
            this.txtInterruptPointerInterval.BackgroundImage = null;
            this.txtInterruptPointerInterval.BaseWndPrcFlg = false;
            this.txtInterruptPointerInterval.InputKanaFlg = false;
            this.txtInterruptPointerInterval.IntValue = 50;
            this.txtInterruptPointerInterval.IsRequired = true;
            this.txtInterruptPointerInterval.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtInterruptPointerInterval.Max = 99;
            this.txtInterruptPointerInterval.Min = 1;
            this.txtInterruptPointerInterval.Name = "txtInterruptPointerInterval";
            this.txtInterruptPointerInterval.StringValue = "50";
            this.txtInterruptPointerInterval.StrNumberCheckErrMsg = "- No.{0:d2}[{1}][{2}]";
            this.txtInterruptPointerInterval.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtInterruptPointerInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeMultiCPUIntervalTime_Validating);
            // 
            // rdoLoggingIntervalTypeInterrupt
            // 
            this.rdoLoggingIntervalTypeInterrupt.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeInterrupt.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeInterrupt, "rdoLoggingIntervalTypeInterrupt");
            this.rdoLoggingIntervalTypeInterrupt.BackgroundImage = null;
            this.rdoLoggingIntervalTypeInterrupt.BoolValue = false;
            this.rdoLoggingIntervalTypeInterrupt.Name = "rdoLoggingIntervalTypeInterrupt";
            this.rdoLoggingIntervalTypeInterrupt.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeInterrupt.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeInterrupt_CheckedChanged);
            // 
            // LoggingIntervalControl_RCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingIntervalDescription);
            this.Name = "LoggingIntervalControl_RCPU";
            this.grpDetailDevice.ResumeLayout(false);
            this.grpDetailDevice.PerformLayout();
            this.grpDetailStepNo.ResumeLayout(false);
            this.grpDetailStepNo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingIntervalDescription;
        private System.Windows.Forms.Label lblLoggingIntervalTypeAlways;
        private System.Windows.Forms.Label lblLoggingIntervalTypeTime;
        private System.Windows.Forms.GroupBox grpDetailDevice;
        private System.Windows.Forms.Label lblDetailDeviceConditionValue;
        private System.Windows.Forms.Label lblDetailDeviceRadix;
        private System.Windows.Forms.Label lblDetailDeviceCondition;
        private System.Windows.Forms.Label lblDetailDeviceName;
        private System.Windows.Forms.GroupBox grpDetailStepNo;
        private System.Windows.Forms.Label lblDetailStepStartCondition;
        private System.Windows.Forms.Label lblDetailStepNoValue;
        private System.Windows.Forms.Label lblDetailStepProgramName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtDetailStepNoValue;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkDetailDevice;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkDetailStepNo;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceRadix;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailStepStartCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeAlways;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeDetail;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox txtDetailDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkLoggingIntervalTypeTimeEnd;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtDetailDeviceCondition;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLoggingIntervalTypeStep;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeInterrupt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInterruptPointerIntervalUnit;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtInterruptPointerInterval;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceDataType;
        private System.Windows.Forms.Label lblDetailDeviceDataType;
        private System.Windows.Forms.Label lblInterruptPointer;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbInterruptPointer;
        private System.Windows.Forms.Label lblLoggingIntervalTypeInterrupt;
        private System.Windows.Forms.Label lblLoggingIntervalTypeDetail;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU txtDetailStepProgramName;
    }
}
