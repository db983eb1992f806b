namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    partial class ConnectionSettingForm_RCPU_2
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingForm_RCPU_2));
            this.label_protocol = new System.Windows.Forms.Label();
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
            this.comboBox_protocol = new System.Windows.Forms.ComboBox();
            this.panel_all = new System.Windows.Forms.Panel();
            this.grpSequencerIF = new System.Windows.Forms.GroupBox();
            this.cmbConnectionSequencer = new System.Windows.Forms.ComboBox();
            this.lblConnectionSequencer = new System.Windows.Forms.Label();
            this.grpCPUUnit = new System.Windows.Forms.GroupBox();
            this.panel_ethernet = new System.Windows.Forms.Panel();
            this.panel_hub = new System.Windows.Forms.Panel();
            this.customTextBox_hostName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU();
            this.ipAddressControl_ipAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.cmbStationNoIPInfomation = new System.Windows.Forms.ComboBox();
            this.lblStationNoIPInfomation = new System.Windows.Forms.Label();
            this.panel_IpHost_cmb = new System.Windows.Forms.Panel();
            this.customNumericRangeCnctTextBox_pc_netNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.label_Pc_netNo = new System.Windows.Forms.Label();
            this.customNumericRangeCnctTextBox_pc_stationNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.label_Pc_stationNo = new System.Windows.Forms.Label();
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.label_TargetStaionUnit_netNo = new System.Windows.Forms.Label();
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.label_TargetStaionUnit_stationNo = new System.Windows.Forms.Label();
            this.grpGOT = new System.Windows.Forms.GroupBox();
            this.panel_ethernetGOT = new System.Windows.Forms.Panel();
            this.panel_GotGot = new System.Windows.Forms.Panel();
            this.customNumericRangeTextBox_portNumber = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.lblGot = new System.Windows.Forms.Label();
            this.radioButton_ipAddressGOT = new System.Windows.Forms.RadioButton();
            this.radioButton_hostNameGOT = new System.Windows.Forms.RadioButton();
            this.customTextBox_hostNameGOT = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU();
            this.ipAddressControl_ipAddressGOT = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.panel_IpHost_cmbGOT = new System.Windows.Forms.Panel();
            this.panel_GotUnit = new System.Windows.Forms.Panel();
            this.lblUnitIPAddress = new System.Windows.Forms.Label();
            this.ipAddressControl_ipAddressUnit = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.lblUnit = new System.Windows.Forms.Label();
            this.grpPcIF = new System.Windows.Forms.GroupBox();
            this.cmbConnectionPc = new System.Windows.Forms.ComboBox();
            this.lblConnectionPc = new System.Windows.Forms.Label();
            this.cmb_systempath = new System.Windows.Forms.ComboBox();
            this.lbl_systempath = new System.Windows.Forms.Label();
            this.chk_multiSetting = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.customNumericRangeTextBox_retry = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.customNumericRangeTextBox_time = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_TargetStaionUnit = new System.Windows.Forms.Label();
            this.label_Pc = new System.Windows.Forms.Label();
            this.panel_all.SuspendLayout();
            this.grpSequencerIF.SuspendLayout();
            this.grpCPUUnit.SuspendLayout();
            this.panel_ethernet.SuspendLayout();
            this.panel_hub.SuspendLayout();
            this.panel_IpHost_cmb.SuspendLayout();
            this.grpGOT.SuspendLayout();
            this.panel_ethernetGOT.SuspendLayout();
            this.panel_GotGot.SuspendLayout();
            this.panel_IpHost_cmbGOT.SuspendLayout();
            this.panel_GotUnit.SuspendLayout();
            this.grpPcIF.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_protocol
            // 
            resources.ApplyResources(this.label_protocol, "label_protocol");
            this.label_protocol.Name = "label_protocol";
            this.toolTip1.SetToolTip(this.label_protocol, resources.GetString("label_protocol.ToolTip"));
            // 
            // radioButton_hub
            // 
            resources.ApplyResources(this.radioButton_hub, "radioButton_hub");
            this.radioButton_hub.Name = "radioButton_hub";
            this.toolTip1.SetToolTip(this.radioButton_hub, resources.GetString("radioButton_hub.ToolTip"));
            this.radioButton_hub.UseVisualStyleBackColor = true;
            this.radioButton_hub.CheckedChanged += new System.EventHandler(this.radioButton_hubOrDirect_CheckedChanged);
            this.radioButton_hub.Enter += new System.EventHandler(this.radioButton_hub_Enter);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.toolTip1.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_ok.Enter += new System.EventHandler(this.button_ok_Enter);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.toolTip1.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_test
            // 
            resources.ApplyResources(this.button_test, "button_test");
            this.button_test.Name = "button_test";
            this.toolTip1.SetToolTip(this.button_test, resources.GetString("button_test.ToolTip"));
            this.button_test.UseVisualStyleBackColor = true;
            this.button_test.Click += new System.EventHandler(this.button_test_Click);
            this.button_test.Enter += new System.EventHandler(this.button_test_Enter);
            // 
            // radioButton_ipAddress
            // 
            resources.ApplyResources(this.radioButton_ipAddress, "radioButton_ipAddress");
            this.radioButton_ipAddress.Name = "radioButton_ipAddress";
            this.toolTip1.SetToolTip(this.radioButton_ipAddress, resources.GetString("radioButton_ipAddress.ToolTip"));
            this.radioButton_ipAddress.UseVisualStyleBackColor = true;
            this.radioButton_ipAddress.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            this.radioButton_ipAddress.Enter += new System.EventHandler(this.radioButton_ipAddress_Enter);
            // 
            // radioButton_hostName
            // 
            resources.ApplyResources(this.radioButton_hostName, "radioButton_hostName");
            this.radioButton_hostName.Name = "radioButton_hostName";
            this.toolTip1.SetToolTip(this.radioButton_hostName, resources.GetString("radioButton_hostName.ToolTip"));
            this.radioButton_hostName.UseVisualStyleBackColor = true;
            this.radioButton_hostName.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            this.radioButton_hostName.Enter += new System.EventHandler(this.radioButton_hostName_Enter);
            // 
            // radioButton_direct
            // 
            resources.ApplyResources(this.radioButton_direct, "radioButton_direct");
            this.radioButton_direct.Name = "radioButton_direct";
            this.toolTip1.SetToolTip(this.radioButton_direct, resources.GetString("radioButton_direct.ToolTip"));
            this.radioButton_direct.UseVisualStyleBackColor = true;
            this.radioButton_direct.CheckedChanged += new System.EventHandler(this.radioButton_hubOrDirect_CheckedChanged);
            this.radioButton_direct.Enter += new System.EventHandler(this.radioButton_direct_Enter);
            // 
            // label_time
            // 
            resources.ApplyResources(this.label_time, "label_time");
            this.label_time.Name = "label_time";
            this.toolTip1.SetToolTip(this.label_time, resources.GetString("label_time.ToolTip"));
            // 
            // label_retry
            // 
            resources.ApplyResources(this.label_retry, "label_retry");
            this.label_retry.Name = "label_retry";
            this.toolTip1.SetToolTip(this.label_retry, resources.GetString("label_retry.ToolTip"));
            // 
            // label_retryUnit
            // 
            resources.ApplyResources(this.label_retryUnit, "label_retryUnit");
            this.label_retryUnit.Name = "label_retryUnit";
            this.toolTip1.SetToolTip(this.label_retryUnit, resources.GetString("label_retryUnit.ToolTip"));
            // 
            // label_timeUnit
            // 
            resources.ApplyResources(this.label_timeUnit, "label_timeUnit");
            this.label_timeUnit.Name = "label_timeUnit";
            this.toolTip1.SetToolTip(this.label_timeUnit, resources.GetString("label_timeUnit.ToolTip"));
            // 
            // label_timeRange
            // 
            resources.ApplyResources(this.label_timeRange, "label_timeRange");
            this.label_timeRange.Name = "label_timeRange";
            this.toolTip1.SetToolTip(this.label_timeRange, resources.GetString("label_timeRange.ToolTip"));
            // 
            // label_retryRange
            // 
            resources.ApplyResources(this.label_retryRange, "label_retryRange");
            this.label_retryRange.Name = "label_retryRange";
            this.toolTip1.SetToolTip(this.label_retryRange, resources.GetString("label_retryRange.ToolTip"));
            // 
            // comboBox_protocol
            // 
            resources.ApplyResources(this.comboBox_protocol, "comboBox_protocol");
            this.comboBox_protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_protocol.FormattingEnabled = true;
            this.comboBox_protocol.Items.AddRange(new object[] {
            resources.GetString("comboBox_protocol.Items"),
            resources.GetString("comboBox_protocol.Items1")});
            this.comboBox_protocol.Name = "comboBox_protocol";
            this.toolTip1.SetToolTip(this.comboBox_protocol, resources.GetString("comboBox_protocol.ToolTip"));
            this.comboBox_protocol.Enter += new System.EventHandler(this.comboBox_protocol_Enter);
            // 
            // panel_all
            // 
            this.panel_all.Controls.Add(this.grpSequencerIF);
            this.panel_all.Controls.Add(this.grpPcIF);
            this.panel_all.Controls.Add(this.cmb_systempath);
            this.panel_all.Controls.Add(this.lbl_systempath);
            this.panel_all.Controls.Add(this.chk_multiSetting);
            this.panel_all.Controls.Add(this.label1);
            this.panel_all.Controls.Add(this.label_retryRange);
            this.panel_all.Controls.Add(this.customNumericRangeTextBox_retry);
            this.panel_all.Controls.Add(this.label_retry);
            this.panel_all.Controls.Add(this.customNumericRangeTextBox_time);
            this.panel_all.Controls.Add(this.label_timeRange);
            this.panel_all.Controls.Add(this.label_retryUnit);
            this.panel_all.Controls.Add(this.label_time);
            this.panel_all.Controls.Add(this.label_timeUnit);
            resources.ApplyResources(this.panel_all, "panel_all");
            this.panel_all.Name = "panel_all";
            this.toolTip1.SetToolTip(this.panel_all, resources.GetString("panel_all.ToolTip"));
            // 
            // grpSequencerIF
            // 
            this.grpSequencerIF.Controls.Add(this.cmbConnectionSequencer);
            this.grpSequencerIF.Controls.Add(this.lblConnectionSequencer);
            this.grpSequencerIF.Controls.Add(this.grpCPUUnit);
            this.grpSequencerIF.Controls.Add(this.grpGOT);
            resources.ApplyResources(this.grpSequencerIF, "grpSequencerIF");
            this.grpSequencerIF.Name = "grpSequencerIF";
            this.grpSequencerIF.TabStop = false;
            this.toolTip1.SetToolTip(this.grpSequencerIF, resources.GetString("grpSequencerIF.ToolTip"));
            // 
            // cmbConnectionSequencer
            // 
            resources.ApplyResources(this.cmbConnectionSequencer, "cmbConnectionSequencer");
            this.cmbConnectionSequencer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionSequencer.FormattingEnabled = true;
            this.cmbConnectionSequencer.Name = "cmbConnectionSequencer";
            this.toolTip1.SetToolTip(this.cmbConnectionSequencer, resources.GetString("cmbConnectionSequencer.ToolTip"));
            this.cmbConnectionSequencer.SelectedIndexChanged += new System.EventHandler(this.cmbConnectionMethod_SelectedIndexChanged);
            // 
            // lblConnectionSequencer
            // 
            resources.ApplyResources(this.lblConnectionSequencer, "lblConnectionSequencer");
            this.lblConnectionSequencer.Name = "lblConnectionSequencer";
            this.toolTip1.SetToolTip(this.lblConnectionSequencer, resources.GetString("lblConnectionSequencer.ToolTip"));
            // 
            // grpCPUUnit
            // 
            this.grpCPUUnit.Controls.Add(this.panel_ethernet);
            resources.ApplyResources(this.grpCPUUnit, "grpCPUUnit");
            this.grpCPUUnit.Name = "grpCPUUnit";
            this.grpCPUUnit.TabStop = false;
            this.toolTip1.SetToolTip(this.grpCPUUnit, resources.GetString("grpCPUUnit.ToolTip"));
            // 
            // panel_ethernet
            // 
            this.panel_ethernet.Controls.Add(this.panel_hub);
            this.panel_ethernet.Controls.Add(this.radioButton_hub);
            this.panel_ethernet.Controls.Add(this.radioButton_direct);
            this.panel_ethernet.Controls.Add(this.label_Pc);
            this.panel_ethernet.Controls.Add(this.customNumericRangeCnctTextBox_pc_netNo);
            this.panel_ethernet.Controls.Add(this.label_Pc_netNo);
            this.panel_ethernet.Controls.Add(this.customNumericRangeCnctTextBox_pc_stationNo);
            this.panel_ethernet.Controls.Add(this.label_Pc_stationNo);
            this.panel_ethernet.Controls.Add(this.label_TargetStaionUnit);
            this.panel_ethernet.Controls.Add(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo);
            this.panel_ethernet.Controls.Add(this.label_TargetStaionUnit_netNo);
            this.panel_ethernet.Controls.Add(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo);
            this.panel_ethernet.Controls.Add(this.label_TargetStaionUnit_stationNo);
            resources.ApplyResources(this.panel_ethernet, "panel_ethernet");
            this.panel_ethernet.Name = "panel_ethernet";
            this.toolTip1.SetToolTip(this.panel_ethernet, resources.GetString("panel_ethernet.ToolTip"));
            // 
            // panel_hub
            // 
            this.panel_hub.Controls.Add(this.comboBox_protocol);
            this.panel_hub.Controls.Add(this.label_protocol);
            this.panel_hub.Controls.Add(this.customTextBox_hostName);
            this.panel_hub.Controls.Add(this.ipAddressControl_ipAddress);
            this.panel_hub.Controls.Add(this.cmbStationNoIPInfomation);
            this.panel_hub.Controls.Add(this.lblStationNoIPInfomation);
            this.panel_hub.Controls.Add(this.panel_IpHost_cmb);
            resources.ApplyResources(this.panel_hub, "panel_hub");
            this.panel_hub.Name = "panel_hub";
            this.toolTip1.SetToolTip(this.panel_hub, resources.GetString("panel_hub.ToolTip"));
            // 
            // customTextBox_hostName
            // 
            resources.ApplyResources(this.customTextBox_hostName, "customTextBox_hostName");
            this.customTextBox_hostName.BaseWndPrcFlg = false;
            this.customTextBox_hostName.InputKanaFlg = false;
            this.customTextBox_hostName.IsRequired = false;
            this.customTextBox_hostName.ItemName = null;
            this.customTextBox_hostName.Name = "customTextBox_hostName";
            this.customTextBox_hostName.StringValue = "";
            this.toolTip1.SetToolTip(this.customTextBox_hostName, resources.GetString("customTextBox_hostName.ToolTip"));
            this.customTextBox_hostName.EnabledChanged += new System.EventHandler(this.customTextBox_hostName_EnabledChanged);
            this.customTextBox_hostName.TextChanged += new System.EventHandler(this.customTextBox_hostName_TextChanged);
            this.customTextBox_hostName.Enter += new System.EventHandler(this.customTextBox_hostName_Enter);
            // 
            // ipAddressControl_ipAddress
            // 
            resources.ApplyResources(this.ipAddressControl_ipAddress, "ipAddressControl_ipAddress");
            this.ipAddressControl_ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_ipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_ipAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl_ipAddress.IPAddress = null;
            this.ipAddressControl_ipAddress.Name = "ipAddressControl_ipAddress";
            this.toolTip1.SetToolTip(this.ipAddressControl_ipAddress, resources.GetString("ipAddressControl_ipAddress.ToolTip"));
            this.ipAddressControl_ipAddress.IPAddressChanged += new System.EventHandler(this.ipAddressControl_ipAddress_IPAddressChanged);
            this.ipAddressControl_ipAddress.Enter += new System.EventHandler(this.ipAddressControl_ipAddress_Enter);
            // 
            // cmbStationNoIPInfomation
            // 
            this.cmbStationNoIPInfomation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStationNoIPInfomation.FormattingEnabled = true;
            this.cmbStationNoIPInfomation.Items.AddRange(new object[] {
            resources.GetString("cmbStationNoIPInfomation.Items"),
            resources.GetString("cmbStationNoIPInfomation.Items1")});
            resources.ApplyResources(this.cmbStationNoIPInfomation, "cmbStationNoIPInfomation");
            this.cmbStationNoIPInfomation.Name = "cmbStationNoIPInfomation";
            this.toolTip1.SetToolTip(this.cmbStationNoIPInfomation, resources.GetString("cmbStationNoIPInfomation.ToolTip"));
            this.cmbStationNoIPInfomation.Enter += new System.EventHandler(this.cmbStationNoIPInfomation_Enter);
            // 
            // lblStationNoIPInfomation
            // 
            resources.ApplyResources(this.lblStationNoIPInfomation, "lblStationNoIPInfomation");
            this.lblStationNoIPInfomation.Name = "lblStationNoIPInfomation";
            this.toolTip1.SetToolTip(this.lblStationNoIPInfomation, resources.GetString("lblStationNoIPInfomation.ToolTip"));
            // 
            // panel_IpHost_cmb
            // 
            this.panel_IpHost_cmb.Controls.Add(this.radioButton_ipAddress);
            this.panel_IpHost_cmb.Controls.Add(this.radioButton_hostName);
            resources.ApplyResources(this.panel_IpHost_cmb, "panel_IpHost_cmb");
            this.panel_IpHost_cmb.Name = "panel_IpHost_cmb";
            this.toolTip1.SetToolTip(this.panel_IpHost_cmb, resources.GetString("panel_IpHost_cmb.ToolTip"));
            // 
            // customNumericRangeCnctTextBox_pc_netNo
            // 
            resources.ApplyResources(this.customNumericRangeCnctTextBox_pc_netNo, "customNumericRangeCnctTextBox_pc_netNo");
            this.customNumericRangeCnctTextBox_pc_netNo.Maximum = ((uint)(65534u));
            this.customNumericRangeCnctTextBox_pc_netNo.Minimum = ((uint)(1024u));
            this.customNumericRangeCnctTextBox_pc_netNo.Name = "customNumericRangeCnctTextBox_pc_netNo";
            this.customNumericRangeCnctTextBox_pc_netNo.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeCnctTextBox_pc_netNo, resources.GetString("customNumericRangeCnctTextBox_pc_netNo.ToolTip"));
            this.customNumericRangeCnctTextBox_pc_netNo.TextChanged += new System.EventHandler(this.customNumericRangeCnctTextBox_pc_netNo_TextChanged);
            this.customNumericRangeCnctTextBox_pc_netNo.Enter += new System.EventHandler(this.customNumericRangeCnctTextBox_pc_netNo_Enter);
            this.customNumericRangeCnctTextBox_pc_netNo.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeCnctTextBox_pc_netNo_Validating);
            // 
            // label_Pc_netNo
            // 
            resources.ApplyResources(this.label_Pc_netNo, "label_Pc_netNo");
            this.label_Pc_netNo.Name = "label_Pc_netNo";
            this.toolTip1.SetToolTip(this.label_Pc_netNo, resources.GetString("label_Pc_netNo.ToolTip"));
            // 
            // customNumericRangeCnctTextBox_pc_stationNo
            // 
            resources.ApplyResources(this.customNumericRangeCnctTextBox_pc_stationNo, "customNumericRangeCnctTextBox_pc_stationNo");
            this.customNumericRangeCnctTextBox_pc_stationNo.Maximum = ((uint)(65534u));
            this.customNumericRangeCnctTextBox_pc_stationNo.Minimum = ((uint)(1024u));
            this.customNumericRangeCnctTextBox_pc_stationNo.Name = "customNumericRangeCnctTextBox_pc_stationNo";
            this.customNumericRangeCnctTextBox_pc_stationNo.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeCnctTextBox_pc_stationNo, resources.GetString("customNumericRangeCnctTextBox_pc_stationNo.ToolTip"));
            this.customNumericRangeCnctTextBox_pc_stationNo.TextChanged += new System.EventHandler(this.customNumericRangeCnctTextBox_pc_stationNo_TextChanged);
            this.customNumericRangeCnctTextBox_pc_stationNo.Enter += new System.EventHandler(this.customNumericRangeCnctTextBox_pc_stationNo_Enter);
            this.customNumericRangeCnctTextBox_pc_stationNo.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeCnctTextBox_pc_stationNo_Validating);
            // 
            // label_Pc_stationNo
            // 
            resources.ApplyResources(this.label_Pc_stationNo, "label_Pc_stationNo");
            this.label_Pc_stationNo.Name = "label_Pc_stationNo";
            this.toolTip1.SetToolTip(this.label_Pc_stationNo, resources.GetString("label_Pc_stationNo.ToolTip"));
            // 
            // customNumericRangeCnctTextBox_targetStaionUnit_netNo
            // 
            resources.ApplyResources(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo, "customNumericRangeCnctTextBox_targetStaionUnit_netNo");
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Maximum = ((uint)(65534u));
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Minimum = ((uint)(1024u));
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Name = "customNumericRangeCnctTextBox_targetStaionUnit_netNo";
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo, resources.GetString("customNumericRangeCnctTextBox_targetStaionUnit_netNo.ToolTip"));
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.TextChanged += new System.EventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo_TextChanged);
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Enter += new System.EventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo_Enter);
            this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo_Validating);
            // 
            // label_TargetStaionUnit_netNo
            // 
            resources.ApplyResources(this.label_TargetStaionUnit_netNo, "label_TargetStaionUnit_netNo");
            this.label_TargetStaionUnit_netNo.Name = "label_TargetStaionUnit_netNo";
            this.toolTip1.SetToolTip(this.label_TargetStaionUnit_netNo, resources.GetString("label_TargetStaionUnit_netNo.ToolTip"));
            // 
            // customNumericRangeCnctTextBox_targetStaionUnit_stationNo
            // 
            resources.ApplyResources(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo, "customNumericRangeCnctTextBox_targetStaionUnit_stationNo");
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Maximum = ((uint)(65534u));
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Minimum = ((uint)(1024u));
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Name = "customNumericRangeCnctTextBox_targetStaionUnit_stationNo";
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo, resources.GetString("customNumericRangeCnctTextBox_targetStaionUnit_stationNo.ToolTip"));
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.TextChanged += new System.EventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo_TextChanged);
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enter += new System.EventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo_Enter);
            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo_Validating);
            // 
            // label_TargetStaionUnit_stationNo
            // 
            resources.ApplyResources(this.label_TargetStaionUnit_stationNo, "label_TargetStaionUnit_stationNo");
            this.label_TargetStaionUnit_stationNo.Name = "label_TargetStaionUnit_stationNo";
            this.toolTip1.SetToolTip(this.label_TargetStaionUnit_stationNo, resources.GetString("label_TargetStaionUnit_stationNo.ToolTip"));
            // 
            // grpGOT
            // 
            this.grpGOT.Controls.Add(this.panel_ethernetGOT);
            resources.ApplyResources(this.grpGOT, "grpGOT");
            this.grpGOT.Name = "grpGOT";
            this.grpGOT.TabStop = false;
            this.toolTip1.SetToolTip(this.grpGOT, resources.GetString("grpGOT.ToolTip"));
            // 
            // panel_ethernetGOT
            // 
            this.panel_ethernetGOT.Controls.Add(this.panel_GotGot);
            this.panel_ethernetGOT.Controls.Add(this.panel_GotUnit);
            resources.ApplyResources(this.panel_ethernetGOT, "panel_ethernetGOT");
            this.panel_ethernetGOT.Name = "panel_ethernetGOT";
            this.toolTip1.SetToolTip(this.panel_ethernetGOT, resources.GetString("panel_ethernetGOT.ToolTip"));
            // 
            // panel_GotGot
            // 
            this.panel_GotGot.Controls.Add(this.customNumericRangeTextBox_portNumber);
            this.panel_GotGot.Controls.Add(this.lblPortNumber);
            this.panel_GotGot.Controls.Add(this.lblGot);
            this.panel_GotGot.Controls.Add(this.customTextBox_hostNameGOT);
            this.panel_GotGot.Controls.Add(this.ipAddressControl_ipAddressGOT);
            this.panel_GotGot.Controls.Add(this.panel_IpHost_cmbGOT);
            resources.ApplyResources(this.panel_GotGot, "panel_GotGot");
            this.panel_GotGot.Name = "panel_GotGot";
            this.toolTip1.SetToolTip(this.panel_GotGot, resources.GetString("panel_GotGot.ToolTip"));
            // 
            // customNumericRangeTextBox_portNumber
            // 
            resources.ApplyResources(this.customNumericRangeTextBox_portNumber, "customNumericRangeTextBox_portNumber");
            this.customNumericRangeTextBox_portNumber.Maximum = ((uint)(65534u));
            this.customNumericRangeTextBox_portNumber.Minimum = ((uint)(1024u));
            this.customNumericRangeTextBox_portNumber.Name = "customNumericRangeTextBox_portNumber";
            this.customNumericRangeTextBox_portNumber.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeTextBox_portNumber, resources.GetString("customNumericRangeTextBox_portNumber.ToolTip"));
            this.customNumericRangeTextBox_portNumber.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_portNumber_TextChanged);
            this.customNumericRangeTextBox_portNumber.Enter += new System.EventHandler(this.customNumericRangeTextBox_portNumber_Enter);
            this.customNumericRangeTextBox_portNumber.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_portNumber_Validating);
            // 
            // lblPortNumber
            // 
            resources.ApplyResources(this.lblPortNumber, "lblPortNumber");
            this.lblPortNumber.Name = "lblPortNumber";
            this.toolTip1.SetToolTip(this.lblPortNumber, resources.GetString("lblPortNumber.ToolTip"));
            // 
            // lblGot
            // 
            resources.ApplyResources(this.lblGot, "lblGot");
            this.lblGot.Name = "lblGot";
            this.toolTip1.SetToolTip(this.lblGot, resources.GetString("lblGot.ToolTip"));
            // 
            // radioButton_ipAddressGOT
            // 
            resources.ApplyResources(this.radioButton_ipAddressGOT, "radioButton_ipAddressGOT");
            this.radioButton_ipAddressGOT.Name = "radioButton_ipAddressGOT";
            this.toolTip1.SetToolTip(this.radioButton_ipAddressGOT, resources.GetString("radioButton_ipAddressGOT.ToolTip"));
            this.radioButton_ipAddressGOT.UseVisualStyleBackColor = true;
            this.radioButton_ipAddressGOT.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            this.radioButton_ipAddressGOT.Enter += new System.EventHandler(this.radioButton_ipAddress_Enter);
            // 
            // radioButton_hostNameGOT
            // 
            resources.ApplyResources(this.radioButton_hostNameGOT, "radioButton_hostNameGOT");
            this.radioButton_hostNameGOT.Name = "radioButton_hostNameGOT";
            this.toolTip1.SetToolTip(this.radioButton_hostNameGOT, resources.GetString("radioButton_hostNameGOT.ToolTip"));
            this.radioButton_hostNameGOT.UseVisualStyleBackColor = true;
            this.radioButton_hostNameGOT.CheckedChanged += new System.EventHandler(this.radioButton_ipAddressOrHostName_CheckedChanged);
            this.radioButton_hostNameGOT.Enter += new System.EventHandler(this.radioButton_hostName_Enter);
            // 
            // customTextBox_hostNameGOT
            // 
            resources.ApplyResources(this.customTextBox_hostNameGOT, "customTextBox_hostNameGOT");
            this.customTextBox_hostNameGOT.BaseWndPrcFlg = false;
            this.customTextBox_hostNameGOT.InputKanaFlg = false;
            this.customTextBox_hostNameGOT.IsRequired = false;
            this.customTextBox_hostNameGOT.ItemName = null;
            this.customTextBox_hostNameGOT.Name = "customTextBox_hostNameGOT";
            this.customTextBox_hostNameGOT.StringValue = "";
            this.toolTip1.SetToolTip(this.customTextBox_hostNameGOT, resources.GetString("customTextBox_hostNameGOT.ToolTip"));
            this.customTextBox_hostNameGOT.EnabledChanged += new System.EventHandler(this.customTextBox_hostNameGOT_EnabledChanged);
            this.customTextBox_hostNameGOT.TextChanged += new System.EventHandler(this.customTextBox_hostName_TextChanged);
            this.customTextBox_hostNameGOT.Enter += new System.EventHandler(this.customTextBox_hostName_Enter);
            // 
            // ipAddressControl_ipAddressGOT
            // 
            resources.ApplyResources(this.ipAddressControl_ipAddressGOT, "ipAddressControl_ipAddressGOT");
            this.ipAddressControl_ipAddressGOT.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_ipAddressGOT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_ipAddressGOT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl_ipAddressGOT.IPAddress = null;
            this.ipAddressControl_ipAddressGOT.Name = "ipAddressControl_ipAddressGOT";
            this.toolTip1.SetToolTip(this.ipAddressControl_ipAddressGOT, resources.GetString("ipAddressControl_ipAddressGOT.ToolTip"));
            this.ipAddressControl_ipAddressGOT.IPAddressChanged += new System.EventHandler(this.ipAddressControl_ipAddress_IPAddressChanged);
            this.ipAddressControl_ipAddressGOT.Enter += new System.EventHandler(this.ipAddressControl_ipAddress_Enter);
            // 
            // panel_IpHost_cmbGOT
            // 
            this.panel_IpHost_cmbGOT.Controls.Add(this.radioButton_ipAddressGOT);
            this.panel_IpHost_cmbGOT.Controls.Add(this.radioButton_hostNameGOT);
            resources.ApplyResources(this.panel_IpHost_cmbGOT, "panel_IpHost_cmbGOT");
            this.panel_IpHost_cmbGOT.Name = "panel_IpHost_cmbGOT";
            this.toolTip1.SetToolTip(this.panel_IpHost_cmbGOT, resources.GetString("panel_IpHost_cmbGOT.ToolTip"));
            // 
            // panel_GotUnit
            // 
            this.panel_GotUnit.Controls.Add(this.lblUnitIPAddress);
            this.panel_GotUnit.Controls.Add(this.ipAddressControl_ipAddressUnit);
            this.panel_GotUnit.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.panel_GotUnit, "panel_GotUnit");
            this.panel_GotUnit.Name = "panel_GotUnit";
            this.toolTip1.SetToolTip(this.panel_GotUnit, resources.GetString("panel_GotUnit.ToolTip"));
            // 
            // lblUnitIPAddress
            // 
            resources.ApplyResources(this.lblUnitIPAddress, "lblUnitIPAddress");
            this.lblUnitIPAddress.Name = "lblUnitIPAddress";
            this.toolTip1.SetToolTip(this.lblUnitIPAddress, resources.GetString("lblUnitIPAddress.ToolTip"));
            // 
            // ipAddressControl_ipAddressUnit
            // 
            resources.ApplyResources(this.ipAddressControl_ipAddressUnit, "ipAddressControl_ipAddressUnit");
            this.ipAddressControl_ipAddressUnit.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_ipAddressUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_ipAddressUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ipAddressControl_ipAddressUnit.IPAddress = null;
            this.ipAddressControl_ipAddressUnit.Name = "ipAddressControl_ipAddressUnit";
            this.toolTip1.SetToolTip(this.ipAddressControl_ipAddressUnit, resources.GetString("ipAddressControl_ipAddressUnit.ToolTip"));
            this.ipAddressControl_ipAddressUnit.IPAddressChanged += new System.EventHandler(this.ipAddressControl_ipAddress_IPAddressChanged);
            this.ipAddressControl_ipAddressUnit.Enter += new System.EventHandler(this.ipAddressControl_ipAddress_Enter);
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            this.toolTip1.SetToolTip(this.lblUnit, resources.GetString("lblUnit.ToolTip"));
            // 
            // grpPcIF
            // 
            this.grpPcIF.Controls.Add(this.cmbConnectionPc);
            this.grpPcIF.Controls.Add(this.lblConnectionPc);
            resources.ApplyResources(this.grpPcIF, "grpPcIF");
            this.grpPcIF.Name = "grpPcIF";
            this.grpPcIF.TabStop = false;
            this.toolTip1.SetToolTip(this.grpPcIF, resources.GetString("grpPcIF.ToolTip"));
            // 
            // cmbConnectionPc
            // 
            resources.ApplyResources(this.cmbConnectionPc, "cmbConnectionPc");
            this.cmbConnectionPc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionPc.FormattingEnabled = true;
            this.cmbConnectionPc.Name = "cmbConnectionPc";
            this.toolTip1.SetToolTip(this.cmbConnectionPc, resources.GetString("cmbConnectionPc.ToolTip"));
            this.cmbConnectionPc.SelectedIndexChanged += new System.EventHandler(this.cmbConnectionMethod_SelectedIndexChanged);
            // 
            // lblConnectionPc
            // 
            resources.ApplyResources(this.lblConnectionPc, "lblConnectionPc");
            this.lblConnectionPc.Name = "lblConnectionPc";
            this.toolTip1.SetToolTip(this.lblConnectionPc, resources.GetString("lblConnectionPc.ToolTip"));
            // 
            // cmb_systempath
            // 
            resources.ApplyResources(this.cmb_systempath, "cmb_systempath");
            this.cmb_systempath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_systempath.FormattingEnabled = true;
            this.cmb_systempath.Name = "cmb_systempath";
            this.toolTip1.SetToolTip(this.cmb_systempath, resources.GetString("cmb_systempath.ToolTip"));
            this.cmb_systempath.SelectedIndexChanged += new System.EventHandler(this.cmb_systempath_SelectedIndexChanged);
            this.cmb_systempath.Enter += new System.EventHandler(this.cmb_systempath_Enter);
            // 
            // lbl_systempath
            // 
            resources.ApplyResources(this.lbl_systempath, "lbl_systempath");
            this.lbl_systempath.Name = "lbl_systempath";
            this.toolTip1.SetToolTip(this.lbl_systempath, resources.GetString("lbl_systempath.ToolTip"));
            // 
            // chk_multiSetting
            // 
            resources.ApplyResources(this.chk_multiSetting, "chk_multiSetting");
            this.chk_multiSetting.Name = "chk_multiSetting";
            this.toolTip1.SetToolTip(this.chk_multiSetting, resources.GetString("chk_multiSetting.ToolTip"));
            this.chk_multiSetting.UseVisualStyleBackColor = true;
            this.chk_multiSetting.CheckStateChanged += new System.EventHandler(this.chk_multiSetting_CheckStateChanged);
            this.chk_multiSetting.Enter += new System.EventHandler(this.chk_multiSetting_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // customNumericRangeTextBox_retry
            // 
            resources.ApplyResources(this.customNumericRangeTextBox_retry, "customNumericRangeTextBox_retry");
            this.customNumericRangeTextBox_retry.Maximum = ((uint)(5u));
            this.customNumericRangeTextBox_retry.Minimum = ((uint)(0u));
            this.customNumericRangeTextBox_retry.Name = "customNumericRangeTextBox_retry";
            this.customNumericRangeTextBox_retry.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeTextBox_retry, resources.GetString("customNumericRangeTextBox_retry.ToolTip"));
            this.customNumericRangeTextBox_retry.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_retry_TextChanged);
            this.customNumericRangeTextBox_retry.Enter += new System.EventHandler(this.customNumericRangeTextBox_retry_Enter);
            this.customNumericRangeTextBox_retry.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_retry_Validating);
            // 
            // customNumericRangeTextBox_time
            // 
            resources.ApplyResources(this.customNumericRangeTextBox_time, "customNumericRangeTextBox_time");
            this.customNumericRangeTextBox_time.Maximum = ((uint)(9999u));
            this.customNumericRangeTextBox_time.Minimum = ((uint)(1u));
            this.customNumericRangeTextBox_time.Name = "customNumericRangeTextBox_time";
            this.customNumericRangeTextBox_time.Number = ((uint)(0u));
            this.toolTip1.SetToolTip(this.customNumericRangeTextBox_time, resources.GetString("customNumericRangeTextBox_time.ToolTip"));
            this.customNumericRangeTextBox_time.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_time_TextChanged);
            this.customNumericRangeTextBox_time.Enter += new System.EventHandler(this.customNumericRangeTextBox_time_Enter);
            this.customNumericRangeTextBox_time.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_time_Validating);
            // 
            // label_TargetStaionUnit
            // 
            resources.ApplyResources(this.label_TargetStaionUnit, "label_TargetStaionUnit");
            this.label_TargetStaionUnit.Name = "label_TargetStaionUnit";
            this.toolTip1.SetToolTip(this.label_TargetStaionUnit, resources.GetString("label_TargetStaionUnit.ToolTip"));
            // 
            // label_Pc
            // 
            resources.ApplyResources(this.label_Pc, "label_Pc");
            this.label_Pc.Name = "label_Pc";
            this.toolTip1.SetToolTip(this.label_Pc, resources.GetString("label_Pc.ToolTip"));
            // 
            // ConnectionSettingForm_RCPU_2
            // 
            this.AcceptButton = this.button_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel_all);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_test);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingForm_RCPU_2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectionSettingForm2_FormClosing);
            this.Load += new System.EventHandler(this.ConnectionSettingForm2_Load);
            this.panel_all.ResumeLayout(false);
            this.panel_all.PerformLayout();
            this.grpSequencerIF.ResumeLayout(false);
            this.grpSequencerIF.PerformLayout();
            this.grpCPUUnit.ResumeLayout(false);
            this.panel_ethernet.ResumeLayout(false);
            this.panel_ethernet.PerformLayout();
            this.panel_hub.ResumeLayout(false);
            this.panel_hub.PerformLayout();
            this.panel_IpHost_cmb.ResumeLayout(false);
            this.panel_IpHost_cmb.PerformLayout();
            this.grpGOT.ResumeLayout(false);
            this.panel_ethernetGOT.ResumeLayout(false);
            this.panel_GotGot.ResumeLayout(false);
            this.panel_GotGot.PerformLayout();
            this.panel_IpHost_cmbGOT.ResumeLayout(false);
            this.panel_IpHost_cmbGOT.PerformLayout();
            this.panel_GotUnit.ResumeLayout(false);
            this.panel_GotUnit.PerformLayout();
            this.grpPcIF.ResumeLayout(false);
            this.grpPcIF.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl ipAddressControl_ipAddress;
        private System.Windows.Forms.Label label_protocol;
        private System.Windows.Forms.RadioButton radioButton_hub;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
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
        private System.Windows.Forms.ComboBox comboBox_protocol;
        private System.Windows.Forms.Panel panel_all;
        private System.Windows.Forms.Panel panel_ethernet;
        private System.Windows.Forms.Panel panel_hub;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_retry;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_time;
        private System.Windows.Forms.ToolTip toolTip1;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU customTextBox_hostName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_systempath;
        private System.Windows.Forms.Label lbl_systempath;
        private System.Windows.Forms.CheckBox chk_multiSetting;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU customTextBox_hostNameGOT;
        private System.Windows.Forms.RadioButton radioButton_hostNameGOT;
        private System.Windows.Forms.GroupBox grpSequencerIF;
        private System.Windows.Forms.GroupBox grpCPUUnit;
        private System.Windows.Forms.GroupBox grpGOT;
        private System.Windows.Forms.GroupBox grpPcIF;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl ipAddressControl_ipAddressGOT;
        private System.Windows.Forms.RadioButton radioButton_ipAddressGOT;
        private System.Windows.Forms.Label lblConnectionSequencer;
        private System.Windows.Forms.Label lblConnectionPc;
        private System.Windows.Forms.Label lblPortNumber;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_portNumber;
        private System.Windows.Forms.ComboBox cmbConnectionSequencer;
        private System.Windows.Forms.ComboBox cmbConnectionPc;
        private System.Windows.Forms.Panel panel_ethernetGOT;
        private System.Windows.Forms.Label lblGot;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl ipAddressControl_ipAddressUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblUnitIPAddress;
        private System.Windows.Forms.Panel panel_GotUnit;
        private System.Windows.Forms.Panel panel_GotGot;
        private System.Windows.Forms.ComboBox cmbStationNoIPInfomation;
        private System.Windows.Forms.Label lblStationNoIPInfomation;
        private System.Windows.Forms.Label label_Pc;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeCnctTextBox_pc_netNo;
        private System.Windows.Forms.Label label_Pc_netNo;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeCnctTextBox_pc_stationNo;
        private System.Windows.Forms.Label label_Pc_stationNo;
        private System.Windows.Forms.Label label_TargetStaionUnit;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeCnctTextBox_targetStaionUnit_netNo;
        private System.Windows.Forms.Label label_TargetStaionUnit_netNo;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeCnctTextBox_targetStaionUnit_stationNo;
        private System.Windows.Forms.Label label_TargetStaionUnit_stationNo;
        private System.Windows.Forms.Panel panel_IpHost_cmb;
        private System.Windows.Forms.Panel panel_IpHost_cmbGOT;
    }
}
