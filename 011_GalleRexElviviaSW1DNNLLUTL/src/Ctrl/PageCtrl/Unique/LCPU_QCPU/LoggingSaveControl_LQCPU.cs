/*
 * Edits the save-file options of one logging setting: the file name, when to start a new file (by
 * line count or file size), how many files to keep, what happens when that count is exceeded, and
 * how file names are built (easy mode with name/date/time checkboxes, or a user format string).
 * EnterPage opens a change on the DataManager singleton and copies the LoggingSaveData at
 * _settingControl.SettingIndex into the controls. Edits then flow through DataChanged into
 * RedrawControls, which toggles dependent inputs and refreshes the example file name. LeavePage
 * validates the inputs, writes a fresh LoggingSaveData into the shared setting array, runs the
 * duplicate-name check and commits. Any failure sets isCanceled so the page stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    ///[ID:6989]データロギング設定/定刻ファイル保存設定画面
    /// </summary>
    public class LoggingSaveControl_LQCPU : PageControl
    {
        /// <summary>
        /// Passed to every error dialog, CtrlError and DataManagerErrorCode built here, so messages
        /// raised by this page carry the same code.
        /// </summary>
        private const ushort CLASS_CODE = 1291;

        private const int SIMPLE_GRID_ROW = 1;

        /// <summary>
        /// Container that owns the radio buttons and checkboxes created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblLoggingSaveTitle;
        private GroupBox grpSaveFile;
        private GroupBox grpFileChange;
        private Label lblFileChange;
        private Label lblFileChangeTypeFileSize;
        private Label lblFileChangeTypeLine;
        private Label lblLineSizeUnit;
        private Label lblFileSizeUnit;
        private CustomRadioButton rdoFileChangeTypeFileSize;
        private CustomRadioButton rdoFileChangeTypeLine;
        private GroupBox grpSaveFileCount;
        private Label lblFileExcessTypeStop;
        private Label lblSaveFileCount;
        private Label lblFileExcessTypeOverwrite;
        private CustomRadioButton rdoFileExcessTypeStop;
        private Label lblFileExcessType;
        private CustomRadioButton rdoFileExcessTypeOverwrite;
        private Label lblFileCountUnit;
        private Label lblFileCount;
        private GroupBox grpFileNameAdd;
        private Label lblFileNameAdd;
        private Label lblSaveFileExample;
        /// <summary>
        /// Read-only preview of the resulting file name. Its TextLength is compared with its
        /// MaxLength in several places to reject name options that would make the name too long.
        /// </summary>
        private CustomCharTextBox txtSaveFileExample;
        private CustomCheckBox chkFileAddName;
        private GroupBox grpFileName;
        private Label lblFileName;
        private Label lblFileNameFooter;
        /// <summary>
        /// Integer inputs whose ranges come from InitializeComponent: file size 10..16384, line
        /// count 100..65500, file count 1..65535.
        /// </summary>
        private CustomIntegerTextBox txtFileSize;
        private CustomIntegerTextBox txtLineSize;
        private CustomIntegerTextBox txtFileCount;
        /// <summary>
        /// Capped at 32 characters in the constructor, the same length passed to the duplicate-name
        /// check.
        /// </summary>
        private CustomFileTextBox txtFileName;
        private Label lblFileNameHeader;
        private CustomCheckBox chkFileAddTime;
        private CustomCheckBox chkFileAddDate;
        private GroupBox groupBox1;
        /// <summary>
        /// User format string, used only when rdoUserSetting is checked. The constructor caps it at
        /// 64 characters.
        /// </summary>
        private CustomSaveFileNameFormatTextBox txtFileFormat;
        private CustomRadioButton rdoEasySetting;
        private Label lblFileFormat;
        private CustomRadioButton rdoUserSetting;
        private Label lblUserSettingDetail;

        #region コンストラクタ

        /// <summary>
        /// 定刻ファイル保存の画面を表示します。
        /// </summary>
        public LoggingSaveControl_LQCPU()
        {
            // Must run first because it creates every control the following lines configure. The
            // designer gives the boxes the generic FileBrowseErrMsg as item name and error text,
            // and the lines below replace that with field-specific resources.
            InitializeComponent();

            this.txtFileSize.ItemName = Properties.Resources.LoggingSaveControlTxtFileSizeItemName;
            this.txtFileSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileSizeErrMsg;

            this.txtLineSize.ItemName = Properties.Resources.LoggingSaveControlTxtLineSizeItemName;
            this.txtLineSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveRowErrMsg;

            this.txtFileCount.ItemName = Properties.Resources.LoggingSaveControlTxtFileCountItemName;
            this.txtFileCount.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileNumErrMsg;

            this.txtSaveFileExample.ItemName = Properties.Resources.LoggingSaveControlTxtSaveFileExampleItemName;
            this.txtFileName.ItemName = Properties.Resources.LoggingSaveControlTxtFileNameItemName;

            // Matches the length 32 that CheckRequired and txtFileName_Validating pass to
            // GetStringNotDuplicateSameLS.
            this.txtFileName.MaxLength = 32;//MAXファイル長
            this.txtFileFormat.MaxLength = 64;//MAXファイル長
        }

        #endregion

        #region PageControlの処理をオーバーライドして下さい

        /// <summary>
        /// ページに移動した際の処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            // Base handling runs before this page loads its own data.
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();

            // Opens the change that LeavePage closes with dataManager.Commit(). The page's edits
            // are written into SettingData in between.
            dataManager.StartChange();//データの同期化を開始

            // Selects which entry of LoggingSettingDataArray this page reads and writes. Every
            // method here uses the same index, except GetSaveFileNameData and SetSaveFileNameData,
            // which use entry 0.
            int iLoggingIndex = _settingControl.SettingIndex;

            // This reference is read once. Later writes through SaveFileNameDataFromScreen or
            // LeavePage replace the array entry with a new object rather than changing this one.
            LoggingSaveData lsData = dataManager.SettingData.LoggingSettingDataArray[iLoggingIndex].LoggingSaveData;

            //--------------------------------
            // 画面へ反映
            //--------------------------------
            this.txtFileName.StringValue = lsData.StrFileName;//ファイル名称

            // Each radio is set from the stored enum. If FileChangeType matches neither value,
            // both stay off and LeavePage keeps the new object's default.
            this.rdoFileChangeTypeLine.BoolValue = (lsData.FileChangeType == FileChangeType.Line);
            this.rdoFileChangeTypeFileSize.BoolValue = (lsData.FileChangeType == FileChangeType.FileSize);

            //ロギングタイプが定刻収集の時のみ、
            //以下のコントロールを使用可
            //定刻収集以外
            //行数指定
            //ファイルサイズ指定
            //オーバライト
            //停止
            //ファイル超過方式
            if (dataManager.SettingData.LoggingSettingDataArray[iLoggingIndex].LoggingTypeData.LoggingType == LoggingType.ConstantCollect)
            {
                // With constant collection, every file-change and overflow option can be edited.
                this.rdoFileChangeTypeLine.Enabled = true;
                this.rdoFileChangeTypeFileSize.Enabled = true;
                this.rdoFileExcessTypeOverwrite.Enabled = true;
                this.rdoFileExcessTypeStop.Enabled = true;
                this.lblFileExcessType.Enabled = true;
            }
            else
            {
                // With any other logging type, the file-change choice is fixed to whatever was
                // loaded and cannot be edited.
                this.rdoFileChangeTypeLine.Enabled = false;
                this.rdoFileChangeTypeFileSize.Enabled = false;
                this.rdoFileExcessTypeOverwrite.Enabled = false;
                // When the logging type is anything other than constant collection, overflow
                // handling is forced to overwrite and the file-change radios are locked. The stored
                // FileExcessType loaded a few lines below does not override this.
                this.rdoFileExcessTypeOverwrite.Checked = true;//オーバライトをチェック状態に変更
                // Stop cannot be chosen here. LeavePage therefore stores Overwrite for
                // non-constant logging types, because the Stop radio can never be checked.
                this.rdoFileExcessTypeStop.Enabled = false;
                this.lblFileExcessType.Enabled = false;
            }

            //行数指定
            this.txtLineSize.IntValue = lsData.ILineSize;

            //ファイルサイズ指定
            this.txtFileSize.IntValue = lsData.IFileSize;

            //ファイル名追加
            this.chkFileAddName.BoolValue = lsData.BFileAddName;//ファイル名を追加する

            //日付追加
            this.chkFileAddDate.BoolValue = lsData.BFileAddDate;//ファイル名に日付を追加する

            //時刻追加
            this.chkFileAddTime.BoolValue = lsData.BFileAddTime;//ファイル名に時刻を追加する

            //ファイル数指定
            this.txtFileCount.IntValue = lsData.IFileCount;

            //オーバライトラジオボタンオン
            this.rdoFileExcessTypeOverwrite.BoolValue = (lsData.FileExcessType == FileExcessType.Overwrite)
                || (dataManager.SettingData.LoggingSettingDataArray[iLoggingIndex].LoggingTypeData.LoggingType != LoggingType.ConstantCollect);//ファイル数がオーバした場合、古いファイルに上書きを行う
            
            //停止ボタンオン
            this.rdoFileExcessTypeStop.BoolValue = (lsData.FileExcessType == FileExcessType.Stop)
                && (dataManager.SettingData.LoggingSettingDataArray[iLoggingIndex].LoggingTypeData.LoggingType == LoggingType.ConstantCollect);//ファイル数がオーバーした場合、エラーとして停止
            
            //簡易設定
            this.rdoEasySetting.BoolValue = (lsData.SaveFileSettingType == SaveFileSettingType.Easy);

            //書式設定
            this.rdoUserSetting.BoolValue = (lsData.SaveFileSettingType == SaveFileSettingType.User);//書式含めたファイル名で保存
            // Assigning Text raises TextChanged when the value differs. That goes through
            // DataChanged into RedrawControls(txtFileFormat), which saves the file-name fields
            // through SaveFileNameDataFromScreen and redraws the preview.
            txtFileFormat.Text = lsData.strSaveFileFormat;

            // A null sender makes RedrawControls run the branches for both file-change radios and
            // for txtFileName. This disables the inactive size box and builds the preview for the
            // loaded values.
            RedrawControls(null);

            // Cleared after loading because every value assigned above can raise a change event
            // that DataChanged turns into _isChanged = true.
            _isChanged = false;
            // A stored user-format setting is re-checked on entry, because
            // CheckSelectingUserSetting rejects it for one PLC series.
            if (this.rdoUserSetting.BoolValue == true)
            {
                if (!CheckSelectingUserSetting())
                {
                    // After the error dialog, focus returns to the page and then moves to the
                    // easy-setting radio.
                    this.Select();
                    this.Focus();
                    rdoEasySetting.Select();
                }
            }
        }
        
        /// <summary>
        /// ページを離れた際の処理を行います。
        /// </summary>
        /// <param name="isCanceled">
        /// ページを離れる際の処理がキャンセルされたかどうかを格納する値を指定します
        /// </param>
        /// <param name="isRequiredCheck">
        /// 情報が正常無かを確認をするか否か
        /// </param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // Lets the base class cancel first. This page does its own checks only if the base
            // allowed leaving.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // Nothing is validated or written when the base already cancelled.
            if (isCanceled == true)
                return;

            // CheckRequired shows its own message and focuses the offending box, so this only has
            // to block leaving.
            if (CheckRequired() == false)
            {
                isCanceled = true;
                return;
            }

            // Same singleton whose change EnterPage opened. The Commit at the end closes it.
            DataManager dataManager = DataManager.GetInstance();

            // Index of the entry the collected data replaces.
            int iLoggingIndex = _settingControl.SettingIndex;

            //--------------------------------
            // 画面からデータを取得
            //--------------------------------
            LoggingSaveData dataFromScreen = new LoggingSaveData();
            // The object is new, so any field not set below keeps the LoggingSaveData default
            // instead of the previously stored value.
            dataFromScreen.StrFileName = txtFileName.StringValue;

            // Exactly one radio is normally checked. If neither is, FileChangeType keeps its
            // default.
            if (rdoFileChangeTypeLine.BoolValue == true)
            {
                dataFromScreen.FileChangeType = FileChangeType.Line;
            }
            if (rdoFileChangeTypeFileSize.BoolValue == true)
            {
                dataFromScreen.FileChangeType = FileChangeType.FileSize;
            }

            // Both sizes are stored whatever the chosen change type. RedrawControls has already
            // reset an invalid inactive box to its default (1000 lines or 512), so the stored
            // value is always one that passed or was replaced.
            dataFromScreen.ILineSize = txtLineSize.IntValue;
            dataFromScreen.IFileSize = txtFileSize.IntValue;

            if (rdoUserSetting.Checked == true)
            {
                // ユーザ設定を選択している場合は項目追加は無効とする
                dataFromScreen.BFileAddName = false;
                // Together with the line above, user mode discards the checkbox state, so a later
                // switch back to easy mode starts with all three flags off.
                dataFromScreen.BFileAddDate = false;
                dataFromScreen.BFileAddTime = false;
            }
            else
            {
                // In easy mode the checkbox states are stored as shown.
                dataFromScreen.BFileAddName = chkFileAddName.BoolValue;
                dataFromScreen.BFileAddDate = chkFileAddDate.BoolValue;
                dataFromScreen.BFileAddTime = chkFileAddTime.BoolValue;
            }

            // Validated in CheckRequired against 1..65535 whenever the box is enabled.
            dataFromScreen.IFileCount = txtFileCount.IntValue;

            // Stop is checked second, so if both radios reported true, Stop would be stored.
            if (rdoFileExcessTypeOverwrite.BoolValue == true)
            {
                dataFromScreen.FileExcessType = FileExcessType.Overwrite;
            }
            if (rdoFileExcessTypeStop.BoolValue == true)
            {
                dataFromScreen.FileExcessType = FileExcessType.Stop;
            }

            // strSaveFileFormat is copied only in user mode. In easy mode the new object's default
            // format is stored instead of the text in the box.
            if (rdoEasySetting.BoolValue)
            {
                dataFromScreen.SaveFileSettingType = SaveFileSettingType.Easy;
            }

            // User mode stores both the type and the raw format text.
            if (rdoUserSetting.BoolValue)
            {
                dataFromScreen.SaveFileSettingType = SaveFileSettingType.User;
                dataFromScreen.strSaveFileFormat = txtFileFormat.Text;
            }

            // Written before CheckConsistency because that check takes only the setting type and
            // compares the stored settings, so this page's values must already be in the array. If
            // the check fails, these values stay in the array but are not committed.
            dataManager.SettingData.LoggingSettingDataArray[iLoggingIndex].LoggingSaveData = dataFromScreen;

            //--------------------------------
            // 整合性チェック
            //--------------------------------
            if (this.CheckConsistency() == false)
            {
                isCanceled = true;
                return;
            }

            //--------------------------------
            // 同期化処理後、ボタン情報書き換え
            //--------------------------------
            try
            {
                // Closes the change opened by StartChange in EnterPage. An AppException is shown
                // with this page's code and leaving is cancelled.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // Shows the exception's own message, tagged with this page's class code.
                ex.ShowMessageBox(CLASS_CODE);
                isCanceled = true;
                return;
            }
        }

        #region 独自処理

        /// <summary>
        /// 入力された値をチェックする
        /// </summary>
        /// <returns>処理結果（true:処理続行 false:処理中止）</returns>
        private bool CheckRequired()
        {
            // Each check below reports its error directly and returns at the first failure, so
            // only one problem is shown at a time.
            List<AppError> errorList = new List<AppError>();

            #region ファイル名称
            // Runs only while the name box is enabled.
            if (this.txtFileName.Enabled)
            {
                // A failed format or required check restores the previous text and puts focus back
                // in the box.
                if (this.txtFileName.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage3, GuiIconIdType.Error, string.Empty, GuiIconIdType.Error) == false)
                {
                    this.txtFileName.RollbackText();
                    this.txtFileName.Focus();
                    return false;
                }

                // Builds the list of the other settings' file names for the clash check.
                DataManager dmTemp = DataManager.GetInstance();
                int iLoggingIndex = _settingControl.SettingIndex;

                // The comparison is skipped entirely when this page's own setting entry is null.
                if (dmTemp.SettingData.LoggingSettingDataArray[iLoggingIndex] != null)
                {
                    // Sized by the project's maximum number of logging settings. Slots whose
                    // setting or save data is null stay null.
                    string[] strArrFileName = new string[dmTemp.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

                    for (int iIndex = 0; iIndex < dmTemp.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); iIndex++)
                    {
                        if (dmTemp.SettingData.LoggingSettingDataArray[iIndex] != null && dmTemp.SettingData.LoggingSettingDataArray[iIndex].LoggingSaveData != null)
                        {
                            strArrFileName[iIndex] = dmTemp.SettingData.LoggingSettingDataArray[iIndex].LoggingSaveData.StrFileName;
                        }
                    }
                    // Blanks this setting's own slot so its stored name is not compared with
                    // itself. Example: max count 3, editing index 1 with names {"A","B","C"} gives
                    // {"A","","C"}; typing "C" then counts as a clash and typing "B" does not.
                    strArrFileName[iLoggingIndex] = "";//チェック対象外とするので空を設定

                    //filecheck
                    if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(strArrFileName, this.txtFileName.StringValue, 32, false, false, false))
                    {
                        // GetStringNotDuplicateSameLS returned something other than the typed
                        // name, which this code treats as a clash. A file-name duplicate error is
                        // shown and the old text is restored.
                        DataManagerCheckResult check = new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(CLASS_CODE, 0)));
                        check.ShowMessageBox(CLASS_CODE);
                        this.txtFileName.RollbackText();
                        this.txtFileName.Focus();
                        return false;
                    }

                    //ファイル名予約語チェック
                    if (SettingFileBinOut.ChkReservWord(this.txtFileName.StringValue) == false)
                    {
                        // A reserved word is rejected with the same message as a failed format
                        // check, then the text is rolled back.
                        MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage3, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtFileName.RollbackText();
                        this.txtFileName.Focus();
                        return false;
                    }
                }
            }

            #endregion

            #region 保存タイミング
            #region 行数指定
            // Only the box for the chosen change type is enabled. The other is skipped here
            // because RedrawControls already replaced any invalid value in it.
            if (this.txtLineSize.Enabled)
            {
                // Checked against Min 100 and Max 65500 set in InitializeComponent.
                if (this.txtLineSize.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg, GuiIconIdType.Error) == false)
                {
                    this.txtLineSize.RollbackText();
                    this.txtLineSize.Focus();
                    return false;
                }
            }
            #endregion
            #region ファイルサイズ指定
            // Same rule for the file-size box, whose range is 10..16384.
            if (this.txtFileSize.Enabled)
            {
                if (this.txtFileSize.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error) == false)
                {
                    this.txtFileSize.RollbackText();
                    this.txtFileSize.Focus();
                    return false;
                }
            }
            #endregion
            #endregion

            #region ファイル作成数
            // File count is checked whenever enabled, with range 1..65535.
            if (this.txtFileCount.Enabled)
            {
                if (this.txtFileCount.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error) == false)
                {
                    this.txtFileCount.RollbackText();
                    this.txtFileCount.Focus();
                    return false;
                }
            }
            #endregion

            #region ファイル名称追加文字列のチェック
            // With the name-append option on, the preview must fit its MaxLength. The rollback and
            // focus go to txtFileName because the appended name comes from that box.
            if (this.chkFileAddName.Checked == true && txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength));
                ctrlError.ShowMessageBox();
                this.txtFileName.RollbackText();
                this.txtFileName.Focus();
                return false;
            }

            // The format box is enabled only in user mode, so an empty format is rejected only
            // there.
            if (this.txtFileFormat.Enabled && string.IsNullOrEmpty(txtFileFormat.Text))
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.SaveFileFormatRequiredError, 0));
                ctrlError.ShowMessageBox();
                this.txtFileFormat.RollbackText();
                this.txtFileFormat.Focus();
                return false;
            }

            // Validates the format text with the format-error message. This check is not guarded
            // by Enabled, so it also runs in easy mode on whatever text the box holds.
            if (this.txtFileFormat.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveFormatErrMsg, GuiIconIdType.Error, string.Empty, GuiIconIdType.Error) == false)
            {
                this.txtFileFormat.RollbackText();
                this.txtFileFormat.Focus();
                return false;
            }
            #endregion

            #region ファイル名拡張文字列のチェック
            // The combined-length check below applies only when an enabled name or format box has
            // text.
            if ((this.txtFileFormat.Enabled && (!string.IsNullOrEmpty(this.txtFileFormat.Text))) ||
                (this.txtFileName.Enabled && (!string.IsNullOrEmpty(this.txtFileName.Text))) )
            {
                DataManager dmTemp = DataManager.GetInstance();
                // Applies only when bit 0x02 of the forward setting's BExtendForwardSetting is
                // set. Other bits are ignored by the mask.
                if (0x02 == (dmTemp.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingForwardSetting.
                                    BExtendForwardSetting & 0x02))
                {
                    var localFileName = string.Empty;
                    // Branches on the stored BFormatSettingEnable rather than the current radio.
                    // Easy mode builds the example from the name and the three checkboxes.
                    if (dmTemp.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData.
                        BFormatSettingEnable == SaveFileSettingType.Easy)
                    {
                        localFileName = DataManager.GetSaveFileExample(SettingType.Logging, _settingControl.SettingIndex,
                              this.txtFileName.Text, this.chkFileAddName.Checked, this.chkFileAddDate.Checked,
                              this.chkFileAddTime.Checked);
                        // The prefix counts toward the limit below. For example, a 47-character
                        // example becomes 49 characters and is rejected.
                        localFileName = "C_" + localFileName;
                    }
                    else
                    {
                        // In user mode the example comes from the format text alone, with all
                        // three append flags passed as false.
                        string strTemp = "";

                        strTemp = this.txtFileFormat.Text.ToString();
                        localFileName = DataManager.GetSaveFileExample(SettingType.Logging, _settingControl.SettingIndex, strTemp, false, false, false);

                        localFileName = "C_" + localFileName;
                    }

                    // The limit is checked on the prefixed name, so the unprefixed example may be
                    // at most 46 characters.
                    if (localFileName.Length > 48)
                    {
                        // ロギングユーザフォーマット設定確認メッセージ文字数エラー
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.LoggingUserSaveNameLengthErrMsg);
                        ctrlError.ShowMessageBox();

                        // Unlike the earlier failures, this one leaves the text and focus
                        // unchanged.
                        return false;
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// データの整合性をチェックする
        /// </summary>
        /// <returns>処理結果（true:処理続行 false:処理中止）</returns>
        private bool CheckConsistency()
        {
            // Collects errors into a list and shows them together in one dialog.
            AppCheckResult check;
            List<AppError> errorList = new List<AppError>();
            DataManager dataManager = DataManager.GetInstance();

            // This index is not used by the duplicate check, which works across the whole setting
            // type.
            int iLoggingIndex = _settingControl.SettingIndex;

            //--------------------------------
            // ファイル名重複チェック
            //--------------------------------
            check = DataManager.CheckSaveDataFileNameDuplicate(_settingControl.SettingType);
            // The check reads the data LeavePage wrote into the array just before calling this
            // method.
            if (check.IsError == true)
            {
                errorList.AddRange(check.ErrorList);
            }

            //--------------------------------
            // エラーリストがある場合ダイアログを表示
            //--------------------------------
            check = new AppCheckResult(errorList);
            // Wrapping the collected list gives a single result, so all errors appear in one
            // message box.
            if (check.IsError)
            {
                check.ShowMessageBox(CLASS_CODE);
                return false;
            }

            //--------------------------------
            // エラーが無い場合は処理実施
            //--------------------------------

            return true;
        }
        #endregion

        #region イベント制御
        // データが変更された際に呼ばれる
        private void DataChanged(object sender, EventArgs e)
        {
            // Wired to every input's TextChanged or CheckedChanged event. The sender decides which
            // branch of RedrawControls runs.
            RedrawControls(sender);//コントロールを再描画

            // Marks the page as edited. EnterPage clears this again after its own loading.
            _isChanged = true;//再表示＝保存すべき
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void RedrawControls(object sender)
        {
            //初期化
            if (sender == null)
            {
                // A null sender is the initial pass. It re-enters with each file-change radio and
                // the name box so those branches run, and the null sender itself then matches none
                // of the branches below.
                RedrawControls(rdoFileChangeTypeLine);
                RedrawControls(rdoFileChangeTypeFileSize);
                RedrawControls(txtFileName);
            }

            #region 保存ファイル変更条件
            // A radio raises CheckedChanged both when it becomes checked and when it becomes
            // unchecked, so each radio manages only its own size box.
            if (sender == rdoFileChangeTypeLine)
            {
                // Checked means the line-count box becomes editable.
                if (rdoFileChangeTypeLine.Checked == true)
                {
                    txtLineSize.Enabled = true;
                }
                else
                {
                    // Example: a typed 50 is below Min 100. Switching to file size replaces it
                    // with 1000 before the box is disabled, so LeavePage never stores the invalid
                    // 50.
                    if (txtLineSize.TextBoxValidating() != 0)//空欄やMax,Min範囲外の時、初期値を設定
                        txtLineSize.IntValue = 1000;

                    // Disabled boxes are skipped by CheckRequired, which is why the value is
                    // corrected first.
                    txtLineSize.Enabled = false;
                }
            }

            // Same handling for the file-size radio and its box.
            if (sender == rdoFileChangeTypeFileSize)
            {
                if (rdoFileChangeTypeFileSize.Checked == true)
                {
                    txtFileSize.Enabled = true;
                }
                else
                {
                    // An invalid file size (outside 10..16384 or blank) becomes 512 when the other
                    // change type is chosen.
                    if (txtFileSize.TextBoxValidating() != 0)//空欄やMax,Min範囲外の時、初期値を設定
                        txtFileSize.IntValue = 512;

                    // The corrected value stays in the box and is still written by LeavePage.
                    txtFileSize.Enabled = false;
                }
            }
            #endregion

            #region 保存ファイル名称

            //何れかの条件に該当したら実施        
            if (sender == chkFileAddName || sender == chkFileAddDate ||
                sender == chkFileAddTime || sender == txtFileName)
            {
                // In user mode the preview comes from the format box, so name and checkbox edits
                // do not refresh it here.
                if (this.rdoUserSetting.Checked == false)
                {
                    // Saves the preview's text before RedrawLabels rebuilds it.
                    this.txtSaveFileExample.BackupText();
                    // Rebuilds the preview from the name and the three checkboxes, and refreshes
                    // the footer when the name changed.
                    RedrawLabels(sender);
                    // ファイル名を追加するボタンを押された場合
                    if (sender == chkFileAddName ||
                         sender == chkFileAddDate ||
                         sender == chkFileAddTime)
                    {
                        // If checking an option made the preview too long, that checkbox is
                        // unchecked. This raises CheckedChanged again, so RedrawControls runs once
                        // more and rebuilds a shorter preview.
                        if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                            ctrlError.ShowMessageBox();
                            (((CheckBox)sender)).Checked = false;
                            (((CheckBox)sender)).Focus();
                        }
                    }
                }
            }

            // Easy and user radios each toggle the same four controls in opposite directions. Both
            // raise events on a switch, so the final state is set twice in the same way.
            if (sender == rdoEasySetting)
            {
                if (rdoEasySetting.Checked == true)
                {
                    // Easy mode disables the format box and enables the three append options.
                    this.txtFileFormat.Enabled = false;
                    // ファイル名を追加部するボタンを有効にする
                    this.chkFileAddName.Enabled = true;
                    this.chkFileAddDate.Enabled = true;
                    this.chkFileAddTime.Enabled = true;
                    // The preview is cleared here and rebuilt by RedrawLabels further down in the
                    // same call.
                    txtSaveFileExample.ResetText();
                }
                else
                {
                    // ファイル名を追加部するボタンを無効にする
                    this.chkFileAddName.Enabled = false;
                    // Leaving easy mode disables the append options and enables the format box.
                    this.chkFileAddDate.Enabled = false;
                    this.chkFileAddTime.Enabled = false;
                    this.txtFileFormat.Enabled = true;
                    txtSaveFileExample.ResetText();
                }
            }
            if (sender == rdoUserSetting)
            {
                // User mode mirrors the unchecked-easy case.
                if (rdoUserSetting.Checked == true)
                {
                    this.txtFileFormat.Enabled = true;
                    this.chkFileAddName.Enabled = false;
                    this.chkFileAddDate.Enabled = false;
                    this.chkFileAddTime.Enabled = false;
                    txtSaveFileExample.ResetText();
                }
                else
                {
                    // Leaving user mode restores the append options and disables the format box.
                    this.chkFileAddName.Enabled = true;
                    this.chkFileAddDate.Enabled = true;
                    this.chkFileAddTime.Enabled = true;
                    this.txtFileFormat.Enabled = false;
                    txtSaveFileExample.ResetText();
                }
            }

            // 全項目 
            if(sender == rdoEasySetting || sender == rdoUserSetting || sender == txtFileFormat)
            {
                // ファイル名データの保存
                this.SaveFileNameDataFromScreen(); 
    
                // The preview is recomputed after the save type, flags and format were written to
                // the setting array by SaveFileNameDataFromScreen.
                RedrawLabels(sender);//ラベル再描画
            }

            // Selecting user mode on a project that CheckSelectingUserSetting rejects shows the
            // error and moves the selection back toward the easy radio.
            if (sender == rdoUserSetting && rdoUserSetting.Checked == true)
            {
                if (CheckSelectingUserSetting() == false)
                {
                    this.Select();
                    this.Focus();
                    rdoEasySetting.Select();
                }
            }
            #endregion
        }

        /// <summary>
        /// 再度、ラベルを描画し直す
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawLabels(object sender)
        {
            // The footer is refreshed only for name edits. It inserts the name into the
            // SaveFileNameFooterCsvFormat resource.
            if (sender == txtFileName)
            {
                this.lblFileNameFooter.Text = string.Format(Properties.Resources.SaveFileNameFooterCsvFormat, txtFileName.Text);
            }

            // Easy mode builds the preview from the name and the three append flags.
            if (rdoEasySetting.Checked)
            {
                this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(this._settingControl.SettingType, _settingControl.SettingIndex,
                      this.txtFileName.StringValue, this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
            }
            else if (rdoUserSetting.Checked)//書式
            {
                // User mode builds the preview from the format text. The append flags are passed
                // as they stand, even though they are disabled in this mode.
                this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(this._settingControl.SettingType, _settingControl.SettingIndex,
                      this.txtFileFormat.StringValue, this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
            }

        }


        /// <summary>
        /// 「保存タイミング」フォーム保存処理
        /// 行数指定入力チェック
        /// </summary>
        /// <param name="sender">行数指定入力チェック</param>
        /// <param name="e">行数指定入力チェック</param>
        private void txtLineSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Assumed to allow leaving, and set back to false only when the value is rejected.
            this._bleavePage = true;

            //フォーカスの無いコントロール
            if (this.ActiveControl == null && ((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtLineSize))
            {
                // Skips validation while nothing on the page is active and the owning
                // LoggingControl_LQCPU reports its cancel button focused for this box. The cast
                // requires _settingControl to be that type.
                return;
            }

            // No validation while the parent BaseForm reports IsChangeForm().
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // ファイルサイズ指定が押された場合は直前入力値の検証は行わない
            if (this.ActiveControl != this.rdoFileChangeTypeFileSize && this.txtLineSize.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg, GuiIconIdType.Error) == false)
            {
                // Restores the last good text. Setting Cancel keeps focus in the box, as WinForms
                // does for a cancelled Validating event.
                this.txtLineSize.RollbackText();
                e.Cancel = true;
                this._bleavePage = false;
            }
        }

        /// <summary>
        /// 「保存タイミング」フォーム保存処理
        /// ファイルサイズ指定入力チェック
        /// </summary>
        /// <param name="sender">ファイルサイズ指定入力チェック</param>
        /// <param name="e">ファイルサイズ指定入力チェック</param>
        private void txtFileSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same gating as the line-count handler, applied to the file-size box.
            this._bleavePage = true;

            //フォーカスの無いコントロール
            if (this.ActiveControl == null && ((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtFileSize))
            {
                return;
            }

            // Skipped while the parent form reports IsChangeForm().
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // 行数指定が押された場合は直前入力値の検証は行わない
            if (this.ActiveControl != this.rdoFileChangeTypeLine &&  this.txtFileSize.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error) == false)
            {
                // Clicking the line-count radio is excluded above, so switching change type does
                // not trap focus in an invalid file-size box.
                e.Cancel = true;
                this._bleavePage = false;
            }
        }

        /// <summary>
        /// 「ファイル保存数」フォーム保存処理
        /// ファイル作成数入力チェック
        /// </summary>
        /// <param name="sender">行数指定入力チェック</param>
        /// <param name="e">行数指定入力チェック</param>
        private void txtFileCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same gating, with no radio exception because no option disables this box.
            this._bleavePage = true;

            //フォーカスの無いコントロール
            if (this.ActiveControl == null && ((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtFileCount))
            {
                return;
            }

            // Skipped while the parent form reports IsChangeForm().
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            if (this.txtFileCount.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error) == false)
            {
                // Holds focus in the count box until its value is in 1..65535.
                e.Cancel = true;
                this._bleavePage = false;
            }
        }

        /// <summary>
        /// 「ファイル名称」フォーム保存処理
        /// FileNameTextBox入力チェック処理
        /// </summary>
        /// <param name="sender">FileNameTextBox入力チェック</param>
        /// <param name="e">FileNameTextBox入力チェック</param>
        private void txtFileName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Also handles txtFileFormat.Validating (see InitializeComponent), so sender may be
            // the format box. Only the final length block looks at sender.
            this._bleavePage = true;

            //フォーカスの無いコントロール
            if (this.ActiveControl == null && ((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtFileName))
            {
                // Skipped under the same cancel-button condition as the other handlers.
                return;
            }

            // Skipped while the parent form reports IsChangeForm().
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }


            // The name box is validated here even when the format box raised the event.
            if (this.txtFileName.TextBoxValidating(string.Empty, GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage3, GuiIconIdType.Error, string.Empty, GuiIconIdType.Error) == false)
            {
                e.Cancel = true;
                this._bleavePage = false;
                return;
            }

            // Repeats the clash check from CheckRequired so a clash is reported as soon as focus
            // leaves the box.
            DataManager dmTemp = DataManager.GetInstance();
            int iLoggingIndex = _settingControl.SettingIndex;

            // Nothing further is checked when this setting's entry is null.
            if (dmTemp.SettingData.LoggingSettingDataArray[iLoggingIndex] != null)
            {
                // One slot for each possible logging setting. Missing entries stay null.
                string[] strArrFileName = new string[dmTemp.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

                for (int iIndex = 0; iIndex < dmTemp.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); iIndex++)
                {
                    if (dmTemp.SettingData.LoggingSettingDataArray[iIndex] != null && dmTemp.SettingData.LoggingSettingDataArray[iIndex].LoggingSaveData != null)
                    {
                        strArrFileName[iIndex] = dmTemp.SettingData.LoggingSettingDataArray[iIndex].LoggingSaveData.StrFileName;
                    }
                }
                // Excludes this setting's own stored name from the comparison.
                strArrFileName[iLoggingIndex] = "";//チェック対象外とするので空を設定

                //filecheck
                if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(strArrFileName, this.txtFileName.StringValue, 32, false, false, false))
                {
                    // A clash restores the old text and keeps focus in the box.
                    DataManagerCheckResult check = new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError( new DataManagerErrorCode(CLASS_CODE, 0)));
                    check.ShowMessageBox(CLASS_CODE);
                    this.txtFileName.RollbackText();
                    this.txtFileName.Focus();
                    e.Cancel = true;
                    this._bleavePage = false;
                    
                    return;
                }

                //ファイル名予約語チェック
                if (SettingFileBinOut.ChkReservWord(this.txtFileName.StringValue) == false)
                {
                    // This failure does not return, so the length check below can raise a second
                    // message in the same pass.
                    MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage3, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtFileName.RollbackText();
                    e.Cancel = true;
                    this._bleavePage = false;
                }


                // Example: if the preview's MaxLength were 40 and the name plus appended parts
                // produced 42 characters, the edit is refused.
                if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                    error.ShowMessageBox();
                    // Rolls back whichever box raised the event, the format box or the name box.
                    if (sender == txtFileFormat)
                    {
                        this.txtFileFormat.RollbackText();
                    }
                    else
                    {
                        this.txtFileName.RollbackText();
                    }
                    // Keeps focus until the preview fits.
                    e.Cancel = true;
                    this._bleavePage = false;
                }        
            }
        }

        #endregion
        #region ファイル名文字情報補助処理

        /// <summary>
        /// フォーム上のデータを取得
        /// </summary>
        private LoggingSaveData SaveFileNameDataFromScreen()
        {
            // Writes only the file-name fields to the setting array right away, so the stored
            // entry reflects the current mode and format before LeavePage writes the full object.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSaveData dataFromScreen = new LoggingSaveData();

            // Sets the save type from whichever radio is checked. If neither is, the default
            // stays.
            if (rdoEasySetting.BoolValue)
            {
                dataFromScreen.SaveFileSettingType = SaveFileSettingType.Easy;
            }
            if (rdoUserSetting.BoolValue)
            {
                dataFromScreen.SaveFileSettingType = SaveFileSettingType.User;
            }
            // Flags are copied as shown, even in user mode. LeavePage later forces them to false
            // in that mode.
            dataFromScreen.BFileAddName = this.chkFileAddName.BoolValue;
            dataFromScreen.BFileAddDate = this.chkFileAddDate.BoolValue;
            dataFromScreen.BFileAddTime = this.chkFileAddTime.BoolValue;

            // The format text is copied in both modes, unlike LeavePage, which copies it only in
            // user mode.
            dataFromScreen.strSaveFileFormat = this.txtFileFormat.StringValue;
 
            // Replaces the whole entry. Fields not set above, such as the file name and sizes,
            // hold LoggingSaveData defaults until LeavePage writes its complete object.
            dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData = dataFromScreen;

            // The caller in RedrawControls does not use the returned object.
            return dataFromScreen;
        }

        /// <summary>
        /// 設定を変更した情報を取得する
        /// </summary>
        /// <returns></returns>
        private LoggingSaveData GetSaveFileNameData()
        {
            // Reads entry 0 rather than _settingControl.SettingIndex.
            DataManager dataManager = DataManager.GetInstance();
            LoggingSaveData logSaveData = null;

            logSaveData = dataManager.SettingData.LoggingSettingDataArray[0].LoggingSaveData;

            // A missing entry is filled with a new LoggingSaveData and stored before it is
            // returned, so the result is never null.
            if (null == logSaveData)
            {
                logSaveData = new LoggingSaveData();
                SetSaveFileNameData(logSaveData);
            }

            return logSaveData;
        }

        /// <summary>
        /// 設定を保持する
        /// </summary>
        /// <param name="logSaveData"></param>
        private void SetSaveFileNameData(LoggingSaveData logSaveData)
        {
            // Always writes to entry 0, paired with GetSaveFileNameData.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.SettingData.LoggingSettingDataArray[0].LoggingSaveData = logSaveData;
        }
        #endregion
        /// <summary>
        /// ユーザ設定選択可否チェック
        /// </summary>
        /// <returns>処理結果（true:処理続行 false:処理中止）</returns>
        private bool CheckSelectingUserSetting()
        {
            DataManager dataManager = DataManager.GetInstance();
            // User format names are refused when the project's PLC series is LCPU_LSU0. Callers
            // then move the selection to the easy radio.
            if (dataManager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.LCPU_LSU0)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.UserSettingErrorMessage);
                error.ShowMessageBox();
                // Focuses the user radio so that the caller's later Select calls can move away
                // from it.
                this.rdoUserSetting.Focus();
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose. The base class
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base cleanup runs even when there is no container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page's control tree: it creates each control, applies localized layout
        /// through ApplyResources, sets the integer ranges, and nests the boxes in their group
        /// boxes. Every input's TextChanged or CheckedChanged event goes to DataChanged, and the
        /// four text boxes get Validating handlers; the format box shares txtFileName_Validating.
        /// Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSaveControl_LQCPU));
            this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
            this.grpSaveFile = new System.Windows.Forms.GroupBox();
            this.grpFileChange = new System.Windows.Forms.GroupBox();
            this.txtFileSize = new CustomIntegerTextBox();
            this.txtLineSize = new CustomIntegerTextBox();
            this.lblFileChange = new System.Windows.Forms.Label();
            this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
            this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
            this.lblLineSizeUnit = new System.Windows.Forms.Label();
            this.lblFileSizeUnit = new System.Windows.Forms.Label();
            this.rdoFileChangeTypeFileSize = new CustomRadioButton(this.components);
            this.rdoFileChangeTypeLine = new CustomRadioButton(this.components);
            this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
            this.txtFileCount = new CustomIntegerTextBox();
            this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
            this.lblSaveFileCount = new System.Windows.Forms.Label();
            this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeStop = new CustomRadioButton(this.components);
            this.lblFileExcessType = new System.Windows.Forms.Label();
            this.rdoFileExcessTypeOverwrite = new CustomRadioButton(this.components);
            this.lblFileCountUnit = new System.Windows.Forms.Label();
            this.lblFileCount = new System.Windows.Forms.Label();
            this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
            this.chkFileAddTime = new CustomCheckBox(this.components);
            this.txtFileFormat = new CustomSaveFileNameFormatTextBox();
            this.chkFileAddDate = new CustomCheckBox(this.components);
            this.lblUserSettingDetail = new System.Windows.Forms.Label();
            this.lblFileNameAdd = new System.Windows.Forms.Label();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.lblSaveFileExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new CustomCharTextBox();
            this.chkFileAddName = new CustomCheckBox(this.components);
            this.rdoUserSetting = new CustomRadioButton(this.components);
            this.rdoEasySetting = new CustomRadioButton(this.components);
            this.grpFileName = new System.Windows.Forms.GroupBox();
            this.lblFileNameHeader = new System.Windows.Forms.Label();
            this.txtFileName = new CustomFileTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameFooter = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpSaveFile.SuspendLayout();
            this.grpFileChange.SuspendLayout();
            this.grpSaveFileCount.SuspendLayout();
            this.grpFileNameAdd.SuspendLayout();
            this.grpFileName.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingSaveTitle
            // 
            this.lblLoggingSaveTitle.AccessibleDescription = null;
            this.lblLoggingSaveTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
            this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
            // 
            // grpSaveFile
            // 
            this.grpSaveFile.AccessibleDescription = null;
            this.grpSaveFile.AccessibleName = null;
            resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
            this.grpSaveFile.BackgroundImage = null;
            this.grpSaveFile.Controls.Add(this.grpFileChange);
            this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
            this.grpSaveFile.Name = "grpSaveFile";
            this.grpSaveFile.TabStop = false;
            // 
            // grpFileChange
            // 
            this.grpFileChange.AccessibleDescription = null;
            this.grpFileChange.AccessibleName = null;
            resources.ApplyResources(this.grpFileChange, "grpFileChange");
            this.grpFileChange.BackgroundImage = null;
            this.grpFileChange.Controls.Add(this.txtFileSize);
            this.grpFileChange.Controls.Add(this.txtLineSize);
            this.grpFileChange.Controls.Add(this.lblFileChange);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
            this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
            this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
            this.grpFileChange.Controls.Add(this.rdoFileChangeTypeFileSize);
            this.grpFileChange.Controls.Add(this.rdoFileChangeTypeLine);
            this.grpFileChange.Name = "grpFileChange";
            this.grpFileChange.TabStop = false;
            // 
            // txtFileSize
            // 
            this.txtFileSize.AccessibleDescription = null;
            this.txtFileSize.AccessibleName = null;
            resources.ApplyResources(this.txtFileSize, "txtFileSize");
            this.txtFileSize.BackgroundImage = null;
            this.txtFileSize.BaseWndPrcFlg = false;
            this.txtFileSize.InputKanaFlg = false;
            this.txtFileSize.IntValue = 0;
            this.txtFileSize.IsRequired = true;
            this.txtFileSize.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtFileSize.Max = 16384;
            this.txtFileSize.Min = 10;
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.StringValue = "";
            this.txtFileSize.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
            this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileSize_Validating);
            // 
            // txtLineSize
            // 
            this.txtLineSize.AccessibleDescription = null;
            this.txtLineSize.AccessibleName = null;
            resources.ApplyResources(this.txtLineSize, "txtLineSize");
            this.txtLineSize.BackgroundImage = null;
            this.txtLineSize.BaseWndPrcFlg = false;
            this.txtLineSize.InputKanaFlg = false;
            this.txtLineSize.IntValue = 0;
            this.txtLineSize.IsRequired = true;
            this.txtLineSize.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtLineSize.Max = 65500;
            this.txtLineSize.Min = 100;
            this.txtLineSize.Name = "txtLineSize";
            this.txtLineSize.StringValue = "";
            this.txtLineSize.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
            this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLineSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtLineSize_Validating);
            // 
            // lblFileChange
            // 
            this.lblFileChange.AccessibleDescription = null;
            this.lblFileChange.AccessibleName = null;
            resources.ApplyResources(this.lblFileChange, "lblFileChange");
            this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChange.Name = "lblFileChange";
            // 
            // lblFileChangeTypeFileSize
            // 
            this.lblFileChangeTypeFileSize.AccessibleDescription = null;
            this.lblFileChangeTypeFileSize.AccessibleName = null;
            resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
            this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
            // 
            // lblFileChangeTypeLine
            // 
            this.lblFileChangeTypeLine.AccessibleDescription = null;
            this.lblFileChangeTypeLine.AccessibleName = null;
            resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
            this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
            // 
            // lblLineSizeUnit
            // 
            this.lblLineSizeUnit.AccessibleDescription = null;
            this.lblLineSizeUnit.AccessibleName = null;
            resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
            this.lblLineSizeUnit.Name = "lblLineSizeUnit";
            // 
            // lblFileSizeUnit
            // 
            this.lblFileSizeUnit.AccessibleDescription = null;
            this.lblFileSizeUnit.AccessibleName = null;
            resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
            this.lblFileSizeUnit.Name = "lblFileSizeUnit";
            // 
            // rdoFileChangeTypeFileSize
            // 
            this.rdoFileChangeTypeFileSize.AccessibleDescription = null;
            this.rdoFileChangeTypeFileSize.AccessibleName = null;
            resources.ApplyResources(this.rdoFileChangeTypeFileSize, "rdoFileChangeTypeFileSize");
            this.rdoFileChangeTypeFileSize.BackgroundImage = null;
            this.rdoFileChangeTypeFileSize.BoolValue = false;
            this.rdoFileChangeTypeFileSize.Name = "rdoFileChangeTypeFileSize";
            this.rdoFileChangeTypeFileSize.TabStop = true;
            this.rdoFileChangeTypeFileSize.UseVisualStyleBackColor = true;
            this.rdoFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoFileChangeTypeLine
            // 
            this.rdoFileChangeTypeLine.AccessibleDescription = null;
            this.rdoFileChangeTypeLine.AccessibleName = null;
            resources.ApplyResources(this.rdoFileChangeTypeLine, "rdoFileChangeTypeLine");
            this.rdoFileChangeTypeLine.BackgroundImage = null;
            this.rdoFileChangeTypeLine.BoolValue = false;
            this.rdoFileChangeTypeLine.Name = "rdoFileChangeTypeLine";
            this.rdoFileChangeTypeLine.TabStop = true;
            this.rdoFileChangeTypeLine.UseVisualStyleBackColor = true;
            this.rdoFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpSaveFileCount
            // 
            this.grpSaveFileCount.AccessibleDescription = null;
            this.grpSaveFileCount.AccessibleName = null;
            resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
            this.grpSaveFileCount.BackgroundImage = null;
            this.grpSaveFileCount.Controls.Add(this.txtFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
            this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
            this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
            this.grpSaveFileCount.Controls.Add(this.lblFileCountUnit);
            this.grpSaveFileCount.Controls.Add(this.lblFileCount);
            this.grpSaveFileCount.Name = "grpSaveFileCount";
            this.grpSaveFileCount.TabStop = false;
            // 
            // txtFileCount
            // 
            this.txtFileCount.AccessibleDescription = null;
            this.txtFileCount.AccessibleName = null;
            resources.ApplyResources(this.txtFileCount, "txtFileCount");
            this.txtFileCount.BackgroundImage = null;
            this.txtFileCount.BaseWndPrcFlg = false;
            this.txtFileCount.InputKanaFlg = false;
            this.txtFileCount.IntValue = 0;
            this.txtFileCount.IsRequired = true;
            this.txtFileCount.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtFileCount.Max = 65535;
            this.txtFileCount.Min = 1;
            this.txtFileCount.Name = "txtFileCount";
            this.txtFileCount.StringValue = "";
            this.txtFileCount.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
            this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileCount_Validating);
            // 
            // lblFileExcessTypeStop
            // 
            this.lblFileExcessTypeStop.AccessibleDescription = null;
            this.lblFileExcessTypeStop.AccessibleName = null;
            resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
            this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
            // 
            // lblSaveFileCount
            // 
            this.lblSaveFileCount.AccessibleDescription = null;
            this.lblSaveFileCount.AccessibleName = null;
            resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
            this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileCount.Name = "lblSaveFileCount";
            // 
            // lblFileExcessTypeOverwrite
            // 
            this.lblFileExcessTypeOverwrite.AccessibleDescription = null;
            this.lblFileExcessTypeOverwrite.AccessibleName = null;
            resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
            this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
            // 
            // rdoFileExcessTypeStop
            // 
            this.rdoFileExcessTypeStop.AccessibleDescription = null;
            this.rdoFileExcessTypeStop.AccessibleName = null;
            resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
            this.rdoFileExcessTypeStop.BackgroundImage = null;
            this.rdoFileExcessTypeStop.BoolValue = false;
            this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
            this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileExcessType
            // 
            this.lblFileExcessType.AccessibleDescription = null;
            this.lblFileExcessType.AccessibleName = null;
            resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
            this.lblFileExcessType.Name = "lblFileExcessType";
            // 
            // rdoFileExcessTypeOverwrite
            // 
            this.rdoFileExcessTypeOverwrite.AccessibleDescription = null;
            this.rdoFileExcessTypeOverwrite.AccessibleName = null;
            resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
            this.rdoFileExcessTypeOverwrite.BackgroundImage = null;
            this.rdoFileExcessTypeOverwrite.BoolValue = false;
            this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
            this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
            this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileCountUnit
            // 
            this.lblFileCountUnit.AccessibleDescription = null;
            this.lblFileCountUnit.AccessibleName = null;
            resources.ApplyResources(this.lblFileCountUnit, "lblFileCountUnit");
            this.lblFileCountUnit.Name = "lblFileCountUnit";
            // 
            // lblFileCount
            // 
            this.lblFileCount.AccessibleDescription = null;
            this.lblFileCount.AccessibleName = null;
            resources.ApplyResources(this.lblFileCount, "lblFileCount");
            this.lblFileCount.Name = "lblFileCount";
            // 
            // grpFileNameAdd
            // 
            this.grpFileNameAdd.AccessibleDescription = null;
            this.grpFileNameAdd.AccessibleName = null;
            resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
            this.grpFileNameAdd.BackgroundImage = null;
            this.grpFileNameAdd.Controls.Add(this.chkFileAddTime);
            this.grpFileNameAdd.Controls.Add(this.txtFileFormat);
            this.grpFileNameAdd.Controls.Add(this.chkFileAddDate);
            this.grpFileNameAdd.Controls.Add(this.lblUserSettingDetail);
            this.grpFileNameAdd.Controls.Add(this.lblFileNameAdd);
            this.grpFileNameAdd.Controls.Add(this.lblFileFormat);
            this.grpFileNameAdd.Controls.Add(this.lblSaveFileExample);
            this.grpFileNameAdd.Controls.Add(this.txtSaveFileExample);
            this.grpFileNameAdd.Controls.Add(this.chkFileAddName);
            this.grpFileNameAdd.Controls.Add(this.rdoUserSetting);
            this.grpFileNameAdd.Controls.Add(this.rdoEasySetting);
            this.grpFileNameAdd.Name = "grpFileNameAdd";
            this.grpFileNameAdd.TabStop = false;
            // 
            // chkFileAddTime
            // 
            this.chkFileAddTime.AccessibleDescription = null;
            this.chkFileAddTime.AccessibleName = null;
            resources.ApplyResources(this.chkFileAddTime, "chkFileAddTime");
            this.chkFileAddTime.BackgroundImage = null;
            this.chkFileAddTime.BoolValue = false;
            this.chkFileAddTime.Name = "chkFileAddTime";
            this.chkFileAddTime.UseVisualStyleBackColor = true;
            this.chkFileAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFileFormat
            // 
            this.txtFileFormat.AccessibleDescription = null;
            this.txtFileFormat.AccessibleName = null;
            resources.ApplyResources(this.txtFileFormat, "txtFileFormat");
            this.txtFileFormat.BackgroundImage = null;
            this.txtFileFormat.BaseWndPrcFlg = false;
            this.txtFileFormat.InputKanaFlg = false;
            this.txtFileFormat.IsRequired = false;
            this.txtFileFormat.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtFileFormat.Name = "txtFileFormat";
            this.txtFileFormat.StringValue = "YYYYMMDD_ddd_hhmmss";
            this.txtFileFormat.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileFormat.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
            // 
            // chkFileAddDate
            // 
            this.chkFileAddDate.AccessibleDescription = null;
            this.chkFileAddDate.AccessibleName = null;
            resources.ApplyResources(this.chkFileAddDate, "chkFileAddDate");
            this.chkFileAddDate.BackgroundImage = null;
            this.chkFileAddDate.BoolValue = false;
            this.chkFileAddDate.Name = "chkFileAddDate";
            this.chkFileAddDate.UseVisualStyleBackColor = true;
            this.chkFileAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblUserSettingDetail
            // 
            this.lblUserSettingDetail.AccessibleDescription = null;
            this.lblUserSettingDetail.AccessibleName = null;
            resources.ApplyResources(this.lblUserSettingDetail, "lblUserSettingDetail");
            this.lblUserSettingDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblUserSettingDetail.Name = "lblUserSettingDetail";
            // 
            // lblFileNameAdd
            // 
            this.lblFileNameAdd.AccessibleDescription = null;
            this.lblFileNameAdd.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
            this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileNameAdd.Name = "lblFileNameAdd";
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.AccessibleDescription = null;
            this.lblFileFormat.AccessibleName = null;
            resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
            this.lblFileFormat.Name = "lblFileFormat";
            // 
            // lblSaveFileExample
            // 
            this.lblSaveFileExample.AccessibleDescription = null;
            this.lblSaveFileExample.AccessibleName = null;
            resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
            this.lblSaveFileExample.Name = "lblSaveFileExample";
            // 
            // txtSaveFileExample
            // 
            this.txtSaveFileExample.AccessibleDescription = null;
            this.txtSaveFileExample.AccessibleName = null;
            resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
            this.txtSaveFileExample.BackgroundImage = null;
            this.txtSaveFileExample.BaseWndPrcFlg = false;
            this.txtSaveFileExample.InputKanaFlg = false;
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.StringValue = "";
            this.txtSaveFileExample.TabStop = false;
            // 
            // chkFileAddName
            // 
            this.chkFileAddName.AccessibleDescription = null;
            this.chkFileAddName.AccessibleName = null;
            resources.ApplyResources(this.chkFileAddName, "chkFileAddName");
            this.chkFileAddName.BackgroundImage = null;
            this.chkFileAddName.BoolValue = false;
            this.chkFileAddName.Name = "chkFileAddName";
            this.chkFileAddName.UseVisualStyleBackColor = true;
            this.chkFileAddName.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoUserSetting
            // 
            this.rdoUserSetting.AccessibleDescription = null;
            this.rdoUserSetting.AccessibleName = null;
            resources.ApplyResources(this.rdoUserSetting, "rdoUserSetting");
            this.rdoUserSetting.BackgroundImage = null;
            this.rdoUserSetting.BoolValue = false;
            this.rdoUserSetting.Name = "rdoUserSetting";
            this.rdoUserSetting.TabStop = true;
            this.rdoUserSetting.UseVisualStyleBackColor = true;
            this.rdoUserSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoEasySetting
            // 
            this.rdoEasySetting.AccessibleDescription = null;
            this.rdoEasySetting.AccessibleName = null;
            resources.ApplyResources(this.rdoEasySetting, "rdoEasySetting");
            this.rdoEasySetting.BackgroundImage = null;
            this.rdoEasySetting.BoolValue = false;
            this.rdoEasySetting.Name = "rdoEasySetting";
            this.rdoEasySetting.TabStop = true;
            this.rdoEasySetting.UseVisualStyleBackColor = true;
            this.rdoEasySetting.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpFileName
            // 
            this.grpFileName.AccessibleDescription = null;
            this.grpFileName.AccessibleName = null;
            resources.ApplyResources(this.grpFileName, "grpFileName");
            this.grpFileName.BackgroundImage = null;
            this.grpFileName.Controls.Add(this.lblFileNameHeader);
            this.grpFileName.Controls.Add(this.txtFileName);
            this.grpFileName.Controls.Add(this.lblFileName);
            this.grpFileName.Controls.Add(this.lblFileNameFooter);
            this.grpFileName.Name = "grpFileName";
            this.grpFileName.TabStop = false;
            // 
            // lblFileNameHeader
            // 
            this.lblFileNameHeader.AccessibleDescription = null;
            this.lblFileNameHeader.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
            this.lblFileNameHeader.Name = "lblFileNameHeader";
            // 
            // txtFileName
            // 
            this.txtFileName.AccessibleDescription = null;
            this.txtFileName.AccessibleName = null;
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.BackgroundImage = null;
            this.txtFileName.BaseWndPrcFlg = false;
            this.txtFileName.InputKanaFlg = false;
            this.txtFileName.IsRequired = true;
            this.txtFileName.ItemName = Properties.Resources.FileBrowseErrMsg;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.StringValue = "";
            this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
            // 
            // lblFileName
            // 
            this.lblFileName.AccessibleDescription = null;
            this.lblFileName.AccessibleName = null;
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileName.Name = "lblFileName";
            // 
            // lblFileNameFooter
            // 
            this.lblFileNameFooter.AccessibleDescription = null;
            this.lblFileNameFooter.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
            this.lblFileNameFooter.Name = "lblFileNameFooter";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.grpFileName);
            this.groupBox1.Controls.Add(this.grpFileNameAdd);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LoggingSaveControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingSaveTitle);
            this.Controls.Add(this.grpSaveFile);
            this.Name = "LoggingSaveControl_LQCPU";
            this.grpSaveFile.ResumeLayout(false);
            this.grpFileChange.ResumeLayout(false);
            this.grpFileChange.PerformLayout();
            this.grpSaveFileCount.ResumeLayout(false);
            this.grpSaveFileCount.PerformLayout();
            this.grpFileNameAdd.ResumeLayout(false);
            this.grpFileNameAdd.PerformLayout();
            this.grpFileName.ResumeLayout(false);
            this.grpFileName.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
