/*
 * Shows and edits the CSV output options of one logging setting, chosen by
 * _settingControl.SettingIndex from the shared DataManager data. EnterPage opens a change session,
 * copies the stored LoggingCsvData into the controls, sets enable states through RedrawControls
 * and then clears _isChanged, so values loaded here do not count as user edits. As the user works,
 * DataChanged and RedrawControls keep dependent controls enabled or disabled, and the Validating
 * handlers check each text box when focus leaves it. LeavePage checks the boxes again, writes the
 * controls back into LoggingCsvData and calls Commit. Any failure cancels the page change. The
 * file comment box is limited to 256 characters, but that limit is raised for a while so a longer
 * stored comment can be shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Details;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.M2GCPU_RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.M2GCPU_RCPU.SampleMonitor;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU.Details;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU.SampleMonitor;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utils;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// ログ出力設定の出力条件画面を制御するクラスです。
    /// </summary>
    public class LoggingOutputControl_M2GCPU : PageControl
    {
        #region コンストラクタ
        /// <summary>
        /// ログ出力設定の出力条件画面オブジェクトを作成します。
        /// </summary>
        public LoggingOutputControl_M2GCPU()
        {
            // InitializeComponent has to run first because it creates the text boxes configured
            // below, and it leaves their ItemName set to null.
            InitializeComponent();

            //EritItemNameをセット
            this.txtDeviceCommentFileName.ItemName = Properties.Resources.LoggingCsvControlTxtDeviceCommentFileName;
            this.txtFileComment.ItemName = Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            // The file name is limited to 60 characters and the comment to 256. EnterPage and
            // DataChanged raise the comment limit for a while and always set it back to 256.
            this.txtDeviceCommentFileName.MaxLength = 60;
            this.txtFileComment.MaxLength = 256;
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// ページ表示イベントのオーバーライドです。
        /// </summary>
        public override void EnterPage()
        {
            // Clears the validation error flag before this load can set it again for an over-long
            // comment.
            base.EnterPage();


            //バリデーションのエラー判定なしに設定
            this._isValidateErr = false;

            //状態を保持開始
            DataManager dataManager = DataManager.GetInstance();
            // Opens the change session that LeavePage closes with dataManager.Commit(). Edits made
            // on this page reach the stored settings only through that Commit.
            dataManager.StartChange();

            // データの初期表示
            int settingIndex = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData;

            // Every read on this page goes through the setting at SettingIndex. An index outside
            // LoggingSettingDataArray throws here.
            loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;
            #region --- Format data to display. ---

            // 出力有無
            this.chkDateOutput.BoolValue = loggingCsvData.BDateOutput;
            // The trigger flag is shown as stored even when grpTrigger is disabled. LeavePage
            // stores it ANDed with the checkbox's Enabled state.
            this.chkTriggerOutput.BoolValue = loggingCsvData.BTriggerOutput;

            this.chkIndexOutput.BoolValue = loggingCsvData.BIndexOutput;
            this.chkDataCollectionIntervalOutput.BoolValue = loggingCsvData.BDataCollectionIntervalOutput;
            this.chkProgramNameOutput.BoolValue = loggingCsvData.BProgramNameOutput;

            // The device comment section applies only when the setting has a global or a local
            // device. Otherwise the group is disabled and its controls are not loaded from the
            // data.
            LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
            //接点デバイスコメント
            if (settingData.HasGlobalDevice() ||
                settingData.HasLocalDevice())
            {
                this.grpDeviceComment.Enabled = true;

                //出力有無
                this.chkDeviceCommentOutput.BoolValue = loggingCsvData.BDeviceCommentOutput;

                //ドライブNo
                SortedList<int, string> commentDriveNoMap = new SortedList<int, string>();
                // Each key is the drive number stored in the data, and each value is its display
                // text. IntValue carries the key: it is set here from the stored enum, and
                // LeavePage casts it back through sbyte.
                commentDriveNoMap.Add(2, Properties.Resources.DeviceCommentDriveNoMemoryCard);
                commentDriveNoMap.Add(4, Properties.Resources.DeviceCommentDriveNoDataMemory);
                this.cmbDeviceCommentDriveNo.DataMap = commentDriveNoMap;
                this.cmbDeviceCommentDriveNo.IntValue = (int)loggingCsvData.DeviceCommentDriveNo;
                
                //ファイル名
                this.txtDeviceCommentFileName.StringValue = loggingCsvData.StrDeviceCommentFileName;

                //番号
                this.txtDeviceCommentNumber.IntValue = loggingCsvData.IDeviceCommentNumber;

                // プログラムデバイスコメント出力有無
                this.chkProgramDeviceCommentOutput.BoolValue = loggingCsvData.BProgramDeviceCommentOutput;

                // プログラムデバイスコメントデータ格納ドライブ番号
                SortedList<int, string> programCommentDriveNoMap = new SortedList<int, string>();
                // The program device comment combo gets its own list with the same two keys, so
                // the two selections stay independent.
                programCommentDriveNoMap.Add(2, Properties.Resources.DeviceCommentDriveNoMemoryCard);
                programCommentDriveNoMap.Add(4, Properties.Resources.DeviceCommentDriveNoDataMemory);
                this.cmbProgramDeviceCommentDriveNo.DataMap = programCommentDriveNoMap;
                this.cmbProgramDeviceCommentDriveNo.IntValue = (int)loggingCsvData.ProgramDeviceCommentDriveNo;

                // プログラムデータ格納ドライブ番号のEnabledセット
                this.cmbProgramDeviceCommentDriveNo.Enabled = this.chkProgramDeviceCommentOutput.BoolValue;
            }
            else
            {
                this.grpDeviceComment.Enabled = false;
            }

            //ファイルコメント
            this.chkFileComment.BoolValue = loggingCsvData.BFileCommentOutput;
            // The comment box is usable only while file comment output is on, which matches what
            // RedrawControls does on later toggles.
            this.txtFileComment.Enabled = loggingCsvData.BFileCommentOutput;

            // ファイルコメントサイズ保存場所
            if (loggingCsvData.StrFileComment.Length > 256)
            {
                // A stored comment longer than 256 characters is loaded in full. For example, with
                // 300 characters the limit becomes 300, the text is assigned without being cut,
                // BackupText runs, and the limit returns to 256 before validation.
                this.txtFileComment.MaxLength = loggingCsvData.StrFileComment.Length;
                this.txtFileComment.StringValue = loggingCsvData.StrFileComment;
                this.txtFileComment.BackupText();
                this.txtFileComment.MaxLength = 256;

                // Validates the oversized comment with the max-length message. On failure the box
                // gets focus and the page is marked as holding a validation error, but loading
                // continues.
                if (!this.txtFileComment.TextBoxValidating(
                    "",
                    GuiIconIdType.Error,
                    Properties.Resources.CommentMaxLengthError_RCPU,
                    GuiIconIdType.Error,
                    "",
                    GuiIconIdType.Error))
                {
                    this.txtFileComment.Focus();
                    this._isValidateErr = true;
                }
            }
            else
            {
                // The stored comment fits the normal 256-character limit, so it is assigned
                // directly.
                this.txtFileComment.StringValue = loggingCsvData.StrFileComment;
            }

            // ロギング設定の出力有無
            this.chkLoggingSetting.BoolValue = loggingCsvData.BLoggingSettingOutput;
            #endregion

            //内容の有効無効をセット
            this.RedrawControls(null);

            //変更された事実をリセット
            this._isChanged = false;

        }

        /// <summary>
        /// ページ非表示イベントのオーバーライドです。
        /// </summary>
        /// <param name="isCanceled">値を変更したかどうか。</param>
        /// <param name="isRequiredCheck">真の場合は本機能で必須チェックを行う。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already cancel the change. That is checked next, before any
            // validation or saving.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルはチェックしない
            if (isCanceled)
            {
                // A cancelled change skips both validation and saving, so edits made on this page
                // are not written to the data.
                return;
            }

            // The file name is checked only when device comment output is on and the drive combo
            // is enabled. The combo reports disabled when grpDeviceComment is disabled, which
            // happens for settings without devices.
            if (this.chkDeviceCommentOutput.Checked &&
                this.cmbDeviceCommentDriveNo.Enabled)
            {

                // Takes the text backup before validating, as EnterPage does before its own check.
                this.txtDeviceCommentFileName.BackupText();
                // Each check below works the same way: the first one that fails focuses its box,
                // sets isCanceled and returns before any value is stored, so LoggingCsvData is
                // left unchanged.
                if (!this.txtDeviceCommentFileName.TextBoxValidating(
                    "",
                    GuiIconIdType.Error,
                    Properties.Resources.DeviceCommentFileNameErr_RCPU,
                    GuiIconIdType.Error,
                    "",
                    GuiIconIdType.Error))
                {
                    this.txtDeviceCommentFileName.Focus();
                    isCanceled = true;
                    return;
                }
            }

            if (this.chkFileComment.Checked)
            {
                // The comment is validated only when file comment output is on. A disabled,
                // unchecked comment is saved without being checked.
                if (!this.txtFileComment.TextBoxValidating(
                    "",
                    GuiIconIdType.Error,
                    Properties.Resources.CommentError_RCPU,
                    GuiIconIdType.Error,
                    "",
                    GuiIconIdType.Error))
                {
                    this.txtFileComment.Focus();
                    isCanceled = true;
                    return;
                }
            }

            // 番号
            if ((this.chkDeviceCommentOutput.Checked) &&
                (this.txtDeviceCommentNumber.Enabled))
            {
                // The number box is validated with empty messages here. Its range of 1 to 16 and
                // its required flag come from InitializeComponent.
                if (!this.txtDeviceCommentNumber.TextBoxValidating(
                    "",
                    GuiIconIdType.Error,
                    "",
                    GuiIconIdType.Error,
                    "",
                    GuiIconIdType.Error))
                {
                    this.txtDeviceCommentNumber.Focus();
                    isCanceled = true;
                    return;
                }
            }

            //値をデータに格納
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingCsvData loggingCsvData;

            // Writing back starts only after every check above has passed.
            loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;
            #region --- Save data. ---

            // 共通
            loggingCsvData.BDateOutput = this.chkDateOutput.BoolValue;
            // When the logging type is not Cyclic, RedrawControls disables grpTrigger, so Enabled
            // is false and trigger output is stored as false whatever the checkbox shows.
            loggingCsvData.BTriggerOutput = this.chkTriggerOutput.BoolValue && this.chkTriggerOutput.Enabled;

            loggingCsvData.BIndexOutput = this.chkIndexOutput.BoolValue;
            loggingCsvData.BDataCollectionIntervalOutput = this.chkDataCollectionIntervalOutput.BoolValue;
            loggingCsvData.BProgramNameOutput = this.chkProgramNameOutput.BoolValue;
            // This page has no control for step number output, so saving it always stores false.
            loggingCsvData.BStepNoOutput = false;

            // Device comment fields are written only when the setting has devices. Otherwise the
            // values already stored in LoggingCsvData are kept.
            LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];
            // 接点デバイスデータがあれば格納
            if (settingData.HasGlobalDevice() || settingData.HasLocalDevice())
            {
                loggingCsvData.BDeviceCommentOutput = this.chkDeviceCommentOutput.BoolValue;
                // The key goes back to the enum through sbyte: for example, IntValue 4 becomes
                // (sbyte)4 and then the DeviceCommentDriveNo with value 4.
                loggingCsvData.DeviceCommentDriveNo = (DeviceCommentDriveNo)((sbyte)this.cmbDeviceCommentDriveNo.IntValue);
                loggingCsvData.StrDeviceCommentFileName = this.txtDeviceCommentFileName.StringValue;
                loggingCsvData.IDeviceCommentNumber = this.txtDeviceCommentNumber.IntValue;

                // プログラムデバイスコメント共通データ
                loggingCsvData.BProgramDeviceCommentOutput = this.chkProgramDeviceCommentOutput.BoolValue; // プログラムデバイスコメント出力有無
                loggingCsvData.ProgramDeviceCommentDriveNo = (DeviceCommentDriveNo)((sbyte)this.cmbProgramDeviceCommentDriveNo.IntValue); // プログラムデータ格納ドライブ番号
            }

            loggingCsvData.BFileCommentOutput = this.chkFileComment.BoolValue;
            // The comment is saved even when output is off. In that case it may hold the default
            // text that RedrawControls put in when the box was unchecked.
            loggingCsvData.StrFileComment = this.txtFileComment.StringValue;

            loggingCsvData.BLoggingSettingOutput = this.chkLoggingSetting.BoolValue;
            #endregion

            // If Commit throws AppException, its message is shown and leaving the page is
            // cancelled. The values already assigned to loggingCsvData above stay in that object.
            try
            {
                //内容を保存
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(0, 0);
                isCanceled = true;
                return;
            }
        }
        #endregion

        #region イベントメソッド
        /// <summary>
        /// Shared handler for every checkbox CheckedChanged, combo SelectedIndexChanged and text
        /// box TextChanged on this page. Each change re-runs the enable rules for the sender and
        /// marks the page as changed.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            LoggingCsvData loggingCsvData;
            loggingCsvData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingCsvData;


            // ファイルコメントサイズ保存場所
            if (loggingCsvData.StrFileComment.Length > 256)
            {
                // If the stored comment is longer than 256 characters, for example 300, the limit
                // is widened to 300 while RedrawControls runs so text assigned there is not cut.
                // It is set back to 256 afterwards.
                this.txtFileComment.MaxLength = loggingCsvData.StrFileComment.Length;
            }

            //内容の有効無効をセット
            this.RedrawControls(sender);

            this.txtFileComment.MaxLength = 256;


            //変更された事実を保持
            this._isChanged = true;
        }

        /// <summary>
        /// 内容の有効無効をセットします。
        /// </summary>
        private void RedrawControls(object sender)
        {
            // With a null sender, every enable rule is applied. With a control as sender, only the
            // rules that depend on that control run.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if ((dataManager == null) || (settingData == null))
            {
                return;
            }

            // The logging type and file type from the same setting decide which groups and buttons
            // are usable.
            LoggingTypeData loggingTypeData = settingData.LoggingTypeData;
            LoggingTriggerData loggingTriggerData = settingData.LoggingTriggerData;

            // コントロールの初期化と、イベント時の処理
            if (sender == null)
            {
                // 全コントロールの初期化
                this.RedrawControls(this.chkDateOutput);
                // Runs the checkbox rules once each for date, trigger and device comment. The file
                // comment and program device comment states are not redrawn here; EnterPage sets
                // them directly.
                this.RedrawControls(this.chkTriggerOutput);
                this.RedrawControls(this.chkDeviceCommentOutput);

                // ロギング型
                if (loggingTypeData.LoggingType == LoggingType.Cyclic)
                {
                    // Trigger output can be set only for the Cyclic logging type. Disabling the
                    // group also disables btnTrigger and chkTriggerOutput inside it.
                    this.grpTrigger.Enabled = true;
                }
                else
                {
                    this.grpTrigger.Enabled = false;
                }

                // ファイル形式
                if (loggingTypeData.FileType == FileType.BinaryFile)
                {
                    // The logging setting output option is offered only for the BinaryFile file
                    // type.
                    this.grpLoggingSetting.Enabled = true;
                }
                else
                {
                    this.grpLoggingSetting.Enabled = false;
                }
            }
            // 日付出力チェックボックスOn/Off時の処理
            if (sender == this.chkDateOutput)
            {
                // The date detail button is usable only when date output is on and the file type
                // is not BinaryFile.
                if (this.chkDateOutput.Checked &&
                    loggingTypeData.FileType != FileType.BinaryFile)
                {
                    this.btnDate.Enabled = true;
                }
                else
                {
                    this.btnDate.Enabled = false;
                }
            }
            // トリガ出力チェックボックスOn/Off時の処理
            if (sender == this.chkTriggerOutput)
            {
                // Uses the same rule for the trigger detail button: the checkbox must be on and
                // the file type must not be BinaryFile.
                if (this.chkTriggerOutput.Checked &&
                    loggingTypeData.FileType != FileType.BinaryFile)
                {
                    this.btnTrigger.Enabled = true;
                }
                else
                {
                    this.btnTrigger.Enabled = false;
                }
            }
            // デバイスコメント出力チェックボックスOn/Off時の処理
            if (sender == this.chkDeviceCommentOutput)
            {
                // 出力する
                if (this.chkDeviceCommentOutput.Checked)
                {
                    // Turning device comment output on enables the drive, file name, number and
                    // program comment checkbox together.
                    this.cmbDeviceCommentDriveNo.Enabled = true;
                    this.txtDeviceCommentFileName.Enabled = true;
                    this.txtDeviceCommentNumber.Enabled = true;

                    this.chkProgramDeviceCommentOutput.Enabled = true;

                    // プログラムデバイスコメントデータ格納ドライブ番号
                    if (this.chkProgramDeviceCommentOutput.Checked)
                    {
                        // The program drive combo is enabled only when its own checkbox is also
                        // on. Otherwise its current state is left as it is.
                        this.cmbProgramDeviceCommentDriveNo.Enabled = true;
                    }
                }
                // 出力しない
                else
                {
                    // ドライブ番号
                    this.cmbDeviceCommentDriveNo.Enabled = false;
                    // ファイル名
                    if (Convert.ToUInt32(this.txtDeviceCommentFileName.TextBoxValidating()) > 0)
                    {
                        // When output is turned off, an invalid file name is replaced with
                        // "COMMENT" before the box is disabled. A name is invalid if the
                        // parameterless TextBoxValidating returns a nonzero value or ChkReservWord
                        // returns false for it.
                        this.txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    else if (!Data.Common.SettingFileBinOut.ChkReservWord(this.txtDeviceCommentFileName.StringValue))
                    {
                        this.txtDeviceCommentFileName.StringValue = "COMMENT";
                    }
                    this.txtDeviceCommentFileName.Enabled = false;
                    // 番号
                    if (Convert.ToUInt32(this.txtDeviceCommentNumber.TextBoxValidating()) > 0)
                    {
                        // An invalid number is reset to the DEVICECOMMENT_NUMBER_DEFAULT resource,
                        // parsed as base 10, so the disabled box still holds a usable value.
                        this.txtDeviceCommentNumber.IntValue = Convert.ToInt32(Properties.Resources.DEVICECOMMENT_NUMBER_DEFAULT, 10);
                    }
                    this.txtDeviceCommentNumber.Enabled = false;

                    // With device comment output off, both program comment controls are disabled,
                    // whatever state the program checkbox is in.
                    this.chkProgramDeviceCommentOutput.Enabled = false;
                    this.cmbProgramDeviceCommentDriveNo.Enabled = false;
                }
            }
            // ファイルコメント出力チェックボックスOn/Off時の処理
            if (sender == this.chkFileComment)
            {
                // 出力する
                if (this.chkFileComment.Checked)
                {
                    this.txtFileComment.Enabled = true;
                }
                // 出力しない
                else
                {
                    if (Convert.ToUInt32(this.txtFileComment.TextBoxValidating()) > 0)
                    {
                        // An invalid comment is replaced with the formatted default, which uses
                        // the one-based setting number. For example, SettingIndex 0 gives 1.
                        string defFileComment = string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat, this._settingControl.SettingIndex + 1);
                        this.txtFileComment.StringValue = defFileComment;
                    }
                    // The box is disabled only after any replacement, so the stored comment stays
                    // valid even while it is not used.
                    this.txtFileComment.Enabled = false;
                }
            }

            // プログラムデバイスコメントデータ取得チェックボックス
            if (sender == this.chkProgramDeviceCommentOutput)
            {
                // 有効時
                if (this.chkProgramDeviceCommentOutput.Checked)
                {
                    // The program drive combo follows its checkbox here. That matches the initial
                    // state EnterPage sets and the rule applied when device comment output is
                    // turned on.
                    this.cmbProgramDeviceCommentDriveNo.Enabled = true;
                }
                // 無効時
                else
                {
                    this.cmbProgramDeviceCommentDriveNo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens the date detail dialog for the same setting type and index. Only DialogResult.OK
        /// marks this page as changed, and the using block disposes the dialog in every case.
        /// </summary>
        private void btnDate_Click(object sender, System.EventArgs e)
        {
            using (OutputDateForm_RCPU frm = new OutputDateForm_RCPU())
            {
                frm.SettingType = this._settingControl.SettingType;
                frm.SettingIndex = this._settingControl.SettingIndex;

                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// Opens the trigger detail dialog in the same way as the date dialog: it uses the same
        /// setting type and index, and only OK marks the page changed.
        /// </summary>
        private void btnTrigger_Click(object sender, System.EventArgs e)
        {
            using (OutputTriggerForm_RCPU frm = new OutputTriggerForm_RCPU())
            {
                frm.SettingType = this._settingControl.SettingType;
                frm.SettingIndex = this._settingControl.SettingIndex;

                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this._isChanged = true;
                }
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// デバイスコメントファイル名の入力チェックです。
        /// </summary>
        private void txtDeviceCommentFileName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // _bleavePage starts as true and becomes false only when this check fails.
            this._bleavePage = true;
            // No check is made while the cancel button holds focus. The cast expects
            // _settingControl to be a LoggingControl_M2GCPU and throws InvalidCastException for
            // any other type.
            if ((this.ActiveControl == null) &&
                ((LoggingControl_M2GCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDeviceCommentFileName))
            {
                return;
            }

            // No check is made while the parent BaseForm reports IsChangeForm.
            if ((this.ParentForm is BaseForm) &&
                ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // Focus moving to chkDeviceCommentOutput skips the check, so the user can turn output
            // off without first fixing the name.
            if (this.ActiveControl != this.chkDeviceCommentOutput &&
                !this.txtDeviceCommentFileName.TextBoxValidating("",
                                                                 GuiIconIdType.Error,
                                                                 Properties.Resources.DeviceCommentFileNameErr_RCPU,
                                                                 GuiIconIdType.Error,
                                                                 "",
                                                                 GuiIconIdType.Error))
            {
                // Setting e.Cancel keeps focus in the file name box until the name passes.
                e.Cancel = true;
                this._bleavePage = false;
            }
        }

        /// <summary>
        /// ファイルコメントの入力チェックです。
        /// </summary>
        private void txtFileComment_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._bleavePage = true;
            // Uses the same skip rules as the file name check, and also skips when focus goes to
            // chkFileComment, so toggling comment output is never blocked by the text.
            if ((this.ActiveControl == null) &&
                ((LoggingControl_M2GCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDeviceCommentFileName))
            {
                return;
            }

            if ((this.ParentForm is BaseForm) &&
                ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // ファイルコメントチェックボックス操作時はエラーチェックを実行しない
            if (this.ActiveControl == this.chkFileComment)
            {
                return;
            }

            // Unlike the other two handlers, a failure here focuses the box and clears _bleavePage
            // but leaves e.Cancel unset.
            if (!this.txtFileComment.TextBoxValidating("",
                                                       GuiIconIdType.Error,
                                                       Properties.Resources.CommentError_RCPU,
                                                       GuiIconIdType.Error,
                                                       "",
                                                       GuiIconIdType.Error))
            {
                this.txtFileComment.Focus();
                this._bleavePage = false;
                return;
            }
            else if (this.txtFileComment.Text.Length > this.txtFileComment.MaxLength)
            {
                // Text longer than MaxLength is still possible when EnterPage loaded a stored
                // comment over 256 characters. It only gets a message box and focus.
                MessageBox.Show(this, Properties.Resources.CommentMaxLengthError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtFileComment.Focus();
                this._bleavePage = false;
                return;
            }
        }

        /// <summary>
        /// デバイスコメント番号の入力チェックです。
        /// </summary>
        private void txtDeviceCommentNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._bleavePage = true;
            if ((this.ActiveControl == null) &&
                ((LoggingControl_M2GCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDeviceCommentNumber))
            {
                return;
            }

            if ((this.ParentForm is BaseForm) &&
                ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // The number check uses the same skip rules. It passes
            // LoggingDeviceCommentNumberErrMsg for two of the three message slots and an empty
            // string for the first.
            if (this.ActiveControl != this.chkDeviceCommentOutput &&
                !this.txtDeviceCommentNumber.TextBoxValidating("",
                                                               GuiIconIdType.Error,
                                                               Properties.Resources.LoggingDeviceCommentNumberErrMsg,
                                                               GuiIconIdType.Error,
                                                               Properties.Resources.LoggingDeviceCommentNumberErrMsg,
                                                               GuiIconIdType.Error))
            {
                // Setting e.Cancel keeps focus in the number box until the value passes.
                e.Cancel = true;
                this._bleavePage = false;
            }
        }
        #endregion

        #region プライベート変数
        /// <summary>
        /// Disabling this group disables the trigger checkbox and button inside it, and LeavePage
        /// reads that through chkTriggerOutput.Enabled.
        /// </summary>
        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label lblTrigger;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkTriggerOutput;
        private System.Windows.Forms.GroupBox grpDate;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkDateOutput;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblDate;
        /// <summary>
        /// Holds every device comment control, so disabling it for a setting without devices turns
        /// off the whole section at once.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDeviceComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceCommentFileName;
        private System.Windows.Forms.Label lblDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblDeviceComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkDeviceCommentOutput;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkDataCollectionIntervalOutput;
        private System.Windows.Forms.Label lblDataCollectionInterval;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkProgramNameOutput;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.GroupBox grpIndex;
        private System.Windows.Forms.GroupBox grpDataCollectionInterval;
        private System.Windows.Forms.GroupBox grpProgramName;
        private System.Windows.Forms.GroupBox grpFileComment;
        private System.Windows.Forms.Label lblFileComment;
        private System.Windows.Forms.Label lblFileCommentTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkIndexOutput;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileComment;
        private System.Windows.Forms.Label lblLoggingCsvTitle;
        private System.Windows.Forms.Label lblDeviceCommentNumberUnit;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtDeviceCommentNumber;
        private System.Windows.Forms.Label lblDeviceCommentNumber;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBoxRCPU txtFileComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceCommentFileNameTextBoxRCPU txtDeviceCommentFileName;
        private System.Windows.Forms.Label label1;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbProgramDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblProgramDeviceCommentDriveNo;
        private System.Windows.Forms.Label lblProgramDeviceComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkProgramDeviceCommentOutput;
        private System.Windows.Forms.Label lblLoggingSetting;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkLoggingSetting;
        /// <summary>
        /// Holds the logging setting output checkbox, which RedrawControls enables only for the
        /// BinaryFile file type.
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingSetting;
        #endregion

        #region Windows フォーム デザイナ生成コード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the custom checkboxes and combo boxes created with it in
            // InitializeComponent, so they are disposed here along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in both cases, after any owned components have been released.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingOutputControl_M2GCPU));
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.chkTriggerOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDateOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblIndex = new System.Windows.Forms.Label();
            this.grpDeviceComment = new System.Windows.Forms.GroupBox();
            this.cmbProgramDeviceCommentDriveNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblProgramDeviceCommentDriveNo = new System.Windows.Forms.Label();
            this.lblProgramDeviceComment = new System.Windows.Forms.Label();
            this.chkProgramDeviceCommentOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceCommentFileName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceCommentFileNameTextBoxRCPU();
            this.lblDeviceCommentNumber = new System.Windows.Forms.Label();
            this.lblDeviceCommentNumberUnit = new System.Windows.Forms.Label();
            this.txtDeviceCommentNumber = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.cmbDeviceCommentDriveNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDeviceCommentFileName = new System.Windows.Forms.Label();
            this.lblDeviceCommentDriveNo = new System.Windows.Forms.Label();
            this.lblDeviceComment = new System.Windows.Forms.Label();
            this.chkDeviceCommentOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.chkDataCollectionIntervalOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblDataCollectionInterval = new System.Windows.Forms.Label();
            this.chkProgramNameOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblProgramName = new System.Windows.Forms.Label();
            this.grpIndex = new System.Windows.Forms.GroupBox();
            this.chkIndexOutput = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.grpDataCollectionInterval = new System.Windows.Forms.GroupBox();
            this.grpProgramName = new System.Windows.Forms.GroupBox();
            this.grpFileComment = new System.Windows.Forms.GroupBox();
            this.txtFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBoxRCPU();
            this.chkFileComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblFileComment = new System.Windows.Forms.Label();
            this.lblFileCommentTitle = new System.Windows.Forms.Label();
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            this.chkLoggingSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.grpLoggingSetting = new System.Windows.Forms.GroupBox();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpDeviceComment.SuspendLayout();
            this.grpIndex.SuspendLayout();
            this.grpDataCollectionInterval.SuspendLayout();
            this.grpProgramName.SuspendLayout();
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
            // LoggingOutputControl_M2GCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpLoggingSetting);
            this.Controls.Add(this.lblLoggingCsvTitle);
            this.Controls.Add(this.grpFileComment);
            this.Controls.Add(this.grpIndex);
            this.Controls.Add(this.grpProgramName);
            this.Controls.Add(this.grpDataCollectionInterval);
            this.Controls.Add(this.grpDeviceComment);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            this.Name = "LoggingOutputControl_M2GCPU";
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
            this.grpFileComment.ResumeLayout(false);
            this.grpFileComment.PerformLayout();
            this.grpLoggingSetting.ResumeLayout(false);
            this.grpLoggingSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
