/*
 * Runs the save-destination page of a logging setting: it loads one setting's save data into the
 * controls, keeps the controls' enabled state and preview texts in step with each other, and
 * writes the result back when the page is left. EnterPage opens a change on the shared DataManager
 * and fills the controls, and LeavePage builds a new LoggingSaveData from them, stores it and
 * commits. Between the two, RedrawControls writes the chosen file-change type and file-name
 * setting type straight into the stored data for the current index. The two file-name add forms
 * are kept in fields, so their settings carry from one page visit to the next until LeavePage
 * resets or clears one of them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// ロギング設定 保存先コントロール
    /// </summary>
    public partial class LoggingSaveControl_M2GCPU : PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSaveControl_M2GCPU()
        {
            // The designer puts a shared placeholder resource into every ItemName, so each box
            // gets its own item name here, after InitializeComponent has built the controls.
            InitializeComponent();
            txtFileSize.ItemName = Resources.LoggingSaveControlTxtFileSizeItemName;
            txtLineSize.ItemName = Resources.LoggingSaveControlTxtLineSizeItemName;
            txtFileCount.ItemName = Resources.LoggingSaveControlTxtFileCountItemName;
            txtSaveFileExample.ItemName = Resources.LoggingSaveControlTxtSaveFileExampleItemName;
            txtFileName.ItemName = Resources.LoggingSaveControlTxtFileNameItemName;
            txtFileName.MaxLength = 60; // CPUに保存するファイル名はMAX60文字
            // Both add forms are created once and reused by the button handlers and RedrawLabels.
            // They hold the file-name options between page visits instead of the page's own
            // fields.
            _addFormEasy = new Frm.Unique.RCPU.SaveFileAddForm_Easy_RCPU();
            _addFormUser = new Frm.Unique.RCPU.SaveFileAddForm_User_RCPU();
        }

        /// <summary>
        /// ロギング設定 保存先ページへ入ったときの処理
        /// </summary>
        public override void EnterPage()
        {
            // The base class runs its own entry steps before this page reads _settingControl,
            // which gives the index of the logging setting being edited.
            base.EnterPage();

            // This flag is set again only when the stored file name fails the check at the end of
            // this method.
            _isValidateErr = false;
            DataManager _dataManager = DataManager.GetInstance();
            // StartChange opens the edit that LeavePage finishes with Commit. RedrawControls also
            // writes into the same stored LoggingSaveData during the edit.
            _dataManager.StartChange();
            // The same SettingIndex picks the array slot in every method here, so the page always
            // works on one logging setting at a time.
            int _page_index = _settingControl.SettingIndex;
            LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

            LoggingTypeData loggingTypeData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingTypeData;
            int iLineSizeMax, iFileSizeMax, iFileCountMax;
            // The two standard-RAM memory types get the smaller function-memory limits, and every
            // other memory type gets the SD-memory limits. For example, StandardRamFile gives a
            // file size of 10 to 1024, while any other type gives 10 to 16384.
            if (MemoryType.StandardRamFileRegister == loggingTypeData.MemoryType ||
                MemoryType.StandardRamFile == loggingTypeData.MemoryType)
            {
                iFileSizeMax = FUNCTION_MEMORY_FILE_MAX_SIZE;      // ファンクションメモリのファイル最大サイズの場合
                iLineSizeMax = FUNCTION_MEMORY_LINE_MAX_COUNT;
                iFileCountMax = FUNCTION_MEMORY_FILE_MAX_COUNT;
            }
            else
            {
                iFileSizeMax = SD_MEMORY_FILE_MAX_SIZE;
                iLineSizeMax = SD_MEMORY_LINE_MAX_COUNT;
                iFileCountMax = SD_MEMORY_FILE_MAX_COUNT;
            }

            // These Max values replace the SD-memory defaults set by the designer. They must be
            // set before the range labels and error messages below read txtFileSize.Max and the
            // other limits.
            txtFileSize.Max = iFileSizeMax;
            txtLineSize.Max = iLineSizeMax;
            txtFileCount.Max = iFileCountMax;

            // MaxLength is the digit count of the upper limit: 1024 gives 4 characters and 16384
            // gives 5. 12000 gives 5 and 100000 gives 6, and both file-count limits of 65535 give
            // 5.
            txtFileSize.MaxLength = iFileSizeMax.ToString().Length;
            txtLineSize.MaxLength = iLineSizeMax.ToString().Length;
            txtFileCount.MaxLength = iFileCountMax.ToString().Length;

            // The range labels and the range error messages are built from the limits chosen
            // above, so they change when the memory type changes.
            lblFileSizeUnitMinMax.Text = string.Format(Resources.FileSizeUnitMinMaxFormat,
                FILE_MIN_SIZE, iFileSizeMax);
            lblLineSizeUnitMinMax.Text = string.Format(Resources.LineSizeUnitMinMaxFormat,
                LINE_MIN_COUNT, iLineSizeMax);
            lblFileCountUnitMinMax.Text = string.Format(Resources.FileCountUnitMinMaxFormat, 
                FILE_MIN_COUNT, iFileCountMax);

            txtFileSize.StrNumberCheckErrMsg = string.Format(Resources.LoggingSaveFileSizeErrMsg3, 
                txtFileSize.Min, txtFileSize.Max);
            txtLineSize.StrNumberCheckErrMsg = string.Format(Resources.LoggingSaveRowErrMsg3,
                txtLineSize.Min, txtLineSize.Max);
            txtFileCount.StrNumberCheckErrMsg = string.Format(Resources.LoggingSaveFileNumErrMsg3,
                txtFileCount.Min, txtFileCount.Max);

            // Setting these values fires TextChanged or CheckedChanged, which call DataChanged, so
            // _isChanged gets reset at the end of the method.
            txtFileName.StringValue = loggingSaveData.StrFileName;

            // Only one of the three options matches the stored FileChangeType. If the stored value
            // is none of the three, no option is checked.
            rdoFileChangeTypeLine.BoolValue = loggingSaveData.FileChangeType == FileChangeType.LogicalFile;
            rdoFileChangeTypeFileSize.BoolValue = loggingSaveData.FileChangeType == FileChangeType.FileSize;
            rdoFileChangeTypeCondition.BoolValue = loggingSaveData.FileChangeType == FileChangeType.Condition;

            // Only the FileOut logging type lets the user choose how files change and what happens
            // when the file count is exceeded.
            if (_dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingTypeData.LoggingType == LoggingType.FileOut)
            {
                rdoFileChangeTypeLine.Enabled = true;
                rdoFileChangeTypeFileSize.Enabled = true;
                rdoFileExcessTypeOverwrite.Enabled = true;
                rdoFileExcessTypeStop.Enabled = true;
                lblFileExcessType.Enabled = true;
                rdoFileChangeTypeCondition.Enabled = true;
            }
            else
            {
                // For any other logging type, the change-type options are locked and the excess
                // behaviour is fixed to overwrite.
                rdoFileChangeTypeLine.Enabled = false;
                rdoFileChangeTypeFileSize.Enabled = false;
                rdoFileExcessTypeOverwrite.Enabled = false;
                // Overwrite is checked here as well as by the BoolValue assignment below, so it is
                // the shown choice even before that assignment runs.
                rdoFileExcessTypeOverwrite.Checked = true;
                rdoFileExcessTypeStop.Enabled = false;
                lblFileExcessType.Enabled = false;
                rdoFileChangeTypeCondition.Enabled = false;
            }
            lblFileChangeTypeConditionDeviceDetail.Visible = true;
            lblFileChangeTypeConditionLabelDetail.Visible = false;

            // These are read back in LeavePage. A box that is disabled keeps this value, because
            // CheckRequired skips boxes that are disabled.
            txtLineSize.IntValue = loggingSaveData.ILineSize;
            txtFileSize.IntValue = loggingSaveData.IFileSize;
            _addFormEasy.BFileAddName = loggingSaveData.BFileAddName;
            _addFormEasy.BFileAddDate = loggingSaveData.BFileAddDate;
            _addFormEasy.BFileAddTime = loggingSaveData.BFileAddTime;

            // A stored count of 0 means the count is not specified. The box then shows
            // FILE_MIN_COUNT, which is 1, and the check box below is checked. Leaving with the
            // check box checked writes 0 back.
            txtFileCount.IntValue = loggingSaveData.IFileCount != 0 ? loggingSaveData.IFileCount : FILE_MIN_COUNT;
            // Overwrite is forced for any logging type other than FileOut, and Stop can only be
            // restored for FileOut. This way the two options never both come out checked from
            // here.
            rdoFileExcessTypeOverwrite.BoolValue = loggingSaveData.FileExcessType == FileExcessType.Overwrite
                || loggingTypeData.LoggingType != LoggingType.FileOut;
            rdoFileExcessTypeStop.BoolValue = loggingSaveData.FileExcessType == FileExcessType.Stop
                && loggingTypeData.LoggingType == LoggingType.FileOut;
            // The check box's CheckedChanged leads to RedrawControls, which disables txtFileCount
            // while the box is checked.
            chkFileExcessTypeNotSpecified.BoolValue = (loggingSaveData.IFileCount == 0);

            // If the stored type is neither Easy nor User, neither option is checked, and
            // LeavePage then sets no SaveFileSettingType on the new data.
            rdoEasySetting.BoolValue = loggingSaveData.SaveFileSettingType == SaveFileSettingType.Easy;
            rdoUserSetting.BoolValue = loggingSaveData.SaveFileSettingType == SaveFileSettingType.User;
            // When no format is stored, the user form falls back to the fixed default format
            // string.
            if (string.IsNullOrEmpty(loggingSaveData.strSaveFileFormat))
            {
                _addFormUser.StrSaveFileFormat = "YYYYMMDD_ddd_hhmmss";     // 未設定の場合、デフォルト値
            }
            else
            {
                _addFormUser.StrSaveFileFormat = loggingSaveData.strSaveFileFormat;
            }
            // The prefix and the device-value fields are loaded into the user form whatever the
            // setting type is. LeavePage saves them only when the user setting is chosen and a
            // device value is added.
            _addFormUser.StrSaveFilePrefix = loggingSaveData.StrSaveFilePrefix;

            chkFolderAddDate.BoolValue = loggingSaveData.BFolderAddDate;
            chkFolderAddTime.BoolValue = loggingSaveData.BFolderAddTime;

            // The date type goes only to the form that matches the stored setting type. The other
            // form keeps whatever it held before.
            switch (loggingSaveData.SaveFileSettingType)
            {
                case SaveFileSettingType.Easy:
                    _addFormEasy.SaveFileNameDateType = loggingSaveData.SaveFileNameDateType;
                    break;
                case SaveFileSettingType.User:
                    _addFormUser.SaveFileNameDateType = loggingSaveData.SaveFileNameDateType;
                    break;
            }

            _addFormUser.BFileAddDeviceValue = loggingSaveData.BFileAddDeviceValue;
            _addFormUser.StrFileAddDeviceValue = loggingSaveData.StrFileAddDeviceValue;
            _addFormUser.FileAddDeviceDataType = loggingSaveData.FileAddDeviceDataType;
            _addFormUser.IFileAddDigit = loggingSaveData.IFileAddDigit;

            // A null sender makes RedrawControls refresh every dependent control from the current
            // options, as it would after each option had changed.
            RedrawControls(null);
            // The control assignments above fired DataChanged, which set _isChanged. Resetting it
            // here means that just entering the page does not count as an edit.
            _isChanged = false;

            // ユーザ設定時にCPUの設定が無い（ノーマルモードの場合など）場合は、簡易設定しか選択できない
            if (rdoUserSetting.BoolValue && !CheckSelectingUserSetting())
            {
                // The user setting is not allowed for the current PLC series.
                // CheckSelectingUserSetting has already shown an error, so focus is moved to the
                // easy-setting option, and the file-name check below is skipped.
                Select();
                this.Focus();
                rdoEasySetting.Select();
                return;
            }

            #region ファイル名の入力チェック
            // BackupText saves the current name so that RollbackText can restore it if the check
            // fails.
            txtFileName.BackupText();
            // The validation call is given only the invalid-value message. On failure the name is
            // rolled back and selected, and _isValidateErr records the failure for the base page.
            if (!txtFileName.TextBoxValidating("", GuiIconIdType.None, Resources.SaveProjectFileErrorMessage4,
                GuiIconIdType.None, "", GuiIconIdType.None))
            {
                txtFileName.RollbackText();
                txtFileName.SelectAll();
                _isValidateErr = true;
                return;
            }
            // The name is written back through SetText after it has passed the check.
            txtFileName.SetText(txtFileName.StringValue);
            #endregion
        }

        /// <summary>
        /// ロギング設定 保存先ページから出るときの処理
        /// </summary>
        /// <param name="isCanceled"></param>
        /// <param name="isRequiredCheck"></param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // ベースの処理
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルされている場合は処理しない
            if (isCanceled) return;

            // 必須項目がチェックされていない場合
            if (!CheckRequired())
            {
                // Setting isCanceled keeps the user on this page. CheckRequired has already shown
                // the message and moved focus to the bad field.
                isCanceled = true;
                return;
            }

            // ページインデックスに応じて、設定を退避・更新する
            DataManager _dataManager = DataManager.GetInstance();
            // The setting type comes from _settingControl but the index comes from the page, so
            // LeavePage reads the same array slot that EnterPage filled.
            int _page_index = _settingControl.SettingIndex;

            // This is the object currently stored for the page. It also holds any FileChangeType
            // and SaveFileSettingType that RedrawControls wrote into it during the visit. It is
            // read only for the condition fields.
            LoggingSaveData backupSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;
            // 最終的に保存データに適用する値
            LoggingSaveData savingData = new LoggingSaveData();

            // A new object is built instead of editing the stored one. Fields that no branch below
            // sets keep the LoggingSaveData defaults, so data for options that are not selected is
            // dropped.
            savingData.StrFileName = txtFileName.StringValue;

            // 画面で入力した値を前提に以下の分岐で値判定を行っております。
            if (rdoFileChangeTypeLine.BoolValue)
            {
                // The options are checked one after another, so if more than one were checked the
                // last match would win. If none is checked, FileChangeType keeps its default.
                savingData.FileChangeType = FileChangeType.LogicalFile;
            }
            if (rdoFileChangeTypeFileSize.BoolValue)
            {
                savingData.FileChangeType = FileChangeType.FileSize;
            }
            if (rdoFileChangeTypeCondition.BoolValue)
            {
                savingData.FileChangeType = FileChangeType.Condition;
                // The condition fields are not edited on this page, so they are copied over from
                // the stored object. Only the condition mode keeps them, and the other modes drop
                // them.
                savingData.StrDeviceName = backupSaveData.StrDeviceName;
                savingData.DataType = backupSaveData.DataType;
                savingData.DeviceConditionalExpression2 = backupSaveData.DeviceConditionalExpression2;
                savingData.CardinalNumber = backupSaveData.CardinalNumber;
                savingData.StrConditionValue = backupSaveData.StrConditionValue;
            }

            // Line size and file size are saved whatever the change type, so a disabled box still
            // saves the value it holds.
            savingData.ILineSize = txtLineSize.IntValue;
            savingData.IFileSize = txtFileSize.IntValue;
            savingData.IFileCount = txtFileCount.IntValue;
            // With the excess options disabled for a type other than FileOut, EnterPage has
            // already checked overwrite, so this branch gives Overwrite.
            if (rdoFileExcessTypeOverwrite.BoolValue)
            {
                savingData.FileExcessType = FileExcessType.Overwrite;
            }
            if (rdoFileExcessTypeStop.BoolValue)
            {
                savingData.FileExcessType = FileExcessType.Stop;
            }
            // This runs after IFileCount is taken from the box, so it overrides whatever count the
            // box holds.
            if (chkFileExcessTypeNotSpecified.BoolValue)
            {
                savingData.IFileCount = 0;  // 0は無制限とよぶ
            }

            // Checked is read here instead of BoolValue. Only the chosen form's settings are
            // copied into the new data.
            if (rdoEasySetting.Checked)
            {
                savingData.SaveFileSettingType = SaveFileSettingType.Easy;
                savingData.BFileAddName = _addFormEasy.BFileAddName;
                savingData.BFileAddDate = _addFormEasy.BFileAddDate;
                savingData.BFileAddTime = _addFormEasy.BFileAddTime;
                savingData.SaveFileNameDateType = _addFormEasy.SaveFileNameDateType;
                // Leaving with the easy setting replaces the user form with a fresh instance, so
                // its format, prefix and device settings are lost before the next visit.
                _addFormUser = new Frm.Unique.RCPU.SaveFileAddForm_User_RCPU();
            }
            if (rdoUserSetting.Checked)
            {
                savingData.SaveFileSettingType = SaveFileSettingType.User;
                // The user setting saves the format and date type. The prefix and device fields
                // are saved only when a device value is being added.
                savingData.strSaveFileFormat = _addFormUser.StrSaveFileFormat;
                savingData.SaveFileNameDateType = _addFormUser.SaveFileNameDateType;
                savingData.BFileAddDeviceValue = _addFormUser.BFileAddDeviceValue;

                // When no device value is added, the prefix, device name, data type and digit
                // count stay at their defaults in the new data.
                if (_addFormUser.BFileAddDeviceValue)
                {
                    savingData.StrSaveFilePrefix = _addFormUser.StrSaveFilePrefix;
                    savingData.StrFileAddDeviceValue = _addFormUser.StrFileAddDeviceValue;
                    savingData.FileAddDeviceDataType = _addFormUser.FileAddDeviceDataType;
                    savingData.IFileAddDigit = _addFormUser.IFileAddDigit;
                }
                _addFormEasy.Clear(); // ユーザ設定時、簡易設定のフォームをクリアしておく
            }

            // The folder date and time flags are saved for both setting types.
            savingData.BFolderAddDate = chkFolderAddDate.BoolValue;
            savingData.BFolderAddTime = chkFolderAddTime.BoolValue;

            // The new data is stored before CheckConsistency runs, because the duplicate check
            // there is given only the setting type and reads the stored settings. A failed commit
            // shows its error and cancels leaving the page.
            _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData = savingData;

            #region チェック
            // If the consistency check fails, the new data stays stored in the open change without
            // a commit, and the user stays on the page.
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }
            #endregion

            // データ管理のコミット
            try { _dataManager.Commit(); }
            catch (AppException e) { e.ShowMessageBox(CLASS_CODE, (ushort)0); isCanceled = true; }
        }

        /// <summary>
        /// 必須文言チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckRequired()
        {
            #region ファイル名
            // Each section checks only a field that is enabled, so values locked by the current
            // mode are never checked. The first failure focuses that field and stops the checks.
            if (txtFileName.Enabled)
            {
                // This uses the same validation call as EnterPage and the Validating handler. A
                // failure rolls the name back and focuses the box.
                if (!txtFileName.TextBoxValidating("", GuiIconIdType.None, Resources.SaveProjectFileErrorMessage4,
                    GuiIconIdType.None, "", GuiIconIdType.None))
                {
                    txtFileName.RollbackText();
                    txtFileName.Focus();
                    return false;
                }

                // The duplicate check below matches the one in txtFileName_Validating, so a name
                // is checked both when focus leaves the box and when the page is left.
                DataManager _dataManager = DataManager.GetInstance();
                int _page_index = _settingControl.SettingIndex;

                // The names of all other logging settings are collected into an array sized by the
                // project's maximum number of logging settings.
                if (_dataManager.SettingData.LoggingSettingDataArray[_page_index] != null)
                {
                    // ロギング設定全てで重複判定を行う
                    string[] _arrFileName = new string[_dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                    // Empty slots and settings without save data are left as null entries in the
                    // array.
                    for (int i = 0; i < _dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                    {
                        if (_dataManager.SettingData.LoggingSettingDataArray[i] != null
                            && _dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
                        {
                            _arrFileName[i] = _dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                        }
                    }
                    // The page's own slot is blanked so the current name is not counted as a
                    // duplicate of itself.
                    _arrFileName[_page_index] = "";
                    // GetStringNotDuplicateSameLS is treated as returning a different string when
                    // the name clashes with an entry in the array. Any difference counts as a
                    // duplicate.
                    if (txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(
                        _arrFileName, txtFileName.StringValue, 120,
                        false, false, false))
                    {
                        // The duplicate error is shown through the same check-result type that
                        // DataManager checks use, with this class's code.
                        new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(
                            new DataManagerErrorCode(CLASS_CODE, 0))).ShowMessageBox(
                            CLASS_CODE, (ushort)0);
                        txtFileName.RollbackText();
                        txtFileName.Focus();
                        return false;
                    }
                    // フォルダ名として使用できない予約語を禁止
                    if (!SettingFileBinOut.ChkReservWordForFolder(txtFileName.StringValue))
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.SaveProjectFileErrorMessage4,
                            Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtFileName.RollbackText();
                        txtFileName.Focus();
                        return false;
                    }
                }
            }
            #endregion

            #region 1ファイル当たりの行数
            // The range messages built in EnterPage are passed for both failure cases, so an
            // out-of-range value and a value that is not a number show the same text.
            if (txtLineSize.Enabled)
            {
                if (!txtLineSize.TextBoxValidating("", GuiIconIdType.None, txtLineSize.StrNumberCheckErrMsg,
                    GuiIconIdType.None, txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.None))
                {
                    txtLineSize.RollbackText();
                    txtLineSize.Focus();
                    return false;
                }
            }
            #endregion

            #region 1ファイルのサイズ上限
            // File size is checked only when the file-size option has enabled its box.
            if (txtFileSize.Enabled)
            {
                if (!txtFileSize.TextBoxValidating("", GuiIconIdType.None, txtFileSize.StrNumberCheckErrMsg,
                    GuiIconIdType.None, txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.None))
                {
                    txtFileSize.RollbackText();
                    txtFileSize.Focus();
                    return false;
                }
            }
            #endregion

            #region 保存ファイル数
            // The count box is disabled while the not-specified check box is checked, so in that
            // case there is no count to check.
            if (txtFileCount.Enabled)
            {
                if (!txtFileCount.TextBoxValidating("", GuiIconIdType.None, txtFileCount.StrNumberCheckErrMsg,
                    GuiIconIdType.None, txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.None))
                {
                    txtFileCount.RollbackText();
                    txtFileCount.Focus();
                    return false;
                }
            }
            #endregion

            #region 条件設定
            // The condition button is enabled only in condition mode. The condition then needs a
            // device name in the stored data, which this page never sets itself.
            if (btnConditionSetting.Enabled)
            {
                DataManager _dataManager = DataManager.GetInstance();
                int _page_index = _settingControl.SettingIndex;
                // The device name is read from the stored object because the condition settings
                // are not held in any control on this page.
                if (string.IsNullOrEmpty(_dataManager.SettingData.LoggingSettingDataArray[_page_index]
                    .LoggingSaveData.StrDeviceName))
                {
                    System.Windows.Forms.MessageBox.Show(Resources.LoggingControlSavePageErrMsgEmpty,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnConditionSetting.Focus();
                    return false;
                }
            }
            #endregion
            // Every enabled field passed, so LeavePage goes on to build and store the data.
            return true;
        }

        /// <summary>
        /// ロギング設定 時整合性チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckConsistency()
        {
            // Errors are collected into one list so that all of them appear in a single message
            // box.
            List<AppError> lstErr = new List<AppError>();
            AppCheckResult ckr;

            #region 保存ファイル名重複チェック
            // The duplicate check reads the stored settings of the given setting type, which
            // already include the data LeavePage has just stored.
            ckr = DataManager.CheckSaveDataFileNameDuplicate(_settingControl.SettingType);
            if (ckr.IsError == true)
            {
                lstErr.AddRange(ckr.ErrorList);
            }
            #endregion

            #region 結果
            // The result is rebuilt from the collected list, so the same result shape is used
            // however many checks add to it.
            ckr = new AppCheckResult(lstErr);
            if (ckr.IsError == true)
            {
                ckr.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            else
            {
                return true;
            }
            #endregion
        }

        /// <summary>
        /// 入力データが変更された時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Every control change refreshes the dependent controls before the page is marked as
            // changed.
            RedrawControls(sender);
            // The base page reads this flag. EnterPage resets it after loading, so only changes
            // made after loading count.
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画する
        /// </summary>
        private void RedrawControls(object sender)
        {
            // Activate時
            if (sender == null)
            {
                // A null sender stands for entering the page. Each listed control is redrawn as if
                // it had just changed. rdoEasySetting is left out because the rdoUserSetting
                // branch sets both add buttons either way.
                RedrawControls(rdoFileChangeTypeLine);
                RedrawControls(rdoFileChangeTypeFileSize);
                RedrawControls(rdoFileChangeTypeCondition);
                RedrawControls(txtFileName);
                RedrawControls(rdoUserSetting);
                RedrawControls(chkFileExcessTypeNotSpecified);
            }
            #region ファイルチェンジタイプ
            // Each change-type option enables its own input while it is checked and disables it
            // while it is not.
            if (sender == rdoFileChangeTypeLine)
            {
                if (rdoFileChangeTypeLine.Checked)
                {
                    DataManager _dataManager = DataManager.GetInstance();
                    int _page_index = _settingControl.SettingIndex;
                    LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

                    txtLineSize.Enabled = true;
                    // Checking the option also writes the change type into the stored data at
                    // once, before LeavePage saves anything.
                    loggingSaveData.FileChangeType = FileChangeType.LogicalFile;
                }
                else
                {
                    // When the box is being disabled and the parameterless check returns a nonzero
                    // result, the bad value is replaced with 1000. This way a hidden field never
                    // holds an invalid number.
                    if (txtLineSize.TextBoxValidating() != 0)
                    {
                        txtLineSize.IntValue = 1000;
                    }
                    txtLineSize.Enabled = false;
                }
            }
            if (sender == rdoFileChangeTypeFileSize)
            {
                if (rdoFileChangeTypeFileSize.Checked)
                {
                    DataManager _dataManager = DataManager.GetInstance();
                    int _page_index = _settingControl.SettingIndex;
                    LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

                    // ファイルサイズにより、チェック。
                    txtFileSize.Enabled = true;
                    loggingSaveData.FileChangeType = FileChangeType.FileSize;
                }
                else
                {
                    if (txtFileSize.TextBoxValidating() != 0)
                    {
                        // The same rule applies to file size: if its value fails the check when
                        // its option is unchecked, it becomes 512. For example, typing 5, which is
                        // below the minimum of 10, and then choosing the line option leaves 512
                        // here.
                        txtFileSize.IntValue = 512;
                    }
                    txtFileSize.Enabled = false;
                }
            }
            if (sender == rdoFileChangeTypeCondition)
            {
                if (rdoFileChangeTypeCondition.Checked)
                {
                    DataManager _dataManager = DataManager.GetInstance();
                    int _page_index = _settingControl.SettingIndex;
                    LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

                    // The condition-setting button is usable only in condition mode, and
                    // CheckRequired checks the device name only while it is enabled.
                    btnConditionSetting.Enabled = true;
                    loggingSaveData.FileChangeType = FileChangeType.Condition;
                }
                else
                {
                    btnConditionSetting.Enabled = false;
                }
            }
            #endregion
            // A change to the file name refreshes the example file name, but only when the user
            // setting is not chosen. The user-setting example is built from the format, not the
            // name.
            if (sender == txtFileName)
            {
                // The current example text is saved before RedrawLabels rewrites it.
                if (!rdoUserSetting.Checked)
                {
                    txtSaveFileExample.BackupText();
                    RedrawLabels(sender);
                }
            }
            #region 保存ファイルタイプ
            // Both setting-type options swap the two add buttons the same way and write the choice
            // into the stored data.
            if (sender == rdoEasySetting)
            {
                DataManager _dataManager = DataManager.GetInstance();
                int _page_index = _settingControl.SettingIndex;
                LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

                if (rdoEasySetting.Checked)
                {
                    btnAddFileEasy.Enabled = true;
                    btnAddFileUser.Enabled = false;
                    // The stored setting type follows the option at once, so it holds the latest
                    // choice even before LeavePage runs.
                    loggingSaveData.SaveFileSettingType = SaveFileSettingType.Easy;
                }
                else
                {
                    btnAddFileEasy.Enabled = false;
                    btnAddFileUser.Enabled = true;
                    loggingSaveData.SaveFileSettingType = SaveFileSettingType.User;
                }
                // The example file name changes with the setting type, so the labels are redrawn.
                RedrawLabels(sender);
            }
            if (sender == rdoUserSetting)
            {
                DataManager _dataManager = DataManager.GetInstance();
                int _page_index = _settingControl.SettingIndex;
                LoggingSaveData loggingSaveData = _dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingSaveData;

                if (rdoUserSetting.Checked)
                {
                    btnAddFileEasy.Enabled = false;
                    btnAddFileUser.Enabled = true;
                    loggingSaveData.SaveFileSettingType = SaveFileSettingType.User;
                }
                else
                {
                    btnAddFileEasy.Enabled = true;
                    btnAddFileUser.Enabled = false;
                    loggingSaveData.SaveFileSettingType = SaveFileSettingType.Easy;
                }
                RedrawLabels(sender);
            }
            // ユーザ設定時にCPUの設定が無い（ノーマルモードの場合など）場合は、簡易設定しか選択できない
            if (sender == rdoUserSetting && rdoUserSetting.Checked && !CheckSelectingUserSetting())
            {
                // Choosing the user setting is refused for the Q series. CheckSelectingUserSetting
                // has already shown the error, and focus is moved to the easy option, which skips
                // the rest of this method.
                Select();
                this.Focus();
                rdoEasySetting.Select();
                return;
            }
            #endregion
            

            // The check box turns the count box off and on. The excess options are switched only
            // for FileOut, so for other logging types they stay locked as EnterPage set them.
            if (sender == chkFileExcessTypeNotSpecified)
            {
                DataManager _dataManager = DataManager.GetInstance();
                int _page_index = _settingControl.SettingIndex;
                if (chkFileExcessTypeNotSpecified.Checked)
                {
                    txtFileCount.Enabled = false;
                    // When the count is unlimited, Overwrite and Stop are disabled, because they
                    // are only set when the count is exceeded.
                    if (_dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingTypeData.LoggingType ==
                        LoggingType.FileOut)
                    {
                        rdoFileExcessTypeOverwrite.Enabled = false;
                        rdoFileExcessTypeStop.Enabled = false;
                    }
                }
                else
                {
                    txtFileCount.Enabled = true;
                    if (_dataManager.SettingData.LoggingSettingDataArray[_page_index].LoggingTypeData.LoggingType ==
                        LoggingType.FileOut)
                    {
                        rdoFileExcessTypeOverwrite.Enabled = true;
                        rdoFileExcessTypeStop.Enabled = true;
                    }
                }
            }

            // The folder example depends on the two folder check boxes, and the footer and example
            // depend on the name.
            if (sender == txtFileName
                || sender == chkFolderAddDate
                || sender == chkFolderAddTime)
            {
                RedrawLabels(sender);
            }
        }

        /// <summary>
        /// ラベルを再描画する
        /// </summary>
        private void RedrawLabels(object sender)
        {
            // The footer label shows the typed file name in the resource's format.
            if (sender == txtFileName)
            {
                lblFileNameFooter.Text = string.Format(Properties.Resources.SaveFileNameFooterCsvFormat, txtFileName.Text);
            }

            // The example name comes from the easy form's name, date and time flags together with
            // the typed file name.
            if (rdoEasySetting.Checked)
            {
                txtSaveFileExample.Text = DataManager.GetSaveFileExample(_settingControl.SettingType,
                    _settingControl.SettingIndex, txtFileName.StringValue,
                    _addFormEasy.BFileAddName, _addFormEasy.BFileAddDate, _addFormEasy.BFileAddTime);
            }
            else if (rdoUserSetting.Checked)
            {
                // A prefix that is not empty gets an underscore added. For example, a prefix of
                // "LOG" gives "LOG_" followed by the example. An empty or null prefix adds
                // nothing.
                string prefix = _addFormUser.StrSaveFilePrefix;
                if (!string.IsNullOrEmpty(prefix))
                {
                    prefix += "_";
                }
                // The user example is built from the user form's format in place of the file name.
                // The last three arguments are still the easy form's flags.
                txtSaveFileExample.Text = prefix + DataManager.GetSaveFileExample(_settingControl.SettingType,
                    _settingControl.SettingIndex, _addFormUser.StrSaveFileFormat,
                    _addFormEasy.BFileAddName, _addFormEasy.BFileAddDate, _addFormEasy.BFileAddTime);
            }
            // The folder example is rebuilt on every call from the two folder check boxes.
            txtSaveFolderExample.Text = DataManager.GetSaveFolderExample(
                chkFolderAddDate.BoolValue, chkFolderAddTime.BoolValue);
        }

        /// <summary>
        /// 行数のフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLineSize_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage starts as true and is cleared only when the value fails, so it tells
            // whether the page may be left.
            _bleavePage = true;
            // キャンセルボタンにフォーカスがある場合はここで終了する
            if (this.ActiveControl == null && ((FrmCtrl.Unique.M2GCPU.LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtLineSize))
            {
                return;
            }
            // No check is done while the cancel button has focus or the parent form is switching.
            // That way a bad value does not block cancelling or closing.
            if (this.ParentForm is Frm.Common.BaseForm && ((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            // The check is skipped when focus is going to the file-size option. Choosing that
            // option disables this box, and RedrawControls then replaces a bad value with 1000.
            if (this.ActiveControl != rdoFileChangeTypeFileSize &&
                !txtLineSize.TextBoxValidating("", GuiIconIdType.None, txtLineSize.StrNumberCheckErrMsg,
                GuiIconIdType.None, txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.None))
            {
                txtLineSize.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイルサイズのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileSize_Validating(object sender, CancelEventArgs e)
        {
            // This follows the same steps as txtLineSize_Validating, but the value is not rolled
            // back on failure, so the entered text stays for correction.
            _bleavePage = true;
            // キャンセルボタンにフォーカスがある場合はここで終了する
            if (this.ActiveControl == null && ((FrmCtrl.Unique.M2GCPU.LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtFileSize))
            {
                return;
            }
            if (this.ParentForm is Frm.Common.BaseForm && ((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            // The check is skipped when moving to the line option, because that option disables
            // this box, and RedrawControls then resets a bad value to 512.
            if (this.ActiveControl != rdoFileChangeTypeLine &&
                !txtFileSize.TextBoxValidating("", GuiIconIdType.None, txtFileSize.StrNumberCheckErrMsg,
                GuiIconIdType.None, txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.None))
            {
                // Cancelling the event keeps focus in the box until the value is in range.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// 保存ファイル数のフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileCount_Validating(object sender, CancelEventArgs e)
        {
            // The count box has no skip for a particular option. Only cancelling or a form switch
            // skips its check.
            _bleavePage = true;
            // キャンセルボタンにフォーカスがある場合はここで終了する
            if (this.ActiveControl == null && ((FrmCtrl.Unique.M2GCPU.LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtFileCount))
            {
                return;
            }
            if (this.ParentForm is Frm.Common.BaseForm && ((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            // On failure the count is kept as typed and focus stays in the box.
            if (!txtFileCount.TextBoxValidating("", GuiIconIdType.None, txtFileCount.StrNumberCheckErrMsg,
                GuiIconIdType.None, txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.None))
            {
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイル名のフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileName_Validating(object sender, CancelEventArgs e)
        {
            // The name is checked for validity, then for duplicates, then for reserved words, then
            // for the length of the example. The later checks run only when the setting slot
            // exists.
            _bleavePage = true;
            // キャンセルボタンにフォーカスがある場合はここで終了する
            if (this.ActiveControl == null && ((FrmCtrl.Unique.M2GCPU.LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtFileName))
            {
                return;
            }
            if (this.ParentForm is Frm.Common.BaseForm && ((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // A name that fails validation stops here, before the duplicate check runs.
            if (!txtFileName.TextBoxValidating("", GuiIconIdType.None, Resources.SaveProjectFileErrorMessage4,
                GuiIconIdType.None, "", GuiIconIdType.None))
            {
                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            // This duplicate check matches the one in CheckRequired, so focus cannot leave the box
            // with a clashing name.
            DataManager _dataManager = DataManager.GetInstance();
            int _page_index = _settingControl.SettingIndex;

            if (_dataManager.SettingData.LoggingSettingDataArray[_page_index] != null)
            {
                // ロギング設定全てで重複判定を行う
                string[] _arrFileName = new string[_dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                for (int i = 0; i < _dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (_dataManager.SettingData.LoggingSettingDataArray[i] != null
                        && _dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
                    {
                        _arrFileName[i] = _dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                    }
                }
                // The page's own slot is blanked so the name is compared only with the other
                // logging settings.
                _arrFileName[_page_index] = "";
                if (txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(_arrFileName,
                    txtFileName.StringValue, 120, false, false, false))
                {
                    new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(
                        new DataManagerErrorCode(CLASS_CODE, 0))).ShowMessageBox(
                        CLASS_CODE, (ushort)0);
                    txtFileName.RollbackText();
                    txtFileName.Focus();
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
                // フォルダ名として使用できない予約語を禁止
                if (!SettingFileBinOut.ChkReservWordForFolder(txtFileName.StringValue))
                {
                    // A reserved-word error does not return, so the example-length check below
                    // still runs and may show a second message.
                    System.Windows.Forms.MessageBox.Show(Resources.SaveProjectFileErrorMessage4,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtFileName.RollbackText();
                    e.Cancel = true;
                    _bleavePage = false;
                }

                // The example text shown in the box is compared with that box's MaxLength, so a
                // long name that makes the example too long is also refused.
                if (txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
                {
                    new CtrlError(GuiIconIdType.None, CLASS_CODE, 0, string.Format(
                        Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength)).ShowMessageBox();
                    txtFileName.RollbackText();
                    e.Cancel = true;
                    _bleavePage = false;
                }
            }
        }

        /// <summary>
        /// ユーザ設定を選択可能かどうかの判定
        /// </summary>
        /// <returns></returns>
        private bool CheckSelectingUserSetting()
        {
            // Only the Q series is refused. The error is shown here and focus goes back to the
            // user option before false is returned, so callers only need to move the selection.
            if (DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.Q)
            {
                new CtrlError(GuiIconIdType.None, CLASS_CODE, 0, Resources.UserSettingErrorMessage).ShowMessageBox();
                rdoUserSetting.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル名の簡易設定の追加、ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileAddEasy_Click(object sender, EventArgs e)
        {
            // The field instance is reused, so the options chosen in the dialog stay until
            // LeavePage clears them or EnterPage reloads them.
            Frm.Unique.RCPU.SaveFileAddForm_Easy_RCPU addForm = _addFormEasy;
            addForm.SettingType = _settingControl.SettingType;
            addForm.SettingIndex = _settingControl.SettingIndex;
            // The dialog gets the typed text instead of the checked StringValue.
            addForm.StrFileName = txtFileName.Text;
            // Only OK refreshes the examples and marks the page as changed.
            if (addForm.ShowDialog() == DialogResult.OK)
            {
                RedrawLabels(sender);
                _isChanged = true;
            }
        }

        /// <summary>
        /// ファイル名のユーザ設定の追加、ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileAddUser_Click(object sender, EventArgs e)
        {
            // The user form is reused like the easy form. LeavePage replaces it with a new
            // instance after the easy setting is saved.
            Frm.Unique.RCPU.SaveFileAddForm_User_RCPU addForm = _addFormUser;
            addForm.SettingType = _settingControl.SettingType;
            addForm.SettingIndex = _settingControl.SettingIndex;
            if (addForm.ShowDialog() == DialogResult.OK)
            {
                RedrawLabels(sender);
                _isChanged = true;
            }
        }

        /// <summary>
        /// ファイル切り替え、条件設定、ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConditionSetting_Click(object sender, EventArgs e)
        {
            // A new condition form is made for each click and disposed at the end. It gets only
            // the setting index.
            using (Frm.Unique.RCPU.SaveFileChangeCondForm_RCPU condForm =
                new Frm.Unique.RCPU.SaveFileChangeCondForm_RCPU())
            {
                condForm.SettingIndex = _settingControl.SettingIndex;
                // OK only marks the page as changed. The condition values this page later reads
                // come from the stored LoggingSaveData.
                if (condForm.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                }
            }
        }
    }
}
