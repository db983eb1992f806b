/*
 * Shows and edits the log-file forwarding settings for the currently selected logging setting: an
 * enable switch, connection timeout, retry time, an FTP server entry, and two extra options kept
 * as bits of one flag field. EnterPage loads the stored setting into the controls and into a
 * private FtpData working object, m_FtpData. Edits go to the controls and to m_FtpData. These
 * edits come from the FTP dialog, from copy and paste between grid rows, and from delete.
 * LeavePage runs CheckRequired and, if it passes, writes a new LoggingForwardSetting back through
 * DataManager and commits it. RedrawControls is the hub that every checkbox and radio change
 * passes through: it enables or disables dependent controls, resets invalid numbers, and rejects
 * options the project does not allow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// LoggingForwardSettingControlのクラス
    /// </summary>
    public class LoggingForwardSettingControl_LQCPU : PageControl
    {
        #region <コンストラクタ>

        /// <summary>
        /// LoggingForwardSettingControlのデフォルトコンストラクタ
        /// </summary>
        public LoggingForwardSettingControl_LQCPU()
        {
            // デザイナサポートメソッド
            this.InitializeComponent();

            // コントロールの初期値設定
            lblLogForward.Enabled = false;
            // Every control that depends on the transfer switch starts disabled, while
            // chkTransferEnable itself stays enabled; RedrawControls later sets them all from the
            // checkbox state when EnterPage loads a setting.
            btnFtpSetting.Enabled = false;
            lblDestinationList.Enabled = false;
            grdForwardSetting.Enabled = false;
            lblListNotes.Enabled = false;
            lblTimeOut.Enabled = false;
            txtTimeOut.Enabled = false;
            lblTimeOutUnit.Enabled = false;

            // The group box and its contents are disabled one by one as well as through the group,
            // because RedrawControls also toggles these children individually.
            gpbFailLogForward.Enabled = false;
            rdoLogForwardRetry.Enabled = false;
            lblLogForwardRetry.Enabled = false;
            lblRetryTime.Enabled = false;
            txtRetryTime.Enabled = false;
            lblRetryTimeUnit.Enabled = false;
            rdoLogForwardAlways.Enabled = false;
            lblLogForwardAlways.Enabled = false;
            chkAddFileName.Enabled = false;
            lblAddFileName.Enabled = false;
        }
        #endregion

        #region <定数>

        /// <summary>
        /// Column indexes into grdForwardSetting used by UpdataFtpSetting: row number, server, user
        /// name, masked password, directory and FTP mode, in that order from column 0 to 5.
        /// </summary>
        public const int m_iGColNo = 0;
        public const int m_iGColSrv = 1;
        public const int m_iGColUserName = 2;
        public const int m_iGColPass = 3;
        public const int m_iGColDir = 4;
        public const int m_iGColFtpMode = 5;

        #endregion

        #region <デストラクタ>

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <param name="disposing">disposeメソッドからの呼び出しのときtrue、ファイナライザからの呼び出しのときfalse</param>
        protected override void Dispose(bool disposing)
        {
            // Only a call from Dispose releases the designer container; a finalizer call skips it
            // and goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region <コンポーネント デザイナで生成されたコード>

        /// <summary>
        /// 必要なデザイナ サポート メソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingForwardSettingControl_LQCPU));
            this.btnFtpSetting = new System.Windows.Forms.Button();
            this.chkTransferEnable = new System.Windows.Forms.CheckBox();
            this.grdForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDestinationList = new System.Windows.Forms.Label();
            this.lblLogForward = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDevice = new System.Windows.Forms.Label();
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.txtRetryTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.txtTimeOut = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.gpbFailLogForward = new System.Windows.Forms.GroupBox();
            this.rdoLogForwardAlways = new System.Windows.Forms.RadioButton();
            this.rdoLogForwardRetry = new System.Windows.Forms.RadioButton();
            this.lblRetryTime = new System.Windows.Forms.Label();
            this.lblLogForwardAlways = new System.Windows.Forms.Label();
            this.lblLogForwardRetry = new System.Windows.Forms.Label();
            this.lblRetryTimeUnit = new System.Windows.Forms.Label();
            this.lblTimeOutUnit = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.lblListNotes = new System.Windows.Forms.Label();
            this.chkAddFileName = new System.Windows.Forms.CheckBox();
            this.lblAddFileName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.gpbFailLogForward.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFtpSetting
            // 
            this.btnFtpSetting.AccessibleDescription = null;
            this.btnFtpSetting.AccessibleName = null;
            resources.ApplyResources(this.btnFtpSetting, "btnFtpSetting");
            this.btnFtpSetting.BackgroundImage = null;
            this.btnFtpSetting.Name = "btnFtpSetting";
            this.btnFtpSetting.UseVisualStyleBackColor = true;
            this.btnFtpSetting.Click += new System.EventHandler(this.btnFtpSetting_Click);
            // 
            // chkTransferEnable
            // 
            this.chkTransferEnable.AccessibleDescription = null;
            this.chkTransferEnable.AccessibleName = null;
            resources.ApplyResources(this.chkTransferEnable, "chkTransferEnable");
            this.chkTransferEnable.BackgroundImage = null;
            this.chkTransferEnable.Name = "chkTransferEnable";
            this.chkTransferEnable.UseVisualStyleBackColor = true;
            this.chkTransferEnable.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grdForwardSetting
            // 
            this.grdForwardSetting.AccessibleDescription = null;
            this.grdForwardSetting.AccessibleName = null;
            this.grdForwardSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdForwardSetting.AllowEditing = false;
            this.grdForwardSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdForwardSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdForwardSetting, "grdForwardSetting");
            this.grdForwardSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.grdForwardSetting.BackgroundImage = null;
            this.grdForwardSetting.ContextMenuStrip = this.contextMenuStrip1;
            this.grdForwardSetting.ExtendLastCol = true;
            this.grdForwardSetting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdForwardSetting.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdForwardSetting.ItemName = null;
            this.grdForwardSetting.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grdForwardSetting.Name = "grdForwardSetting";
            this.grdForwardSetting.Rows.Count = 11;
            this.grdForwardSetting.Rows.DefaultSize = 16;
            this.grdForwardSetting.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdForwardSetting.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdForwardSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdForwardSetting.SelectedRows")));
            this.grdForwardSetting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdForwardSetting.ShowCellLabels = true;
            this.grdForwardSetting.StyleInfo = resources.GetString("grdForwardSetting.StyleInfo");
            this.grdForwardSetting.Enter += new System.EventHandler(this.grdForwardSetting_Enter);
            this.grdForwardSetting.Leave += new System.EventHandler(this.grdForwardSetting_Leave);
            this.grdForwardSetting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdForwardSetting_PreviewKeyDown);
            this.grdForwardSetting.DoubleClick += new System.EventHandler(this.grdForwardSetting_DoubleClick);
            this.grdForwardSetting.RowColChange += new System.EventHandler(this.grdForwardSetting_RowColChange);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator1,
            this.contextMenuDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.AccessibleDescription = null;
            this.contextMenuCopySetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.BackgroundImage = null;
            this.contextMenuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.ShortcutKeyDisplayString = null;
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.AccessibleDescription = null;
            this.contextMenuPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.BackgroundImage = null;
            this.contextMenuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.ShortcutKeyDisplayString = null;
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.AccessibleDescription = null;
            this.contextMenuDelete.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.BackgroundImage = null;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeyDisplayString = null;
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // lblDestinationList
            // 
            this.lblDestinationList.AccessibleDescription = null;
            this.lblDestinationList.AccessibleName = null;
            resources.ApplyResources(this.lblDestinationList, "lblDestinationList");
            this.lblDestinationList.Font = null;
            this.lblDestinationList.Name = "lblDestinationList";
            // 
            // lblLogForward
            // 
            this.lblLogForward.AccessibleDescription = null;
            this.lblLogForward.AccessibleName = null;
            resources.ApplyResources(this.lblLogForward, "lblLogForward");
            this.lblLogForward.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLogForward.Name = "lblLogForward";
            // 
            // lblLoggingTriggerDevice
            // 
            this.lblLoggingTriggerDevice.AccessibleDescription = null;
            this.lblLoggingTriggerDevice.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingTriggerDevice, "lblLoggingTriggerDevice");
            this.lblLoggingTriggerDevice.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerDevice.Name = "lblLoggingTriggerDevice";
            // 
            // lblLoggingSaveTitle
            // 
            this.lblLoggingSaveTitle.AccessibleDescription = null;
            this.lblLoggingSaveTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            // 
            // txtRetryTime
            // 
            this.txtRetryTime.AccessibleDescription = null;
            this.txtRetryTime.AccessibleName = null;
            resources.ApplyResources(this.txtRetryTime, "txtRetryTime");
            this.txtRetryTime.BackgroundImage = null;
            this.txtRetryTime.BaseWndPrcFlg = false;
            this.txtRetryTime.InputKanaFlg = false;
            this.txtRetryTime.IsRequired = true;
            this.txtRetryTime.ItemName = "ファイル転送リトライ時間";
            this.txtRetryTime.Name = "txtRetryTime";
            this.txtRetryTime.StringValue = "";
            this.txtRetryTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtRetryTime.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.AccessibleDescription = null;
            this.txtTimeOut.AccessibleName = null;
            resources.ApplyResources(this.txtTimeOut, "txtTimeOut");
            this.txtTimeOut.BackgroundImage = null;
            this.txtTimeOut.BaseWndPrcFlg = false;
            this.txtTimeOut.InputKanaFlg = false;
            this.txtTimeOut.IsRequired = true;
            this.txtTimeOut.ItemName = "FTPサーバ接続要求タイムアウト時間";
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.StringValue = "";
            this.txtTimeOut.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // gpbFailLogForward
            // 
            this.gpbFailLogForward.AccessibleDescription = null;
            this.gpbFailLogForward.AccessibleName = null;
            resources.ApplyResources(this.gpbFailLogForward, "gpbFailLogForward");
            this.gpbFailLogForward.BackgroundImage = null;
            this.gpbFailLogForward.Controls.Add(this.rdoLogForwardAlways);
            this.gpbFailLogForward.Controls.Add(this.rdoLogForwardRetry);
            this.gpbFailLogForward.Controls.Add(this.lblRetryTime);
            this.gpbFailLogForward.Controls.Add(this.lblLogForwardAlways);
            this.gpbFailLogForward.Controls.Add(this.lblLogForwardRetry);
            this.gpbFailLogForward.Controls.Add(this.lblRetryTimeUnit);
            this.gpbFailLogForward.Controls.Add(this.txtRetryTime);
            this.gpbFailLogForward.Name = "gpbFailLogForward";
            this.gpbFailLogForward.TabStop = false;
            // 
            // rdoLogForwardAlways
            // 
            this.rdoLogForwardAlways.AccessibleDescription = null;
            this.rdoLogForwardAlways.AccessibleName = null;
            resources.ApplyResources(this.rdoLogForwardAlways, "rdoLogForwardAlways");
            this.rdoLogForwardAlways.BackgroundImage = null;
            this.rdoLogForwardAlways.Name = "rdoLogForwardAlways";
            this.rdoLogForwardAlways.UseVisualStyleBackColor = true;
            this.rdoLogForwardAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLogForwardRetry
            // 
            this.rdoLogForwardRetry.AccessibleDescription = null;
            this.rdoLogForwardRetry.AccessibleName = null;
            resources.ApplyResources(this.rdoLogForwardRetry, "rdoLogForwardRetry");
            this.rdoLogForwardRetry.BackgroundImage = null;
            this.rdoLogForwardRetry.Checked = true;
            this.rdoLogForwardRetry.Name = "rdoLogForwardRetry";
            this.rdoLogForwardRetry.TabStop = true;
            this.rdoLogForwardRetry.UseVisualStyleBackColor = true;
            this.rdoLogForwardRetry.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblRetryTime
            // 
            this.lblRetryTime.AccessibleDescription = null;
            this.lblRetryTime.AccessibleName = null;
            resources.ApplyResources(this.lblRetryTime, "lblRetryTime");
            this.lblRetryTime.Name = "lblRetryTime";
            // 
            // lblLogForwardAlways
            // 
            this.lblLogForwardAlways.AccessibleDescription = null;
            this.lblLogForwardAlways.AccessibleName = null;
            resources.ApplyResources(this.lblLogForwardAlways, "lblLogForwardAlways");
            this.lblLogForwardAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLogForwardAlways.Name = "lblLogForwardAlways";
            // 
            // lblLogForwardRetry
            // 
            this.lblLogForwardRetry.AccessibleDescription = null;
            this.lblLogForwardRetry.AccessibleName = null;
            resources.ApplyResources(this.lblLogForwardRetry, "lblLogForwardRetry");
            this.lblLogForwardRetry.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLogForwardRetry.Name = "lblLogForwardRetry";
            // 
            // lblRetryTimeUnit
            // 
            this.lblRetryTimeUnit.AccessibleDescription = null;
            this.lblRetryTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.lblRetryTimeUnit, "lblRetryTimeUnit");
            this.lblRetryTimeUnit.Name = "lblRetryTimeUnit";
            // 
            // lblTimeOutUnit
            // 
            this.lblTimeOutUnit.AccessibleDescription = null;
            this.lblTimeOutUnit.AccessibleName = null;
            resources.ApplyResources(this.lblTimeOutUnit, "lblTimeOutUnit");
            this.lblTimeOutUnit.Name = "lblTimeOutUnit";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AccessibleDescription = null;
            this.lblTimeOut.AccessibleName = null;
            resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
            this.lblTimeOut.Name = "lblTimeOut";
            // 
            // lblListNotes
            // 
            this.lblListNotes.AccessibleDescription = null;
            this.lblListNotes.AccessibleName = null;
            resources.ApplyResources(this.lblListNotes, "lblListNotes");
            this.lblListNotes.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblListNotes.Name = "lblListNotes";
            // 
            // chkAddFileName
            // 
            this.chkAddFileName.AccessibleDescription = null;
            this.chkAddFileName.AccessibleName = null;
            resources.ApplyResources(this.chkAddFileName, "chkAddFileName");
            this.chkAddFileName.BackgroundImage = null;
            this.chkAddFileName.Name = "chkAddFileName";
            this.chkAddFileName.UseVisualStyleBackColor = true;
            this.chkAddFileName.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblAddFileName
            // 
            this.lblAddFileName.AccessibleDescription = null;
            this.lblAddFileName.AccessibleName = null;
            resources.ApplyResources(this.lblAddFileName, "lblAddFileName");
            this.lblAddFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAddFileName.Name = "lblAddFileName";
            // 
            // LoggingForwardSettingControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblListNotes);
            this.Controls.Add(this.lblLogForward);
            this.Controls.Add(this.lblTimeOutUnit);
            this.Controls.Add(this.gpbFailLogForward);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.lblAddFileName);
            this.Controls.Add(this.txtTimeOut);
            this.Controls.Add(this.lblDestinationList);
            this.Controls.Add(this.grdForwardSetting);
            this.Controls.Add(this.lblLoggingTriggerDevice);
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.btnFtpSetting);
            this.Controls.Add(this.chkAddFileName);
            this.Controls.Add(this.chkTransferEnable);
            this.Name = "LoggingForwardSettingControl_LQCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gpbFailLogForward.ResumeLayout(false);
            this.gpbFailLogForward.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-created controls. The grid's context menu and the Delete key both lead to the
        /// same guarded copy, paste and delete handlers further down.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnFtpSetting;
        private System.Windows.Forms.CheckBox chkTransferEnable;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdForwardSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.Label lblDestinationList;
        private System.Windows.Forms.Label lblLogForward;
        private System.Windows.Forms.Label lblLoggingTriggerDevice;
        private System.Windows.Forms.Label lblLoggingSaveTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtRetryTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtTimeOut;
        private System.Windows.Forms.GroupBox gpbFailLogForward;
        private System.Windows.Forms.Label lblRetryTimeUnit;
        private System.Windows.Forms.Label lblTimeOutUnit;
        private System.Windows.Forms.Label lblRetryTime;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label lblListNotes;
        private System.Windows.Forms.RadioButton rdoLogForwardRetry;
        private System.Windows.Forms.RadioButton rdoLogForwardAlways;
        private System.Windows.Forms.Label lblLogForwardRetry;
        private System.Windows.Forms.Label lblLogForwardAlways;
        private System.Windows.Forms.CheckBox chkAddFileName;
        private System.Windows.Forms.Label lblAddFileName;

        #endregion

        /// <summary>
        /// Working FTP settings for the setting being edited. Each edit replaces this reference
        /// with a new object, so the stored setting is only replaced when LeavePage writes it back.
        /// </summary>
        private Data.Detail.FtpData m_FtpData = null;
        /// <summary>
        /// Copy buffer filled from another setting's row by contextMenuCopySetting_Click. A null
        /// value means there is nothing to paste. It is cleared after a page leave and after the
        /// FTP dialog returns OK.
        /// </summary>
        private Data.Detail.FtpData m_FtpDataCopyBuf = null;

        #region <イベントハンドラ>

        /// <summary>
        /// ページ表示イベントハンドラ
        /// </summary>
        public override void EnterPage()
        {
            // The base page logic runs first; after that, StartChange opens a change session on
            // the shared DataManager before values are read.
            base.EnterPage();

            // データマネージャー取得
            DataManager dataManager = DataManager.GetInstance();
            //GUI情報更新開始処理
            dataManager.StartChange();

            // 現在の設定を取得する
            int settingIndex = _settingControl.SettingIndex;
            // Reads the stored setting for the index chosen in the owning setting control; the
            // entry at that index is expected to exist.
            Data.Detail.LoggingForwardSetting loggingForwardSetting = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingForwardSetting;
            // Setting Checked raises CheckedChanged only when the value actually changes, so
            // RedrawControls is called explicitly to make the enabled states match even when it
            // does not change.
            chkTransferEnable.Checked = loggingForwardSetting.BTransferEnable;
            RedrawControls(chkTransferEnable);
            // Integers are shown in plain decimal with the "d" format, for example a stored 10
            // becomes "10".
            txtTimeOut.StringValue = string.Format("{0:d}", loggingForwardSetting.ITimeOut);
            txtRetryTime.StringValue = string.Format("{0:d}", loggingForwardSetting.IRetryTime);
            // The dialog, paste and delete paths all work on this clone, and LeavePage stores a
            // clone of it back.
            m_FtpData = (Data.Detail.FtpData)loggingForwardSetting.FtpSetting.Clone();

            // Bit 0 of BExtendForwardSetting selects "always forward" and bit 1 selects adding the
            // name; for example a value of 3 checks both, 2 checks only chkAddFileName.
            if ((loggingForwardSetting.BExtendForwardSetting & 0x1) == 0x1)
            {
                rdoLogForwardAlways.Checked = true;
            }
            else
            {
                rdoLogForwardAlways.Checked = false;
            }
            if ((loggingForwardSetting.BExtendForwardSetting & 0x2) == 0x2)
            {
                chkAddFileName.Checked = true;
            }
            else
            {
                chkAddFileName.Checked = false;
            }

            // When focus sits on the always-forward radio and the project series forbids it, the
            // radio is cleared and focus moves to the retry radio. The method then returns before
            // the grid refresh and before the changed flag is reset.
            if (this.ActiveControl == rdoLogForwardAlways && !CheckSelectingExFileForwardSetting())
            {
                // ロギングのファイル書き出し方法設定情報に連動するチェックボックスチェック
                rdoLogForwardAlways.Checked = false;
                // Clearing focus from the child control first lets the later Select on the retry
                // radio actually move focus after the message box has closed.
                this.Select();                  // イベント抜けてきた時にGUIにフォーカスが戻るため、一度フォーカスを外す
                this.Focus();
                rdoLogForwardRetry.Select();
                return;
            }

            // A loaded "add file name" option that the project series does not allow is cleared in
            // the same way, and the method returns early here too.
            if (chkAddFileName.Checked && !CheckSelectingAddNameSetting())
            {
                this.Select();                  // イベント抜けてきた時にGUIにフォーカスが戻るため、一度フォーカスを外す
                this.chkAddFileName.Checked = false;
                this.chkAddFileName.Focus();
                return;
            }

            // Fills the grid last, after m_FtpData has been set. The changed flag is then reset
            // because the Checked and StringValue assignments above raised DataChanged, which sets
            // it to true.
            UpdataFtpSetting();
            _isChanged = false;

        }

        /// <summary>
        /// ページ表示終了イベントハンドラ
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 基底クラスのメソッド呼び出し
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // A cancel coming from the base class stops the page leave before anything is checked
            // or stored.
            if (isCanceled)
            {
                return;
            }

            // 必須チェック
            if (CheckRequired() == false)
            {
                // A failed CheckRequired keeps the user on the page; that method has already shown
                // the message and moved focus.
                isCanceled = true;
                return;
            }

            // 現在の値でGUI情報に記憶させる
            DataManager dataManager = DataManager.GetInstance();
            // A fresh object is built from the controls rather than editing the stored one, and
            // then replaces the array entry whole.
            Data.Detail.LoggingForwardSetting loggingForwardSetting = new Data.Detail.LoggingForwardSetting();
            loggingForwardSetting.BTransferEnable = chkTransferEnable.Checked;
            // Convert.ToInt32 is safe to use here only because CheckRequired has passed. That
            // holds when transfer is enabled; when transfer is disabled, RedrawControls has
            // already reset invalid text to 10 and 30.
            loggingForwardSetting.ITimeOut = Convert.ToInt32(txtTimeOut.StringValue);
            loggingForwardSetting.IRetryTime = Convert.ToInt32(txtRetryTime.StringValue);
            loggingForwardSetting.FtpSetting = (Data.Detail.FtpData)m_FtpData.Clone();

            if (rdoLogForwardAlways.Checked == true)
            {
                // Always-forward sets bit 0 and overrides the retry time with 30, whatever the
                // disabled retry box contains.
                loggingForwardSetting.BExtendForwardSetting |= 1;
                loggingForwardSetting.IRetryTime = 30;
            }
            else
            {
                // AND with 2 clears bit 0 and keeps only bit 1; the following block then sets bit
                // 1 (OR 2) or clears it (AND 1). For example, retry plus add-name gives 2, and
                // always-forward without add-name gives 1.
                loggingForwardSetting.BExtendForwardSetting &= 2;
            }
            if (chkAddFileName.Checked == true)
            {
                loggingForwardSetting.BExtendForwardSetting |= 2;
            }
            else
            {
                loggingForwardSetting.BExtendForwardSetting &= 1;
            }

            int settingIndex = _settingControl.SettingIndex;

            // Replaces the array entry and commits through DataManager, the store that EnterPage
            // reads from.
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingForwardSetting = loggingForwardSetting;
            dataManager.Commit();

            // The copy buffer does not survive a page leave, so paste is unavailable until another
            // copy is made.
            m_FtpDataCopyBuf = null;

        }


        #endregion

        #region <メソッド>
        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool CheckRequired()
        {
            // Validation happens only while transfer is enabled; with transfer off this method
            // returns true without checking anything.
            bool isChecked = true;

            if (chkTransferEnable.Checked)
            {
                // タイムアウト時間 必須
                isChecked = ChkTxtBoxRange(txtTimeOut);
                // On a bad timeout the text is rolled back and focus returns to it, and the retry
                // and FTP checks are skipped because isChecked is now false.
                if (!isChecked)
                {
                    txtTimeOut.RollbackText();
                    txtTimeOut.Focus();
                }

                // リトライ時間 必須
                if (isChecked)
                {
                    isChecked = ChkTxtBoxRange(txtRetryTime);
                    if (!isChecked)
                    {
                        txtRetryTime.RollbackText();
                        txtRetryTime.Focus();
                    }
                }

                // FTPサーバー設定 必須
                if (isChecked && m_FtpData.IsDefault())
                {
                    // An FTP entry still at its default values counts as missing. The message is
                    // shown and the grid row for the current setting (fixed rows plus the setting
                    // index) is selected.
                    MessageBox.Show(this, Properties.Resources.FtpSrvNoSettingMsg, Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    grdForwardSetting.Focus();
                    grdForwardSetting.Row = grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex;
                    isChecked = false;
                }


                // ロギングファイル名の出力オプション
                if (chkAddFileName.Checked)
                {
                    // The name-length check depends only on chkAddFileName, not on isChecked, so
                    // it still runs and can show its own message after an earlier check has
                    // failed.
                    string saveFileExample = "";
                    string strFileFormat = "";
                    DataManager dataManager = DataManager.GetInstance();
                    // With FORMAT_NONE the stored example name is used as it is; otherwise an
                    // example is built from the stored format string through
                    // DataManager.GetSaveFileExample.
                    if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData.BFormatSettingEnable == SaveFileSettingType.FORMAT_NONE)
                    {
                        saveFileExample = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrSaveFileExample;
                    }
                    else
                    {
                        strFileFormat = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData.strSaveFileFormat;

                        saveFileExample = DataManager.GetSaveFileExample(SettingType.LOGGING, _settingControl.SettingIndex, strFileFormat, false, false, false);
                    }
                    // The "C_" prefix is counted against the limit. For example, a 47-character
                    // example becomes 49 characters and exceeds the 48-character limit.
                    saveFileExample = "C_" + saveFileExample;

                    int EsyWLen;

                    // The allowed length is 64 characters when the project supports EasySocketW,
                    // otherwise 48.
                    if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                    {
                        // 64文字
                        EsyWLen = 64;
                    }
                    else
                    {
                        // 48文字
                        EsyWLen = 48;
                    }

                    // Esy-Socket(W)が対応しているか
                    if (saveFileExample.Length > EsyWLen)
                    {
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.NG,
                                              (ushort)Ctrl.Common.Log.Facility.NONE,
                                              (ushort)Ctrl.Common.Log.Code.NONE,
                                              Properties.Resources.LoggingUserSaveNameLengthErrMsg);
                        ctrlError.ShowMessageBox();
                        isChecked = false;
                    }

                }
            }

            return isChecked;
        }
        /// <summary>
        /// Validating handler shared by the timeout and retry text boxes. It sets e.Cancel to keep
        /// focus in the box when the text is invalid or out of range, and sets _bleavePage to false
        /// whenever it cancels.
        /// </summary>
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            // Starts as true and goes back to false only on the two failure paths below.
            this._bleavePage = true;

            // 選択順によっては移動先にこのコントロールがないこともあるのにアクティブコントロールがEnabled=falseになっている
            if ((null == this.ActiveControl) && ((LoggingControl_LQCPU)_settingControl).IsCancelBtmFocused((CustomCharTextBox)sender))
            {
                return;
            }

            // No check is made while the parent BaseForm reports that it is changing forms.
            if ((this.ParentForm is BaseForm) && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            // No check is made when focus goes to the transfer checkbox, so the user can turn
            // transfer off without fixing the text first. RedrawControls then resets the values.
            if (this.ActiveControl != this.chkTransferEnable)
            {
                // First runs the text box's own validation with the language manager's messages
                // for invalid, empty and wrong-type input, each shown with the NG icon.
                if (!((CustomTextBox)sender).TextBoxValidating(PluginLanguageManager.GetInstance().NonValidatingText, GuiIconIdType.NG,
                                                 PluginLanguageManager.GetInstance().EmptyValidatingText, GuiIconIdType.NG,
                                                 PluginLanguageManager.GetInstance().NotInTypeValidatingText, GuiIconIdType.NG))
                {
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }
                // Then checks the numeric range. An out-of-range value is rolled back to the text
                // box's earlier text as well as keeping focus there.
                if (!this.ChkTxtBoxRange((CustomTextBox)sender))
                {
                    e.Cancel = true;
                    ((CustomTextBox)sender).RollbackText();
                    this._bleavePage = false;
                }
            }
        }
        /// <summary>
        /// Range check shared by CheckRequired and txt_Validating. A disabled box always passes.
        /// Timeout must be 1 to 30 and retry time 1 to 1440, so "45" fails as a timeout but passes
        /// as a retry time.
        /// </summary>
        private bool ChkTxtBoxRange(CustomTextBox txtBox)
        {
            bool isChecked = true;
            if (txtBox.Enabled)
            {
                int minInt = 1;
                int maxInt = 30;
                // The unit text resource is passed into the range message together with the
                // minimum and maximum.
                string CheckItemName = Properties.Resources.FtpTimeOutUnit;
                if (txtBox == this.txtRetryTime)
                {
                    maxInt = 1440;
                    CheckItemName = Properties.Resources.FtpRetryTimeUnit;
                }

                try
                {
                    // Text that cannot be converted, such as letters or an empty string, throws
                    // here and is reported through the catch below with the box's ItemName.
                    int targetInt = Convert.ToInt32(txtBox.StringValue);
                    if (targetInt < minInt || maxInt < targetInt)
                    {
                        MessageBox.Show(this, string.Format(Properties.Resources.FtpRangeErrMsg,
                                                            minInt, maxInt, CheckItemName),
                                        Properties.Resources.HSDL_UTL_TITLE,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        isChecked = false;
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show(this, string.Format(Properties.Resources.InputInvalidTextErrorMessage, txtBox.ItemName),
                                    Properties.Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    isChecked = false;
                }
            }

            return isChecked;
        }

        /// <summary>
        /// チェック/ラジオボタンが変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Every tracked checkbox, radio and text change passes through here. It redraws for
            // the sender first and then marks the page as changed.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを押した時にコントロールの表示を制御する
        /// </summary>
        /// <param name="sender">操作された側のコントロール</param>
        private void RedrawControls(object sender)
        {
            // Turning transfer on or off enables or disables every dependent control as a group
            // and then refreshes the grid.
            if (sender == this.chkTransferEnable)
            {
                grdForwardSetting.Enabled = chkTransferEnable.Checked;
                btnFtpSetting.Enabled = chkTransferEnable.Checked;
                lblTimeOut.Enabled = chkTransferEnable.Checked;
                lblLogForward.Enabled = chkTransferEnable.Checked;
                lblDestinationList.Enabled = chkTransferEnable.Checked;
                lblListNotes.Enabled = chkTransferEnable.Checked;
                lblTimeOutUnit.Enabled = chkTransferEnable.Checked;
                gpbFailLogForward.Enabled = chkTransferEnable.Checked;
                rdoLogForwardRetry.Enabled = chkTransferEnable.Checked;
                lblLogForwardRetry.Enabled = chkTransferEnable.Checked;
                rdoLogForwardAlways.Enabled= chkTransferEnable.Checked;
                lblLogForwardAlways.Enabled = chkTransferEnable.Checked;
                chkAddFileName.Enabled = chkTransferEnable.Checked;
                lblAddFileName.Enabled = chkTransferEnable.Checked;
                // The retry-time controls are enabled only when transfer is on and the retry radio
                // is selected; choosing always-forward leaves them disabled.
                if (chkTransferEnable.Checked & rdoLogForwardRetry.Checked)
                {
                    lblRetryTime.Enabled = true;
                    txtRetryTime.Enabled = true;
                    lblRetryTimeUnit.Enabled = true;
                }
                else
                {
                    lblRetryTime.Enabled = false;
                    txtRetryTime.Enabled = false;
                    lblRetryTimeUnit.Enabled = false;
                }
                // With transfer off the timeout box is about to be disabled, so a failing or
                // out-of-range value is replaced by 10. This keeps the later conversion in
                // LeavePage working. For example, "0" or "abc" becomes "10".
                if (!chkTransferEnable.Checked)
                {
                    // A nonzero result from the text box's own validation is treated as invalid
                    // input.
                    if (txtTimeOut.TextBoxValidating() != 0)
                    {
                        txtTimeOut.StringValue = string.Format("{0:d}", 10);
                    }
                    else
                    {
                        try
                        {
                            int targetInt = Convert.ToInt32(txtTimeOut.StringValue);
                            if (targetInt < 1 || 30 < targetInt)
                            {
                                txtTimeOut.StringValue = string.Format("{0:d}", 10);
                            }
                        }
                        catch
                        {
                            txtTimeOut.StringValue = string.Format("{0:d}", 10);
                        }
                    }
                }
                // The box is enabled or disabled only after its value has been corrected.
                txtTimeOut.Enabled = chkTransferEnable.Checked;
                // The same reset for the retry time, with a default of 30 and a valid range of 1
                // to 1440.
                if (!chkTransferEnable.Checked)
                {
                    if (txtRetryTime.TextBoxValidating() != 0)
                    {
                        txtRetryTime.StringValue = string.Format("{0:d}", 30);
                    }
                    else
                    {
                        try
                        {
                            int targetInt = Convert.ToInt32(txtRetryTime.StringValue);
                            if (targetInt < 1 || 1440 < targetInt)
                            {
                                txtRetryTime.StringValue = string.Format("{0:d}", 30);
                            }
                        }
                        catch
                        {
                            txtRetryTime.StringValue = string.Format("{0:d}", 30);
                        }
                    }
                }
                UpdataFtpSetting();
            }

            // Either radio can raise this, but only the always-forward radio's events lead here,
            // and they recompute the retry-controls state from the retry radio.
            if (sender == this.rdoLogForwardAlways)
            {
                if (chkTransferEnable.Checked & rdoLogForwardRetry.Checked)
                {
                    lblRetryTime.Enabled = true;
                    txtRetryTime.Enabled = true;
                    lblRetryTimeUnit.Enabled = true;
                }
                else
                {
                    lblRetryTime.Enabled = false;
                    txtRetryTime.Enabled = false;
                    lblRetryTimeUnit.Enabled = false;
                }
            }

            // Rechecks the name length on every toggle of the add-name option, using the same
            // example-name rules as CheckRequired. The "C_" prefix is added only when the box is
            // checked.
            if (sender == this.chkAddFileName)
            {
                string saveFileExample = "";
                DataManager dataManager = DataManager.GetInstance();
                // ロギングファイル保存名称の書式
                string strFileFormat;
                if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData.BFormatSettingEnable == SaveFileSettingType.FORMAT_NONE)
                {
                    saveFileExample = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrSaveFileExample;
                    if (chkAddFileName.Checked)
                    {
                        saveFileExample = "C_" + saveFileExample;
                    }
                }
                else
                {
                    strFileFormat = "";
                    strFileFormat = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData.strSaveFileFormat;
                    saveFileExample = DataManager.GetSaveFileExample(SettingType.LOGGING, _settingControl.SettingIndex, strFileFormat, false, false, false);
                    if (chkAddFileName.Checked)
                    {
                        saveFileExample = "C_" + saveFileExample;
                    }


                }

                int EsyWLen;

                // Uses the same 64 or 48 character limit as in CheckRequired.
                if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                {
                    // 64文字
                    EsyWLen = 64;
                }
                else
                {
                    // 48文字
                    EsyWLen = 48;
                }
                // Esy-Socket(W)が対応しているか
                if (saveFileExample.Length > EsyWLen)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.NG,
                                          (ushort)Ctrl.Common.Log.Facility.NONE,
                                          (ushort)Ctrl.Common.Log.Code.NONE,
                                          Properties.Resources.LoggingUserSaveNameLengthErrMsg);
                    ctrlError.ShowMessageBox();
                    // An over-long name unchecks the option again. That raises CheckedChanged once
                    // more, but the unchecked name is then shorter.
                    chkAddFileName.Checked = false;
                    chkAddFileName.Focus();
                }
            }

            // Selecting always-forward on a project series that does not allow it leaves the radio
            // as it is here. Focus is moved away and then onto the retry radio instead.
            if (sender == this.rdoLogForwardAlways && rdoLogForwardAlways.Checked)
            {
                if (!CheckSelectingExFileForwardSetting())
                {
                    this.Select();                  // イベント抜けてきた時にGUIにフォーカスが戻るため、一度フォーカスを外す
                    this.Focus();
                    rdoLogForwardRetry.Select();
                    return;
                }
            }
            // Checking add-name on a project series that does not allow it unchecks it again and
            // puts focus back on the checkbox.
            if (sender == this.chkAddFileName && chkAddFileName.Checked)
            {
                if (!CheckSelectingAddNameSetting())
                {
                    this.chkAddFileName.Checked = false;
                    this.chkAddFileName.Focus();
                }
            }
        }

        /// <summary>
        /// FlexGridのダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdForwardSetting_DoubleClick(object sender, EventArgs e)
        {
            // ダブルクリックされた場所がこのグリッドの場合
            if (grdForwardSetting.MouseRow == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex)
            {
                // Double-clicking only the row that belongs to the current setting opens the FTP
                // dialog; rows of other settings are for viewing and copying only.
                btnFtpSetting_Click(null, null);
            }
        }

        /// <summary>
        /// FTP設定ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFtpSetting_Click(object sender, EventArgs e)
        {
            // The dialog receives the current working data and setting index. The using block
            // disposes it after it closes, whichever button closed it.
            using (FtpForm_LQCPU ftpForm = new FtpForm_LQCPU(m_FtpData, _settingControl.SettingIndex))
            {
                //FTPサーバーの設定
                if (DialogResult.OK == ftpForm.ShowDialog(this))
                {
                    // Only OK changes anything: the dialog's data is cloned into the working copy,
                    // the grid is refreshed, the copy buffer is cleared, the page is marked
                    // changed and the parent form's toolbar is refreshed.
                    m_FtpData = (Data.Detail.FtpData)ftpForm.Ftpdata.Clone();
                    
                    UpdataFtpSetting();
                    m_FtpDataCopyBuf = null;
                    _isChanged = true;
                    if (this.ParentForm is BaseForm)
                    {
                        ((BaseForm)this.ParentForm).InterfaceShowToolBar();
                    }
                    
                }
            }
        }

        /// <summary>
        /// ロギングGUI情報内のFTPサーバー設定を更新、表示する
        /// </summary>
        private void UpdataFtpSetting()
        {
            // Fills one grid row per logging setting, starting at the first non-fixed row. It
            // stops at whichever comes first, the project's maximum setting count or the grid's
            // row count (11 from the designer).
            DataManager dataManager = DataManager.GetInstance();
            for (int rowStart = grdForwardSetting.Rows.Fixed, settingIndex = 0; settingIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount() && rowStart < grdForwardSetting.Rows.Count; rowStart++, settingIndex++)
            {
                Data.Detail.FtpData ftpData = null;
                // The row number is the grid row formatted to two digits; with one fixed row,
                // setting index 0 shows as "01".
                grdForwardSetting[rowStart, m_iGColNo] = string.Format("{0:D2}", rowStart);
                // Rows of other settings show their stored FTP data and get the "CustomStyle1"
                // style. The current setting's row shows the unsaved m_FtpData instead.
                if (settingIndex != _settingControl.SettingIndex)
                {

                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex] != null)
                    {
                        ftpData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingForwardSetting.FtpSetting;
                    }
                    grdForwardSetting.Rows[rowStart].Style = grdForwardSetting.Styles["CustomStyle1"];
                }
                else
                {
                    ftpData = m_FtpData;
                }

                // A missing setting or FTP data still at defaults gives a blank row.
                if (ftpData != null && !ftpData.IsDefault())
                {
                    grdForwardSetting[rowStart, m_iGColSrv] = ftpData.StrFtpServerName;
                    grdForwardSetting[rowStart, m_iGColUserName] = ftpData.StrLoginUserName;
                    string password = "";
                    // The password is shown as one mask character per character, capped at 32; for
                    // example, a 5-character password shows 5 marks and a 40-character one shows
                    // 32.
                    for (int i = 0; i < ftpData.StrLoginPassword.Length && i < 32; i++)
                    {
                        password = password + Properties.Resources.FtpPassWordChar;
                    }
                    grdForwardSetting[rowStart, m_iGColPass] = password;
                    grdForwardSetting[rowStart, m_iGColDir] = ftpData.StrDirectry;
                    // Any mode other than PASV is shown with the PORT text.
                    grdForwardSetting[rowStart, m_iGColFtpMode] = ((ftpData.FtpModeType == FtpModeType.PASV) ? Properties.Resources.FtpStrModePasv
                                                                                                              : Properties.Resources.FtpStrModePort);
                }
                else
                {
                    // Blanking starts at Cols.Fixed, so fixed columns keep their contents; this
                    // also overwrites the row number written above for that row.
                    for (int colStart = grdForwardSetting.Cols.Fixed; colStart < grdForwardSetting.Cols.Count; colStart++)
                    {
                        grdForwardSetting[rowStart, colStart] = "";
                    }
                }

            }
        }
        /// <summary>
        /// コンテキストメニュー表示時にコンテキストメニューのEnabled項目を設定する
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">アタッチしたイベント</param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // まずこのコントロール内にフォーカスを移動
            grdForwardSetting.Focus();

            // Menu items are enabled using the same checks that guard the handlers themselves, so
            // a disabled item and a blocked call agree.
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();
        }

        /// <summary>
        /// コンテキストメニューのコピーが有効か返します
        /// </summary>
        /// <returns>True:Enabledが有効、False：Enabledが無効</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            bool isEnable = false;
            // Copying requires that the grid has focus and that a data row other than the current
            // setting's row is selected, because copying is done from other settings into this
            // one.
            if (grdForwardSetting.Focused && this.ActiveControl == grdForwardSetting && grdForwardSetting.Row >= grdForwardSetting.Rows.Fixed && grdForwardSetting.Row != grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex)
            {
                isEnable = true;
            }
            return isEnable;
        }

        /// <summary>
        /// コンテキストメニューのペーストが有効か返します
        /// </summary>
        /// <returns>True:Enabledが有効、False：Enabledが無効</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            bool isEnable = false;
            // Pasting works only into the current setting's row, and only after something has been
            // copied.
            if (grdForwardSetting.Focused && this.ActiveControl == grdForwardSetting && grdForwardSetting.Row == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex && m_FtpDataCopyBuf != null)
            {
                isEnable = true;
            }
            return isEnable;
        }

        /// <summary>
        /// コンテキストメニューの削除が有効か返します
        /// </summary>
        /// <returns>True:Enabledが有効、False：Enabledが無効</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            bool isEnable = false;
            // Deleting works only on the current setting's row and only when its FTP data is not
            // already at its defaults.
            if (grdForwardSetting.Focused && this.ActiveControl == grdForwardSetting && grdForwardSetting.Row == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex && m_FtpData != null && !m_FtpData.IsDefault())
            {
                isEnable = true;
            }
            return isEnable;
        }

        /// <summary>
        /// コピー処理を実施する
        /// </summary>
        public override void MenuCopySetting()
        {
            // The toolbar entry points pass null sender and args; the click handlers ignore both
            // and apply their own enable checks again.
            contextMenuCopySetting_Click(null, null);
        }


        /// <summary>
        /// コンテキストメニュー内のコピーを押下したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                DataManager dataManager = DataManager.GetInstance();
                // The setting index is the selected grid row minus the fixed rows, checked against
                // the project's setting count before the array is read.
                int settingIndex = grdForwardSetting.Row - grdForwardSetting.Rows.Fixed;
                if (0 <= settingIndex && settingIndex < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                {
                    // Copying a row with no stored setting buffers a new FtpData, so pasting it
                    // gives default FTP data.
                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex] == null)
                    {
                        m_FtpDataCopyBuf = new Data.Detail.FtpData();
                    }
                    else
                    {
                        m_FtpDataCopyBuf = (Data.Detail.FtpData)dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingForwardSetting.FtpSetting.Clone();
                    }
                }
            }
        }

        /// <summary>
        /// ペースト処理を実施する
        /// </summary>
        public override void MenuPasteSetting()
        {
            contextMenuPasteSetting_Click(null, null);
        }

        /// <summary>
        /// コンテキストメニュー内のペーストを押下したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                DialogResult result = DialogResult.Yes;
                // A confirmation is asked only when the current data is not at its defaults, so
                // pasting into an empty entry happens at once.
                if (!m_FtpData.IsDefault())
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.ConfirmWindow,
                                          (ushort)Ctrl.Common.Log.Facility.NONE,
                                          (ushort)Ctrl.Common.Log.Code.NONE,
                                          Properties.Resources.SummaryPasteOverWriteMsg);

                    result = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
                }
                if (result == DialogResult.Yes)
                {
                    // The buffer is cloned again on paste, so the same buffer can be pasted more
                    // than once.
                    m_FtpData = (Data.Detail.FtpData)m_FtpDataCopyBuf.Clone();
                    UpdataFtpSetting();
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// 削除処理を実施する
        /// </summary>
        public override void MenuDeleteSetting()
        {
            contextMenuDelete_Click(null, null);
        }


        /// <summary>
        /// コンテキストメニュー内の削除を押下したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes No the default answer. On Yes the working copy
            // is reset to a new FtpData, and the grid then shows the row blank.
            if (IsMenuDeleteSettingEnabled())
            {
                //削除すると復旧できないので確認メッセージをはさむ
                if (MessageBox.Show(this,
                                    Properties.Resources.DeleteDataConfirmMessage,
                                    Properties.Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    m_FtpData = new Data.Detail.FtpData();
                    UpdataFtpSetting();
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// 表示コントロールのサイズを再設定する
        /// </summary>
        /// <param name="size">Form全体のサイズ</param>
        public override void SetControlPos(Size size)
        {
            // The control takes the full form size, and the grid is widened so that its left
            // margin is repeated on the right: for a width of 600 and X = 10, the grid becomes 580
            // wide.
            this.Size = size;

            //幅を変更
            Size grdForwardSettingSize = grdForwardSetting.Size;
            grdForwardSettingSize.Width = size.Width - grdForwardSetting.Location.X * 2;
            grdForwardSetting.Size = grdForwardSettingSize;
        }
        /// <summary>
        /// Focus entering or leaving the grid, and row changes within it, each ask the parent
        /// BaseForm to refresh its toolbar, because the copy, paste and delete enable checks depend
        /// on focus and on the selected row.
        /// </summary>
        private void grdForwardSetting_Enter(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        private void grdForwardSetting_Leave(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        private void grdForwardSetting_RowColChange(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }
        /// <summary>
        ///Deleteボタンが押されたら削除する
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">アタッチしたイベント</param>
        private void grdForwardSetting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Delete key goes through the same guarded delete as the context menu,
            // confirmation included.
            if (e.KeyCode == Keys.Delete)
            {
                contextMenuDelete_Click(null, null);
            }
        }

        /// <summary>
        /// 転送失敗時の拡張設定が選択可能か確認する
        /// </summary>
        /// <returns>true:選択可能 false:選択不可</returns>
        private bool CheckSelectingExFileForwardSetting()
        {
            // Called before the always-forward option is accepted. For the FXCPU_QSeries project
            // series it shows an error, sets focus back on the radio and returns false; any other
            // series returns true.
            DataManager dataManager = DataManager.GetInstance();

            if(dataManager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.FXCPU_QSeries)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.NG,
                                  (ushort)Ctrl.Common.Log.Facility.NONE,
                                  (ushort)Ctrl.Common.Log.Code.NONE,
                                  Properties.Resources.ExtendFileForwardSettingErrorMessage);

                ctrlError.ShowMessageBox();
                rdoLogForwardAlways.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The same series check for the add-file-name option, with its own message and focus
        /// returned to the checkbox.
        /// </summary>
        private bool CheckSelectingAddNameSetting()
        {
            DataManager dataManager = DataManager.GetInstance();

            if (dataManager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.FXCPU_QSeries)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.NG,
                                  (ushort)Ctrl.Common.Log.Facility.NONE,
                                  (ushort)Ctrl.Common.Log.Code.NONE,
                                  Properties.Resources.AddNameErrorMessage);

                ctrlError.ShowMessageBox();
                chkAddFileName.Focus();
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion
    }
}
