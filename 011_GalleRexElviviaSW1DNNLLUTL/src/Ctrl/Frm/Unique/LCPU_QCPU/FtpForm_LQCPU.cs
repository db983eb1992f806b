/*
 * Runs a modal dialog that edits one FtpData record: an IPv4 server address typed into four cells
 * of a one-row grid, a login user, a password entered twice, a directory, and a Port or Pasv
 * transfer mode. FtpForm_Load copies the record into the controls, and the input handlers mark the
 * form as changed. On OK, CheckRequired validates the fields in a fixed order, then
 * GetFtpSettingFromDisp writes the controls back into m_ftpdata, which the caller reads through
 * Ftpdata. The test button runs the same validation, connects through DataManager and
 * DZClientlibCommunication, sends the displayed settings in a forward test and reports the result
 * or a device error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using System.Text.RegularExpressions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    public partial class FtpForm_LQCPU : Ctrl.Frm.Common.DialogForm
    {
        /// <summary>
        /// Set by every change handler and read on Cancel to decide whether to ask before
        /// discarding edits; FtpForm_Load resets it after filling the controls.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Record edited by the dialog; the controls are loaded from it and written back into it
        /// only after validation passes.
        /// </summary>
        private FtpData m_ftpdata;
        public FtpData Ftpdata
        {
            get { return m_ftpdata; }
        }

        /// <summary>
        /// Zero-based setting number from the caller; the FTP test sends it one-based.
        /// </summary>
        private int m_iSettingIndex = 0;
        /// <summary>
        /// Control that gets focus and a full text selection when the user declines to cancel; it
        /// is cleared after that use.
        /// </summary>
        private Control m_InpuCtrl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FtpForm_LQCPU()
        {
            InitFtpForm();
        }

        public FtpForm_LQCPU(FtpData ftpData , int iSettingIndex)
        {
            // InitFtpForm must run first because it assigns a new empty FtpData, which would
            // otherwise replace the record passed in.
            InitFtpForm();
            this.m_ftpdata = (FtpData)ftpData.Clone();
            this.m_iSettingIndex = iSettingIndex;
        }

        private void InitFtpForm()
        {
            InitializeComponent();
            this.m_ftpdata = new FtpData();

            this.txtLoginUserName.ItemName = Properties.Resources.FtpFormTxtLoginUserNameItemName;
            this.txtLoginPassword.ItemName = Properties.Resources.FtpFormTxtLoginPasswordItemName;
            this.txtLoginPasswordConfirm.ItemName = Properties.Resources.FtpFormTxtLoginPasswordConfirmItemName;
            this.txtDirectry.ItemName = Properties.Resources.FtpFormTxtDirectryItemName;

            this.txtLoginUserName.MaxLength = 32;
            this.txtLoginPassword.MaxLength = 32;
            this.txtLoginPasswordConfirm.MaxLength = 32;
            this.txtDirectry.MaxLength = 64;

            // One shared editor serves every grid column, and three characters is enough for one
            // octet such as "255".
            CustomIpAddressTextBox editBox = new CustomIpAddressTextBox();
            editBox.MaxLength = 3;
            editBox.ImeMode = ImeMode.Disable;
            editBox.Font = grdFtpSrv.Font;

            // Starts at Cols.Fixed so that any fixed header columns keep the grid's default
            // editor.
            for (int Col = grdFtpSrv.Cols.Fixed; Col < grdFtpSrv.Cols.Count; ++Col)
            {
                grdFtpSrv.Cols[Col].Editor = editBox;
            }
}

        private void FtpForm_Load(object sender, EventArgs e)
        {
            DataManager manager = DataManager.GetInstance();

            // An empty server name leaves the address cells blank; otherwise GetIpAry's pieces
            // fill the columns by index.
            if (!string.IsNullOrEmpty(m_ftpdata.StrFtpServerName))
            {
                string[] iparry = m_ftpdata.GetIpAry();
                for (int i = grdFtpSrv.Cols.Fixed; i < grdFtpSrv.Cols.Count; ++i)
                {
                    grdFtpSrv[0, i] = iparry[i];
                }
            }

            txtLoginUserName.StringValue = m_ftpdata.StrLoginUserName;
            txtLoginPassword.StringValue = m_ftpdata.StrLoginPassword;
            txtLoginPasswordConfirm.StringValue = m_ftpdata.StrLoginPassword;
            txtDirectry.StringValue = m_ftpdata.StrDirectry;
            // If the stored mode is neither Port nor Pasv, both buttons start unchecked.
            rdoPort.BoolValue = (m_ftpdata.FtpModeType == FtpModeType.Port) ? true : false;
            rdoPasv.BoolValue = (m_ftpdata.FtpModeType == FtpModeType.Pasv) ? true : false;

            RedrawControls(null);
            // Setting the control values above fires TextChanged and CheckedChanged into
            // DataChanged, so the flag is cleared last to mean only user edits.
            this.isChanged = false;
        }


        private void FtpForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // DialogResult comes from the OK and Cancel buttons' DialogResult properties; setting
            // e.Cancel keeps the dialog open with the input intact.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                GetFtpSettingFromDisp();
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Closing without edits needs no confirmation.
                if (isChanged)
                {
                    CtrlError cancelConfirm
                        = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.DialogCancelConfirmMessage);
                    // Any answer other than Yes keeps the form open.
                    if (cancelConfirm.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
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
                    }
                }
            }
            return;

        }

        private void GetFtpSettingFromDisp()
        {
            m_ftpdata.StrFtpServerName = grdFtpSrv[0, 0] + "." + grdFtpSrv[0, 1] + "." + grdFtpSrv[0, 2] + "." + grdFtpSrv[0, 3];

            m_ftpdata.StrLoginUserName = txtLoginUserName.StringValue;
            m_ftpdata.StrLoginPassword = txtLoginPassword.StringValue;
            m_ftpdata.StrLoginPassword = txtLoginPasswordConfirm.StringValue;

            m_ftpdata.StrDirectry = txtDirectry.StringValue;

            // When neither button is checked, FtpModeType keeps the value it was loaded with.
            if (rdoPort.BoolValue == true)
            {
                m_ftpdata.FtpModeType = FtpModeType.Port;
            }
            if (rdoPasv.BoolValue == true)
            {
                m_ftpdata.FtpModeType = FtpModeType.Pasv;
            }            
        }

        private bool CheckRequired()
        {

            // Checks run in the order of the fields on screen and stop at the first failure,
            // focusing that field so only one message is shown.
            if (!ChkIp())
            {
                grdFtpSrv.Focus();
                return false;
            }

            // The user name is made required only for this check, so that leaving the box empty
            // fails validation.
            this.txtLoginUserName.IsRequired = true;
            string buf = this.txtLoginUserName.StringValue;
            // The text is saved before validation and written back on failure, which keeps the
            // entry as typed for the user to correct.
            if (!this.txtLoginUserName.TextBoxValidating())
            {
                this.txtLoginUserName.StringValue = buf;
                this.txtLoginUserName.Focus();
                this.txtLoginUserName.IsRequired = false;
                return false;
            }

            buf = this.txtLoginPassword.StringValue;
            if (!this.txtLoginPassword.TextBoxValidating())
            {
                this.txtLoginPassword.StringValue = buf;
                this.txtLoginPassword.Focus();
                return false;
            }

            buf = this.txtLoginPasswordConfirm.StringValue;
            if (!this.txtLoginPasswordConfirm.TextBoxValidating())
            {
                this.txtLoginPasswordConfirm.StringValue = buf;
                this.txtLoginPasswordConfirm.Focus();
               
                return false;
            }

            // Compares the raw Text of both boxes; on a mismatch focus returns to the first
            // password box.
            if (this.txtLoginPasswordConfirm.Text != this.txtLoginPassword.Text)
            {
                MessageBox.Show(this, Properties.Resources.FtpPassDisagreementMsg, 
                    Properties.Resources.HSDL_UTL_TITLE, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                this.txtLoginPassword.Focus();
                return false;
            }

            buf = this.txtDirectry.StringValue;
            if (!this.txtDirectry.TextBoxValidating())
            {
                this.txtDirectry.StringValue = buf;
                this.txtDirectry.Focus();

                return false;
            }

            // Runs only after the directory box has passed its own validation.
            if (!CheckDirectory())
            {
                this.txtDirectry.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// IPアドレスの妥当性チェック
        /// </summary>
        private bool ChkIp()
        {
            bool bRet = true;

            int[] iparry = new int[4];

            // Upper limit for each octet: the first octet may not exceed 223, the others 255.
            string[] iprangearry = { "223", "255", "255", "255" };

            string[] ipstrarry = new string[]{(string)grdFtpSrv[0,0],
                                              (string)grdFtpSrv[0,1],
                                              (string)grdFtpSrv[0,2],
                                              (string)grdFtpSrv[0,3]};

            // 入力チェック&index文字列->int配列へ
            for (int i = 0; i < ipstrarry.Length; ++i)
            {
                string strChk = ipstrarry[i];

                // 未入力チェック
                if (string.IsNullOrEmpty(strChk))
                {
                    // An empty cell reports the server name as a missing required item and moves
                    // the grid to that column.
                    AppCheckResult res 
                        = new DataManagerCheckResult(new DataRequiredError(0, 0, Properties.Resources.FtpFormTxtFtpServerNameItemName));
                    res.ShowMessageBox();

                    grdFtpSrv.Col = i;
                    bRet = false;
                    break;
                }
                else
                {
                    try
                    {
                        // Text that is not a number, or that overflows Int32, throws and falls
                        // into the catch below with an invalid-input message.
                        iparry[i] = System.Convert.ToInt32(strChk);

                        int Maxvalue = (int)Int32.Parse(iprangearry[i]);

                        // IPアドレス数値範囲チェック
                        if (iparry[i] < 0 || Maxvalue < iparry[i])
                        {
                            MessageBox.Show(this, String.Format(Properties.Resources.FtpOutOfRangeMsg, 0, Maxvalue, ""),
                                Properties.Resources.HSDL_UTL_TITLE,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                            grdFtpSrv.Col = i;
                            bRet = false;

                            break;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, String.Format(Properties.Resources.InputInvalidTextErrorMessage, grdFtpSrv.ItemName),
                            Properties.Resources.HSDL_UTL_TITLE,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        grdFtpSrv.Col = i;
                        bRet = false;

                        break;
                    }
                }

            }

            if (bRet == true)
            {
                if (((iparry[0] == 0) && (iparry[1] == 0) && (iparry[2] == 0) && (iparry[3] == 0)) ||
                    ((iparry[0] == 223) && (iparry[1] == 255) && (iparry[2] == 255) && (iparry[3] == 255)))
                {
                    MessageBox.Show(this, Properties.Resources.FtpIpAdrssOutOfRangeMsg,
                        Properties.Resources.HSDL_UTL_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    grdFtpSrv.Col = 0;
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// ディレクトリ入力チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckDirectory()
        {
            bool retBool = true;
            // The path must begin with "/" or "\": "/log" passes, while "log" and an empty box
            // fail because the pattern needs a leading separator.
            if (!Regex.IsMatch(this.txtDirectry.StringValue, @"^[/\\].*$"))
            {
                MessageBox.Show(this, Properties.Resources.DirectoryCheckErrorMessage,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                retBool = false;
            }
            return retBool;
        }

        #region イベント
        #region グリッドイベント
        /// <summary>
        /// グリッドの内容が入力された後イベントの処理。
        /// </summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">イベント引数</param>
        private void grdFtpSrv_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.RedrawControls(sender);
            this.isChanged = true;
        }
        #endregion

        #region 汎用イベント
        /// <summary>
        /// コントロールのテキストが変更された後、発生します。
        /// </summary>
        /// <param name="sender">イベント発生元のクラス</param>
        /// <param name="e">評価</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // RedrawControls is called before the flag is set so that every edit passes through
            // one place.
            this.RedrawControls(sender);
            this.isChanged = true;
        }
        #endregion

        private void RedrawControls(object sender)
        {
        }

        #endregion

        #region ボタンクリックイベント
        /// <summary>
        /// テスト実行ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The same validation as OK runs before anything is sent, and the confirmation
            // defaults to No.
            if (CheckRequired())
            {
                if (MessageBox.Show(this, Properties.Resources.FtpTestConfirmMsg,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    uint iRet = CDZClientlibErr.DNaviZERO_ERR;
                    DataManager manager = DataManager.GetInstance();

                    // Communication is started first; if that fails, the error is shown and no
                    // progress dialog appears.
                    iRet = manager.StartUseCab();
                    if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                    {
                        // プログレスダイアログ表示
                        using (CtrlProgressDlg prgdialog = new CtrlProgressDlg())
                        {
                            prgdialog.Title = Properties.Resources.MessageBoxCaption;
                            prgdialog.Message = Properties.Resources.FtpTestProgressMsg;
                            prgdialog.Style = ProgressBarStyle.Marquee;
                            prgdialog.Show(this, false, false);

                            bool isConnected = false;

                            try
                            {
                                // A false result is treated as a user cancel, which later returns
                                // without a result message.
                                isConnected = DZClientlibCommunication.ChkUnitFtpFunc(this, prgdialog);
                                if (!isConnected)
                                {
                                    // DNaviZERO_USERCANCEL is the code for that case.
                                    iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                                }

                                // FTPテスト実施
                                if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                                {
                                    GetFtpSettingFromDisp();

                                    // The settings on screen are copied into m_ftpdata before the
                                    // test, and the setting index is sent one-based, so index 0 is
                                    // sent as 1.
                                    iRet = DZClientlibCommunication.ExecForwardTest((ushort)(m_iSettingIndex + 1), m_ftpdata);
                                }
                            }
                            finally
                            {
                                // The progress dialog is closed here only when the connection
                                // check returned true; the using block disposes it in every case.
                                if (isConnected)
                                {
                                    prgdialog.Close();
                                    prgdialog.Dispose();
                                }
                            }
                        }

                        // Repaints and refocuses the form after the progress dialog so that the
                        // result message appears over it.
                        this.Refresh();
                        this.Focus();

                        //結果メッセージBOX表示
                        if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                        {
                            MessageBox.Show(this, Properties.Resources.FtpTestSucceedMsg,
                                        Properties.Resources.HSDL_UTL_TITLE,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        }
                        else if (CDZClientlibErr.DNaviZERO_USERCANCEL == iRet)
                        {
                            return;
                        }
                        else
                        {
                            // FTP関連
                            uint RetDetailCode = manager.GetNaviErrorCode();

                            //FTP関連
                            if (0x010A0000u == (RetDetailCode & 0xFFFF0000))
                            {
                                // Shows the low 16 bits as four hex digits with an "H" suffix, so
                                // 0x010A1234 gives "1234H".
                                string str = String.Format("{0:X4}H", (RetDetailCode & 0xFFFF));
                                OnlineLoggingOperationErrorForm dlg = new OnlineLoggingOperationErrorForm();

                                // The help text depends on the CPU family of the project; anything
                                // not detected as LCPU, RCPU or FX5CPU uses the QnUCPU text.
                                if ( manager.ProjectData.ProjectFileData.IsLCPU() )
                                {
                                    dlg.setter(str, Properties.Resources.CPUErrHelp);
                                }
                                else if (manager.ProjectData.ProjectFileData.IsRCPU())
                                {
                                    dlg.setter(str, Properties.Resources.CPUErrHelp2_RCPU);
                                }
                                else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
                                {
                                    dlg.setter(str, Properties.Resources.CPUErrHelp2_FX5CPU);
                                }
                                else
                                {
                                    dlg.setter(str, Properties.Resources.CPUErrHelp2_QnUCPU);
                                }
                                dlg.SetLayoutForFtpForm();
                                dlg.ShowDialog();
                            }
                            else
                            {
                                manager.ShowNaviErrorMessage();
                            }
                        }
                    }
                    else
                    {
                        manager.ShowNaviErrorMessage();
                    }
                }
            }
        }
        #endregion

        private void grdFtpSrv_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Every column shares the IP editor set in InitFtpForm, so the cast reads that editor;
            // failed validation cancels the edit.
            CustomIpAddressTextBox ipText = (CustomIpAddressTextBox)grdFtpSrv.Cols[e.Col].Editor;

            if (ipText != null)
            {
                if (!ipText.TextBoxValidating(null, GuiIconIdType.None, null, GuiIconIdType.None, null, GuiIconIdType.None))
                {
                    // バリデートキャンセル
                    e.Cancel = true;
                    return;
                }

                string buf = ipText.StringValue;

                if (!string.IsNullOrEmpty(buf))
                {
                    int iVal = 0;

                    try
                    {
                        // Text that fails to parse as a base-10 Int16 leaves iVal at 0.
                        iVal = System.Convert.ToInt16(buf, 10);
                    }
                    catch (Exception)
                    {
                        //何もしない                        
                    }

                    if (iVal < 0)
                    {
                        iVal = 0;
                    }

                    if (iVal > 255)
                    {
                        iVal = 255;
                    }

                    // The first octet is also capped at 223, so "300" typed there becomes 255 and
                    // then 223.
                    if (e.Col == 0 )
                    {
                        if (iVal > 223)
                            iVal = 223;

                    }
                    // Writes the clamped value back as a plain decimal, so "007" is stored as "7".
                    ipText.StringValue = String.Format("{0:d}", iVal);
                }
            }
        }

        private void grdFtpSrv_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // Delete empties the address cell of the current column in the grid's only
                    // row.
                    grdFtpSrv[0, grdFtpSrv.Col] = "";
                    break;
            }
        }
    }
}
