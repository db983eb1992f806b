/*
 * Edits the CSV output options of one logging setting, chosen by _settingControl.SettingIndex
 * within the LoggingSettingDataArray of the shared DataManager instance. EnterPage opens a change
 * with StartChange, copies the LoggingCsvData values into the check boxes, combo boxes and text
 * boxes, and calls RedrawControls(null) to set which controls are enabled. LeavePage checks the
 * enabled inputs, writes every value back into the same LoggingCsvData object and calls Commit,
 * cancelling the page change if a check or the commit fails. Every input's change event goes to
 * DataChanged, which redraws only the controls tied to the sender and sets _isChanged. The
 * Validating handlers check text boxes as focus leaves them, skip the check when focus is heading
 * to a cancel button or the form is changing, and record in _bleavePage whether leaving was
 * allowed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// ロギング関連設定(ロギングCSV出力設定)のコントロール
    /// </summary>
    public class LoggingOutputControl_LHCPU : PageControl
    {
        #region Constructor

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LoggingOutputControl_LHCPU()
        {
            // InitializeComponent must run first, because it creates the text boxes that the
            // following lines configure.
            this.InitializeComponent();

            // These ItemName values from resources replace the null that the designer code assigns
            // to both text boxes.
            this.txtDeviceCommentFileName.ItemName = Properties.Resources.LoggingCsvControlTxtDeviceCommentFileName;
            this.txtFileComment.ItemName = Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            // The file comment is held to 256 characters here; EnterPage and DataChanged widen
            // this limit for a while when a stored comment is longer and then set it back to 256.
            this.txtDeviceCommentFileName.MaxLength = 60;
            this.txtFileComment.MaxLength = 256;
        }
        #endregion Constructor

        #region Public Method

        /// <summary>
        /// このページに入ったときの処理
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            // Cleared on every entry; only the over-long stored file comment check below can set
            // it again.
            this._isValidateErr = false;

            DataManager dataManager = DataManager.GetInstance();
            // StartChange pairs with the Commit in LeavePage; the controls are filled from, and
            // later written back to, the LoggingCsvData object of the element at this index.
            dataManager.StartChange();
            // The same SettingIndex is read again by LeavePage, DataChanged, RedrawControls and
            // the dialog buttons, so all of them work on the same setting.
            Int32 index = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[index].LoggingCsvData;
            this.chkDateOutput.BoolValue = loggingCsvData.BDateOutput;
            this.chkTriggerOutput.BoolValue = loggingCsvData.BTriggerOutput;
            this.chkIndexOutput.BoolValue = loggingCsvData.BIndexOutput;
            this.chkDataCollectionIntervalOutput.BoolValue = loggingCsvData.BDataCollectionIntervalOutput;
            this.chkProgramNameOutput.BoolValue = loggingCsvData.BProgramNameOutput;
            this.chkStepNoOutput.BoolValue = loggingCsvData.BStepNoOutput;

            // Only Device and SFC are handled; for any other target type, grpDeviceComment keeps
            // its current enabled state and its controls are not reloaded.
            switch (dataManager.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingTargetType)
            {
                // [デバイス、ラベル]
                case LoggingTargetType.Device:
                    this.grpDeviceComment.Enabled = true;

                    this.chkDeviceCommentOutput.BoolValue = loggingCsvData.BDeviceCommentOutput;
                    // SortedList keys the entries by the enum's integer value, so the drop-down
                    // lists them in numeric order, and IntValue then selects an entry by that key
                    // rather than by its position.
                    SortedList<int, string> listDrive = new SortedList<int, string>();
                    listDrive.Add((Int32)DeviceCommentDriveNo.MemoryCard,
                                  Properties.Resources.DeviceCommentDriveNoMemoryCard);
                    listDrive.Add((Int32)DeviceCommentDriveNo.DataMemory,
                                  Properties.Resources.DeviceCommentDriveNoDataMemory);
                    this.cmbDeviceCommentDriveNo.DataMap = listDrive;
                    this.cmbDeviceCommentDriveNo.IntValue = (Int32)loggingCsvData.DeviceCommentDriveNo;
                    this.txtDeviceCommentFileName.StringValue = loggingCsvData.StrDeviceCommentFileName;
                    this.txtDeviceCommentNumber.IntValue = loggingCsvData.IDeviceCommentNumber;
                    this.chkProgramDeviceCommentOutput.BoolValue = loggingCsvData.BProgramDeviceCommentOutput;
                    // The program device comment combo gets its own list instance instead of
                    // sharing the DataMap object of cmbDeviceCommentDriveNo.
                    SortedList<int, string> progListDrive = new SortedList<int, string>();
                    progListDrive.Add((Int32)DeviceCommentDriveNo.MemoryCard,
                                      Properties.Resources.DeviceCommentDriveNoMemoryCard);
                    progListDrive.Add((Int32)DeviceCommentDriveNo.DataMemory,
                                      Properties.Resources.DeviceCommentDriveNoDataMemory);
                    this.cmbProgramDeviceCommentDriveNo.DataMap = progListDrive;
                    this.cmbProgramDeviceCommentDriveNo.IntValue = (Int32)loggingCsvData.ProgramDeviceCommentDriveNo;
                    // The program drive combo can only be used while its check box is set;
                    // RedrawControls(null) below does not change it, because the initial redraw
                    // does not revisit chkProgramDeviceCommentOutput.
                    this.cmbProgramDeviceCommentDriveNo.Enabled = this.chkProgramDeviceCommentOutput.BoolValue;
                    break;

                // [信号フロー]
                case LoggingTargetType.SFC:
                    // For SFC the device comment controls are neither loaded nor saved, so they
                    // keep whatever they last held; LeavePage also writes the device comment
                    // fields only for Device targets.
                    this.grpDeviceComment.Enabled = false;
                    break;
            }
            this.chkFileComment.BoolValue = loggingCsvData.BFileCommentOutput;
            // The file comment box is enabled straight from the stored flag here, because the
            // initial RedrawControls pass does not handle chkFileComment.
            this.txtFileComment.Enabled = loggingCsvData.BFileCommentOutput;
            // A stored comment can be longer than the 256-character limit. MaxLength is raised to
            // its length so the full text can be set, the text is backed up, and the limit is set
            // back to 256 before validation. For example, a 300-character comment sets MaxLength
            // to 300, is shown in full, and is then checked against 256 with the length error
            // message.
            if (loggingCsvData.StrFileComment.Length > 256)
            {
                this.txtFileComment.MaxLength = loggingCsvData.StrFileComment.Length;
                this.txtFileComment.StringValue = loggingCsvData.StrFileComment;
                // BackupText is called while the full stored text is in the box, before the limit
                // is restored.
                this.txtFileComment.BackupText();
                this.txtFileComment.MaxLength = 256;
                if (!this.txtFileComment.TextBoxValidating(
                                            "",
                                            GuiIconIdType.None,
                                            Properties.Resources.CommentMaxLengthError_RCPU,
                                            GuiIconIdType.None,
                                            "",
                                            GuiIconIdType.None))
                {
                    this.txtFileComment.Focus();
                    // The error only marks the page; entry is not aborted, and the text box keeps
                    // focus.
                    this._isValidateErr = true;
                }
            }
            else
            {
                this.txtFileComment.StringValue = loggingCsvData.StrFileComment;
            }

            // This flag can be set even though grpLoggingSetting is disabled later when FileType
            // is not File.
            this.chkLoggingSetting.BoolValue = loggingCsvData.BLoggingSettingOutput;
            // A null sender makes RedrawControls set the initial enabled state of the date,
            // trigger and device comment controls and of the trigger and logging setting groups.
            RedrawControls(null);

            // Cleared last, so that values assigned while loading, which may go through
            // DataChanged, are not counted as user edits.
            this._isChanged = false;
        }

        /// <summary>
        /// このページを離れるときの処理
        /// </summary>
        /// <param name="isCanceled">キャンセルされたかどうか</param>
        /// <param name="isRequiredCheck">リンクリストの必須チェック要否</param>
        public override void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            // If the base class cancels, nothing is checked or saved and the data keeps its
            // previous values.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled == true)
            {
                return;
            }

            // ロギング先が「メモリカード」か「データメモリ」で、
            // かつ、[デバイスコメントの出力]がチェックされている場合は、
            // から文字チェックを行う
            if (chkDeviceCommentOutput.Checked && cmbDeviceCommentDriveNo.Enabled)
            {
                // 文字列を保存
                this.txtDeviceCommentFileName.BackupText();

                // The file name is checked only when device comment output is checked and its
                // drive combo is enabled; a failure moves focus to the box and keeps the user on
                // the page.
                if (!this.txtDeviceCommentFileName.TextBoxValidating(
                                                    "",
                                                    GuiIconIdType.None,
                                                    Properties.Resources.DeviceCommentFileNameErr_RCPU,
                                                    GuiIconIdType.None,
                                                    "",
                                                    GuiIconIdType.None))
                {
                    //エラーメッセージを表示してフォーカスを移動する
                    this.txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }

                if (!this.txtDeviceCommentFileName.TextBoxValidating(
                                                     "",
                                                     GuiIconIdType.None,
                                                     Properties.Resources.DeviceCommentFileNameErr_RCPU,
                                                     GuiIconIdType.None,
                                                     "",
                                                     GuiIconIdType.None))
                {
                    //エラーメッセージを表示してフォーカスを移動する
                    this.txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }
            }

            // ファイルコメント
            if (chkFileComment.Checked && !this.txtFileComment.TextBoxValidating(
                                                    "",
                                                    GuiIconIdType.None,
                                                    Properties.Resources.CommentError_RCPU,
                                                    GuiIconIdType.None,
                                                    "",
                                                    GuiIconIdType.None))
            {
                // エラーメッセージを表示してフォーカスを移動する
                this.txtFileComment.Focus();
                // The file comment is checked only while its box is checked. As with every check
                // here, a failure returns before any value is written, so the data model keeps its
                // previous values.
                isCanceled = true;
                return;
            }

            // デバイスコメントの作成数
            if ((this.chkDeviceCommentOutput.Checked == true) && (this.txtDeviceCommentNumber.Enabled == true)
                && !this.txtDeviceCommentNumber.TextBoxValidating(
                                                    "",
                                                    GuiIconIdType.None,
                                                    "",
                                                    GuiIconIdType.None,
                                                    "",
                                                    GuiIconIdType.None))
            {
                //エラーメッセージを表示してフォーカスを移動する
                this.txtDeviceCommentNumber.Focus();
                // The checks run in the order file name, file comment, then comment count, and the
                // first failure stops the rest; the count check passes empty strings for all three
                // messages.
                isCanceled = true;
                return;
            }

            // This point is reached only when every enabled input has passed its check; all
            // control values are then copied back into the LoggingCsvData element selected by
            // SettingIndex.
            DataManager dataManager = DataManager.GetInstance();
            Int32 index = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[index].LoggingCsvData;
            loggingCsvData.BDateOutput = this.chkDateOutput.BoolValue;
            // Enabled returns false when a parent control is disabled, so when RedrawControls has
            // disabled grpTrigger (logging type not Sequential) this stores false even if the box
            // is checked.
            loggingCsvData.BTriggerOutput = this.chkTriggerOutput.BoolValue && this.chkTriggerOutput.Enabled;
            loggingCsvData.BIndexOutput = this.chkIndexOutput.BoolValue;
            loggingCsvData.BDataCollectionIntervalOutput = this.chkDataCollectionIntervalOutput.BoolValue;
            loggingCsvData.BProgramNameOutput = this.chkProgramNameOutput.BoolValue;
            loggingCsvData.BStepNoOutput = this.chkStepNoOutput.BoolValue;
            // Device comment settings are written only for Device targets; for SFC the stored
            // values stay as they were.
            if (dataManager.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingTargetType
                                                                            == LoggingTargetType.Device)
            {
                loggingCsvData.BDeviceCommentOutput = this.chkDeviceCommentOutput.BoolValue;
                // The combo's key came from a DeviceCommentDriveNo value in EnterPage, so casting
                // through sbyte back to the enum recovers the selected drive.
                loggingCsvData.DeviceCommentDriveNo = (DeviceCommentDriveNo)(sbyte)this.cmbDeviceCommentDriveNo.IntValue;
                loggingCsvData.StrDeviceCommentFileName = this.txtDeviceCommentFileName.StringValue;
                loggingCsvData.IDeviceCommentNumber = this.txtDeviceCommentNumber.IntValue;
                loggingCsvData.BProgramDeviceCommentOutput = this.chkProgramDeviceCommentOutput.BoolValue;
                loggingCsvData.ProgramDeviceCommentDriveNo =
                        (DeviceCommentDriveNo)(sbyte)this.cmbProgramDeviceCommentDriveNo.IntValue;
            }
            loggingCsvData.BFileCommentOutput = this.chkFileComment.BoolValue;
            // The comment text is saved even when chkFileComment is unchecked, and it may have
            // been reset to the default text by RedrawControls.
            loggingCsvData.StrFileComment = this.txtFileComment.StringValue;
            loggingCsvData.BLoggingSettingOutput = this.chkLoggingSetting.BoolValue;

            try
            {
                // Commit ends the change opened in EnterPage. If it throws AppException, the
                // message is shown and the page change is cancelled, but the edited values are
                // already stored in loggingCsvData.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox((UInt16)AppException.TrigerTypeEnum.CommitAll,
                                 (UInt16)AppException.TrigerModeEnum.Inform);
                isCanceled = true;
            }
        }
        #endregion Public Method

        #region Private Method


        /// <summary>
        /// パラメータが変更された場合の処理
        /// </summary>
        /// <param name="sender">扱われたイベント</param>
        /// <param name="e">参照</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // Wired to CheckedChanged, SelectedIndexChanged and TextChanged of the page's inputs,
            // so it also runs when code assigns values to those controls.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            LoggingCsvData loggingCsvData = loggingSettingData.LoggingCsvData;
            // The test uses the stored comment, not the current text. For a 300-character stored
            // comment, MaxLength is 300 while RedrawControls runs and is then always set back to
            // 256.
            if (loggingCsvData.StrFileComment.Length > 256)
            {
            this.txtFileComment.MaxLength = loggingCsvData.StrFileComment.Length;
            }
            RedrawControls(sender);
            this.txtFileComment.MaxLength = 256;
            // Any change event marks the page as edited; EnterPage clears this flag again after
            // loading.
            this._isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画する
        /// </summary>
        /// <param name="sender">コントロールの再描画を開始したイベントのオブジェクト</param>
        private void RedrawControls(Object sender)
        {
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData loggingSettingData = dataManager.SettingData.
                                            LoggingSettingDataArray[this._settingControl.SettingIndex];
            // The two lookups above run before this check.
            if ((dataManager == null) || (loggingSettingData == null))
            {
                return;
            }
            LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
            LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;
            // For a null sender, the three recursive calls are the only redraws done.
            // chkFileComment and chkProgramDeviceCommentOutput are not revisited, so EnterPage
            // sets the enabled state of their dependents directly.
            if (sender == null)  // 初期表示(EnterPage時)は強制的に全部表示位置を決定する
            {
                RedrawControls(this.chkDateOutput);
                RedrawControls(this.chkTriggerOutput);
                RedrawControls(this.chkDeviceCommentOutput);
                // Trigger output can only be chosen for trigger logging (Sequential).
                if (loggingTypeData.LoggingType == LoggingType.Sequential)
                {
                    this.grpTrigger.Enabled = true;
                }
                else
                {
                    this.grpTrigger.Enabled = false;
                }
                // The logging setting output group can only be used when the file type is File.
                if (loggingTypeData.FileType == FileType.File)
                {
                    this.grpLoggingSetting.Enabled = true;
                }
                else
                {
                    this.grpLoggingSetting.Enabled = false;
                }

                return;
            }

            // Each button depends on its check box and on the file type. For example, a checked
            // date box with FileType.File leaves btnDate disabled; the same box with any other
            // file type enables it.
            if (sender == this.chkDateOutput)
            {
                if (this.chkDateOutput.Checked && (loggingTypeData.FileType != FileType.File))
                {
                    this.btnDate.Enabled = true;
                }
                else
                {
                    this.btnDate.Enabled = false;
                }
            }

            if (sender == this.chkTriggerOutput)
            {
                if (this.chkTriggerOutput.Checked && (loggingTypeData.FileType != FileType.File))
                {
                    this.btnTrigger.Enabled = true;
                }
                else
                {
                    this.btnTrigger.Enabled = false;
                }
            }

            // Checking device comment output enables the drive, file name and count inputs. The
            // program device comment check box is enabled only for a Device target, and its drive
            // combo only if that box is already checked; an unchecked program box does not disable
            // the combo here.
            if (sender == this.chkDeviceCommentOutput)
            {
                if (this.chkDeviceCommentOutput.Checked)
                {
                    this.cmbDeviceCommentDriveNo.Enabled = true;
                    txtDeviceCommentFileName.Enabled = true;
                    txtDeviceCommentNumber.Enabled = true;
                    if (loggingTypeData.LoggingTargetType == LoggingTargetType.Device)
                    {
                        chkProgramDeviceCommentOutput.Enabled = true;
                        if (chkProgramDeviceCommentOutput.Checked)
                        {
                            cmbProgramDeviceCommentDriveNo.Enabled = true;
                        }
                    }
                }
                else
                {
                    // When unchecked, invalid inputs are reset to defaults before they are
                    // disabled, so fields that can no longer be edited still hold values that
                    // LeavePage will save.
                    this.cmbDeviceCommentDriveNo.Enabled = false;
                    // 元の値がエラーの場合、初期値に戻す
                    if (this.txtDeviceCommentFileName.TextBoxValidating() != 0)
                    {
                        this.txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    else
                    {
                        // 元の値がエラーでない場合、エラーになったら初期値に戻す
                        if (!SettingFileBinOut.ChkReservWord(this.txtDeviceCommentFileName.StringValue))
                        {
                            this.txtDeviceCommentFileName.StringValue = "COMMENT";
                        }
                    }
                    this.txtDeviceCommentFileName.Enabled = false;
                    // An invalid count is replaced by the DEVICECOMMENT_NUMBER_DEFAULT resource,
                    // read as a base-10 integer; the designer sets this box to the range 1 to 16.
                    if (this.txtDeviceCommentNumber.TextBoxValidating() != 0)
                    {
                        this.txtDeviceCommentNumber.IntValue =
                                Convert.ToInt32(Properties.Resources.DEVICECOMMENT_NUMBER_DEFAULT, 10);
                    }
                    this.txtDeviceCommentNumber.Enabled = false;
                    chkProgramDeviceCommentOutput.Enabled = false;
                    // Unchecking device comment output disables both program device comment
                    // controls, whatever the state of the program check box.
                    cmbProgramDeviceCommentDriveNo.Enabled = false;
                }
            }

            // Checking the file comment box only enables the text; when it is unchecked, invalid
            // text is replaced by a numbered default before the box is disabled.
            if (sender == this.chkFileComment)
            {
                if (this.chkFileComment.Checked)
                {
                    this.txtFileComment.Enabled = true;
                }
                else
                {
                    // 元の値がエラーの場合、初期値に戻す
                    if (this.txtFileComment.TextBoxValidating() != 0)
                    {
                        // The default comment inserts the one-based setting number, so
                        // SettingIndex 0 formats the resource with 1.
                        String fileComment = String.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat,
                                                           this._settingControl.SettingIndex + 1);
                        this.txtFileComment.StringValue = fileComment;
                    }
                    this.txtFileComment.Enabled = false;
                }
            }

            // The program drive combo follows its own check box; this branch does not check the
            // target type or the device comment output box.
            if (sender == this.chkProgramDeviceCommentOutput)
            {
                if (this.chkProgramDeviceCommentOutput.Checked)
                {
                    this.cmbProgramDeviceCommentDriveNo.Enabled = true;
                }
                else
                {
                    this.cmbProgramDeviceCommentDriveNo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 「出力日時」ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // The dialog gets the same SettingType and SettingIndex so it edits the setting shown
            // on this page; this page reads nothing back from it, and only an OK result marks the
            // page as changed. The using block disposes the form after it closes.
            using (OutputDateForm_RCPU outputDateForm = new OutputDateForm_RCPU())
            {
                outputDateForm.SettingType = this._settingControl.SettingType;
                outputDateForm.SettingIndex = this._settingControl.SettingIndex;
                if (outputDateForm.ShowDialog() == DialogResult.OK)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// 「トリガ条件設定」ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnTrigger_Click(object sender, EventArgs e)
        {
            // Works like btnDate_Click: the dialog gets this page's setting type and index, OK
            // marks the page as changed, and the form is disposed afterwards.
            using (OutputTriggerForm_RCPU outputTriggerForm = new OutputTriggerForm_RCPU())
            {
                outputTriggerForm.SettingType = this._settingControl.SettingType;
                outputTriggerForm.SettingIndex = this._settingControl.SettingIndex;
                if (outputTriggerForm.ShowDialog() == DialogResult.OK)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// Checks the device comment file name when focus leaves the box, and records in
        /// _bleavePage whether leaving was allowed.
        /// </summary>
        private void txtDeviceCommentFileName_Validating(object sender, CancelEventArgs e)
        {
            // Set to true first; it is set back to false only when the check below fails.
            this._bleavePage = true;

            // 場所に移動した場合に、チェックを行なわない。
            if ((this.ActiveControl == null) &&
                 (((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(this.txtDeviceCommentFileName)))
            {
                // No check when no child control is active and the parent LoggingControl_LHCPU
                // reports its cancel button focused for this box.
                return;
            }

            // キャンセルボタンを押した場合に、チェックを行なわない。
            if (
                    (this.ParentForm is BaseForm)
                    &&
                    (((BaseForm)this.ParentForm).IsChangeForm())
               )
            {
                // No check while the parent BaseForm reports that the form is changing.
                return;
            }

            // Moving to chkDeviceCommentOutput skips the check, so the user can uncheck output and
            // let RedrawControls reset an invalid name instead of being held in the box.
            if (this.ActiveControl != chkDeviceCommentOutput)
            {
                if (!this.txtDeviceCommentFileName.TextBoxValidating(
                                       "",
                                       GuiIconIdType.None,
                                       Properties.Resources.DeviceCommentFileNameErr_RCPU,
                                       GuiIconIdType.None,
                                       "",
                                       GuiIconIdType.None))
                {
                    // Cancelling the event keeps focus in the text box until the name is valid.
                    e.Cancel = true;
                    this._bleavePage = false;
                }
            }
        }

        /// <summary>
        /// Checks the file comment as focus leaves it, first with the comment error message and
        /// then against MaxLength.
        /// </summary>
        private void txtFileComment_Validating(object sender, CancelEventArgs e)
        {
            this._bleavePage = true;

            // 場所に移動した場合に、チェックを行なわない。
            if ((this.ActiveControl == null) &&
                 (((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(this.txtDeviceCommentFileName)))
            {
                return;
            }

            // キャンセルボタンを押した場合に、チェックを行なわない。
            if (
                    (this.ParentForm is BaseForm)
                    &&
                    (((BaseForm)this.ParentForm).IsChangeForm())
               )
            {
                return;
            }

            // Moving to chkFileComment skips the check, so the user can uncheck the comment and
            // let RedrawControls reset it.
            if (this.ActiveControl != chkFileComment)
            {
                if (!this.txtFileComment.TextBoxValidating(
                                        "",
                                        GuiIconIdType.None,
                                        Properties.Resources.CommentError_RCPU,
                                        GuiIconIdType.None,
                                        "",
                                        GuiIconIdType.None))
                {
                    // On failure this handler puts focus back on the box and clears _bleavePage
                    // without setting e.Cancel.
                    this.txtFileComment.Focus();
                    this._bleavePage = false;
                    return;
                }
                // Text can be longer than MaxLength when code sets it, as EnterPage does for a
                // stored comment over 256 characters; this shows a message box and returns focus
                // to the box.
                if (this.txtFileComment.Text.Length > this.txtFileComment.MaxLength)
                {
                    MessageBox.Show(this,
                                    Properties.Resources.CommentMaxLengthError_RCPU,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    this.txtFileComment.Focus();
                    this._bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Checks the device comment count as focus leaves the box; the designer gives it a range
        /// of 1 to 16.
        /// </summary>
        private void txtDeviceCommentNumber_Validating(object sender, CancelEventArgs e)
        {
            this._bleavePage = true;

            // 場所に移動した場合に、チェックを行なわない。
            if ((this.ActiveControl == null) &&
                 (((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(this.txtDeviceCommentNumber)))
            {
                // Unlike the file comment handler, this one passes its own text box to
                // IsCancelBtmFocused.
                return;
            }

            // キャンセルボタンを押した場合に、チェックを行なわない。
            if (
                    (this.ParentForm is BaseForm)
                    &&
                    (((BaseForm)this.ParentForm).IsChangeForm())
               )
            {
                return;
            }

            // Moving to chkDeviceCommentOutput skips the check, so the user can uncheck it and let
            // RedrawControls restore the default count.
            if (this.ActiveControl != chkDeviceCommentOutput)
            {
                // LoggingDeviceCommentNumberErrMsg fills both the third and fifth message slots of
                // TextBoxValidating.
                if (!this.txtDeviceCommentNumber.TextBoxValidating(
                                       "",
                                       GuiIconIdType.None,
                                       Properties.Resources.LoggingDeviceCommentNumberErrMsg,
                                       GuiIconIdType.None,
                                       Properties.Resources.LoggingDeviceCommentNumberErrMsg,
                                       GuiIconIdType.None))
                {
                    // Cancelling keeps focus in the box until the count passes.
                    e.Cancel = true;
                    this._bleavePage = false;
                }
            }
        }
        #endregion Private Method

        #region Designer generated code

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the custom check boxes and combo boxes created with this.components
            // in InitializeComponent, so disposing it also disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingOutputControl_LHCPU));
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.chkTriggerOutput = new Component.CustomCheckBox(this.components);
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDateOutput = new Component.CustomCheckBox(this.components);
            this.lblIndex = new System.Windows.Forms.Label();
            this.grpDeviceComment = new System.Windows.Forms.GroupBox();
            this.cmbProgramDeviceCommentDriveNo = new Component.CustomComboBox(this.components);
            this.lblProgramDeviceCommentDriveNo = new System.Windows.Forms.Label();
            this.lblProgramDeviceComment = new System.Windows.Forms.Label();
            this.chkProgramDeviceCommentOutput = new Component.CustomCheckBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceCommentFileName = new Component.CustomDeviceCommentFileNameTextBoxRCPU();
            this.lblDeviceCommentNumber = new System.Windows.Forms.Label();
            this.lblDeviceCommentNumberUnit = new System.Windows.Forms.Label();
            this.txtDeviceCommentNumber = new Component.CustomIntegerTextBox();
            this.cmbDeviceCommentDriveNo = new Component.CustomComboBox(this.components);
            this.lblDeviceCommentFileName = new System.Windows.Forms.Label();
            this.lblDeviceCommentDriveNo = new System.Windows.Forms.Label();
            this.lblDeviceComment = new System.Windows.Forms.Label();
            this.chkDeviceCommentOutput = new Component.CustomCheckBox(this.components);
            this.chkDataCollectionIntervalOutput = new Component.CustomCheckBox(this.components);
            this.lblDataCollectionInterval = new System.Windows.Forms.Label();
            this.chkProgramNameOutput = new Component.CustomCheckBox(this.components);
            this.lblProgramName = new System.Windows.Forms.Label();
            this.chkStepNoOutput = new Component.CustomCheckBox(this.components);
            this.lblStepNo = new System.Windows.Forms.Label();
            this.grpIndex = new System.Windows.Forms.GroupBox();
            this.chkIndexOutput = new Component.CustomCheckBox(this.components);
            this.grpDataCollectionInterval = new System.Windows.Forms.GroupBox();
            this.grpProgramName = new System.Windows.Forms.GroupBox();
            this.grpStepNo = new System.Windows.Forms.GroupBox();
            this.grpFileComment = new System.Windows.Forms.GroupBox();
            this.txtFileComment = new Component.CustomCommentTextBoxRCPU();
            this.chkFileComment = new Component.CustomCheckBox(this.components);
            this.lblFileComment = new System.Windows.Forms.Label();
            this.lblFileCommentTitle = new System.Windows.Forms.Label();
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            this.chkLoggingSetting = new Component.CustomCheckBox(this.components);
            this.grpLoggingSetting = new System.Windows.Forms.GroupBox();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpDeviceComment.SuspendLayout();
            this.grpIndex.SuspendLayout();
            this.grpDataCollectionInterval.SuspendLayout();
            this.grpProgramName.SuspendLayout();
            this.grpStepNo.SuspendLayout();
            this.grpFileComment.SuspendLayout();
            this.grpLoggingSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrigger
            // 
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.Controls.Add(this.btnTrigger);
            this.grpTrigger.Controls.Add(this.lblTrigger);
            this.grpTrigger.Controls.Add(this.chkTriggerOutput);
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // btnTrigger
            // 
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // lblTrigger
            // 
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // chkTriggerOutput
            // 
            resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
            this.chkTriggerOutput.BoolValue = false;
            this.chkTriggerOutput.Name = "chkTriggerOutput";
            this.chkTriggerOutput.UseVisualStyleBackColor = true;
            this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDate
            // 
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.Controls.Add(this.btnDate);
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.chkDateOutput);
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // btnDate
            // 
            resources.ApplyResources(this.btnDate, "btnDate");
            this.btnDate.Name = "btnDate";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // chkDateOutput
            // 
            resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
            this.chkDateOutput.BoolValue = false;
            this.chkDateOutput.Name = "chkDateOutput";
            this.chkDateOutput.UseVisualStyleBackColor = true;
            this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIndex
            // 
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIndex.Name = "lblIndex";
            // 
            // grpDeviceComment
            // 
            resources.ApplyResources(this.grpDeviceComment, "grpDeviceComment");
            this.grpDeviceComment.Controls.Add(this.cmbProgramDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblProgramDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblProgramDeviceComment);
            this.grpDeviceComment.Controls.Add(this.chkProgramDeviceCommentOutput);
            this.grpDeviceComment.Controls.Add(this.label1);
            this.grpDeviceComment.Controls.Add(this.txtDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentNumber);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentNumberUnit);
            this.grpDeviceComment.Controls.Add(this.txtDeviceCommentNumber);
            this.grpDeviceComment.Controls.Add(this.cmbDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentFileName);
            this.grpDeviceComment.Controls.Add(this.lblDeviceCommentDriveNo);
            this.grpDeviceComment.Controls.Add(this.lblDeviceComment);
            this.grpDeviceComment.Controls.Add(this.chkDeviceCommentOutput);
            this.grpDeviceComment.Name = "grpDeviceComment";
            this.grpDeviceComment.TabStop = false;
            // 
            // cmbProgramDeviceCommentDriveNo
            // 
            resources.ApplyResources(this.cmbProgramDeviceCommentDriveNo, "cmbProgramDeviceCommentDriveNo");
            this.cmbProgramDeviceCommentDriveNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgramDeviceCommentDriveNo.FormattingEnabled = true;
            this.cmbProgramDeviceCommentDriveNo.IntValue = 0;
            this.cmbProgramDeviceCommentDriveNo.IsEscape = true;
            this.cmbProgramDeviceCommentDriveNo.ItemName = null;
            this.cmbProgramDeviceCommentDriveNo.Name = "cmbProgramDeviceCommentDriveNo";
            this.cmbProgramDeviceCommentDriveNo.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProgramDeviceCommentDriveNo
            // 
            resources.ApplyResources(this.lblProgramDeviceCommentDriveNo, "lblProgramDeviceCommentDriveNo");
            this.lblProgramDeviceCommentDriveNo.Name = "lblProgramDeviceCommentDriveNo";
            // 
            // lblProgramDeviceComment
            // 
            resources.ApplyResources(this.lblProgramDeviceComment, "lblProgramDeviceComment");
            this.lblProgramDeviceComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProgramDeviceComment.Name = "lblProgramDeviceComment";
            // 
            // chkProgramDeviceCommentOutput
            // 
            resources.ApplyResources(this.chkProgramDeviceCommentOutput, "chkProgramDeviceCommentOutput");
            this.chkProgramDeviceCommentOutput.BoolValue = false;
            this.chkProgramDeviceCommentOutput.Name = "chkProgramDeviceCommentOutput";
            this.chkProgramDeviceCommentOutput.UseVisualStyleBackColor = true;
            this.chkProgramDeviceCommentOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // txtDeviceCommentFileName
            // 
            resources.ApplyResources(this.txtDeviceCommentFileName, "txtDeviceCommentFileName");
            this.txtDeviceCommentFileName.InputKanaFlg = true;
            this.txtDeviceCommentFileName.IsRequired = true;
            this.txtDeviceCommentFileName.ItemName = null;
            this.txtDeviceCommentFileName.Name = "txtDeviceCommentFileName";
            this.txtDeviceCommentFileName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceCommentFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceCommentFileName_Validating);
            // 
            // lblDeviceCommentNumber
            // 
            resources.ApplyResources(this.lblDeviceCommentNumber, "lblDeviceCommentNumber");
            this.lblDeviceCommentNumber.Name = "lblDeviceCommentNumber";
            // 
            // lblDeviceCommentNumberUnit
            // 
            resources.ApplyResources(this.lblDeviceCommentNumberUnit, "lblDeviceCommentNumberUnit");
            this.lblDeviceCommentNumberUnit.Name = "lblDeviceCommentNumberUnit";
            // 
            // txtDeviceCommentNumber
            // 
            resources.ApplyResources(this.txtDeviceCommentNumber, "txtDeviceCommentNumber");
            this.txtDeviceCommentNumber.BaseWndPrcFlg = false;
            this.txtDeviceCommentNumber.InputKanaFlg = false;
            this.txtDeviceCommentNumber.IntValue = 1;
            this.txtDeviceCommentNumber.IsRequired = true;
            this.txtDeviceCommentNumber.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtDeviceCommentNumber.Max = 16;
            this.txtDeviceCommentNumber.Min = 1;
            this.txtDeviceCommentNumber.Name = "txtDeviceCommentNumber";
            this.txtDeviceCommentNumber.StringValue = "1";
            this.txtDeviceCommentNumber.StrNumberCheckErrMsg = "- No.{0:d2}[{1}][{2}]";
            this.txtDeviceCommentNumber.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceCommentNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceCommentNumber_Validating);
            // 
            // cmbDeviceCommentDriveNo
            // 
            resources.ApplyResources(this.cmbDeviceCommentDriveNo, "cmbDeviceCommentDriveNo");
            this.cmbDeviceCommentDriveNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceCommentDriveNo.FormattingEnabled = true;
            this.cmbDeviceCommentDriveNo.IntValue = 0;
            this.cmbDeviceCommentDriveNo.IsEscape = true;
            this.cmbDeviceCommentDriveNo.ItemName = null;
            this.cmbDeviceCommentDriveNo.Name = "cmbDeviceCommentDriveNo";
            this.cmbDeviceCommentDriveNo.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDeviceCommentFileName
            // 
            resources.ApplyResources(this.lblDeviceCommentFileName, "lblDeviceCommentFileName");
            this.lblDeviceCommentFileName.Name = "lblDeviceCommentFileName";
            // 
            // lblDeviceCommentDriveNo
            // 
            resources.ApplyResources(this.lblDeviceCommentDriveNo, "lblDeviceCommentDriveNo");
            this.lblDeviceCommentDriveNo.Name = "lblDeviceCommentDriveNo";
            // 
            // lblDeviceComment
            // 
            resources.ApplyResources(this.lblDeviceComment, "lblDeviceComment");
            this.lblDeviceComment.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDeviceComment.Name = "lblDeviceComment";
            // 
            // chkDeviceCommentOutput
            // 
            resources.ApplyResources(this.chkDeviceCommentOutput, "chkDeviceCommentOutput");
            this.chkDeviceCommentOutput.BoolValue = false;
            this.chkDeviceCommentOutput.Name = "chkDeviceCommentOutput";
            this.chkDeviceCommentOutput.UseVisualStyleBackColor = true;
            this.chkDeviceCommentOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDataCollectionIntervalOutput
            // 
            resources.ApplyResources(this.chkDataCollectionIntervalOutput, "chkDataCollectionIntervalOutput");
            this.chkDataCollectionIntervalOutput.BoolValue = false;
            this.chkDataCollectionIntervalOutput.Name = "chkDataCollectionIntervalOutput";
            this.chkDataCollectionIntervalOutput.UseVisualStyleBackColor = true;
            this.chkDataCollectionIntervalOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDataCollectionInterval
            // 
            resources.ApplyResources(this.lblDataCollectionInterval, "lblDataCollectionInterval");
            this.lblDataCollectionInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDataCollectionInterval.Name = "lblDataCollectionInterval";
            // 
            // chkProgramNameOutput
            // 
            resources.ApplyResources(this.chkProgramNameOutput, "chkProgramNameOutput");
            this.chkProgramNameOutput.BoolValue = false;
            this.chkProgramNameOutput.Name = "chkProgramNameOutput";
            this.chkProgramNameOutput.UseVisualStyleBackColor = true;
            this.chkProgramNameOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProgramName.Name = "lblProgramName";
            // 
            // chkStepNoOutput
            // 
            resources.ApplyResources(this.chkStepNoOutput, "chkStepNoOutput");
            this.chkStepNoOutput.BoolValue = false;
            this.chkStepNoOutput.Name = "chkStepNoOutput";
            this.chkStepNoOutput.UseVisualStyleBackColor = true;
            this.chkStepNoOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblStepNo
            // 
            resources.ApplyResources(this.lblStepNo, "lblStepNo");
            this.lblStepNo.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStepNo.Name = "lblStepNo";
            // 
            // grpIndex
            // 
            resources.ApplyResources(this.grpIndex, "grpIndex");
            this.grpIndex.Controls.Add(this.chkIndexOutput);
            this.grpIndex.Controls.Add(this.lblIndex);
            this.grpIndex.Name = "grpIndex";
            this.grpIndex.TabStop = false;
            // 
            // chkIndexOutput
            // 
            resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
            this.chkIndexOutput.BoolValue = false;
            this.chkIndexOutput.Name = "chkIndexOutput";
            this.chkIndexOutput.UseVisualStyleBackColor = true;
            this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDataCollectionInterval
            // 
            resources.ApplyResources(this.grpDataCollectionInterval, "grpDataCollectionInterval");
            this.grpDataCollectionInterval.Controls.Add(this.chkDataCollectionIntervalOutput);
            this.grpDataCollectionInterval.Controls.Add(this.lblDataCollectionInterval);
            this.grpDataCollectionInterval.Name = "grpDataCollectionInterval";
            this.grpDataCollectionInterval.TabStop = false;
            // 
            // grpProgramName
            // 
            resources.ApplyResources(this.grpProgramName, "grpProgramName");
            this.grpProgramName.Controls.Add(this.chkProgramNameOutput);
            this.grpProgramName.Controls.Add(this.lblProgramName);
            this.grpProgramName.Name = "grpProgramName";
            this.grpProgramName.TabStop = false;
            // 
            // grpStepNo
            // 
            resources.ApplyResources(this.grpStepNo, "grpStepNo");
            this.grpStepNo.Controls.Add(this.chkStepNoOutput);
            this.grpStepNo.Controls.Add(this.lblStepNo);
            this.grpStepNo.Name = "grpStepNo";
            this.grpStepNo.TabStop = false;
            // 
            // grpFileComment
            // 
            resources.ApplyResources(this.grpFileComment, "grpFileComment");
            this.grpFileComment.Controls.Add(this.txtFileComment);
            this.grpFileComment.Controls.Add(this.chkFileComment);
            this.grpFileComment.Controls.Add(this.lblFileComment);
            this.grpFileComment.Controls.Add(this.lblFileCommentTitle);
            this.grpFileComment.Name = "grpFileComment";
            this.grpFileComment.TabStop = false;
            // 
            // txtFileComment
            // 
            resources.ApplyResources(this.txtFileComment, "txtFileComment");
            this.txtFileComment.InputKanaFlg = true;
            this.txtFileComment.IsRequired = true;
            this.txtFileComment.ItemName = null;
            this.txtFileComment.Name = "txtFileComment";
            this.txtFileComment.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileComment_Validating);
            // 
            // chkFileComment
            // 
            resources.ApplyResources(this.chkFileComment, "chkFileComment");
            this.chkFileComment.BoolValue = false;
            this.chkFileComment.Name = "chkFileComment";
            this.chkFileComment.UseVisualStyleBackColor = true;
            this.chkFileComment.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileComment
            // 
            resources.ApplyResources(this.lblFileComment, "lblFileComment");
            this.lblFileComment.Name = "lblFileComment";
            // 
            // lblFileCommentTitle
            // 
            resources.ApplyResources(this.lblFileCommentTitle, "lblFileCommentTitle");
            this.lblFileCommentTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileCommentTitle.Name = "lblFileCommentTitle";
            // 
            // lblLoggingCsvTitle
            // 
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // lblLoggingSetting
            // 
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            // 
            // chkLoggingSetting
            // 
            resources.ApplyResources(this.chkLoggingSetting, "chkLoggingSetting");
            this.chkLoggingSetting.BoolValue = false;
            this.chkLoggingSetting.Name = "chkLoggingSetting";
            this.chkLoggingSetting.UseVisualStyleBackColor = true;
            this.chkLoggingSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpLoggingSetting
            // 
            resources.ApplyResources(this.grpLoggingSetting, "grpLoggingSetting");
            this.grpLoggingSetting.Controls.Add(this.chkLoggingSetting);
            this.grpLoggingSetting.Controls.Add(this.lblLoggingSetting);
            this.grpLoggingSetting.Name = "grpLoggingSetting";
            this.grpLoggingSetting.TabStop = false;
            // 
            // LoggingOutputControl_LHCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpLoggingSetting);
            this.Controls.Add(this.lblLoggingCsvTitle);
            this.Controls.Add(this.grpFileComment);
            this.Controls.Add(this.grpStepNo);
            this.Controls.Add(this.grpIndex);
            this.Controls.Add(this.grpProgramName);
            this.Controls.Add(this.grpDataCollectionInterval);
            this.Controls.Add(this.grpDeviceComment);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            this.Name = "LoggingOutputControl_LHCPU";
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpDeviceComment.ResumeLayout(false);
            this.grpDeviceComment.PerformLayout();
            this.grpIndex.ResumeLayout(false);
            this.grpIndex.PerformLayout();
            this.grpDataCollectionInterval.ResumeLayout(false);
            this.grpDataCollectionInterval.PerformLayout();
            this.grpProgramName.ResumeLayout(false);
            this.grpProgramName.PerformLayout();
            this.grpStepNo.ResumeLayout(false);
            this.grpStepNo.PerformLayout();
            this.grpFileComment.ResumeLayout(false);
            this.grpFileComment.PerformLayout();
            this.grpLoggingSetting.ResumeLayout(false);
            this.grpLoggingSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 出力トリガ設定の説明ラベル
        /// </summary>
        private Label lblTrigger;

        /// <summary>
        /// 出力日時のチェックボックス
        /// </summary>
        private CustomCheckBox chkDateOutput;

        /// <summary>
        /// インデックスの説明ラベル
        /// </summary>
        private Label lblIndex;

        /// <summary>
        /// 日付の説明ラベル
        /// </summary>
        private Label lblDate;

        /// <summary>
        /// デバイスコメントのグループボックス
        /// </summary>
        private GroupBox grpDeviceComment;

        /// <summary>
        /// デバイスコメントファイル名の説明ラベル
        /// </summary>
        private Label lblDeviceCommentFileName;

        /// <summary>
        /// デバイスコメントドライブ番号の説明ラベル
        /// </summary>
        private Label lblDeviceCommentDriveNo;

        /// <summary>
        /// コンポーネントをサポートするのに必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 出力トリガ設定のグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpTrigger;

        /// <summary>
        /// 出力トリガ設定のチェックボックス
        /// </summary>
        private CustomCheckBox chkTriggerOutput;

        /// <summary>
        /// 出力日時のグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpDate;

        /// <summary>
        /// デバイスコメントドライブ番号のコンボボックス
        /// </summary>
        private Component.CustomComboBox cmbDeviceCommentDriveNo;

        /// <summary>
        /// デバイスコメントの説明ラベル
        /// </summary>
        private Label lblDeviceComment;
        /// <summary>
        /// デバイスコメントのチェックボックス
        /// </summary>
        private CustomCheckBox chkDeviceCommentOutput;
        /// <summary>
        /// データ収集インターバルのチェックボックス
        /// </summary>
        private CustomCheckBox chkDataCollectionIntervalOutput;
        /// <summary>
        /// データ収集インターバルの説明ラベル
        /// </summary>
        private Label lblDataCollectionInterval;
        /// <summary>
        /// プログラム名称のチェックボックス
        /// </summary>
        private CustomCheckBox chkProgramNameOutput;
        /// <summary>
        /// プログラム名称の説明ラベル
        /// </summary>
        private Label lblProgramName;
        /// <summary>
        /// ステップNoのチェックボックス
        /// </summary>
        private CustomCheckBox chkStepNoOutput;
        /// <summary>
        /// ステップNoの説明ラベル
        /// </summary>
        private Label lblStepNo;
        /// <summary>
        /// 出力日時のボタン
        /// </summary>
        private Button btnDate;
        /// <summary>
        /// 出力トリガ設定のボタン
        /// </summary>
        private Button btnTrigger;
        /// <summary>
        /// インデックスのグループボックス
        /// </summary>
        private GroupBox grpIndex;
        /// <summary>
        /// データ収集インターバルのグループボックス
        /// </summary>
        private GroupBox grpDataCollectionInterval;
        /// <summary>
        /// プログラム名称のグループボックス
        /// </summary>
        private GroupBox grpProgramName;
        /// <summary>
        /// ステップNoのグループボックス
        /// </summary>
        private GroupBox grpStepNo;
        /// <summary>
        /// ファイルコメントのグループボックス
        /// </summary>
        private GroupBox grpFileComment;
        /// <summary>
        /// ファイルコメントの説明ラベル
        /// </summary>
        private Label lblFileComment;
        /// <summary>
        /// ファイルコメントのタイトルラベル
        /// </summary>
        private Label lblFileCommentTitle;
        /// <summary>
        /// インデックスのチェックボックス
        /// </summary>
        private CustomCheckBox chkIndexOutput;
        /// <summary>
        /// ファイルコメントのチェックボックス
        /// </summary>
        private CustomCheckBox chkFileComment;
        /// <summary>
        /// ロギングCSV出力設定のタイトルラベル
        /// </summary>
        private Label lblLoggingCsvTitle;
        /// <summary>
        /// デバイスコメント最大作成数の単位ラベル
        /// </summary>
        private Label lblDeviceCommentNumberUnit;

        /// <summary>
        /// デバイスコメント最大作成数のテキストボックス
        /// </summary>
        private CustomIntegerTextBox txtDeviceCommentNumber;

        /// <summary>
        /// デバイスコメント最大作成数の説明ラベル
        /// </summary>
        private Label lblDeviceCommentNumber;
        /// <summary>
        /// ファイルコメントのテキストボックス
        /// </summary>
        private CustomCommentTextBoxRCPU txtFileComment;
        /// <summary>
        /// A description label inside grpDeviceComment, shown in the same CadetBlue as the other
        /// description labels; nothing outside InitializeComponent uses it.
        /// </summary>
        private Label label1;

        /// <summary>
        /// デバイスコメントのファイル名のテキストボックス
        /// </summary>
        private CustomDeviceCommentFileNameTextBoxRCPU txtDeviceCommentFileName;
        /// <summary>
        /// プログラムデバイスコメントドライブ番号のコンボボックス
        /// </summary>
        private Component.CustomComboBox cmbProgramDeviceCommentDriveNo;
        /// <summary>
        /// プログラムデバイスコメントドライブ番号のラベル
        /// </summary>
        private Label lblProgramDeviceCommentDriveNo;
        /// <summary>
        /// プログラムデバイスコメントのラベル
        /// </summary>
        private Label lblProgramDeviceComment;
        /// <summary>
        /// プログラムデバイスコメントのチェックボックス
        /// </summary>
        private CustomCheckBox chkProgramDeviceCommentOutput;
        /// <summary>
        /// ロギング設定情報
        /// </summary>
        private Label lblLoggingSetting;
        /// <summary>
        /// ロギング設定情報のチェックボックス
        /// </summary>
        private CustomCheckBox chkLoggingSetting;

        /// <summary>
        /// ロギング設定情報のグループボックス
        /// </summary>
        private GroupBox grpLoggingSetting;
        #endregion

        #endregion Designer generated code

    }
}
