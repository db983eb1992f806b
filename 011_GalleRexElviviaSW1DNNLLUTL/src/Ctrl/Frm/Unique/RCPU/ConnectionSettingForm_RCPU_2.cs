/*
 * Shows a modal dialog that edits how the tool connects to its target: the PC-side link (USB or
 * Ethernet), the target kind (CPU, GOT or RJ71EN71), hub or direct wiring, address, protocol,
 * network and station numbers, timeout, retries and multi-CPU system path. The constructor turns
 * the caller's integer codes into fields, and Load turns those fields into control states. Event
 * handlers then keep panels, the OK and test buttons and a changed flag in step with the user's
 * choices. SetConnectInfo reads the controls back into integer codes, stores them in the fields
 * behind the read-only properties and hands them to DataManager; OK and the connection test both
 * go through it.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
	public partial class ConnectionSettingForm_RCPU_2 : DialogForm
	{
        #region　Enum
        /// <summary>
        /// Positions of the system-path combo items, in the order the constructor adds them. Load
        /// and SetConnectInfo translate between these indexes and I/O numbers: NOSELECT to 1023,
        /// ASYSTEM to 978, BSYSTEM to 979, CONTROL to 976 and STANDBY to 977.
        /// </summary>
        public enum SystemPathIndex
        {
            NOSELECT = 0,
            ASYSTEM = 1,
            BSYSTEM = 2,
            CONTROL = 3,
            STANDBY = 4,
        }
        /// <summary>
        /// Index in cmbConnectionPc; it matches the order of the constructor's two Add calls for
        /// that combo.
        /// </summary>
        private enum ConnectionMethodPC
        {
            USB = 0,
            Ethernet = 1
        }
        /// <summary>
        /// Index in cmbConnectionSequencer, matching the constructor's three Add calls.
        /// cmbConnectionMethod_SelectedIndexChanged may remove the third item and add it back at
        /// the end of the list, so index 2 means RJ71EN71 only while that item is present and last.
        /// </summary>
        private enum ConnectionMethodSequencer
        {
            RCPU = 0,
            GOT = 1,
            RJ71EN71 = 2
        }
        /// <summary>
        /// Index in comboBox_protocol, whose two items come from the designer resources.
        /// SetConnectInfo maps Tcp to protocol code 5 and Udp to 8, and Load maps those codes back.
        /// </summary>
        private enum ProtocolTypeComboIndex
        {
            Tcp = 0,
            Udp
        }
        /// <summary>
        /// Index in cmbStationNoIPInfomation. For an RJ71EN71 hub link over UDP, choosing Others
        /// makes SetConnectInfo write port number 5001, and Load selects Others again when that
        /// port number comes back.
        /// </summary>
        private enum StationNoIPInfomationComboIndex
        {
            AutomaticResponseSystem = 0,
            Others = 1
        }

        #endregion

        private System.Net.IPAddress ipAddress = new IPAddress(new byte[] { 192, 168, 3, 39 });

        /// <summary>
        /// Control that last raised an Enter event, as recorded by GetFocusControl. When the user
        /// declines to discard edits, FormClosing gives focus back to it. It is null until the
        /// first Enter.
        /// </summary>
        private Control m_InpuCtrl;

        /// <summary>
        /// Set by ChangeState whenever an input changes and cleared only at the end of Load.
        /// FormClosing asks for confirmation only while it is true.
        /// </summary>
        private bool ChageFlg;

        /// <summary>
        /// Error code compared with DataManager's last error after a failed read. On a match, the
        /// test offers a forced reconnect through SetCompulsionReconnectEtherDirect instead of only
        /// showing the error.
        /// </summary>
        private const int DirectConnectionErrorOtherApparatus = 25174130;

        /// <summary>
        /// Inclusive bounds used by the Validating handlers for port, retry count, timeout seconds,
        /// network number and station number. A value outside them is replaced by the field value
        /// last accepted for that box.
        /// </summary>
        private ushort RangePortNumberMin = 1024;
        private ushort RangePortNumberMax = 65534;
        private ushort RangeRetryCount = 5;
        private int NumericRangeMin = 1;
        private ushort RangeNetworkNumberMin = 1;
        private ushort RangeNetworkNumberMax = 239;
        private ushort RangeStationNumberMin = 1;
        private ushort RangeStationNumberMax = 120;
        private ProjectPLCSeriesNo plcSeriesNo;

        /// <summary>
        /// Connection values exposed through the properties. The constructor seeds them, each
        /// Validating handler overwrites its own field when the user leaves a box, and
        /// SetConnectInfo rewrites all of them from the controls.
        /// </summary>
        private int unitType;
        private int protcolType;
        private string hostAddress;
        private int timeout;
        /// <summary>
        /// These defaults survive only when the constructor's unitType branch leaves the field
        /// alone. For example, destinationPortNo stays 5014 unless unitType is 4196, and the
        /// network and station numbers stay 1 unless it is 4097 or 4101.
        /// </summary>
        private ushort retryCount = 5;
        private int multiSetting;
        /// <summary>
        /// 1023 is the I/O number for "no system path selected"; the constructor, Load and
        /// SetConnectInfo all fall back to it.
        /// </summary>
        private int ioNumber = 1023;
        private int destinationPortNo = 5014;
        private int portNo = 0;

        private int unitNetworkNo = 1;
        private int unitStationNo = 1;
        private int pcNetworkNo = 1;
        private int pcStationNo = 1;

        #region プロパティ

        /// <summary>
        /// Read by the caller after the dialog closes. After OK they hold what SetConnectInfo last
        /// wrote; otherwise they hold whatever the constructor, a Validating handler or a
        /// connection test last wrote.
        /// </summary>
        public int UnitType { get { return this.unitType; } }
        public int ProtcolType { get { return this.protcolType; } }
        public string HostAddress { get { return this.hostAddress; } }
        public int DestinationPortNo { get { return this.destinationPortNo; } }
        public int Timeout { get { return this.timeout; } }
        public ushort RetryCount { get { return this.retryCount; } }
        public int MultiSetting { get { return this.multiSetting; } }
        public int IONumber { get { return this.ioNumber; } }
        public int PortNo { get { return this.portNo; } }
        public int UnitNetworkNo { get { return this.unitNetworkNo; } }
        public int UnitStationNo { get { return this.unitStationNo; } }
        public int PcNetworkNo { get { return this.pcNetworkNo; } }
        public int PcStationNo { get { return this.pcStationNo; } }

        #endregion

		#region コンストラクタ、デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
        public ConnectionSettingForm_RCPU_2(int unitType, int protcolType, string hostAddress, int systemPath, int timeout, ushort retryCount, int multiSetting, ProjectPLCSeriesNo plcSeriesNo, int destinationPortNumber, int portNumber, int sourceNetworkNumber, int sourceStationNumber, int networkNumber, int stationNumber)
        {
            // Must run first, because the combo boxes filled below are created in
            // InitializeComponent.
            InitializeComponent();

            // Added in the same order as the SystemPathIndex values, so a selected index can be
            // cast to and from the enum.
            cmb_systempath.Items.Add( GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.Systempath_NoSpecified );
            cmb_systempath.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.Systempath_A);
            cmb_systempath.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.Systempath_B);
            cmb_systempath.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.Systempath_Ctrl);
            cmb_systempath.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.Systempath_StandBy);

            // The order of these Add calls defines the ConnectionMethodPC and
            // ConnectionMethodSequencer indexes used throughout the class.
            cmbConnectionPc.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionSettingMethodPcUsb);
            cmbConnectionPc.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionSettingMethodPcEthernet);
            cmbConnectionSequencer.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionSettingMethodSequencerCpu);
            cmbConnectionSequencer.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionSettingMethodSequencerGot);
            cmbConnectionSequencer.Items.Add(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionSettingMethodSequencerRJ71EN71);

            this.unitType = unitType;
            // Normalizes the caller's codes per unit type. USB ignores the given protocol and uses
            // 5. Direct links drop any host address. The RJ71EN71 cases also take the source and
            // target network and station numbers. GOT over Ethernet takes the destination port and
            // leaves protcolType at 0 until SetConnectInfo writes 5. Every other code, including
            // the hub code 4098 and GOT over USB 4178, keeps the given protocol and host.
            switch (this.unitType)
            {
                case 4100:  // USB接続
                    this.protcolType = 5;
                    this.hostAddress = string.Empty;
                    break;

                case 4099:  // Ethernet直結
                    this.protcolType = protcolType;
                    this.hostAddress = string.Empty;
                    break;

                case 4196:  // GOT Ethernet接続
                    this.hostAddress = hostAddress;
                    this.destinationPortNo = destinationPortNumber;
                    break;

                case 4097:  // RJ71EN71 ハブ接続
                    this.protcolType = protcolType;
                    this.hostAddress = hostAddress;
                    this.pcNetworkNo = sourceNetworkNumber;
                    this.pcStationNo = sourceStationNumber;
                    this.unitNetworkNo = networkNumber;
                    this.unitStationNo = stationNumber;
                    break;

                case 4101:  // RJ71EN71 直結
                    this.protcolType = protcolType;
                    this.hostAddress = string.Empty;
                    this.pcNetworkNo = sourceNetworkNumber;
                    this.pcStationNo = sourceStationNumber;
                    this.unitNetworkNo = networkNumber;
                    this.unitStationNo = stationNumber;
                    break;

                default:
                    this.protcolType = protcolType;
                    this.hostAddress = hostAddress;
                    break;
            }
            // Keeps only the text before the first semicolon, so "abc;def" becomes "abc". Every
            // branch above assigns either string.Empty or the hostAddress argument, so a null
            // argument reaching a branch that copies it would make Contains throw.
            if (this.hostAddress.Contains(";"))
            {
                this.hostAddress = this.hostAddress.Substring(0, this.hostAddress.IndexOf(";"));
            }
            this.timeout = timeout;
            this.retryCount = retryCount;
            this.multiSetting = multiSetting;

            // Accepts only the known system-path I/O numbers 976 to 979 and 1023. Any other value,
            // or a multiSetting other than 1, becomes 1023, which Load shows as "no selection".
            if (multiSetting == 1)
            {
                switch (systemPath)
                {
                    case 976:
                        ioNumber = 976;
                        break;
                    case 977:
                        ioNumber = 977;
                        break;
                    case 978:
                        ioNumber = 978;
                        break;
                    case 979:
                        ioNumber = 979;
                        break;
                    case 1023:
                        ioNumber = 1023;
                        break;
                    default:
                        ioNumber = 1023;
                        break;
                }
            }
            else
            {
                ioNumber = 1023;
            }
            this.plcSeriesNo = plcSeriesNo;
            this.portNo = portNumber;

        }
		#endregion

        #region フォームイベント
        /// <summary>
        /// Fills the controls from the fields. It first sets defaults for the GOT and CPU sections
        /// and selects hub with IP input. Next it picks combo indexes and panel states per unit
        /// type, then parses the stored host address, and last sets timeout, retry and system path.
        /// Each assignment fires the control's change handlers, which call ChangeState, so ChageFlg
        /// is cleared only at the very end.
        /// </summary>
        private void ConnectionSettingForm2_Load(object sender, System.EventArgs e)
        {
            // The GOT-section defaults are set even when that section stays disabled, so switching
            // to a GOT target later shows a usable address and the current destination port.
            ipAddressControl_ipAddressUnit.IPAddress = new IPAddress(new byte[] { 192, 168, 3, 39 });
            radioButton_ipAddressGOT.Checked = true;
            ipAddressControl_ipAddressGOT.IPAddress = new IPAddress(new byte[] { 192, 168, 5, 22 });
            customNumericRangeTextBox_portNumber.Text = destinationPortNo.ToString();

            // 初期値を接続方法Ethernetのハブ接続にする
            radioButton_hub.Checked = true;
            // The IP radio is checked before the combos are set. At this point
            // cmbConnectionSequencer has no selection (-1), so the shared handlers' RJ71EN71
            // checks are false on this first run.
            radioButton_ipAddress.Checked = true;
            comboBox_protocol.SelectedIndex = 0;
            ipAddressControl_ipAddress.IPAddress = new IPAddress(new byte[] { 192, 168, 3, 39 });

            // Default station/IP-information choice; the 4097 UDP branch below may change it to
            // Others.
            cmbStationNoIPInfomation.SelectedIndex = (int)StationNoIPInfomationComboIndex.AutomaticResponseSystem;
            customNumericRangeCnctTextBox_pc_netNo.Text = pcNetworkNo.ToString();
            customNumericRangeCnctTextBox_pc_stationNo.Text = pcStationNo.ToString();
            customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text = unitNetworkNo.ToString();
            customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text = unitStationNo.ToString();


            // Placeholders only: near the end of Load these two boxes are filled again from
            // timeout and retryCount.
            customNumericRangeTextBox_time.Text = "30000";
            customNumericRangeTextBox_retry.Text = "0";

            // Each branch sets the two connection combos and then disables the panels that do not
            // apply. Setting a combo index runs cmbConnectionMethod_SelectedIndexChanged right
            // away, which also recomputes panel states, so the explicit Enabled lines that follow
            // decide the final layout.
            if (unitType == 4098)
            {
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RCPU;
                panel_ethernetGOT.Enabled = false;

                // Protocol code 5 selects TCP and 8 selects UDP; any other code falls back to TCP.
                switch (protcolType)
                {
                    case 5:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Tcp;
                        break;

                    case 8:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Udp;
                        break;

                    default:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Tcp;
                        break;
                }
            }
            else if (unitType == 4099)
            {
                //直結で特化したい場合のみ
                radioButton_direct.Checked = true;

                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RCPU;
                // A direct link to the CPU has no hub settings, so the hub panel is locked while
                // the wiring radios stay usable.
                panel_hub.Enabled = false;
                panel_ethernetGOT.Enabled = false;
            }
            else if (unitType == 4100)
            {
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.USB;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RCPU;
                // USB leaves no Ethernet settings to edit, so both Ethernet panels are disabled.
                panel_ethernet.Enabled = false;
                panel_ethernetGOT.Enabled = false;
            }
            else if (unitType == 4178)
            {
                // 4178 is the code SetConnectInfo writes for a GOT reached over USB, so only the
                // GOT unit-address panel stays enabled.
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.USB;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.GOT;
                panel_ethernet.Enabled = false;
                panel_GotUnit.Enabled = true;
                panel_GotGot.Enabled = false;
            }
            else if (unitType == 4196)
            {
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.GOT;
                panel_ethernet.Enabled = false;
                panel_GotUnit.Enabled = false;
                panel_GotGot.Enabled = true;
                // The host-name box starts disabled. If the stored address is not a four-part
                // dotted value, the parse below checks the host-name radio, and that radio's
                // handler enables the box again.
                customTextBox_hostNameGOT.Enabled = false;
            }
            else if (unitType == 4097)
            {
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RJ71EN71;
                panel_ethernetGOT.Enabled = false;

                // The target network number is not edited on its own:
                // customNumericRangeCnctTextBox_pc_netNo_TextChanged copies the PC network number
                // into it.
                customNumericRangeCnctTextBox_targetStaionUnit_netNo.Enabled = false;

                switch (protcolType)
                {
                    case 5:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Tcp;
                        break;

                    case 8:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Udp;
                        // 5001 is the port SetConnectInfo writes for UDP with Others, so this
                        // restores that choice.
                        if(portNo == 5001)
                        {
                            cmbStationNoIPInfomation.SelectedIndex = (int)StationNoIPInfomationComboIndex.Others;
                        }
                        break;

                    default:
                        comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Tcp;
                        break;
                }
            }
            else
            {
                // Covers 4101 (RJ71EN71 direct) and any code not handled above. Both are shown as
                // a direct RJ71EN71 link with both target number boxes locked.
                radioButton_direct.Checked = true;
                cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RJ71EN71;
                panel_hub.Enabled = false;
                panel_ethernetGOT.Enabled = false;

                customNumericRangeCnctTextBox_targetStaionUnit_netNo.Enabled = false;
                customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = false;
            }

            // Tries to read the host as four dot-separated byte values. A host name such as
            // "myhost" splits into one part, so ipString[1] throws, and a part above 255 makes
            // byte.Parse throw. Either way the catch switches the dialog to host-name input
            // holding the original text.
            if (unitType == 4098 || unitType == 4097)
            {
                if (!String.IsNullOrEmpty(hostAddress))
                {
                    try
                    {
                        string[] ipString = hostAddress.Split('.');
                        ipAddressControl_ipAddress.IPAddress = new IPAddress(new byte[] { byte.Parse(ipString[0]), byte.Parse(ipString[1]), byte.Parse(ipString[2]), byte.Parse(ipString[3]) });
                        radioButton_ipAddress.Checked = true;
                    }
                    catch
                    {
                        radioButton_hostName.Checked = true;
                        customTextBox_hostName.Text = hostAddress;
                    }
                }
            }

            // Same four-part parse, here for the unit address of a GOT reached over USB.
            if (unitType == 4178 && !String.IsNullOrEmpty(hostAddress))
            {
                string[] ipString = hostAddress.Split('.');
                ipAddressControl_ipAddressUnit.IPAddress = new IPAddress(new byte[] { byte.Parse(ipString[0]), byte.Parse(ipString[1]), byte.Parse(ipString[2]), byte.Parse(ipString[3]) });
            }

            // A GOT over Ethernet accepts either form; a failed parse falls back to host-name
            // input, as for the CPU section.
            if (unitType == 4196 && !String.IsNullOrEmpty(hostAddress))
            {
                try
                {
                    string[] ipString = hostAddress.Split('.');
                    ipAddressControl_ipAddressGOT.IPAddress = new IPAddress(new byte[] { byte.Parse(ipString[0]), byte.Parse(ipString[1]), byte.Parse(ipString[2]), byte.Parse(ipString[3]) });
                    radioButton_ipAddressGOT.Checked = true;
                }
                catch
                {
                    radioButton_hostNameGOT.Checked = true;
                    customTextBox_hostNameGOT.Text = hostAddress;
                }
            }

            // timeout is kept in milliseconds but shown in seconds. Integer division drops the
            // remainder, so 30000 shows as 30 and 1500 as 1.
            this.customNumericRangeTextBox_time.Text = (this.timeout / 1000).ToString();
            this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();

            // Reverse of the constructor's mapping from I/O number to system path; for example 978
            // selects ASYSTEM (index 1).
            if (multiSetting == 1)
            {
                this.chk_multiSetting.Checked = true;
                switch ((int)ioNumber)
                {
                    case 976:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.CONTROL;
                        break;

                    case 977:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.STANDBY;
                        break;

                    case 978:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.ASYSTEM;
                        break;

                    case 979:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.BSYSTEM;
                        break;

                    case 1023:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
                        break;
                    default:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
                        break;
                }
            }
            else
            {
                this.chk_multiSetting.Checked = false;
                // Without multi-CPU settings the combo shows "no selection"; SetButtonEnabled
                // keeps it disabled while the box is unchecked.
                this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
            }

            // Cleared last, because the assignments above fired change handlers that set it.
            this.ChageFlg = false;
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// Okボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, System.EventArgs e)
        {
            // Writes the controls into the fields and DataManager before DialogResult closes the
            // modal dialog. FormClosing then skips its confirmation because the result is OK.
            SetConnectInfo();
            this.DialogResult = DialogResult.OK;
            AppManager.GetInstance().IsChanged = true;
        }
        /// <summary>
        /// 接続テストボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_test_Click( object sender, System.EventArgs e )
        {
            // Runs a connection test using the values currently in the dialog. resetCntSetValue is
            // created outside the try, so the finally block's RollBackConnectSetting runs on every
            // exit path, including the early returns. The first read goes over a direct path. The
            // second read comes after SetBeforeIONumber and ChangeConnectSettingIONumber, and only
            // that read reports success to the user.
            Cursor.Current = Cursors.WaitCursor;

            ResetConnectSettingValue resetCntSetValue = new ResetConnectSettingValue();
            try
            {
                // Filled by GetCnctCPU; it stays empty until a read succeeds.
                string plcType = string.Empty;

                SetConnectInfo();
                resetCntSetValue.SetPathDirect();
                // The dialog's current values are put in place first, so the test uses unsaved
                // edits; SetPathDirect then points them at the direct path. A failure with
                // DirectConnectionErrorOtherApparatus offers a forced reconnect. Any other
                // non-success code shows the error and stops. If the user answers No, or the
                // forced reconnect succeeds, execution goes on to the second attempt below.
                if (!GetCnctCPU(out plcType))
                {
                    if (DataManager.GetInstance().GetNaviErrorCode() == DirectConnectionErrorOtherApparatus)
                    {
                        if ( MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionCancellationMsg, 
                                             GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption, 
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // A failed forced reconnect ends the test with the error message;
                            // success falls through to the second attempt.
                            if (DataManager.SetCompulsionReconnectEtherDirect() != CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                DataManager.GetInstance().ShowNaviErrorMessage();
                                return;
                            }
                        }
                    }
                    else if (DataManager.GetInstance().GetNaviErrorCode() != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // A failure that is not the other-apparatus code stops here after showing
                        // DataManager's error text.
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        return;
                    }
                }

                // Restores the settings saved before SetPathDirect. SetConnectInfo then writes the
                // dialog values again, so the second attempt uses the dialog's settings instead of
                // the direct path.
                resetCntSetValue.RollBackConnectSetting();

                //接続成功したならリンク方式・I/F番号を設定する
                SetConnectInfo();

                resetCntSetValue.SetBeforeIONumber();
                // A false result ends the test without any message from this method; the finally
                // block still rolls back.
                if (!resetCntSetValue.ChangeConnectSettingIONumber())
                {
                    return;
                }

                if (GetCnctCPU(out plcType))
                {
                    // The success text includes the target type and, for multi-CPU settings, the
                    // control and system labels built by CreateTargetPlcTypeString.
                    MessageBox.Show(this,
                                    string.Format(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectTestSuccessMSG, CreateTargetPlcTypeString(plcType, resetCntSetValue)),
                                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Same forced-reconnect offer as in the first attempt. Here every failure path
                    // ends with ShowNaviErrorMessage, even when the user answers No. After a
                    // successful forced reconnect the read is retried once, and its success
                    // message uses the plain type string.
                    if (DataManager.GetInstance().GetNaviErrorCode() == DirectConnectionErrorOtherApparatus)
                    {
                        if ( MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionCancellationMsg, 
                                             GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption, 
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            if (DataManager.SetCompulsionReconnectEtherDirect() == CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                if (GetCnctCPU(out plcType))
                                {
                                    MessageBox.Show(this, 
                                                    string.Format(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectTestSuccessMSG, plcType), 
                                                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    DataManager.GetInstance().ShowNaviErrorMessage();
                                }
                            }
                            else
                            {
                                DataManager.GetInstance().ShowNaviErrorMessage();
                            }
                        }
                        else
                        {
                            DataManager.GetInstance().ShowNaviErrorMessage();
                        }
                    }
                    else
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                }
            }
            finally
            {
                // Runs after every outcome, including the early returns above, so the rollback
                // happens on each exit path.
                resetCntSetValue.RollBackConnectSetting();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the multi-CPU selection to the type string when multi-setting is active. For
        /// example, type "T", control label "C" and system label "S" give "T(C[S])". If
        /// multi-setting is off, or either label is empty, the type comes back unchanged.
        /// </summary>
        private string CreateTargetPlcTypeString(string plcType, ResetConnectSettingValue resetCntSetValue)
        {
            string resultStr = plcType;
            if (resetCntSetValue.IsMultiSetting())
            {
                SelectIONumber selIoNum = resetCntSetValue.GetIONumber();
                CommunicationEnum.SelectCPUIONumber cpuIoNum = resetCntSetValue.GetSelectCPUIONumber(selIoNum);

                string selCtrl = string.Empty;
                string selSystem = string.Empty;

                selCtrl = ResetConnectSettingValue.GetCtrlString(ResetConnectSettingValue.GetCtrlIONumber(cpuIoNum));
                selSystem = ResetConnectSettingValue.GetSystemPathString(ResetConnectSettingValue.GetABIONumber(cpuIoNum));

                if (selSystem == string.Empty || selCtrl == string.Empty)
                {
                    return resultStr;
                }

                return string.Format(resultStr + "({0}[{1}])", selCtrl, selSystem);
            }

            return resultStr;
        }
        #endregion

        #region 機能

        /// <summary>
        /// Turns DataManager.GetCnctCPU's error code into a bool that is true only for
        /// DZCLILIB_SUCCESS. plcType is set to empty before the call, and callers read the failure
        /// reason afterwards through GetNaviErrorCode.
        /// </summary>
        private bool GetCnctCPU(out string plcType)
        {
            plcType = string.Empty;
            if (DataManager.GetCnctCPU(ref plcType) != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the controls into integer codes. Unit types are: USB with a CPU or RJ71EN71 target
        /// 4100, CPU hub 4098, CPU direct 4099, RJ71EN71 hub 4097, RJ71EN71 direct 4101, GOT over
        /// USB 4178, GOT over Ethernet 4196. The local defaults cover values a branch does not set;
        /// for example, a direct link sends an empty host, and targets other than RJ71EN71 send
        /// network numbers 0 and target station 255.
        /// </summary>
        private void SetConnectInfo()
        {
            int convUnitType = 0;
            int convProtcolType = 0;
            string convHostAddress = string.Empty;
            int convTimeout = 30000;
            ushort convRetryCount = 0;
            ushort convMultiSetting = 0;
            int convIONumber = 1023;
            int destPortNumber = 5014;
            int portNumber = 0;

            int convPcNetworkNo = 0;
            int convPcStationNo = 0;
            int convUnitNetworkNo = 0;
            int convUnitStationNo = 255;

            #region IF種別変換
            // GOT targets take the else branch. CPU and RJ71EN71 share the USB, hub and direct
            // logic, and RJ71EN71 then replaces the unit type.
            if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RCPU ||
                cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
            {//GOTはEthernet固定なので-----------------
                if (cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {
                    //USB接続
                    convUnitType = 4100;
                    // Protocol code written for USB; the other branches write 5, 8 or 19.
                    convProtcolType = 13;
                }
                else
                {
                    if (radioButton_hub.Checked == true)  //ハブ接続
                    {
                        convUnitType = 4098;

                        if (radioButton_ipAddress.Checked == true)
                        {
                            // Text form of the IP control. SetButtonEnabled checks the same string
                            // with IsIPAddressEmpty before OK can be pressed.
                            convHostAddress = ipAddressControl_ipAddress.ToString();
                        }
                        else
                        {
                            convHostAddress = customTextBox_hostName.Text;
                        }
                    }
                    else // 直結
                    {
                        convUnitType = 4099;
                    }

                    //プロトコル
                    if (comboBox_protocol.SelectedIndex == (int)ProtocolTypeComboIndex.Tcp)
                    {
                        convProtcolType = 5;
                    }
                    else
                    {
                        convProtcolType = 8;
                    }

                    // For RJ71EN71 the hub or direct choice is applied again, replacing 4098 with
                    // 4097 and 4099 with 4101.
                    if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                    {
                        if (radioButton_hub.Checked == true)  //ハブ接続
                        {
                            convUnitType = 4097;
                            if (convProtcolType == 8)
                            {                               
                                // Only UDP with Others sets port 5001; every other case leaves
                                // portNumber at 0.
                                if (cmbStationNoIPInfomation.SelectedIndex == (int)StationNoIPInfomationComboIndex.Others)
                                {
                                    portNumber = 5001;
                                }
                            }
                        }
                        else // 直結
                        {
                            convUnitType = 4101;
                        }
                        // These four boxes are read with int.Parse, so their text must be digits
                        // here, and only the RJ71EN71 branch reads them.
                        convPcNetworkNo = int.Parse(this.customNumericRangeCnctTextBox_pc_netNo.Text.ToString());
                        convPcStationNo = int.Parse(this.customNumericRangeCnctTextBox_pc_stationNo.Text.ToString());
                        convUnitNetworkNo = int.Parse(this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text.ToString());
                        convUnitStationNo = int.Parse(this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text.ToString()); 
                    }
                }
            }
            else
            {
                if (cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {//PC側接続はUSB時のみGOTはUSB接続
                    // A GOT over USB sends the unit's IP control text as the host address.
                    convUnitType = 4178;
                    convProtcolType = 19;
                    convHostAddress = ipAddressControl_ipAddressUnit.ToString();
                }
                else
                {//GOT側Ethernet接続時は通信I/Fパラメータを増やす
                    convUnitType = 4196;
                    convProtcolType = 5;
                    // The destination port is read from the port box only for a GOT over Ethernet;
                    // every other target sends 5014.
                    destPortNumber = int.Parse(this.customNumericRangeTextBox_portNumber.Text.ToString());
                    if (radioButton_ipAddressGOT.Checked == true)
                    {
                        convHostAddress = ipAddressControl_ipAddressGOT.ToString();
                    }
                    else
                    {
                        convHostAddress = customTextBox_hostNameGOT.Text;
                    }
                }
            }
            #endregion
            #region タイムアウト時間変換
            // The seconds typed in the box become milliseconds, so "30" gives 30000. An empty box
            // makes Convert.ToInt32 throw.
            convTimeout = Convert.ToInt32(customNumericRangeTextBox_time.Text) * 1000;
            #endregion
            #region リトライ回数変換
            // ushort.Parse throws on empty or non-numeric text and on values above 65535.
            convRetryCount = ushort.Parse(customNumericRangeTextBox_retry.Text);
            #endregion
            #region マルチCPU変換
            // Inverse of Load's mapping. An unchecked box always gives 1023, whatever the combo
            // shows.
            if (this.chk_multiSetting.Checked)
            {
                convMultiSetting = 1;
                switch (cmb_systempath.SelectedIndex)
                {
                    case (int)SystemPathIndex.NOSELECT:
                        convIONumber = 1023;
                        break;

                    case (int)SystemPathIndex.CONTROL:
                        convIONumber = 976;
                        break;

                    case (int)SystemPathIndex.STANDBY:
                        convIONumber = 977;
                        break;

                    case (int)SystemPathIndex.ASYSTEM:
                        convIONumber = 978;
                        break;

                    case (int)SystemPathIndex.BSYSTEM:
                        convIONumber = 979;
                        break;

                    default:
                        convIONumber = 1023;
                        break;
                }
            }
            else
            {
                convMultiSetting = 0;
                convIONumber = 1023;
            }
            #endregion

            // The fields are written only here, after all parsing above has succeeded, so an
            // exception while parsing leaves them unchanged.
            unitType = convUnitType;
            protcolType = convProtcolType;
            hostAddress = convHostAddress;
            ioNumber = convIONumber;
            timeout = convTimeout;
            retryCount = convRetryCount;
            multiSetting = convMultiSetting;
            destinationPortNo = destPortNumber;
            this.portNo = portNumber;
            this.pcNetworkNo = convPcNetworkNo;
            this.pcStationNo = convPcStationNo;
            this.unitNetworkNo = convUnitNetworkNo;
            this.unitStationNo = convUnitStationNo; 


            // The dialog's settings reach DataManager only here; OK and both test attempts pass
            // through here.
            DataManager.GetInstance().SetCnctInfo(unitType, protcolType, hostAddress, ioNumber, timeout, retryCount, multiSetting, portNumber, 
                                                  0, convPcNetworkNo, convPcStationNo, convUnitNetworkNo, convUnitStationNo, destPortNumber);
        }

        #endregion 
        #region イベント
        /// <summary>
        /// IPアドレス入力用中間コントロールチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipAddressControl_ipAddress_IPAddressChanged(object sender, System.EventArgs e)
        {
            // This handler serves all three IP controls. It recomputes the buttons, because an
            // empty address disables OK and test.
            SetButtonEnabled();
            ChangeState();
            
        }
        /// <summary>
        /// ホスト名入力用中間コントロールチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customTextBox_hostName_TextChanged(object sender, System.EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();


            // Shared by both host-name boxes; the tooltip shows the full text of whichever box
            // changed.
            if (sender == customTextBox_hostName)
            {
                toolTip1.SetToolTip(customTextBox_hostName, customTextBox_hostName.Text);
            }
            else
            {
                toolTip1.SetToolTip(customTextBox_hostNameGOT, customTextBox_hostNameGOT.Text);
            }
        }

        /// <summary>
        /// 接続IFラジオボタンチェックチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hubOrDirect_CheckedChanged(object sender, System.EventArgs e)
        {

            // Runs for both radios, once as one unchecks and once as the other checks. It reads
            // only radioButton_hub, so both runs reach the same state. For an RJ71EN71 target the
            // station-information combo and the target station box are editable only with hub
            // wiring.
            if (radioButton_hub.Checked)
            {
                panel_hub.Enabled = true;

                if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                {
                    this.lblStationNoIPInfomation.Enabled = true;
                    this.cmbStationNoIPInfomation.Enabled = true;

                    this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = true;
                }
                else
                {
                    this.lblStationNoIPInfomation.Enabled = false;
                    this.cmbStationNoIPInfomation.Enabled = false;
                }
            }
            else
            {
                panel_hub.Enabled = false;
                // Direct wiring always uses UDP, which SetConnectInfo writes as code 8. No handler
                // here reacts to the change, because comboBox_protocol only has an Enter handler.
                comboBox_protocol.SelectedIndex = (int)ProtocolTypeComboIndex.Udp;

                if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                {
                    this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = false;
                }
            }

            SetButtonEnabled();
            ChangeState();
        }
        /// <summary>
        /// アドレス入力方式ラジオボタンチェックチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ipAddressOrHostName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Four radios share this handler. sender tells whether the CPU pair or the GOT pair
            // changed, and exactly one input of that pair, IP or host name, is left enabled.
            if (sender == radioButton_ipAddress || sender == radioButton_hostName)
            {
                if (radioButton_ipAddress.Checked)
                {
                    ipAddressControl_ipAddress.Enabled = true;
                    customTextBox_hostName.Enabled = false;
                }
                else
                {
                    ipAddressControl_ipAddress.Enabled = false;
                    customTextBox_hostName.Enabled = true;
                }
            }
            else
            {
                if (radioButton_ipAddressGOT.Checked)
                {
                    ipAddressControl_ipAddressGOT.Enabled = true;
                    customTextBox_hostNameGOT.Enabled = false;
                }
                else
                {
                    ipAddressControl_ipAddressGOT.Enabled = false;
                    customTextBox_hostNameGOT.Enabled = true;
                }
            }

            SetButtonEnabled();
            ChangeState();
        }
        /// <summary>
        /// リトライ回数フォーカス移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_retry_Validating(object sender,System.ComponentModel.CancelEventArgs e)
        {
            // Skipped while Cancel has focus, so the user can leave without fixing the box. Empty
            // text or a value above 5 shows a message, restores retryCount, reselects the box and
            // cancels the focus change. Otherwise the parsed value becomes retryCount.
            if (button_cancel.Focused)
            {
                return;
            }

            if ( customNumericRangeTextBox_retry.Text == "" || customNumericRangeTextBox_retry.Text == null)
            {
                MessageBox.Show( this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
					             MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                this.customNumericRangeTextBox_retry.Text = retryCount.ToString();
                this.customNumericRangeTextBox_retry.Focus();
                this.customNumericRangeTextBox_retry.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (ushort.Parse(customNumericRangeTextBox_retry.Text) > RangeRetryCount)
            {
                MessageBox.Show( this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RetryCountErrorMessage , GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
					             MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeTextBox_retry.Text = retryCount.ToString();
                this.customNumericRangeTextBox_retry.Focus();
                this.customNumericRangeTextBox_retry.SelectAll();
                e.Cancel = true;
                return;
            }


            this.retryCount = ushort.Parse(customNumericRangeTextBox_retry.Text);
        }
        /// <summary>
        /// タイムアウト時間フォーカス移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_time_Validating(object sender,System.ComponentModel.CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            // Empty text or a value below 1 is rejected and the box is restored from Timeout /
            // 1000.
            if ( customNumericRangeTextBox_time.Text == "" || customNumericRangeTextBox_time.Text == null)
            {
                MessageBox.Show( this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
					             MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                this.customNumericRangeTextBox_time.Focus();
                this.customNumericRangeTextBox_time.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (ushort.Parse(customNumericRangeTextBox_time.Text) < NumericRangeMin)
            {
                MessageBox.Show( this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.TimeOutErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
					             MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                this.customNumericRangeTextBox_time.Focus();
                this.customNumericRangeTextBox_time.SelectAll();
                e.Cancel = true;
                return;
            }


            // Stored in milliseconds, so "5" becomes 5000. ushort.Parse limits the seconds to
            // 65535 before the multiplication, which keeps the product within int.
            timeout = ushort.Parse(customNumericRangeTextBox_time.Text) * 1000;
        }
        /// <summary>
        /// マルチCPU設定チェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_multiSetting_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Also switches the system-path combo and label, which SetButtonEnabled enables only
            // while the box is checked.
            ChangeState();
            SetButtonEnabled();
        }
        /// <summary>
        /// 参照先CPU選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_systempath_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeState();
        }
        /// <summary>
        /// 画面クローズ時確認メッセージ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionSettingForm2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A result of OK closes without a prompt. Otherwise, if any input changed since Load,
            // the user is asked. Answering No cancels the close and returns focus to the last
            // entered control.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                return;
            }

            if ( ChageFlg )
            {
                //テキスト変更ありの場合
                if ( MessageBox.Show( this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DialogCancelConfirmMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
					                  MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No )
                {
					e.Cancel = true;
					if ( m_InpuCtrl != null )
					{
						m_InpuCtrl.Focus();
					}
				}
			}
		}
        #endregion

        #region 入力イベント
        /// <summary>
        /// タイムアウト時間入力時コントロールチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_time_TextChanged(object sender, System.EventArgs e)
        {
            // Typing only marks the dialog as changed; the value itself is taken later by the
            // Validating handler or by SetConnectInfo.
            ChangeState();
        }
        /// <summary>
        /// 通信リトライ回数入力時コントロールチェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_retry_TextChanged(object sender, System.EventArgs e)
        {
            ChangeState();
        }
        #endregion

        #region 入力フォーカスイベント
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hub_Enter(object sender, System.EventArgs e)
        {
            // Every Enter handler in this class does the same thing: it records the focused
            // control for FormClosing.
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ipAddress_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipAddressControl_ipAddress_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hostName_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customTextBox_hostName_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_direct_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_protocol_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_time_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_retry_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_test_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_multiSetting_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }
        /// <summary>
        /// コントロールフォーカス取得イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_systempath_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl( sender );
        }

        /// <summary>
        /// ホスト名入力可否状態変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customTextBox_hostName_EnabledChanged(object sender, System.EventArgs e)
        {
            // Enabledプロパティ変更時に入力状態を保持するためホスト名入力用コントロールのテキストを再度セットする
            this.customTextBox_hostName.Text = this.customTextBox_hostName.StringValue;
        }
        #endregion 

        private void cmbConnectionMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Shared by both connection combos. USB cannot be combined with an RJ71EN71 target, so
            // the user either switches the target to CPU or switches the PC link back to Ethernet.
            // Each of those assignments runs this handler again with the new selection. The item
            // matching the literal "RJ71EN71" is removed while USB is selected and added at the
            // end for Ethernet.
            if (this.cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
            {
                if (this.cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                {   //PC側接続がUSB&Seqの接続先がRJ71EN71のとき,Seqの接続先をRCPUに強制的に戻す
                    DialogResult result = MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ConnectionChangeRCPU, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        this.cmbConnectionSequencer.SelectedIndex = (int)ConnectionMethodSequencer.RCPU;
                        // The selection moves to CPU before the removal, so the removed item is no
                        // longer the selected one.
                        this.cmbConnectionSequencer.Items.Remove("RJ71EN71");
                    }
                    else if (result == DialogResult.No)
                    {
                        this.cmbConnectionPc.SelectedIndex = (int)ConnectionMethodPC.Ethernet;
                    }
                }
                else
                {
                    this.cmbConnectionSequencer.Items.Remove("RJ71EN71");
                }
            }
            else
            {
                if (!this.cmbConnectionSequencer.Items.Contains("RJ71EN71"))
                {
                    this.cmbConnectionSequencer.Items.Add("RJ71EN71");
                }
            }

            // CPU and RJ71EN71 targets: the GOT panel is off, and the Ethernet panel is on only
            // for an Ethernet link. The hub panel follows the wiring radio. The network and
            // station boxes are editable only for RJ71EN71, with the target station locked for
            // direct wiring; this handler never enables the target network box.
            if (this.cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RCPU ||
                this.cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
            {
                this.panel_ethernetGOT.Enabled = false;

                if (this.cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {
                    this.panel_ethernet.Enabled = false;
                }
                else
                {
                    this.panel_ethernet.Enabled = true;
                    if (this.radioButton_direct.Checked)
                    {
                        panel_hub.Enabled = false;
                    }
                    else
                    {
                        panel_hub.Enabled = true;
                        if (this.radioButton_ipAddress.Checked)
                        {
                            this.ipAddressControl_ipAddress.Enabled = true;
                            this.customTextBox_hostName.Enabled = false;
                        }
                        else
                        {
                            this.ipAddressControl_ipAddress.Enabled = false;
                            this.customTextBox_hostName.Enabled = true;
                        }
                        if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                        {
                            this.lblStationNoIPInfomation.Enabled = true;
                            this.cmbStationNoIPInfomation.Enabled = true;
                        }
                        else
                        {
                            this.lblStationNoIPInfomation.Enabled = false;
                            this.cmbStationNoIPInfomation.Enabled = false;
                        }
                    }

                    if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
                    {
                        this.label_Pc.Enabled = true;

                        this.label_Pc_netNo.Enabled = true;
                        this.customNumericRangeCnctTextBox_pc_netNo.Enabled = true;

                        this.label_Pc_stationNo.Enabled = true;
                        this.customNumericRangeCnctTextBox_pc_stationNo.Enabled = true;

                        this.label_TargetStaionUnit.Enabled = true;

                        this.label_TargetStaionUnit_netNo.Enabled = true;

                        this.label_TargetStaionUnit_stationNo.Enabled = true;

                        if (this.radioButton_direct.Checked)
                        {
                            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = false;
                        }
                        else
                        {
                            this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = true;
                        }
                    }
                    else
                    {
                        this.label_Pc.Enabled = false;

                        this.label_Pc_netNo.Enabled = false;
                        this.customNumericRangeCnctTextBox_pc_netNo.Enabled = false;

                        this.label_Pc_stationNo.Enabled = false;
                        this.customNumericRangeCnctTextBox_pc_stationNo.Enabled = false;

                        this.label_TargetStaionUnit.Enabled = false;

                        this.label_TargetStaionUnit_netNo.Enabled = false;
                        this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Enabled = false;

                        this.label_TargetStaionUnit_stationNo.Enabled = false;
                        this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Enabled = false;
                        
                    }
                }
            }
            else
            {
                // GOT targets: the CPU Ethernet panel is off. USB shows only the unit address, and
                // Ethernet shows the GOT address and port.
                this.panel_ethernet.Enabled = false;
                this.panel_ethernetGOT.Enabled = true;

                if (this.cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {
                    this.panel_GotUnit.Enabled = true;
                    this.panel_GotGot.Enabled = false;
                }
                else
                {
                    this.panel_GotUnit.Enabled = false;
                    this.panel_GotGot.Enabled = true;

                    if (this.radioButton_ipAddressGOT.Checked)
                    {
                        this.ipAddressControl_ipAddressGOT.Enabled = true;
                        this.customTextBox_hostNameGOT.Enabled = false;
                    }
                    else
                    {
                        this.ipAddressControl_ipAddressGOT.Enabled = false;
                        this.customTextBox_hostNameGOT.Enabled = true;
                    }
                }
            }
            // The button state and changed flag are refreshed after every layout change.
            SetButtonEnabled();
            ChangeState();
        }

        private void customTextBox_hostNameGOT_EnabledChanged(object sender, System.EventArgs e)
        {
            // Enabledプロパティ変更時に入力状態を保持するためホスト名入力用コントロールのテキストを再度セットする
            this.customTextBox_hostNameGOT.Text = this.customTextBox_hostNameGOT.StringValue;
        }

        private void customNumericRangeTextBox_portNumber_TextChanged(object sender, System.EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();
        }

        private void customNumericRangeTextBox_portNumber_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl(sender);
        }

        /// <summary>
        /// Accepts 1024 to 65534. Empty or out-of-range text restores destinationPortNo, shows a
        /// message and keeps focus in the box.
        /// </summary>
        private void customNumericRangeTextBox_portNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            if (customNumericRangeTextBox_portNumber.Text == "" || customNumericRangeTextBox_portNumber.Text == null)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.customNumericRangeTextBox_portNumber.Text = destinationPortNo.ToString();
                this.customNumericRangeTextBox_portNumber.Focus();
                this.customNumericRangeTextBox_portNumber.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (int.Parse(customNumericRangeTextBox_portNumber.Text) < RangePortNumberMin ||
                     int.Parse(customNumericRangeTextBox_portNumber.Text) > RangePortNumberMax)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.PortNumberErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeTextBox_portNumber.Text = destinationPortNo.ToString();
                this.customNumericRangeTextBox_portNumber.Focus();
                this.customNumericRangeTextBox_portNumber.SelectAll();
                e.Cancel = true;
                return;
            }

            // The range check above keeps the value within ushort.
            this.destinationPortNo = Convert.ToUInt16(customNumericRangeTextBox_portNumber.Text);
        }

        private void cmbStationNoIPInfomation_Enter(object sender, System.EventArgs e)
        {
            GetFocusControl(sender);
        }

        private void customNumericRangeCnctTextBox_targetStaionUnit_netNo_TextChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();
        }

        private void customNumericRangeCnctTextBox_targetStaionUnit_netNo_Enter(object sender, EventArgs e)
        {
            GetFocusControl(sender);
        }

        /// <summary>
        /// Network numbers must be 1 to 239; empty or out-of-range text restores unitNetworkNo.
        /// </summary>
        private void customNumericRangeCnctTextBox_targetStaionUnit_netNo_Validating(object sender, CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            if (customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text == "" || customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text == null)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text = unitNetworkNo.ToString();
                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Focus();
                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (int.Parse(customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text) < RangeNetworkNumberMin ||
                     int.Parse(customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text) > RangeNetworkNumberMax)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NetworkNumberErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text = unitNetworkNo.ToString();
                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.Focus();
                this.customNumericRangeCnctTextBox_targetStaionUnit_netNo.SelectAll();
                e.Cancel = true;
                return;
            }

            this.unitNetworkNo = Convert.ToUInt16(customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text);
        }

        private void customNumericRangeCnctTextBox_targetStaionUnit_stationNo_TextChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();
        }

        private void customNumericRangeCnctTextBox_targetStaionUnit_stationNo_Enter(object sender, EventArgs e)
        {
            GetFocusControl(sender);
        }

        /// <summary>
        /// Station numbers must be 1 to 120; empty or out-of-range text restores unitStationNo.
        /// </summary>
        private void customNumericRangeCnctTextBox_targetStaionUnit_stationNo_Validating(object sender, CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            if (customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text == "" || customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text == null)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text = unitStationNo.ToString();
                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Focus();
                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (int.Parse(customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text) < RangeStationNumberMin ||
                     int.Parse(customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text) > RangeStationNumberMax)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.StationNumberErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text = unitStationNo.ToString();
                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Focus();
                this.customNumericRangeCnctTextBox_targetStaionUnit_stationNo.SelectAll();
                e.Cancel = true;
                return;
            }

            this.unitStationNo = Convert.ToUInt16(customNumericRangeCnctTextBox_targetStaionUnit_stationNo.Text);
        }

        private void customNumericRangeCnctTextBox_pc_netNo_TextChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();
            // Keeps the target network number equal to the PC's. The copy raises the target box's
            // own TextChanged, which refreshes the buttons and flag again.
            customNumericRangeCnctTextBox_targetStaionUnit_netNo.Text = customNumericRangeCnctTextBox_pc_netNo.Text;
        }

        private void customNumericRangeCnctTextBox_pc_netNo_Enter(object sender, EventArgs e)
        {
            GetFocusControl(sender);
        }

        /// <summary>
        /// Same 1 to 239 rule as the target network number; only pcNetworkNo is stored here.
        /// </summary>
        private void customNumericRangeCnctTextBox_pc_netNo_Validating(object sender, CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            if (customNumericRangeCnctTextBox_pc_netNo.Text == "" || customNumericRangeCnctTextBox_pc_netNo.Text == null)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.customNumericRangeCnctTextBox_pc_netNo.Text = pcNetworkNo.ToString();
                this.customNumericRangeCnctTextBox_pc_netNo.Focus();
                this.customNumericRangeCnctTextBox_pc_netNo.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (int.Parse(customNumericRangeCnctTextBox_pc_netNo.Text) < RangeNetworkNumberMin ||
                     int.Parse(customNumericRangeCnctTextBox_pc_netNo.Text) > RangeNetworkNumberMax)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NetworkNumberErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeCnctTextBox_pc_netNo.Text = pcNetworkNo.ToString();
                this.customNumericRangeCnctTextBox_pc_netNo.Focus();
                this.customNumericRangeCnctTextBox_pc_netNo.SelectAll();
                e.Cancel = true;
                return;
            }

            this.pcNetworkNo = Convert.ToUInt16(customNumericRangeCnctTextBox_pc_netNo.Text);
        }

        private void customNumericRangeCnctTextBox_pc_stationNo_TextChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
            ChangeState();
        }

        private void customNumericRangeCnctTextBox_pc_stationNo_Enter(object sender, EventArgs e)
        {
            GetFocusControl(sender);
        }

        /// <summary>
        /// Same 1 to 120 rule as the target station number; only pcStationNo is stored here.
        /// </summary>
        private void customNumericRangeCnctTextBox_pc_stationNo_Validating(object sender, CancelEventArgs e)
        {
            if (button_cancel.Focused)
            {
                return;
            }

            if (customNumericRangeCnctTextBox_pc_stationNo.Text == "" || customNumericRangeCnctTextBox_pc_stationNo.Text == null)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoInputTextErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.customNumericRangeCnctTextBox_pc_stationNo.Text = pcStationNo.ToString();
                this.customNumericRangeCnctTextBox_pc_stationNo.Focus();
                this.customNumericRangeCnctTextBox_pc_stationNo.SelectAll();
                e.Cancel = true;
                return;
            }
            else if (int.Parse(customNumericRangeCnctTextBox_pc_stationNo.Text) < RangeStationNumberMin ||
                     int.Parse(customNumericRangeCnctTextBox_pc_stationNo.Text) > RangeStationNumberMax)
            {
                MessageBox.Show(this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.StationNumberErrorMessage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.customNumericRangeCnctTextBox_pc_stationNo.Text = pcStationNo.ToString();
                this.customNumericRangeCnctTextBox_pc_stationNo.Focus();
                this.customNumericRangeCnctTextBox_pc_stationNo.SelectAll();
                e.Cancel = true;
                return;
            }

            this.pcStationNo = Convert.ToUInt16(customNumericRangeCnctTextBox_pc_stationNo.Text);
        }

        /// <summary>
        /// OK/Connectボタンの入力可否を設定する
        /// </summary>
        private void SetButtonEnabled()
        {
            // OK and test are always enabled or disabled together. They are disabled only when the
            // address input that SetConnectInfo would read is empty: the host name or IP for a hub
            // link, the unit IP for a GOT over USB, and the GOT IP or host name for a GOT over
            // Ethernet. USB to CPU and direct links need no address. The system-path controls
            // follow the multi-CPU box.
            if (cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RCPU ||
                cmbConnectionSequencer.SelectedIndex == (int)ConnectionMethodSequencer.RJ71EN71)
            {
                //PC側がUSB or ハブから繋ぐ直結IPは有効
                if (cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {
                    button_ok.Enabled = true;
                    button_test.Enabled = true;
                }
                else
                {   //The connection way is the hub or the direct connection.
                    if (radioButton_hub.Checked == true)
                    {
                        if (radioButton_hostName.Checked == true)
                        {
                            if (IsHostNameEmpty(customTextBox_hostName.Text.ToString()))
                            {
                                button_ok.Enabled = false;
                                button_test.Enabled = false;
                            }
                            else
                            {
                                button_ok.Enabled = true;
                                button_test.Enabled = true;
                            }
                        }
                        else
                        {
                            if (IsIPAddressEmpty(ipAddressControl_ipAddress.ToString()))
                            {
                                button_ok.Enabled = false;
                                button_test.Enabled = false;
                            }
                            else
                            {
                                button_ok.Enabled = true;
                                button_test.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        button_ok.Enabled = true;
                        button_test.Enabled = true;
                    }
                }
            }
            else
            {
                if (cmbConnectionPc.SelectedIndex == (int)ConnectionMethodPC.USB)
                {
                    if (IsIPAddressEmpty(ipAddressControl_ipAddressUnit.ToString()))
                    {
                        button_ok.Enabled = false;
                        button_test.Enabled = false;
                    }
                    else
                    {
                        button_ok.Enabled = true;
                        button_test.Enabled = true;
                    }
                }
                else
                {//GOT側Ethernet接続時は通信I/Fパラメータを増やす
                    if (radioButton_hostNameGOT.Checked == true)
                    {
                        if (IsHostNameEmpty(customTextBox_hostNameGOT.Text.ToString()))
                        {
                            button_ok.Enabled = false;
                            button_test.Enabled = false;
                        }
                        else
                        {
                            button_ok.Enabled = true;
                            button_test.Enabled = true;
                        }
                    }
                    else
                    {
                        if (IsIPAddressEmpty(ipAddressControl_ipAddressGOT.ToString()))
                        {
                            button_ok.Enabled = false;
                            button_test.Enabled = false;
                        }
                        else
                        {
                            button_ok.Enabled = true;
                            button_test.Enabled = true;
                        }
                    }
                }
            }

            if (this.chk_multiSetting.Checked)
            {
                this.cmb_systempath.Enabled = true;
                this.lbl_systempath.Enabled = true;
            }
            else
            {
                this.cmb_systempath.Enabled = false;
                this.lbl_systempath.Enabled = false;
            }
        }

        /// <summary>
        /// Treats the text as empty unless it splits on dots into exactly four non-empty parts.
        /// Three parts, or two dots in a row, count as empty; the contents of the parts are not
        /// checked.
        /// </summary>
        private bool IsIPAddressEmpty(string ipString)
        {
            string[] ipStringArray = ipString.ToString().Split('.');
            if (ipStringArray.Length != 4)
            {
                return true;
            }
            else if (ipStringArray[0] == String.Empty
                || ipStringArray[1] == String.Empty
                || ipStringArray[2] == String.Empty
                || ipStringArray[3] == String.Empty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ホスト名テキストボックスが空かどうかを判定する
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        private bool IsHostNameEmpty(string hostName)
        {
            // Null or "" counts as empty; whitespace counts as filled.
            if (String.IsNullOrEmpty(hostName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only ever sets the flag; Load is the one place that clears it.
        /// </summary>
        private void ChangeState()
        {
            ChageFlg = true;
        }

        /// <summary>
        /// Casts sender to Control; every Enter event wired in the designer comes from a control.
        /// </summary>
        private void GetFocusControl( object sender )
        {
            m_InpuCtrl = ((Control)sender);
        }

    }
}
