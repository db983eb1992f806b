/*
 * Edits the forwarding settings of the currently selected logging slot: an enable check box, a
 * connection timeout, a retry time, and FTP data shown in a grid with one row per slot. EnterPage
 * reads the slot's LoggingForwardSetting from the DataManager singleton into the controls and into
 * a cloned working FtpData, m_FtpData. The FTP dialog, paste and delete change only that working
 * copy. LeavePage validates the values, writes a new LoggingForwardSetting back and calls Commit.
 * Grid rows for other slots show their stored FTP data read-only; they can be copied into
 * m_FtpDataCopyBuf and pasted into the page's own row at Rows.Fixed + SettingIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// 転送設定のページコントロール
    /// </summary>
    public class LoggingForwardSettingControl_RCPU : PageControl
    {
        /// <summary>
        /// グリッド列定数 設定１行目
        /// </summary>
        public const int m_iGColNo = 0;
        /// <summary>
        /// グリッド列定数 サーバ名
        /// </summary>
        public const int m_iGColSrv = 1;
        /// <summary>
        /// グリッド列定数 ユーザ名
        /// </summary>
        public const int m_iGColUserName = 2;
        /// <summary>
        /// グリッド列定数 パスワード
        /// </summary>
        public const int m_iGColPass = 3;
        /// <summary>
        /// グリッド列定数 転送先ディレクトリ
        /// </summary>
        public const int m_iGColDir = 4;
        /// <summary>
        /// グリッド列定数 FTPモード
        /// </summary>
        public const int m_iGColFtpMode = 5;

        /// <summary>
        /// Container created with the grid and context menu so they are disposed together in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnFtpSetting;
        private System.Windows.Forms.CheckBox chkTransferEnable;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdForwardSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLoggingTriggerDevice;
        private System.Windows.Forms.Label lblLoggingSaveTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtRetryTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtTimeOut;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRetryTime;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Ftp設定データ
        /// </summary>
        private FtpData m_FtpData;
        /// <summary>
        /// Ftp設定データバッファ
        /// </summary>
        private FtpData m_FtpDataCopyBuf;

        /// <summary cref="Form.Dispose(bool)">
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, and only if the container
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in every case, whether or not components existed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの
        /// 内容をコード エディタで変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingForwardSettingControl_RCPU));
            this.btnFtpSetting = new System.Windows.Forms.Button();
            this.chkTransferEnable = new System.Windows.Forms.CheckBox();
            this.grdForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLoggingTriggerDevice = new System.Windows.Forms.Label();
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.txtRetryTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.txtTimeOut = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblRetryTime = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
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
            this.txtTimeOut.InputKanaFlg = false;
            this.txtTimeOut.IsRequired = true;
            this.txtTimeOut.ItemName = "FTPサーバ接続要求タイムアウト時間";
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.StringValue = "";
            this.txtTimeOut.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblRetryTime);
            this.groupBox1.Controls.Add(this.lblTimeOut);
            this.groupBox1.Controls.Add(this.txtTimeOut);
            this.groupBox1.Controls.Add(this.txtRetryTime);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblRetryTime
            // 
            this.lblRetryTime.AccessibleDescription = null;
            this.lblRetryTime.AccessibleName = null;
            resources.ApplyResources(this.lblRetryTime, "lblRetryTime");
            this.lblRetryTime.Name = "lblRetryTime";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AccessibleDescription = null;
            this.lblTimeOut.AccessibleName = null;
            resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
            this.lblTimeOut.Name = "lblTimeOut";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.CadetBlue;
            this.label3.Name = "label3";
            // 
            // LoggingForwardSettingControl_RCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblLoggingTriggerDevice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkTransferEnable);
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.btnFtpSetting);
            this.Controls.Add(this.grdForwardSetting);
            this.Name = "LoggingForwardSettingControl_RCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary cref="PageControl.PageControl()">
        /// ページコントロールクラスの新しいインスタンスを初期化します。
        /// </summary>
        public LoggingForwardSettingControl_RCPU()
        {
            // Builds the controls and wires the handlers. The grid gets 11 rows, of which
            // UpdataFtpSetting fills at most 10 slot rows.
            InitializeComponent();
        }

        /// <summary cref="PageControl.EnterPage()">
        /// ページに入る際の処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            // The base page runs its entry handling before this page reads its data.
            base.EnterPage();

            // 選択中のトレース管理情報を取得
            DataManager data = DataManager.GetInstance();
            // StartChange is called before the page reads any data; LeavePage later calls Commit
            // after it stores the new setting.
            data.StartChange();
            // SettingIndex selects both the slot in LoggingSettingDataArray and this page's grid
            // row, which is Rows.Fixed + SettingIndex.
            int index = _settingControl.SettingIndex;
            LoggingForwardSetting trans = data.SettingData.LoggingSettingDataArray[index].LoggingForwardSetting;

            // Setting Checked can raise CheckedChanged, and through it DataChanged, which is why
            // _isChanged is reset at the end.
            chkTransferEnable.Checked = trans.BTransferEnable;
            // Called directly because CheckedChanged fires only when the value actually changes,
            // so an unchanged state would otherwise leave the enabled states and the grid stale.
            RedrawControls(chkTransferEnable);

            // "{0:d}" writes the stored integer as plain decimal digits. Setting StringValue can
            // raise TextChanged and so mark the page changed.
            txtTimeOut.StringValue = string.Format("{0:d}", trans.ITimeOut);
            txtRetryTime.StringValue = string.Format("{0:d}", trans.IRetryTime);

            // Cloned so that dialog, paste and delete edits leave the stored setting alone until
            // LeavePage writes it back.
            m_FtpData = (FtpData)trans.FtpSetting.Clone();
            UpdataFtpSetting();

            // Cleared last, because the setters above may have set it through DataChanged although
            // the user has changed nothing yet.
            _isChanged = false;
        }

        /// <summary cref="PageControl.LeavePage()">
        /// ページを離れる際の処理を行います。
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base page already cancelled the move, nothing here is validated or saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // On a failed check, cancelling keeps the user on the page; CheckRequired has already
            // shown a message and moved focus.
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // 選択中のトレース管理情報更新
            DataManager data = DataManager.GetInstance();
            // A new object replaces the array entry rather than editing the stored one in place.
            LoggingForwardSetting myPage = new LoggingForwardSetting();

            myPage.BTransferEnable = chkTransferEnable.Checked;
            // With transfer disabled, CheckRequired skips the range checks. The boxes then hold
            // either the integers loaded in EnterPage or the values RedrawControls reset to 10 and
            // 30 when the box was unchecked.
            myPage.ITimeOut = Convert.ToInt32(txtTimeOut.StringValue);
            myPage.IRetryTime = Convert.ToInt32(txtRetryTime.StringValue);
            // Cloned again so the stored setting and this page's working copy never share one
            // instance.
            myPage.FtpSetting = (FtpData)m_FtpData.Clone();

            int index = _settingControl.SettingIndex;
            data.SettingData.LoggingSettingDataArray[index].LoggingForwardSetting = myPage;

            data.Commit();
            // The copy buffer is cleared, so a copied setting can't be pasted after the page is
            // left.
            m_FtpDataCopyBuf = null;
        }

        /// <summary>
        /// 設定値チェックメソッド
        /// </summary>
        private bool CheckRequired()
        {
            // Checks run only while transfer is enabled, in the order timeout, retry time, FTP
            // server. The first failure stops the later checks and puts focus on the offending
            // control.
            bool ret = true;

            if (chkTransferEnable.Checked)
            {
                ret = ChkTxtBoxRange(txtTimeOut);
                if (!ret)
                {
                    // The failing box's text is rolled back before it gets focus.
                    txtTimeOut.RollbackText();
                    txtTimeOut.Focus();
                }

                if (ret)
                {
                    ret = ChkTxtBoxRange(txtRetryTime);
                    if (!ret)
                    {
                        txtRetryTime.RollbackText();
                        txtRetryTime.Focus();
                    }
                }

                // A default FtpData means no server has been set for this slot, which is not
                // allowed while transfer is enabled.
                if (ret && m_FtpData.IsDefault())
                { 
                    MessageBox.Show(this,
                                    Properties.Resources.FtpSrvNoSettingMsg,
                                    Properties.Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    grdForwardSetting.Focus();
                    // Selects the page's own row; for example, with one fixed row and SettingIndex
                    // 3, row 4 is selected.
                    grdForwardSetting.Row = grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex;

                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// テキストボックスのValidatingイベント処理
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント状態を含んだオブジェクト</param>
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            // The flag starts true and is set false only on a failed check below.
            _bleavePage = true;
            // With no active control and the cancel button of the owning LoggingControl_RCPU
            // focused, validation is skipped so invalid input doesn't block cancelling.
            if (ActiveControl == null
                && ((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused((CustomCharTextBox)sender))
            {
                return;
            }
            // ダイアログが表示された場合は処理しない。
            if (ParentForm is BaseForm
                && ((BaseForm)ParentForm).IsChangeForm())
            {
                return;
            }
            // Moving focus to the check box skips validation, so unchecking transfer, which resets
            // the values, is not blocked by bad text.
            if (ActiveControl != (Control)chkTransferEnable)
            {
                // The format check runs first, with empty messages and NullIcon; the range check
                // follows only if it passes.
                if (!((CustomTextBox)sender).TextBoxValidating("",
                    GuiIconIdType.NullIcon, "", GuiIconIdType.NullIcon, "", GuiIconIdType.NullIcon))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }

                if (!ChkTxtBoxRange((CustomTextBox)sender))
                {
                    // A value out of range is also rolled back, while a format failure leaves the
                    // text as typed.
                    e.Cancel = true;
                    ((CustomTextBox)sender).RollbackText();
                    _bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// 設定チェックメソッド(数値範囲チェック)
        /// </summary>
        private bool ChkTxtBoxRange(CustomTextBox txtBox)
        {
            // A disabled box always passes. Limits are 1 to 30 for the timeout and 1 to 1440 for
            // the retry time. For example, 45 passes as a retry time but fails as a timeout, and
            // the message is formatted with 1, 30 and the timeout unit.
            bool ret = true;

            if (txtBox.Enabled)
            {
                int min = 1;                // FTPタイムアウト時間下限値
                int max = 30;               // FTPタイムアウト時間上限値
                string unit = Properties.Resources.FtpTimeOutUnit;     // FTPタイムアウト時間単位

                if (txtBox == txtRetryTime)
                {
                    max = 1440;
                    unit = Properties.Resources.FtpRetryTimeUnit;      // FTPリトライ時間単位 
                }

                try
                {
                    // Empty, non-numeric or overflowing text throws here and is reported through
                    // the catch below using the box's ItemName.
                    int chkNum = Convert.ToInt32(txtBox.StringValue);

                    if (chkNum < min || max < chkNum)
                    {
                        MessageBox.Show(this,
                                        String.Format(Properties.Resources.FtpRangeErrMsg, min, max, unit),
                                        Properties.Resources.HSDL_UTL_TITLE,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                        ret = false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(this,
                                    String.Format(Properties.Resources.InputInvalidTextErrorMessage, txtBox.ItemName),
                                    Properties.Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 設定データ変更処理
        /// </summary>
        /// <param name="sender">イベントを送信した物件</param>
        /// <param name="e">イベントを含んだオブジェクト</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // Redraws first, so a check-box change can reset values before the page is marked
            // changed.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロール再描画処理
        /// </summary>
        /// <param name="sender">イベントを送信した物件</param>
        private void RedrawControls(object sender)
        {
            // Only the check box changes layout; text-box edits only set _isChanged.
            if (sender == (Control)chkTransferEnable)
            {
                grdForwardSetting.Enabled = chkTransferEnable.Checked;
                btnFtpSetting.Enabled = chkTransferEnable.Checked;
                lblRetryTime.Enabled = chkTransferEnable.Checked;
                lblTimeOut.Enabled = chkTransferEnable.Checked;

                #region FTPサーバ接続要求タイムアウト時間
                // On unchecking, an invalid or out-of-range timeout is replaced with 10 before the
                // box is disabled, because a disabled box can no longer be corrected. For example,
                // "abc" and "45" both become 10, while "20" stays.
                if (!chkTransferEnable.Checked)
                {
                    // A non-zero result from TextBoxValidating() is treated as invalid.
                    if (txtTimeOut.TextBoxValidating() != 0x00)
                    {
                        txtTimeOut.StringValue = string.Format("{0:d}", 10);
                    }
                    else
                    {
                        try
                        {
                            int TimeOut = Convert.ToInt32(txtTimeOut.StringValue);

                            if (TimeOut < 1 || 30 < TimeOut)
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
                txtTimeOut.Enabled = chkTransferEnable.Checked;
                #endregion

                #region ファイル転送リトライ時間
                // Same handling as the timeout, but with the range 1 to 1440 and a default of 30.
                if (!chkTransferEnable.Checked)
                {
                    if (txtRetryTime.TextBoxValidating() != 0x00)
                    {
                        txtRetryTime.StringValue = string.Format("{0:d}", 30);
                    }
                    else
                    {
                        try
                        {
                            int RetryTime = Convert.ToInt32(txtRetryTime.StringValue);
                            if (RetryTime < 1 || 1440 < RetryTime)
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
                txtRetryTime.Enabled = chkTransferEnable.Checked;
                #endregion

                // Refreshes the grid after the enabled states change.
                UpdataFtpSetting();
            }

        }

        /// <summary>
        /// 編集処理を行う行の場合、FTPのセットアップを実行する
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void grdForwardSetting_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click on the page's own row opens the FTP dialog; the other slots'
            // rows stay read-only.
            if (grdForwardSetting.MouseRow == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex)
            {
                // The click handler does not use its arguments, so nulls are passed.
                btnFtpSetting_Click(null, null);
            }
        }

        /// <summary>
        /// FTP詳細設定画面表示処理
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnFtpSetting_Click(object sender, EventArgs e)
        {
            // The dialog receives the working copy and the slot index; using disposes it after it
            // closes.
            using (FtpForm_RCPU form = new FtpForm_RCPU(m_FtpData, _settingControl.SettingIndex))
            {
                DialogResult ret = form.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    // Only OK adopts the dialog's data, as a clone. Cancel leaves m_FtpData
                    // unchanged.
                    m_FtpData = (FtpData)form.Ftpdata.Clone();
                    UpdataFtpSetting();

                    // The copy buffer is cleared after a dialog edit, just as it is on leaving the
                    // page.
                    m_FtpDataCopyBuf = null;

                    _isChanged = true;
                    if (ParentForm is BaseForm)
                    {
                        ((BaseForm)ParentForm).InterfaceShowToolBar();
                    }
                }
            }
        }

        /// <summary>
        /// FTP設定表示処理
        /// </summary>
        private void UpdataFtpSetting()
        {
            // Row i starts at Rows.Fixed while j counts slots 0 to 9, stopping at 10 slots or at
            // the grid's end. The number column is formatted from i, not j; with one fixed row,
            // slot 0 shows "01".
            DataManager data = DataManager.GetInstance();

            for (int i = grdForwardSetting.Rows.Fixed, j = 0;
                        (j < 10) && (i < grdForwardSetting.Rows.Count);
                         i++, j++)
            {
                // グループ(No)
                grdForwardSetting[i, m_iGColNo] = string.Format("{0:D2}", i);

                FtpData ftpData = null;
                // Other slots show their committed data with the CustomStyle1 row style. The
                // page's own row shows m_FtpData, so unsaved edits appear immediately.
                if (j != _settingControl.SettingIndex)
                {
                    // An empty slot leaves ftpData null and the row is blanked below.
                    if (data.SettingData.LoggingSettingDataArray[j] != null)
                    {
                        ftpData = data.SettingData.LoggingSettingDataArray[j].LoggingForwardSetting.FtpSetting;
                    }
                    grdForwardSetting.Rows[i].Style = grdForwardSetting.Styles["CustomStyle1"];
                }
                else
                {
                    ftpData = m_FtpData;
                }

                // A default FtpData is shown as an empty row, the same as a missing slot.
                if (ftpData != null && !ftpData.IsDefault())
                {
                    // サーバ名
                    grdForwardSetting[i, m_iGColSrv] = ftpData.StrFtpServerName;

                    // ユーザ名
                    grdForwardSetting[i, m_iGColUserName] = ftpData.StrLoginUserName;

                    // パスワード
                    string password = "";
                    // The password is shown as one FtpPassWordChar per character, capped at 32. A
                    // 40-character password shows 32 marks, and an empty password shows nothing.
                    for (int pos = 0; (pos < ftpData.StrLoginPassword.Length) && (pos < 32); pos++)
                    {
                        password += Properties.Resources.FtpPassWordChar;
                    }
                    grdForwardSetting[i, m_iGColPass] = password;

                    // 転送先ディレクトリ
                    grdForwardSetting[i, m_iGColDir] = ftpData.StrDirectry;

                    // FTPモード
                    grdForwardSetting[i, m_iGColFtpMode] = (ftpData.FtpModeType == FtpModeType.Pasv ? Properties.Resources.FtpStrModePasv : Properties.Resources.FtpStrModePort);
                }
                else
                {
                    // Clears every column from Cols.Fixed onward, so the number column 0 keeps its
                    // text only when Cols.Fixed is above 0.
                    for (int index = grdForwardSetting.Cols.Fixed; index < grdForwardSetting.Cols.Count; index++)
                    {
                        grdForwardSetting[i, index] = "";
                    }
                }
            }
        }

        #region コンテキストメニュー

        /// <summary>
        /// コンテキストメニューを開くときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus moves to the grid first, because all three enabled checks require the grid to
            // be focused and to be the active control.
            grdForwardSetting.Focus();
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();
        }

        /// <summary>
        /// "設定のコピー"メニューの有効状態を取得
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            bool ret = false;

            // Copying is allowed from any slot row except the page's own.
            if (grdForwardSetting.Focused
                && this.ActiveControl == grdForwardSetting
                && grdForwardSetting.Row >= grdForwardSetting.Rows.Fixed
                && grdForwardSetting.Row != grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
                )
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// "設定の貼り付け"メニューの有効状態を取得
        /// </summary>
        public override bool IsMenuPasteSettingEnabled()
        {
            bool ret = false;

            // Pasting is allowed only onto the page's own row, and only after something has been
            // copied.
            if (grdForwardSetting.Focused
                && this.ActiveControl == grdForwardSetting
                && grdForwardSetting.Row == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
                && m_FtpDataCopyBuf != null
                )
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// "設定の削除"メニューの有効状態を取得
        /// </summary>
        public override bool IsMenuDeleteSettingEnabled()
        {
            bool ret = false;

            // Deleting is allowed only on the page's own row, and only if it holds non-default FTP
            // data.
            if (grdForwardSetting.Focused
                && this.ActiveControl == grdForwardSetting
                && grdForwardSetting.Row == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
                && m_FtpData != null
                && !m_FtpData.IsDefault())
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// "設定のコピー"メニュー押下
        /// </summary>
        public override void MenuCopySetting()
        {
            // The toolbar path reuses the click handler, so it goes through the same enabled
            // check.
            contextMenuCopySetting_Click(null, null);
        }

        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                DataManager data = DataManager.GetInstance();

                // Converts the grid row back to a slot index and accepts only 0 to 9.
                int index = grdForwardSetting.Row - grdForwardSetting.Rows.Fixed;

                if (0 <= index && index < 10)
                {
                    // An empty slot is copied as a new default FtpData, so pasting it clears the
                    // row.
                    if (data.SettingData.LoggingSettingDataArray[index] == null)
                    {
                        m_FtpDataCopyBuf = new FtpData();
                    }
                    else
                    {
                        m_FtpDataCopyBuf = (FtpData)data.SettingData.LoggingSettingDataArray[index].LoggingForwardSetting.FtpSetting.Clone();
                    }
                }
            }
        }

        /// <summary>
        /// "設定の貼り付け"メニュー押下
        /// </summary>
        public override void MenuPasteSetting()
        {
            contextMenuPasteSetting_Click(null, null);
        }

        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                DialogResult dResult = DialogResult.Yes;

                // Overwrite confirmation is asked only when the own row already holds data; an
                // empty row is pasted without asking.
                if (!m_FtpData.IsDefault())
                {
                    CtrlError msg = new CtrlError(GuiIconIdType.Question, 0, 0, Properties.Resources.SummaryPasteOverWriteMsg);
                    dResult = msg.ShowMessageBox(this, MessageBoxButtons.YesNo);
                }

                if (dResult == DialogResult.Yes)
                {
                    // Cloned so the buffer stays unchanged and can be pasted again.
                    m_FtpData = (FtpData)m_FtpDataCopyBuf.Clone();
                    UpdataFtpSetting();
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// "設定の削除"メニュー押下
        /// </summary>
        public override void MenuDeleteSetting()
        {
            contextMenuDelete_Click(null, null);
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // Because of short-circuit evaluation, the confirmation box appears only when delete
            // is enabled. Its default button is No.
            if (IsMenuDeleteSettingEnabled()
                && MessageBox.Show(this,
                                    Properties.Resources.DeleteDataConfirmMessage,
                                    Properties.Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A new default FtpData is what makes the row show as empty and makes
                // CheckRequired demand a server if transfer stays enabled.
                m_FtpData = new FtpData();

                UpdataFtpSetting();
                _isChanged = true;
            }
        }
        #endregion

        /// <summary cref="PageControl.SetControlPos()">
        /// ページ内の各コントロールの位置を調整します。
        /// </summary>
        /// <param name="size">ページの新しいサイズ</param>
        public override void SetControlPos(Size size)
        {
            // Resizes the page and widens the grid so its left and right margins stay equal; for
            // example, width 800 with X at 10 gives 780. The grid's height is unchanged.
            Size newSize = size;
            Size = newSize;

            Size controlSize;
            controlSize = grdForwardSetting.Size;
            controlSize.Width = size.Width - grdForwardSetting.Location.X * 2;
            grdForwardSetting.Size = controlSize;
        }

        /// <summary>
        /// Calls InterfaceShowToolBar on the parent BaseForm, because the copy, paste and delete
        /// states depend on grid focus.
        /// </summary>
        private void grdForwardSetting_Enter(object sender, EventArgs e)
        {
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// Calls it again when the grid loses focus, since all three states then become false.
        /// </summary>
        private void grdForwardSetting_Leave(object sender, EventArgs e)
        {
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// The states also depend on the selected row, so a row change refreshes them too.
        /// </summary>
        private void grdForwardSetting_RowColChange(object sender, EventArgs e)
        {
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        private void grdForwardSetting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Delete key takes the same path as the menu item, including the enabled check and
            // confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                contextMenuDelete_Click(null, null);
            }
        }

    }//class
}//namespace
