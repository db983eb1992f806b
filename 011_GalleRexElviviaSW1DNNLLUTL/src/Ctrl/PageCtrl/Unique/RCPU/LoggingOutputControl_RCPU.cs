/*
 * Edits the CSV output options of one logging setting. EnterPage copies the LoggingCsvData chosen
 * by _settingControl.SettingIndex into the check boxes, combo box and text boxes. RedrawControls
 * then enables or disables the dependent inputs from the check states and the setting's
 * LoggingTypeData. LeavePage validates the enabled inputs, writes every value back to the same
 * data element and commits through the DataManager singleton. DataChanged is wired to every
 * input's change event; it re-runs the enable logic for the sender and sets _isChanged. The
 * Validating handlers check text boxes on focus loss and clear _bleavePage when input is rejected,
 * and the Date and Trigger buttons open modal forms for the same setting index.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// βO­ΫoΝERΪΪΈR[h
    /// </summary>
    public partial class LoggingOutputControl_RCPU : PageControl
    {
        #region RCPU
        /// <summary>
        /// RoggingOutputControl_RCPUXgN^
        /// </summary> 
        public LoggingOutputControl_RCPU()
        {
            // InitializeComponent must run first, because the lines below set properties on the
            // controls it creates.
            this.InitializeComponent();

            // {bNXΜItemName[XgnZbg
            this.txtDeviceCommentFileName.ItemName = Resources.LoggingCsvControlTxtDeviceCommentFileName;
            // These ItemName values replace the null that InitializeComponent assigns to both
            // boxes.
            this.txtFileComment.ItemName = Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            // {bNXΜMaxLength[XgnZbg
            this.txtDeviceCommentFileName.MaxLength = 60;
            // The 256 limit pairs with EnterPage and DataChanged, which raise MaxLength for a
            // while when the stored comment is longer and then set it back to 256.
            this.txtFileComment.MaxLength = 256;
        }


        /// <summary>
        /// PΪΛΤclΘΗκ
        /// </summary>
        public override void EnterPage()
        {
            // The base class runs its own entry handling before this page loads its values.
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();
            // StartChange is called before any value is read; LeavePage later writes the values
            // back and calls Commit.
            dataManager.StartChange();
            // SettingIndex picks the element of LoggingSettingDataArray that this page edits.
            // LeavePage, DataChanged and RedrawControls look up the same element with it.
            int index = _settingControl.SettingIndex;
            LoggingCsvData DataOfLoggingCsv = dataManager.SettingData.LoggingSettingDataArray[index].LoggingCsvData;

            // f[^ζΎ
            this.chkDateOutput.BoolValue = DataOfLoggingCsv.BDateOutput;
            this.chkTriggerOutput.BoolValue = DataOfLoggingCsv.BTriggerOutput;
            this.chkIndexOutput.BoolValue = DataOfLoggingCsv.BIndexOutput;
            this.chkDataCollectionIntervalOutput.BoolValue = DataOfLoggingCsv.BDataCollectionIntervalOutput;
            this.chkProgramNameOutput.BoolValue = DataOfLoggingCsv.BProgramNameOutput;
            this.chkStepNoOutput.BoolValue = DataOfLoggingCsv.BStepNoOutput;
            this.chkDeviceCommentOutput.BoolValue = DataOfLoggingCsv.BDeviceCommentOutput;

            //fCoCXAΤξρζΎ
            SortedList<int, string> lstDriveNo = new SortedList<int, string>();
            // SortedList orders the entries by key, so the drop-down order follows the integer
            // values of DeviceCommentDriveNo, not the order of these Add calls.
            lstDriveNo.Add((int)DeviceCommentDriveNo.MEMORY_CARD_A, Properties.Resources.DeviceCommentDriveNoMemoryCard);
            lstDriveNo.Add((int)DeviceCommentDriveNo.DATA_MEMORY, Properties.Resources.DeviceCommentDriveNoDataMemory);
            // DataMap is assigned before IntValue is set on the next lines, so the stored drive
            // number can be matched against these entries.
            this.cmbDeviceCommentDriveNo.DataMap = lstDriveNo;

            //fCoCXAsζΎ
            this.cmbDeviceCommentDriveNo.IntValue = (int)DataOfLoggingCsv.DeviceCommentDriveNo;
            this.txtDeviceCommentFileName.StringValue = DataOfLoggingCsv.StrDeviceCommentFileName;

            // t@CRgeLXgf[^ζΎ
            this.chkFileComment.BoolValue = DataOfLoggingCsv.BFileCommentOutput;
            // The comment box is enabled only when file-comment output is on; RedrawControls does
            // the same when that check box changes.
            this.txtFileComment.Enabled = DataOfLoggingCsv.BFileCommentOutput;
            // A stored comment longer than the 256 limit, for example 300 characters, is loaded
            // with MaxLength raised to 300. BackupText records the text, and MaxLength goes back
            // to 256.
            if ( DataOfLoggingCsv.StrFileComment.Length > 256 )
            {
                this.txtFileComment.MaxLength = DataOfLoggingCsv.StrFileComment.Length;
                this.txtFileComment.StringValue = DataOfLoggingCsv.StrFileComment;
                this.txtFileComment.BackupText();
                this.txtFileComment.MaxLength = 256;

                // The check then runs against the 256 limit with the max-length message; if it
                // fails, focus moves to the comment box.
                if ( !this.txtFileComment.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.CommentMaxLengthError_RCPU, GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtFileComment.Focus();
                }
            }
            else
            {
                this.txtFileComment.StringValue = DataOfLoggingCsv.StrFileComment;
            }

            // The logging-setting flag and the device comment number are loaded last, just before
            // the redraw.
            this.chkLoggingSetting.BoolValue = DataOfLoggingCsv.BLoggingSettingOutput;
            this.txtDeviceCommentNumber.IntValue = DataOfLoggingCsv.IDeviceCommentNumber;

            // ζΚή
            this.RedrawControls( null );
            // RedrawControls(null) refreshes every dependent control. Setting the values above may
            // have raised events wired to DataChanged, which sets _isChanged, so it is cleared
            // here and merely opening the page does not count as an edit.
            _isChanged = false;
        }

        /// <summary>
        /// PΝΌO
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class can cancel leaving; if it does, nothing is validated or saved.
            base.LeavePage( ref isCanceled, isRequiredCheck );
            if ( isCanceled )
            {
                return;
            }

            // The file name is checked only when device-comment output is on and the drive combo
            // is enabled. BackupText runs before the check.
            if ( this.chkDeviceCommentOutput.Checked && this.cmbDeviceCommentDriveNo.Enabled )
            {
                this.txtDeviceCommentFileName.BackupText();
                if ( !this.txtDeviceCommentFileName.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.DeviceCommentFileNameErr_RCPU, GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtDeviceCommentFileName.Focus();
                    // Setting isCanceled and returning keeps the user on the page with focus on
                    // the failed field. No value is written back in that case.
                    isCanceled = true;
                    return;
                }
                if ( !this.txtDeviceCommentFileName.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.DeviceCommentFileNameErr_RCPU, GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }
            }
            // The comment is checked only when its output is on. When it is off, RedrawControls
            // has already replaced text that fails validation with the default.
            if ( this.chkFileComment.Checked )
            {
                if ( !this.txtFileComment.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.CommentError_RCPU, GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtFileComment.Focus();
                    isCanceled = true;
                    return;
                }
            }

            // The designer gives this box IsRequired with Min 1 and Max 16, so a value outside
            // 1..16 cancels leaving the page.
            if ( this.chkDeviceCommentOutput.Checked && this.txtDeviceCommentNumber.Enabled )
            {
                if ( !this.txtDeviceCommentNumber.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtDeviceCommentNumber.Focus();
                    isCanceled = true;
                    return;
                }
            }

            // Every enabled input has passed its check at this point. The values go back into the
            // same LoggingCsvData element that EnterPage read.
            DataManager dataManager = DataManager.GetInstance();
            int index = _settingControl.SettingIndex;
            LoggingCsvData DataOfLoggingCsv = dataManager.SettingData.LoggingSettingDataArray[index].LoggingCsvData;

            // The trigger flag saved below is true only if it is checked and enabled.
            // chkTriggerOutput sits inside grpTrigger, which RedrawControls disables unless the
            // logging type is CONSTANT_CYCLE_LOGGING_SETTING, so other logging types store false.
            DataOfLoggingCsv.BDateOutput = this.chkDateOutput.BoolValue;

            // Κί(¦VXeCOΜΎί)

            DataOfLoggingCsv.BTriggerOutput = (this.chkTriggerOutput.BoolValue ? this.chkTriggerOutput.Enabled : false);
            DataOfLoggingCsv.BIndexOutput = this.chkIndexOutput.BoolValue;
            DataOfLoggingCsv.BDataCollectionIntervalOutput = this.chkDataCollectionIntervalOutput.BoolValue;
            DataOfLoggingCsv.BProgramNameOutput = this.chkProgramNameOutput.BoolValue;
            DataOfLoggingCsv.BStepNoOutput = this.chkStepNoOutput.BoolValue;
            DataOfLoggingCsv.BDeviceCommentOutput = this.chkDeviceCommentOutput.BoolValue;
            // The combo's int value is narrowed to sbyte before it is cast to the
            // DeviceCommentDriveNo enum.
            DataOfLoggingCsv.DeviceCommentDriveNo = (DeviceCommentDriveNo)(sbyte)this.cmbDeviceCommentDriveNo.IntValue;
            DataOfLoggingCsv.StrDeviceCommentFileName = this.txtDeviceCommentFileName.StringValue;
            DataOfLoggingCsv.BFileCommentOutput = this.chkFileComment.BoolValue;
            // The comment text and file name are stored even when their output check box is off.
            DataOfLoggingCsv.StrFileComment = this.txtFileComment.StringValue;
            DataOfLoggingCsv.BLoggingSettingOutput = this.chkLoggingSetting.BoolValue;
            // The device comment number is stored from IntValue of the number box.
            DataOfLoggingCsv.IDeviceCommentNumber = this.txtDeviceCommentNumber.IntValue;

            try
            {
                // Commit is the only step that can raise AppException here. All the values above
                // are assigned before it runs.
                dataManager.Commit();
            }
            catch ( AppException apEx )
            {
                // The error is shown to the user, and isCanceled keeps the page open so the edits
                // can be retried.
                apEx.ShowMessageBox( 0, 0 );
                //¦cRΙΌO­qς±°Ζ
                isCanceled = true;
            }
        }

        /// <summary>
        /// f[^͎ΙΜΊn
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged( object sender, EventArgs e )
        {
            // DataChanged looks up the edited setting again on each event, using the current
            // SettingIndex.
            DataManager dataManager = DataManager.GetInstance();
            LoggingCsvData DataOfLoggingCsv = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingCsvData;
            // While RedrawControls runs, MaxLength is raised to the length of a stored comment
            // over 256, such as 300, and reset to 256 afterwards, in the same way as EnterPage.
            if ( DataOfLoggingCsv.StrFileComment.Length > 256 )
            {
                this.txtFileComment.MaxLength = DataOfLoggingCsv.StrFileComment.Length;
            }
            this.RedrawControls( sender );
            this.txtFileComment.MaxLength = 256;

            // Any change event marks the page as edited, including one raised only by the redraw.
            _isChanged = true;
        }

        /// <summary>
        /// ζΚήΈRg[
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawControls( Object sender )
        {
            // Only the sender's dependent controls are updated; a null sender refreshes the date,
            // trigger and device-comment controls plus both group boxes.
            DataManager dataMng = DataManager.GetInstance();
            LoggingSettingData setData = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];

            if ( dataMng == null || setData == null )
            {
                return;
            }

            LoggingTypeData loggingTypeData = setData.LoggingTypeData;

            // The full refresh calls this method once for each of the three check boxes and then
            // sets the group states. The file-comment box is not part of it; EnterPage sets its
            // Enabled directly.
            if ( sender == null )
            {
                this.RedrawControls( this.chkDateOutput );
                this.RedrawControls( this.chkTriggerOutput );
                this.RedrawControls( this.chkDeviceCommentOutput );

                //;nXO­έθζΚ
                //¦;ͺLOOPIRoutine£ΕΈO­θrΰςA
                //NCv{Δ€Εə½Μζ[hάκΤΖΘιΗΜχ
                if ( ( loggingTypeData.LoggingType == LoggingType.CONSTANT_CYCLE_LOGGING_SETTING ) )
                {
                    // The trigger group is enabled only for CONSTANT_CYCLE_LOGGING_SETTING; every
                    // other logging type disables it and all the controls inside it.
                    this.grpTrigger.Enabled = true;
                }
                else
                {
                    this.grpTrigger.Enabled = false;
                }

                //¦VXeCOΜΎί
                if ( loggingTypeData.FileType == FileType.CSV )
                {
                    // The logging-setting group is enabled only when the file type is CSV.
                    this.grpLoggingSetting.Enabled = true;
                }
                else
                {
                    this.grpLoggingSetting.Enabled = false;
                }
            }

            // f[^
            if ( sender == this.chkDateOutput )
            {
                // The date button needs both the date check box checked and a file type other than
                // CSV. For example, a checked box with CSV leaves the button disabled.
                if ( ( chkDateOutput.Checked ) && ( loggingTypeData.FileType ) != FileType.CSV )
                {
                    btnDate.Enabled = true;
                }
                else
                {
                    btnDate.Enabled = false;
                }
            }

            // Κί
            if ( sender == this.chkTriggerOutput )
            {
                // The trigger button follows the same rule: checked, and a file type other than
                // CSV.
                if ( ( chkTriggerOutput.Checked ) && ( loggingTypeData.FileType ) != FileType.CSV )
                {
                    btnTrigger.Enabled = true;
                }
                else
                {
                    btnTrigger.Enabled = false;
                }
            }

            // fCoCX
            if ( sender == this.chkDeviceCommentOutput )
            {
                // Checking device-comment output enables the drive, file-name and number inputs
                // together.
                if ( this.chkDeviceCommentOutput.Checked )
                {
                    this.cmbDeviceCommentDriveNo.Enabled = true;
                    this.txtDeviceCommentFileName.Enabled = true;
                    this.txtDeviceCommentNumber.Enabled = true;
                }
                else
                {
                    // Unchecking resets the file name to "COMMENT" if TextBoxValidating() returns
                    // nonzero or ChkReservWord returns false. It also resets the number to 1 if it
                    // fails its check. Both boxes are then disabled, so a disabled box keeps no
                    // text that failed these checks, and LeavePage skips them.
                    this.cmbDeviceCommentDriveNo.Enabled = false;
                    if ( this.txtDeviceCommentFileName.TextBoxValidating() != 0 )
                    {
                        this.txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    else if ( !SettingFileBinOut.ChkReservWord( this.txtDeviceCommentFileName.StringValue ) )
                    {
                        this.txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    this.txtDeviceCommentFileName.Enabled = false;
                    if ( this.txtDeviceCommentNumber.TextBoxValidating() != 0 )
                    {
                        this.txtDeviceCommentNumber.IntValue = 1;
                    }
                    this.txtDeviceCommentNumber.Enabled = false;
                }
            }

            // t@CRgeLXg
            if ( sender == this.chkFileComment )
            {
                if ( this.chkFileComment.Checked )
                {
                    this.txtFileComment.Enabled = true;
                }
                else
                {
                    // Unchecking replaces a comment that fails its check with
                    // LoggingCsvDataFileCommentInitFormat filled with the one-based setting
                    // number. For example, SettingIndex 0 gives 1.
                    if ( this.txtFileComment.TextBoxValidating() != 0 )
                    {
                        String initString = String.Format( Resources.LoggingCsvDataFileCommentInitFormat, _settingControl.SettingIndex + 1 );
                        this.txtFileComment.StringValue = initString;
                    }
                    this.txtFileComment.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens the date form as a modal dialog for this page's setting type and index; the using
        /// block disposes it. Only an OK result marks the page as edited, and this page does not
        /// reload anything from the form.
        /// </summary>
        private void btnDate_Click( object sender, EventArgs e )
        {
            using ( OutputDateForm_RCPU form = new OutputDateForm_RCPU() )
            {
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;

                if ( form.ShowDialog() == DialogResult.OK )
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// Opens the trigger form in the same way as the date form: modal, disposed after use, and
        /// marking the page as edited only on OK.
        /// </summary>
        private void btnTrigger_Click( object sender, EventArgs e )
        {
            using ( OutputTriggerForm_RCPU form = new OutputTriggerForm_RCPU() )
            {
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;

                if ( form.ShowDialog() == DialogResult.OK )
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// fCoCXAΟ¨Ξιπ
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">Cxg</param>
        private void txtDeviceCommentFileName_Validating( object sender, CancelEventArgs e )
        {
            // _bleavePage starts as true and is cleared only on the path where the input is
            // rejected.
            _bleavePage = true;

            // \¦Τάfπ―Mt[ζΚ³ΙL!!
            if ( this.ActiveControl == null
                    && ( (LoggingControl_RCPU)_settingControl ).IsCancelBtmFocused( this.txtDeviceCommentFileName ) )
            {
                // No check is made when no control is active and the cancel button has focus. The
                // cast assumes _settingControl is a LoggingControl_RCPU.
                return;
            }

            // vp eBΜζΚβAvp eBΜXgovRgνΰt grpbNXΜItemNameπKvΘΰΜ«φ
            if ( this.ParentForm is BaseForm )
            {
                if ( ( (BaseForm)this.ParentForm ).IsChangeForm() )
                {
                    // No check is made while the parent BaseForm reports IsChangeForm.
                    return;
                }
            }

            // WbΛΤEBhE\¦Μιn
            // ­ΤN[YΚ's-vZbgΜΤαΝ 
            if ( ( this.ActiveControl != (Control)this.chkDeviceCommentOutput ) &&
                 ( !this.txtDeviceCommentFileName.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.DeviceCommentFileNameErr_RCPU, GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) ) )
            {
                // The device-comment check box is exempt, so the user can uncheck it and let
                // RedrawControls reset the name. Otherwise a failed check sets e.Cancel, which
                // keeps focus in the box.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }
        }


        /// <summary>
        /// t@CRgeLXgAΟ¨Ξιππ
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">Cxg</param>
        private void txtFileComment_Validating( object sender, CancelEventArgs e )
        {
            // The same flow as the file-name handler: set _bleavePage, then skip the check for the
            // cancel button or while the form is changing.
            _bleavePage = true;

            // \¦Τάfπ―Mt[ζΚ³ΙL!!
            if ( this.ActiveControl == null
                    && ( (LoggingControl_RCPU)_settingControl ).IsCancelBtmFocused( this.txtDeviceCommentFileName ) )
            {
                // This branch returns before any check, in the same way as the file-name handler.
                return;
            }

            // vp eBΜζΚβAvp eBΜXgovRgνΰt grpbNXΜItemNameπKvΘΰΜ«φ
            if ( this.ParentForm is BaseForm )
            {
                // No check is made while the parent BaseForm reports IsChangeForm.
                if ( ( (BaseForm)this.ParentForm ).IsChangeForm() )
                {
                    return;
                }
            }

            // WbΛΤEBhE\¦Μιn
            // ­ΤN[YΚ's-vZbgΜΤαΝ 
            if ( this.ActiveControl != (Control)this.chkFileComment )
            {
                // Moving focus to chkFileComment skips the check. A failed check puts focus back
                // in the box and clears _bleavePage.
                if ( !this.txtFileComment.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.CommentError_RCPU,
                                                                   GuiIconIdType.ICON_HIDE, "", GuiIconIdType.ICON_HIDE ) )
                {
                    this.txtFileComment.Focus();
                    _bleavePage = false;
                    return;
                }
                else
                {
                    // Even when the check passes, text longer than the current MaxLength brings up
                    // an information message. An example is a 300-character stored comment loaded
                    // while the limit was raised, now that it is 256 again.
                    if ( this.txtFileComment.Text.Length > this.txtFileComment.MaxLength )
                    {
                        System.Windows.Forms.MessageBox.Show( this, Resources.CommentMaxLengthError_RCPU, Resources.MessageBoxCaption,
                                                              MessageBoxButtons.OK, MessageBoxIcon.Information );
                        this.txtFileComment.Focus();
                        _bleavePage = false;
                    }
                }
            }
        }

        /// <summary>
        /// fCoCXiΤVΤΤβͺΆΕ½f\¦Aymbgl
        /// </summary>
        /// <param name="sender">Cxg</param>
        /// <param name="e">Cxg</param>
        private void txtDeviceCommentNumber_Validating( object sender, CancelEventArgs e )
        {
            // The same flow for the number box: set _bleavePage, then skip the check for the
            // cancel button or while the form is changing.
            _bleavePage = true;

            // \¦Τάfπ―Mt[ζΚ³ΙL!!
            if ( this.ActiveControl == null
                    && ( (LoggingControl_RCPU)_settingControl ).IsCancelBtmFocused( this.txtDeviceCommentNumber ) )
            {
                // This check passes the number box itself, not the file-name box, to
                // IsCancelBtmFocused.
                return;
            }

            // vp eBΜζΚβAvp eBΜXgovRgνΰt grpbNXΜItemNameπKvΘΰΜ«φ
            if ( this.ParentForm is BaseForm )
            {
                // No check is made while the parent BaseForm reports IsChangeForm.
                if ( ( (BaseForm)this.ParentForm ).IsChangeForm() )
                {
                    return;
                }
            }

            // WbΛΤEBhE\¦Μιn
            // ­ΤN[YΚ's-vZbgΜΤαΝ 
            if ( ( this.ActiveControl != (Control)this.chkDeviceCommentOutput ) &&
                 ( !this.txtDeviceCommentNumber.TextBoxValidating( "", GuiIconIdType.ICON_HIDE, Resources.LoggingDeviceCommentNumberErrMsg,
                                                                   GuiIconIdType.ICON_HIDE, Resources.LoggingDeviceCommentNumberErrMsg, GuiIconIdType.ICON_HIDE ) ) )
            {
                // A value outside the designer's 1..16 range, or an empty value, fails with
                // LoggingDeviceCommentNumberErrMsg unless focus went to the device-comment check
                // box. Cancel keeps focus in the box.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }
        }
        #endregion
    }
}
