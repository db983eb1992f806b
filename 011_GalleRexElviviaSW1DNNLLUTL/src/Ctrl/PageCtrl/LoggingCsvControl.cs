/*
 * Shows one logging setting's CSV output options in check boxes, a drive combo box and two text
 * boxes, and writes them back when the page is left. EnterPage starts a change on the shared
 * DataManager singleton and loads the LoggingCsvData at _settingControl.SettingIndex. LeavePage
 * validates the text boxes, copies every control value into that same object and calls Commit.
 * Every check box, the combo box and both text boxes send their change events to DataChanged,
 * which updates the dependent controls through RedrawControls and marks the page changed. The date
 * and trigger buttons open modal forms for the same setting, and the Validating handlers set
 * _bleavePage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl
{
    /// <summary>
    /// CSV出力項目設定ページ
    /// </summary>
    public partial class LoggingCsvControl : PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingCsvControl()
        {
            // ItemName is assigned after InitializeComponent so the resource strings replace the
            // designer values. MaxLength then caps the file name at 8 characters and the comment
            // at 512.
            InitializeComponent();
            txtDeviceCommentFileName.ItemName = Properties.Resources.LoggingCsvControlTxtDeviceCommentFileName;
            txtFileComment.ItemName = Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            txtDeviceCommentFileName.MaxLength = 8;
            txtFileComment.MaxLength = 512;
        }

        /// <summary>
        /// ページ表示時の処理
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            // StartChange opens the edit that LeavePage finishes with dataManager.Commit().
            dataManager.StartChange();
            int settingIndex = _settingControl.SettingIndex;
            LoggingCsvData csvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;

            chkDateOutput.BoolValue = csvData.BDateOutput;
            chkTriggerOutput.BoolValue = csvData.BTriggerOutput;
            chkIndexOutput.BoolValue = csvData.BIndexOutput;
            chkDataCollectionIntervalOutput.BoolValue = csvData.BDataCollectionIntervalOutput;
            chkProgramNameOutput.BoolValue = csvData.BProgramNameOutput;
            chkStepNoOutput.BoolValue = csvData.BStepNoOutput;
            chkDeviceCommentOutput.BoolValue = csvData.BDeviceCommentOutput;

            // Keys 0, 2 and 4 are the integer values that are cast to and from
            // DeviceCommentDriveNo. The map is assigned before IntValue so the combo already holds
            // its entries when the stored drive number is applied.
            SortedList<int, string> driveNoMap = new SortedList<int, string>();
            driveNoMap.Add(0, Properties.Resources.DeviceCommentProgramMemory);
            driveNoMap.Add(2, Properties.Resources.DeviceCommentDriveNoMemoryCard);
            driveNoMap.Add(4, Properties.Resources.DeviceCommentDriveNoStandardROM);
            cmbDeviceCommentDriveNo.DataMap = driveNoMap;
            cmbDeviceCommentDriveNo.IntValue = (int)csvData.DeviceCommentDriveNo;
            txtDeviceCommentFileName.StringValue = csvData.StrDeviceCommentFileName;

            chkFileComment.BoolValue = csvData.BFileCommentOutput;
            // RedrawControls(null) does not handle chkFileComment, so this line alone sets the
            // comment box's initial enabled state.
            txtFileComment.Enabled = csvData.BFileCommentOutput;
            txtFileComment.StringValue = csvData.StrFileComment;

            // Loading values above can fire DataChanged, which sets _isChanged. The flag is
            // cleared afterwards so that entering the page does not by itself count as an edit.
            RedrawControls(null);
            _isChanged = false;
        }

        /// <summary>
        /// ページ離脱時の処理
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already cancel leaving the page; in that case nothing is
            // validated or saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // The file name is only checked while device comment output is on; the combo box is
            // enabled only when that check box is checked.
            if (chkDeviceCommentOutput.Checked && cmbDeviceCommentDriveNo.Enabled)
            {
                if (!txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.Warning, "", GuiIconIdType.Warning, "", GuiIconIdType.Warning))
                {
                    txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }
                // The name is upper-cased after the first check passes, and the upper-cased text
                // gets its own check before it is stored.
                txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();
                if (!txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.Warning, "", GuiIconIdType.Warning, "", GuiIconIdType.Warning))
                {
                    txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }
            }
            if (!txtFileComment.TextBoxValidating("", GuiIconIdType.Warning, "", GuiIconIdType.Warning, "", GuiIconIdType.Warning))
            {
                txtFileComment.Focus();
                isCanceled = true;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;
            LoggingCsvData csvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;

            csvData.BDateOutput = chkDateOutput.BoolValue;
            // A check box inside a disabled group box reports Enabled as false. So for any logging
            // type other than Trigger, false is saved whatever the check mark shows.
            csvData.BTriggerOutput = chkTriggerOutput.BoolValue && chkTriggerOutput.Enabled;
            csvData.BIndexOutput = chkIndexOutput.BoolValue;
            csvData.BDataCollectionIntervalOutput = chkDataCollectionIntervalOutput.BoolValue;
            csvData.BProgramNameOutput = chkProgramNameOutput.BoolValue;
            csvData.BStepNoOutput = chkStepNoOutput.BoolValue;
            csvData.BDeviceCommentOutput = chkDeviceCommentOutput.BoolValue;
            // The combo value is one of the map keys 0, 2 or 4 and is cast back to the enum.
            csvData.DeviceCommentDriveNo = (DeviceCommentDriveNo)cmbDeviceCommentDriveNo.IntValue;
            csvData.StrDeviceCommentFileName = txtDeviceCommentFileName.StringValue;
            csvData.BFileCommentOutput = chkFileComment.BoolValue;
            csvData.StrFileComment = txtFileComment.StringValue;

            // If Commit throws AppException, the message is shown and leaving is cancelled so the
            // user stays on this page.
            try
            {
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 入力変更時の処理
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Dependent controls are updated first, then the page is marked as edited.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールの有効/無効を更新する
        /// </summary>
        private void RedrawControls(object sender)
        {
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            // If either value is null, no controls are updated.
            if (dataManager == null || settingData == null)
            {
                return;
            }
            LoggingTypeData typeData = settingData.LoggingTypeData;

            // A null sender means a full redraw. It recurses once for each of the date, trigger
            // and device-comment check boxes, then enables the trigger group only when the logging
            // type is Trigger.
            if (sender == null)
            {
                RedrawControls(chkDateOutput);
                RedrawControls(chkTriggerOutput);
                RedrawControls(chkDeviceCommentOutput);
                if (typeData.LoggingType == LoggingType.Trigger)
                {
                    grpTrigger.Enabled = true;
                }
                else
                {
                    grpTrigger.Enabled = false;
                }
            }

            if (sender == chkDateOutput)
            {
                if (chkDateOutput.Checked)
                {
                    btnDate.Enabled = true;
                }
                else
                {
                    btnDate.Enabled = false;
                }
            }

            if (sender == chkTriggerOutput)
            {
                if (chkTriggerOutput.Checked)
                {
                    btnTrigger.Enabled = true;
                }
                else
                {
                    btnTrigger.Enabled = false;
                }
            }

            if (sender == chkDeviceCommentOutput)
            {
                if (chkDeviceCommentOutput.Checked)
                {
                    cmbDeviceCommentDriveNo.Enabled = true;
                    txtDeviceCommentFileName.Enabled = true;
                }
                else
                {
                    cmbDeviceCommentDriveNo.Enabled = false;
                    // When device comment output is switched off, the disabled box must still hold
                    // a usable name. The text is upper-cased and replaced with "COMMENT" if
                    // TextBoxValidating returns nonzero or ChkReservWord returns false. For
                    // example, "abc" becomes "ABC" and is kept if both checks pass.
                    txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();
                    if (txtDeviceCommentFileName.TextBoxValidating() != 0)
                    {
                        txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    else if (!SettingFileBinOut.ChkReservWord(txtDeviceCommentFileName.StringValue))
                    {
                        txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    txtDeviceCommentFileName.Enabled = false;
                }
            }

            if (sender == chkFileComment)
            {
                if (chkFileComment.Checked)
                {
                    txtFileComment.Enabled = true;
                }
                else
                {
                    if (txtFileComment.TextBoxValidating() != 0)
                    {
                        // An invalid comment is reset to the default format with the 1-based
                        // setting number, so SettingIndex 0 produces 1.
                        string initComment = string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat, _settingControl.SettingIndex + 1);
                        txtFileComment.StringValue = initComment;
                    }
                    txtFileComment.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 日付設定ボタン押下
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // The form edits the setting chosen by type and index itself. This page only records
            // that a change happened when the form returns OK, and the using block disposes the
            // form.
            using (CsvDateForm form = new CsvDateForm())
            {
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// トリガ設定ボタン押下
        /// </summary>
        private void btnTrigger_Click(object sender, EventArgs e)
        {
            using (CsvTriggerForm form = new CsvTriggerForm())
            {
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// 対象コメントファイル名の入力チェック
        /// </summary>
        private void txtDeviceCommentFileName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage starts as true and is cleared only when the check below fails.
            _bleavePage = true;
            // No check is made when nothing on this page is active and LoggingControl reports its
            // cancel button focused, or when the parent BaseForm reports a form change.
            if (this.ActiveControl == null && ((LoggingControl)_settingControl).IsCancelBtmFocused(txtDeviceCommentFileName))
            {
                return;
            }
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();
            // The check is skipped when focus moved to the output check box, so unchecking it is
            // not blocked by a bad name; RedrawControls then substitutes "COMMENT".
            if (this.ActiveControl != chkDeviceCommentOutput
                && !txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.Warning, "", GuiIconIdType.Warning, "", GuiIconIdType.Warning))
            {
                // Cancelling the Validating event keeps focus in the file name box.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイルコメントの入力チェック
        /// </summary>
        private void txtFileComment_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage starts as true and is cleared only when the comment check below fails.
            _bleavePage = true;
            if (this.ActiveControl == null && ((LoggingControl)_settingControl).IsCancelBtmFocused(txtDeviceCommentFileName))
            {
                return;
            }
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            // The check is skipped when focus moved to chkFileComment. On failure, focus is put
            // back on the comment box and _bleavePage is cleared, but e.Cancel is not set here.
            if (this.ActiveControl != chkFileComment
                && !txtFileComment.TextBoxValidating("", GuiIconIdType.Warning, "", GuiIconIdType.Warning, "", GuiIconIdType.Warning))
            {
                txtFileComment.Focus();
                _bleavePage = false;
            }
        }
    }
}
