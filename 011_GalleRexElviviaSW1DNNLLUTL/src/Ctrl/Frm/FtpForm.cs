/*
 * Edits one FTP transfer setting in a modal dialog: a four-cell grid for the server's IPv4 octets,
 * a user name, a password typed twice, a directory and an active/passive mode choice. The
 * two-argument constructor clones the caller's FtpData so edits touch only the copy. FtpForm_Load
 * copies that data into the controls, and closing with OK runs CheckRequired before
 * GetFtpSettingFromDisp writes the controls back into the copy exposed by Ftpdata. The test button
 * runs the same validation, writes the inputs into the copy and asks the unit to run a forward
 * test for this setting. m_isChanged, set by the change handlers and cleared at the end of Load,
 * decides whether Cancel asks for confirmation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    /// <summary>
    /// FtpForm
    /// </summary>
    public partial class FtpForm : DialogForm
    {
        /// <summary>
        /// Cleared at the end of FtpForm_Load, because the assignments made there raise
        /// TextChanged/CheckedChanged into DataChanged and would otherwise mark an untouched dialog
        /// as changed.
        /// </summary>
        private bool m_isChanged = false;

        /// <summary>
        /// Working copy of the setting; with the two-argument constructor it is a clone, so
        /// cancelling leaves the caller's instance untouched.
        /// </summary>
        private FtpData m_ftpdata;

        /// <summary>
        /// Zero-based setting index; the forward test receives it plus one, e.g. index 0 is sent as
        /// 1.
        /// </summary>
        private Int32 m_iSettingIndex;

        /// <summary>
        /// When the Cancel confirmation is declined and this is non-null, the control gets focus,
        /// its text is selected if it is a CustomTextBox, and the field is reset to null.
        /// </summary>
        private Control m_InpuCtrl = null;

        /// <summary>
        /// Ftpdata
        /// </summary>
        public FtpData Ftpdata
        {
            // Holds the entered values only after an OK close or a test run has called
            // GetFtpSettingFromDisp; otherwise it returns the data as loaded.
            get { return m_ftpdata; }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FtpForm()
        {
            // On this path m_ftpdata stays the empty FtpData made by InitFtpForm and
            // m_iSettingIndex keeps its default of 0.
            this.InitFtpForm();
        }

        /// <summary>
        /// FtpForm
        /// </summary>
        /// <param name="ftpData"></param>
        /// <param name="iSettingIndex"></param>
        public FtpForm(FtpData ftpData, int iSettingIndex)
        {
            this.InitFtpForm();
            // Replaces the empty FtpData created by InitFtpForm; ftpData must not be null.
            m_ftpdata = (FtpData)ftpData.Clone();
            m_iSettingIndex = iSettingIndex;
        }

        /// <summary>
        /// FtpForm初期化
        /// </summary>
        private void InitFtpForm()
        {
            // Must run first, because every following statement configures controls that it
            // creates.
            this.InitializeComponent();
            m_ftpdata = new FtpData();

            // 各項目名を設定する
            txtLoginUserName.ItemName = Resources.FtpFormTxtLoginUserNameItemName;
            txtLoginPassword.ItemName = Resources.FtpFormTxtLoginPasswordItemName;
            txtLoginPasswordConfirm.ItemName = Resources.FtpFormTxtLoginPasswordConfirmItemName;
            txtDirectry.ItemName = Resources.FtpFormTxtDirectryItemName;

            // キー入力文字数を設定
            txtLoginUserName.MaxLength = 32;
            txtLoginPassword.MaxLength = 32;
            txtLoginPasswordConfirm.MaxLength = 32;
            txtDirectry.MaxLength = 64;

            // FtpServerコントロールを設定する
            CustomIpAddressTextBox item = new CustomIpAddressTextBox();
            // One editor instance is shared by all grid columns; each cell takes one octet of at
            // most three digits, e.g. "192".
            item.MaxLength = 3;
            item.ImeMode = ImeMode.Disable;
            for (Int32 c = grdFtpSrv.Cols.Fixed; c < grdFtpSrv.Cols.Count; c++)
            {
                grdFtpSrv.Cols[c].Editor = item;
            }
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        private void FtpForm_Load(object sender, EventArgs e)
        {
            DataManager cab = DataManager.GetInstance();

            // The grid is filled only when a server name is stored; strIp is indexed by grid
            // column, so GetIpAry must return at least Cols.Count entries.
            if (!(String.IsNullOrEmpty(m_ftpdata.StrFtpServerName)))
            {
                String[] strIp = m_ftpdata.GetIpAry();
                for (Int32 c = grdFtpSrv.Cols.Fixed; c < grdFtpSrv.Cols.Count; c++)
                {
                    grdFtpSrv[0, c] = strIp[c];
                }
            }
            // 各コントロールに値をセットする
            txtLoginUserName.StringValue = m_ftpdata.StrLoginUserName;
            txtLoginPassword.StringValue = m_ftpdata.StrLoginPassword;
            // The confirm box is seeded with the stored password so that an unedited dialog passes
            // the equality check in CheckRequired.
            txtLoginPasswordConfirm.StringValue = m_ftpdata.StrLoginPassword;
            txtDirectry.StringValue = m_ftpdata.StrDirectry;
            // If the stored mode is neither ACTIVE nor PASSIVE, neither radio button ends up
            // checked.
            rdoPort.BoolValue = m_ftpdata.FtpModeType == FtpModeType.ACTIVE;
            rdoPasv.BoolValue = m_ftpdata.FtpModeType == FtpModeType.PASSIVE;

            // 再描画
            RedrawControls(null);
            m_isChanged = false;
        }

        /// <summary>
        /// フォームクローズ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With OK, a failed check sets e.Cancel so the dialog stays open, and the data object
            // is written only after every check passes.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                //　必須チェック
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                // 入力値をデータオブジェクトに反映
                GetFtpSettingFromDisp();
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Cancel closes without asking when nothing changed; any answer other than Yes
                // keeps the form open.
                if (m_isChanged)
                {
                    // 取消確認メッセージ表示
                    CtrlError error = new CtrlError(GuiIconIdType.Info, 0, 0, Resources.DialogCancelConfirmMessage);
                    if (error.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        if (null != m_InpuCtrl)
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
        /// 画面からFTP情報を取得する
        /// </summary>
        private void GetFtpSettingFromDisp()
        {
            m_ftpdata.StrFtpServerName = (String)grdFtpSrv[0, 0] + "." + (String)grdFtpSrv[0, 1] + "." + (String)grdFtpSrv[0, 2] + "." + (String)grdFtpSrv[0, 3];
            m_ftpdata.StrLoginUserName = txtLoginUserName.StringValue;
            m_ftpdata.StrLoginPassword = txtLoginPassword.StringValue;
            // Overwrites the value just set from the first box; both callers run CheckRequired
            // first, which rejects differing texts.
            m_ftpdata.StrLoginPassword = txtLoginPasswordConfirm.StringValue;
            m_ftpdata.StrDirectry = txtDirectry.StringValue;

            // If neither radio button is set, FtpModeType keeps its previous value.
            if (rdoPort.BoolValue)
            {
                m_ftpdata.FtpModeType = FtpModeType.ACTIVE;
            }
            if (rdoPasv.BoolValue)
            {
                m_ftpdata.FtpModeType = FtpModeType.PASSIVE;
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns></returns>
        private Boolean CheckRequired()
        {
            // Checks run in a fixed order (IP, user name, password, confirmation, password match,
            // directory text, directory prefix), stop at the first failure and focus that control.
            if (!ChkIp())
            {
                grdFtpSrv.Focus();
                return false;
            }
            // IsRequired is switched on only for this check; the failure path turns it off again,
            // while on success it stays true.
            txtLoginUserName.IsRequired = true;
            // The pre-validation text is saved so the box gets it back when TextBoxValidating
            // fails.
            String beforeText = txtLoginUserName.StringValue;
            if (!txtLoginUserName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
            {
                txtLoginUserName.StringValue = beforeText;
                txtLoginUserName.Focus();
                txtLoginUserName.IsRequired = false;
                return false;
            }

            beforeText = txtLoginPassword.StringValue;
            if (!txtLoginPassword.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
            {
                txtLoginPassword.StringValue = beforeText;
                txtLoginPassword.Focus();
                return false;
            }

            beforeText = txtLoginPasswordConfirm.StringValue;
            if (!txtLoginPasswordConfirm.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
            {
                txtLoginPasswordConfirm.StringValue = beforeText;

                txtLoginPasswordConfirm.Focus();
                return false;
            }
            // Compares Text rather than StringValue; on a mismatch the first password box receives
            // focus.
            if (txtLoginPasswordConfirm.Text != txtLoginPassword.Text)
            {
                MessageBox.Show(this, Resources.FtpPassDisagreementMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtLoginPassword.Focus();
                return false;
            }

            beforeText = txtDirectry.StringValue;
            if (!txtDirectry.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
            {
                txtDirectry.StringValue = beforeText;
                txtDirectry.Focus();
                return false;
            }
            // Besides the text check, the directory must start with a slash or backslash.
            if (!CheckDirectory())
            {
                txtDirectry.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// IPアドレスの有効値チェック
        /// </summary>
        /// <returns></returns>
        private Boolean ChkIp()
        {
            // Stays true only if all four octets parse and lie in range and the whole address is
            // not one of the two rejected values; the first failure selects the offending column
            // and ends the loop.
            Boolean result = true;
            Int32[] ip = new Int32[4];
            String[] strIp = new String[] { (String)grdFtpSrv[0, 0], (String)grdFtpSrv[0, 1], (String)grdFtpSrv[0, 2], (String)grdFtpSrv[0, 3] };

            // Per octet: an empty cell gives a required-item error, non-numeric text an
            // invalid-input message, and a value outside 0..255 (0..223 for the first octet) a
            // range message, e.g. "224" in column 0 reports the bounds 0 and 223.
            for (Int32 idx = 0; idx < strIp.Length; idx++)
            {
                if (String.IsNullOrEmpty(strIp[idx]))
                {
                    AppCheckResult cerror = new DataManagerCheckResult(new DataRequiredError(0, 0, Resources.FtpFormTxtFtpServerNameItemName));
                    cerror.ShowMessageBox(0, 0);
                    grdFtpSrv.Col = idx;
                    result = false;
                    break;
                }
                try
                {
                    // Convert.ToInt32 throws on text such as "1a" or on overflow, which lands in
                    // the catch below.
                    ip[idx] = Convert.ToInt32(strIp[idx]);

                    Int32 maxVal = 255;
                    if (idx == 0)
                    {
                        maxVal = 223;
                    }
                    if (ip[idx] < 0 || maxVal < ip[idx])
                    {
                        MessageBox.Show(this, String.Format(Resources.FtpOutOfRangeMsg, 0, maxVal, ""), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        grdFtpSrv.Col = idx;
                        result = false;
                        break;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(this, String.Format(Resources.InputInvalidTextErrorMessage,grdFtpSrv.ItemName), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    grdFtpSrv.Col = idx;
                    result = false;
                    break;
                }

            }
            if (result)
            {
                // IPアドレスの有効値チェック
                if ((ip[0] == 0 && ip[1] == 0 && ip[2] == 0 && ip[3] == 0) ||
                    (ip[0] == 223 && ip[1] == 255 && ip[2] == 255 && ip[3] == 255))
                {
                    MessageBox.Show(this, Resources.FtpIpAdrssOutOfRangeMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    grdFtpSrv.Col = 0;
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// ディレクトリチェック
        /// </summary>
        /// <returns></returns>
        public Boolean CheckDirectory()
        {
            Boolean result = true;

            // The pattern only requires the first character to be / or \, e.g. "/upload" passes
            // while "upload" and an empty string fail.
            if (!Regex.IsMatch(txtDirectry.StringValue, @"^[/\\].*$"))
            {
                MessageBox.Show(this, Resources.DirectoryCheckErrorMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// C1.Win.C1FlexGrid.C1FlexGridUtil セル値変更後 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFtpSrv_CellChanged(object sender, RowColEventArgs e)
        {
            // Grid edits count as changes, so Cancel will ask for confirmation.
            RedrawControls(sender);
            m_isChanged = true;
        }

        /// <summary>
        /// 値が変更されたとき
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Shared by the text boxes and the radio buttons.
            RedrawControls(sender);
            m_isChanged = true;
        }

        /// <summary>
        /// コントロールを整形する
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(Object sender)
        {
        }

        /// <summary>
        /// テストボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The test uses the same validation as OK, so invalid settings are never sent to the
            // unit.
            if (!CheckRequired())
            {
                return;
            }
            // The default button is No (Button2), so pressing Enter does not start the test.
            if (DialogResult.Yes != MessageBox.Show(this, Resources.FtpTestConfirmMsg, Resources.MessageBoxCaption,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            UInt32 uRet = CDZClientlibErr.DNaviZERO_ERR;
            DataManager cab = DataManager.GetInstance();
            // The unit must be taken into use before any communication; on failure the error is
            // shown and nothing else runs.
            uRet = cab.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uRet)
            {
                cab.ShowNaviErrorMessage();
                return;
            }

            //ノンモーダルのプログレスバーを表示
            using (CtrlProgressDlg form = new CtrlProgressDlg())
            {
                form.Title = Resources.MessageBoxCaption;
                form.Message = Resources.FtpTestProgressMsg;
                form.Style = ProgressBarStyle.Marquee;
                // The progress dialog is shown modeless so the communication below can run while
                // it is visible.
                form.Show(this, false, false);

                Boolean isConnected = false;
                try
                {
                    //PCR診断・実行中判定
                    isConnected = DZClientlibCommunication.ChkUnitFtpFunc(this, form);
                    // A failed check is mapped to the user-cancel code, so the method later
                    // returns without an error message.
                    if (!isConnected)
                    {
                        uRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                    }

                    if (CDZClientlibErr.DZCLILIB_SUCCESS == uRet)
                    {
                        // Screen values are written into m_ftpdata before the test, so the working
                        // copy keeps them even if the dialog is later cancelled.
                        GetFtpSettingFromDisp();

                        //FTP転送テスト実行
                        uRet = DZClientlibCommunication.ExecForwardTest((ushort)(m_iSettingIndex + 1), m_ftpdata);
                    }
                }
                finally
                {
                    // The progress dialog is closed here only after a successful check; otherwise
                    // it is left to the enclosing using block to dispose.
                    if (isConnected)
                    {
                        form.Close();
                        form.Dispose();
                    }
                }
            }

            // Repaints and refocuses this form after the progress dialog.
            this.Refresh();
            this.Focus();

            //正常完了　終了メッセージ表示
            if (CDZClientlibErr.DZCLILIB_SUCCESS == uRet)
            {
                MessageBox.Show(this, Resources.FtpTestSucceedMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //ユーザキャンセルのため、エラーは表示しない
            if (CDZClientlibErr.DNaviZERO_USERCANCEL == uRet)
            {
                return;
            }

            // The upper 16 bits are compared with 0x010A0000 to pick the CPU-error screen; the
            // lower 16 bits are shown as four hex digits plus "H", e.g. 0x010A002F gives "002FH".
            uint uCpuError = cab.GetNaviErrorCode();
            if (0x010A0000u == (uCpuError & 0xFFFF0000u))
            {
                //CPUエラーの場合、エラー詳細画面を表示する
                String strHexErrorCode = string.Format("{0:X4}H", (uCpuError & 0x0000ffff));
                OnlineLoggingOperationErrorForm errorForm = new OnlineLoggingOperationErrorForm();
                errorForm.setter(strHexErrorCode, Resources.CPUErrHelp);
                errorForm.SetLayoutForFtpForm();
                errorForm.ShowDialog();
                return;
            }
            //エラーメッセージ表示
            cab.ShowNaviErrorMessage();
        }

        /// <summary>
        /// C1.Win.C1FlexGrid.C1FlexGridUtil セル編集内容検証後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFtpSrv_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // IPアドレスコントロールの値をチェック
            CustomIpAddressTextBox control = (CustomIpAddressTextBox)grdFtpSrv.Cols[e.Col].Editor;
            // The cast throws if a column's editor is not a CustomIpAddressTextBox.
            if (null != control)
            {
                if (!control.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
                {
                    e.Cancel = true;
                    return;
                }

                String strkey = control.StringValue;
                if (!String.IsNullOrEmpty(strkey))
                {
                    Int32 val = 0;
                    try
                    {
                       // Text that Int16 cannot hold, e.g. "40000", is caught and leaves val at 0;
                       // the result is then clamped, e.g. "300" becomes 255, and in column 0
                       // becomes 223.
                       val = Convert.ToInt16(strkey, 10);
                    }
                    catch(Exception) 
                    {
                    }
                    if (val < 0)
                    {
                        val = 0;
                    }
                    if (val > 255)
                    {
                        val = 255;
                    }
                    // The cap of 223 on the first octet matches the limit enforced in ChkIp.
                    if (e.Col == 0 && val > 223)
                    {
                        val = 223;
                    }
                    control.StringValue = String.Format("{0:d}", val);
                }
            }
        }

        /// <summary>
        /// Deleteキー押下時にセル値をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFtpSrv_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete empties the cell in the current column of row 0, which ChkIp then reports as
            // a missing item.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Delete:
                    //DELKEY
                    grdFtpSrv[0, grdFtpSrv.Col] = "";
                    break;

                default:
                    break;
            }
        }
    }
}
