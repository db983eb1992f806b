namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
	partial class LoggingTriggerControl_FX5CPU
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		 private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を渡します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
            
		}

		#region コンポーネント デザイナで生成されたコード

	    private System.Windows.Forms.Label lblLoggingTriggerTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerDevice;
	    private System.Windows.Forms.Label lblLoggingTriggerDevice;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceRadix;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerDeviceCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtLoggingTriggerDeviceName;
	    private System.Windows.Forms.Label lblLoggingTriggerDeviceConditionValue;
	    private System.Windows.Forms.Label lblLoggingTriggerDeviceRadix;
	    private System.Windows.Forms.Label lblLoggingTriggerDeviceCondition;
	    private System.Windows.Forms.Label lblLoggingTriggerDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerProcess;
	    private System.Windows.Forms.Label lblLoggingTriggerProcess;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtLoggingTriggerDeviceConditionValue;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceDataType;
        private System.Windows.Forms.Label lblDetailDeviceDataType;

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTriggerControl_FX5CPU));
            this.lblLoggingTriggerTitle = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerDevice = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerDevice = new System.Windows.Forms.Label();
            this.cmbDetailDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.cmbLoggingTriggerDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtLoggingTriggerDeviceConditionValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.cmbLoggingTriggerDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtLoggingTriggerDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
            this.lblLoggingTriggerDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceRadix = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceCondition = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDeviceName = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerProcess = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerProcess = new System.Windows.Forms.Label();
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
            // rdoLoggingTriggerProcess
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
            // LoggingTriggerControl_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.cmbDetailDeviceDataType);
            this.Controls.Add(this.lblDetailDeviceDataType);
            this.Controls.Add(this.lblLoggingTriggerProcess);
            this.Controls.Add(this.txtLoggingTriggerDeviceConditionValue);
            this.Controls.Add(this.cmbLoggingTriggerDeviceRadix);
            this.Controls.Add(this.lblLoggingTriggerDeviceConditionValue);
            this.Controls.Add(this.lblLoggingTriggerDevice);
            this.Controls.Add(this.rdoLoggingTriggerProcess);
            this.Controls.Add(this.cmbLoggingTriggerDeviceCondition);
            this.Controls.Add(this.lblLoggingTriggerDeviceRadix);
            this.Controls.Add(this.rdoLoggingTriggerDevice);
            this.Controls.Add(this.txtLoggingTriggerDeviceName);
            this.Controls.Add(this.lblLoggingTriggerTitle);
            this.Controls.Add(this.lblLoggingTriggerDeviceCondition);
            this.Controls.Add(this.lblLoggingTriggerDeviceName);
            this.Name = "LoggingTriggerControl_FX5CPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
