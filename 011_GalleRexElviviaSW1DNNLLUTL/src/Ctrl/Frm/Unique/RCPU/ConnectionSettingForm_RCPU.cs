/*
 * Shows a modal dialog where the user chooses how the tool reaches a CPU: USB, Ethernet through a
 * hub by IP address or host name, or Ethernet direct. The dialog also sets the protocol, receive
 * timeout, retry count and an optional system-path target. The constructor normalizes the caller's
 * values into fields, the Load handler copies those fields into the controls, and SetConnectInfo
 * reads the controls back into the fields and passes them to DataManager; the OK button and the
 * connection test both call it. The test temporarily replaces the DataManager target through
 * ResetConnectSettingValue and rolls it back in a finally block. Change events set ChageFlg so
 * that closing without OK asks for confirmation, and Enter events remember the last focused
 * control so focus can return to it when the close is refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// メインメニューのプロジェクト⇔接続先指定(旧接続先CPU設定)
    /// </summary>
    public class ConnectionSettingForm_RCPU : DialogForm
    {
        #region フィールド

        /// <summary>
        /// 直結接続時に他機器と接続中であることを示すエラーコード
        /// </summary>
        private const int DirectConnectionErrorOtherApparatus = 0x01802072;

        /// <summary>
        /// 接続方法(ハブ経由)
        /// </summary>
        private const int PathUnitTypeEtherHub = 0x1002;

        /// <summary>
        /// 接続方法(直結)
        /// </summary>
        private const int PathUnitTypeEtherDirect = 0x1003;

        /// <summary>
        /// 接続方法(USB)
        /// </summary>
        private const int PathUnitTypeUsb = 0x1004;

        /// <summary>
        /// プロトコル(TCP)
        /// </summary>
        private const int PathProtocolTcpIp = 0x05;

        /// <summary>
        /// プロトコル(UDP)
        /// </summary>
        private const int PathProtocolUdpIp = 0x08;

        /// <summary>
        /// プロトコル(USB)
        /// </summary>
        private const int PathProtocolUsb = 0x0D;

        /// <summary>
        /// 対象CPU(制御系)
        /// </summary>
        private const int CpuIoNoControlSystem = 0x3D0;

        /// <summary>
        /// 対象CPU(待機系)
        /// </summary>
        private const int CpuIoNoStandbySystem = 0x3D1;

        /// <summary>
        /// 対象CPU(系統A)
        /// </summary>
        private const int CpuIoNoSystemA = 0x3D2;

        /// <summary>
        /// 対象CPU(系統B)
        /// </summary>
        private const int CpuIoNoSystemB = 0x3D3;

        /// <summary>
        /// 対象CPU(指定なし)
        /// </summary>
        private const int CpuIoNoNotSpecified = 0x3FF;

        /// <summary>
        /// パネル定義
        /// </summary>
        private System.Windows.Forms.Panel panel_all;

        /// <summary>
        /// 使用するコンポーネントを格納するフィールドです
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// USBラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_usb;

        /// <summary>
        /// イーサネットラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_ethernet;

        /// <summary>
        /// IPアドレス入力ボックス定義
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl ipAddressControl_ipAddress;

        /// <summary>
        /// プロトコルラベル定義
        /// </summary>
        private System.Windows.Forms.Label label_protocol;

        /// <summary>
        /// Hubラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_hub;

        /// <summary>
        /// 直結ラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_direct;

        /// <summary>
        /// OKボタン定義
        /// </summary>
        private System.Windows.Forms.Button button_ok;

        /// <summary>
        /// 閉じるボタン定義
        /// </summary>
        private System.Windows.Forms.Button button_cancel;

        /// <summary>
        /// 接続テストボタン定義
        /// </summary>
        private System.Windows.Forms.Button button_test;

        /// <summary>
        /// IP address入力ラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_ipAddress;

        /// <summary>
        /// ホスト名入力ラジオボタン定義
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_hostName;

        /// <summary>
        /// 受信パケットタイムアウト定義
        /// </summary>
        private System.Windows.Forms.Label label_time;

        /// <summary>
        /// リトライ定義
        /// </summary>
        private System.Windows.Forms.Label label_retry;

        /// <summary>
        /// リトライ単位(回)ラベル定義
        /// </summary>
        private System.Windows.Forms.Label label_retryUnit;

        /// <summary>
        /// 単位(秒)ラベル定義
        /// </summary>
        private System.Windows.Forms.Label label_timeUnit;

        /// <summary>
        /// 時間設定範囲ラベル定義
        /// </summary>
        private System.Windows.Forms.Label label_timeRange;

        /// <summary>
        /// リトライ設定範囲ラベル定義
        /// </summary>
        private System.Windows.Forms.Label label_retryRange;

        /// <summary>
        /// プロトコルコンボボックス定義
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_protocol;

        /// <summary>
        /// イーサネットパネル定義
        /// </summary>
        private System.Windows.Forms.Panel panel_ethernet;

        /// <summary>
        /// HUBパネル定義
        /// </summary>
        private System.Windows.Forms.Panel panel_hub;

        /// <summary>
        /// リトライ回数入力ボックス定義
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_retry;

        /// <summary>
        /// タイムアウト入力ボックス定義
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox customNumericRangeTextBox_time;

        /// <summary>
        /// ツールチップ定義
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// 注記ラベル定義
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// システム設定コンボボックス定義
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_systempath;

        /// <summary>
        /// システム設定ラベル定義
        /// </summary>
        private System.Windows.Forms.Label lbl_systempath;

        /// <summary>
        /// マルチ設定チェックボックス定義
        /// </summary>
        private System.Windows.Forms.CheckBox chk_multiSetting;

       /// <summary>
        /// 設定値の変更フラグ
        /// </summary>
        private bool ChageFlg;

        /// <summary>
        /// 接続方法定義
        /// </summary>
        private int unitType;

        /// <summary>
        /// プロトコル定義
        /// </summary>
        private int protcolType;

        /// <summary>
        /// ホストアドレス定義
        /// </summary>
        private string hostAddress;

        /// <summary>
        /// タイムアウト定義
        /// </summary>
        private int timeout;

        /// <summary>
        /// マルチ設定定義
        /// </summary>
        private int multiSetting;

        /// <summary>
        /// リトライ回数設定上限値
        /// </summary>
        private ushort RangeRetryCount = 5;

        /// <summary>
        /// 入力チェック用下限値定義
        /// </summary>
        private int NumericRangeMin = 1;

        /// <summary>
        /// カスタムテキストボックスホスト名入力定義
        /// </summary>
        private Ctrl.Component.CustomHostNameTextBoxRCPU customTextBox_hostName;
        
        /// <summary>
        /// IPアドレス入力値定義
        /// </summary>
        private System.Net.IPAddress ipAddress = new System.Net.IPAddress(new byte[] { 192, 168, 3, 39 });

        /// <summary>
        /// リトライ回数定義
        /// </summary>
        private ushort retryCount = 5;

        /// <summary>
        /// PLC番号定義
        /// </summary>
        private int ioNumber = CpuIoNoNotSpecified;

        /// <summary>
        /// 判定したコントロールを格納する変数
        /// </summary>
        private System.Windows.Forms.Control m_InpuCtrl;
        
        /// <summary>
        /// プロトコル設定選択を定義
        /// </summary>
        private enum ProtocolTypeComboIndex
        {
            /// <summary>
            /// Members are combo item positions in comboBox_protocol: Tcp is 0, the first item
            /// added in InitializeComponent, and Udp is 1. Load, SetConnectInfo and
            /// radioButton_hubOrDirect_CheckedChanged cast these members to indexes, so reordering
            /// the combo items would swap the protocols.
            /// </summary>
            Tcp,
            Udp
        }
        #endregion

        #region 列挙定義

        /// <summary>
        /// Checkシステム設定コンボ選択の値を定義
        /// </summary>
        /// <remarks>
        /// 指定なし = 1023
        /// 系統A = 978
        /// 系統B = 979
        /// 制御系 = 976
        /// 待機系 = 977
        /// </remarks>
        public enum SystemPathIndex
        {
            /// <summary>
            /// 指定なし
            /// </summary>
            NOSELECT,

            /// <summary>
            /// 系統A
            /// </summary>
            ASYSTEM,

            /// <summary>
            /// 系統B
            /// </summary>
            BSYSTEM,

            /// <summary>
            /// 制御系
            /// </summary>
            CONTROL,

            /// <summary>
            /// 待機系
            /// </summary>
            STANDBY
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 接続方法取得
        /// </summary>
        public int UnitType
        {
            // The caller reads these properties after the dialog closes. The fields behind them
            // are set by the constructor, overwritten by SetConnectInfo, and for timeout and
            // retryCount also updated by the Validating handlers. If the user cancels, they can
            // therefore still differ from the values that were passed in.
            get { return unitType; }
        }

        /// <summary>
        /// プロトコル取得
        /// </summary>
        public int ProtcolType
        {
            get { return protcolType; }
        }

        /// <summary>
        /// ホストアドレス取得
        /// </summary>
        public string HostAddress
        {
            get { return hostAddress; }
        }

        /// <summary>
        /// タイムアウト取得
        /// </summary>
        public int Timeout
        {
            // Held in milliseconds while the text box shows seconds: Load divides by 1000 and
            // SetConnectInfo multiplies by 1000. For example, 30000 is shown as 30.
            get { return timeout; }
        }

        /// <summary>
        /// リトライ回数取得
        /// </summary>
        public ushort RetryCount
        {
            get { return retryCount; }
        }

        /// <summary>
        /// マルチ設定取得
        /// </summary>
        public int MultiSetting
        {
            // The value 1 means the system-path target is on. The constructor and Load compare
            // only with 1, so any other value, including 2, is treated as off.
            get { return multiSetting; }
        }

        /// <summary>
        /// PLC番号取得
        /// </summary>
        public int IONumber
        {
            // Holds one of the five CpuIoNo constants. It is CpuIoNoNotSpecified whenever
            // MultiSetting is not 1.
            get { return ioNumber; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // toolTip1 is created with this.components as its container, so disposing the
            // container also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 接続先指定画面を初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingForm_RCPU));
            this.radioButton_ethernet = new System.Windows.Forms.RadioButton();
            this.radioButton_usb = new System.Windows.Forms.RadioButton();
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
            this.cmb_systempath = new System.Windows.Forms.ComboBox();
            this.lbl_systempath = new System.Windows.Forms.Label();
            this.chk_multiSetting = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_ethernet = new System.Windows.Forms.Panel();
            this.panel_hub = new System.Windows.Forms.Panel();
            this.customTextBox_hostName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomHostNameTextBoxRCPU();
            this.ipAddressControl_ipAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl.IPAddressControl();
            this.customNumericRangeTextBox_retry = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.customNumericRangeTextBox_time = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomNumericRangeTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_all.SuspendLayout();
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
            this.toolTip1.SetToolTip(this.radioButton_ethernet,resources.GetString("radioButton_ethernet.ToolTip"));
            this.radioButton_ethernet.UseVisualStyleBackColor = true;
            this.radioButton_ethernet.Enter += new System.EventHandler(this.radioButton_ethernet_Enter);
            this.radioButton_ethernet.CheckedChanged += new System.EventHandler(this.radioButton_usbOrethernet_CheckedChanged);
            // 
            // radioButton_usb
            // 
            this.radioButton_usb.AccessibleDescription = null;
            this.radioButton_usb.AccessibleName = null;
            resources.ApplyResources(this.radioButton_usb, "radioButton_usb");
            this.radioButton_usb.BackgroundImage = null;
            this.radioButton_usb.Name = "radioButton_usb";
            this.toolTip1.SetToolTip(this.radioButton_usb,resources.GetString("radioButton_usb.ToolTip"));
            this.radioButton_usb.UseVisualStyleBackColor = true;
            this.radioButton_usb.Enter += new System.EventHandler(this.radioButton_usb_Enter);
            this.radioButton_usb.CheckedChanged += new System.EventHandler(this.radioButton_usbOrethernet_CheckedChanged);
            // 
            // label_protocol
            // 
            this.label_protocol.AccessibleDescription = null;
            this.label_protocol.AccessibleName = null;
            resources.ApplyResources(this.label_protocol, "label_protocol");
            this.label_protocol.Name = "label_protocol";
            this.toolTip1.SetToolTip(this.label_protocol,resources.GetString("label_protocol.ToolTip"));
            // 
            // radioButton_hub
            // 
            this.radioButton_hub.AccessibleDescription = null;
            this.radioButton_hub.AccessibleName = null;
            resources.ApplyResources(this.radioButton_hub, "radioButton_hub");
            this.radioButton_hub.BackgroundImage = null;
            this.radioButton_hub.Name = "radioButton_hub";
            this.toolTip1.SetToolTip(this.radioButton_hub, resources.GetString("radioButton_hub.ToolTip"));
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
            this.toolTip1.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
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
            this.toolTip1.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_test
            // 
            this.button_test.AccessibleDescription = null;
            this.button_test.AccessibleName = null;
            resources.ApplyResources(this.button_test, "button_test");
            this.button_test.BackgroundImage = null;
            this.button_test.Name = "button_test";
            this.toolTip1.SetToolTip(this.button_test, resources.GetString("button_test.ToolTip"));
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
            this.toolTip1.SetToolTip(this.radioButton_ipAddress, resources.GetString("radioButton_ipAddress.ToolTip"));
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
            this.toolTip1.SetToolTip(this.radioButton_hostName, resources.GetString("radioButton_hostName.ToolTip"));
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
            this.toolTip1.SetToolTip(this.radioButton_direct, resources.GetString("radioButton_direct.ToolTip"));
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
            this.toolTip1.SetToolTip(this.label_time, resources.GetString("label_time.ToolTip"));
            // 
            // label_retry
            // 
            this.label_retry.AccessibleDescription = null;
            this.label_retry.AccessibleName = null;
            resources.ApplyResources(this.label_retry, "label_retry");
            this.label_retry.Name = "label_retry";
            this.toolTip1.SetToolTip(this.label_retry, resources.GetString("label_retry.ToolTip"));
            // 
            // label_retryUnit
            // 
            this.label_retryUnit.AccessibleDescription = null;
            this.label_retryUnit.AccessibleName = null;
            resources.ApplyResources(this.label_retryUnit, "label_retryUnit");
            this.label_retryUnit.Name = "label_retryUnit";
            this.toolTip1.SetToolTip(this.label_retryUnit, resources.GetString("label_retryUnit.ToolTip"));
            // 
            // label_timeUnit
            // 
            this.label_timeUnit.AccessibleDescription = null;
            this.label_timeUnit.AccessibleName = null;
            resources.ApplyResources(this.label_timeUnit, "label_timeUnit");
            this.label_timeUnit.Name = "label_timeUnit";
            this.toolTip1.SetToolTip(this.label_timeUnit, resources.GetString("label_timeUnit.ToolTip"));
            // 
            // label_timeRange
            // 
            this.label_timeRange.AccessibleDescription = null;
            this.label_timeRange.AccessibleName = null;
            resources.ApplyResources(this.label_timeRange, "label_timeRange");
            this.label_timeRange.Name = "label_timeRange";
            this.toolTip1.SetToolTip(this.label_timeRange, resources.GetString("label_timeRange.ToolTip"));
            // 
            // label_retryRange
            // 
            this.label_retryRange.AccessibleDescription = null;
            this.label_retryRange.AccessibleName = null;
            resources.ApplyResources(this.label_retryRange, "label_retryRange");
            this.label_retryRange.Name = "label_retryRange";
            this.toolTip1.SetToolTip(this.label_retryRange, resources.GetString("label_retryRange.ToolTip"));
            // 
            // comboBox_protocol
            // 
            this.comboBox_protocol.AccessibleDescription = null;
            this.comboBox_protocol.AccessibleName = null;
            resources.ApplyResources(this.comboBox_protocol, "comboBox_protocol");
            this.comboBox_protocol.BackgroundImage = null;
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
            this.panel_all.AccessibleDescription = null;
            this.panel_all.AccessibleName = null;
            resources.ApplyResources(this.panel_all, "panel_all");
            this.panel_all.BackgroundImage = null;
            this.panel_all.Controls.Add(this.cmb_systempath);
            this.panel_all.Controls.Add(this.lbl_systempath);
            this.panel_all.Controls.Add(this.chk_multiSetting);
            this.panel_all.Controls.Add(this.label1);
            this.panel_all.Controls.Add(this.panel_ethernet);
            this.panel_all.Controls.Add(this.label_retryRange);
            this.panel_all.Controls.Add(this.radioButton_usb);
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
            this.toolTip1.SetToolTip(this.panel_all, resources.GetString("panel_all.ToolTip"));
            // 
            // cmb_systempath
            // 
            this.cmb_systempath.AccessibleDescription = null;
            this.cmb_systempath.AccessibleName = null;
            resources.ApplyResources(this.cmb_systempath, "cmb_systempath");
            this.cmb_systempath.BackgroundImage = null;
            this.cmb_systempath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_systempath.FormattingEnabled = true;
            this.cmb_systempath.Name = "cmb_systempath";
            this.toolTip1.SetToolTip(this.cmb_systempath, resources.GetString("cmb_systempath.ToolTip"));
            this.cmb_systempath.SelectedIndexChanged += new System.EventHandler(this.cmb_systempath_SelectedIndexChanged);
            this.cmb_systempath.Enter += new System.EventHandler(this.cmb_systempath_Enter);
            // 
            // lbl_systempath
            // 
            this.lbl_systempath.AccessibleDescription = null;
            this.lbl_systempath.AccessibleName = null;
            resources.ApplyResources(this.lbl_systempath, "lbl_systempath");
            this.lbl_systempath.Name = "lbl_systempath";
            this.toolTip1.SetToolTip(this.lbl_systempath, resources.GetString("lbl_systempath.ToolTip"));
            // 
            // chk_multiSetting
            // 
            this.chk_multiSetting.AccessibleDescription = null;
            this.chk_multiSetting.AccessibleName = null;
            resources.ApplyResources(this.chk_multiSetting, "chk_multiSetting");
            this.chk_multiSetting.BackgroundImage = null;
            this.chk_multiSetting.Name = "chk_multiSetting";
            this.toolTip1.SetToolTip(this.chk_multiSetting, resources.GetString("chk_multiSetting.ToolTip"));
            this.chk_multiSetting.UseVisualStyleBackColor = true;
            this.chk_multiSetting.CheckStateChanged += new System.EventHandler(this.chk_multiSetting_CheckStateChanged);
            this.chk_multiSetting.Enter += new System.EventHandler(this.chk_multiSetting_Enter);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // panel_ethernet
            // 
            this.panel_ethernet.AccessibleDescription = null;
            this.panel_ethernet.AccessibleName = null;
            resources.ApplyResources(this.panel_ethernet, "panel_ethernet");
            this.panel_ethernet.BackgroundImage = null;
            this.panel_ethernet.Controls.Add(this.comboBox_protocol);
            this.panel_ethernet.Controls.Add(this.panel_hub);
            this.panel_ethernet.Controls.Add(this.label_protocol);
            this.panel_ethernet.Controls.Add(this.radioButton_hub);
            this.panel_ethernet.Controls.Add(this.radioButton_direct);
            this.panel_ethernet.Font = null;
            this.panel_ethernet.Name = "panel_ethernet";
            this.toolTip1.SetToolTip(this.panel_ethernet, resources.GetString("panel_ethernet.ToolTip"));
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
            this.toolTip1.SetToolTip(this.panel_hub, resources.GetString("panel_hub.ToolTip"));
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
            this.toolTip1.SetToolTip(this.customTextBox_hostName, resources.GetString("customTextBox_hostName.ToolTip"));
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
            this.toolTip1.SetToolTip(this.ipAddressControl_ipAddress, resources.GetString("ipAddressControl_ipAddress.ToolTip"));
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
            this.toolTip1.SetToolTip(this.customNumericRangeTextBox_retry, resources.GetString("customNumericRangeTextBox_retry.ToolTip"));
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
            this.toolTip1.SetToolTip(this.customNumericRangeTextBox_time, resources.GetString("customNumericRangeTextBox_time.ToolTip"));
            this.customNumericRangeTextBox_time.TextChanged += new System.EventHandler(this.customNumericRangeTextBox_time_TextChanged);
            this.customNumericRangeTextBox_time.Enter += new System.EventHandler(this.customNumericRangeTextBox_time_Enter);
            this.customNumericRangeTextBox_time.Validating += new System.ComponentModel.CancelEventHandler(this.customNumericRangeTextBox_time_Validating);
            // 
            // ConnectionSettingForm_RCPU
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
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_test);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingForm_RCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.ConnectionSettingForm2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectionSettingForm2_FormClosing);
            this.panel_all.ResumeLayout(false);
            this.panel_all.PerformLayout();
            this.panel_ethernet.ResumeLayout(false);
            this.panel_ethernet.PerformLayout();
            this.panel_hub.ResumeLayout(false);
            this.panel_hub.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionSettingForm_RCPU(int unitType, int protcolType, string hostAddress, int systemPath, int timeout, ushort retryCount, int multiSetting)
        {
            // Must run first, because the combo items added below need cmb_systempath to exist.
            InitializeComponent();
            // コンボセット
            cmb_systempath.Items.Add(Properties.Resources.Systempath_NoSpecified);
            // Item order must match SystemPathIndex: not specified at 0 (NOSELECT), then A at 1, B
            // at 2, control at 3 and standby at 4. Load and SetConnectInfo convert between items
            // and CPU numbers with (int)SystemPathIndex casts.
            cmb_systempath.Items.Add(Properties.Resources.Systempath_A);
            cmb_systempath.Items.Add(Properties.Resources.Systempath_B);
            cmb_systempath.Items.Add(Properties.Resources.Systempath_Ctrl);
            cmb_systempath.Items.Add(Properties.Resources.Systempath_StandBy);
            // 接続先ユニット取得
            this.unitType = unitType;

            // 接続方法の判定に基づいてプロトコルタイプ、プロトコル、ホストアドレスをセット
            switch (this.unitType)
            {
                // USB ignores the caller's protocol and host. protcolType is set to the TCP
                // constant and the host is cleared. Load does not read protcolType for USB, and
                // SetConnectInfo later replaces it with PathProtocolUsb.
                case PathUnitTypeUsb:
                    this.protcolType = PathProtocolTcpIp;
                    this.hostAddress = string.Empty;
                    break;
                // Direct keeps the caller's protocol but clears the host. Load shows UDP for
                // direct whatever protocol was given.
                case PathUnitTypeEtherDirect:
                    this.protcolType = protcolType;
                    this.hostAddress = string.Empty;
                    break;
                // Hub, and any unit type not listed, keep both values as passed. The caller must
                // pass a non-null hostAddress here, because the Contains call below dereferences
                // it.
                default:
                    this.protcolType = protcolType;
                    this.hostAddress = hostAddress;
                    break;
            }

            // ';'が存在する場合は';'の前までの文字列にする
            if (this.hostAddress.Contains(";"))
            {
                // Keeps only the text before the first ';'. For example, "plc01;extra" becomes
                // "plc01", and text that starts with ';' becomes empty, which Load then treats as
                // no host.
                this.hostAddress = this.hostAddress.Substring(0, this.hostAddress.IndexOf(";"));
            }

            // The timeout is stored in milliseconds exactly as received, and retryCount is stored
            // without a range check. The retry range is enforced only when the user edits the box.
            this.timeout = timeout;
            this.retryCount = retryCount;
            this.multiSetting = multiSetting;

            // システム設定が表示中時の場合
            if (multiSetting == 1)
            {
                // Only the five known CpuIoNo constants are kept. Any other systemPath, such as 0,
                // becomes CpuIoNoNotSpecified, so ioNumber always holds one of the five constants
                // after construction.
                switch (systemPath)
                {
                    case CpuIoNoControlSystem:
                        ioNumber = CpuIoNoControlSystem;
                        break;
                    case CpuIoNoStandbySystem:
                        ioNumber = CpuIoNoStandbySystem;
                        break;
                    case CpuIoNoSystemA:
                        ioNumber = CpuIoNoSystemA;
                        break;
                    case CpuIoNoSystemB:
                        ioNumber = CpuIoNoSystemB;
                        break;
                    case CpuIoNoNotSpecified:
                        ioNumber = CpuIoNoNotSpecified;
                        break;
                    default:
                        ioNumber = CpuIoNoNotSpecified;
                        break;
                }
            }
            // システム設定が表示されていない場合
            else
            {
                // With multi setting off, the target is not specified whatever systemPath was
                // passed.
                ioNumber = CpuIoNoNotSpecified;
            }
        }

        /// <summary>
        /// フォームViewが表示される直前に発生します
        /// </summary>
        private void ConnectionSettingForm2_Load(object sender, System.EventArgs e)
        {
            // 初期設定値をセットする
            radioButton_usb.Checked = true;
            // These defaults give every control a known state before the stored values are
            // applied. Radio buttons that share a parent panel uncheck each other, so checking one
            // button of a pair selects that option. Each change raises its CheckedChanged handler,
            // which enables or disables panels and sets ChageFlg; that is why the flag is cleared
            // at the end of Load.
            radioButton_hub.Checked = true;
            radioButton_ipAddress.Checked = true;
            // Index 0 is TCP, the protocol shown for USB and for a hub with no stored protocol
            // match.
            comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Tcp);

            // The IP box starts with a fixed default address. That address stays in place unless a
            // hub host below parses as four numeric parts.
            ipAddressControl_ipAddress.IPAddress = new System.Net.IPAddress(new Byte[] { 192, 168, 3, 39 });
            customNumericRangeTextBox_time.Text = "30000";
            customNumericRangeTextBox_retry.Text = "0";

            // 判定に基づいていずれかのラジオボタンをチェック状態にする & インスタンスごとのデータをセットする
            if (this.unitType == PathUnitTypeEtherHub)
            {
                // Checking ethernet unchecks usb in panel_all and enables panel_ethernet through
                // the shared CheckedChanged handler.
                radioButton_ethernet.Checked = true;
                radioButton_hub.Checked = true;

                // Maps the stored protocol constant to a combo index. Any value other than the TCP
                // or UDP constant shows TCP.
                switch (protcolType)
                {
                    case PathProtocolTcpIp:
                        this.comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Tcp);
                        break;
                    case PathProtocolUdpIp:
                        this.comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Udp);
                        break;
                    default:
                        this.comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Tcp);
                        break;
                }
            }
            else if (this.unitType == PathUnitTypeEtherDirect)
            {
                // Checking direct unchecks hub, and radioButton_hubOrDirect_CheckedChanged then
                // disables panel_hub, selects UDP and locks the combo.
                radioButton_ethernet.Checked = true;
                radioButton_direct.Checked = true;
                // Selects the same UDP index that the CheckedChanged handler has already chosen.
                this.comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Udp);
            }
            else if (this.unitType == PathUnitTypeUsb)
            {
                // USB leaves the hub and IP-address options checked, so switching to Ethernet
                // later shows a hub addressed by IP address.
                radioButton_usb.Checked = true;
                radioButton_hub.Checked = true;
                radioButton_ipAddress.Checked = true;
            }

            // ハブ経由でホストアドレスが設定されている場合
            if ((this.unitType == PathUnitTypeEtherHub) && (!string.IsNullOrEmpty(this.hostAddress)))
            {
                // ホストアドレスをIPアドレスとして取得を試み失敗したらHubの設定ホスト名と判断する
                try
                {
                    // Tries to read the host as dotted decimal. "a.b.c.d" with four parts from 0
                    // to 255 fills the IP box, and any parts after the fourth are ignored. Fewer
                    // than four parts throws IndexOutOfRangeException, and a non-number or a part
                    // such as 300 throws from byte.Parse. Every throw lands in the catch, which
                    // treats the whole text as a host name.
                    string[] ipAddrStrs = hostAddress.Split('.');
                    this.ipAddressControl_ipAddress.IPAddress = new System.Net.IPAddress(new Byte[] { byte.Parse(ipAddrStrs[0]), byte.Parse(ipAddrStrs[1]), byte.Parse(ipAddrStrs[2]), byte.Parse(ipAddrStrs[3]) });
                    radioButton_ipAddress.Checked = true;
                }
                catch
                {
                    // Checking hostName enables the host-name box and disables the IP box through
                    // radioButton_ipAddressOrHostName_CheckedChanged. The full host string is then
                    // placed in the box.
                    radioButton_hostName.Checked = true;
                    this.customTextBox_hostName.Text = hostAddress;
                }
            }

            // 時間設定値算出
            customNumericRangeTextBox_time.Text = (this.timeout / 1000).ToString();

            // リトライ回数設定
            customNumericRangeTextBox_retry.Text = this.retryCount.ToString();

            // システム設定
            if (this.multiSetting == 1)
            {
                // Checking the box raises chk_multiSetting_CheckStateChanged, which enables
                // cmb_systempath and its label through SetButtonEnabled.
                this.chk_multiSetting.Checked = true;
                // The reverse of the mapping in SetConnectInfo. For example, CpuIoNoSystemA
                // selects index 1 (ASYSTEM) and CpuIoNoControlSystem selects index 3 (CONTROL).
                switch (this.ioNumber)
                {
                    case CpuIoNoControlSystem:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.CONTROL;
                        break;
                    case CpuIoNoStandbySystem:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.STANDBY;
                        break;
                    case CpuIoNoSystemA:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.ASYSTEM;
                        break;
                    case CpuIoNoSystemB:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.BSYSTEM;
                        break;
                    case CpuIoNoNotSpecified:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
                        break;
                    default:
                        this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
                        break;
                }
            }
            else
            {
                // When the box is already unchecked, no event fires here. The combo is already
                // disabled because the radio-button handlers earlier in Load called
                // SetButtonEnabled while the box was unchecked.
                this.chk_multiSetting.Checked = false;
                // Selecting an index raises cmb_systempath_SelectedIndexChanged and so sets
                // ChageFlg. The flag is cleared right after this, so only edits made after Load
                // count as changes.
                this.cmb_systempath.SelectedIndex = (int)SystemPathIndex.NOSELECT;
            }

            // プロパティ変更フラグ初期化
            ChageFlg = false;
        }

        /// <summary>
        /// OKボタンを押すと発生します
        /// </summary>
        private void button_ok_Click(object sender, System.EventArgs e)
        {
            // Copies the controls into the fields and DataManager before DialogResult is set.
            // Setting DialogResult to OK closes the modal dialog, and FormClosing skips the
            // unsaved-change prompt for OK.
            SetConnectInfo();

            // OK
            this.DialogResult = DialogResult.OK;

            // Marks the application state as changed even when the chosen values equal the ones
            // passed in. ChageFlg is not consulted here.
            AppManager.GetInstance().IsChanged = true;
        }

        /// <summary>
        /// 接続テストボタンを押すと発生します
        /// </summary>
        private void button_test_Click(object sender, System.EventArgs e)
        {
            // The finally block restores Cursors.Default, so every return path resets the cursor.
            Cursor.Current = Cursors.WaitCursor;
            
            //接続先指定を一時的に別の接続先指定で上書きする為の処理
            ResetConnectSettingValue resetCntSetValue = new ResetConnectSettingValue();
            try
            {
                string plcType = string.Empty;
                // Puts the dialog's values in place, then replaces their target with a
                // direct-connection path for the first CPU query; the finally block and the
                // rollback further down restore the target, even when the method returns early.
                this.SetConnectInfo();
                // rtn is not read before it is reassigned by a forced reconnect. Whether the test
                // continues depends on the first GetCnctCPU call and the error code stored in
                // DataManager.
                uint rtn = resetCntSetValue.SetPathDirect();
                // CPU形名取得
                if (!this.GetCnctCPU(out plcType))
                {
                    // For the other-apparatus code, the user is asked Yes or No. Yes forces a
                    // reconnect over the direct link, and only a failed reconnect ends the test
                    // with the error. No, or a successful reconnect, continues to the rollback and
                    // the second query. Any other nonzero stored code shows the error and returns.
                    // A failed query whose stored code equals DZCLILIB_SUCCESS also continues.
                    if (DataManager.GetInstance().GetNaviErrorCode() == DirectConnectionErrorOtherApparatus)
                    {
                        // 接続中止confirmダイアログを表示
                        DialogResult result = MessageBox.Show(this, Properties.Resources.ConnectionCancellationMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        // YES
                        if (result == DialogResult.Yes)
                        {
                            // 強制再接続
                            rtn = DataManager.SetCompulsionReconnectEtherDirect();
                            if (rtn != CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                {var dtManager = DataManager.GetInstance();
                                dtManager.ShowNaviErrorMessage();}
                                return; 
                            }
                        }
                        
                    }
                    else if (DataManager.GetInstance().GetNaviErrorCode() != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {                               
                        var dtManager = DataManager.GetInstance();
                        dtManager.ShowNaviErrorMessage();
                        return;
                    }                       
                }

                // Undoes SetPathDirect before the dialog's own target is applied. The finally
                // block calls RollBackConnectSetting again, so on this path it is called twice.
                resetCntSetValue.RollBackConnectSetting();   // setpathdirect発行するなら常に発行する

                // Writes the dialog's values to DataManager again after the rollback, so the
                // second query uses the user's chosen path.
                this.SetConnectInfo();

                // SetBeforeIONumber runs before ChangeConnectSettingIONumber switches the target
                // CPU. A false result from the switch returns without any message from this
                // method, and the finally block still rolls back.
                resetCntSetValue.SetBeforeIONumber();

                if (!resetCntSetValue.ChangeConnectSettingIONumber())
                {
                    return;
                }

                // CPU形名取得
                if (this.GetCnctCPU(out plcType))
                {
                    // The success text contains the model name, with the control and system-path
                    // text added when multi setting is on; see CreateTargetPlcTypeString.
                    MessageBox.Show(this, string.Format(Properties.Resources.ConnectTestSuccessMSG, CreateTargetPlcTypeString(plcType, resetCntSetValue)), Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The same other-apparatus prompt as above, but here a successful forced
                    // reconnect retries the query once and reports success on its own. Every other
                    // outcome falls through to ShowNaviErrorMessage.
                    if (DataManager.GetInstance().GetNaviErrorCode() == DirectConnectionErrorOtherApparatus)
                    {
                        // 接続中止confirmダイアログを表示
                        DialogResult result = MessageBox.Show(this, Properties.Resources.ConnectionCancellationMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        // YES
                        if (result == DialogResult.Yes)
                        {
                            // 強制再接続
                            rtn = DataManager.SetCompulsionReconnectEtherDirect();
                            // CPU形名取得
                            if ((rtn == CDZClientlibErr.DZCLILIB_SUCCESS) && this.GetCnctCPU(out plcType))
                            {
                                // This message shows plcType alone, without the control and
                                // system-path suffix added on the earlier success path.
                                MessageBox.Show(this, string.Format(Properties.Resources.ConnectTestSuccessMSG, plcType), Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    // Reached when the code is not the other-apparatus code, when the user answers
                    // No, or when the reconnect or the retried query fails.
                    var dtManager = DataManager.GetInstance();
                    dtManager.ShowNaviErrorMessage();
                    
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so
                // RollBackConnectSetting is always called before the method ends.
                resetCntSetValue.RollBackConnectSetting();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// PLC形名の文字列を生成する
        /// </summary>
        /// <param name="plcType">PLC形名</param>
        /// <returns>PLC形名の文字列</returns>
        private string CreateTargetPlcTypeString(string plcType, ResetConnectSettingValue resetCntSetValue)
        {
            // Without multi setting, the model name is returned unchanged.
            if (resetCntSetValue.IsMultiSetting())
            {
                // PLC番号の取得
                SelectIONumber selectIONumber = resetCntSetValue.GetIONumber();

                // Resolves the stored PLC number into the selected CPU, then splits it two ways: a
                // control/standby part and an A/B system part, each turned into display text.
                CommunicationEnum.SelectCPUIONumber selectCpuIoNo = resetCntSetValue.GetSelectCPUIONumber(selectIONumber);

                string ctrlString = string.Empty;
                string abstring = string.Empty;

                CommunicationEnum.SelectCPUCtrlIONumber selectCpuCtrlIoNo = ResetConnectSettingValue.GetCtrlIONumber(selectCpuIoNo);
                ctrlString = ResetConnectSettingValue.GetCtrlString(selectCpuCtrlIoNo);

                CommunicationEnum.SelectCPUABIONumber selectCpuAbIoNo = ResetConnectSettingValue.GetABIONumber(selectCpuIoNo);
                abstring = ResetConnectSettingValue.GetSystemPathString(selectCpuAbIoNo);

                // If either part has no text, the plain name is returned. For example, model M
                // with control text C and path text P becomes "M(C[P])".
                if ((abstring == string.Empty) || 
                    (ctrlString == string.Empty))
                {
                    return plcType;
                }
                
                return string.Format(plcType + "({0}[{1}])", ctrlString, abstring);                  
            }

            return plcType;
        }

        /// <summary>
        /// CPU形名取得
        /// </summary>
        /// <param name="plcType">CPU形名格納先</param>
        /// <returns>処理結果</returns>
        private bool GetCnctCPU(out string plcType)
        {
            // plcType starts empty so the out value is defined even on failure. The callers read
            // DataManager's stored error code instead of retCode.
            plcType = string.Empty;
            // Queries with the setting in place, so the temporary direct path and the switched
            // target CPU are kept.
            uint retCode = DataManager.GetCnctCPU(ref plcType);

            // Any code other than DZCLILIB_SUCCESS counts as failure.
            if(retCode != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                return false; 
            }
            
            return true;
        }

        /// <summary>
        /// 接続先情報を設定する
        /// </summary>
        private void SetConnectInfo()
        {
            // 接続方法用変数
            int tmpUnitType = 0;
            // These defaults apply to every branch that does not assign the variable below: no
            // host, no retry, multi setting off and target not specified.
            int tmpProtocolType = 0;
            string tmpHostAddress = string.Empty;
            int tmpTimeOut = 30000;
            ushort tmpRetryCount = 0;

            ushort tmpMultiSetting = 0;
            int tmpIONumber = CpuIoNoNotSpecified;

            // （ケーブル接続・ハブ経由・直結経由を判定し）接続方法の判定に基づいて初期設定時の接続方法用変数をセット
            if (radioButton_usb.Checked)
            {
                // USB uses the USB protocol constant and an empty host. The protocol combo is not
                // read.
                tmpUnitType = PathUnitTypeUsb;
                tmpProtocolType = PathProtocolUsb;
            }
            else
            {
                if (radioButton_hub.Checked)
                {
                    tmpUnitType = PathUnitTypeEtherHub;

                    if (radioButton_ipAddress.Checked)
                    {
                        // Uses the IP control's ToString text as the host address.
                        // IsIPAddressEmpty splits the same text into parts, so the two must agree
                        // on its format.
                        tmpHostAddress = ipAddressControl_ipAddress.ToString();
                    }
                    else
                    {
                        // The host name is taken exactly as typed, with no trimming.
                        tmpHostAddress = customTextBox_hostName.Text;
                    }
                }
                else
                {
                    // Direct sends an empty host address.
                    tmpUnitType = PathUnitTypeEtherDirect;
                }

                // Index 0 gives TCP. Every other index, including -1 for no selection, gives UDP.
                if (comboBox_protocol.SelectedIndex == (int)(ProtocolTypeComboIndex.Tcp))
                {
                    tmpProtocolType = PathProtocolTcpIp;
                }
                else
                {
                    tmpProtocolType = PathProtocolUdpIp;
                }
            }

            // 受信パケットタイムアウト設定値取得
            tmpTimeOut = Convert.ToInt32(customNumericRangeTextBox_time.Text) * 1000;

            // リトライ回数のセット
            tmpRetryCount = UInt16.Parse(customNumericRangeTextBox_retry.Text);

            // The timeout and retry conversions just before this use Convert.ToInt32 and
            // UInt16.Parse, which throw on empty or non-numeric text, so this method depends on
            // both boxes holding digits. For example, a time of 5 becomes 5000 ms.
            if (chk_multiSetting.Checked)
            {
                // マルチ対応ON
                tmpMultiSetting = 1;

                // システム設定
                switch (cmb_systempath.SelectedIndex)
                {
                    // The reverse of Load's mapping. An index of -1 or any unlisted index falls
                    // back to not specified.
                    case (int)SystemPathIndex.NOSELECT:
                        tmpIONumber = CpuIoNoNotSpecified;
                        break;
                    case (int)SystemPathIndex.CONTROL:
                        tmpIONumber = CpuIoNoControlSystem;
                        break;
                    case (int)SystemPathIndex.STANDBY:
                        tmpIONumber = CpuIoNoStandbySystem;
                        break;
                    case (int)SystemPathIndex.ASYSTEM:
                        tmpIONumber = CpuIoNoSystemA;
                        break;
                    case (int)SystemPathIndex.BSYSTEM:
                        tmpIONumber = CpuIoNoSystemB;
                        break;
                    default:
                        tmpIONumber = CpuIoNoNotSpecified;
                        break;
                }
            }
            else
            {
                // マルチ対応OFF
                tmpMultiSetting = 0;
                tmpIONumber = CpuIoNoNotSpecified;
            }

            // 接続方法初期値をセット
            unitType = tmpUnitType;
            // The fields are written only after every control has been read. If a conversion
            // throws, all fields keep their old values, and otherwise the properties match what
            // DataManager receives.
            protcolType = tmpProtocolType;
            hostAddress = tmpHostAddress;
            ioNumber = tmpIONumber;
            timeout = tmpTimeOut;
            retryCount = tmpRetryCount;
            // The last two arguments of the SetCnctInfo call that follows are always 0 from this
            // dialog.
            multiSetting = tmpMultiSetting;

            // DataManagerへ値のセット
            DataManager.GetInstance().SetCnctInfo(unitType, protcolType, hostAddress, ioNumber, timeout, retryCount, multiSetting, 0, 0);
        }

        /// <summary>
        /// IPアドレス入力テキストボックスのIPアドレス変更設定値が変更されると発生します
        /// </summary>
        private void ipAddressControl_ipAddress_IPAddressChanged(object sender, System.EventArgs e)
        {
            // Recomputes whether OK and Test are allowed, then marks the form as edited.
            this.SetButtonEnabled();
            ChangeState();
        }

        /// <summary>
        /// ホスト名が変更されると発生します
        /// </summary>
        private void customTextBox_hostName_TextChanged(object sender, System.EventArgs e)
        {
            this.SetButtonEnabled();
            ChangeState();
            // The tooltip is set to the full host-name text, so a name wider than the box can
            // still be read.
            this.toolTip1.SetToolTip(this.customTextBox_hostName, customTextBox_hostName.Text);
        }

        /// <summary>
        /// 接続チェックが変更されると発生します
        /// </summary>
        private void radioButton_usbOrethernet_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share this handler, so it fires twice per switch: once for the
            // button losing the check and once for the button gaining it. The result depends only
            // on radioButton_usb, so both calls end in the same state. Disabling panel_ethernet
            // disables every control inside it.
            if (radioButton_usb.Checked)
            {
                panel_ethernet.Enabled = false;
            }
            else
            {
                panel_ethernet.Enabled = true;
            }

            this.SetButtonEnabled();
            ChangeState();
        }

        /// <summary>
        /// 経由チェックが変更されると発生します
        /// </summary>
        private void radioButton_hubOrDirect_CheckedChanged(object sender, System.EventArgs e)
        {
            // Leaving hub for direct forces UDP and locks the combo. Going back to hub re-enables
            // the combo but leaves UDP selected.
            if (radioButton_hub.Checked)
            {
                panel_hub.Enabled = true;
                comboBox_protocol.Enabled = true;
            }
            else
            {
                panel_hub.Enabled = false;
                comboBox_protocol.SelectedIndex = (int)(ProtocolTypeComboIndex.Udp);
                comboBox_protocol.Enabled = false;
            }
            this.SetButtonEnabled();
            ChangeState();
        }

        /// <summary>
        /// IPアドレスとホスト名の変更がチェックされると発生します
        /// </summary>
        private void radioButton_ipAddressOrHostName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only one of the IP box and the host-name box is editable at a time. SetConnectInfo
            // reads only the box whose radio button is checked.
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

            this.SetButtonEnabled();
            ChangeState();
        }

        /// <summary>
        /// リトライ回数入力値の検証
        /// </summary>
        private void customNumericRangeTextBox_retry_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // キャンセルボタンがフォーカスを持っていなければ検証を行なう
            if (!this.button_cancel.Focused)
            {
                // No check is made while the Cancel button has focus, so the dialog can be
                // cancelled with bad input. Empty text, or a value above RangeRetryCount (5),
                // shows a message, restores the text from retryCount and keeps focus in the box
                // through e.Cancel. Any other value is stored in retryCount immediately.
                if ((this.customNumericRangeTextBox_retry.Text == "") || (this.customNumericRangeTextBox_retry.Text == null))
                {
                    MessageBox.Show(this, Properties.Resources.NoInputTextErrorMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();
                    this.customNumericRangeTextBox_retry.Focus();
                    this.customNumericRangeTextBox_retry.SelectAll();
                    e.Cancel = true;
                }
                // 数値範囲のエラー判定(上限値超過)
                else if (UInt16.Parse(this.customNumericRangeTextBox_retry.Text) > this.RangeRetryCount)
                {
                    // For example, with a stored retryCount of 2, typing 7 fails the check because
                    // 7 > 5, so the box is reset to "2".
                    MessageBox.Show(this, Properties.Resources.RetryCountErrorMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.customNumericRangeTextBox_retry.Text = this.retryCount.ToString();
                    this.customNumericRangeTextBox_retry.Focus();
                    this.customNumericRangeTextBox_retry.SelectAll();
                    e.Cancel = true;
                }
                else
                {
                    // リトライ回数の設定
                    this.retryCount = UInt16.Parse(this.customNumericRangeTextBox_retry.Text);
                }
            }
        }

        /// <summary>
        /// 受信タイムアウト入力値の検証
        /// </summary>
        private void customNumericRangeTextBox_time_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // キャンセルボタンがフォーカスを持っていなければ検証を行なう
            if (!this.button_cancel.Focused)
            {
                // 未入力エラー判定
                if ((this.customNumericRangeTextBox_time.Text == "" || this.customNumericRangeTextBox_time.Text == null))
                {
                    // Empty text or 0 is rejected, and the text is reset from the Timeout property
                    // in seconds; for example, 30000 ms shows 30. Any other value is stored at
                    // once in milliseconds, so 12 becomes 12000. No upper bound is checked here.
                    MessageBox.Show(this, Properties.Resources.NoInputTextErrorMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                    this.customNumericRangeTextBox_time.Focus();
                    this.customNumericRangeTextBox_time.SelectAll();
                    e.Cancel = true;
                }
                // 数値範囲のエラー判定(下限値未満)
                else if (UInt16.Parse(this.customNumericRangeTextBox_time.Text) < this.NumericRangeMin)
                {
                    // NumericRangeMin is 1, so the only number rejected by this branch is 0.
                    MessageBox.Show(this, Properties.Resources.TimeOutErrorMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.customNumericRangeTextBox_time.Text = (this.Timeout / 1000).ToString();
                    this.customNumericRangeTextBox_time.Focus();
                    this.customNumericRangeTextBox_time.SelectAll();
                    e.Cancel = true;
                }
                else
                {
                    // タイムアウト値を格納
                    this.timeout = UInt16.Parse(this.customNumericRangeTextBox_time.Text) * 1000;
                }
            }
        }

        /// <summary>
        /// Checkシステム設定を設定するチェックボックスを押すと発生します
        /// </summary>
        private void chk_multiSetting_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Checking or clearing the multi-setting box enables or disables cmb_systempath and
            // its label through SetButtonEnabled.
            ChangeState();
            this.SetButtonEnabled();
        }

        /// <summary>
        /// システムの設定がされると発生します
        /// </summary>
        private void cmb_systempath_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeState();
        }

        /// <summary>
        /// 変更フラグの確認し閉じるボタンを押すと発生します
        /// </summary>
        private void ConnectionSettingForm2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A DialogResult of OK means button_ok_Click has already saved, so no prompt is shown.
            // Cancel, the Esc key through CancelButton, and the title-bar close all reach the
            // prompt when ChageFlg is set.
            if (((Form)sender).DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            if (ChageFlg)
            {
                DialogResult result = MessageBox.Show(this, Properties.Resources.DialogCancelConfirmMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                // Answering No cancels the close and returns focus to the last control entered.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    // m_InpuCtrl is null only if no tracked control has been entered yet.
                    if (m_InpuCtrl != null)
                    {
                        m_InpuCtrl.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 受信タイムアウトが入力されると発生します
        /// </summary>
        private void customNumericRangeTextBox_time_TextChanged(object sender, System.EventArgs e)
        {
            // Any text change counts as an edit, even if the text later returns to its old value.
            ChangeState();
        }

        /// <summary>
        /// リトライ回数が入力されると発生します
        /// </summary>
        private void customNumericRangeTextBox_retry_TextChanged(object sender, System.EventArgs e)
        {
            ChangeState();
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_usb_Enter(object sender, System.EventArgs e)
        {
            // Each Enter handler from here on records its control, so FormClosing can return focus
            // to it when the close is refused.
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_ethernet_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_hub_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_ipAddress_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void ipAddressControl_ipAddress_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_hostName_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void customTextBox_hostName_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void radioButton_direct_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void comboBox_protocol_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void customNumericRangeTextBox_time_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void customNumericRangeTextBox_retry_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void button_test_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void button_ok_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void chk_multiSetting_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// コントロールにカーソルが入ったの判定
        /// </summary>
        private void cmb_systempath_Enter(object sender, System.EventArgs e)
        {
            this.GetFocusControl(sender);
        }

        /// <summary>
        /// テキストボックスの有効状態が変わった時
        /// </summary>
        private void customTextBox_hostName_EnabledChanged(object sender, System.EventArgs e)
        {
            // Rewrites Text from StringValue whenever the box is enabled or disabled. If the text
            // changes, this raises TextChanged, which sets ChageFlg and runs SetButtonEnabled
            // again.
            this.customTextBox_hostName.Text = this.customTextBox_hostName.StringValue;
        }

        /// <summary>
        /// ボタン活性化状態設定
        /// </summary>
        private void  SetButtonEnabled()
        {
            // OK and Test are disabled only for Ethernet through a hub when the host name is empty
            // or the IP address is incomplete. USB and direct always enable both buttons.
            if((radioButton_ethernet.Checked) && (radioButton_hub.Checked))
            {
                if(radioButton_hostName.Checked)
                {
                    if(IsHostNameEmpty())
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
                else if(radioButton_ipAddress.Checked)
                {
                    // The repeated Checked test is always true inside this branch, so the result
                    // depends on IsIPAddressEmpty alone.
                    if(radioButton_ipAddress.Checked && IsIPAddressEmpty())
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

            // Runs on every call, so the system-path combo and label follow the checkbox whichever
            // handler made the call.
            if (chk_multiSetting.Checked)
            {
                cmb_systempath.Enabled = true;
                lbl_systempath.Enabled = true;
            }
            else
            {
                cmb_systempath.Enabled = false;
                lbl_systempath.Enabled = false;
            }
        }

        /// <summary>
        /// IPアドレスが未入力かを判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsIPAddressEmpty()
        {
            // Treats the address as empty when its ToString text does not split into exactly four
            // parts or any part is empty. For example, "1..3.4" splits into four parts, but the
            // second part is empty.
            string addressString = this.ipAddressControl_ipAddress.ToString();

            string[] values = addressString.ToString().Split('.');

            if (values.Length != 4)
            {
                return true;
            }

            if ((values[0].Length == 0) ||
                (values[1].Length == 0) ||
                (values[2].Length == 0) ||
                (values[3].Length == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ホスト名の設定がされているか判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsHostNameEmpty()
        {
            // Whitespace-only names count as filled, because only null or empty text is tested.
            string hostName = this.customTextBox_hostName.Text.ToString();

            if (string.IsNullOrEmpty(hostName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 状態変更
        /// </summary>
        private void ChangeState()
        {
            // The flag is set only here and cleared only at the end of Load. Once set, it stays
            // set even if the edits are undone.
            ChageFlg = true;
        }

        /// <summary>
        /// 判定したコントロールを取得する
        /// </summary>
        /// <param name="sender">判定したコントロールオブジェクト</param>
        private void GetFocusControl(object sender)
        {
            // The cast throws InvalidCastException for a sender that is not a Control. Every
            // caller passes the control whose Enter event fired.
            m_InpuCtrl = (Control)sender;
        }
        #endregion
    }
}
