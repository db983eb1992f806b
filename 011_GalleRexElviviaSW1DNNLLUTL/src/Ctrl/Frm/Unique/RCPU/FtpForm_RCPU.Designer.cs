using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU専用FTPダイアログ
    /// </summary>
    public class FtpForm_RCPU : DialogForm
    {
        /// <summary>
        /// FTP最大ポート番号
        /// </summary>
        private const int MAX_FTP_PORT_NUMBER = 65535;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblDirectry;
        private System.Windows.Forms.Label lblLoginPasswordConfirm;
        private System.Windows.Forms.Label lblLoginPassword;
        private System.Windows.Forms.Label lblLoginUserName;
        private System.Windows.Forms.Label lblFtpServerName;
        private CustomUserNameTextBox txtLoginUserName;
        private CustomPasswordTextBox txtLoginPassword;
        private CustomPasswordTextBox txtLoginPasswordConfirm;
        private CustomDirectoryTextBox txtDirectry;
        private CustomRadioButton rdoPort;
        private CustomRadioButton rdoPasv;
        private System.Windows.Forms.Label lblFtpMode;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblPortNumber;
        private CustomIntegerTextBox txtPortNumber;
        private System.Windows.Forms.RadioButton rdoServerName;
        private CustomServerNameTextBox txtServerName;
        private System.Windows.Forms.RadioButton rdoIPAddress;
        private CustomFlexGrid grdFtpSrv;
        private CustomFlexGrid customFlexGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFtpServer;

        /// <summary>
        /// 値変更フラグ
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// FTP設定クラス
        /// </summary>
        FtpData m_ftpdata;

        /// <summary>
        /// 設定番号
        /// </summary>
        private int m_iSettingIndex;

        /// <summary>
        /// 前回入力フォーカス
        /// </summary>
        private Control m_InpuCtrl = null;

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">マネージとアンマネージの両方のリソースを破棄する場合はtrue、マネージリソースのみを破棄する場合はfalseを指定してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpForm_RCPU));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDirectry = new System.Windows.Forms.Label();
            this.lblLoginPasswordConfirm = new System.Windows.Forms.Label();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.lblLoginUserName = new System.Windows.Forms.Label();
            this.lblFtpServerName = new System.Windows.Forms.Label();
            this.txtLoginUserName = new CustomUserNameTextBox();
            this.txtLoginPassword = new CustomPasswordTextBox();
            this.txtLoginPasswordConfirm = new CustomPasswordTextBox();
            this.txtDirectry = new CustomDirectoryTextBox();
            this.rdoPort = new CustomRadioButton(this.components);
            this.rdoPasv = new CustomRadioButton(this.components);
            this.lblFtpMode = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.txtPortNumber = new CustomIntegerTextBox();
            this.rdoServerName = new System.Windows.Forms.RadioButton();
            this.txtServerName = new CustomServerNameTextBox();
            this.rdoIPAddress = new System.Windows.Forms.RadioButton();
            this.grdFtpSrv = new CustomFlexGrid(this.components);
            this.customFlexGrid1 = new CustomFlexGrid(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFtpServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSrv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFlexGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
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
            this.grdFtpSrv.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            this.grdFtpSrv.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFtpSrv.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle3D;
            resources.ApplyResources(this.grdFtpSrv, "grdFtpSrv");
            this.grdFtpSrv.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.grdFtpSrv.ItemName = "FTPサーバ";
            this.grdFtpSrv.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grdFtpSrv.Name = "grdFtpSrv";
            this.grdFtpSrv.Rows.Count = 1;
            this.grdFtpSrv.Rows.DefaultSize = 19;
            this.grdFtpSrv.Rows.Fixed = 0;
            this.grdFtpSrv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFtpSrv.SelectedRows = ((List<int>)(resources.GetObject("grdFtpSrv.SelectedRows")));
            this.grdFtpSrv.ShowCellLabels = true;
            this.grdFtpSrv.StyleInfo = resources.GetString("grdFtpSrv.StyleInfo");
            this.grdFtpSrv.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdFtpSrv.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // customFlexGrid1
            // 
            this.customFlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.customFlexGrid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            this.customFlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.customFlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle3D;
            resources.ApplyResources(this.customFlexGrid1, "customFlexGrid1");
            this.customFlexGrid1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.customFlexGrid1.ItemName = "FTPサーバ";
            this.customFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.customFlexGrid1.Name = "customFlexGrid1";
            this.customFlexGrid1.Rows.Count = 1;
            this.customFlexGrid1.Rows.DefaultSize = 19;
            this.customFlexGrid1.Rows.Fixed = 0;
            this.customFlexGrid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.customFlexGrid1.SelectedRows = ((List<int>)(resources.GetObject("customFlexGrid1.SelectedRows")));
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
            // FtpForm_RCPU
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
            this.Name = "FtpForm_RCPU";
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
        /// FTPデータプロパティ
        /// </summary>
        public FtpData Ftpdata
        {
            get { return m_ftpdata; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FtpForm_RCPU()
            : base()
        {
            InitFtpForm();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ftpData">FTPデータ</param>
        /// <param name="iSettingIndex">設定番号</param>
        public FtpForm_RCPU(FtpData ftpData, int iSettingIndex)
            : base()
        {
            InitFtpForm();
            this.m_ftpdata = (FtpData)ftpData.Clone();
            this.m_iSettingIndex = iSettingIndex;
        }

        /// <summary>
        /// FTPダイアログの初期化
        /// </summary>
        private void InitFtpForm()
        {
            // デザイナー サポートに必要なメソッドです。
            InitializeComponent();

            // FTP設定変数を初期化
            m_ftpdata = new FtpData();

            // 入力チェック用プロパティ設定
            txtLoginUserName.ItemName = Properties.Resources.FtpFormTxtLoginUserNameItemName;
            txtLoginPassword.ItemName = Properties.Resources.FtpFormTxtLoginPasswordItemName;
            txtLoginPasswordConfirm.ItemName = Properties.Resources.FtpFormTxtLoginPasswordConfirmItemName;
            txtDirectry.ItemName = Properties.Resources.FtpFormTxtDirectryItemName;
            txtPortNumber.ItemName = Properties.Resources.FtpFormTxtPortNumber;
            txtServerName.ItemName = Properties.Resources.FtpFormTxtServerName;

            rdoIPAddress.Checked = true;

            // 各コントロールの文字数制限
            this.txtLoginUserName.MaxLength = 32;
            this.txtLoginPassword.MaxLength = 32;
            this.txtLoginPasswordConfirm.MaxLength = 32;
            this.txtDirectry.MaxLength = 64;
            // FTPサーバ名グリッド文字数制限
            CustomIpAddressTextBox textbox = new CustomIpAddressTextBox();
            textbox.MaxLength = 3;
            textbox.ImeMode = ImeMode.Disable;
            textbox.Font = grdFtpSrv.Font;
            for (int col = grdFtpSrv.Cols.Fixed; col < grdFtpSrv.Cols.Count; col++)
            {
                grdFtpSrv.Cols[col].Editor = textbox;
            }
        }

        /// <summary>
        /// ダイアログの表示時に呼ばれる
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void FtpForm_Load(object sender, EventArgs e)
        {
            DataManager dataMG = DataManager.GetInstance();

            if (!string.IsNullOrEmpty(m_ftpdata.StrFtpServerName))
            {
                if (m_ftpdata.FtpServerType == FtpServerType.IPAddress)
                {
                    rdoIPAddress.Checked = true;
                    string[] strWkAry = m_ftpdata.GetIpAry();
                    for (int i = this.grdFtpSrv.Cols.Fixed; i < this.grdFtpSrv.Cols.Count; i++)
                    {
                        grdFtpSrv[0, i] = strWkAry[i];
                    }
                }
                else
                {
                    rdoServerName.Checked = true;
                    txtServerName.StringValue = m_ftpdata.StrFtpServerName;
                }
            }
            txtPortNumber.StringValue = m_ftpdata.IPortNumber.ToString();
            txtLoginUserName.StringValue = m_ftpdata.StrLoginUserName;
            txtLoginPassword.StringValue = m_ftpdata.StrLoginPassword;
            txtLoginPasswordConfirm.StringValue = m_ftpdata.StrLoginPassword;
            txtDirectry.StringValue = m_ftpdata.StrDirectry;
            rdoPort.BoolValue = m_ftpdata.FtpModeType == FtpModeType.PORT;
            rdoPasv.BoolValue = m_ftpdata.FtpModeType == FtpModeType.PASV;

            //IPアドレスとサーバ名の入力欄を更新
            RedrawControls(rdoIPAddress);

            //値変更のフラグをOFFにする
            isChanged = false;
        }

        /// <summary>
        /// ダイアログを閉じる時に呼ばれる
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void FtpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 入力チェック
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                GetFtpSettingFromDisp();
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                if (isChanged)
                {
                    //「変更を破棄しますか？」
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, 0, 0, Properties.Resources.DialogCancelConfirmMessage);
                    if (ctrlError.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        if (m_InpuCtrl != null)
                        {
                            // 入力フォーカス移動
                            m_InpuCtrl.Focus();

                            // テキストを選択状態にする
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Select(0, ((CustomTextBox)m_InpuCtrl).Text.Length);
                            }

                            m_InpuCtrl = null;
                        }

                        e.Cancel = true;
                    }
                }
            }
        }

        #region メソッド

        /// <summary>
        /// FTP設定取得
        /// </summary>
        private void GetFtpSettingFromDisp()
        {
            // IPアドレス
            if (rdoIPAddress.Checked)
            {
                m_ftpdata.FtpServerType = FtpServerType.IPAddress;
                m_ftpdata.StrFtpServerName = (string)grdFtpSrv[0, 0] + "." + (string)grdFtpSrv[0, 1] + "." + (string)grdFtpSrv[0, 2] + "." + (string)grdFtpSrv[0, 3];
            }
            else    // サーバー名
            {
                m_ftpdata.FtpServerType = FtpServerType.ServerName;
                m_ftpdata.StrFtpServerName = txtServerName.StringValue;
            }
            m_ftpdata.IPortNumber = txtPortNumber.IntValue;
            m_ftpdata.StrLoginUserName = txtLoginUserName.StringValue;
            m_ftpdata.StrLoginPassword = txtLoginPassword.StringValue;
            m_ftpdata.StrLoginPassword = txtLoginPasswordConfirm.StringValue;
            m_ftpdata.StrDirectry = txtDirectry.StringValue;
            if (rdoPort.BoolValue)
            {
                m_ftpdata.FtpModeType = FtpModeType.PORT;
            }
            if (rdoPasv.BoolValue)
            {
                m_ftpdata.FtpModeType = FtpModeType.PASV;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力が妥当な場合はtrue</returns>
        private bool CheckRequired()
        {
            string oldValue;

            #region IPアドレス存在チェック

            if (rdoIPAddress.Checked)
            {
                if (!ChkIp())
                {
                    // グリッドへフォーカス設定
                    grdFtpSrv.Focus();
                    return false;
                }
            }
            else
            {
                txtServerName.IsRequired = true;
                // 入力チェック & 入力フォーカス状態のテキストを変更する  
                oldValue = txtServerName.StringValue;
                if (!txtServerName.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
                {
                    txtServerName.StringValue = oldValue;
                    txtServerName.Focus();
                    txtServerName.IsRequired = false;
                    return false;
                }
            }
            #endregion

            // ポート番号存在チェック
            txtPortNumber.IsRequired = true;
            // 入力チェック & 入力フォーカス状態のテキストを変更する  
            if (!txtPortNumber.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                // RollbackTextで頭出しされるので値は戻さない
                txtPortNumber.RollbackText();
                txtPortNumber.Focus();
                txtPortNumber.IsRequired = false;
                return false;
            }

            // ポート番号チェック
            try
            {
                int iPort = Convert.ToInt32(txtPortNumber.StringValue);
                if (iPort < 0 || iPort > MAX_FTP_PORT_NUMBER)
                {
                    MessageBox.Show(this,
                        Properties.Resources.FTP_PORTNUMBER_MAXERRMsg,
                        Properties.Resources.HSDL_UTL_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // RollbackTextで頭出しされるので値は戻さない
                    txtPortNumber.RollbackText();
                    txtPortNumber.Focus();
                    txtPortNumber.IsRequired = false;
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this,
                    Properties.Resources.FTP_PORTNUMBER_MAXERRMsg,
                    Properties.Resources.HSDL_UTL_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // RollbackTextで頭出しされるので値は戻さない
                txtPortNumber.RollbackText();
                txtPortNumber.Focus();
                txtPortNumber.IsRequired = false;
                return false;
            }

            #region ログインユーザ名存在チェック

            // 入力必須属性設定
            txtLoginUserName.IsRequired = true;
            // 入力チェック & 入力フォーカス状態のテキストを変更する  
            oldValue = txtLoginUserName.StringValue;
            if (!txtLoginUserName.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                txtLoginUserName.StringValue = oldValue;
                txtLoginUserName.Focus();
                txtLoginUserName.IsRequired = false;
                return false;
            }
            #endregion

            #region ログインパスワードチェック

            // 入力チェック & 入力フォーカス状態のテキストを変更する  
            oldValue = txtLoginPassword.StringValue;
            if (!txtLoginPassword.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                txtLoginPassword.StringValue = oldValue;
                txtLoginPassword.Focus();
                return false;
            }

            // 入力チェック & 入力フォーカス状態のテキストを変更する  
            oldValue = txtLoginPasswordConfirm.StringValue;
            if (!txtLoginPasswordConfirm.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                txtLoginPasswordConfirm.StringValue = oldValue;
                txtLoginPasswordConfirm.Focus();
                return false;
            }

            //パスワード比較
            if (txtLoginPasswordConfirm.Text != txtLoginPassword.Text)
            {
                MessageBox.Show(this,
                         Properties.Resources.FtpPassDisagreementMsg,
                         Properties.Resources.HSDL_UTL_TITLE,
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtLoginPassword.Focus();
                return false;
            }
            #endregion

            #region ディレクトリ存在チェック

            // 入力チェック & 入力フォーカス状態のテキストを変更する  
            oldValue = txtDirectry.StringValue;
            if (!txtDirectry.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                txtDirectry.StringValue = oldValue;
                txtDirectry.Focus();
                return false;
            }
            #endregion

            #region ディレクトリ形式チェック

            if (!CheckDirectory())
            {
                txtDirectry.Focus();
                return false;
            }
            #endregion

            //IPアドレスにEnterやTabを押した時に画面の表示が消えるようになったため、Refreshする
            grdFtpSrv.Refresh();

            return true;
        }
        #endregion

        /// <summary>
        /// IP検査
        /// </summary>
        /// <returns>妥当な場合はtrue</returns>
        /// <remarks>
        /// 機　能：ダイアログ入力によるIPアドレス妥当性検査。
        /// 引　数：{なし}
        /// 戻り値：true 妥当
        /// 　　　　false 妥当でない
        /// </remarks>
        private bool ChkIp()
        {
            bool bWk = true;
            int[] iIpWk = new int[4];
            string[] strTxtIp = { (string)grdFtpSrv[0, 0], (string)grdFtpSrv[0, 1], (string)grdFtpSrv[0, 2], (string)grdFtpSrv[0, 3] };

            for (int i = 0; i < strTxtIp.Length; i++)
            {
                int range = 255;

                //レンジチェック
                if (string.IsNullOrEmpty(strTxtIp[i]))
                {
                    AppCheckResult result = new DataManagerCheckResult(
                        new DataRequiredError(0, 0, Properties.Resources.FtpFormTxtFtpServerNameItemName));
                    result.ShowMessageBox(0, 0);

                    // エラーコントロールにフォーカスを当てる
                    this.grdFtpSrv.Col = i;
                    bWk = false;
                    break;
                }

                // IPアドレス数値に変換出来ない場合は、エラー
                try
                {
                    iIpWk[i] = Convert.ToInt32(strTxtIp[i]);

                    if (i == 0)
                    {
                        range = 223;
                    }
                    if (iIpWk[i] < 0 || iIpWk[i] > range)
                    {
                        MessageBox.Show(this, string.Format(Properties.Resources.FtpOutOfRangeMsg, 0, range, ""), Properties.Resources.HSDL_UTL_TITLE,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        //エラーコントロールにフォーカスを当てる
                        this.grdFtpSrv.Col = i;
                        bWk = false;
                        break;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(this, string.Format(Properties.Resources.InputInvalidTextErrorMessage
                        , this.grdFtpSrv.ItemName), Properties.Resources.HSDL_UTL_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    //エラーコントロールにフォーカスを当てる
                    this.grdFtpSrv.Col = i;
                    bWk = false;
                    break;
                }
            }

            //０．０．０．０、２２３．２５５．２５５．２５５はエラー
            if (bWk)
            {
                if ((iIpWk[0] == 0 && iIpWk[1] == 0 && iIpWk[2] == 0 && iIpWk[3] == 0) ||
                    (iIpWk[0] == 223 && iIpWk[1] == 255 && iIpWk[2] == 255 && iIpWk[3] == 255))
                {
                    MessageBox.Show(this,
                    Properties.Resources.FtpIpAdrssOutOfRangeMsg,
                    Properties.Resources.HSDL_UTL_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    //エラーコントロールにフォーカスを当てる
                    this.grdFtpSrv.Col = 0;
                    bWk = false;
                }
            }

            return bWk;
        }

        /// <summary>
        /// ディレクトリ形式検査
        /// </summary>
        /// <returns>ディレクトリ文字の先頭が「/」か「\」の場合はtrue</returns>
        /// <remarks>
        /// 機　能：ディレクトリ文字の先頭に「/」か「\」になっているか
        /// 引　数：{なし}
        /// 戻り値：ディレクトリ文字の先頭に「/」か「\」と一致した場合は、true
        /// 違う場合は、false
        /// </remarks>
        public bool CheckDirectory()
        {
            bool bWk = true;
            string strTxtIp = txtDirectry.StringValue;

            // 入力ファイル名指定が絶対パスの場合ＯＫ
            if (!Regex.IsMatch(strTxtIp, @"^[/\\].*$"))
            {
                MessageBox.Show(this, Properties.Resources.DirectoryCheckErrorMessage, Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                bWk = false;
            }
            return bWk;
        }

        /// <summary>
        /// グリッドの値変更時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">RowColEventArgs</param>
        private void grdFtpSrv_CellChanged(object sender, RowColEventArgs e)
        {
            RedrawControls(sender);
                    
            isChanged = true;
        }

        /// <summary>
        /// データ変更時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            RedrawControls(sender);

            isChanged = true;
        }

        /// <summary>
        /// サーバー名、IPアドレスコントロールを再描画する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        private void RedrawControls(object sender)
        {
            if (sender == rdoIPAddress || sender == rdoServerName)
            {
                //IPアドレスを有効
                if (rdoIPAddress.Checked)
                {
                    grdFtpSrv.Enabled = true;
                    txtServerName.Enabled = false;
                }
                else
                {
                    grdFtpSrv.Enabled = false;
                    txtServerName.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 疎通確認
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // FTPの疎通確認に先だって入力チェック
            if (!CheckRequired())
            {
                return;
            }
            if (System.Windows.Forms.DialogResult.No == MessageBox.Show(this, Properties.Resources.FtpTestConfirmMsg,
                            Properties.Resources.MessageBoxCaption, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            uint uiRet = CDZClientlibErr.DNaviZERO_ERR;
            DataManager dataMG = DataManager.GetInstance();
            uiRet = dataMG.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS == uiRet)
            {
                using (CtrlProgressDlg progressDlg = new CtrlProgressDlg())
                {
                    progressDlg.Title = Properties.Resources.MessageBoxCaption;
                    progressDlg.Message = Properties.Resources.FtpTestProgressMsg;
                    progressDlg.Style = ProgressBarStyle.Marquee;
                    progressDlg.Show(this, false, false);
                    bool bOpenProgressDlg = false;
                    try
                    {
                        bOpenProgressDlg = DZClientlibCommunication.ChkUnitFtpFunc(this, progressDlg);
                        if (bOpenProgressDlg == false)
                        {
                            uiRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                        }

                        if (CDZClientlibErr.DZCLILIB_SUCCESS == uiRet)
                        {
                            //グリッドに入力されたデータを反映する。
                            GetFtpSettingFromDisp();
                            uiRet = DZClientlibCommunication.ExecForwardTest((ushort)(m_iSettingIndex + 1), m_ftpdata);
                        }

                    }
                    finally
                    {
                        if (bOpenProgressDlg)
                        {
                            progressDlg.Close();
                            progressDlg.Dispose();
                        }
                    }
                }

                this.Refresh();

                // メッセージボックスによってメインフォームがBehindになることへの対策
                this.Focus();
                if (CDZClientlibErr.DZCLILIB_SUCCESS == uiRet)
                {
                    MessageBox.Show(this,
                        Properties.Resources.FtpTestSucceedMsg,
                        Properties.Resources.HSDL_UTL_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (CDZClientlibErr.DNaviZERO_USERCANCEL == uiRet)
                {
                    // キャンセル
                }
                else
                {
                    uint ulError = DataManager.GetInstance().GetNaviErrorCode();
                    if (0x04300000 == (ulError & 0xffff0000))
                    {
                        string errCode = String.Format("{0:X4}H", (ulError & 0x0000ffff));
                        OnlineLoggingOperationErrorForm dialog = new OnlineLoggingOperationErrorForm();
                        if (dataMG.ProjectData.ProjectFileData.IsLCPU())
                        {
                            dialog.setter(errCode, Properties.Resources.CPUErrHelp);
                        }
                        else if (dataMG.ProjectData.ProjectFileData.IsRCPU())
                        {
                            dialog.setter(errCode, Properties.Resources.CPUErrHelp2_RCPU);
                        }
                        // FX5CPUのとき
                        else if (dataMG.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            dialog.setter(errCode, Properties.Resources.CPUErrHelp2_FX5CPU);
                        }
                        // QnUCPUのとき
                        else
                        {
                            dialog.setter(errCode, Properties.Resources.CPUErrHelp2_QnUCPU);
                        }
                        dialog.SetLayoutForFtpForm();
                        dialog.ShowDialog();
                    }
                    else
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                }
            }
            else
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
            }
        }

        /// <summary>
        /// グリッドの入力時バリデーション
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ValidateEditEventArgs</param>
        private void grdFtpSrv_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            CustomIpAddressTextBox editor = (CustomIpAddressTextBox)grdFtpSrv.Cols[e.Col].Editor;
            if (editor == null) { return; }

            // 数値入力チェック
            if (!editor.TextBoxValidating("", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation, "", GuiIconIdType.Exclamation))
            {
                e.Cancel = true;
                return;
            }

            // 入力した数値を調整する
            string wk = editor.StringValue;

            if (!string.IsNullOrEmpty(wk))
            {
                //数値に変換し値を調整
                int iWk = 0;
                try
                {
                    iWk = Convert.ToInt16(wk, 10);
                }
                catch (System.Exception) { }

                //レンジ外のときレンジ内へ入力を調整
                if (iWk < 0) iWk = 0;
                if (iWk > 255) iWk = 255;
                if (e.Col == 0)
                {
                    if (iWk > 223) iWk = 223;
                }

                // 文字列に戻して調整結果設定
                editor.StringValue = string.Format("{0:d}", iWk);
            }
        }

        /// <summary>
        /// グリッドプレビューキーダウン
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">PreviewKeyDownEventArgs</param>
        private void grdFtpSrv_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                //選択行のデータクリア
                case Keys.Delete:
                    //Deleteキー押下　選択行データ削除
                    grdFtpSrv[0, grdFtpSrv.Col] = "";
                    break;
            }
        }
    }
}
