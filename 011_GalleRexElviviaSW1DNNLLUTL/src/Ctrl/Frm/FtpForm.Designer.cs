namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    partial class FtpForm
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpForm));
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
            this.grdFtpSrv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSrv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblDirectry
            // 
            this.lblDirectry.AccessibleDescription = null;
            this.lblDirectry.AccessibleName = null;
            resources.ApplyResources(this.lblDirectry, "lblDirectry");
            this.lblDirectry.Name = "lblDirectry";
            // 
            // lblLoginPasswordConfirm
            // 
            this.lblLoginPasswordConfirm.AccessibleDescription = null;
            this.lblLoginPasswordConfirm.AccessibleName = null;
            resources.ApplyResources(this.lblLoginPasswordConfirm, "lblLoginPasswordConfirm");
            this.lblLoginPasswordConfirm.Name = "lblLoginPasswordConfirm";
            // 
            // lblLoginPassword
            // 
            this.lblLoginPassword.AccessibleDescription = null;
            this.lblLoginPassword.AccessibleName = null;
            resources.ApplyResources(this.lblLoginPassword, "lblLoginPassword");
            this.lblLoginPassword.Name = "lblLoginPassword";
            // 
            // lblLoginUserName
            // 
            this.lblLoginUserName.AccessibleDescription = null;
            this.lblLoginUserName.AccessibleName = null;
            resources.ApplyResources(this.lblLoginUserName, "lblLoginUserName");
            this.lblLoginUserName.Name = "lblLoginUserName";
            // 
            // lblFtpServerName
            // 
            this.lblFtpServerName.AccessibleDescription = null;
            this.lblFtpServerName.AccessibleName = null;
            resources.ApplyResources(this.lblFtpServerName, "lblFtpServerName");
            this.lblFtpServerName.Name = "lblFtpServerName";
            // 
            // txtLoginUserName
            // 
            this.txtLoginUserName.AccessibleDescription = null;
            this.txtLoginUserName.AccessibleName = null;
            resources.ApplyResources(this.txtLoginUserName, "txtLoginUserName");
            this.txtLoginUserName.BackgroundImage = null;
            this.txtLoginUserName.InputKanaFlg = false;
            this.txtLoginUserName.IsRequired = false;
            this.txtLoginUserName.ItemName = "ログインユーザ";
            this.txtLoginUserName.Name = "txtLoginUserName";
            this.txtLoginUserName.StringValue = "";
            this.txtLoginUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.AccessibleDescription = null;
            this.txtLoginPassword.AccessibleName = null;
            resources.ApplyResources(this.txtLoginPassword, "txtLoginPassword");
            this.txtLoginPassword.BackgroundImage = null;
            this.txtLoginPassword.InputKanaFlg = false;
            this.txtLoginPassword.IsRequired = false;
            this.txtLoginPassword.ItemName = null;
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.StringValue = "";
            this.txtLoginPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtLoginPasswordConfirm
            // 
            this.txtLoginPasswordConfirm.AccessibleDescription = null;
            this.txtLoginPasswordConfirm.AccessibleName = null;
            resources.ApplyResources(this.txtLoginPasswordConfirm, "txtLoginPasswordConfirm");
            this.txtLoginPasswordConfirm.BackgroundImage = null;
            this.txtLoginPasswordConfirm.InputKanaFlg = false;
            this.txtLoginPasswordConfirm.IsRequired = false;
            this.txtLoginPasswordConfirm.ItemName = null;
            this.txtLoginPasswordConfirm.Name = "txtLoginPasswordConfirm";
            this.txtLoginPasswordConfirm.StringValue = "";
            this.txtLoginPasswordConfirm.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtDirectry
            // 
            this.txtDirectry.AccessibleDescription = null;
            this.txtDirectry.AccessibleName = null;
            resources.ApplyResources(this.txtDirectry, "txtDirectry");
            this.txtDirectry.BackgroundImage = null;
            this.txtDirectry.InputKanaFlg = false;
            this.txtDirectry.IsRequired = false;
            this.txtDirectry.ItemName = null;
            this.txtDirectry.Name = "txtDirectry";
            this.txtDirectry.StringValue = "";
            this.txtDirectry.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoPort
            // 
            this.rdoPort.AccessibleDescription = null;
            this.rdoPort.AccessibleName = null;
            resources.ApplyResources(this.rdoPort, "rdoPort");
            this.rdoPort.BackgroundImage = null;
            this.rdoPort.BoolValue = false;
            this.rdoPort.Name = "rdoPort";
            this.rdoPort.TabStop = true;
            this.rdoPort.UseVisualStyleBackColor = true;
            this.rdoPort.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoPasv
            // 
            this.rdoPasv.AccessibleDescription = null;
            this.rdoPasv.AccessibleName = null;
            resources.ApplyResources(this.rdoPasv, "rdoPasv");
            this.rdoPasv.BackgroundImage = null;
            this.rdoPasv.BoolValue = false;
            this.rdoPasv.Name = "rdoPasv";
            this.rdoPasv.TabStop = true;
            this.rdoPasv.UseVisualStyleBackColor = true;
            this.rdoPasv.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFtpMode
            // 
            this.lblFtpMode.AccessibleDescription = null;
            this.lblFtpMode.AccessibleName = null;
            resources.ApplyResources(this.lblFtpMode, "lblFtpMode");
            this.lblFtpMode.Name = "lblFtpMode";
            // 
            // btnTest
            // 
            this.btnTest.AccessibleDescription = null;
            this.btnTest.AccessibleName = null;
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.BackgroundImage = null;
            this.btnTest.Font = null;
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grdFtpSrv
            // 
            this.grdFtpSrv.AccessibleDescription = null;
            this.grdFtpSrv.AccessibleName = null;
            this.grdFtpSrv.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFtpSrv.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdFtpSrv.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdFtpSrv, "grdFtpSrv");
            this.grdFtpSrv.BackgroundImage = null;
            this.grdFtpSrv.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            this.grdFtpSrv.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdFtpSrv.ItemName = "FTPサーバ";
            this.grdFtpSrv.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grdFtpSrv.Name = "grdFtpSrv";
            this.grdFtpSrv.Rows.Count = 1;
            this.grdFtpSrv.Rows.DefaultSize = 16;
            this.grdFtpSrv.Rows.Fixed = 0;
            this.grdFtpSrv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFtpSrv.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtpSrv.SelectedRows")));
            this.grdFtpSrv.ShowCellLabels = true;
            this.grdFtpSrv.StyleInfo = resources.GetString("grdFtpSrv.StyleInfo");
            // 
            // FtpForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.grdFtpSrv);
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
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FtpForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtpForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSrv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblDirectry;
        private System.Windows.Forms.Label lblLoginPasswordConfirm;
        private System.Windows.Forms.Label lblLoginPassword;
        private System.Windows.Forms.Label lblLoginUserName;
        private System.Windows.Forms.Label lblFtpServerName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomUserNameTextBox txtLoginUserName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPasswordTextBox txtLoginPassword;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPasswordTextBox txtLoginPasswordConfirm;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDirectoryTextBox txtDirectry;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoPort;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoPasv;
        private System.Windows.Forms.Label lblFtpMode;
        private System.Windows.Forms.Button btnTest;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdFtpSrv;
    }
}
