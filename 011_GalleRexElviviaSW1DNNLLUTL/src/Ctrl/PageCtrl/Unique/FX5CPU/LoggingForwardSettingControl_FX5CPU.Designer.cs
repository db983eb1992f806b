namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    partial class LoggingForwardSettingControl_FX5CPU
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU.LoggingForwardSettingControl_FX5CPU));
            this.btnFtpSetting = new System.Windows.Forms.Button();
            this.chkTransferEnable = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDestinationList = new System.Windows.Forms.Label();
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.txtTimeOut = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.lblTimeOutUnit = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.lblListNotes = new System.Windows.Forms.Label();
            this.chkDeleteTransferCompleteFileEnable = new System.Windows.Forms.CheckBox();
            this.lblMatchDirectoryConfiguration = new System.Windows.Forms.Label();
            this.lblLogForward = new System.Windows.Forms.Label();
            this.txtRetryTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox();
            this.lblRetryTimeUnit = new System.Windows.Forms.Label();
            this.lblRetryTime = new System.Windows.Forms.Label();
            this.lblLogForwardRetryTime = new System.Windows.Forms.Label();
            this.chkMatchDirectoryConfiguration = new System.Windows.Forms.CheckBox();
            this.lblDeleteTransferCompleteFile = new System.Windows.Forms.Label();
            this.grdForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFtpSetting
            // 
            resources.ApplyResources(this.btnFtpSetting, "btnFtpSetting");
            this.btnFtpSetting.Name = "btnFtpSetting";
            this.btnFtpSetting.UseVisualStyleBackColor = true;
            this.btnFtpSetting.Click += new System.EventHandler(this.btnFtpSetting_Click);
            // 
            // chkTransferEnable
            // 
            resources.ApplyResources(this.chkTransferEnable, "chkTransferEnable");
            this.chkTransferEnable.Name = "chkTransferEnable";
            this.chkTransferEnable.UseVisualStyleBackColor = true;
            this.chkTransferEnable.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator1,
            this.contextMenuDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // lblDestinationList
            // 
            resources.ApplyResources(this.lblDestinationList, "lblDestinationList");
            this.lblDestinationList.Name = "lblDestinationList";
            // 
            // lblLoggingSaveTitle
            // 
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTimeOut, "txtTimeOut");
            this.txtTimeOut.InputKanaFlg = false;
            this.txtTimeOut.IsRequired = true;
            this.txtTimeOut.ItemName = "FTPサーバ接続要求タイムアウト時間";
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.StringValue = "";
            this.txtTimeOut.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // lblTimeOutUnit
            // 
            resources.ApplyResources(this.lblTimeOutUnit, "lblTimeOutUnit");
            this.lblTimeOutUnit.Name = "lblTimeOutUnit";
            // 
            // lblTimeOut
            // 
            resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
            this.lblTimeOut.Name = "lblTimeOut";
            // 
            // lblListNotes
            // 
            resources.ApplyResources(this.lblListNotes, "lblListNotes");
            this.lblListNotes.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblListNotes.Name = "lblListNotes";
            // 
            // chkDeleteTransferCompleteFileEnable
            // 
            resources.ApplyResources(this.chkDeleteTransferCompleteFileEnable, "chkDeleteTransferCompleteFileEnable");
            this.chkDeleteTransferCompleteFileEnable.Name = "chkDeleteTransferCompleteFileEnable";
            this.chkDeleteTransferCompleteFileEnable.UseVisualStyleBackColor = true;
            this.chkDeleteTransferCompleteFileEnable.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMatchDirectoryConfiguration
            // 
            this.lblMatchDirectoryConfiguration.ForeColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.lblMatchDirectoryConfiguration, "lblMatchDirectoryConfiguration");
            this.lblMatchDirectoryConfiguration.Name = "lblMatchDirectoryConfiguration";
            // 
            // lblLogForward
            // 
            resources.ApplyResources(this.lblLogForward, "lblLogForward");
            this.lblLogForward.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLogForward.Name = "lblLogForward";
            // 
            // txtRetryTime
            // 
            this.txtRetryTime.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtRetryTime, "txtRetryTime");
            this.txtRetryTime.InputKanaFlg = false;
            this.txtRetryTime.IsRequired = true;
            this.txtRetryTime.ItemName = "ファイル転送リトライ時間";
            this.txtRetryTime.Name = "txtRetryTime";
            this.txtRetryTime.StringValue = "";
            this.txtRetryTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtRetryTime.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // lblRetryTimeUnit
            // 
            resources.ApplyResources(this.lblRetryTimeUnit, "lblRetryTimeUnit");
            this.lblRetryTimeUnit.Name = "lblRetryTimeUnit";
            // 
            // lblRetryTime
            // 
            resources.ApplyResources(this.lblRetryTime, "lblRetryTime");
            this.lblRetryTime.Name = "lblRetryTime";
            // 
            // lblLogForwardRetryTime
            // 
            resources.ApplyResources(this.lblLogForwardRetryTime, "lblLogForwardRetryTime");
            this.lblLogForwardRetryTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLogForwardRetryTime.Name = "lblLogForwardRetryTime";
            // 
            // chkMatchDirectoryConfiguration
            // 
            resources.ApplyResources(this.chkMatchDirectoryConfiguration, "chkMatchDirectoryConfiguration");
            this.chkMatchDirectoryConfiguration.Name = "chkMatchDirectoryConfiguration";
            this.chkMatchDirectoryConfiguration.UseVisualStyleBackColor = true;
            this.chkMatchDirectoryConfiguration.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDeleteTransferCompleteFile
            // 
            resources.ApplyResources(this.lblDeleteTransferCompleteFile, "lblDeleteTransferCompleteFile");
            this.lblDeleteTransferCompleteFile.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeleteTransferCompleteFile.Name = "lblDeleteTransferCompleteFile";
            // 
            // grdForwardSetting
            // 
            this.grdForwardSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdForwardSetting.AllowEditing = false;
            this.grdForwardSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.grdForwardSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdForwardSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.grdForwardSetting, "grdForwardSetting");
            this.grdForwardSetting.ContextMenuStrip = this.contextMenuStrip1;
            this.grdForwardSetting.ExtendLastCol = true;
            this.grdForwardSetting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdForwardSetting.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdForwardSetting.ItemName = null;
            this.grdForwardSetting.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.grdForwardSetting.Name = "grdForwardSetting";
            this.grdForwardSetting.Rows.Count = 5;
            this.grdForwardSetting.Rows.DefaultSize = 16;
            this.grdForwardSetting.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdForwardSetting.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollBars;
            this.grdForwardSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdForwardSetting.SelectedRows")));
            this.grdForwardSetting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdForwardSetting.ShowCellLabels = true;
            this.grdForwardSetting.StyleInfo = resources.GetString("grdForwardSetting.StyleInfo");
            this.grdForwardSetting.RowColChange += new System.EventHandler(this.grdForwardSetting_RowColChange);
            this.grdForwardSetting.DoubleClick += new System.EventHandler(this.grdForwardSetting_DoubleClick);
            this.grdForwardSetting.Enter += new System.EventHandler(this.grdForwardSetting_Enter);
            this.grdForwardSetting.Leave += new System.EventHandler(this.grdForwardSetting_Leave);
            this.grdForwardSetting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdForwardSetting_PreviewKeyDown);
            // 
            // LoggingForwardSettingControl_FX5CPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdForwardSetting);
            this.Controls.Add(this.lblDeleteTransferCompleteFile);
            this.Controls.Add(this.chkMatchDirectoryConfiguration);
            this.Controls.Add(this.lblLogForwardRetryTime);
            this.Controls.Add(this.lblRetryTimeUnit);
            this.Controls.Add(this.lblRetryTime);
            this.Controls.Add(this.lblListNotes);
            this.Controls.Add(this.lblLogForward);
            this.Controls.Add(this.txtRetryTime);
            this.Controls.Add(this.lblTimeOutUnit);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.lblMatchDirectoryConfiguration);
            this.Controls.Add(this.txtTimeOut);
            this.Controls.Add(this.lblDestinationList);
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.btnFtpSetting);
            this.Controls.Add(this.chkDeleteTransferCompleteFileEnable);
            this.Controls.Add(this.chkTransferEnable);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingForwardSettingControl_FX5CPU";
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFtpSetting;
        private System.Windows.Forms.CheckBox chkTransferEnable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.Label lblDestinationList;
        private System.Windows.Forms.Label lblLoggingSaveTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtTimeOut;
        private System.Windows.Forms.Label lblTimeOutUnit;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.Label lblListNotes;
        private System.Windows.Forms.CheckBox chkDeleteTransferCompleteFileEnable;
        private System.Windows.Forms.Label lblMatchDirectoryConfiguration;
        private System.Windows.Forms.Label lblLogForward;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIpAddressTextBox txtRetryTime;
        private System.Windows.Forms.Label lblRetryTimeUnit;
        private System.Windows.Forms.Label lblRetryTime;
        private System.Windows.Forms.Label lblLogForwardRetryTime;
        private System.Windows.Forms.CheckBox chkMatchDirectoryConfiguration;
        private System.Windows.Forms.Label lblDeleteTransferCompleteFile;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdForwardSetting;
    }
}
