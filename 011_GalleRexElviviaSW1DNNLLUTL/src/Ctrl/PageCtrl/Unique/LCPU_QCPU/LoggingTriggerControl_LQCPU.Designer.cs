namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
	partial class LoggingTriggerControl_LQCPU
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTriggerControl_LQCPU));
			this.lblLoggingTriggerTitle = new System.Windows.Forms.Label();
			this.rdoLoggingTriggerDevice = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
			this.lblLoggingTriggerDevice = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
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
			this.lblLoggingIntervalTypeStep = new System.Windows.Forms.Label();
			this.chkLoggingTriggerStepNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
			this.cmbLoggingTriggerStepNoStartCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
			this.txtLoggingTriggerStepNoValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
			this.txtLoggingTriggerStepNoProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPrgrmNameTextBox();
			this.lblLoggingTriggerStepNoStartCondition = new System.Windows.Forms.Label();
			this.lblLoggingTriggerStepNoValue = new System.Windows.Forms.Label();
			this.lblLoggingTriggerStepNoProgramName = new System.Windows.Forms.Label();
			this.rdoLoggingTriggerProcess = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
			this.lblLoggingTriggerProcess = new System.Windows.Forms.Label();
			this.lblLoggingTriggerOperation = new System.Windows.Forms.Label();
			this.rdoLoggingTriggerOperation = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLoggingTriggerTitle
			// 
			this.lblLoggingTriggerTitle.AccessibleDescription = null;
			this.lblLoggingTriggerTitle.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerTitle, "lblLoggingTriggerTitle");
			this.lblLoggingTriggerTitle.Name = "lblLoggingTriggerTitle";
			// 
			// rdoLoggingTriggerDevice
			// 
			this.rdoLoggingTriggerDevice.AccessibleDescription = null;
			this.rdoLoggingTriggerDevice.AccessibleName = null;
			resources.ApplyResources(this.rdoLoggingTriggerDevice, "rdoLoggingTriggerDevice");
			this.rdoLoggingTriggerDevice.BackgroundImage = null;
			this.rdoLoggingTriggerDevice.BoolValue = false;
			this.rdoLoggingTriggerDevice.Name = "rdoLoggingTriggerDevice";
			this.rdoLoggingTriggerDevice.TabStop = true;
			this.rdoLoggingTriggerDevice.UseVisualStyleBackColor = true;
			this.rdoLoggingTriggerDevice.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerDevice_CheckedChanged);
			// 
			// lblLoggingTriggerDevice
			// 
			this.lblLoggingTriggerDevice.AccessibleDescription = null;
			this.lblLoggingTriggerDevice.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerDevice, "lblLoggingTriggerDevice");
			this.lblLoggingTriggerDevice.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingTriggerDevice.Name = "lblLoggingTriggerDevice";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.chkLoggingTriggerDeviceChanging);
			this.groupBox1.Controls.Add(this.cmbLoggingTriggerDeviceRadix);
			this.groupBox1.Controls.Add(this.txtLoggingTriggerDeviceConditionValue);
			this.groupBox1.Controls.Add(this.cmbLoggingTriggerDeviceCondition);
			this.groupBox1.Controls.Add(this.txtLoggingTriggerDeviceName);
			this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceConditionValue);
			this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceRadix);
			this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceCondition);
			this.groupBox1.Controls.Add(this.lblLoggingTriggerDeviceName);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// chkLoggingTriggerDeviceChanging
			// 
			this.chkLoggingTriggerDeviceChanging.AccessibleDescription = null;
			this.chkLoggingTriggerDeviceChanging.AccessibleName = null;
			resources.ApplyResources(this.chkLoggingTriggerDeviceChanging, "chkLoggingTriggerDeviceChanging");
			this.chkLoggingTriggerDeviceChanging.BackgroundImage = null;
			this.chkLoggingTriggerDeviceChanging.BoolValue = false;
			this.chkLoggingTriggerDeviceChanging.Name = "chkLoggingTriggerDeviceChanging";
			this.chkLoggingTriggerDeviceChanging.UseVisualStyleBackColor = true;
			this.chkLoggingTriggerDeviceChanging.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerDeviceChanging_CheckedChanged);
			// 
			// cmbLoggingTriggerDeviceRadix
			// 
			this.cmbLoggingTriggerDeviceRadix.AccessibleDescription = null;
			this.cmbLoggingTriggerDeviceRadix.AccessibleName = null;
			resources.ApplyResources(this.cmbLoggingTriggerDeviceRadix, "cmbLoggingTriggerDeviceRadix");
			this.cmbLoggingTriggerDeviceRadix.BackgroundImage = null;
			this.cmbLoggingTriggerDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoggingTriggerDeviceRadix.FormattingEnabled = true;
			this.cmbLoggingTriggerDeviceRadix.IntValue = 0;
			this.cmbLoggingTriggerDeviceRadix.ItemName = null;
			this.cmbLoggingTriggerDeviceRadix.Name = "cmbLoggingTriggerDeviceRadix";
			this.cmbLoggingTriggerDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingTriggerDeviceRadix_SelectedIndexChanged);
			// 
			// txtLoggingTriggerDeviceConditionValue
			// 
			this.txtLoggingTriggerDeviceConditionValue.AccessibleDescription = null;
			this.txtLoggingTriggerDeviceConditionValue.AccessibleName = null;
			resources.ApplyResources(this.txtLoggingTriggerDeviceConditionValue, "txtLoggingTriggerDeviceConditionValue");
			this.txtLoggingTriggerDeviceConditionValue.BackgroundImage = null;
			this.txtLoggingTriggerDeviceConditionValue.BaseWndPrcFlg = false;
			this.txtLoggingTriggerDeviceConditionValue.InputKanaFlg = false;
			this.txtLoggingTriggerDeviceConditionValue.IsRequired = true;
			this.txtLoggingTriggerDeviceConditionValue.ItemName = null;
			this.txtLoggingTriggerDeviceConditionValue.Name = "txtLoggingTriggerDeviceConditionValue";
			this.txtLoggingTriggerDeviceConditionValue.StringValue = "";
			this.txtLoggingTriggerDeviceConditionValue.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingTriggerDeviceConditionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoggingTriggerDeviceConditionValue_KeyPress);
			this.txtLoggingTriggerDeviceConditionValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerDeviceConditionValue_Validating);
			// 
			// cmbLoggingTriggerDeviceCondition
			// 
			this.cmbLoggingTriggerDeviceCondition.AccessibleDescription = null;
			this.cmbLoggingTriggerDeviceCondition.AccessibleName = null;
			resources.ApplyResources(this.cmbLoggingTriggerDeviceCondition, "cmbLoggingTriggerDeviceCondition");
			this.cmbLoggingTriggerDeviceCondition.BackgroundImage = null;
			this.cmbLoggingTriggerDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoggingTriggerDeviceCondition.FormattingEnabled = true;
			this.cmbLoggingTriggerDeviceCondition.IntValue = 0;
			this.cmbLoggingTriggerDeviceCondition.ItemName = null;
			this.cmbLoggingTriggerDeviceCondition.Name = "cmbLoggingTriggerDeviceCondition";
			this.cmbLoggingTriggerDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoggingTriggerDeviceName
			// 
			this.txtLoggingTriggerDeviceName.AccessibleDescription = null;
			this.txtLoggingTriggerDeviceName.AccessibleName = null;
			resources.ApplyResources(this.txtLoggingTriggerDeviceName, "txtLoggingTriggerDeviceName");
			this.txtLoggingTriggerDeviceName.BackgroundImage = null;
			this.txtLoggingTriggerDeviceName.BaseWndPrcFlg = false;
			this.txtLoggingTriggerDeviceName.InputKanaFlg = false;
			this.txtLoggingTriggerDeviceName.IsRequired = true;
			this.txtLoggingTriggerDeviceName.ItemName = null;
			this.txtLoggingTriggerDeviceName.Name = "txtLoggingTriggerDeviceName";
			this.txtLoggingTriggerDeviceName.StringValue = "";
			this.txtLoggingTriggerDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingTriggerDeviceName.Validated += new System.EventHandler(this.txtLoggingTriggerDeviceName_Validated);
			this.txtLoggingTriggerDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerDeviceName_Validating);
			// 
			// lblLoggingTriggerDeviceConditionValue
			// 
			this.lblLoggingTriggerDeviceConditionValue.AccessibleDescription = null;
			this.lblLoggingTriggerDeviceConditionValue.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerDeviceConditionValue, "lblLoggingTriggerDeviceConditionValue");
			this.lblLoggingTriggerDeviceConditionValue.Name = "lblLoggingTriggerDeviceConditionValue";
			// 
			// lblLoggingTriggerDeviceRadix
			// 
			this.lblLoggingTriggerDeviceRadix.AccessibleDescription = null;
			this.lblLoggingTriggerDeviceRadix.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerDeviceRadix, "lblLoggingTriggerDeviceRadix");
			this.lblLoggingTriggerDeviceRadix.Name = "lblLoggingTriggerDeviceRadix";
			// 
			// lblLoggingTriggerDeviceCondition
			// 
			this.lblLoggingTriggerDeviceCondition.AccessibleDescription = null;
			this.lblLoggingTriggerDeviceCondition.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerDeviceCondition, "lblLoggingTriggerDeviceCondition");
			this.lblLoggingTriggerDeviceCondition.Name = "lblLoggingTriggerDeviceCondition";
			// 
			// lblLoggingTriggerDeviceName
			// 
			this.lblLoggingTriggerDeviceName.AccessibleDescription = null;
			this.lblLoggingTriggerDeviceName.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerDeviceName, "lblLoggingTriggerDeviceName");
			this.lblLoggingTriggerDeviceName.Name = "lblLoggingTriggerDeviceName";
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.lblLoggingIntervalTypeStep);
			this.groupBox2.Controls.Add(this.chkLoggingTriggerStepNo);
			this.groupBox2.Controls.Add(this.cmbLoggingTriggerStepNoStartCondition);
			this.groupBox2.Controls.Add(this.txtLoggingTriggerStepNoValue);
			this.groupBox2.Controls.Add(this.txtLoggingTriggerStepNoProgramName);
			this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoStartCondition);
			this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoValue);
			this.groupBox2.Controls.Add(this.lblLoggingTriggerStepNoProgramName);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// lblLoggingIntervalTypeStep
			// 
			this.lblLoggingIntervalTypeStep.AccessibleDescription = null;
			this.lblLoggingIntervalTypeStep.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingIntervalTypeStep, "lblLoggingIntervalTypeStep");
			this.lblLoggingIntervalTypeStep.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingIntervalTypeStep.Name = "lblLoggingIntervalTypeStep";
			// 
			// chkLoggingTriggerStepNo
			// 
			this.chkLoggingTriggerStepNo.AccessibleDescription = null;
			this.chkLoggingTriggerStepNo.AccessibleName = null;
			resources.ApplyResources(this.chkLoggingTriggerStepNo, "chkLoggingTriggerStepNo");
			this.chkLoggingTriggerStepNo.BackgroundImage = null;
			this.chkLoggingTriggerStepNo.BoolValue = false;
			this.chkLoggingTriggerStepNo.Name = "chkLoggingTriggerStepNo";
			this.chkLoggingTriggerStepNo.UseVisualStyleBackColor = true;
			this.chkLoggingTriggerStepNo.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerStepNo_CheckedChanged);
			// 
			// cmbLoggingTriggerStepNoStartCondition
			// 
			this.cmbLoggingTriggerStepNoStartCondition.AccessibleDescription = null;
			this.cmbLoggingTriggerStepNoStartCondition.AccessibleName = null;
			resources.ApplyResources(this.cmbLoggingTriggerStepNoStartCondition, "cmbLoggingTriggerStepNoStartCondition");
			this.cmbLoggingTriggerStepNoStartCondition.BackgroundImage = null;
			this.cmbLoggingTriggerStepNoStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoggingTriggerStepNoStartCondition.FormattingEnabled = true;
			this.cmbLoggingTriggerStepNoStartCondition.IntValue = 0;
			this.cmbLoggingTriggerStepNoStartCondition.ItemName = null;
			this.cmbLoggingTriggerStepNoStartCondition.Name = "cmbLoggingTriggerStepNoStartCondition";
			this.cmbLoggingTriggerStepNoStartCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoggingTriggerStepNoValue
			// 
			this.txtLoggingTriggerStepNoValue.AccessibleDescription = null;
			this.txtLoggingTriggerStepNoValue.AccessibleName = null;
			resources.ApplyResources(this.txtLoggingTriggerStepNoValue, "txtLoggingTriggerStepNoValue");
			this.txtLoggingTriggerStepNoValue.BackgroundImage = null;
			this.txtLoggingTriggerStepNoValue.BaseWndPrcFlg = false;
			this.txtLoggingTriggerStepNoValue.InputKanaFlg = false;
			this.txtLoggingTriggerStepNoValue.IntValue = 1;
			this.txtLoggingTriggerStepNoValue.IsRequired = true;
			this.txtLoggingTriggerStepNoValue.ItemName = null;
			this.txtLoggingTriggerStepNoValue.Max = 266239;
			this.txtLoggingTriggerStepNoValue.Min = 0;
			this.txtLoggingTriggerStepNoValue.Name = "txtLoggingTriggerStepNoValue";
			this.txtLoggingTriggerStepNoValue.StringValue = "1";
			this.txtLoggingTriggerStepNoValue.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
			this.txtLoggingTriggerStepNoValue.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingTriggerStepNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerStepNoValue_Validating);
			// 
			// txtLoggingTriggerStepNoProgramName
			// 
			this.txtLoggingTriggerStepNoProgramName.AccessibleDescription = null;
			this.txtLoggingTriggerStepNoProgramName.AccessibleName = null;
			resources.ApplyResources(this.txtLoggingTriggerStepNoProgramName, "txtLoggingTriggerStepNoProgramName");
			this.txtLoggingTriggerStepNoProgramName.BackgroundImage = null;
			this.txtLoggingTriggerStepNoProgramName.BaseWndPrcFlg = false;
			this.txtLoggingTriggerStepNoProgramName.InputKanaFlg = true;
			this.txtLoggingTriggerStepNoProgramName.IsRequired = true;
			this.txtLoggingTriggerStepNoProgramName.ItemName = null;
			this.txtLoggingTriggerStepNoProgramName.Name = "txtLoggingTriggerStepNoProgramName";
			this.txtLoggingTriggerStepNoProgramName.StringValue = "";
			this.txtLoggingTriggerStepNoProgramName.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingTriggerStepNoProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerStepNoProgramName_Validating);
			// 
			// lblLoggingTriggerStepNoStartCondition
			// 
			this.lblLoggingTriggerStepNoStartCondition.AccessibleDescription = null;
			this.lblLoggingTriggerStepNoStartCondition.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerStepNoStartCondition, "lblLoggingTriggerStepNoStartCondition");
			this.lblLoggingTriggerStepNoStartCondition.Name = "lblLoggingTriggerStepNoStartCondition";
			// 
			// lblLoggingTriggerStepNoValue
			// 
			this.lblLoggingTriggerStepNoValue.AccessibleDescription = null;
			this.lblLoggingTriggerStepNoValue.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerStepNoValue, "lblLoggingTriggerStepNoValue");
			this.lblLoggingTriggerStepNoValue.Name = "lblLoggingTriggerStepNoValue";
			// 
			// lblLoggingTriggerStepNoProgramName
			// 
			this.lblLoggingTriggerStepNoProgramName.AccessibleDescription = null;
			this.lblLoggingTriggerStepNoProgramName.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerStepNoProgramName, "lblLoggingTriggerStepNoProgramName");
			this.lblLoggingTriggerStepNoProgramName.Name = "lblLoggingTriggerStepNoProgramName";
			// 
			// rdoLoggingTriggerProcess
			// 
			this.rdoLoggingTriggerProcess.AccessibleDescription = null;
			this.rdoLoggingTriggerProcess.AccessibleName = null;
			resources.ApplyResources(this.rdoLoggingTriggerProcess, "rdoLoggingTriggerProcess");
			this.rdoLoggingTriggerProcess.BackgroundImage = null;
			this.rdoLoggingTriggerProcess.BoolValue = false;
			this.rdoLoggingTriggerProcess.Name = "rdoLoggingTriggerProcess";
			this.rdoLoggingTriggerProcess.TabStop = true;
			this.rdoLoggingTriggerProcess.UseVisualStyleBackColor = true;
			this.rdoLoggingTriggerProcess.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerProcess_CheckedChanged);
			// 
			// lblLoggingTriggerProcess
			// 
			this.lblLoggingTriggerProcess.AccessibleDescription = null;
			this.lblLoggingTriggerProcess.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerProcess, "lblLoggingTriggerProcess");
			this.lblLoggingTriggerProcess.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingTriggerProcess.Name = "lblLoggingTriggerProcess";
			// 
			// lblLoggingTriggerOperation
			// 
			this.lblLoggingTriggerOperation.AccessibleDescription = null;
			this.lblLoggingTriggerOperation.AccessibleName = null;
			resources.ApplyResources(this.lblLoggingTriggerOperation, "lblLoggingTriggerOperation");
			this.lblLoggingTriggerOperation.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingTriggerOperation.Name = "lblLoggingTriggerOperation";
			// 
			// rdoLoggingTriggerOperation
			// 
			this.rdoLoggingTriggerOperation.AccessibleDescription = null;
			this.rdoLoggingTriggerOperation.AccessibleName = null;
			resources.ApplyResources(this.rdoLoggingTriggerOperation, "rdoLoggingTriggerOperation");
			this.rdoLoggingTriggerOperation.BackgroundImage = null;
			this.rdoLoggingTriggerOperation.BoolValue = false;
			this.rdoLoggingTriggerOperation.Name = "rdoLoggingTriggerOperation";
			this.rdoLoggingTriggerOperation.TabStop = true;
			this.rdoLoggingTriggerOperation.UseVisualStyleBackColor = true;
			this.rdoLoggingTriggerOperation.CheckedChanged += new System.EventHandler(this.chkLoggingTriggerOperation_CheckedChanged);
			// 
			// LoggingTriggerControl_LQCPU
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.lblLoggingTriggerOperation);
			this.Controls.Add(this.rdoLoggingTriggerOperation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblLoggingTriggerProcess);
			this.Controls.Add(this.lblLoggingTriggerDevice);
			this.Controls.Add(this.rdoLoggingTriggerProcess);
			this.Controls.Add(this.rdoLoggingTriggerDevice);
			this.Controls.Add(this.lblLoggingTriggerTitle);
			this.Name = "LoggingTriggerControl_LQCPU";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblLoggingTriggerTitle;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerDevice;
		private System.Windows.Forms.Label lblLoggingTriggerDevice;
		private System.Windows.Forms.GroupBox groupBox1;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceRadix;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceCondition;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtLoggingTriggerDeviceName;
		private System.Windows.Forms.Label lblLoggingTriggerDeviceConditionValue;
		private System.Windows.Forms.Label lblLoggingTriggerDeviceRadix;
		private System.Windows.Forms.Label lblLoggingTriggerDeviceCondition;
		private System.Windows.Forms.Label lblLoggingTriggerDeviceName;
		private System.Windows.Forms.GroupBox groupBox2;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtLoggingTriggerStepNoValue;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPrgrmNameTextBox txtLoggingTriggerStepNoProgramName;
		private System.Windows.Forms.Label lblLoggingTriggerStepNoProgramName;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerProcess;
		private System.Windows.Forms.Label lblLoggingTriggerProcess;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerStepNoStartCondition;
		private System.Windows.Forms.Label lblLoggingTriggerStepNoStartCondition;
		private System.Windows.Forms.Label lblLoggingTriggerStepNoValue;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkLoggingTriggerDeviceChanging;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkLoggingTriggerStepNo;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtLoggingTriggerDeviceConditionValue;
		private System.Windows.Forms.Label lblLoggingTriggerOperation;
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerOperation;
		private System.Windows.Forms.Label lblLoggingIntervalTypeStep;
	}
}
