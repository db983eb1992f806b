/*
 * Backs one logging-setting page where the user picks the logging type, file type, memory type and
 * logging target for the setting chosen by the owning control's SettingIndex. EnterPage copies the
 * stored LoggingTypeData into the radio buttons and the program name box. DataChanged reacts to
 * each switch: it may ask for confirmation, reset the trigger, line, interval, data, output and
 * size settings that depend on the choice, and close their tabs. LeavePage writes the choices back
 * and commits them. Four backup fields hold the last accepted value of each choice, so a radio
 * button set back by code does not repeat the work. LoggingTypeChanged and LoggingTargetChanged
 * report the selections to the host.
 */
using System;
using System.Collections.Generic;

using System.Text;

using System.Windows.Forms;
using System.ComponentModel;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using Properties = GalleRex.Elvivia.SW1DNN_LLUTL.Properties;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// [ロギングタイプ設定]ページ用ユーザコントロールクラス
    /// </summary>
    public partial class LoggingTypeControl_LHCPU : PageControl
    {
        #region イベント宣言

        /// <summary>
        /// ロギングタイプ変更イベント
        /// </summary>
        /// <remarks>このイベントをユーザコントロールの利用側で受ける事によって、ユーザコントロール内の情報を画面側へ通知する。</remarks>
        public event LoggingTypeEventHandler LoggingTypeChanged;

        /// <summary> 
        /// ロギングタイプ変更 - デリゲート宣言
        /// </summary>
        /// <param name="loggingType">ロギングタイプ</param>
        public delegate void LoggingTypeEventHandler(LoggingType loggingType);

        #endregion


        #region 変数の定義

        /// <summary>
        /// ロギングタイプの情報
        /// </summary>
        private LoggingType loggingTypeBk = LoggingType.Always;

        ///<summary>
        ///ファイルタイプ（切替）
        ///</summary>
        private FileType fileTypeBk = FileType.Binary;

        ///<summary>
        ///メモリ種別
        ///</summary>
        private MemoryType memoryTypeBk = MemoryType.SDCard;

        /// <summary>
        /// ロード中フラグ
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// ロギング対象情報
        /// </summary>
        private LoggingTargetType loggingTargetTypeBk;

        #endregion


        #region コンストラクタ・デストラクタ

        /// <summary>
        /// [ロギングタイプ設定]ユーザコントロールクラスのデフォルトコンストラクタ
        /// </summary>
        public LoggingTypeControl_LHCPU()
        {
            // Builds the child controls and connects every radio button's CheckedChanged and the
            // program name box's TextChanged to DataChanged.
            InitializeComponent();

            // The program name box starts disabled. EnterPage and DataChanged enable it only while
            // the Label target is selected.
            this.txtLoggingTargetTypeProgramName.Enabled = false;
        }

        #endregion

        /// <summary>
        /// ロギングタイプの変更通知(画面間の変更を通知する)
        /// </summary>
        /// <param name="loggingTarget">ロギング対象情報</param>
        public delegate void LoggingTargetTypeChangedEventHandler(LoggingTargetType loggingTarget);

        /// <summary>
        /// ロギング対象情報の変更イベント
        /// </summary>
        public event LoggingTargetTypeChangedEventHandler LoggingTargetChanged;

        #region 選択ページが変わった時の処理

        /// <summary>
        /// [ロギングタイプ設定]ユーザコントロールクラスが選択された時の処理
        /// </summary>
        public override void EnterPage()
        {
            // The base class runs first, and the control is repainted before its fields are filled
            // from the data.
            base.EnterPage();

            this.Refresh();

            DataManager dataManager = DataManager.GetInstance();

            // StartChange is paired with the Commit call in LeavePage. This page calls Commit
            // nowhere else.
            dataManager.StartChange();

            // SettingIndex selects which entry of LoggingSettingDataArray this page edits.
            // LeavePage and DataChanged read the same index, so it must not change while the page
            // is open.
            int settingIndex = _settingControl.SettingIndex;

            LoggingTypeData setData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;
            // While isLoaded is false, each CheckedChanged fired by the assignments below takes
            // the short path in DataChanged. That path only raises the change events, so loading
            // never opens a confirmation or resets any data.
            this.isLoaded = false;

            //ラジオボタン：定周期
            rdoLoggingTypeAlways.BoolValue = (setData.LoggingType == LoggingType.Always);

            //ラジオボタン：トリガ
            rdoLoggingTypeTrigger.BoolValue = (setData.LoggingType == LoggingType.Trigger);

            //ラジオボタン Unicode
            rdoFileTypeUnicode.BoolValue = setData.FileType == FileType.UniCode;

            //ラジオボタン バイナリ
            rdoFileTypeBinary.BoolValue = setData.FileType == FileType.Binary;

            //ラジオボタン SD Card
            rdoMemoryTypeSDCard.BoolValue = setData.MemoryType == MemoryType.SDCard;

            //ラジオボタン 機能メモリ
            rdoMemoryTypeFunctionMemory.BoolValue = setData.MemoryType == MemoryType.FunctionMemory;

            //ラジオボタン デバイス
            this.rdoLoggingTargetTypeDevice.BoolValue = setData.LoggingTargetType == LoggingTargetType.Device;

            //ラジオボタン ラベル
            this.rdoLoggingTargetTypeLabel.BoolValue = setData.LoggingTargetType == LoggingTargetType.Label;

            // The box is editable only for the Label target, matching what DataChanged does on a
            // later switch.
            this.txtLoggingTargetTypeProgramName.Enabled = (setData.LoggingTargetType == LoggingTargetType.Label);

            this.txtLoggingTargetTypeProgramName.StringValue = setData.TargetProgramName;

            // Cleared after the controls are filled, because the load path of DataChanged marks
            // the page as changed for each assignment above.
            this._isChanged = false;

            // From here on, every CheckedChanged runs the full switch logic in DataChanged.
            this.isLoaded = true;

            // The backups start equal to the stored values. DataChanged compares each newly
            // checked radio against them to tell a real switch from a selection that is already
            // current.
            this.loggingTypeBk = setData.LoggingType;
            this.fileTypeBk = setData.FileType;
            this.memoryTypeBk = setData.MemoryType;
            this.loggingTargetTypeBk = setData.LoggingTargetType;

            // A name missing from the connected project only shows an error, and the page still
            // opens. The return just ends the method. An empty name, or no connected project,
            // passes the check.
            if (!this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
            {
                string message = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                new CtrlError(GuiIconIdType.Error, 0, 0, message).ShowMessageBox();
                return;
            }
        }

        #endregion

        #region 選択ページから移動したときの処理

        /// <summary>
        /// [ロギングタイプ設定]ユーザコントロールクラスから他画面に移動するときの処理
        /// </summary>
        /// <param name="isCanceled">[ロギングタイプ設定]ユーザコントロールクラスが変更された時にtrue、変更されていない場合はfalse</param>
        /// <param name="isRequiredCheck">true : 入力チェックを行う, false : 入力チェックを行わない</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already have cancelled the move. In that case nothing is
            // validated or saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // When input checking is requested, leaving is blocked while the program name is not in
            // the connected project. The focus goes back to the box so the user can fix it.
            if (isRequiredCheck && !this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
            {
                string message = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                new CtrlError(GuiIconIdType.Error, 0, 0, message).ShowMessageBox();
                this.txtLoggingTargetTypeProgramName.Focus();
                isCanceled = true;
                return;
            }

            // Uses the same SettingIndex as EnterPage to select the data to update.
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;

            LoggingTypeData setData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;

            //ラジオボタン定周期にチェックが入っているか
            if (this.rdoLoggingTypeAlways.BoolValue == true)
            {
                setData.LoggingType = LoggingType.Always;
            }

            //ラジオボタントリガにチェックが入っているか
            if (this.rdoLoggingTypeTrigger.BoolValue == true)
            {
                setData.LoggingType = LoggingType.Trigger;
            }

            //ラジオボタンUnicodeにチェックが入っているか
            if (this.rdoFileTypeUnicode.BoolValue == true)
            {
                setData.FileType = FileType.UniCode;
            }

            //ラジオボタンバイナリナリにチェックが入っているか
            if (this.rdoFileTypeBinary.BoolValue == true)
            {
                setData.FileType = FileType.Binary;
            }

            //ラジオボタンSD Cardにチェックが入っているか
            if (this.rdoMemoryTypeSDCard.BoolValue == true)
            {
                setData.MemoryType = MemoryType.SDCard;
            }

            //ラジオボタン機能メモリにチェックが入っているか
            if (this.rdoMemoryTypeFunctionMemory.BoolValue == true)
            {
                setData.MemoryType = MemoryType.FunctionMemory;
            }

            //ラジオボタン デバイスに、チェックが入っているか
            if (this.rdoLoggingTargetTypeDevice.BoolValue == true)
            {
                setData.LoggingTargetType = LoggingTargetType.Device;
            }

            //ラジオボタン ラベルにチェックが入っているか
            if (this.rdoLoggingTargetTypeLabel.BoolValue == true)
            {
                // The program name is stored only while the Label target is chosen. With Device
                // selected, the stored name keeps its previous value.
                setData.LoggingTargetType = LoggingTargetType.Label;
                setData.TargetProgramName = this.txtLoggingTargetTypeProgramName.StringValue;
            }

            // If Commit throws an AppException, the error is shown and the move is cancelled, so
            // the page stays open with its edits.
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

        #endregion

        #region データ変更時の処理

        /// <summary>
        /// データ変更時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // isLoaded is false only while EnterPage fills the controls. Then the switch logic is
            // skipped and only the change events are raised, so the host learns the loaded values
            // without any dialogs or data resets.
            if (!this.isLoaded)
            {
                // CheckedChanged fires both for the button that was cleared and for the one that
                // was set. Only the newly checked sender counts.
                if ((sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked)
                    || (sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked))
                {
                    this.DataChangedLoggingType(sender);
                }

                if ((sender == this.rdoLoggingTargetTypeDevice && this.rdoLoggingTargetTypeDevice.Checked)
                    || (sender == this.rdoLoggingTargetTypeLabel && this.rdoLoggingTargetTypeLabel.Checked))
                {
                    this.DataChangedLoggingTargetType(sender);
                }

                _isChanged = true;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;

            // Set when a switch changes which tabs apply. The tree panel and toolbar are rebuilt
            // afterwards.
            bool isViewChange = false;

            // Switch from Trigger to Always. The loggingTypeBk test stops this block from running
            // again when code puts Always back after a refused switch the other way.
            if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked == true && this.loggingTypeBk == LoggingType.Trigger)
            {
                //ロジックデータの初期化
                StringBuilder confmMsg = new StringBuilder();

                // The confirmation gathers parts only for tabs that are still open: the trigger or
                // line tab, and an interval tab set in milliseconds below 1. For example, the
                // interval tab open with 0 ms adds the second part.
                if (_settingControl.ListTabs.Contains(((LoggingControl_LHCPU)_settingControl).TabPageLoggingTrigger)
                    || _settingControl.ListTabs.Contains(((LoggingControl_LHCPU)_settingControl).TabPageLoggingLine))
                {
                    if (!string.IsNullOrEmpty(confmMsg.ToString()))
                    {
                        confmMsg.Append("\r\n");
                    }
                    confmMsg.Append(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
                }

                if (_settingControl.ListTabs.Contains(((LoggingControl_LHCPU)_settingControl).TabPageLoggingInterval)
                    && (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.MilliSecond)
                    && (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.IMilliSecond < 1))
                {
                    if (!string.IsNullOrEmpty(confmMsg.ToString()))
                    {
                        confmMsg.Append("\r\n");
                    }
                    confmMsg.Append(Properties.Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
                }

                // With no parts there is nothing to lose, so the switch goes ahead without a
                // dialog.
                if (!string.IsNullOrEmpty(confmMsg.ToString()))
                {
                    string confirmMessage = string.Format(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmFormat, confmMsg.ToString());
                    DialogResult result = new CtrlError(GuiIconIdType.Warning, 0, 0, confirmMessage).ShowMessageBox(MessageBoxButtons.YesNo);

                    // Any answer other than Yes checks Trigger again. That assignment re-enters
                    // DataChanged, which finds loggingTypeBk still Trigger, skips both switch
                    // blocks and only raises LoggingTypeChanged.
                    if (result != DialogResult.Yes)
                    {
                        this.rdoLoggingTypeTrigger.Checked = true;
                        this.rdoLoggingTypeTrigger.Focus();
                        return;
                    }
                }

                // The trigger and line settings are replaced with fresh default objects and their
                // tabs are closed before the backup moves to Always.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();
                _settingControl.ListTabs.Remove(((LoggingControl_LHCPU)_settingControl).TabPageLoggingTrigger);
                _settingControl.ListTabs.Remove(((LoggingControl_LHCPU)_settingControl).TabPageLoggingLine);
                this.loggingTypeBk = LoggingType.Always;

                isViewChange = true;

            }

            // Switch from Always to Trigger. The trigger and line data are reset here too, so
            // trigger logging starts from defaults even when no tab was open.
            if (sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked == true && this.loggingTypeBk == LoggingType.Always)
            {
                //ロジックデータの初期化
                if (_settingControl.ListTabs.Contains(((LoggingControl_LHCPU)_settingControl).TabPageLoggingTrigger)
                    || _settingControl.ListTabs.Contains(((LoggingControl_LHCPU)_settingControl).TabPageLoggingLine))
                {
                    // Only an information box is shown. Any result other than OK checks Always
                    // again and leaves the data untouched.
                    string confirmMessage = Properties.Resources.ChangeLoggingTypeAlwaysInitConfirmMessage;
                    DialogResult result = new CtrlError(GuiIconIdType.Information, 0, 0, confirmMessage).ShowMessageBox();

                    if (result != DialogResult.OK)
                    {
                        this.rdoLoggingTypeAlways.Checked = true;
                        this.rdoLoggingTypeAlways.Focus();
                        return;
                    }
                }

                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();
                _settingControl.ListTabs.Remove(((LoggingControl_LHCPU)_settingControl).TabPageLoggingTrigger);
                _settingControl.ListTabs.Remove(((LoggingControl_LHCPU)_settingControl).TabPageLoggingLine);
                this.loggingTypeBk = LoggingType.Trigger;

                // For a setting that is not new, a further notice is shown after the reset.
                if (!this._settingControl.IsNew)
                {
                    MessageBox.Show(this, Properties.Resources.LoggingSettingTypeRecConfirmMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                isViewChange = true;
            }

            // The new logging type is written to the data at once, ahead of LeavePage. It is
            // written before the parent BaseForm rebuilds its tree panel and toolbar for this
            // setting.
            if (isViewChange && this.ParentForm is Frm.Common.BaseForm)
            {
                LoggingTypeData setData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;

                if (this.rdoLoggingTypeAlways.BoolValue == true)
                {
                    setData.LoggingType = LoggingType.Always;
                }

                if (this.rdoLoggingTypeTrigger.BoolValue == true)
                {
                    setData.LoggingType = LoggingType.Trigger;
                }

                ((Frm.Common.BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(Common.FormType.LoggingSetting, _settingControl.SettingIndex, 0));
                ((Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
            }

            // ファイル種別 切替えの場合

            if ((sender == rdoFileTypeBinary && rdoFileTypeBinary.Checked == true && this.fileTypeBk == FileType.UniCode)
                || (sender == rdoFileTypeUnicode && rdoFileTypeUnicode.Checked == true && this.fileTypeBk == FileType.Binary))
            {
                // A switch between binary and Unicode warns only when the registered data holds
                // one of the types listed below. A null array or null entries are skipped, and the
                // backup moves only when that warning is answered Yes.
                if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray != null)
                {
                    bool devChkFlg = false;

                    foreach (DeviceData dvData in dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray)
                    {
                        if (dvData == null)
                        {
                            continue;
                        }

                        // Any listed type sets the flag, and the loop stops at the first match.
                        switch (dvData.DataType)
                        {
                            case DataType.Timer:
                            case DataType.Counter:
                            case DataType.Constant_K16:
                            case DataType.Constant_K32:
                            case DataType.Constant_H:
                            case DataType.Character:
                                devChkFlg = true;
                                break;
                        }

                        if (devChkFlg)
                        {
                            break;
                        }
                    }

                    if (devChkFlg)
                    {
                        LoggingControl_LHCPU settingCtrl = (LoggingControl_LHCPU)_settingControl;
                        //　「タイマ、カウンタ、定数(16ビット)、定数(32ビット)、定数(H)、文字列」を
                        // 既に登録済みのメッセージの際、<Yes>を選択した場合に、「データを削除する」動作を追加する。
                        string message = string.Format(Properties.Resources.LoggingFileTypeChangeMsg);
                        // Yes accepts the switch by moving fileTypeBk to the newly checked type.
                        // The registered entries are not touched here.
                        DialogResult reslt = new CtrlError(GuiIconIdType.Warning, 0, 0, message).ShowMessageBox(MessageBoxButtons.YesNo);

                        if (reslt == System.Windows.Forms.DialogResult.Yes)      // [はい] が選択された時・・・
                        {
                            if (rdoFileTypeBinary.Checked == true)
                            {
                                this.fileTypeBk = FileType.Binary;
                            }
                            else if (rdoFileTypeUnicode.Checked == true)
                            {
                                this.fileTypeBk = FileType.UniCode;
                            }
                        }
                        else
                        {
                            // No checks the other button again. The nested DataChanged sees the
                            // backup still at the old type, so it only marks the page changed.
                            // This call then returns before raising any event.
                            if (rdoFileTypeBinary.Checked == true)
                            {
                                rdoFileTypeUnicode.Checked = true;
                                this.fileTypeBk = FileType.UniCode;
                                this.rdoFileTypeUnicode.Focus();
                            }
                            else if (rdoFileTypeUnicode.Checked == true)
                            {
                                rdoFileTypeBinary.Checked = true;
                                this.fileTypeBk = FileType.Binary;
                                this.rdoFileTypeBinary.Focus();
                            }
                            return;
                        }
                    }
                }
            }

            // Switch from SD card to function memory. Line counts, line size and file size above
            // the limits below are reported and reset, and the user cannot refuse.
            if (sender == rdoMemoryTypeFunctionMemory && rdoMemoryTypeFunctionMemory.Checked == true && this.memoryTypeBk == MemoryType.SDCard)
            {
                LoggingControl_LHCPU settingCtrl = (LoggingControl_LHCPU)_settingControl;
                bool changeTargetSizeLineRecord_Before = false;
                bool changeTargetSizeLineRecord_After = false;
                bool LineOverSizeFlg = false;

                // Line counts are checked only while the line tab is open. Example: 30000 before
                // and 30000 after each stay within their own limit, but their sum of 60000 exceeds
                // 50000, so both are reset. A before value of 50000 alone exceeds 49999.
                if (_settingControl.ListTabs.Contains(settingCtrl.TabPageLoggingLine))
                {
                    int lineValue_Before = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData.IBeforeTriggerRecordLineValue;
                    int lineValue_After = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData.IAfterTriggerRecordLineValue;

                    changeTargetSizeLineRecord_Before = ((lineValue_Before) > 49999);
                    changeTargetSizeLineRecord_After = ((lineValue_After) > 50000);
                    LineOverSizeFlg = (lineValue_Before + lineValue_After) > 50000;
                }

                bool changeTargetSizeLineSize = false;
                bool changeTargetSizeFileSize = false;

                //「1行あたりの記録するサイズ」
                int lineSize = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.ILineSize;
                //「1ファイルの最大記録」
                int fileSize = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData.IFileSize;

                // A line size above 12000 or a file size above 1024 is also reset.
                changeTargetSizeLineSize = (lineSize > 12000);
                changeTargetSizeFileSize = (fileSize > 1024);

                if (changeTargetSizeLineRecord_Before || changeTargetSizeLineRecord_After || LineOverSizeFlg || changeTargetSizeLineSize || changeTargetSizeFileSize)
                {
                    // The message takes two optional parts, each starting with a newline: one for
                    // line counts and one for sizes. The error box only informs the user.
                    string message = Properties.Resources.ChangeMemoryTypeInitConfirmMessage;
                    string mmgLineRecord = string.Empty;
                    string mmgSize = string.Empty;

                    if (changeTargetSizeLineRecord_Before || changeTargetSizeLineRecord_After || LineOverSizeFlg)
                    {
                        mmgLineRecord = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeMessage;
                    }

                    if (changeTargetSizeLineSize || changeTargetSizeFileSize)
                    {
                        mmgSize = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeFileSizeMessage; ;
                    }
                    new CtrlError(GuiIconIdType.Error, 0, 0, string.Format(message, mmgLineRecord, mmgSize)).ShowMessageBox();

                    //「ロギングトリガ行数」を初期値に変更
                    LoggingLineData data = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData;
                    LoggingLineData iniLineData = new LoggingLineData();

                    // An oversized sum resets both counts. Otherwise only a count that broke its
                    // own limit returns to the default from a new LoggingLineData.
                    if (LineOverSizeFlg)
                    {
                        data.IBeforeTriggerRecordLineValue = iniLineData.IBeforeTriggerRecordLineValue;
                        data.IAfterTriggerRecordLineValue = iniLineData.IAfterTriggerRecordLineValue;

                    }
                    else
                    {
                        if (changeTargetSizeLineRecord_Before)
                        {
                            data.IBeforeTriggerRecordLineValue = iniLineData.IBeforeTriggerRecordLineValue;
                        }
                        if (changeTargetSizeLineRecord_After)
                        {
                            data.IAfterTriggerRecordLineValue = iniLineData.IAfterTriggerRecordLineValue;
                        }
                    }

                    //「ファイルの容量などを設定する」→「1行あたりの記録するサイズ」を初期値に変更
                    //「ファイルの容量などを設定する」→「1ファイルの最大記録」 を初期値に変更
                    LoggingSaveData lgData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
                    // Defaults come from a new LoggingSaveData, and only a value over its limit is
                    // replaced.
                    LoggingSaveData iniLgData = new LoggingSaveData();

                    if (changeTargetSizeLineSize)
                    {
                        lgData.ILineSize = iniLgData.ILineSize;
                    }

                    if (changeTargetSizeFileSize)
                    {
                        lgData.IFileSize = iniLgData.IFileSize;
                    }

                }

                // The backup moves to function memory whether or not anything was reset.
                this.memoryTypeBk = MemoryType.FunctionMemory;

            }
            else if (sender == rdoMemoryTypeSDCard && rdoMemoryTypeSDCard.Checked == true && this.memoryTypeBk == MemoryType.FunctionMemory)
            {
                // Going back to SD card needs no checks or resets.
                this.memoryTypeBk = MemoryType.SDCard;
            }

            // Switch from Label to Device. Label-based settings that would be lost are listed
            // first. The interval counts when detailed setting, collection device and a label name
            // are all set. The data counts when any registered entry exists. The trigger counts
            // when the type is Trigger with device condition, device changing and a label name.
            if (sender == rdoLoggingTargetTypeDevice && rdoLoggingTargetTypeDevice.Checked == true && this.loggingTargetTypeBk == LoggingTargetType.Label)
            {
                //インターバル設定-「インターバル条件」の内容が「指定あり」で、ラベル名に設定あるかどうか
                //「データ設定」のデータ登録が0件以外であるか
                string message = string.Empty;

                //「インターバル設定」
                if ((dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.BDetailedSetting == true) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.BLoggingCollectionDevice == true) &&
                    (!string.IsNullOrEmpty(dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrLabelName)))
                {
                    message += Properties.Resources.IntervalSettingConditionSpecification;
                }

                // 「データ設定」
                for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray.Length; i++)
                {
                    // The loop runs for the length of the index array but reads DeviceDataArray,
                    // so that array must be at least as long. The first non-null entry adds the
                    // data part once.
                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[i] != null)
                    {
                        message += Properties.Resources.DataSettingSpecification;
                        break;
                    }
                }

                //「トリガ」
                if ((dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.BDeviceCondition == true) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.BDeviceChanging == true) &&
                    (!string.IsNullOrEmpty(dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrLabelName)))
                {
                    message += Properties.Resources.TriggerSettingConditionSpecification;
                }

                // With nothing listed, the reset goes ahead silently. No checks Label again, and
                // the nested DataChanged finds the backup still Label, so it only raises
                // LoggingTargetChanged.
                if (!string.IsNullOrEmpty(message))
                {
                    string mmg = string.Format(Properties.Resources.LabelDefaultSettingGXW3ProjectMessage_RCPU, message);
                    if ((new CtrlError(GuiIconIdType.Warning, 0, 0, string.Format(mmg, message))).ShowMessageBox(this, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        rdoLoggingTargetTypeLabel.Checked = true;
                        return;
                    }
                }

                //初期値をセットする

                //インターバル設定
                //「インターバル条件に指定あり」→「インターバル条件の指定」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrLabelName = string.Empty;
                // Both the label name and the device expression are cleared, so no interval
                // condition from either target survives the switch.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrExpressionDevice = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ConditionalExpression = ConditionalExpression.Equql;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.CardinalNumber = PointType.Dec;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrConditionValue = "0";
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.DataType = DataType.Bit;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ISize = 1;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ConditionalExpression2 = ConditionalExpression2.OFF;

                //「データ設定」

                //「データタイプ」→「データ設定」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = new DeviceData[128];

                //「データタイプ」→ 「デバイス設定」を初期化
                for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray.Length; i++)
                {
                    // Every index slot is set to -1 alongside the new empty 128-entry
                    // DeviceDataArray, which leaves no registered data.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[i] = -1;
                }


                //「トリガ」

                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrLabelName = string.Empty;
                // The trigger condition gets the same defaults as the interval condition, with
                // both the label name and the device name cleared.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrDeviceName = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DeviceConditionalExpression = ConditionalExpression.Equql;   // 演算タイプの保存	
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.CardinalNumber = PointType.Dec;    //CardinalNumber
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrConditionValue = "0";        //StrConditionValue							
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DataType = DataType.Bit;              //DataType
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ISize = 1;                         //ISize
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DeviceConditionalExpression2 = ConditionalExpression2.OFF;


                //ロジックデータの初期化
                LoggingControl_LHCPU settingCtrl = (LoggingControl_LHCPU)_settingControl;

                // The interval, data-label and trigger tabs are closed because their contents were
                // just reset.
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingInterval);
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingDataLabel);
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingTrigger);

                // The backup moves only after the reset, so a refused switch leaves it at Label.
                this.loggingTargetTypeBk = LoggingTargetType.Device;

                isViewChange = true;
                this.txtLoggingTargetTypeProgramName.Enabled = false;
            }
            else if (sender == rdoLoggingTargetTypeLabel && rdoLoggingTargetTypeLabel.Checked == true && this.loggingTargetTypeBk == LoggingTargetType.Device)
            {
                // Switching from Device to Label needs a connected project. Without one, an error
                // is shown and Device is checked again before anything is reset.
                if (dataManager.GXW3ProjectConnected == false)
                {
                    // プロジェクトを開いてください。
                    string noProjectMessage = Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU;
                    new CtrlError(GuiIconIdType.Error, 0, 0, noProjectMessage).ShowMessageBox();
                    this.rdoLoggingTargetTypeDevice.Checked = true;
                    return;
                }

                //インターバル設定-「インターバル条件」の内容が「指定あり」で、デバイスに設定あるかどうか
                //「データ設定」のデータ登録が0件以外であるか
                string message = string.Empty;

                //「インターバル設定」
                if ((dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.BDetailedSetting == true) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.BLoggingCollectionDevice == true) &&
                    (!string.IsNullOrEmpty(dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrExpressionDevice)))
                {
                    // Here the interval counts when a device expression is set, the mirror of the
                    // Label-to-Device check.
                    message += Properties.Resources.IntervalSettingConditionSpecification;
                }

                // 「データ設定」
                for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray.Length; i++)
                {
                    if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[i] != null)
                    {
                        message += Properties.Resources.DataSettingSpecification;
                        break;
                    }
                }

                //「トリガ」
                if ((dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.BDeviceCondition == true) &&
                    (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.BDeviceChanging == true) &&
                    (!string.IsNullOrEmpty(dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrDeviceName)))
                {
                    message += Properties.Resources.TriggerSettingConditionSpecification;
                }

                //「出力設定」
                if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.BDeviceCommentOutput == true)
                {
                    // Device comment output is listed as well, because the output settings are
                    // reset for the Label target.
                    message += Properties.Resources.OutputSettingDeviceCommentOutput;
                }

                // Same confirmation as the Label-to-Device switch. No checks Device again and
                // returns.
                if (!string.IsNullOrEmpty(message))
                {
                    string mmg = string.Format(Properties.Resources.LabelDefaultSettingGXW3ProjectMessage_RCPU, message);
                    if ((new CtrlError(GuiIconIdType.Warning, 0, 0, string.Format(mmg, message))).ShowMessageBox(this, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        rdoLoggingTargetTypeDevice.Checked = true;
                        return;
                    }
                }

                //初期値をセットする

                //インターバル設定
                //「インターバル条件に指定あり」→「インターバル条件の指定」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrLabelName = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrExpressionDevice = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ConditionalExpression = ConditionalExpression.Equql;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.CardinalNumber = PointType.Dec;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.StrConditionValue = "0";
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.DataType = DataType.Bit;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ISize = 1;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData.ConditionalExpression2 = ConditionalExpression2.OFF;

                //「データ設定」

                //「データタイプ」→「データ設定」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = new DeviceData[128];

                //「データタイプ」→ 「デバイス設定」を初期化
                for (int i = 0; i < dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray.Length; i++)
                {
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[i] = -1;
                }


                //「トリガ」

                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrLabelName = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrDeviceName = string.Empty;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DeviceConditionalExpression = ConditionalExpression.Equql;   // 演算タイプの保存	
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.CardinalNumber = PointType.Dec;    //CardinalNumber
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.StrConditionValue = "0";        //StrConditionValue							
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DataType = DataType.Bit;              //DataType
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.ISize = 1;                         //ISize
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData.DeviceConditionalExpression2 = ConditionalExpression2.OFF;

                // 「出力設定」の「デバイスコメント出力設定」-「デバイスコメント出力」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.BDeviceCommentOutput = false;
                // Device comment output and program device comment output are switched off, and
                // their drive, file name and number go back to defaults.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.DeviceCommentDriveNo = DeviceCommentDriveNo.C;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.StrDeviceCommentFileName = "COMMENT";
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.IDeviceCommentNumber = 1;

                // 「プログラムデバイスコメント出力設定」-「プログラムデバイスコメント出力」
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.BProgramDeviceCommentOutput = false;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData.ProgramDeviceCommentDriveNo = DeviceCommentDriveNo.C;


                //ロジックデータの初期化
                LoggingControl_LHCPU settingCtrl = (LoggingControl_LHCPU)_settingControl;

                // Here the device data tab is closed, where the Label-to-Device switch closes the
                // data-label tab instead. The output tab is closed too.
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingInterval);
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingData);
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingTrigger);
                _settingControl.ListTabs.Remove(settingCtrl.TabPageLoggingCsv);

                this.loggingTargetTypeBk = LoggingTargetType.Label;

                isViewChange = true;

                // Lets the user enter a program name. The Validating handler and LeavePage check
                // it against the connected project.
                this.txtLoggingTargetTypeProgramName.Enabled = true;
            }

            // Runs after a target switch, and also when a logging-type switch above set
            // isViewChange. The target type is written to the data before the tree panel and
            // toolbar are rebuilt.
            if (isViewChange && this.ParentForm is Frm.Common.BaseForm)
            {
                LoggingTypeData setData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;

                if (this.rdoLoggingTargetTypeDevice.BoolValue == true)
                {
                    setData.LoggingTargetType = LoggingTargetType.Device;
                }

                if (this.rdoLoggingTargetTypeLabel.BoolValue == true)
                {
                    setData.LoggingTargetType = LoggingTargetType.Label;
                }

                ((Frm.Common.BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(Common.FormType.LoggingSetting, _settingControl.SettingIndex, 0));
                ((Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
            }

            // Events are raised last, after any reset. Refused switches have already returned. A
            // text change from the program name box matches neither test and only marks the page
            // changed.
            if ((sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked)
                || (sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked))
            {
                this.DataChangedLoggingType(sender);
            }

            if ((sender == this.rdoLoggingTargetTypeDevice && this.rdoLoggingTargetTypeDevice.Checked)
                || (sender == this.rdoLoggingTargetTypeLabel && this.rdoLoggingTargetTypeLabel.Checked))
            {
                this.DataChangedLoggingTargetType(sender);
            }

            // Marks unsaved edits. Only calls that did not return early reach this line.
            this._isChanged = true;

        }

        /// <summary>
        /// ロギンングタイプ画面でのロギングタイプ変更時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        private void DataChangedLoggingType(object sender)
        {
            // 変更値
            LoggingTypeData data = new LoggingTypeData();

            // The value sent is read from the radios, not from sender. A new LoggingTypeData only
            // carries it, so if neither radio is checked, that object's default is sent.
            if (this.rdoLoggingTypeAlways.BoolValue == true)
            {
                data.LoggingType = LoggingType.Always;
            }

            if (this.rdoLoggingTypeTrigger.BoolValue == true)
            {
                data.LoggingType = LoggingType.Trigger;
            }

            // Raised only for the two logging type radios and only when a handler is attached.
            if (sender == this.rdoLoggingTypeAlways || sender == this.rdoLoggingTypeTrigger)
            {
                if (this.LoggingTypeChanged != null)
                {
                    this.LoggingTypeChanged(data.LoggingType);
                }
            }
        }

        /// <summary>
        /// ロギング対象情報の変更処理
        /// </summary>
        /// <param name="sender">送信元</param>
        private void DataChangedLoggingTargetType(object sender)
        {
            // 変更値
            LoggingTargetType data = LoggingTargetType.Device;

            // Starts as Device, so Device is sent when neither radio is checked. Label wins when
            // it is checked.
            if (this.rdoLoggingTargetTypeDevice.BoolValue == true)
            {
                data = LoggingTargetType.Device;
            }

            if (this.rdoLoggingTargetTypeLabel.BoolValue == true)
            {
                data = LoggingTargetType.Label;
            }

            // Raised only for the two target radios and only when a handler is attached.
            if (sender == this.rdoLoggingTargetTypeDevice || sender == this.rdoLoggingTargetTypeLabel)
            {
                if (this.LoggingTargetChanged != null)
                {
                    this.LoggingTargetChanged(data);
                }
            }
        }

        /// <summary>
        /// Returns false only when the name is non-empty, a project is connected and the project
        /// lacks the name. The lookup reads the text box directly, and every caller passes that
        /// box's text as programFileName.
        /// </summary>
        private bool CheckExsistsProgramFileNameInGXW3PorjectData(string programFileName)
        {
            // An empty name counts as found, so clearing the box never blocks leaving the page.
            if (string.IsNullOrEmpty(programFileName))
            {
                return true;
            }

            var dataManager = DataManager.GetInstance();
            // With no connected project there is nothing to check against, so any name passes.
            if (!dataManager.GXW3ProjectConnected)
            {
                return true;
            }
            if (!dataManager.ProjectData.GXW3ProjectData.ContainsProgramFileName(this.txtLoggingTargetTypeProgramName.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the program name when focus leaves the box. The check is skipped while the cancel
        /// button takes focus, while the parent form is switching, or when focus moves to the
        /// Device radio.
        /// </summary>
        private void txtLoggingTargetTypeProgramName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage is set before the checks and cleared only when a check fails, so every
            // early return leaves it set.
            _bleavePage = true;
   
            if (this.ActiveControl == null)
            {
                // A null ActiveControl together with a focused cancel button is treated as
                // cancelling, so the name is not checked.
                if (((LoggingControl_LHCPU)_settingControl).IsCancelBtmFocused(txtLoggingTargetTypeProgramName))
                {
                    return; 
                }            
            }
            
            //画面遷移中は入力チェックをしない
            if (this.ParentForm is Ctrl.Frm.Common.BaseForm && ((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            //デバイスラジオボタンにフォーカスが当たっている場合は入力エラーにしない
            if (this.ActiveControl == this.rdoLoggingTargetTypeDevice)
            {
                // Moving to Device drops the name instead of blocking: an unknown name is emptied
                // without an error, so the switch to Device can proceed.
                if (!this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
                {
                    this.txtLoggingTargetTypeProgramName.StringValue = string.Empty;
                }
                return;
            }

            //他のコントロールにフォーカスを当てた場合はチェック
            if (sender == this.txtLoggingTargetTypeProgramName)
            {
                // The connection is tested before the name, because the name check passes any name
                // when no project is connected.
                if (!DataManager.GetInstance().GXW3ProjectConnected)
                {
                    // プロジェクトを開いてください。
                    MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                        Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The edit is rolled back through RollbackText, and e.Cancel stops focus from
                    // leaving the box.
                    this.txtLoggingTargetTypeProgramName.RollbackText();
                    e.Cancel = true;
                    _bleavePage = false;
                    // Validatingからはフォーカスの移動を行うことができないので
                    // 問題を回避するため取消ボタンにフォーカスをあてる。
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((LoggingControl_LHCPU)_settingControl).FocusCancelButton();
                    }));
                    return;
                }

                // An unknown name keeps focus in the box, with an error, until it is fixed or
                // emptied.
                if (!this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
                {
                    string message = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                    new CtrlError(GuiIconIdType.Error, 0, 0, message).ShowMessageBox();
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }
        }

        public string GetEditingTargetProgramName()
        {
            // Returns the current, possibly uncommitted name from the box. LeavePage is what
            // stores it in the data.
            return this.txtLoggingTargetTypeProgramName.StringValue;
        }

        #endregion

    }
}
