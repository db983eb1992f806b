/*
 * Edits the logging type (Always or Trigger) of the logging setting chosen by
 * `_settingControl.SettingIndex`, which is stored in the `DataManager` singleton. `EnterPage`
 * loads the stored type into the two radio buttons. `LeavePage` writes the selection back and
 * commits it. `DataChanged` handles radio changes: it checks that the switch is a real one by
 * comparing against `loggingTypeBk`, asks for confirmation, resets the trigger and line data,
 * removes their tabs and refreshes the parent form. It then raises `LoggingTypeChanged`. The
 * `isLoaded` flag keeps these side effects from running while `EnterPage` is filling the radios.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// ロギングタイプの設定ページ
    /// </summary>
    public partial class LoggingTypeControl_FX5CPU : PageControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public LoggingTypeControl_FX5CPU()
        {
            // The designer wires the `CheckedChanged` event of both radio buttons to
            // `DataChanged`.
            InitializeComponent();
        }

        /// <summary>
        /// ページに入った際の処理
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            this.Refresh();

            // DataManagerクラス
            DataManager dataManager = DataManager.GetInstance();

            // 変更開始
            dataManager.StartChange();

            //設定番号
            int settingIndex = _settingControl.SettingIndex;

            //ロギングタイプデータを取得する
            LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;
            // This is cleared before the radios are set, so any `CheckedChanged` raised by these
            // assignments skips the confirmation and reset block in `DataChanged`.
            isLoaded = false;

            // Each radio is true only for its own enum value, so a stored type that is neither
            // value leaves both unchecked.
            rdoLoggingTypeAlways.BoolValue = loggingTypeData.LoggingType == LoggingType.Always;
            rdoLoggingTypeTrigger.BoolValue = loggingTypeData.LoggingType == LoggingType.Trigger;

            //変更有フラグを初期化
            _isChanged = false;

            // 初期化フラグを設定
            isLoaded = true;

            // This records the type as loaded, so `DataChanged` acts only when the selection moves
            // away from the last accepted type.
            loggingTypeBk = loggingTypeData.LoggingType;
            fileTypeBk = loggingTypeData.FileType;
        }

        /// <summary>
        /// ページから出て行こうとしたときの処理
        /// </summary>
        /// <param name="isCanceled">キャンセルするかどうか</param>
        /// <param name="isRequiredCheck">各ページのデータチェックをするかどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base call may already set `isCanceled`, in which case nothing is written.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if ( isCanceled )
            {
                // キャンセルの場合何もしない
                return;
            }

            // DataManagerクラス
            DataManager dataManager = DataManager.GetInstance();

            //設定番号
            int settingIndex = _settingControl.SettingIndex;

            //ロギングタイプデータを取得する
            LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;

            // If neither radio is checked, the stored type is left as it was. The Trigger check
            // runs second, so it would win if both were set.
            if (rdoLoggingTypeAlways.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.Always;
            }
            if (rdoLoggingTypeTrigger.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.Trigger;
            }

            // コミット
            try
            {
                // If the commit fails, the error is shown and `isCanceled` is set, so the page is
                // not left with unsaved data.
                dataManager.Commit();
            }
            catch ( AppException ex )
            {
                ex.ShowMessageBox();
                isCanceled = true;
                return;
            }
        }

        #region 状態通知メソッド

        /// <summary>
        /// データ変更通知
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Changes raised while the page is loading fall outside this block, but they still
            // reach the event notification below.
            if (isLoaded)
            {
                // DataManagerクラス
                DataManager dataManager = DataManager.GetInstance();

                // 設定番号
                int settingIndex = _settingControl.SettingIndex;

                //判定フラグ
                bool tabInitFlag = false;
                // This branch runs only for a real switch, for example `loggingTypeBk` = Trigger
                // and the Always radio becoming checked. Re-selecting the current type does
                // nothing here.
                if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked 
                    && loggingTypeBk == LoggingType.Trigger)
                {
                    // ロギングタイプ「常時切り出し」 にする場合
                    StringBuilder returnMessage = new StringBuilder();
                    // The setting control must be a `LoggingControl_FX5CPU`, otherwise this cast
                    // throws.
                    LoggingControl_FX5CPU loggingTrigerSetting = (LoggingControl_FX5CPU)_settingControl;
                    if (_settingControl.ListTabs.Contains(loggingTrigerSetting.TabPageLoggingTrigger)
                        || _settingControl.ListTabs.Contains(loggingTrigerSetting.TabPageLoggingLine))
                    {
                        if (!string.IsNullOrEmpty(returnMessage.ToString()))
                        {
                            returnMessage.Append("\r\n");
                        }
                        returnMessage.Append(Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
                    }

                    // Warnings are joined with CRLF into one confirmation. The interval warning
                    // applies only while the interval tab is shown.
                    if (_settingControl.ListTabs.Contains(loggingTrigerSetting.TabPageLoggingInterval))
                    {
                        // ロギング切出し間隔設定「ミリ秒指定」の場合
                        LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

                        // For example, a MilliSecond interval with `IMilliSecond` = 0 adds the
                        // millisecond warning.
                        if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.MilliSecond
                            && loggingIntervalData.IMilliSecond < 1)
                        {
                            //ミリ秒値が1未満の場合
                            if (!string.IsNullOrEmpty(returnMessage.ToString()))
                            {
                                returnMessage.Append("\r\n");
                            }
                            returnMessage.Append(Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
                        }
                    }

                    //メッセージが表示する場合
                    if (!string.IsNullOrEmpty(returnMessage.ToString()))
                    {
                        // The combined warnings are inserted into one formatted Yes/No question.
                        string msg = string.Format(Resources.ChangeLoggingTypeTriggerInitConfirmFormat, returnMessage.ToString());
                        CtrlError error = new CtrlError(GuiIconIdType.QUESTION, 0, 0, msg);
                        DialogResult result = error.ShowMessageBox(MessageBoxButtons.YesNo);

                        // Any answer other than Yes re-checks Trigger. That raises `DataChanged`
                        // again, but `loggingTypeBk` is still Trigger, so neither branch runs and
                        // no data is reset.
                        if (result != DialogResult.Yes)
                        {
                            // 初期化「いいえ」選択の場合は 
                            rdoLoggingTypeTrigger.Checked = true;
                            rdoLoggingTypeTrigger.Focus();
                            return;
                        }
                    }

                    // 該当項目を初期化
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                    // Trigger and line data are replaced with fresh instances, whether or not a
                    // dialog was shown.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();

                    //ロギング設定(タリガー)、ロギング設定(ライン)非表示にする
                    _settingControl.ListTabs.Remove(loggingTrigerSetting.TabPageLoggingTrigger);
                    _settingControl.ListTabs.Remove(loggingTrigerSetting.TabPageLoggingLine);

                    // This records the new type, so the radio that was just unchecked cannot start
                    // a second reset.
                    loggingTypeBk = LoggingType.Always;
                    tabInitFlag = true;
                }
                // This is the mirror case, for example `loggingTypeBk` = Always and the Trigger
                // radio becoming checked.
                if (sender == rdoLoggingTypeTrigger
                    && rdoLoggingTypeTrigger.Checked
                    && loggingTypeBk == LoggingType.Always)
                {
                    // ロギングタイプ「トリガー切り出し」 にする場合
                    LoggingControl_FX5CPU loggingTrigerSetting = (LoggingControl_FX5CPU)_settingControl;
                    if (_settingControl.ListTabs.Contains(loggingTrigerSetting.TabPageLoggingTrigger)
                        || _settingControl.ListTabs.Contains(loggingTrigerSetting.TabPageLoggingLine))
                    {
                        // This notice is shown only when the trigger or line tab is present, and
                        // it is accepted only by OK.
                        CtrlError error = new CtrlError(GuiIconIdType.INFORMATION, 0, 0
                            , Resources.ChangeLoggingTypeAlwaysInitConfirmMessage);
                        DialogResult result = error.ShowMessageBox();

                        // On any other result, Always is re-checked. The re-entry finds
                        // `loggingTypeBk` still Always, so it skips both branches.
                        if (result != DialogResult.OK)
                        {
                            // 初期化ない場合
                            rdoLoggingTypeAlways.Checked = true;
                            rdoLoggingTypeAlways.Focus();
                            return;
                        }
                    }

                    // 該当項目を初期化
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();


                    // ロギング設定(トリガー)、ロギング設定(ライン)のタブを非表示にする
                    _settingControl.ListTabs.Remove(loggingTrigerSetting.TabPageLoggingTrigger);
                    _settingControl.ListTabs.Remove(loggingTrigerSetting.TabPageLoggingLine);

                    loggingTypeBk = LoggingType.Trigger;

                    // Settings that are not new get an extra information message after the switch.
                    if (!_settingControl.IsNew)
                    {
                        MessageBox.Show(this, Resources.LoggingSettingTypeRecConfirmMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    tabInitFlag = true;
                }

                // `tabInitFlag` is true only after a switch was accepted. The type is written to
                // the data now, before `LeavePage`, so the rebuilt tree panel and toolbar reflect
                // the new type.
                if (tabInitFlag && this.ParentForm is BaseForm)
                {
                    LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;

                    // ロギングタイプデータ
                    if (rdoLoggingTypeAlways.BoolValue)
                    {
                        loggingTypeData.LoggingType = LoggingType.Always;
                    }
                    if (rdoLoggingTypeTrigger.BoolValue)
                    {
                        loggingTypeData.LoggingType = LoggingType.Trigger;
                    }

                    ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(FormType.LoggingSetting, _settingControl.SettingIndex));
                    ((BaseForm)this.ParentForm).InterfaceShowToolBar();
                }
            }

            // Only the radio that becomes checked passes this test. A switch raises
            // `CheckedChanged` on both radios, so listeners are notified once. This runs even
            // while `isLoaded` is false.
            if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked
                || sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked)
            {
                DataChangedLoggingType(sender);
            }

            // 変更有フラグを設定
            _isChanged = true;
        }

        #endregion

        #region privateメンバ変数

        /// <summary>
        /// These defaults apply until `EnterPage` overwrites them with the stored values.
        /// </summary>
        private LoggingType loggingTypeBk = LoggingType.Always;
        private FileType fileTypeBk = FileType.Binary;

        #endregion

        #region イベント処理

        /// <summary>
        /// ロギングタイプの変更を通知
        /// </summary>
        /// <param name="loggingType">ロギングタイプ</param>
        public delegate void LoggingTypeEventHandler(LoggingType loggingType);

        /// <summary>
        /// ロギングタイプにイベントを追加
        /// </summary>
        public event LoggingTypeEventHandler LoggingTypeChanged;

        /// <summary>
        /// ロギングタイプに変更があった場合
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        private void DataChangedLoggingType(object sender)
        {
            // This temporary object only derives the current type from the radios. If neither
            // radio is checked, it keeps the value set by the `LoggingTypeData` constructor.
            LoggingTypeData loggingTypeData = new LoggingTypeData();

            if (rdoLoggingTypeAlways.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.Always;
            }
            if (rdoLoggingTypeTrigger.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.Trigger;
            }

            //イベント追加
            if (sender == rdoLoggingTypeAlways || sender == rdoLoggingTypeTrigger)
            {
                // The event is raised only when a listener is attached, because it is null without
                // subscribers.
                if (LoggingTypeChanged != null)
                {
                    LoggingTypeChanged(loggingTypeData.LoggingType);
                }
            }
        }

        #endregion

        /// <summary>ページコントロールの初期化完了フラグ</summary>
        private bool isLoaded = false;
    }
}
