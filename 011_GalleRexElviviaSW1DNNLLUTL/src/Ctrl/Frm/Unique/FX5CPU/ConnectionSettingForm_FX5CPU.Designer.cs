namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    partial class ConnectionSettingForm_FX5CPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingForm_FX5CPU));
            this.radioButton_ethernet = new System.Windows.Forms.RadioButton();
            this.radioButton_hub = new System.Windows.Forms.RadioButton();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_test = new System.Windows.Forms.Button();
            this.radioButton_ipAddress = new System.Windows.Forms.RadioButton();
            this.radioButton_hostName = new System.Windows.Forms.RadioButton();
            this.radioButton_direct = new System.Windows.Forms.RadioButton();
            this.label_time = new System.Windows.Forms.Label();
            this.label_retry = new System.Windows.Forms.Label();
            this.label_retryUnit = new System.Windows.Forms.Label();
            this.label_timeUnit = new System.Windows.Forms.Label();
            this.label_timeRange = new System.Windows.Forms.Label();
            this.label_retryRange = new System.Windows.Forms.Label();
            this.comboBox_Adapt = new System.Windows.Forms.ComboBox();
            this.panel_all = new System.Windows.Forms.Panel();
            this.panel_RS232C = new System.Windows.Forms.Panel();
            this.lbl_baudRate = new System.Windows.Forms.Label();
            this.comboBox_baudRate = new System.Windows.Forms.ComboBox();
            this.comboBox_portNumber = new System.Windows.Forms.ComboBox();
            this.lbl_portNumber = new System.Windows.Forms.Label();
            this.radioButton_RS232C = new System.Windows.Forms.RadioButton();
            this.panel_ethernet = new System.Windows.Forms.Panel();
            this.ipAddressControl_AdaptAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.lbl_AdaptAddress = new System.Windows.Forms.Label();
            this.lbl_Adapt = new System.Windows.Forms.Label();
            this.panel_hub = new System.Windows.Forms.Panel();
            this.customTextBox_hostName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU();
            this.ipAddressControl_ipAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.customNumericRangeTextBox_retry = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.customNumericRangeTextBox_time = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip_HostName = new System.Windows.Forms.ToolTip( this.components );
            this.toolTip_Adapt = new System.Windows.Forms.ToolTip( this.components );
            this.panel_all.SuspendLayout();
            this.panel_RS232C.SuspendLayout();
            this.panel_ethernet.SuspendLayout();
            this.panel_hub.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_ethernet
            // 
            this.radioButton_ethernet.AccessibleDescription = null;
            this.radioButton_ethernet.AccessibleName = null;
            resources.ApplyResources(this.radioButton_ethernet, "radioButton_ethernet");
            this.radioButton_ethernet.BackgroundImage = null;
            this.radioButton_ethernet.Name = "radioButton_ethernet";
            this.toolTip_Adapt.SetToolTip(this.radioButton_ethernet, resources.GetString("radioButton_ethernet.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_ethernet, resources.GetString("radioButton_ethernet.ToolTip1"));
            this.radioButton_ethernet.UseVisualStyleBackColor = true;
            this.radioButton_ethernet.Enter += new System.EventHandler(this.radioButton_ethernet_Enter);
            this.radioButton_ethernet.CheckedChanged += new System.EventHandler(this.radioButton_usbOrethernet_CheckedChanged);
            // 
            // radioButton_hub
            // 
            this.radioButton_hub.AccessibleDescription = null;
            this.radioButton_hub.AccessibleName = null;
            resources.ApplyResources(this.radioButton_hub, "radioButton_hub");
            this.radioButton_hub.BackgroundImage = null;
            this.radioButton_hub.Name = "radioButton_hub";
            this.toolTip_Adapt.SetToolTip(this.radioButton_hub, resources.GetString("radioButton_hub.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_hub, resources.GetString("radioButton_hub.ToolTip1"));
            this.radioButton_hub.UseVisualStyleBackColor = true;
            this.radioButton_hub.Enter += new System.EventHandler(this.radioButton_hub_Enter);
            this.radioButton_hub.CheckedChanged += new System.EventHandler(this.radioButton_hubOrDirect_CheckedChanged);
            // 
            // button_ok
            // 
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Name = "button_ok";
            this.toolTip_HostName.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip1"));
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_ok.Enter += new System.EventHandler(this.button_ok_Enter);
            // 
            // button_cancel
            // 
            this.button_cancel.AccessibleDescription = null;
            this.button_cancel.AccessibleName = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackgroundImage = null;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.toolTip_HostName.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip1"));
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_test
            // 
            this.button_test.AccessibleDescription = null;
            this.button_test.AccessibleName = null;
            resources.ApplyResources(this.button_test, "button_test");
            this.button_test.BackgroundImage = null;
            this.button_test.Name = "button_test";
            this.toolTip_HostName.SetToolTip(this.button_test, resources.GetString("button_test.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.button_test, resources.GetString("button_test.ToolTip1"));
            this.button_test.UseVisualStyleBackColor = true;
            this.button_test.Click += new System.EventHandler(this.button_test_Click);
            this.button_test.Enter += new System.EventHandler(this.button_test_Enter);
            // 
            // radioButton_ipAddress
            // 
            this.radioButton_ipAddress.AccessibleDescription = null;
            this.radioButton_ipAddress.AccessibleName = null;
            resources.ApplyResources(this.radioButton_ipAddress, "radioButton_ipAddress");
            this.radioButton_ipAddress.BackgroundImage = null;
            this.radioButton_ipAddress.Name = "radioButton_ipAddress";
            this.toolTip_Adapt.SetToolTip(this.radioButton_ipAddress, resources.GetString("radioButton_ipAddress.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_ipAddress, resources.GetString("radioButton_ipAddress.ToolTip1"));
            this.radioButton_ipAddress.UseVisualStyleBackColor = true;
            this.radioButton_ipAddress.Enter += new System.EventHandler(this.radioButton_ipAddress_Enter);
            this.radioButton_ipAddress.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            // 
            // radioButton_hostName
            // 
            this.radioButton_hostName.AccessibleDescription = null;
            this.radioButton_hostName.AccessibleName = null;
            resources.ApplyResources(this.radioButton_hostName, "radioButton_hostName");
            this.radioButton_hostName.BackgroundImage = null;
            this.radioButton_hostName.Name = "radioButton_hostName";
            this.toolTip_Adapt.SetToolTip(this.radioButton_hostName, resources.GetString("radioButton_hostName.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_hostName, resources.GetString("radioButton_hostName.ToolTip1"));
            this.radioButton_hostName.UseVisualStyleBackColor = true;
            this.radioButton_hostName.Enter += new System.EventHandler(this.radioButton_hostName_Enter);
            this.radioButton_hostName.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            // 
            // radioButton_direct
            // 
            this.radioButton_direct.AccessibleDescription = null;
            this.radioButton_direct.AccessibleName = null;
            resources.ApplyResources(this.radioButton_direct, "radioButton_direct");
            this.radioButton_direct.BackgroundImage = null;
            this.radioButton_direct.Name = "radioButton_direct";
            this.toolTip_Adapt.SetToolTip(this.radioButton_direct, resources.GetString("radioButton_direct.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_direct, resources.GetString("radioButton_direct.ToolTip1"));
            this.radioButton_direct.UseVisualStyleBackColor = true;
            this.radioButton_direct.Enter += new System.EventHandler(this.radioButton_direct_Enter);
            this.radioButton_direct.CheckedChanged += new System.EventHandler(this.radioButton_hubOrDirect_CheckedChanged);
            // 
            // label_time
            // 
            this.label_time.AccessibleDescription = null;
            this.label_time.AccessibleName = null;
            resources.ApplyResources(this.label_time, "label_time");
            this.label_time.Name = "label_time";
            this.toolTip_HostName.SetToolTip(this.label_time, resources.GetString("label_time.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_time, resources.GetString("label_time.ToolTip1"));
            // 
            // label_retry
            // 
            this.label_retry.AccessibleDescription = null;
            this.label_retry.AccessibleName = null;
            resources.ApplyResources(this.label_retry, "label_retry");
            this.label_retry.Name = "label_retry";
            this.toolTip_HostName.SetToolTip(this.label_retry, resources.GetString("label_retry.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_retry, resources.GetString("label_retry.ToolTip1"));
            // 
            // label_retryUnit
            // 
            this.label_retryUnit.AccessibleDescription = null;
            this.label_retryUnit.AccessibleName = null;
            resources.ApplyResources(this.label_retryUnit, "label_retryUnit");
            this.label_retryUnit.Name = "label_retryUnit";
            this.toolTip_HostName.SetToolTip(this.label_retryUnit, resources.GetString("label_retryUnit.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_retryUnit, resources.GetString("label_retryUnit.ToolTip1"));
            // 
            // label_timeUnit
            // 
            this.label_timeUnit.AccessibleDescription = null;
            this.label_timeUnit.AccessibleName = null;
            resources.ApplyResources(this.label_timeUnit, "label_timeUnit");
            this.label_timeUnit.Name = "label_timeUnit";
            this.toolTip_HostName.SetToolTip(this.label_timeUnit, resources.GetString("label_timeUnit.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_timeUnit, resources.GetString("label_timeUnit.ToolTip1"));
            // 
            // label_timeRange
            // 
            this.label_timeRange.AccessibleDescription = null;
            this.label_timeRange.AccessibleName = null;
            resources.ApplyResources(this.label_timeRange, "label_timeRange");
            this.label_timeRange.Name = "label_timeRange";
            this.toolTip_HostName.SetToolTip(this.label_timeRange, resources.GetString("label_timeRange.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_timeRange, resources.GetString("label_timeRange.ToolTip1"));
            // 
            // label_retryRange
            // 
            this.label_retryRange.AccessibleDescription = null;
            this.label_retryRange.AccessibleName = null;
            resources.ApplyResources(this.label_retryRange, "label_retryRange");
            this.label_retryRange.Name = "label_retryRange";
            this.toolTip_HostName.SetToolTip(this.label_retryRange, resources.GetString("label_retryRange.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label_retryRange, resources.GetString("label_retryRange.ToolTip1"));
            // 
            // comboBox_Adapt
            // 
            this.comboBox_Adapt.AccessibleDescription = null;
            this.comboBox_Adapt.AccessibleName = null;
            resources.ApplyResources(this.comboBox_Adapt, "comboBox_Adapt");
            this.comboBox_Adapt.BackgroundImage = null;
            this.comboBox_Adapt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Adapt.FormattingEnabled = true;
            this.comboBox_Adapt.Name = "comboBox_Adapt";
            this.toolTip_Adapt.SetToolTip(this.comboBox_Adapt, resources.GetString("comboBox_Adapt.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.comboBox_Adapt, resources.GetString("comboBox_Adapt.ToolTip1"));
            this.comboBox_Adapt.SelectedIndexChanged += new System.EventHandler(this.comboBox_Adapt_SelectedIndexChanged);
            this.comboBox_Adapt.Enter += new System.EventHandler(this.comboBox_protocol_Enter);
            // 
            // panel_all
            // 
            this.panel_all.AccessibleDescription = null;
            this.panel_all.AccessibleName = null;
            resources.ApplyResources(this.panel_all, "panel_all");
            this.panel_all.BackgroundImage = null;
            this.panel_all.Controls.Add(this.panel_RS232C);
            this.panel_all.Controls.Add(this.radioButton_RS232C);
            this.panel_all.Controls.Add(this.panel_ethernet);
            this.panel_all.Controls.Add(this.label_retryRange);
            this.panel_all.Controls.Add(this.customNumericRangeTextBox_retry);
            this.panel_all.Controls.Add(this.radioButton_ethernet);
            this.panel_all.Controls.Add(this.label_retry);
            this.panel_all.Controls.Add(this.customNumericRangeTextBox_time);
            this.panel_all.Controls.Add(this.label_timeRange);
            this.panel_all.Controls.Add(this.label_retryUnit);
            this.panel_all.Controls.Add(this.label_time);
            this.panel_all.Controls.Add(this.label_timeUnit);
            this.panel_all.Font = null;
            this.panel_all.Name = "panel_all";
            this.toolTip_Adapt.SetToolTip(this.panel_all, resources.GetString("panel_all.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.panel_all, resources.GetString("panel_all.ToolTip1"));
            // 
            // panel_RS232C
            // 
            this.panel_RS232C.AccessibleDescription = null;
            this.panel_RS232C.AccessibleName = null;
            resources.ApplyResources(this.panel_RS232C, "panel_RS232C");
            this.panel_RS232C.BackgroundImage = null;
            this.panel_RS232C.Controls.Add(this.lbl_baudRate);
            this.panel_RS232C.Controls.Add(this.comboBox_baudRate);
            this.panel_RS232C.Controls.Add(this.comboBox_portNumber);
            this.panel_RS232C.Controls.Add(this.lbl_portNumber);
            this.panel_RS232C.Font = null;
            this.panel_RS232C.Name = "panel_RS232C";
            this.toolTip_Adapt.SetToolTip(this.panel_RS232C, resources.GetString("panel_RS232C.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.panel_RS232C, resources.GetString("panel_RS232C.ToolTip1"));
            // 
            // lbl_baudRate
            // 
            this.lbl_baudRate.AccessibleDescription = null;
            this.lbl_baudRate.AccessibleName = null;
            resources.ApplyResources(this.lbl_baudRate, "lbl_baudRate");
            this.lbl_baudRate.Name = "lbl_baudRate";
            this.toolTip_HostName.SetToolTip(this.lbl_baudRate, resources.GetString("lbl_baudRate.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.lbl_baudRate, resources.GetString("lbl_baudRate.ToolTip1"));
            // 
            // comboBox_baudRate
            // 
            this.comboBox_baudRate.AccessibleDescription = null;
            this.comboBox_baudRate.AccessibleName = null;
            resources.ApplyResources(this.comboBox_baudRate, "comboBox_baudRate");
            this.comboBox_baudRate.BackgroundImage = null;
            this.comboBox_baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baudRate.FormattingEnabled = true;
            this.comboBox_baudRate.Name = "comboBox_baudRate";
            this.toolTip_Adapt.SetToolTip(this.comboBox_baudRate, resources.GetString("comboBox_baudRate.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.comboBox_baudRate, resources.GetString("comboBox_baudRate.ToolTip1"));
            this.comboBox_baudRate.Enter += new System.EventHandler(this.comboBox_speed_Enter);
            // 
            // comboBox_portNumber
            // 
            this.comboBox_portNumber.AccessibleDescription = null;
            this.comboBox_portNumber.AccessibleName = null;
            resources.ApplyResources(this.comboBox_portNumber, "comboBox_portNumber");
            this.comboBox_portNumber.BackgroundImage = null;
            this.comboBox_portNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_portNumber.FormattingEnabled = true;
            this.comboBox_portNumber.Name = "comboBox_portNumber";
            this.toolTip_Adapt.SetToolTip(this.comboBox_portNumber, resources.GetString("comboBox_portNumber.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.comboBox_portNumber, resources.GetString("comboBox_portNumber.ToolTip1"));
            this.comboBox_portNumber.Enter += new System.EventHandler(this.comboBox_port_Enter);
            // 
            // lbl_portNumber
            // 
            this.lbl_portNumber.AccessibleDescription = null;
            this.lbl_portNumber.AccessibleName = null;
            resources.ApplyResources(this.lbl_portNumber, "lbl_portNumber");
            this.lbl_portNumber.Name = "lbl_portNumber";
            this.toolTip_HostName.SetToolTip(this.lbl_portNumber, resources.GetString("lbl_portNumber.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.lbl_portNumber, resources.GetString("lbl_portNumber.ToolTip1"));
            // 
            // radioButton_RS232C
            // 
            this.radioButton_RS232C.AccessibleDescription = null;
            this.radioButton_RS232C.AccessibleName = null;
            resources.ApplyResources(this.radioButton_RS232C, "radioButton_RS232C");
            this.radioButton_RS232C.BackgroundImage = null;
            this.radioButton_RS232C.Name = "radioButton_RS232C";
            this.toolTip_Adapt.SetToolTip(this.radioButton_RS232C, resources.GetString("radioButton_RS232C.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.radioButton_RS232C, resources.GetString("radioButton_RS232C.ToolTip1"));
            this.radioButton_RS232C.UseVisualStyleBackColor = true;
            // 
            // panel_ethernet
            // 
            this.panel_ethernet.AccessibleDescription = null;
            this.panel_ethernet.AccessibleName = null;
            resources.ApplyResources(this.panel_ethernet, "panel_ethernet");
            this.panel_ethernet.BackgroundImage = null;
            this.panel_ethernet.Controls.Add(this.ipAddressControl_AdaptAddress);
            this.panel_ethernet.Controls.Add(this.lbl_AdaptAddress);
            this.panel_ethernet.Controls.Add(this.lbl_Adapt);
            this.panel_ethernet.Controls.Add(this.comboBox_Adapt);
            this.panel_ethernet.Controls.Add(this.panel_hub);
            this.panel_ethernet.Controls.Add(this.radioButton_hub);
            this.panel_ethernet.Controls.Add(this.radioButton_direct);
            this.panel_ethernet.Font = null;
            this.panel_ethernet.Name = "panel_ethernet";
            this.toolTip_Adapt.SetToolTip(this.panel_ethernet, resources.GetString("panel_ethernet.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.panel_ethernet, resources.GetString("panel_ethernet.ToolTip1"));
            // 
            // ipAddressControl_AdaptAddress
            // 
            this.ipAddressControl_AdaptAddress.AccessibleDescription = null;
            this.ipAddressControl_AdaptAddress.AccessibleName = null;
            resources.ApplyResources(this.ipAddressControl_AdaptAddress, "ipAddressControl_AdaptAddress");
            this.ipAddressControl_AdaptAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_AdaptAddress.BackgroundImage = null;
            this.ipAddressControl_AdaptAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_AdaptAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl_AdaptAddress.IPAddress = null;
            this.ipAddressControl_AdaptAddress.Name = "ipAddressControl_AdaptAddress";
            this.ipAddressControl_AdaptAddress.TabStop = false;
            this.toolTip_HostName.SetToolTip(this.ipAddressControl_AdaptAddress, resources.GetString("ipAddressControl_AdaptAddress.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.ipAddressControl_AdaptAddress, resources.GetString("ipAddressControl_AdaptAddress.ToolTip1"));
            this.ipAddressControl_AdaptAddress.IPAddressChanged += new System.EventHandler(this.ipAddressControl_Adapt_ipAddress_IPAddressChanged);
            this.ipAddressControl_AdaptAddress.Enter += new System.EventHandler(this.ipAddressControl_Adapt_ipAddress_Enter);
            // 
            // lbl_AdaptAddress
            // 
            this.lbl_AdaptAddress.AccessibleDescription = null;
            this.lbl_AdaptAddress.AccessibleName = null;
            resources.ApplyResources(this.lbl_AdaptAddress, "lbl_AdaptAddress");
            this.lbl_AdaptAddress.Name = "lbl_AdaptAddress";
            this.toolTip_HostName.SetToolTip(this.lbl_AdaptAddress, resources.GetString("lbl_AdaptAddress.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.lbl_AdaptAddress, resources.GetString("lbl_AdaptAddress.ToolTip1"));
            // 
            // lbl_Adapt
            // 
            this.lbl_Adapt.AccessibleDescription = null;
            this.lbl_Adapt.AccessibleName = null;
            resources.ApplyResources(this.lbl_Adapt, "lbl_Adapt");
            this.lbl_Adapt.Name = "lbl_Adapt";
            this.toolTip_HostName.SetToolTip(this.lbl_Adapt, resources.GetString("lbl_Adapt.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.lbl_Adapt, resources.GetString("lbl_Adapt.ToolTip1"));
            // 
            // panel_hub
            // 
            this.panel_hub.AccessibleDescription = null;
            this.panel_hub.AccessibleName = null;
            resources.ApplyResources(this.panel_hub, "panel_hub");
            this.panel_hub.BackgroundImage = null;
            this.panel_hub.Controls.Add(this.customTextBox_hostName);
            this.panel_hub.Controls.Add(this.radioButton_ipAddress);
            this.panel_hub.Controls.Add(this.ipAddressControl_ipAddress);
            this.panel_hub.Controls.Add(this.radioButton_hostName);
            this.panel_hub.Font = null;
            this.panel_hub.Name = "panel_hub";
            this.toolTip_Adapt.SetToolTip(this.panel_hub, resources.GetString("panel_hub.ToolTip"));
            this.toolTip_HostName.SetToolTip(this.panel_hub, resources.GetString("panel_hub.ToolTip1"));
            // 
            // customTextBox_hostName
            // 
            this.customTextBox_hostName.AccessibleDescription = null;
            this.customTextBox_hostName.AccessibleName = null;
            resources.ApplyResources(this.customTextBox_hostName, "customTextBox_hostName");
            this.customTextBox_hostName.BackgroundImage = null;
            this.customTextBox_hostName.BaseWndPrcFlg = false;
            this.customTextBox_hostName.InputKanaFlg = false;
            this.customTextBox_hostName.IsRequired = false;
            this.customTextBox_hostName.ItemName = null;
            this.customTextBox_hostName.Name = "customTextBox_hostName";
            this.customTextBox_hostName.StringValue = "";
            this.toolTip_HostName.SetToolTip(this.customTextBox_hostName, resources.GetString("customTextBox_hostName.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.customTextBox_hostName, resources.GetString("customTextBox_hostName.ToolTip1"));
            this.customTextBox_hostName.TextChanged += new System.EventHandler(this.customTextBox_hostName_TextChanged);
            this.customTextBox_hostName.Enter += new System.EventHandler(this.customTextBox_hostName_Enter);
            this.customTextBox_hostName.EnabledChanged += new System.EventHandler(this.customTextBox_hostName_EnabledChanged);
            // 
            // ipAddressControl_ipAddress
            // 
            this.ipAddressControl_ipAddress.AccessibleDescription = null;
            this.ipAddressControl_ipAddress.AccessibleName = null;
            resources.ApplyResources(this.ipAddressControl_ipAddress, "ipAddressControl_ipAddress");
            this.ipAddressControl_ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_ipAddress.BackgroundImage = null;
            this.ipAddressControl_ipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_ipAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl_ipAddress.IPAddress = null;
            this.ipAddressControl_ipAddress.Name = "ipAddressControl_ipAddress";
            this.toolTip_HostName.SetToolTip(this.ipAddressControl_ipAddress, resources.GetString("ipAddressControl_ipAddress.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.ipAddressControl_ipAddress, resources.GetString("ipAddressControl_ipAddress.ToolTip1"));
            this.ipAddressControl_ipAddress.IPAddressChanged += new System.EventHandler(this.ipAddressControl_ipAddress_IPAddressChanged);
            this.ipAddressControl_ipAddress.Enter += new System.EventHandler(this.ipAddressControl_ipAddress_Enter);
            // 
            // customNumericRangeTextBox_retry
            // 
            this.customNumericRangeTextBox_retry.AccessibleDescription = null;
            this.customNumericRangeTextBox_retry.AccessibleName = null;
            resources.ApplyResources(this.customNumericRangeTextBox_retry, "customNumericRangeTextBox_retry");
            this.customNumericRangeTextBox_retry.BackgroundImage = null;
            this.customNumericRangeTextBox_retry.Maximum = ((uint)(5u));
            this.customNumericRangeTextBox_retry.Minimum = ((uint)(0u));
            this.customNumericRangeTextBox_retry.Name = "customNumericRangeTextBox_retry";
            this.customNumericRangeTextBox_retry.Number = ((uint)(0u));
            this.toolTip_HostName.SetToolTip(this.customNumericRangeTextBox_retry, resources.GetString("customNumericRangeTextBox_retry.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.customNumericRangeTextBox_retry, resources.GetString("customNumericRangeTextBox_retry.ToolTip1"));
            this.customNumericRangeTextBox_retry.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_retry_TextChanged);
            this.customNumericRangeTextBox_retry.Enter += new System.EventHandler(this.customNumericRangeTextBox_retry_Enter);
            this.customNumericRangeTextBox_retry.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_retry_Validating);
            // 
            // customNumericRangeTextBox_time
            // 
            this.customNumericRangeTextBox_time.AccessibleDescription = null;
            this.customNumericRangeTextBox_time.AccessibleName = null;
            resources.ApplyResources(this.customNumericRangeTextBox_time, "customNumericRangeTextBox_time");
            this.customNumericRangeTextBox_time.BackgroundImage = null;
            this.customNumericRangeTextBox_time.Maximum = ((uint)(9999u));
            this.customNumericRangeTextBox_time.Minimum = ((uint)(1u));
            this.customNumericRangeTextBox_time.Name = "customNumericRangeTextBox_time";
            this.customNumericRangeTextBox_time.Number = ((uint)(0u));
            this.toolTip_HostName.SetToolTip(this.customNumericRangeTextBox_time, resources.GetString("customNumericRangeTextBox_time.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.customNumericRangeTextBox_time, resources.GetString("customNumericRangeTextBox_time.ToolTip1"));
            this.customNumericRangeTextBox_time.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_time_TextChanged);
            this.customNumericRangeTextBox_time.Enter += new System.EventHandler(this.customNumericRangeTextBox_time_Enter);
            this.customNumericRangeTextBox_time.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_time_Validating);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            this.toolTip_HostName.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            this.toolTip_Adapt.SetToolTip(this.label1, resources.GetString("label1.ToolTip1"));
            // 
            // ConnectionSettingForm_FX5CPU
            // 
            this.AcceptButton = this.button_ok;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel_all);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_test);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip_HostName.SetToolTip( this,resources.GetString( "$this.ToolTip" ));
            this.toolTip_Adapt.SetToolTip( this,resources.GetString( "$this.ToolTip1" ));
            this.Load += new System.EventHandler(this.ConnectionSettingForm_FX5CPU_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectionSetting_FX5CPU_FormClosing);
            this.panel_all.ResumeLayout( false );
            this.panel_all.PerformLayout();
            this.panel_RS232C.ResumeLayout( false );
            this.panel_RS232C.PerformLayout();
            this.panel_ethernet.ResumeLayout( false );
            this.panel_ethernet.PerformLayout();
            this.panel_hub.ResumeLayout( false );
            this.panel_hub.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RadioButton radioButton_ethernet;
        private Ctrl.UserCtrl.IPAddressControl ipAddressControl_ipAddress;
        private System.Windows.Forms.RadioButton radioButton_hub;
        private System.Windows.Forms.Button button_test;
        private System.Windows.Forms.RadioButton radioButton_ipAddress;
        private System.Windows.Forms.RadioButton radioButton_hostName;
        private System.Windows.Forms.RadioButton radioButton_direct;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_retry;
        private System.Windows.Forms.Label label_retryUnit;
        private System.Windows.Forms.Label label_timeUnit;
        private System.Windows.Forms.Label label_timeRange;
        private System.Windows.Forms.Label label_retryRange;
        private System.Windows.Forms.ComboBox comboBox_Adapt;
        private System.Windows.Forms.Panel panel_all;
        private System.Windows.Forms.Panel panel_ethernet;
        private System.Windows.Forms.Panel panel_hub;
        private Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_retry;
        private Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_time;
        private Ctrl.Component.CustomHostNameTextBoxRCPU customTextBox_hostName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_AdaptAddress;
        private System.Windows.Forms.Label lbl_Adapt;
        private Ctrl.UserCtrl.IPAddressControl ipAddressControl_AdaptAddress;
        private System.Windows.Forms.ComboBox comboBox_baudRate;
        private System.Windows.Forms.Label lbl_baudRate;
        private System.Windows.Forms.ComboBox comboBox_portNumber;
        private System.Windows.Forms.RadioButton radioButton_RS232C;
        private System.Windows.Forms.Panel panel_RS232C;
        private System.Windows.Forms.Label lbl_portNumber;
        private System.Windows.Forms.ToolTip toolTip_HostName;
        private System.Windows.Forms.ToolTip toolTip_Adapt;

        
    }
}
