/*
 * Edits one FTP server setting (server address, port, login, directory, PORT or passive mode) in a
 * modal dialog and can run a connection test with it. Construction builds the controls and fixed
 * limits, Load copies the FtpData fields into the controls, and closing with OK validates through
 * CheckRequired before GetFtpSettingFromDisp writes the controls back into m_ftpdata, which
 * callers read through Ftpdata. The change handlers set the isChanged flag, and the closing
 * handler reads it so that cancelling after edits asks for confirmation. The test button runs the
 * same validation, calls DataManager.StartUseCab, writes the screen values into m_ftpdata and
 * passes them with the 1-based setting number to the communication layer.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    public partial class FtpForm_FX5CPU : DialogForm
    {
        #region 変数定義

        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// FTP設定情報
        /// </summary>
        private FtpData m_ftpdata;

        /// <summary>
        /// Ftp通信設定番号
        /// </summary>
        private int m_iSettingIndex;


        /// <summary>
        /// Control to return focus to when the user declines to discard edits on cancel;
        /// FtpForm_FormClosing focuses it, selects all its text if it is a CustomTextBox, then sets
        /// it back to null, and skips all of this when it is null.
        /// </summary>
        private Control m_InpuCtrl;
        #endregion

        #region プロパティ

        /// <summary>
        /// FTP設定情報
        /// </summary>
        public FtpData Ftpdata { get { return m_ftpdata; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FtpForm_FX5CPU()
        {
            // The parameterless form keeps the fresh FtpData from InitFtpForm and setting index 0,
            // so Load shows default values and a test sends setting number 1.
            InitFtpForm();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ftpData">FTP設定情報</param>
        public FtpForm_FX5CPU(FtpData ftpData, int iSettingIndex)
        {
            // InitFtpForm must run first: it creates the controls and assigns a new FtpData, which
            // the next line replaces.
            InitFtpForm();
            // The form edits the object returned by Clone rather than the caller's ftpData
            // instance; results reach the caller only through the Ftpdata property. A null ftpData
            // throws NullReferenceException here.
            this.m_ftpdata = (FtpData)ftpData.Clone();
            // Zero-based index; btnTest_Click sends it as m_iSettingIndex + 1, so index 2 is
            // tested as setting 3.
            this.m_iSettingIndex = iSettingIndex;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// FTPサーバ設定フォームの初期化処理を行います。
        /// </summary>
        private void InitFtpForm()
        {
            // Controls exist only after InitializeComponent, so every property set below must
            // follow it.
            InitializeComponent();
            // Default data for the parameterless constructor; the other constructor overwrites it
            // right after this method returns.
            m_ftpdata = new FtpData();


            // These item names replace the literal ItemName values assigned in the designer code.
            txtLoginUserName.ItemName = Resources.FtpFormTxtLoginUserNameItemName;
            txtLoginPassword.ItemName = Resources.FtpFormTxtLoginPasswordItemName;
            txtLoginPasswordConfirm.ItemName = Resources.FtpFormTxtLoginPasswordConfirmItemName;
            txtDirectry.ItemName = Resources.FtpFormTxtDirectryItemName;
            txtPortNumber.ItemName = Resources.FtpFormTxtPortNumber;
            txtServerName.ItemName = Resources.FtpFormTxtServerName;
            // The host-name box and its radio button start disabled with IP mode selected, so the
            // user can only enter an IP address here; Load may still check rdoServerName when the
            // stored data is a host name.
            txtServerName.Enabled = false;
            rdoIPAddress.Checked = true;
            rdoServerName.Enabled = false;
            //文字数制限
            txtLoginUserName.MaxLength = 32;
            txtLoginPassword.MaxLength = 32;
            txtLoginPasswordConfirm.MaxLength = 32;
            txtDirectry.MaxLength = 64;
            //IPアドレス設定
            CustomIpAddressTextBox ipEditor = new CustomIpAddressTextBox();
            // One editor instance is shared by every octet column; MaxLength 3 limits each octet
            // to three digits, so the largest typed value is 999, which grdFtpSrv_ValidateEdit
            // clamps.
            ipEditor.MaxLength = 3;
            ipEditor.ImeMode = ImeMode.Disable;
            ipEditor.Font = grdFtpSrv.Font;
            // The loop starts at Cols.Fixed so that any fixed columns keep their own editor.
            for (int i = grdFtpSrv.Cols.Fixed; i < grdFtpSrv.Cols.Count; i++)
            {
                grdFtpSrv.Cols[i].Editor = ipEditor;
            }
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void FtpForm_Load(object sender, System.EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            //IPアドレスorサーバ名の選択処理
            if (!string.IsNullOrEmpty(m_ftpdata.StrFtpServerName))
            {
                // An empty StrFtpServerName leaves the IP mode set in InitFtpForm and the grid
                // cells untouched.
                if (m_ftpdata.FtpServerType == FtpServerType.IPAdddress)
                {
                    this.rdoIPAddress.Checked = true;
                    // GetIpAry supplies one string per octet; element i goes to row 0, column i of
                    // the grid.
                    string[] IpAry = m_ftpdata.GetIpAry();
                    for (int i = grdFtpSrv.Cols.Fixed; i < grdFtpSrv.Cols.Count; i++)
                    {

                        grdFtpSrv[0, i] = IpAry[i];
                    }
                }
                else
                {
                    this.rdoServerName.Checked = true;
                    this.txtServerName.StringValue = m_ftpdata.StrFtpServerName;
                }
            }

            // Setting these values raises TextChanged and CheckedChanged, which run DataChanged
            // and set isChanged.
            this.txtPortNumber.StringValue = m_ftpdata.IPortNumber.ToString();
            this.txtLoginUserName.StringValue = m_ftpdata.StrLoginUserName;
            this.txtLoginPassword.StringValue = m_ftpdata.StrLoginPassword;
            this.txtLoginPasswordConfirm.StringValue = m_ftpdata.StrLoginPassword;
            this.txtDirectry.StringValue = m_ftpdata.StrDirectry;
            // Both radio buttons come from the one FtpModeType, so at most one is set; a mode that
            // is neither Port nor Passive leaves both clear.
            this.rdoPort.BoolValue = (m_ftpdata.FtpModeType == FtpModeType.Port);
            this.rdoPasv.BoolValue = (m_ftpdata.FtpModeType == FtpModeType.Passive);
            // Passing rdoIPAddress makes RedrawControls re-evaluate the grid's enabled state for
            // the server mode just chosen.
            RedrawControls(this.rdoIPAddress);
            // This reset comes last so that the values loaded above do not count as user edits;
            // without it, cancelling an untouched dialog could ask for confirmation.
            isChanged = false;
        }

        /// <summary>
        /// フォームのクローズ時処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているFormClosedEventArgs</param>
        private void FtpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK path: a validation failure cancels the close and leaves focus on the failing
            // field, and this path then leaves m_ftpdata unchanged.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                //入力チェック
                if (!CheckRequired())
                {
                    //フォォームのクローズを取り消し
                    e.Cancel = true;
                    return;
                }
                // Runs only after CheckRequired passed, so in IP mode the grid holds four checked
                // octets when they are joined.
                GetFtpSettingFromDisp();
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Unchanged data closes without a prompt.
                if (isChanged)
                {
                    //編集内容が保存されていません。
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, 0, 0,
                                                        Resources.DialogCancelConfirmMessage);
                    // Any answer other than Yes keeps the dialog open; Yes lets it close without
                    // writing the screen values into m_ftpdata.
                    if (ctrlError.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        if (m_InpuCtrl != null)
                        {
                            m_InpuCtrl.Focus();
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Select(0, ((CustomTextBox)m_InpuCtrl).Text.Length);
                            }
                            m_InpuCtrl = null;
                        }
                        e.Cancel = true;
                        return;
                    }

                }

            }
        }

        /// <summary>
        /// 画面入力情報をFTPテスト画面への入力パラメータを取得します。
        /// </summary>
        /// <returns></returns>
        private void GetFtpSettingFromDisp()
        {
            //自局への設定
            //サーバ設定
            if (rdoIPAddress.Checked == true)
            {
                //IPAddress                               
                m_ftpdata.FtpServerType = FtpServerType.IPAdddress;
                // Joins the four octet cells of row 0, columns 0 to 3, with dots; each cell is
                // cast to string, so this relies on the cells holding strings.
                m_ftpdata.StrFtpServerName = (string)grdFtpSrv[0, 0] + "."
                      + (string)grdFtpSrv[0, 1] + "."
                      + (string)grdFtpSrv[0, 2] + "."
                      + (string)grdFtpSrv[0, 3];

            }
            else
            {
                //サーバ名
                m_ftpdata.FtpServerType = FtpServerType.HostName;
                // Host-name mode takes the text box value unchanged.
                m_ftpdata.StrFtpServerName = this.txtServerName.StringValue;
            }

            //ポート設定
            m_ftpdata.IPortNumber = this.txtPortNumber.IntValue;
            //アカウント  
            m_ftpdata.StrLoginUserName = this.txtLoginUserName.StringValue;
            //パスワード
            m_ftpdata.StrLoginPassword = this.txtLoginPassword.StringValue;
            //パスワード(確認用)
            m_ftpdata.StrLoginPassword = this.txtLoginPasswordConfirm.StringValue;
            //ディレクトリ
            m_ftpdata.StrDirectry = this.txtDirectry.StringValue;
            //FTPモード(使用モード：ポートモード)
            if (rdoPort.BoolValue == true)
            {
                // Neither branch runs when both radio buttons are clear, which leaves the previous
                // FtpModeType in place; if both were set, Passive would win because it is assigned
                // last.
                m_ftpdata.FtpModeType = FtpModeType.Port;
            }
            //FTPモード(使用モード：パッシブ)
            if (rdoPasv.BoolValue == true)
            {
                m_ftpdata.FtpModeType = FtpModeType.Passive;
            }
        }

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <returns>処理結果。失敗した場合falseを返却する。</returns>
        private bool CheckRequired()
        {
            // Checks run in screen order (server, port, user, password, confirmation, match,
            // directory) and stop at the first failure, which focuses that field and returns
            // false; FtpForm_FormClosing then keeps the dialog open and btnTest_Click skips the
            // test.
            string strValueBeforeCheck;  //チェックの前の値
            //サーバ名/IPAddress            
            if (rdoIPAddress.Checked == true)
            {
                //IPAddressのチェック
                if (!ChkIp())
                {
                    // ChkIp has already moved the grid's current column to the bad octet, so
                    // focusing the grid lands on it.
                    grdFtpSrv.Focus();
                    return false;
                }
            }
            else
            {
                // IsRequired is raised only for this check so that TextBoxValidating rejects an
                // empty value; on failure the previous text is put back and the flag is lowered.
                txtServerName.IsRequired = true;
                string strValueBeforeCheckro = txtServerName.StringValue;
                if (!this.txtServerName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                    "", GuiIconIdType.Error))
                {
                    txtServerName.StringValue = strValueBeforeCheckro;
                    txtServerName.Focus();
                    txtServerName.IsRequired = false;
                    return false;
                }
            }

            //ポート番号
            txtPortNumber.IsRequired = true;

            if (!this.txtPortNumber.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                        "", GuiIconIdType.Error))
            {
                // RollbackText restores the port box's earlier text; the other boxes restore a
                // saved StringValue by hand instead.
                txtPortNumber.RollbackText();
                txtPortNumber.Focus();
                txtPortNumber.IsRequired = false;
                return false;
            }
            try
            {

                // Convert.ToInt32 throws on non-digit text or values beyond Int32, and the catch
                // shows the same range message; for example, "70000" fails the range test below,
                // while "99999999999" throws.
                int iPort = Convert.ToInt32(txtPortNumber.StringValue);
                if (iPort < 0 || 65535 < iPort)
                {
                    MessageBox.Show(this, Resources.FTP_PORTNUMBER_MAXERRMsg,
                                    Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    txtPortNumber.RollbackText();
                    txtPortNumber.Focus();
                    txtPortNumber.IsRequired = false;
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.FTP_PORTNUMBER_MAXERRMsg,
                                Resources.HSDL_UTL_TITLE,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                txtPortNumber.RollbackText();
                txtPortNumber.Focus();
                txtPortNumber.IsRequired = false;
                return false;
            }

            //ログインユーザ
            txtLoginUserName.IsRequired = true;
            // Saved so the original text can be restored after a failed check.
            strValueBeforeCheck = txtLoginUserName.StringValue;
            if (!this.txtLoginUserName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                        "", GuiIconIdType.Error))
            {
                txtLoginUserName.StringValue = strValueBeforeCheck;
                txtLoginUserName.Focus();
                txtLoginUserName.IsRequired = false;
                return false;
            }
            //パスワード
            strValueBeforeCheck = txtLoginPassword.StringValue;
            if (!this.txtLoginPassword.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                        "", GuiIconIdType.Error))
            {
                txtLoginPassword.StringValue = strValueBeforeCheck;
                txtLoginPassword.Focus();
                return false;
            }
            //確認用パスワード
            strValueBeforeCheck = txtLoginPasswordConfirm.StringValue;
            if (!this.txtLoginPasswordConfirm.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                        "", GuiIconIdType.Error))
            {
                txtLoginPasswordConfirm.StringValue = strValueBeforeCheck;
                txtLoginPasswordConfirm.Focus();
                return false;
            }
            //パスワードと確認用パスワードチェック
            if (txtLoginPasswordConfirm.Text != txtLoginPassword.Text)
            {
                MessageBox.Show(this, Resources.FtpPassDisagreementMsg,
                                Resources.HSDL_UTL_TITLE,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                txtLoginPassword.Focus();
                return false;
            }
            //ディレクトリ
            strValueBeforeCheck = txtDirectry.StringValue;
            if (!this.txtDirectry.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                        "", GuiIconIdType.Error))
            {
                txtDirectry.StringValue = strValueBeforeCheck;
                txtDirectry.Focus();
                return false;
            }

            // Runs after TextBoxValidating, so an accepted directory must also pass the
            // leading-separator rule in CheckDirectory.
            if (!CheckDirectory())
            {
                txtDirectry.Focus();
                return false;
            }

            grdFtpSrv.Refresh();
            return true;
        }

        /// <summary>
        /// IPAddressのチェック
        /// </summary>
        /// <returns>チェック結果</returns>                
        private bool ChkIp()
        {
            // Checks the four octet cells in order and stops at the first bad one, setting the
            // grid's current column to it so the user lands on that cell; only one message is
            // shown per call.
            bool bRet = true;
            int[] iIpAry = new int[4];
            string[] strIpAry = { (string)grdFtpSrv[0, 0], (string)grdFtpSrv[0, 1], (string)grdFtpSrv[0, 2], (string)grdFtpSrv[0, 3] };
            for (int i = 0; i < strIpAry.Length; i++)
            {
                // An empty cell is reported as a required-field error that names the FTP server
                // item.
                if (String.IsNullOrEmpty(strIpAry[i]))
                {
                    AppCheckResult chkResult = new DataManagerCheckResult(new DataRequiredError(
                                0, 0, Resources.FtpFormTxtFtpServerNameItemName));
                    chkResult.ShowMessageBox(0, 0);
                    grdFtpSrv.Col = i;
                    bRet = false;
                    break;
                }
                try
                {

                    iIpAry[i] = Convert.ToInt32(strIpAry[i]);
                    // The first octet may be 0 to 223 and the others 0 to 255; for example, 224 in
                    // column 0 shows the range message with 0 and 223.
                    int iHigh = 255;
                    if (i == 0)
                    {
                        iHigh = 223;
                    }
                    if (iIpAry[i] < 0 || iHigh < iIpAry[i])
                    {
                        MessageBox.Show(this, string.Format(Resources.FtpOutOfRangeMsg, 0, iHigh, ""),
                                        Resources.HSDL_UTL_TITLE,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        grdFtpSrv.Col = i;
                        bRet = false;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Non-numeric text, or text beyond Int32, ends up here with the invalid-input
                    // message naming the grid.
                    MessageBox.Show(this, string.Format(Resources.InputInvalidTextErrorMessage, grdFtpSrv.ItemName),
                                     Resources.HSDL_UTL_TITLE,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                    grdFtpSrv.Col = i;
                    bRet = false;
                    break;
                }

            }
            if (bRet)
            {
                // [0.0.0.0];IPv4で0.0.0.0はアドレス無指定・特定用途に使われるアドレスのため入力不可
                if (iIpAry[0] == 0 && iIpAry[1] == 0 && iIpAry[2] == 0 && iIpAry[3] == 0)
                {
                    MessageBox.Show(this, Resources.FtpIpAdrssOutOfRangeMsg,
                                    Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    grdFtpSrv.Col = 0;
                    bRet = false;
                    // [223.255.255.255]は入力不可
                }
                else if (iIpAry[0] == 223 && iIpAry[1] == 255 && iIpAry[2] == 255 && iIpAry[3] == 255)
                {
                    MessageBox.Show(this, Resources.FtpIpAdrssOutOfRangeMsg,
                                    Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    grdFtpSrv.Col = 0;
                    bRet = false;
                }
            }
            return bRet;
        }
        public bool CheckDirectory()
        {
            bool bRet = true;

            // The pattern requires the value to begin with a slash or a backslash: "/data" passes
            // and "data" fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txtDirectry.StringValue, "^[/\\\\].*$"))
            {
                System.Windows.Forms.MessageBox.Show(this,
                    Resources.DirectoryCheckErrorMessage,
                    Resources.MessageBoxCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                bRet = false;
            }
            return bRet;
        }
        #endregion




        #region イベントハンドラ

        /// <summary>
        /// セル変更後に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているRowColEventArgs</param>
        private void grdFtpSrv_CellChanged(object sender, RowColEventArgs e)
        {
            // Handles grid cell edits the same way DataChanged handles other inputs: run the
            // redraw check and mark the form as changed.
            RedrawControls(sender);
            isChanged = true;
        }
        /// <summary>
        /// データ変更時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Every input's change event in the designer points here, so any edit, including
            // values set by Load, marks the form as changed.
            RedrawControls(sender);
            isChanged = true;
        }
        /// <summary>
        /// 表示内容を再描画する
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        private void RedrawControls(object sender)
        {
            // Only the two server-type radio buttons affect the layout; other senders change
            // nothing. The grid is enabled only in IP-address mode.
            if (sender == rdoIPAddress || sender == rdoServerName)
            {
                if (this.rdoIPAddress.Checked)
                {
                    // IPAddressFlex有効
                    grdFtpSrv.Enabled = true;
                }
                else
                {
                    grdFtpSrv.Enabled = false;
                    // IPAddressFlex無効
                }

            }
        }
        /// <summary>
        /// テストボタン押下
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">EventArgs のインスタンス。</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Validation comes first so that no test starts with incomplete input; the
            // confirmation defaults to No (Button2).
            if (CheckRequired())
            {
                if (MessageBox.Show(this, Resources.FtpTestConfirmMsg,
                                Resources.MessageBoxCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Starts as a non-success code and is overwritten by StartUseCab.
                    UInt32 uirc = CDZClientlibErr.DNaviZERO_ERR;
                    DataManager dataManager = DataManager.GetInstance();

                    // CABが使用可能ならLOCKをかけ、使用不可ならエラー表示する
                    uirc = dataManager.StartUseCab();
                    // StartUseCab must succeed before any communication; otherwise the navi error
                    // is shown and nothing else runs.
                    if (CDZClientlibErr.DZCLILIB_SUCCESS == uirc)
                    {
                        using (CtrlProgressDlg ctrlProgressDlg = new CtrlProgressDlg())
                        {
                            ctrlProgressDlg.Title = Resources.MessageBoxCaption;
                            ctrlProgressDlg.Message = Resources.FtpTestProgressMsg;
                            ctrlProgressDlg.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                            ctrlProgressDlg.Show(this, false, false);
                            bool isShow = false;
                            try
                            {
                                // A false result is treated as a user cancel, which skips
                                // ExecForwardTest and also skips closing the progress dialog in
                                // the finally block.
                                isShow = DZClientlibCommunication.ChkUnitFtpFunc(this, ctrlProgressDlg);
                                if (!isShow)
                                {
                                    uirc = CDZClientlibErr.DNaviZERO_USERCANCEL;
                                }
                                if (CDZClientlibErr.DZCLILIB_SUCCESS == uirc)
                                {
                                    //FTPサーバ設定パラメータに画面入力の値をセット
                                    GetFtpSettingFromDisp();
                                    // The screen values are written into m_ftpdata before the
                                    // test, so after a test m_ftpdata holds them even if the
                                    // dialog is later cancelled; the zero-based setting index is
                                    // sent 1-based as a ushort.
                                    uirc = DZClientlibCommunication.ExecForwardTest(
                                        (ushort)(m_iSettingIndex + 1), m_ftpdata);
                                }
                            }
                            finally
                            {
                                if (isShow)
                                {
                                    ctrlProgressDlg.Close();
                                    ctrlProgressDlg.Dispose();
                                }

                            }
                        }
                        // Repaints and refocuses the form once the progress dialog is gone, before
                        // any result message is shown.
                        this.Refresh();
                        this.Focus();
                        // 接続テスト成功
                        if (CDZClientlibErr.DZCLILIB_SUCCESS == uirc)
                        {
                            MessageBox.Show(this, Resources.FtpTestSucceedMsg,
                                                 Resources.HSDL_UTL_TITLE,
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Asterisk);
                        }
                        // 接続テストのキャンセルの場合、後続処理を行わない
                        else if (CDZClientlibErr.DNaviZERO_USERCANCEL == uirc)
                        {
                            //キャンセルは何もしない。
                        }
                        else
                        {
                            // ナビエラーによるエラーメッセージ表示
                            UInt32 errCode = DataManager.GetInstance().GetNaviErrorCode();
                            // エラーコードの上位2バイトが0x010Aの場合は
                            // エラーコードを指定してエラー画面を表示する。
                            UInt32 naviError = errCode & 0xFFFF0000;
                            // Only errors whose upper 16 bits equal 0x010A get the detailed form;
                            // the low 16 bits are shown as four hex digits with an H suffix, so
                            // errCode 0x010A00AB gives "00ABH".
                            if (0x010A0000 == naviError)
                            {
                                //先頭のゼロを埋めて表示
                                string strErrorCode = string.Format("{0:X4}H", errCode & 0x0000FFFF);

                                OnlineLoggingOperationErrorForm errForm = new OnlineLoggingOperationErrorForm();
                                // Help text is chosen by CPU family from the project data, checked
                                // in this order, with the QnU text as the fallback.
                                if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                                {
                                    errForm.setter(strErrorCode, Resources.CPUErrHelp);
                                }
                                else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                                {
                                    errForm.setter(strErrorCode, Resources.CPUErrHelp2_RCPU);
                                }
                                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                                {
                                  errForm.setter(strErrorCode, Resources.CPUErrHelp2_FX5CPU);
                                }
                                else if (dataManager.ProjectData.ProjectFileData.IsLHCPU())
                                {
                                    errForm.setter(strErrorCode, Resources.CPUErrHelp2_LHCPU);
                                }
                                else
                                {
                                    errForm.setter(strErrorCode, Resources.CPUErrHelp2_QnUCPU);
                                }
                                errForm.SetLayoutForFtpForm();

                                // Modal, so the test button handler returns only after the error
                                // form is closed.
                                errForm.ShowDialog();
                            }
                            else
                            {
                                // ナビエラーの表示
                                DataManager.GetInstance().ShowNaviErrorMessage();
                            }
                        }
                    }
                    else
                    {
                        // ナビエラーの表示
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                }

            }

        }

        /// <summary>
        /// セル値変更時のIP範囲チェック
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているValidateEditEventArgs</param>
        private void grdFtpSrv_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // The cast expects each column's editor to be the CustomIpAddressTextBox set in
            // InitFtpForm; a column with no editor yields null and is skipped.
            CustomIpAddressTextBox ipEditor = (CustomIpAddressTextBox)(grdFtpSrv.Cols[e.Col].Editor);
            if (ipEditor != null)
            {
                //単項目チェック結果が失敗の場合
                if (!ipEditor.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error,
                                                    "", GuiIconIdType.Error))
                {
                    // Setting Cancel rejects the edit that failed the single-field check.
                    e.Cancel = true;
                }
                //単項目チェック結果が成功の場合
                else
                {

                    string strVal = ipEditor.StringValue;
                    if (!String.IsNullOrEmpty(strVal))
                    {
                        // The value is clamped to 0 to 255, and to 223 in column 0: "300" becomes
                        // "255" in columns 1 to 3 and "223" in column 0.
                        int iInt = 0;
                        try
                        {
                            // Text that Convert.ToInt16 cannot parse leaves iInt at 0, so that
                            // text is stored as "0".
                            iInt = Convert.ToInt16(strVal, 10);
                        }
                        catch (Exception)
                        {
                        }
                        //値が範囲の下限を下回る場合、下限にする
                        if (iInt < 0)
                        {
                            iInt = 0;
                        }
                        //値が範囲の上限を上回る場合、上限にする
                        if (iInt > 255)
                        {
                            iInt = 255;
                        }
                        //IPAddress1フィールドで範囲の上限を上回る場合、223にする
                        if (e.Col == 0 && iInt > 223)
                        {
                            iInt = 223;
                        }
                        //補正後の値を設定する
                        ipEditor.StringValue = string.Format("{0:d}", iInt);
                    }

                }
            }

        }

        /// <summary>
        /// Delete押下時にカーソルが存在するセルの値を消去
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているPreviewKeyDownEventArgs</param>
        private void grdFtpSrv_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete clears the current column's cell in row 0, the only row the designer
                // gives this grid.
                grdFtpSrv[0, grdFtpSrv.Col] = "";
            }
        }
        #endregion
    }
}
