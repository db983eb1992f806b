/*
 * Provides the settings page for forwarding logging data over FTP. EnterPage loads one logging
 * setting's forward options from DataManager, and LeavePage validates the edits, writes a new
 * LoggingForwardSetting back and commits. The page's own FTP settings are kept in a cloned working
 * copy, m_FtpData. The FTP dialog, paste and delete replace that copy, and UpdataFtpSetting draws
 * it into a grid that lists every logging setting's FTP destination, with the current one at row
 * Rows.Fixed + SettingIndex. The transfer checkbox drives RedrawControls, which enables the other
 * inputs and, when transfer is off, resets out-of-range timeout and retry values; copy and paste
 * pass through the clipboard with an encrypted password and a PLC series check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// ログ数据_转送设定页面コントロール。FX5UCPU
    /// </summary>
    public partial class LoggingForwardSettingControl_FX5CPU : PageControl
    {
        #region 私有成员

        /// <summary>
        /// Working copy of this page's FTP settings; it is shown in the grid's own row and cloned
        /// into the stored data on LeavePage.
        /// </summary>
        private FtpData m_FtpData;
        /// <summary>
        /// FTP data last read from the clipboard by IsMenuPasteSettingEnabled; paste clones from
        /// it, and it is set to null after leaving the page or accepting the FTP dialog.
        /// </summary>
        private FtpData m_FtpDataCopyBuf;

        #endregion

        #region 公有字段

        /// <summary>
        /// 列№索引
        /// </summary>
        public const int m_iGColNo = 0;

        /// <summary>
        /// 列斯教务处ヶ所名索引
        /// </summary>
        public const int m_iGColSrv = 1;

        /// <summary>
        /// 列用户名索引
        /// </summary>
        public const int m_iGColUserName = 2;

        /// <summary>
        /// 列密码索引
        /// </summary>
        public const int m_iGColPass = 3;

        /// <summary>
        /// 列保存先索引
        /// </summary>
        public const int m_iGColDir = 4;

        /// <summary>
        /// 列动作模式索引
        /// </summary>
        public const int m_iGColFtpMode = 5;

        #endregion

        #region 构造方法

        /// <summary>
        /// 初始化 <see cref="LoggingForwardSettingControl_FX5CPU"/> 类的新实例
        /// </summary>
        public LoggingForwardSettingControl_FX5CPU()
        {
            InitializeComponent();

            // Every transfer-related control starts disabled; EnterPage calls RedrawControls,
            // which enables them from the transfer checkbox. RedrawControls only changes Enabled,
            // so lblLogForward stays hidden.
            lblLogForward.Enabled = false;
            lblLogForward.Visible = false;
            btnFtpSetting.Enabled = false;
            lblDestinationList.Enabled = false;
            grdForwardSetting.Enabled = false;
            lblListNotes.Enabled = false;
            lblTimeOut.Enabled = false;
            txtTimeOut.Enabled = false;
            lblTimeOutUnit.Enabled = false;
            lblRetryTime.Enabled = false;
            txtRetryTime.Enabled = false;
            lblRetryTimeUnit.Enabled = false;
            lblLogForwardRetryTime.Enabled = false;
            chkMatchDirectoryConfiguration.Enabled = false;
            lblMatchDirectoryConfiguration.Enabled = false;
            chkDeleteTransferCompleteFileEnable.Enabled = false;
            lblMatchDirectoryConfiguration.Enabled = false;
        }
        #endregion


        #region 覆盖父类的方法

        /// <summary>
        /// 页面开始事件
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            // StartChange here pairs with the Commit call at the end of LeavePage.
            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            // SettingIndex selects both the LoggingSettingDataArray entry this page edits and the
            // grid row Rows.Fixed + SettingIndex treated as this page's row.
            int iPageIdx = _settingControl.SettingIndex;

            // データの表示
            LoggingForwardSetting data = dataManager.SettingData.LoggingSettingDataArray[iPageIdx].LoggingForwardSetting;
            // CheckedChanged fires only when the value actually changes, so RedrawControls is
            // called explicitly to set the enable states even when the box already had this value.
            chkTransferEnable.Checked = data.BTransferEnable;
            RedrawControls(chkTransferEnable);

            // "{0:d}" writes the integer as plain decimal digits, e.g. 10 becomes "10".
            txtTimeOut.StringValue = string.Format("{0:d}", data.ITimeOut);
            txtRetryTime.StringValue = string.Format("{0:d}", data.IRetryTime);
            chkMatchDirectoryConfiguration.Checked = data.BMatchDirectoryConfigurationEnable;

            // 削除機能（メニュー）を表示する設定ならば、常にtrue表示する
            if (dataManager.SettingData.LoggingSettingDataArray[iPageIdx].LoggingTypeData.MemoryType
                    == MemoryType.MENU)
            {
                // This writes true into the stored setting object itself, not only into the
                // checkbox.
                data.BDeleteFileEnable = true;
            }
            chkDeleteTransferCompleteFileEnable.Checked = data.BDeleteFileEnable;

            // 已让FTP数据的副本。
            m_FtpData = (FtpData)data.FtpSetting.Clone();

            // Runs after the clone so the grid's own row shows the working copy rather than the
            // stored data.
            UpdataFtpSetting();

            // Setting Checked and StringValue above can raise DataChanged, which is wired in the
            // designer and sets _isChanged, so the flag is cleared only after loading ends.
            _isChanged = false;
        }

        /// <summary>
        /// 针对离开页面事件的操作
        /// </summary>
        /// <param name="isCanceled">退出页面台攻击取消的场合为true</param>
        /// <param name="isRequiredCheck">巡检须输入的场合为true</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base class has already cancelled the leave, nothing is checked or stored.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled == true)
            {
                return;
            }

            // CheckRequired shows its own message and moves focus, so here the leave is only
            // marked as cancelled.
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            // A new object replaces the array entry, so fields not assigned below keep the
            // constructor's values, not the old entry's.
            LoggingForwardSetting data = new LoggingForwardSetting();

            // データの記憶
            data.BTransferEnable = chkTransferEnable.Checked;

            // The text boxes hold either values that passed CheckRequired or values that EnterPage
            // or RedrawControls put there.
            data.ITimeOut = Convert.ToInt32(txtTimeOut.StringValue);
            data.IRetryTime = Convert.ToInt32(txtRetryTime.StringValue);
            data.BMatchDirectoryConfigurationEnable = chkMatchDirectoryConfiguration.Checked;

            data.BDeleteFileEnable = chkDeleteTransferCompleteFileEnable.Checked;

            // 复制FTP数据
            data.FtpSetting = (FtpData)m_FtpData.Clone();

            // 写回
            int iPageId = _settingControl.SettingIndex;
            // The same SettingIndex that EnterPage read from selects the entry that is
            // overwritten.
            dataManager.SettingData.LoggingSettingDataArray[iPageId].LoggingForwardSetting = data;

            // Commit closes the StartChange call made in EnterPage.
            dataManager.Commit();

            // The buffer is rebuilt from the clipboard the next time paste availability is
            // checked.
            m_FtpDataCopyBuf = null;
        }
        #endregion


        #region 私有方法

        /// <summary>
        /// 输入内容等巡检
        /// </summary>
        /// <returns>true：通过巡检、false：未通过巡检</returns>
        private bool CheckRequired()
        {
            // Starts as true, so with transfer off no check runs and the page can be left.
            bool bResult = true;

            // Checks stop at the first failure, in this order: timeout range, retry range, then
            // whether an FTP server is set.
            if (chkTransferEnable.Checked == true)
            {
                // On a range failure the text is rolled back and the box gets focus, so the user
                // lands on the bad field.
                bResult = ChkTxtBoxRange(txtTimeOut);
                if (bResult == false)
                {
                    txtTimeOut.RollbackText();
                    txtTimeOut.Focus();
                }

                if (bResult == true)
                {
                    bResult = (ChkTxtBoxRange(txtRetryTime));

                    if (bResult == false)
                    {
                        txtRetryTime.RollbackText();
                        txtRetryTime.Focus();
                    }
                }

                // A default FTP data object counts as no server configured, and enabled transfer
                // needs one.
                if (bResult == true && m_FtpData.IsDefault())
                {
                    MessageBox.Show(this,
                    Properties.Resources.FtpSrvNoSettingMsg,
                    Properties.Resources.HSDL_UTL_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                    // Focus moves to the grid and selects this page's row, where a double-click
                    // opens the FTP dialog.
                    grdForwardSetting.Focus();
                    grdForwardSetting.Row = grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex;

                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 输入内容等巡检
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            // 取消处理的最终处理信号
            _bleavePage = true;

            // With no active control and the owning LoggingControl_FX5CPU reporting its cancel
            // button focused for this box, validation is skipped.
            if (ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused((CustomCharTextBox)sender))
            {
                return;
            }

            // 已经发生ポップアップ、返回
            if (ParentForm is BaseForm &&
                ((BaseForm)ParentForm).IsChangeForm() == true)
            {
                return;
            }

            // No check runs while focus is on chkTransferEnable, so the box can be unchecked even
            // with invalid text; RedrawControls then resets the text to a valid default.
            if (ActiveControl != chkTransferEnable)
            {
                // TextBoxValidating
                if (!((CustomTextBox)sender).TextBoxValidating("", GuiIconIdType.UserError,
                    "", GuiIconIdType.UserError, "", GuiIconIdType.UserError))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }

                // The range check shows its own message; RollbackText then restores the box's
                // earlier text.
                if (!ChkTxtBoxRange((CustomTextBox)sender))
                {
                    e.Cancel = true;
                    ((CustomTextBox)sender).RollbackText();
                    _bleavePage = false;
                }
            }
        }

        /// <summary>
        /// 巡检方向坎组拔
        /// </summary>
        /// <param name="txtBox">巡检ｻﾃ擦ｽ</param>
        private bool ChkTxtBoxRange(CustomTextBox txtBox)
        {
            bool ChkResult = true;

            // Disabled boxes always pass, which is the case while transfer is off.
            if (txtBox.Enabled)
            {
                // Defaults apply to the timeout box: 1 to 30 with the timeout unit.
                int rangeLow = 1;
                int rangeHigh = 30;
                string unitStr = Properties.Resources.FtpTimeOutUnit;

                // The retry box instead allows 1 to 1440 with its own unit.
                if (txtBox == txtRetryTime)
                {
                    rangeLow = 1;
                    rangeHigh = 1440;
                    unitStr = Properties.Resources.FtpRetryTimeUnit;
                }

                try
                {
                    // For the timeout box, "45" is out of range, so the message is formatted with
                    // 1, 30 and the timeout unit. A non-numeric or empty string makes
                    // Convert.ToInt32 throw, which is handled below.
                    int chkValue = Convert.ToInt32(txtBox.StringValue);
                    if (chkValue < rangeLow || rangeHigh < chkValue)
                    {
                        MessageBox.Show(this,
                            string.Format(Properties.Resources.FtpRangeErrMsg, rangeLow, rangeHigh, unitStr),
                            Properties.Resources.HSDL_UTL_TITLE,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        ChkResult = false;
                    }
                }
                catch (Exception)
                {
                    // Parsing failures show the invalid-input message with the box's ItemName
                    // instead of the range.
                    MessageBox.Show(this,
                        string.Format(Properties.Resources.InputInvalidTextErrorMessage, txtBox.ItemName),
                        Properties.Resources.HSDL_UTL_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    ChkResult = false;
                }
            }

            return ChkResult;
        }

        /// <summary>
        /// 数据更改数据处理变更
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Shared by the three checkboxes and both text boxes; RedrawControls acts only when
            // the sender is chkTransferEnable, but every sender marks the page changed.
            RedrawControls(sender);

            _isChanged = true;
        }

        /// <summary>
        /// 控制更新(再画面処理)
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        private void RedrawControls(object sender)
        {
            // All following enable states mirror chkTransferEnable.Checked, and the grid is
            // redrawn at the end.
            if (sender == chkTransferEnable)
            {
                grdForwardSetting.Enabled = chkTransferEnable.Checked;
                btnFtpSetting.Enabled = chkTransferEnable.Checked;
                lblLogForward.Enabled = chkTransferEnable.Checked;
                lblDestinationList.Enabled = chkTransferEnable.Checked;
                lblListNotes.Enabled = chkTransferEnable.Checked;
                lblTimeOut.Enabled = chkTransferEnable.Checked;
                lblTimeOutUnit.Enabled = chkTransferEnable.Checked;
                lblRetryTime.Enabled = chkTransferEnable.Checked;
                lblRetryTimeUnit.Enabled = chkTransferEnable.Checked;
                lblLogForwardRetryTime.Enabled = chkTransferEnable.Checked;
                chkDeleteTransferCompleteFileEnable.Enabled = chkTransferEnable.Checked;

                DataManager dataManager = DataManager.GetInstance();

                // For a MENU memory type the delete checkbox stays disabled even with transfer on;
                // EnterPage has already forced its value to true. A null entry skips this check.
                if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] != null
                    && dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.MemoryType
                    == MemoryType.MENU)
                {
                    chkDeleteTransferCompleteFileEnable.Enabled = false;
                }

                lblDeleteTransferCompleteFile.Enabled = chkTransferEnable.Checked;
                chkMatchDirectoryConfiguration.Enabled = chkTransferEnable.Checked;
                lblMatchDirectoryConfiguration.Enabled = chkTransferEnable.Checked;

                // 画面输入設定禁止设定的情况下,复原成原本的值为默认
                if (chkTransferEnable.Checked == false)
                {
                    // Runs only when transfer is turned off. A nonzero TextBoxValidating result
                    // resets the timeout to 10; otherwise the value is parsed and reset to 10 if
                    // it is outside 1 to 30 or cannot be parsed. E.g. "45" becomes "10" and "20"
                    // stays.
                    if (txtTimeOut.TextBoxValidating() != UInt32.MinValue)
                    {
                        txtTimeOut.StringValue = string.Format("{0:d}", 10);
                    }
                    else
                    {
                        try
                        {
                            int iValue = Convert.ToInt32(txtTimeOut.StringValue);
                            if (iValue < 1 || 30 < iValue)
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

                // The box is disabled only after any reset, so it always holds a value that passes
                // ChkTxtBoxRange.
                txtTimeOut.Enabled = chkTransferEnable.Checked;

                if (chkTransferEnable.Checked == false)
                {
                    // Same rule for retry time, with default 1 and range 1 to 1440; e.g. "2000"
                    // becomes "1".
                    if (txtRetryTime.TextBoxValidating() != UInt32.MinValue)
                    {
                        txtRetryTime.StringValue = string.Format("{0:d}", 1);
                    }
                    else
                    {
                        try
                        {
                            int iValue = Convert.ToInt32(txtRetryTime.StringValue);

                            if (iValue < 1 || 1440 < iValue)
                            {
                                txtRetryTime.StringValue = string.Format("{0:d}", 1);
                            }
                        }
                        catch
                        {
                            txtRetryTime.StringValue = string.Format("{0:d}", 1);
                        }
                    }
                }

                txtRetryTime.Enabled = chkTransferEnable.Checked;

                // The grid is redrawn so its enabled look and contents match the new state.
                UpdataFtpSetting();
            }
        }

        /// <summary>
        /// 已经被执行双击事件的处理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void grdForwardSetting_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click on this page's own row opens the FTP dialog; other rows are
            // read-only here.
            if (grdForwardSetting.MouseRow == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex)
            {
                btnFtpSetting_Click(null, null);
            }
        }

        /// <summary>
        /// 按下FTP已经被设定按钮的触发事件的处理已经被设定画面显示
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void btnFtpSetting_Click(object sender, EventArgs e)
        {
            // The dialog receives the working copy and the page index; the using block disposes
            // the dialog whatever the result.
            using (FtpForm_FX5CPU dlg = new FtpForm_FX5CPU(m_FtpData, _settingControl.SettingIndex))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // 复制FTP数据
                    m_FtpData = (FtpData)dlg.Ftpdata.Clone();

                    // The grid's own row is redrawn from the cloned dialog result.
                    UpdataFtpSetting();

                    // After the dialog, paste must read the clipboard again before it is offered.
                    m_FtpDataCopyBuf = null;

                    _isChanged = true;

                    // The toolbar is refreshed because menu availability depends on the grid's
                    // data.
                    if (ParentForm is BaseForm)
                    {
                        ((BaseForm)ParentForm).InterfaceShowToolBar();
                    }
                }
            }
        }

        /// <summary>
        /// 设定FTP反映
        /// </summary>
        private void UpdataFtpSetting()
        {
            // i walks grid rows from Rows.Fixed and j walks LoggingSettingDataArray from 0. The
            // loop stops at whichever runs out first: e.g. Fixed 1, five rows and a maximum of 4
            // gives i = 1..4 and j = 0..3.
            int i;
            int j;
            DataManager dataMgr = DataManager.GetInstance();

            // 几条已经被登陆了?査
            for (i = grdForwardSetting.Rows.Fixed, j = 0; 
                 j < dataMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount() && i < grdForwardSetting.Rows.Count;
                 i++, j++)
            {
                FtpData wData = null;

                // The number column shows the grid row index i with two digits, e.g. row 1 shows
                // "01".
                grdForwardSetting[i, m_iGColNo] = string.Format("{0:D2}", i);

                // 对象行、已经被添加的场合、复制用数据
                if (j != _settingControl.SettingIndex)
                {
                    // A null entry leaves wData null, so the row is cleared below.
                    if (dataMgr.SettingData.LoggingSettingDataArray[j] != null)
                    {
                        // 画面切换完了时没有临时数据。因为在DB读取。
                        wData = dataMgr.SettingData.LoggingSettingDataArray[j].LoggingForwardSetting.FtpSetting;
                    }

                    // Rows of other pages get the "CustomStyle1" style; the own row is given no
                    // style here.
                    grdForwardSetting.Rows[i].Style = grdForwardSetting.Styles["CustomStyle1"];
                }
                else
                {
                    // 自身程序所选择的页面、添加的场合
                    wData = m_FtpData;
                }

                // “数据”有的场合
                if (wData != null && !wData.IsDefault())
                {
                    // Only non-default data is shown; null or default data blanks the row.
                    grdForwardSetting[i, m_iGColSrv] = wData.StrFtpServerName;              // 服务所名
                    grdForwardSetting[i, m_iGColUserName] = wData.StrLoginUserName;         // 用户名

                    string strWord = "";
                    // The password is shown as one FtpPassWordChar per character, capped at 32: a
                    // 5-character password shows five marks and a 40-character one shows 32.
                    for (int iCnt = 0; iCnt < wData.StrLoginPassword.Length && iCnt < 32; iCnt++)
                    {
                        strWord += Properties.Resources.FtpPassWordChar;
                    }

                    grdForwardSetting[i, m_iGColPass] = strWord;                            // 密码

                    // Any mode other than PASV is shown with the PORT label.
                    grdForwardSetting[i, m_iGColDir] = wData.StrDirectry;                   // 保存先カレントディレクトリ

                    // 动作模式
                    grdForwardSetting[i, m_iGColFtpMode] =
                        (wData.FtpModeType == FtpModeType.PASV) ? Properties.Resources.FtpStrModePasv
                                                                : Properties.Resources.FtpStrModePort;
                }
                else
                {
                    // Clears every non-fixed column of rows that have no data or only default
                    // data.
                    for (int iCol = grdForwardSetting.Cols.Fixed;
                        iCol < grdForwardSetting.Cols.Count;
                        iCol++)
                    {
                        grdForwardSetting[i, iCol] = "";
                    }
                }
            }
        }

        /// <summary>
        /// 上下文菜单乌龙/>开运动发生的处理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus moves first because all three enable checks require the grid to be focused and
            // active.
            grdForwardSetting.Focus();

            // 复制可能／不可表示的判断
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();

            // 贴付可能／不可表示的い判断
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();

            // 删除アイ乌龙ム可能／不可表示的い判断
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();
        }

        /// <summary>
        /// 得到菜单CopySetting的状态
        /// </summary>
        /// <returns>菜单CopySetting可执行的场合为true</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            bool bReturn = false;

            // Copy is offered on any data row except this page's own row, including rows of unused
            // pages, which copy an empty FtpData.
            if (this.grdForwardSetting.Focused
                && this.ActiveControl == this.grdForwardSetting
                && this.grdForwardSetting.Row >= grdForwardSetting.Rows.Fixed
                && this.grdForwardSetting.Row != grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
               )
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// 得到菜单PasteSetting的状态
        /// </summary>
        /// <returns>菜单PasteSetting可执行的场合为true</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            bool bReturn = false;

            // 贴付可能／不可表示
            m_FtpDataCopyBuf = GetFtpDataFromClipboardData();

            // Reading the clipboard above updates m_FtpDataCopyBuf as a side effect; paste is
            // offered only on the own row and only when usable data was found.
            if (this.grdForwardSetting.Focused
                && this.ActiveControl == this.grdForwardSetting
                && this.grdForwardSetting.Row == this.grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
                && m_FtpDataCopyBuf != null
               )
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// 得到菜单DeleteSetting的状态
        /// </summary>
        /// <returns>菜单DeleteSetting可执行的场合为true</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            bool bReturn = false;

            // Delete is offered only on the own row when the working copy holds non-default data.
            if (this.grdForwardSetting.Focused
                && this.ActiveControl == this.grdForwardSetting
                && this.grdForwardSetting.Row == this.grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex
                && m_FtpData != null
                && !m_FtpData.IsDefault()
               )
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// 公开菜单菜单操作方法CopySetting
        /// </summary>
        public override void MenuCopySetting()
        {
            // The toolbar entry points go through the click handlers, which check availability
            // again.
            this.contextMenuCopySetting_Click(null, null);
        }

        /// <summary>
        /// 点击菜单点处理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            // Any exception during copy ends it without a message.
            try
            {
                if (IsMenuCopySettingEnabled())
                {
                    DataManager dataManager = DataManager.GetInstance();

                    // Converts the grid row back to an array index, e.g. row Fixed + 2 becomes 2.
                    int wRow = grdForwardSetting.Row - grdForwardSetting.Rows.Fixed;

                    // 有效区域内
                    if (0 <= wRow && wRow < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                    {
                        // 无数据
                        if (dataManager.SettingData.LoggingSettingDataArray[wRow] == null)
                        {
                            // An empty page is copied as a new FtpData stamped only with the
                            // project's PLC series, so pasting it yields default data.
                            FtpData wFtpData = new FtpData();
                            wFtpData.PLCSeries = dataManager.ProjectData.ProjectFileData.PCSeriesData;
                            Clipboard.SetDataObject(wFtpData, true);
                        }
                        // 有数据
                        else
                        {
                            // The stored data is cloned so that encrypting the password does not
                            // change it. The user name is the key, and GetFtpDataFromClipboardData
                            // decrypts with the same one.
                            FtpData wFtp = (FtpData)dataManager.SettingData.LoggingSettingDataArray[wRow].LoggingForwardSetting.FtpSetting.Clone();
                            wFtp.PLCSeries = dataManager.ProjectData.ProjectFileData.PCSeriesData;
                            wFtp.StrLoginPassword = dataManager.EncryptString(wFtp.StrLoginPassword, wFtp.StrLoginUserName);
                            // Passing true to SetDataObject keeps the data on the clipboard after
                            // the application exits.
                            Clipboard.SetDataObject(wFtp, true);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //クリップボード領域に他のアプリケーションによってテキストが格納されている時が存在する
            }
        }

        /// <summary>
        /// 公开菜单菜单操作方法PasteSetting
        /// </summary>
        public override void MenuPasteSetting()
        {
            this.contextMenuPasteSetting_Click(null, null);
        }

        /// <summary>
        /// 点击菜单点处理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            // This call also refreshes m_FtpDataCopyBuf from the clipboard, which the clone below
            // relies on.
            if (IsMenuPasteSettingEnabled())
            {
                DialogResult msgResult = DialogResult.Yes;
                // A confirmation is asked only when existing non-default data would be
                // overwritten; otherwise the answer counts as Yes.
                if (!m_FtpData.IsDefault())
                {
                    CtrlError ctrlError
                        = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.SummaryPasteOverWriteMsg);

                    msgResult = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
                }
                if (msgResult == DialogResult.Yes)
                {
                    // 添加所要转送复制前的FTP数据
                    m_FtpData = (FtpData)m_FtpDataCopyBuf.Clone();

                    // 设定ΤΠピ服务所信息显示的内容更新
                    UpdataFtpSetting();

                    // Only the working copy changes; the stored data is updated on LeavePage.
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// 公开菜单菜单操作方法DeleteSetting
        /// </summary>
        public override void MenuDeleteSetting()
        {
            this.contextMenuDelete_Click(null, null);
        }

        /// <summary>
        /// 点击菜单点处理
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to the second button, No.
            if (IsMenuDeleteSettingEnabled())
            {
                if (MessageBox.Show(this,
                        Properties.Resources.DeleteDataConfirmMessage,
                        Properties.Resources.HSDL_UTL_TITLE,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // 将FTP数据作为空添加
                    m_FtpData = new FtpData();

                    // 设定导引FTP服务所信息显示的内容更新
                    UpdataFtpSetting();

                    // Delete replaces the working copy with default data; the stored entry changes
                    // only on LeavePage.
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// 控制调整
        /// </summary>
        /// <param name="size">大小</param>
        public override void SetControlPos(Size size)
        {
            // The control takes the given size, then the grid is widened to match.
            this.Size = size;

            // 表格的调整
            Size tmpWk = grdForwardSetting.Size;
            // The grid keeps equal margins on both sides, e.g. width 800 and X 10 give 780.
            tmpWk.Width = size.Width - grdForwardSetting.Location.X * 2;
            grdForwardSetting.Size = tmpWk;
        }

        /// <summary>
        /// 飞进网格去相关事件
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void grdForwardSetting_Enter(object sender, EventArgs e)
        {
            // The toolbar is refreshed on enter, leave and row change because copy, paste and
            // delete availability depends on grid focus and the selected row.
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// 数据网格飞行后跟相关的事件
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void grdForwardSetting_Leave(object sender, EventArgs e)
        {
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// 相关细胞变动事件
        /// </summary>
        /// <param name="sender">ｿｰｽ</param>
        /// <param name="e">事件信息</param>
        private void grdForwardSetting_RowColChange(object sender, EventArgs e)
        {
            if (ParentForm is BaseForm)
            {
                ((BaseForm)ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// 内容清除处理筛选
        /// </summary>
        private void grdForwardSetting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Delete key takes the same path as the context menu, including its availability
            // check and confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                this.contextMenuDelete_Click(null, null);
            }
        }

        /// <summary>
        /// 从剪贴板中得到FTP信息
        /// </summary>
        /// <returns>拍攝出来的场合进FTP信息、没能拍攝出来的场合NULL</returns>
        private FtpData GetFtpDataFromClipboardData()
        {
            // Returns null when the clipboard is empty, holds no FtpData, holds data for another
            // PLC series, or any step throws.
            FtpData wFtpData = null;

            try
            {
                IDataObject iData = Clipboard.GetDataObject();

                if (iData == null)
                {
                    return null;
                }

                // FtpData貼り付け
                if (iData.GetDataPresent(typeof(FtpData)))
                {
                    // The password was encrypted on copy with the user name as key and is
                    // decrypted here with the same key.
                    wFtpData = iData.GetData(typeof(FtpData)) as FtpData;

                    wFtpData.StrLoginPassword = DataManager.GetInstance().DecryptString(wFtpData.StrLoginPassword, wFtpData.StrLoginUserName);
                }

                // 数据没有的场合、错误终了
                if (wFtpData == null)
                {
                    return null;
                }
                else
                {
                    // PLC系列的不一样的话、错误终了
                    if (DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData != wFtpData.PLCSeries)
                    {
                        // Data copied under a different PLC series than the current project is
                        // rejected.
                        return null;
                    }
                }
            }
            catch (System.Exception)
            {
                // 错误终了
                return null;
            }

            // Returns the decrypted FtpData, whose series matches the current project.
            return wFtpData;
        }
        #endregion
    }
}
