/*
 * Edits the logging type, file type and memory type of one logging setting through three pairs of
 * radio buttons, reading and writing the entry at the owning setting control's SettingIndex in the
 * DataManager singleton. EnterPage starts a change cache, fills the radios while isLoaded is
 * false, and records the loaded values as backups. LeavePage writes the radio states back and
 * commits the cache. In between, DataChanged compares each newly checked radio with its backup to
 * detect a real switch. It then confirms, resets dependent trigger, line and save settings or
 * reverts the radio, and raises LoggingTypeChanged when the logging type changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    public partial class LoggingTypeControl_RCPU : PageControl
    {
        /// <summary>
        /// False while EnterPage fills the radios, so the confirmation and reset logic in
        /// DataChanged is skipped for values that come from the stored data rather than from the
        /// user.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Backups of the last accepted selection. DataChanged treats a checked radio as a real
        /// switch only when it differs from its backup, and updates the backup once the switch is
        /// accepted.
        /// </summary>
        private LoggingType loggingTypeBk = LoggingType.Always;

        private FileType fileTypeBk = FileType.Binary;

        private MemoryType memoryTypeBk = MemoryType.SDCard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTypeControl_RCPU()
            : base()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// Loads the selected setting's logging type data into the radios each time the page is
        /// shown.
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();
            this.Refresh();

            // StartChange here is paired with the Commit in LeavePage.
            DataManager dataManager = DataManager.GetInstance();
            // ロギング設定データのキャッシュを開始
            dataManager.StartChange();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingTypeData typeData = (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData);
            // Cleared before the radios are set so that any CheckedChanged raised while loading
            // does not prompt the user or reset data.
            this.isLoaded = false;

            // Each pair gets one true value for a matching stored enum; a value matching neither
            // leaves both radios false.
            rdoLoggingTypeAlways.BoolValue = (typeData.LoggingType == LoggingType.Always);
            rdoLoggingTypeTrigger.BoolValue = (typeData.LoggingType == LoggingType.Trigger);
            rdoFileTypeUnicode.BoolValue = (typeData.FileType == FileType.UNICODE);
            rdoFileTypeBinary.BoolValue = (typeData.FileType == FileType.Binary);
            rdoMemoryTypeSDCard.BoolValue = (typeData.MemoryType == MemoryType.SDCard);
            rdoMemoryTypeFunctionMemory.BoolValue = (typeData.MemoryType == MemoryType.FunctionMemory);

            // Reset after the radios are filled, because DataChanged sets _isChanged to true even
            // while isLoaded is false.
            this._isChanged = false;
            this.isLoaded = true;

            // Set after loading so the first user switch is compared with the stored values, not
            // with the field initializers.
            this.loggingTypeBk = typeData.LoggingType;
            this.fileTypeBk = typeData.FileType;
            this.memoryTypeBk = typeData.MemoryType;
        }

        /// <summary>
        /// Writes the radio states back into the setting and commits the change cache begun in
        /// EnterPage.
        /// </summary>
        public override void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // If the base class cancelled leaving, nothing is written and the cache is not
            // committed.
            if (isCanceled)
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            LoggingTypeData typeData = (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData);

            // Each field is set only from a radio that is true; if neither radio of a pair is
            // true, the field keeps its previous value.
            if (rdoLoggingTypeAlways.BoolValue)
            {
                typeData.LoggingType = LoggingType.Always;
            }
            if (rdoLoggingTypeTrigger.BoolValue)
            {
                typeData.LoggingType = LoggingType.Trigger;
            }
            if (rdoFileTypeUnicode.BoolValue)
            {
                typeData.FileType = FileType.UNICODE;
            }
            if (rdoFileTypeBinary.BoolValue)
            {
                typeData.FileType = FileType.Binary;
            }
            if (rdoMemoryTypeSDCard.BoolValue)
            {
                typeData.MemoryType = MemoryType.SDCard;
            }
            if (rdoMemoryTypeFunctionMemory.BoolValue)
            {
                typeData.MemoryType = MemoryType.FunctionMemory;
            }
            
            // When Commit throws AppException, its message is shown and isCanceled is set, so the
            // caller keeps the user on this page.
            try
            {
                dataManager.Commit();
            }
            catch (AppException e)
            {
                // アプリケーション例外の場合は対応したエラーメッセージを表示する。
                e.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// データ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Confirmation and reset logic runs only for user changes after loading; the
            // logging-type event and the change flag at the end run in either case.
            if (this.isLoaded)
            {
                DataManager dataManager = DataManager.GetInstance();
                int settingIndex = this._settingControl.SettingIndex;

                Boolean isChangedTree = false;
                // Switch from Trigger to Always. The confirmation text is built from up to two
                // parts, joined by a line break.
                if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked && this.loggingTypeBk == LoggingType.Trigger)
                {
                    StringBuilder message = new StringBuilder();

                    LoggingControl_RCPU ctrl = (LoggingControl_RCPU)this._settingControl;
                    // A part is added if the trigger or line tab is in the tab list, since those
                    // settings and tabs are discarded below.
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger) || this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                    {
                        if (!String.IsNullOrEmpty(message.ToString()))
                        {
                            message.Append("\r\n");
                        }
                        message.Append(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
                    }
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingInterval))
                    {
                        LoggingIntervalData intervalData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
                        // A second part is added when the interval tab exists, the interval type
                        // is Interval and IMilliSecond is below 1; for example Interval with
                        // IMilliSecond 0 adds the millisecond message.
                        if (intervalData.LoggingIntervalType == LoggingIntervalType.Interval && intervalData.IMilliSecond < 1)
                        {
                            if (!String.IsNullOrEmpty(message.ToString()))
                            {
                                message.Append("\r\n");
                            }
                            message.Append(Properties.Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
                        }
                    }
                    // With no parts there is no prompt, and the reset below proceeds at once.
                    if (!String.IsNullOrEmpty(message.ToString()))
                    {
                        String errorMessage = String.Format(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmFormat, message.ToString());
                        CtrlError error = new CtrlError(GuiIconIdType.Question, 0, 0, errorMessage);
                        DialogResult result = error.ShowMessageBox(MessageBoxButtons.YesNo);
                        // Any answer other than Yes checks the Trigger radio again and returns
                        // before the event and the change flag at the end. If that assignment
                        // raises CheckedChanged, the nested call does not match the Trigger
                        // branch, because loggingTypeBk still holds Trigger.
                        if (result != DialogResult.Yes)
                        {
                            rdoLoggingTypeTrigger.Checked = true;
                            rdoLoggingTypeTrigger.Focus();
                            return;
                        }
                    }
                    // An accepted switch replaces trigger and line settings with new default
                    // instances and removes their tabs.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);
                    this.loggingTypeBk = LoggingType.Always;
                    isChangedTree = true;
                }
                // Switch from Always to Trigger. A notice appears only when trigger or line tabs
                // exist, and anything but OK restores Always.
                if (sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked && this.loggingTypeBk == LoggingType.Always)
                {
                    LoggingControl_RCPU ctrl = (LoggingControl_RCPU)this._settingControl;
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger) || this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                    {
                        CtrlError error = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.ChangeLoggingTypeAlwaysInitConfirmMessage);
                        if (error.ShowMessageBox() != DialogResult.OK)
                        {
                            this.rdoLoggingTypeAlways.Checked = true;
                            this.rdoLoggingTypeAlways.Focus();
                            return;
                        }
                    }
                    // The same reset as the Always branch. The tabs are removed here as well, so
                    // they must be restored elsewhere after the tree is rebuilt.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);
                    this.loggingTypeBk = LoggingType.Trigger;

                    // For an existing setting, not a new one, an extra information message follows
                    // the switch.
                    if (!this._settingControl.IsNew)
                    {
                        MessageBox.Show(this, Properties.Resources.LoggingSettingTypeRecConfirmMsg, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    isChangedTree = true;

                }
                // The logging type is written into the setting now, before LeavePage, so the tree
                // panel and toolbar rebuilt by the parent form reflect the new type. This happens
                // only when the parent form is a BaseForm.
                if (isChangedTree)
                {
                    if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
                    {
                        LoggingTypeData typeData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;

                        if (rdoLoggingTypeAlways.BoolValue)
                        {
                            typeData.LoggingType = LoggingType.Always;
                        }
                        if (rdoLoggingTypeTrigger.BoolValue)
                        {
                            typeData.LoggingType = LoggingType.Trigger;
                        }

                        ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).ShowTreePanel(
                            new FormTypeData(FormType.LoggingSetting, this._settingControl.SettingIndex, 0));
                        ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
                    }
                }
                // Either direction of a real file-type switch counts. A missing device array skips
                // the check, and the switch is accepted without a prompt.
                if (sender == rdoFileTypeBinary && rdoFileTypeBinary.Checked && this.fileTypeBk == FileType.UNICODE || sender == rdoFileTypeUnicode && rdoFileTypeUnicode.Checked && this.fileTypeBk == FileType.Binary)
                {
                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray != null)
                    {
                        Boolean isDoubleWordDevice = false;
                        // Null entries are skipped. The loop stops at the first device whose data
                        // type is DWord, Float, LWord, QWord, DInt or LInt; other types never set
                        // the flag.
                        foreach (DeviceData device in dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray)
                        {
                            if (device != null)
                            {
                                switch ((GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataType)device.DataType)
                                {
                                    case DataType.DWord:
                                    case DataType.Float:
                                    case DataType.LWord:
                                    case DataType.QWord:
                                    case DataType.DInt:
                                    case DataType.LInt:
                                        isDoubleWordDevice = true;
                                        break;
                                }
                            }
                            if (isDoubleWordDevice)
                            {
                                break;
                            }
                        }
                        if (isDoubleWordDevice)
                        {
                            LoggingControl_RCPU ctrl = (LoggingControl_RCPU)this._settingControl;
                            String message = String.Format(Properties.Resources.LoggingFileTypeChangeMsg);
                            CtrlError error = new CtrlError(GuiIconIdType.Question, 0, 0, message);
                            DialogResult result = error.ShowMessageBox(MessageBoxButtons.YesNo);
                            // Yes accepts the switch by updating fileTypeBk to the radio that is
                            // now checked.
                            if (result == DialogResult.Yes)
                            {
                                if (this.rdoFileTypeBinary.Checked)
                                {
                                    this.fileTypeBk = FileType.Binary;
                                }
                                else if (this.rdoFileTypeUnicode.Checked)
                                {
                                    this.fileTypeBk = FileType.UNICODE;
                                }
                            }
                            else
                            {
                                // No checks the opposite radio again before updating fileTypeBk.
                                // If that raises CheckedChanged, the nested call does not match
                                // this branch, because the backup still holds the old type. The
                                // return also skips the event and the change flag at the end.
                                if (this.rdoFileTypeBinary.Checked)
                                {
                                    this.rdoFileTypeUnicode.Checked = true;
                                    this.fileTypeBk = FileType.UNICODE;
                                    this.rdoFileTypeUnicode.Focus();
                                }
                                else if (this.rdoFileTypeUnicode.Checked)
                                 {
                                     this.rdoFileTypeBinary.Checked = true;
                                     this.fileTypeBk = FileType.Binary;
                                     this.rdoFileTypeBinary.Focus();
                                 }
                                return;
                            }
                        }
                    }
                }
                // Switch from SDCard to FunctionMemory. The line and save settings are checked
                // against limits and reset where they exceed them.
                if (sender == this.rdoMemoryTypeFunctionMemory && this.rdoMemoryTypeFunctionMemory.Checked && this.memoryTypeBk == MemoryType.SDCard)
                {
                    LoggingControl_RCPU ctrl = (LoggingControl_RCPU)this._settingControl;
                    bool isBeforeTriggerRecordLine = false;
                    bool isAfterTriggerRecordLine = false;
                    bool isBeforeAfterTriggerRecordLine = false;
                    // Record line values are checked only when the line tab exists. For example,
                    // before 30000 and after 25000 exceed neither single limit, but their sum of
                    // 55000 exceeds 50000.
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                    {
                        int iBeforeTreigierRecordLine = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData.IBeforeTriggerRecordLineValue;
                        int iAfterTreigierRecordLine = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData.IAfterTriggerRecordLineValue;
                        isBeforeTriggerRecordLine = iBeforeTreigierRecordLine > 49999;
                        // The before limit is 49999 and the after limit is 50000. Before 50000
                        // with after 0 trips only the before check, since the sum of 50000 is not
                        // above 50000.
                        isAfterTriggerRecordLine = iAfterTreigierRecordLine > 50000;
                        isBeforeAfterTriggerRecordLine = (iBeforeTreigierRecordLine + iAfterTreigierRecordLine) > 50000;
                    }
                    bool isLineSize = false;
                    bool isFileSize = false;
                    // Save sizes are checked whatever tabs exist: more than 12000 for line size or
                    // more than 1024 for file size is out of range.
                    int iLineSize = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ILineSize;
                    int iFileSize = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.IFileSize;
                    isLineSize= iLineSize > 12000;
                    isFileSize = iFileSize > 1024;
                    if (isBeforeTriggerRecordLine || isAfterTriggerRecordLine || isBeforeAfterTriggerRecordLine || isLineSize || isFileSize)
                    {
                        String message = Properties.Resources.ChangeMemoryTypeInitConfirmMessage;
                        String lineMessage = String.Empty;
                        String fileMessage = String.Empty;
                        if (isBeforeTriggerRecordLine || isAfterTriggerRecordLine || isBeforeAfterTriggerRecordLine)
                        {
                            lineMessage = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeMessage;
                        }
                        if (isLineSize || isFileSize)
                        {
                            fileMessage = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeFileSizeMessage;
                        }

                        // The resource message is formatted with the line part and file part; each
                        // part is empty unless its limits were exceeded. The warning has no
                        // cancel, so the reset and the switch always go ahead.
                        CtrlError error = new CtrlError(GuiIconIdType.Warning, 0, 0, String.Format(message, lineMessage, fileMessage));

                        error.ShowMessageBox();

                        LoggingLineData loggingLineData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData;
                        LoggingLineData loggingLineDataDefault = new LoggingLineData();
                        // When the sum is exceeded, both record line values go back to the
                        // defaults of a new LoggingLineData. Otherwise only the value that
                        // exceeded its own limit is reset.
                        if (isBeforeAfterTriggerRecordLine)
                        {
                            loggingLineData.IBeforeTriggerRecordLineValue = loggingLineDataDefault.IBeforeTriggerRecordLineValue;
                            loggingLineData.IAfterTriggerRecordLineValue = loggingLineDataDefault.IAfterTriggerRecordLineValue;
                        }
                        else
                        {
                            if (isBeforeTriggerRecordLine)
                            {
                                loggingLineData.IBeforeTriggerRecordLineValue = loggingLineDataDefault.IBeforeTriggerRecordLineValue;
                            }
                            if (isAfterTriggerRecordLine)
                            {
                                loggingLineData.IAfterTriggerRecordLineValue = loggingLineDataDefault.IAfterTriggerRecordLineValue;
                            }
                        }

                        // Only the out-of-range save sizes are replaced with the defaults of a new
                        // LoggingSaveData.
                        LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                        LoggingSaveData loggingSaveDataDefault = new LoggingSaveData();
                        if (isLineSize)
                        {
                            loggingSaveData.ILineSize = loggingSaveDataDefault.ILineSize;
                        }
                        if (isFileSize)
                        {
                            loggingSaveData.IFileSize = loggingSaveDataDefault.IFileSize;
                        }

                    }
                    // The backup is updated whether or not anything was reset.
                    this.memoryTypeBk = MemoryType.FunctionMemory;
                }
                else if(sender == this.rdoMemoryTypeSDCard && this.rdoMemoryTypeSDCard.Checked && this.memoryTypeBk == MemoryType.FunctionMemory)
                {
                    // Switching back to SDCard has no limits to check, so only the backup is
                    // updated.
                    this.memoryTypeBk = MemoryType.SDCard;
                }
            }

            // Runs only for the logging-type radio that became checked, not for the one being
            // unchecked, so each change raises the event once.
            if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked || sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked)
            {
                DataChangedLoggingType(sender);
            }

            // Any CheckedChanged that reaches this point marks the page as changed, including
            // unchecks and reverted switches handled by a nested call.
            this._isChanged = true;
        }

        /// <summary>
        /// Builds a new LoggingTypeData from the current radios and passes its LoggingType to
        /// LoggingTypeChanged subscribers. The setting data itself is not touched.
        /// </summary>
        private void DataChangedLoggingType(object sender)
        {
            LoggingTypeData logginTypeData = new LoggingTypeData();
            if (rdoLoggingTypeAlways.BoolValue)
            {
                logginTypeData.LoggingType = LoggingType.Always;
            }

            if (rdoLoggingTypeTrigger.BoolValue)
            {
                logginTypeData.LoggingType = LoggingType.Trigger;
            }

            if (sender == rdoLoggingTypeAlways || sender == rdoLoggingTypeTrigger)
            {
                // When no handler is attached, the event is skipped.
                if (LoggingTypeChanged != null)
                {
                    LoggingTypeChanged(logginTypeData.LoggingType);
                }
            }
        }

        #region イベント

        /// <summary>
        /// ロギング種類変更イベント
        /// </summary>
        /// <param name="loggingType"></param>
        public delegate void LoggingTypeEventHandler(LoggingType loggingType);
        /// <summary>
        /// ロギング種類変更イベント
        /// </summary>
        public event LoggingTypeEventHandler LoggingTypeChanged;

        #endregion //イベント
    }
}
