namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    partial class FtpForm_FX5CPU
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpForm_FX5CPU));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDirectry = new System.Windows.Forms.Label();
            this.lblLoginPasswordConfirm = new System.Windows.Forms.Label();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.lblLoginUserName = new System.Windows.Forms.Label();
            this.lblFtpServerName = new System.Windows.Forms.Label();
            this.txtLoginUserName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomUserNameTextBox();
            this.txtLoginPassword = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPasswordTextBox();
            this.txtLoginPasswordConfirm = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPasswordTextBox();
            this.txtDirectry = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDirectoryTextBox();
            this.rdoPort = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoPasv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFtpMode = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.txtPortNumber = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.rdoServerName = new System.Windows.Forms.RadioButton();
            this.txtServerName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomServerNameTextBox();
            this.rdoIPAddress = new System.Windows.Forms.RadioButton();
            this.grdFtpSrv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.customFlexGrid1 = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFtpServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSrv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFlexGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblDirectry
            // 
            resources.ApplyResources(this.lblDirectry, "lblDirectry");
            this.lblDirectry.Name = "lblDirectry";
            // 
            // lblLoginPasswordConfirm
            // 
            resources.ApplyResources(this.lblLoginPasswordConfirm, "lblLoginPasswordConfirm");
            this.lblLoginPasswordConfirm.Name = "lblLoginPasswordConfirm";
            // 
            // lblLoginPassword
            // 
            resources.ApplyResources(this.lblLoginPassword, "lblLoginPassword");
            this.lblLoginPassword.Name = "lblLoginPassword";
            // 
            // lblLoginUserName
            // 
            resources.ApplyResources(this.lblLoginUserName, "lblLoginUserName");
            this.lblLoginUserName.Name = "lblLoginUserName";
            // 
            // lblFtpServerName
            // 
            resources.ApplyResources(this.lblFtpServerName, "lblFtpServerName");
            this.lblFtpServerName.Name = "lblFtpServerName";
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtLoginUserName, "txtLoginUserName");
            this.txtLoginUserName.InputKanaFlg = false;
            this.txtLoginUserName.IsRequired = false;
            this.txtLoginUserName.ItemName = "ログインユーザ";
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtLoginPassword, "txtLoginPassword");
            this.txtLoginPassword.InputKanaFlg = false;
            this.txtLoginPassword.IsRequired = false;
            this.txtLoginPassword.ItemName = null;
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoginPasswordConfirm
            // 
            this.txtLoginPasswordConfirm.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtLoginPasswordConfirm, "txtLoginPasswordConfirm");
            this.txtLoginPasswordConfirm.InputKanaFlg = false;
            this.txtLoginPasswordConfirm.IsRequired = false;
            this.txtLoginPasswordConfirm.ItemName = null;
            this.txtLoginPasswordConfirm.Name = "txtLoginPasswordConfirm";
            this.txtLoginPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDirectry
            // 
            this.txtDirectry.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtDirectry, "txtDirectry");
            this.txtDirectry.InputKanaFlg = false;
            this.txtDirectry.IsRequired = false;
            this.txtDirectry.ItemName = null;
            this.txtDirectry.Name = "txtDirectry";
            this.txtDirectry.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoPort
            // 
            resources.ApplyResources(this.rdoPort, "rdoPort");
            this.rdoPort.BoolValue = false;
            this.rdoPort.Name = "rdoPort";
            this.rdoPort.TabStop = true;
            this.rdoPort.UseVisualStyleBackColor = true;
            this.rdoPort.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoPasv
            // 
            resources.ApplyResources(this.rdoPasv, "rdoPasv");
            this.rdoPasv.BoolValue = false;
            this.rdoPasv.Name = "rdoPasv";
            this.rdoPasv.TabStop = true;
            this.rdoPasv.UseVisualStyleBackColor = true;
            this.rdoPasv.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFtpMode
            // 
            resources.ApplyResources(this.lblFtpMode, "lblFtpMode");
            this.lblFtpMode.Name = "lblFtpMode";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblPortNumber
            // 
            resources.ApplyResources(this.lblPortNumber, "lblPortNumber");
            this.lblPortNumber.Name = "lblPortNumber";
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtPortNumber, "txtPortNumber");
            this.txtPortNumber.InputKanaFlg = false;
            this.txtPortNumber.IntValue = 1;
            this.txtPortNumber.IsRequired = false;
            this.txtPortNumber.ItemName = "ポート番号";
            this.txtPortNumber.Max = 65535;
            this.txtPortNumber.Min = 1;
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.StringValue = "1";
            this.txtPortNumber.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoServerName
            // 
            resources.ApplyResources(this.rdoServerName, "rdoServerName");
            this.rdoServerName.Name = "rdoServerName";
            this.rdoServerName.TabStop = true;
            this.rdoServerName.UseVisualStyleBackColor = true;
            this.rdoServerName.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtServerName
            // 
            this.txtServerName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.InputKanaFlg = false;
            this.txtServerName.IsRequired = false;
            this.txtServerName.ItemName = "ログインユーザ";
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoIPAddress
            // 
            resources.ApplyResources(this.rdoIPAddress, "rdoIPAddress");
            this.rdoIPAddress.Name = "rdoIPAddress";
            this.rdoIPAddress.TabStop = true;
            this.rdoIPAddress.UseVisualStyleBackColor = true;
            this.rdoIPAddress.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grdFtpSrv
            // 
            this.grdFtpSrv.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFtpSrv.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.grdFtpSrv.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFtpSrv.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Inset;
            resources.ApplyResources(this.grdFtpSrv, "grdFtpSrv");
            this.grdFtpSrv.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdFtpSrv.ItemName = "FTPサーバ";
            this.grdFtpSrv.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grdFtpSrv.Name = "grdFtpSrv";
            this.grdFtpSrv.Rows.Count = 1;
            this.grdFtpSrv.Rows.DefaultSize = 19;
            this.grdFtpSrv.Rows.Fixed = 0;
            this.grdFtpSrv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFtpSrv.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtpSrv.SelectedRows")));
            this.grdFtpSrv.ShowCellLabels = true;
            this.grdFtpSrv.StyleInfo = resources.GetString("grdFtpSrv.StyleInfo");
            this.grdFtpSrv.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdFtpSrv.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // customFlexGrid1
            // 
            this.customFlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.customFlexGrid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.customFlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.customFlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Inset;
            resources.ApplyResources(this.customFlexGrid1, "customFlexGrid1");
            this.customFlexGrid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.customFlexGrid1.ItemName = "FTPサーバ";
            this.customFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.customFlexGrid1.Name = "customFlexGrid1";
            this.customFlexGrid1.Rows.Count = 1;
            this.customFlexGrid1.Rows.DefaultSize = 19;
            this.customFlexGrid1.Rows.Fixed = 0;
            this.customFlexGrid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.customFlexGrid1.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("customFlexGrid1.SelectedRows")));
            this.customFlexGrid1.ShowCellLabels = true;
            this.customFlexGrid1.StyleInfo = resources.GetString("customFlexGrid1.StyleInfo");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoIPAddress);
            this.panel1.Controls.Add(this.rdoServerName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblFtpServer
            // 
            this.lblFtpServer.ForeColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.lblFtpServer, "lblFtpServer");
            this.lblFtpServer.Name = "lblFtpServer";
            // 
            // FtpForm_FX5CPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblFtpServer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdFtpSrv);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.txtPortNumber);
            this.Controls.Add(this.lblPortNumber);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblFtpMode);
            this.Controls.Add(this.rdoPasv);
            this.Controls.Add(this.rdoPort);
            this.Controls.Add(this.txtDirectry);
            this.Controls.Add(this.txtLoginPasswordConfirm);
            this.Controls.Add(this.txtLoginPassword);
            this.Controls.Add(this.txtLoginUserName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblDirectry);
            this.Controls.Add(this.lblLoginPasswordConfirm);
            this.Controls.Add(this.lblLoginPassword);
            this.Controls.Add(this.lblLoginUserName);
            this.Controls.Add(this.lblFtpServerName);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtpForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtpForm_FormClosing);
            this.Load += new System.EventHandler(this.FtpForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSrv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFlexGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// FTP続行モードラジオボタン
        /// PORT
        /// </summary>
        private Component.CustomRadioButton rdoPort;

        /// <summary>
        /// FTP続行モードラジオボタン
        /// PASSIVE
        /// </summary>
        private Component.CustomRadioButton rdoPasv;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// ディレクトリ
        /// </summary>
        private System.Windows.Forms.Label lblDirectry;
        /// <summary>
        /// 確認用パスワード
        /// </summary>
        private System.Windows.Forms.Label lblLoginPasswordConfirm;
        /// <summary>
        /// パスワード
        /// </summary>
        private System.Windows.Forms.Label lblLoginPassword;
        /// <summary>
        /// ログインユーザ
        /// </summary>
        private System.Windows.Forms.Label lblLoginUserName;
        /// <summary>
        /// FTPサーバ名
        /// </summary>
        private System.Windows.Forms.Label lblFtpServerName;
        /// <summary>
        /// ユーザ名
        /// </summary>
        private Component.CustomUserNameTextBox txtLoginUserName;
        /// <summary>
        /// パスワード
        /// </summary>
        private Component.CustomPasswordTextBox txtLoginPassword;
        /// <summary>
        /// パスワード(確認用)
        /// </summary>
        private Component.CustomPasswordTextBox txtLoginPasswordConfirm;
        /// <summary>
        /// ディレクトリ
        /// </summary>
        private Component.CustomDirectoryTextBox txtDirectry;
        /// <summary>
        /// FTPモードラベル
        /// </summary>
        private System.Windows.Forms.Label lblFtpMode;
        private System.Windows.Forms.Button btnTest;
        /// <summary>
        /// ポート番号(FTP)
        /// </summary>
        private System.Windows.Forms.Label lblPortNumber;
        /// <summary>
        /// ポート番号(FTP)
        /// </summary>
        private Component.CustomIntegerTextBox txtPortNumber;
        /// <summary>
        /// サーバ名ラジオボタン
        /// </summary>
        private System.Windows.Forms.RadioButton rdoServerName;
        /// <summary>
        /// サーバ名
        /// </summary>
        private Component.CustomServerNameTextBox txtServerName;
        /// <summary>
        /// IpAddressラジオボタン
        /// </summary>
        private System.Windows.Forms.RadioButton rdoIPAddress;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// FTPサーバ詳細Flex
        /// </summary>
        private Component.CustomFlexGrid grdFtpSrv;
        /// <summary>
        /// IP Flex
        /// </summary>
        private Component.CustomFlexGrid customFlexGrid1;
        private System.Windows.Forms.Label lblFtpServer;
    }
}
