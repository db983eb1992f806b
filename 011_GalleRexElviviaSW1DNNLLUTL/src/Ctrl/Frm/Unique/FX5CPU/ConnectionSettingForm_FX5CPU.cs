/*
 * Shows a modal dialog that edits one connection target: a serial COM port with a baud rate,
 * Ethernet through a hub by IP address or host name, or direct Ethernet through a chosen local
 * IPv4 adapter. The constructor fills the fixed lists and stores the incoming values, and Load
 * lists the adapters into comboBox_Adapt and ipInfoTexts before mapping the stored values back
 * onto the controls. SetConnectInfo reads the controls back into the fields and hands them to
 * DataManager.SetCnctInfo; both OK and the connection test call it. Edits go through
 * SetButtonEnabled and ChangeState, which sets ChageFlg so FormClosing can confirm discarding
 * changes, and every Enter handler records the focused control so a refused close can return focus
 * to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>
    /// ﾀｲﾄﾙ     ｺﾈｸｼｮﾝｾｯﾃｨﾝｸﾞﾌｫｰﾑ
    /// 
    /// 機  能   以下を行うための画面を表示する。
    ///          - 接続先の設定
    ///          - 設定の確認
    /// </summary>
    public partial class ConnectionSettingForm_FX5CPU : DialogForm
    {
        #region 定数

        /// <summary>
        /// COM番号の最小値
        /// </summary>
        private const int ComMinNumber = 1;

        /// <summary>
        /// COM番号の最大値
        /// </summary>
        private const int ComMaxNumber = 63;

        /// <summary>
        /// 直接続通信時に他機種が接続されている
        /// </summary>
        private const int DirectConnectionErrorOtherApparatus = 0x1802072;

        #endregion
        #region フィールド
        /// <summary>
        /// IPAドレス初期値設定
        /// </summary>
        private System.Net.IPAddress ipAddress = new IPAddress(new byte[] { 192, 168, 3, 250 });

        /// <summary>
        /// ﾘﾄﾗｲ値の範囲の上限
        /// </summary>
        private ushort RangeRetryCount = 5;

        /// <summary>
        /// 数値範囲のﾃｷｽﾄﾎﾞｯｸｽに設定できる最小値
        /// </summary>
        private int NumericRangeMin = 1;

        /// <summary>
        /// IPアドレスネーム
        /// </summary>
        private Dictionary<string, System.Net.IPAddress> ipInfoTexts = new Dictionary<string, IPAddress>();
        #endregion
        #region プロパティ

        /// <summary>
        /// 選択されたユニット種別を返します
        /// </summary>
        public int UnitType
        {
            get
            {
                // Holds one of the FormConnectionTarget values: the constructor argument until
                // SetConnectInfo replaces it with the value picked from the radio buttons.
                return unitType;
            }
        }

        /// <summary>
        /// 選択された通信方式を返します
        /// </summary>
        public int ProtocolType
        {
            get
            {
                return protocolType;
            }
        }

        /// <summary>
        /// 入力された通信方式接続先情報を返します
        /// </summary>
        public string HostAddress
        {
            get
            {
                return hostAddress;
            }
        }

        /// <summary>
        /// 入力されたｺﾈｸｼｮﾝﾀｲﾑｱｳﾄ時間を返します
        /// 単位：ms
        /// </summary>
        public int Timeout
        {
            get
            {
                // Milliseconds, while the text box shows seconds: Load divides by 1000 and
                // SetConnectInfo multiplies by 1000, so 30000 is shown as "30".
                return timeout;
            }
        }

        /// <summary>
        /// 入力されたﾘｺﾈｸﾄ実行回数を返します
        /// </summary>
        public ushort RetryCount
        {
            get
            {
                return retryCount;
            }
        }

        /// <summary>
        /// 入力されたPort番号を返します
        /// </summary>
        public int PortNumber
        {
            get
            {
                // After SetConnectInfo this is the COM number for serial (list index plus one, so
                // "COM 3" gives 3) and 0 for either Ethernet mode.
                return portNumber;
            }
        }

        /// <summary>
        /// 入力されたボーレートを返します
        /// </summary>
        public int BaudRate
        {
            get
            {
                // Bits per second, for example 115200 for the "115.2Kbps" entry.
                return baudRate;
            }
        }

        #endregion

        #region 変数

        /// <summary>
        /// ﾕﾆｯﾄ選択番号の値（FX5CPUの接続先：シリアル、ハブ経由Ethernet、Ethernet直結）
        /// </summary>
        private enum FormConnectionTarget
        {
            /// <summary>
            /// SetConnectInfo picks this value when the RS232C radio button is checked.
            /// </summary>
            SELECT_SERIALCOMM = 0x2000,
            /// <summary>
            /// Chosen for Ethernet through the hub; Load then restores the IP address or host name
            /// from hostAddress.
            /// </summary>
            SELECT_USBDIRECT = 0x2001,
            /// <summary>
            /// Chosen for direct Ethernet; hostAddress then carries the adapter address after a
            /// tab.
            /// </summary>
            SELECT_EtherNet = 0x2002
        }

		/// <summary>
		/// ﾕﾆｯﾄ選択番号
		/// </summary>
		private int unitType = 0x2000;

		/// <summary>
		/// 通信方式
		/// </summary>
		private int protocolType = 0x4;

		/// <summary>
		/// ﾘｺﾈｸﾄ実行回数
		/// </summary>
		private ushort retryCount = 5;

        /// <summary>
        /// 接続先計算機名
        /// </summary>
        private string hostAddress;

        /// <summary>
        /// ｺﾈｸｼｮﾝﾀｲﾑｱｳﾄ時間
        /// 単位：ms
        /// </summary>
        private int timeout;

        /// <summary>
        /// Port数
        /// </summary>
        private int portNumber;

        /// <summary>
        /// ボーレート
        /// </summary>
        private int baudRate;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="unitType">ﾕﾆｯﾄ選択番号</param>
		/// <param name="protocolType">通信方式</param>
		/// <param name="hostAddress">接続ｱﾄﾞﾚｽ</param>
        /// <param name="timeout">ﾀｲﾑｱｳﾄ時間</param>
		/// <param name="retryCount">ﾘｺﾈｸﾄ実行回数</param>
		/// <param name="lPortNumber">Port数</param>
		/// <param name="lBaudRate">ボーレート</param>
        public ConnectionSettingForm_FX5CPU(int unitType, int protocolType, string hostAddress, int timeout, ushort retryCount, int lPortNumber, int lBaudRate)
        {
            // Must run first, because every control field stays null until InitializeComponent
            // creates it.
            InitializeComponent();

            // Index 0 is the "no adapter" entry; Load appends adapters after it, so the n-th entry
            // of ipInfoTexts sits at combo index n + 1, and SetConnectInfo treats index 0 as an
            // empty host address.
            this.comboBox_Adapt.Items.Add((String)Properties.Resources.NOSELECT_ADAPT);
            this.comboBox_Adapt.SelectedIndex = 0;

            // Adds 63 entries, "COM 1" to "COM 63", so a COM number always equals its list index
            // plus one.
            for (int i = ComMinNumber; i <= ComMaxNumber; i++)
            {
                this.comboBox_portNumber.Items.Add("COM " + i.ToString());
            }
            // WIndowsのPortＮｏ番号＝１
            this.comboBox_portNumber.SelectedIndex = 0;

            // The order of these five entries must match the index switch in SetConnectInfo and
            // the 1-based mapping in Load; inserting an entry would shift every rate.
            this.comboBox_baudRate.Items.Add("9.6Kbps");
            this.comboBox_baudRate.Items.Add("19.2Kbps");
            this.comboBox_baudRate.Items.Add("38.4Kbps");
            this.comboBox_baudRate.Items.Add("57.6Kbps");
            this.comboBox_baudRate.Items.Add("115.2Kbps");
            this.comboBox_baudRate.SelectedIndex = 4;
            // These defaults only hold until Load, which checks the radio buttons again and then
            // restores the stored settings.
            this.radioButton_RS232C.Checked = true;
            this.radioButton_RS232C.Focus();
			
            // The values are only stored here; the controls are not updated from them until Load
            // runs.
            this.unitType = unitType;
            this.protocolType = protocolType;
            this.timeout = timeout;
            this.retryCount = retryCount;
            
            this.portNumber = lPortNumber;
            this.baudRate = lBaudRate;

            this.hostAddress = hostAddress;
            //";" 以降が付加されている場合は、その前までを接続先とする。
			if (this.hostAddress.Contains(";"))
			{
				this.hostAddress = this.hostAddress.Substring(0, this.hostAddress.IndexOf(";"));
			}

		}

		#endregion
        #region イベントメソッド

		/// <summary>
		/// [ﾌｫｰﾑﾛｰﾄﾞ]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ConnectionSettingForm_FX5CPU_Load(object sender, EventArgs e)
		{
			// Checking RS232C unchecks radioButton_ethernet in the same panel, which fires its
			// CheckedChanged handler; these programmatic changes set ChageFlg, which is why it is
			// cleared again at the end of Load.
			this.radioButton_RS232C.Checked = true;
			this.radioButton_hub.Checked = true;
			this.radioButton_ipAddress.Checked = true;
			// Default shown whenever hostAddress does not restore an address into this control.
			this.ipAddressControl_ipAddress.IPAddress = new IPAddress(new byte[] { 192, 168, 3, 250 });
			// These defaults are overwritten further down from timeout and retryCount; each
			// assignment fires TextChanged and so ChangeState.
			this.customNumericRangeTextBox_time.Text = "30000";
			this.customNumericRangeTextBox_retry.Text = "0";
            // ネットワークアダプタの一覧を取得する
            int maxLength = 0;
            // Collects local adapters so a direct connection can be bound to one of them.
            System.Net.NetworkInformation.NetworkInterface[] interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in interfaces)
            {
                System.Net.NetworkInformation.IPInterfaceProperties prop = adapter.GetIPProperties(); // IPインターフェース情報

                System.Net.NetworkInformation.UnicastIPAddressInformationCollection uniCast = prop.UnicastAddresses; // ユニキャスト情報
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in uniCast)
                {
                    // IPv4 && loopback を除く、かつすでに追加したADAPTでなければ
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && ip.Address.ToString() != "127.0.0.1" &&
                        !comboBox_Adapt.Items.Contains(adapter.Description))
                    {
                        comboBox_Adapt.Items.Add(adapter.Description);
                        ipInfoTexts.Add(adapter.Description, ip.Address);
                        int length = TextRenderer.MeasureText(adapter.Description, comboBox_Adapt.Font).Width;
                        if (length > maxLength)
                        {
                            maxLength = length;
                        }
                    }
                }
            }

            // Widens only the open drop-down list to the widest measured item plus 10 pixels, so
            // long adapter descriptions are not cut off while the closed box keeps its size.
            using (System.Drawing.Graphics g = comboBox_Adapt.CreateGraphics())
            {
                int width = 0;
                foreach (string s in comboBox_Adapt.Items)
                {
                    width = (int)Math.Max(width, g.MeasureString(s, comboBox_Adapt.Font).Width);
                }
                // ﾄﾞﾛｯﾌﾟﾀﾞｳﾝﾘｽﾄのｻｲｽﾞを調整
                comboBox_Adapt.DropDownWidth = width + 10;
  			
				// Restores the controls for the stored connection type; an unknown unitType leaves
				// the defaults set above.
				switch (this.unitType)
				{
					case (int)FormConnectionTarget.SELECT_SERIALCOMM:
						//通信情報（ボーレート）

						int baudRateIdx = 0;
						// baudRateIdx is 1-based and reduced by one below: 57600 gives 4 and
						// selects index 3 ("57.6Kbps"), and an unlisted rate such as 4800 falls to
						// 1 and selects "9.6Kbps".
						switch (baudRate)
						{
							case 9600:
								baudRateIdx = 1;
								break;

							case 19200:
								baudRateIdx = 2;
								break;

							case 38400:
								baudRateIdx = 3;
								break;
							case 57600:
								baudRateIdx = 4;
								break;

							case 115200:
								baudRateIdx = 5;
								break;

							default:
								baudRateIdx = 1;
								break;
						}
						this.comboBox_baudRate.SelectedIndex = baudRateIdx - 1;
						
						// A port number of 0 or less selects "COM 1"; values 1 to 63 select the
						// matching entry, for example 5 selects index 4 ("COM 5").
						if (this.portNumber - 1 < 0)
						{
							this.comboBox_portNumber.SelectedIndex = 0;
						}
						else
						{
							this.comboBox_portNumber.SelectedIndex = this.portNumber - 1;
						}

						this.radioButton_RS232C.Focus();

						break;

					// Only the radio buttons are set here; the address itself is restored by the
					// block after this switch.
					case (int)FormConnectionTarget.SELECT_USBDIRECT:

						this.radioButton_ethernet.Checked = true;
						this.radioButton_hub.Checked = true;
						this.radioButton_ethernet.Focus();
						break;

                    // Expects the format SetConnectInfo writes for direct mode: a target, a tab,
                    // then the adapter IPv4 address. The address is matched against ipInfoTexts
                    // values, and the match position n maps to combo index n + 1 because both were
                    // filled together in Load.
                    case (int)FormConnectionTarget.SELECT_EtherNet:

                        this.comboBox_Adapt.SelectedIndex = 0;

                        if (hostAddress.Contains("\t"))
                        {
                            string[] IPS;
                            try
                            {
                                // A missing second field, a part that is not a number from 0 to
                                // 255, or fewer than four parts throws and lands in the catch,
                                // which leaves "no adapter" selected; if no adapter matches, index
                                // 0 also stays.
                                IPS = hostAddress.Split(new string[] { "\t" }, StringSplitOptions.None)[1].Split('.');
                                System.Net.IPAddress adaptAddress = new System.Net.IPAddress(new byte[] { byte.Parse(IPS[0]), byte.Parse(IPS[1]), byte.Parse(IPS[2]), byte.Parse(IPS[3]) });

                                this.comboBox_Adapt.SelectedIndex = 0;
                                int n = 0;
                                foreach (KeyValuePair<string, System.Net.IPAddress> pair in ipInfoTexts)
                                {
                                    if (adaptAddress.ToString() == pair.Value.ToString())
                                    {
                                        comboBox_Adapt.SelectedIndex = n + 1;
                                        break;
                                    }
                                    n++;
                                }
                            }
                            catch
                            {
                                // 解釈できない場合は全て利用する
                                this.comboBox_Adapt.SelectedIndex = 0;
                            }
                        }
                        this.radioButton_ethernet.Checked = true;
                        this.radioButton_direct.Checked = true;
                        this.radioButton_ethernet.Focus();

                        break;
                }


				if (this.unitType == (int)FormConnectionTarget.SELECT_USBDIRECT && hostAddress != null && hostAddress.Length > 0)
				{
					try
					{
						string[] IPS = hostAddress.Split('.');
						this.ipAddressControl_ipAddress.IPAddress = new IPAddress(new byte[] { byte.Parse(IPS[0]), byte.Parse(IPS[1]), byte.Parse(IPS[2]), byte.Parse(IPS[3]) });
						this.radioButton_ipAddress.Checked = true;
					}
					catch
					{
						this.radioButton_hostName.Checked = true;
						this.customTextBox_hostName.Text = this.hostAddress;
					}
				}

                // Integer division: 30000 ms shows "30" and 1500 ms shows "1".
                this.customNumericRangeTextBox_time.Text = (this.timeout / 1000).ToString();
                this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();

                // Clears the change flag raised by the programmatic setup above, so closing
                // without any user edit asks nothing.
                this.ChageFlg = false;
            }
        }

		/// <summary>
        /// [OK]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // 1.02.新画面判定対応（画面閉じた時にｺﾈｸｼｮﾝ情報を保存）
            // 入力された情報を共通部に設定する
            SetConnectInfo();
            // Setting OK closes the modal dialog, and FormClosing returns at once for OK, so no
            // discard prompt appears.
            DialogResult = DialogResult.OK;
            // 1.02.新画面判定対応    
            AppManager.GetInstance().IsChanged = true;
        }

        /// <summary>
        /// [接続確認]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_test_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset in finally, so it returns to normal even if an exception
            // leaves the handler.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // 入力された情報を共通部に設定する
                this.SetConnectInfo();
                //シーケンサシリーズ、型名称
                string plcType = string.Empty;
                // A successful read shows the returned CPU type name in the success message and
                // ends the test.
                if (this.GetCnctCPU(out plcType))
                {
                    MessageBox.Show(
                        this
                        , string.Format(Properties.Resources.ConnectTestSuccessMSG, plcType)
                        , Properties.Resources.MessageBoxCaption
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information);
                    return;
                }

                //直接続通信、他機種が接続されている場合、接続を取り消すか否かをユーザーに問い合わせます。
                if (DataManager.GetInstance().GetNaviErrorCode() == DirectConnectionErrorOtherApparatus)
                {
                    // Reached only when the last error code equals
                    // DirectConnectionErrorOtherApparatus. On Yes, the forced reconnect runs, and
                    // the test is retried only if that call returns DZCLILIB_SUCCESS; any other
                    // outcome falls through to the error message below.
                    DialogResult taskSelect = MessageBox.Show(
                        this
                        , Properties.Resources.ConnectionCancellationMsg
                        , Properties.Resources.MessageBoxCaption
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning);
                    if (taskSelect == DialogResult.Yes)
                    {
                        //ユーザーが、接続を取り消すと選択した場合のみ
                        uint iRet = DataManager.SetCompulsionReconnectEtherDirect();
                        if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS && this.GetCnctCPU(out plcType))
                        {
                            MessageBox.Show(
                                this
                                , string.Format(Properties.Resources.ConnectTestSuccessMSG, plcType)
                                , Properties.Resources.MessageBoxCaption
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                            return;
                        }
                        //強制接続に失敗した場合は以下の処理を進む
                    }
                }
                //ｴﾗｰﾒｯｾｰｼﾞ表示
                DataManager dataManager;
                dataManager = DataManager.GetInstance();
                // Shows the error message for whatever the last failing DataManager call left
                // behind.
                dataManager.ShowNaviErrorMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// シーケンサCPUの型名を取得する
        /// </summary>
        /// <param name="plcType">ＰＬＣ名</param>
        /// <returns></returns>
        private bool GetCnctCPU(out string plcType)
        {
            // The out parameter must be assigned before any return; DataManager.GetCnctCPU fills
            // it through ref.
            plcType = string.Empty;
            // 入力された情報を共通部に設定する
            this.SetConnectInfo();

            //接続試験
            uint iRet = DataManager.GetCnctCPU(ref plcType);
            // Any result other than DZCLILIB_SUCCESS is reported only as false; the caller reads
            // the error code from DataManager.
            if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 各ﾌｨｰﾙﾄﾞから入力された値をｺﾈｸｼｮﾝ情報としてDataManagerに設定します。
        /// </summary>
        private void SetConnectInfo()
        {
			// These locals hide the fields of the same names; a branch below that does not set one
			// sends the default instead, for example baudRate 115200 and plcNumber 0 for both
			// Ethernet modes.
			int unitType = 0;
			int protocolType = 0;
			string hostAddress = string.Empty;
			int timeout = 30000;
			ushort retryCount = 0;
			ushort tcpPortNumber  = 0;
			int portNumber = 1023;
			int baudRate = 115200;
			int plcNumber = 0;

			// The order matters: radioButton_hub keeps its checked state while RS232C is selected,
			// so RS232C must be tested first or a serial setup would be sent as hub Ethernet.
			if (this.radioButton_RS232C.Checked)
			{
				unitType = (int)FormConnectionTarget.SELECT_SERIALCOMM;
				// Maps list index to rate: 0 to 9600 up to 4 to 115200; no selection (-1) falls to
				// 9600.
				switch (this.comboBox_baudRate.SelectedIndex)
				{
					case 0:
						baudRate = 9600;
						break;
            
					case 1:
						baudRate = 19200;
						break;
            
					case 2:
						baudRate = 38400;
						break;
            
					case 3:
						baudRate = 57600;
						break;
            
					case 4:
						baudRate = 115200;
						break;
            
					default:
						baudRate = 9600;
						break;
        
				}
				// "COM 1" at index 0 gives 1, up to 63.
				plcNumber = this.comboBox_portNumber.SelectedIndex + 1;
        }
			else if(this.radioButton_hub.Checked)
			{
				unitType = (int)FormConnectionTarget.SELECT_USBDIRECT;

				if(this.radioButton_ipAddress.Checked)
				{
					// Uses the text form of the IP control, the same text IsIPAddressEmpty splits
					// into four dot-separated parts.
					hostAddress = this.ipAddressControl_ipAddress.ToString();
				}
				else
				{
					hostAddress = this.customTextBox_hostName.Text;
				}
        }
    else
        {
				unitType = (int)FormConnectionTarget.SELECT_EtherNet;

				if (this.comboBox_Adapt.SelectedIndex == 0) //アダプタ未選択
				{
                    hostAddress = string.Empty;
				}
				else
				{
                    hostAddress = "255.255.255.255" + "\t" + this.ipAddressControl_AdaptAddress.ToString();
				}
        }

			// Seconds become milliseconds, "30" giving 30000; both parses throw on empty or
			// non-numeric text, so they depend on the Validating handlers having kept the text
			// numeric.
			timeout = Convert.ToInt32(this.customNumericRangeTextBox_time.Text) * 1000;
            retryCount = ushort.Parse(this.customNumericRangeTextBox_retry.Text);

			//念のため
			this.unitType = unitType;
			// Copied into the fields so the public properties report exactly what is sent to
			// DataManager.
			this.protocolType = protocolType;
			this.hostAddress = hostAddress;
			this.timeout = timeout;
            this.retryCount = retryCount;
			// The COM number for serial and 0 otherwise; it is passed as the eighth argument
			// below, while the local portNumber (1023) goes as the fourth and tcpPortNumber as 0.
			this.portNumber = plcNumber;
			this.baudRate = baudRate;

			//DataManagerの設定
			DataManager.GetInstance().SetCnctInfo(unitType, protocolType, hostAddress, portNumber, timeout, retryCount, tcpPortNumber, this.portNumber, baudRate);
        }
		//---  ADD EtherNetダイレクト対応
		/// <summary>
		/// ipAddressControl_ipAddress のIPアドレスが変更されたとき、ボタンの使用可/不可の設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void ipAddressControl_ipAddress_IPAddressChanged(object sender, EventArgs e)
        {
            // Buttons are recomputed first, since an emptied address can disable OK and test.
            this.SetButtonEnabled();
            this.ChangeState();
        }

		/// <summary>
		/// customTextBox_hostName のTextが変更されたとき、ボタンの使用可/不可の設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void customTextBox_hostName_TextChanged(object sender, EventArgs e)
        {
            this.SetButtonEnabled();
            this.ChangeState();
            // The tooltip shows the full host name, which may be wider than the text box.
            this.toolTip_HostName.SetToolTip(this.customTextBox_hostName, this.customTextBox_hostName.Text);
        }
               
        /// <summary>
        /// ボタンの使用可/不可設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_usbOrethernet_CheckedChanged(object sender, EventArgs e)
        {
            // Attached only to radioButton_ethernet, yet it runs on both transitions, because the
            // RS232C and Ethernet radio buttons share panel_all and switching one changes the
            // other.
            if (this.radioButton_RS232C.Checked)
            {
                this.panel_ethernet.Enabled = false;
            }
            else
            {
                this.panel_ethernet.Enabled = true;
            }
			//---  ADD EtherNetダイレクト対応
			this.ipAddressControl_AdaptAddress.ChangeReadOnlyIPAddressControl();
            this.SetButtonEnabled();
            this.ChangeState();
        }
        //---  ADD EtherNetダイレクト対応
        /// <summary>
        /// ボタンの使用可/不可設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_hubOrDirect_CheckedChanged(object sender, EventArgs e)
        {
            // Attached to both hub and direct radio buttons, so one switch runs it twice; hub
            // enables host entry and disables the adapter choice, direct does the reverse.
            if (this.radioButton_hub.Checked)
            {
                this.panel_hub.Enabled = true;
                this.comboBox_Adapt.Enabled = false;
				//---  ADD EtherNetダイレクト対応
				this.ipAddressControl_AdaptAddress.Enabled = false;
            }
            else
            {
                this.panel_hub.Enabled = false;
                this.comboBox_Adapt.Enabled = true;
				//---  ADD EtherNetダイレクト対応
				this.ipAddressControl_AdaptAddress.Enabled = true;
            }
			//---  ADD EtherNetダイレクト対応
			this.ipAddressControl_AdaptAddress.ChangeReadOnlyIPAddressControl();
			this.SetButtonEnabled();
            this.ChangeState();
        }

        /// <summary>
        /// ボタンの使用可/不可設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_ipAddressOrHostName_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the IP-address and host-name radio buttons; only the chosen input stays
            // enabled.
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
            this.SetButtonEnabled();
            this.ChangeState();
        }

        /// <summary>
        /// [cutomNumericRangeTextBox_retry]ﾌｨｰﾙﾄﾞの入力値検証処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_retry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
			//Cancelを押した場合には、以下の処理を行わない
			if (this.button_cancel.Focused == true)
            {
                // Validating fires when focus moves to Cancel; returning here lets Cancel close
                // the dialog without first forcing a fix of the field.
                return;
            }

            // Empty text shows a message, restores the last accepted retryCount, keeps focus in
            // the box and cancels the focus change.
            if (this.customNumericRangeTextBox_retry.Text == "" || this.customNumericRangeTextBox_retry.Text == null)
            {
                MessageBox.Show(
                            this
                            , Properties.Resources.NoInputTextErrorMessage
                            , Properties.Resources.MessageBoxCaption
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();
                this.customNumericRangeTextBox_retry.Focus();
                this.customNumericRangeTextBox_retry.SelectAll();
                e.Cancel = true;
                return;
            }
            //ﾘﾄﾗｲ回数が上限(5)以下に設定されているか確認する
            if (System.Convert.ToUInt16(this.customNumericRangeTextBox_retry.Text) > this.RangeRetryCount)
            {

                // For example "7" is above RangeRetryCount (5), so it is rejected and the last
                // accepted value comes back.
                MessageBox.Show(
                    this
                    , Properties.Resources.RetryCountErrorMessage
                    , Properties.Resources.MessageBoxCaption
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information);
                //入力されていた値を表示する。
                this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();
                this.customNumericRangeTextBox_retry.Focus();
                this.customNumericRangeTextBox_retry.SelectAll();
                e.Cancel = true;
                return;
            }
            // Storing the accepted value means a later rejection restores this one.
            this.retryCount = System.Convert.ToUInt16(this.customNumericRangeTextBox_retry.Text);
        }

        /// <summary>
        /// [cutomNumericRangeTextBox_time]ﾌｨｰﾙﾄﾞの入力値検証処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_time_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Cancelを押した場合には、以下の処理を行わない
            if (this.button_cancel.Focused == true)
            {
                return;
            }

            if (this.customNumericRangeTextBox_time.Text == "" || this.customNumericRangeTextBox_time.Text == null)
            {
                MessageBox.Show(
                                this
                                , Properties.Resources.NoInputTextErrorMessage
                                , Properties.Resources.MessageBoxCaption
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                // Restores the last accepted timeout, in seconds, through the Timeout property.
                this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                this.customNumericRangeTextBox_time.Focus();
                this.customNumericRangeTextBox_time.SelectAll();
                e.Cancel = true;
                return;
            }

            //ﾀｲﾑｱｳﾄ値が最小値未満でないか確認する。
            if (System.Convert.ToUInt16(this.customNumericRangeTextBox_time.Text) < this.NumericRangeMin)
            {
                // For example "0" is below NumericRangeMin (1), so it is rejected and the previous
                // value returns.
                MessageBox.Show(
                    this
                    , Properties.Resources.TimeOutErrorMessage
                    , Properties.Resources.MessageBoxCaption
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information);
                //入力されていた値を表示する。
                this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                this.customNumericRangeTextBox_time.Focus();
                this.customNumericRangeTextBox_time.SelectAll();
                e.Cancel = true;
                return;
            }
            // "45" is stored as 45000 ms; ToUInt16 throws on values above 65535.
            this.timeout = System.Convert.ToUInt16(this.customNumericRangeTextBox_time.Text) * 1000;

        }

        /// <summary>
        /// [ｺﾈｸｼｮﾝｾｯﾃｨﾝｸﾞ]FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionSetting_FX5CPU_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // OK has already applied the settings, so no confirmation is needed.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                return;
            }
            // ChageFlg is set by any edit after Load; closing then asks whether to discard.
            if (this.ChageFlg)
            {
                DialogResult res = MessageBox.Show(
                                                       this
                                                       , Properties.Resources.DialogCancelConfirmMessage
                                                       , Properties.Resources.MessageBoxCaption
                                                       , MessageBoxButtons.YesNo
                                                       , MessageBoxIcon.Warning);
                if (res == DialogResult.No)
                {
                    // Answering No keeps the dialog open and returns focus to the last entered
                    // control, if any was recorded.
                    e.Cancel = true;
                    if (this.m_InpuCtrl != null)
                    {
                        this.m_InpuCtrl.Focus();
                    }
                }
            }
        }

        //---変更有無
        /// <summary>
        /// タイムアウトのテキストが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_time_TextChanged(object sender, EventArgs e)
        {
            // Any timeout text change, including one made by a validation restore, marks the form
            // as changed.
            this.ChangeState();
        }

        /// <summary>
        /// リトライ回数のテキストが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customNumericRangeTextBox_retry_TextChanged(object sender, EventArgs e)
        {
            // Any retry text change marks the form as changed.
            this.ChangeState();
        }

        #region     GetFocusに関する処理
        private void radioButton_ethernet_Enter(object sender, EventArgs e)
        {
            // Each Enter handler records its control so FormClosing can refocus it after a refused
            // close.
            this.GetFocusControl(sender);
        }

        private void radioButton_hub_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void radioButton_ipAddress_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void ipAddressControl_ipAddress_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void radioButton_hostName_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void customTextBox_hostName_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void radioButton_direct_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void comboBox_protocol_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void customNumericRangeTextBox_time_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void customNumericRangeTextBox_retry_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);

        }
        private void button_test_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void button_ok_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// OK、テストボタンの使用可/不可制御
        /// </summary>
        private void SetButtonEnabled()
        {
            // Panel enabling follows the outer RS232C/Ethernet choice; OK and test are disabled
            // only in hub mode when the chosen address field is empty, and enabled in every other
            // case.
            if (this.radioButton_RS232C.Checked)
            {
                this.panel_RS232C.Enabled = true;
                this.panel_ethernet.Enabled = false;
            }
            if (this.radioButton_ethernet.Checked)
            {
                this.panel_RS232C.Enabled = false;
                this.panel_ethernet.Enabled = true;
            }
            // ethetnet通信HUB経由
            if (this.radioButton_ethernet.Checked && this.radioButton_hub.Checked)
            {
                // HostName
                if (this.radioButton_hostName.Checked)
                {
                    // For example, hub mode with host name selected and an empty text box disables
                    // both OK and test.
                    if (this.IsHostNameEmpty())
                    {
                        this.button_ok.Enabled = false;
                        this.button_test.Enabled = false;
                    }
                    else
                    {
                        this.button_ok.Enabled = true;
                        this.button_test.Enabled = true;
                    }
                }
                // IP Address
                else if (this.radioButton_ipAddress.Checked)
                {
                    if (this.radioButton_ipAddress.Checked && this.IsIPAddressEmpty())
                    {
                        this.button_ok.Enabled = false;
                        this.button_test.Enabled = false;

                    }
                    else
                    {
                        this.button_ok.Enabled = true;
                        this.button_test.Enabled = true;
                    }
                }
            }
            else
            {
                this.button_ok.Enabled = true;
                this.button_test.Enabled = true;
            }

        }

        /// <summary>
        /// [IPｱﾄﾞﾚｽﾃｷｽﾄﾎﾞｯｸｽが空]
        /// </summary>
        /// <returns></returns>
        private bool IsIPAddressEmpty()
        {
            // Empty when the text does not split into four parts or any part is empty:
            // "192.168..1" and "" both return true.
            string strFullIp = this.ipAddressControl_ipAddress.ToString();
            string s = strFullIp.ToString();
            string[] sp = s.Split(new char[] { '.' });

            if (sp.Length != 4)
            {
                return true;
            }
            else
            {
                if ((sp[0]).Length == 0 || (sp[1]).Length == 0 || (sp[2]).Length == 0 || (sp[3]).Length == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// [ﾎｽﾄ名ﾃｷｽﾄﾎﾞｯｸｽが空]
        /// </summary>
        /// <returns></returns>
        private bool IsHostNameEmpty()
        {
            // Only null or zero-length text counts as empty; a single space passes.
            string s = this.customTextBox_hostName.Text.ToString();
            //ﾃｷｽﾄﾎﾞｯｸｽ内を検査
            if (String.IsNullOrEmpty(s))
            {
                return true;
            }
            return false;
        }
        //---変更有無
        /// <summary>
        /// 変更した、
        /// </summary>
        private void ChangeState()
        {
            // Only ever sets the flag; Load is the only place that clears it.
            this.ChageFlg = true;
        }

        #endregion

        /// <summary>
        /// フォーカスを取得したコントロールを保持する
        /// </summary>
        /// <param name="sender"></param>
        private void GetFocusControl(object sender)
        {
            // Every caller passes the sender of an Enter event, which is a control here.
            this.m_InpuCtrl = (Control)sender;

        }
        #region プライベート変数
        /// <summary>
        /// Last control that received focus; null until the first Enter event.
        /// </summary>
        private Control m_InpuCtrl;
        /// <summary>
        /// Set by ChangeState, cleared at the end of Load, read by FormClosing.
        /// </summary>
        private bool ChageFlg;
        #endregion

        #region ドメイン層からのコピー（一部修正）


        private void ipAddressControl_Adapt_ipAddress_IPAddressChanged(object sender, EventArgs e)
        {
            // A changed adapter address can change button state and counts as an edit.
            this.SetButtonEnabled();
            this.ChangeState();
        }

        private void ipAddressControl_Adapt_ipAddress_Enter(object sender, EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        private void comboBox_port_Enter(object sender, EventArgs e)
        {
            // Records the COM port list for focus return.
            this.GetFocusControl(sender);
        }

        private void comboBox_speed_Enter(object sender, EventArgs e)
        {
            // Records the baud rate list for focus return.
            this.GetFocusControl(sender);
        }

        #endregion

        private void comboBox_Adapt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "no adapter" entry, so the address is cleared; the loop below finds
            // no key for it and leaves it null.
            if (this.comboBox_Adapt.SelectedIndex == 0)
            {
                ipAddressControl_AdaptAddress.IPAddress = null;
            }

            foreach (string key in ipInfoTexts.Keys)
            {
                // The selected description is looked up in ipInfoTexts, whose keys are the same
                // descriptions added in Load.
                if (key == this.comboBox_Adapt.SelectedItem.ToString())
                {
                    ipAddressControl_AdaptAddress.IPAddress = ipInfoTexts[key];
                }
            }
            // The tooltip shows the full description, which may be wider than the closed combo
            // box.
            this.toolTip_Adapt.SetToolTip(this.comboBox_Adapt, this.comboBox_Adapt.SelectedItem.ToString());
        }

        /// <summary>
        /// enable変更した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customTextBox_hostName_EnabledChanged(object sender, EventArgs e)
        {
            // 値が入らなくなってしまうため
            this.customTextBox_hostName.Text = this.customTextBox_hostName.StringValue;
        }

    }

    #endregion
}
