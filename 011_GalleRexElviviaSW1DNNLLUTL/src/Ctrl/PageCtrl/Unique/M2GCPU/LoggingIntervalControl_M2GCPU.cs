/*
 * Edits the logging-interval part of one logging setting: the entry of
 * DataManager.SettingData.LoggingSettingDataArray picked by _settingControl.SettingIndex, shown on
 * a WinForms page. EnterPage starts a change on the data manager, fills the controls with
 * SetSettingDataToScreen and redraws them. While it does, _isNowRefreshing keeps the change
 * handlers from marking the page dirty. Between entry and leave, TextChanged, CheckedChanged and
 * Validating handlers redraw dependent controls and validate each field, and the *Backup fields
 * keep the last accepted values to restore. LeavePage runs CheckRequired, writes the controls back
 * with SetSettingDataToDataManager and commits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.LoggingToolAutoComplete;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// ロギング間隔設定のページコントロールクラス M2GCPU専用
    /// </summary>
    public class LoggingIntervalControl_M2GCPU : PageControl, IAutoCompleteCallback
    {
        /// <summary>クラスコード</summary>
        const ushort CLASS_CODE = 0x508;

        /// <summary>ネットワークの周期着数同期設定</summary>
        public enum NetworkInterval : sbyte
        {
            /// <summary>基本周期由ロギング</summary>
            BasicSynchro = 0,
            /// <summary>中速周期由ロギング</summary>
            MediumSpeedSynchro = 1,
            /// <summary>低速周期由ロギング</summary>
            LowSpeedSynchro = 2,
        }

        /// <summary>時間の単位のタイプ</summary>
        private enum TimeUnitType : sbyte
        {
            /// <summary>秒</summary>
            Second = 1,

            /// <summary>ミリ秒</summary>
            MilliSecond = 2,
        }

        /// <summary>指定デバイスが有効かどうか</summary>
        private bool isValidDeviceName = false;
        /// <summary>指定ラベルが有効かどうか</summary>
        private bool isValidLabelName = false;

        /// <summary>時間指定のバックアップ。</summary>
        private int IntervalTimeValueBackup;
        /// <summary>時間指定のタイプのバックアップ。</summary>
        private int IntervalTimeTypeBackup;

        /// <summary>デバイス指定・デバイスコンスタント選択のバックアップ。</summary>
        private int DetailSpecifyBackup;
        /// <summary>DeviceName・LabelNameを切り換えた時に入力のバックアップ。</summary>
        private string SpecifyDeviceNameBackup = "";
        /// <summary>DeviceName・LabelNameを切り換えた時に入力のバックアップ。</summary>
        private string SpecifyLabelNameBackup = "";

        /// <summary>デバイスコンスタント選択のバックアップ。</summary>
        private int DeviceConstantBackup;
        /// <summary>デバイスコンスタント(Dec/Hex/Device/Label)を切り換えた時に入力のバックアップ。</summary>
        private string DeviceConditionDecBackup = "0";
        /// <summary>デバイスコンスタント(Dec/Hex/Device/Label)を切り換えた時に入力のバックアップ。</summary>
        private string DeviceConditionHexBackup = "0";
        /// <summary>デバイスコンスタント(Dec/Hex/Device/Label)を切り換えた時に入力のバックアップ。</summary>
        private string DeviceConditionDeviceBackup = "";
        /// <summary>デバイスコンスタント(Dec/Hex/Device/Label)を切り換えた時に入力のバックアップ。</summary>
        private string DeviceConditionLabelBackup = "";

        /// <summary>要素数選択時のバックアップ。</summary>
        private int ConstantElementsNumBackup;

        /// <summary>データ監視デバイス/指定ラベル選択のバックアップ。</summary>
        private int SpecifyDeviceDataTypeBackup;
        /// <summary>データ監視デバイス/指定ラベル選択のバックアップ。</summary>
        private int SpecifyLabelDataTypeBackup;

        /// <summary>指定ラベルのデータタイプリストのバックアップ。</summary>
        private SortedList<int, string> SpecifyDeviceDataTypeMapBackup = new SortedList<int, string>();
        /// <summary>指定ラベルのデータタイプリストのバックアップ。</summary>
        private SortedList<int, string> SpecifyLabelDataTypeMapBackup = new SortedList<int, string>();

        /// <summary>デバイス名のバックアップ。</summary>
        private string DeviceNameBackup = "";

        /// <summary>オートコンプリートのインタフェース</summary>
        private IAutoCompleteController m_autoCompleteIF;

        /// <summary>画面更新中フラグ</summary>
        private bool _isNowRefreshing;

        #region ネットワークの周期着数同期設定
        /// <summary>ネットワークの周期着数同期設定のバックアップ</summary>
        private int NetworkBackup;
        #endregion

        #region 詳細
        /// <summary>詳細-ビット条件式のバックアップ。</summary>
        private int DetailBitDeviceConditionBackup;
        /// <summary>詳細-ワード条件式のバックアップ。</summary>
        private int DetailWordDeviceConditionBackup;
        /// <summary>詳細-デバイスのデータタイプのバックアップ。</summary>
        private int DetailWordDataTypeBackup;
        /// <summary>詳細-ラベルのデータタイプのバックアップ。</summary>
        private int DetailWordDataTypeBackup_DeviceLabel;
        /// <summary>代入デバイス(ロギング対象デバイスラベルのバックアップ)</summary>
        private string _strAssignmentDevice = string.Empty;
        /// <summary>比較指定デバイスラベルの代入デバイス(ロギング対象デバイスラベルのバックアップ)</summary>
        private string _strCompAssignmentDevice = string.Empty;

        /// <summary>詳細-デバイス-デバイスの比較元がビット</summary>
        private string devBk = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 時間設定のページコントロールクラスのコンストラクタです。
        /// </summary>
        public LoggingIntervalControl_M2GCPU()
        {
            // コンポーネント初期化
            InitializeComponent();

            // アイテム名を設定
            txtLoggingIntervalTypeTime.ItemName = Properties.Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName;
            // InitializeComponent has already given txtDetailDeviceName and
            // txtLoggingIntervalTypeTime an ItemName. These later assignments replace those
            // values, so they are the names the boxes end with.
            txtDetailDeviceName.ItemName = Properties.Resources.LoggingIntervalControlTxtDetailDeviceName;
            txtDetailDeviceCondition.ItemName = Properties.Resources.LoggingIntervalControlTxtDetailDeviceCondition;
            // The 94-character limit for a device name, and the 256 set two lines below for a
            // label name, are the same limits GetLength returns for the DeviceNum and Label kinds
            // of the condition value box.
            txtDetailDeviceName.MaxLength = 94;
            txtDetailLabelName.ItemName = Properties.Resources.LoggingIntervalControlTxtDetailLabelName;
            txtDetailLabelName.MaxLength = 256;
            // InitializeComponent sets IsAllowLocalDevice to false, and this later assignment
            // wins. The specified-device box therefore accepts program-local devices, whose
            // program part the program-name checks in CheckRequired and
            // txtDetailDeviceName_Validating then test.
            txtDetailDeviceName.IsAllowLocalDevice = true;
        }
        #endregion

        #region EnterPage/LeavePage/MenuReplaceDevice/MenuRedraw,OdbcWndProc
        /// <summary>
        /// Pageがアクティブになった時に呼び出されます。
        /// </summary>
        public override void EnterPage()
        {
            // Set before anything is loaded, so every handler raised while the controls are filled
            // leaves _isChanged alone. The finally block clears the flag again on every exit,
            // including the early returns below.
            _isNowRefreshing = true;

            try
            {
                base.EnterPage();
                // Clears the validation-error flag left by an earlier visit. Only the label checks
                // further down set it again.
                _isValidateErr = false;

                // 設定項目の初期化
                DataManager dataMng = DataManager.GetInstance();
                // Starts an edit on the shared data manager. LeavePage later calls Commit on the
                // same manager, after every check has passed and the controls have been written
                // back.
                dataMng.StartChange();

                // フォーカスが離れた時にイベントを処理
                txtDetailLabelName.Leave += new EventHandler(LeaveEdit);
                // AutoComplete初期化
                InitializeAutoComplete();

                // should be before SetSettingDataToScreen.
                ConvDeviceStart();

                // Fills the controls from the stored setting, then redraws with a null sender. A
                // null sender makes RedrawControls run RedrawDetailDeviceDataType instead of
                // RedrawControlDetail for this first pass.
                SetSettingDataToScreen();
                RedrawControls(null);

                // The load above does not count as a user edit, so the page starts out unchanged
                // even if a handler somehow set the flag during loading.
                _isChanged = false;
                Refresh();

                // ロギング間隔/詳細-指定デバイスラベルのラベル名/条件式デバイスラベルの入力
                if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting &&
                    dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
                {
                    // The stored specified device or label and the condition value are re-checked
                    // only when the detailed setting is selected and the device-collection flag is
                    // set. Selected index 0 is the device box and 1 the label box.
                    switch (cmbDetailSelectSpecify.SelectedIndex)
                    {
                        case 0: //DeviceName
                            // An empty stored device name skips the check. Otherwise the text is
                            // copied into the box first, because TextBoxValidating checks the
                            // box's own content, and the copy is kept for restoring.
                            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != "")
                            {
                                txtDetailDeviceName.Text = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice;
                                string detailDNBackup = txtDetailDeviceName.Text;

                                // On failure the text is put back and EnterPage ends here, so the
                                // condition value below is not checked. The finally block still
                                // clears _isNowRefreshing.
                                if (!txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                                        Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                                {
                                    txtDetailDeviceName.Text = detailDNBackup;
                                    return;
                                }
                            }
                            break;
                        case 1: //LabelName
                            // The label path runs three checks in turn: the box's own validation;
                            // CheckProgramBlockName on the part before the first slash; and
                            // DataManager.CheckConsistencyLabel against this setting with the
                            // selected data type.
                            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName != "")
                            {
                                txtDetailLabelName.Text = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName;
                                string detailLBackup = txtDetailLabelName.Text;

                                if (!txtDetailLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                                    "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                                {
                                    txtDetailLabelName.Text = detailLBackup;
                                    return;
                                }

                                // ステップ番号ラベルチェック
                                if (!CheckProgramBlockName(txtDetailLabelName.Text))
                                {
                                    // A block-name failure shows a message, restores the text,
                                    // focuses the label box and sets _isValidateErr before leaving
                                    // EnterPage early.
                                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // 元に戻す
                                    txtDetailLabelName.Text = detailLBackup;
                                    txtDetailLabelName.Focus();
                                    _isValidateErr = true;
                                    return;
                                }

                                // ロギング設定と依存関係があるかチェック
                                if (!DataManager.CheckConsistencyLabel(dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex],
                                    txtDetailLabelName.Text, (DataType)cmbDetailDeviceDataType.IntValue, DeviceCheckMode.User))
                                {
                                    // Consistency failure gets the same recovery as a block-name
                                    // failure: message, restored text, focus and _isValidateErr
                                    // set.
                                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // 元に戻す
                                    txtDetailLabelName.Text = detailLBackup;
                                    txtDetailLabelName.Focus();
                                    _isValidateErr = true;
                                    return;
                                }
                            }
                            break;
                    }
                    // The condition value is checked by the selected index of the constant combo:
                    // 0 as a device name, 1 as a label. Any other index needs no check here.
                    switch (cmbDetailDeviceConstant.SelectedIndex)
                    {
                        case 0://DeviceName
                            // Both cases read the same stored StrConditionValue; only the way it
                            // is validated differs.
                            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue != "")
                            {
                                txtDetailDeviceCondition.Text = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue;
                                string detailDCBackup = txtDetailDeviceCondition.Text;

                                if (!txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                                    Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                                {
                                    txtDetailDeviceCondition.Text = detailDCBackup;
                                    return;
                                }
                            }
                            break;
                        case 1://LabelName
                            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue != "")
                            {
                                txtDetailDeviceCondition.Text = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue;
                                // The condition box is a plain CustomTextBox. Label rules are
                                // therefore run on a separate CustomLabelTextBox that holds only
                                // the string, while the visible box keeps its text.
                                CustomLabelTextBox tmp = new CustomLabelTextBox();
                                tmp.StringValue = txtDetailDeviceCondition.Text;
                                string detailDCBackup = txtDetailDeviceCondition.Text;

                                if (!tmp.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                                    "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                                {
                                    txtDetailDeviceCondition.Text = detailDCBackup;
                                    return;
                                }

                                // ステップ番号ラベルチェック
                                if (!CheckProgramBlockName(txtDetailDeviceCondition.Text))
                                {
                                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // 元に戻す
                                    txtDetailDeviceCondition.Text = detailDCBackup;
                                    txtDetailDeviceCondition.Focus();
                                    _isValidateErr = true;
                                    return;
                                }

                                // ロギング設定と依存関係があるかチェック
                                if (!DataManager.CheckConsistencyLabel(dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex],
                                    txtDetailDeviceCondition.Text, (DataType)cmbDetailDeviceDataType.IntValue, DeviceCheckMode.User))
                                {
                                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // 元に戻す
                                    txtDetailDeviceCondition.Text = detailDCBackup;
                                    txtDetailDeviceCondition.Focus();
                                    _isValidateErr = true;
                                    return;
                                }
                            }
                            break;
                    }
                }
            }
            finally
            {
                // Runs on every exit path. A failed check that returns early therefore still lets
                // the change handlers mark later edits as changes.
                _isNowRefreshing = false;
            }
        }

        /// <summary>
        /// フォーカスの移動を行います。
        /// </summary>
        public override void MoveFocus()
        {
            // Reads the saved setting rather than the controls and moves focus to the first stored
            // entry that fails its check. Nothing is focused when every check passes, or when the
            // detailed setting or device collection is not selected.
            DataManager dataMng = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;
            // The setting object is fetched once here and later written to directly when a label's
            // assigned device is found.
            LoggingSettingData loggingSettingData = dataMng.SettingData.LoggingSettingDataArray[settingIndex];
            if (loggingSettingData.LoggingIntervalData.BDetailedSetting)
            {
                if (loggingSettingData.LoggingIntervalData.BLoggingCollectionDevice)
                {
                    switch (cmbDetailSelectSpecify.SelectedIndex)
                    {
                        case 0: //DeviceName
                            // A non-empty stored device that DataManager.CheckDevice reports as an
                            // error gets focus. An empty one is left alone.
                            if (loggingSettingData.LoggingIntervalData.StrExpressionDevice != "" &&
                                DataManager.CheckDevice(loggingSettingData.LoggingIntervalData.StrExpressionDevice.ToString(), DeviceCheckMode.User).IsError)
                            {
                                txtDetailDeviceName.Focus();
                                return;
                            }
                            break;
                        case 1: //LabelName
                            if (loggingSettingData.LoggingIntervalData.StrLabelName != "")
                            {
                                // Labels can only be checked while a project is connected. Without
                                // one, the stored label is accepted as it is and focus is not
                                // moved.
                                if (dataMng.GXW3ProjectConnected)
                                {
                                    string label = loggingSettingData.LoggingIntervalData.StrLabelName;
                                    DataType dataType = loggingSettingData.LoggingIntervalData.DataType;
                                    string labelName = string.Empty;
                                    int index = 0;
                                    // Besides validating, CheckConsistencyLabel returns through
                                    // its ref parameters the name tied to this label. On success
                                    // that name is written straight into the stored setting as
                                    // StrExpressionDevice, the same field
                                    // SetSettingDataToDataManager fills from _strAssignmentDevice.
                                    if (!DataManager.CheckConsistencyLabel(loggingSettingData, label, dataType, DeviceCheckMode.User, ref labelName, ref index))
                                    {
                                        txtDetailLabelName.Focus();
                                        return;
                                    }
                                    // ロギング対象デバイスラベルの代入デバイス
                                    loggingSettingData.LoggingIntervalData.StrExpressionDevice = labelName;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Pageが非アクティブになった時に呼び出されます。
        /// </summary>
        /// <param name="isCanceled">キャンセル。</param>
        /// <param name="isRequiredCheck">検査する。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may cancel the leave. If it does, nothing here is checked or saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }
            // A failed required-input check cancels the leave. CheckRequired has already shown a
            // message or focused the offending box.
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // AutoComplete解放
            if (m_autoCompleteIF != null)
            {
                // The autocomplete list is closed and the controller dropped, so
                // InitializeAutoComplete makes a new one on the next EnterPage.
                m_autoCompleteIF.CloseAutoComplete();
                m_autoCompleteIF = null;
            }

            // Controls are written into the setting only after every check passed. Then the edit
            // started in EnterPage is committed.
            SetSettingDataToDataManager();
            DataManager.GetInstance().Commit();
        }

        /// <summary>
        /// 入力判定処理を行います。
        /// </summary>
        /// <returns>入力判定結果。</returns>
        private bool CheckRequired()
        {
            // Only the inputs of the selected interval type are checked, in field order. The first
            // failure focuses that field and returns false. The always and network types have
            // nothing to check and fall through to true.
            if (rdoLoggingIntervalTypeTime.BoolValue)
            {
                if (txtLoggingIntervalTypeTime.Enabled)
                {
                    // 入力チェック
                    if (!txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG, "", GuiIconIdType.NG))
                    {
                        // RollbackText restores the text last stored with BackupText, so the box
                        // goes back to its previous accepted value before it is focused.
                        txtLoggingIntervalTypeTime.RollbackText();
                        txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }

                    // The range check shows its own message and restores IntervalTimeValueBackup.
                    // The rollback then restores the box text as well.
                    if (!CheckLoggingIntervalTime())
                    {
                        txtLoggingIntervalTypeTime.RollbackText();
                        txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }
                }
            }
            else if (rdoLoggingIntervalTypeDetail.BoolValue)
            {
                // The device and label checks run only when the specify combo is enabled and has
                // one of its two entries selected.
                if (cmbDetailSelectSpecify.Enabled && ((cmbDetailSelectSpecify.SelectedIndex == 0) || (cmbDetailSelectSpecify.SelectedIndex == 1)))
                {
                    // Only one of the device and label boxes is visible at a time, so Visible
                    // decides which of the two blocks below runs.
                    if (txtDetailDeviceName.Visible && txtDetailDeviceName.Enabled)
                    {
                        // 入力チェック
                        string detailDNBackup = txtDetailDeviceName.Text;

                        // The typed text is kept before validation so a failure can put it back
                        // exactly as typed.
                        if (!txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                                Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                        {
                            txtDetailDeviceName.Text = detailDNBackup;
                            txtDetailDeviceName.Focus();
                            return false;
                        }

                        // デバイス指定
                        txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(txtDetailDeviceName.StringValue);
                        // The device is first resolved with a basic type: Bit for a bit device and
                        // Word for anything else. GetDeviceEnd returning null means the device
                        // cannot be used at all.
                        DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                        // Checkを下記のように行う
                        DataType dataType = DataType.Word;
                        if (deviceType == DeviceType.Bit)
                        {
                            dataType = DataType.Bit;
                        }
                        // デバイス取得
                        if (DataManager.GetDeviceEnd(txtDetailDeviceName.StringValue, dataType, 1) == null)
                        {
                            // This first lookup failure uses the general device-name message, the
                            // same one passed to TextBoxValidating above.
                            MessageBox.Show(Properties.Resources.IntervalDeviceNameError_RCPU, Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDetailDeviceName.Focus();
                            return false;
                        }

                        // データ監視デバイスの設定のタイプ
                        DataType detailDtType = (DataType)cmbDetailDeviceDataType.IntValue;
                        // デバイス取得
                        if (DataManager.GetDeviceEnd(txtDetailDeviceName.StringValue, detailDtType, 1) == null)
                        {
                            // A second lookup uses the data type chosen in the combo. It can still
                            // fail for a device that passed the first lookup, and that case gets
                            // its own message.
                            MessageBox.Show(Properties.Resources.IntervalDeviceNameDeviceTypeError, Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDetailDeviceName.Focus();
                            return false;
                        }

                        //プログラム名ローカル領域指定のプログラム名が仕様通りの形式かどうか
                        if (!IsValidProgramFileName(txtDetailDeviceName.Text))
                        {
                            MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDetailDeviceName.Focus();
                            return false;
                        }

                        //指定デバイスラベルのプログラム名ローカル領域指定の場合は、
                        //指定すべきプログラム名（＝指定されているラベルの場所のプログラム名）と一致していなければならない
                        if (!CheckProgramFileName(txtDetailDeviceName.Text))
                        {
                            MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDetailDeviceName.Focus();
                            return false;
                        }
                    }

                    if (txtDetailLabelName.Visible && txtDetailLabelName.Enabled)
                    {
                        // Without a connected project a label cannot be resolved, so only the
                        // stored label is accepted. It must be non-empty, the stored specify kind
                        // must be a label, and the text must equal the stored StrLabelName.
                        if (!DataManager.GetInstance().GXW3ProjectConnected)
                        {
                            if (string.IsNullOrEmpty(txtDetailLabelName.StringValue))
                            {
                                MessageBox.Show(String.Format(Properties.Resources.LoggingControlErrMsgEmpty, Properties.Resources.LoggingControlTabNameInterval),
                                                Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return false;
                            }

                            // Either a changed kind or a changed text gives the message that a
                            // project must be loaded. Unlike the checks above, this path neither
                            // restores the text nor moves focus.
                            if ((DetailSpecify.LabelName != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DetailSpecify) ||
                                (txtDetailLabelName.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName))
                            {
                                MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                        else
                        {
                            // 指定ラベル
                            string detailLBackup = txtDetailLabelName.Text;

                            // With a project connected, the label goes through the same three
                            // checks as in EnterPage. Each failure restores the previous text and
                            // focuses the box.
                            if (!txtDetailLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                                "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                            {
                                txtDetailLabelName.Text = detailLBackup;
                                txtDetailLabelName.Focus();
                                return false;
                            }

                            // ステップ番号ラベルチェック
                            if (!CheckProgramBlockName(txtDetailLabelName.Text))
                            {
                                // A program-block failure keeps the same message as an invalid
                                // label.
                                MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // 元に戻す
                                txtDetailLabelName.Text = detailLBackup;
                                txtDetailLabelName.Focus();
                                return false;
                            }

                            //--------------------------------------------------LabelName
                            if (!DataManager.CheckConsistencyLabel(DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex],
                               txtDetailLabelName.Text, (DataType)cmbDetailDeviceDataType.IntValue, DeviceCheckMode.User))
                            {
                                // The consistency check against the rest of this setting uses the
                                // data type currently shown in the combo.
                                MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtDetailLabelName.Text = detailLBackup;
                                txtDetailLabelName.Focus();
                                return false;
                            }
                        }
                    }

                    // The condition value is checked only while its box is enabled. It is disabled
                    // for the Changing condition and for bit devices, so those cases save whatever
                    // the box holds.
                    if (txtDetailDeviceCondition.Enabled)
                    {
                        // 入力チェック
                        if (!txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG, "", GuiIconIdType.NG))
                        {
                            txtDetailDeviceCondition.RollbackText();
                            txtDetailDeviceCondition.Focus();
                            return false;
                        }
                        else
                        {
                            // 妥当性チェック
                            if (!CheckDeviceCondition())
                            {
                                // CheckDeviceCondition converts and range-checks the value. On
                                // failure it may already have restored the constant kind and value
                                // from their backups, and RollbackText then restores the box text
                                // too.
                                txtDetailDeviceCondition.RollbackText();
                                txtDetailDeviceCondition.Focus();
                                return false;
                            }

                            // 値のチェック
                            if (cmbDetailDeviceConstant.IntValue == 0)
                            {
                                // デバイスコンスタント
                                SortedList<int, string> tmpDataMap = new SortedList<int, string>();
                                // When a device is the comparison value, the selected data type
                                // must be one that device supports. A timer or counter device
                                // allows only Word or DWord, according to its device type; any
                                // other device uses the list from GetDataTypeMap.
                                DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceCondition.StringValue);
                                if (DataManager.GetTimeCounterType(txtDetailDeviceCondition.StringValue))
                                {
                                    // タイマ/カウンタ のほうに依存するので、同値
                                    if (deviceType == DeviceType.Word)
                                    {
                                        // A timer or counter device offers exactly one type, so
                                        // the selected type must equal it.
                                        tmpDataMap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                                    }
                                    else
                                    {
                                        tmpDataMap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                                    }
                                }
                                else
                                {
                                    tmpDataMap = DataManager.GetDataTypeMap(txtDetailDeviceCondition.Text);
                                }

                                // The combo's data-type key must be in the allowed list. A missing
                                // key shows a mismatch message and blocks the leave without moving
                                // focus.
                                if (!tmpDataMap.ContainsKey(cmbDetailDeviceDataType.IntValue))
                                {
                                    MessageBox.Show(Properties.Resources.DataTypeNotMatchMessage, Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return false;
                                }
                            }

                            else if (1 == cmbDetailDeviceConstant.IntValue)
                            {
                                // With a project, GetLabelInfo looks up the label's data type,
                                // which must equal the selected type exactly. For example, a DInt
                                // label compared while the combo shows Word is rejected.
                                if (DataManager.GetInstance().GXW3ProjectConnected)
                                {
                                    string labelName = string.Empty;
                                    DataType dataType = DataType.None;
                                    int arrayDataNum = 0;
                                    DataManager.GetInstance().GetLabelInfo(txtDetailDeviceCondition.Text, ref labelName, ref dataType, ref arrayDataNum);

                                    if ((DataType)((sbyte)cmbDetailDeviceDataType.IntValue) != dataType)
                                    {
                                        MessageBox.Show(Properties.Resources.DataTypeNotMatchMessage, Properties.Resources.MessageBoxCaption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Without a project an empty value is rejected. Otherwise only
                                    // the stored label value with the stored Label kind is
                                    // accepted, as for the specified label.
                                    if (string.IsNullOrEmpty(txtDetailDeviceCondition.StringValue))
                                    {
                                        MessageBox.Show(String.Format(Properties.Resources.LoggingControlErrMsgEmpty, Properties.Resources.LoggingControlTabNameInterval),
                                                        Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        return false;
                                    }

                                    // Any change of kind or text from the stored values gives the
                                    // message that a project must be loaded.
                                    if ((DataConstant.Label != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DataConstant) ||
                                        (txtDetailDeviceCondition.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue))
                                    {
                                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (rdoLoggingIntervalTypeProgram.BoolValue)
            {
                // The program-name box is validated with its own program-name error message. It
                // has no further range or consistency check.
                if (txtDetailStepProgramName.Enabled)
                {
                    // 入力チェック
                    if (!txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.NG, Properties.Resources.IntervalProgramNameError_RCPU, GuiIconIdType.NG, "", GuiIconIdType.NG))
                    {
                        txtDetailStepProgramName.RollbackText();
                        txtDetailStepProgramName.Focus();
                        return false;
                    }
                }
            }
            // Reached when every check of the selected type passed, or when the always or network
            // type is selected.
            return true;
        }
        #endregion

        #region ユーザーイベント

        #region 定時
        /// <summary>
        /// 画面を再描画します。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        private void RedrawControls(object sender)
        {
            // Each part is redrawn with its own radio button's state. The detail part is redrawn
            // by one of two methods, chosen by the sender.
            RedrawControlAlways(rdoLoggingIntervalTypeAlways.Checked);
            RedrawControlTime(rdoLoggingIntervalTypeTime.Checked);
            // A null sender (the first pass from EnterPage) and a change of the data-type combo
            // both go to RedrawDetailDeviceDataType. That method re-checks the condition value for
            // the new type instead of redrawing the detail part.
            if (sender == null || sender == cmbDetailDeviceDataType)
            {
                // 初期表示時とデータ型変更時は、データ型に応じた再描画を行う
                RedrawDetailDeviceDataType();
            }
            else
            {
                RedrawControlDetail(rdoLoggingIntervalTypeDetail.Checked);
            }
            RedrawControlNetwork(rdoLoggingIntervalTypeNetwork.Checked);
            RedrawControlProgram(rdoLoggingIntervalTypeProgram.Checked);
        }

        /// <summary>
        /// rdoLoggingIntervalTypeAlways_チェック状態が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void rdoLoggingIntervalTypeAlways_CheckedChanged(object sender, EventArgs e)
        {
            // Every radio handler redraws the whole page, because checking one button unchecks
            // another. The dirty flag is set only for user changes, not while EnterPage loads.
            RedrawControls(sender);
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// rdoLoggingIntervalTypeTime_チェック状態が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void rdoLoggingIntervalTypeTime_CheckedChanged(object sender, EventArgs e)
        {
            RedrawControls(sender);

            // [bug23730] 定時を選択したら紐づいているコントロールにフォーカスを移動する
            if (rdoLoggingIntervalTypeTime.Checked)
            {
                // When the time radio becomes checked, focus moves onto it, so the next Tab
                // reaches its value box.
                rdoLoggingIntervalTypeTime.Focus();
            }

            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// rdoLoggingIntervalTypeDetail_チェック状態が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void rdoLoggingIntervalTypeDetail_CheckedChanged(object sender, EventArgs e)
        {
            RedrawControls(sender);
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 定時の入力に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnabled">使用可能フラグ</param>
        private void RedrawControlAlways(bool isEnabled)
        {
            if (isEnabled)
            {
                // Checking the always radio also moves focus to it. Nothing else depends on this
                // type.
                rdoLoggingIntervalTypeAlways.Focus();
            }
        }

        /// <summary>
        /// 定時-時間指定の入力に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnabled">使用可能フラグ</param>
        private void RedrawControlTime(bool isEnabled)
        {
            // When the time type is switched off, a value outside 1 to 86400 is reset to 1, so the
            // disabled box never keeps an out-of-range value. The bound is the same for both
            // units: 0 or 90000 becomes 1, while 500 stays.
            if (!isEnabled)
            {
                int timeVal = txtLoggingIntervalTypeTime.IntValue;
                if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    if ((timeVal < 1) || (timeVal > 86400))
                    {
                        txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                else
                {
                    if ((timeVal < 1) || (timeVal > 86400))
                    {
                        txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
            }

            // The value box and the unit combo follow the radio button.
            txtLoggingIntervalTypeTime.Enabled = isEnabled;
            cmbLoggingIntervalTypeTime.Enabled = isEnabled;
        }

        /// <summary>
        /// 定時-条件式デバイス の入力に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnabled">使用可能フラグ</param>
        private void RedrawControlDetail(bool isEnabled)
        {
            // Nothing is redrawn when no setting exists at this index.
            if (DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }
            cmbDetailSelectSpecify.Enabled = isEnabled;

            // While enabled, the current combo selection decides between device and label. While
            // disabled, the last accepted choice in DetailSpecifyBackup is used, so the hidden
            // part is greyed out for the kind that was last in force.
            DetailSpecify detailSpecify = (cmbDetailSelectSpecify.Enabled) ?
                (DetailSpecify)cmbDetailSelectSpecify.SelectedIndex : (DetailSpecify)DetailSpecifyBackup;

            switch (detailSpecify)
            {
                case DetailSpecify.DeviceName:
                    // The validity flag is refreshed first, because RedrawControlDetailDevice and
                    // RedrawControlDetailLabel decide what to enable from it.
                    isValidDeviceName = IsValidDeviceName(txtDetailDeviceName.StringValue);
                    RedrawControlDetailDevice(cmbDetailSelectSpecify.Enabled);
                    break;
                case DetailSpecify.LabelName:
                    isValidLabelName = IsValidLabelName(txtDetailLabelName.StringValue);
                    RedrawControlDetailLabel(cmbDetailSelectSpecify.Enabled);
                    break;
            }
        }

        /// <summary>
        /// 指定-デバイスに応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnabled">使用可能フラグ</param>
        private void RedrawControlDetailDevice(bool isEnabled)
        {
            // フォーカスが移動した時、チェック
            if (!isEnabled)
            {
                // textBoxの変更
                string val;
                // When the detail part is switched off, the condition value is normalized by
                // ConvertConditionValue or replaced by the default for the current constant kind.
                // An invalid device name is cleared, so the greyed-out controls hold only values
                // that would pass.
                if (ConvertConditionValue(out val))
                {
                    txtDetailDeviceCondition.StringValue = val;
                }
                else
                {
                    txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                }

                // A valid name is upper-cased with DataManager.ToUpperDevice. An invalid one is
                // emptied and its flag cleared.
                if (!IsValidDeviceName(txtDetailDeviceName.StringValue))
                {
                    txtDetailDeviceName.StringValue = "";
                    isValidDeviceName = false;
                }
                else
                {
                    // 大文字変更
                    txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(txtDetailDeviceName.StringValue);
                }
            }
            // 使用可能にする
            txtDetailDeviceName.Enabled = isEnabled;

            // データタイプ
            if (isValidDeviceName && txtDetailDeviceName.StringValue != "")
            {
                // The data type, condition and constant combos are enabled only when the device
                // name is valid and non-empty. Otherwise the final else branch greys them all out.
                cmbDetailDeviceDataType.Enabled = isEnabled;
                cmbDetailDeviceCondition.Enabled = isEnabled;
                cmbDetailDeviceConstant.Enabled = isEnabled;
                cmbDetailDeviceDataType.IsEscape = !isEnabled;

                // Word and DWord devices compare against a value, while bit devices have only edge
                // conditions. So only word-kind devices enable the value box and the constant
                // combo.
                DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);

                if (deviceType == DeviceType.Word || deviceType == DeviceType.DWord)
                {
                    // gray out condition
                    if (isEnabled && cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        // Grayout devicecondition if validDevicename. just restore its original value.
                        string val;
                        // For the Changing condition the value is not used. The box is normalized
                        // as above, then disabled together with the constant combo.
                        if (ConvertConditionValue(out val))
                        {
                            txtDetailDeviceCondition.StringValue = val;
                        }
                        else
                        {
                            txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                        }

                        txtDetailDeviceCondition.Enabled = false;
                        cmbDetailDeviceConstant.Enabled = false;
                    }
                    else
                    {
                        // Any other word condition needs a value, so both controls follow
                        // isEnabled. An empty box gets the default: "0" for decimal and hex
                        // constants, empty for device and label.
                        txtDetailDeviceCondition.Enabled = isEnabled;
                        // Enableを戻すだけ。
                        cmbDetailDeviceConstant.Enabled = isEnabled;

                        // Restore Its Original Value
                        if (txtDetailDeviceCondition.StringValue == "")
                        {
                            txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                        }
                    }
                }
                else
                {
                    // A bit device never takes a comparison value.
                    cmbDetailDeviceConstant.Enabled = false;
                    txtDetailDeviceCondition.Enabled = false;
                }
                if (isEnabled)
                {
                    #region 使用可能なデータタイプ
                    // Remembers the device name whose data types are offered below.
                    devBk = txtDetailDeviceName.StringValue;

                    // The data types come from the device itself. String, Raw and Time are removed
                    // so they cannot be chosen for the condition. SortedList.Remove ignores an
                    // absent key.
                    SortedList<int, string> tmpDataMap = DataManager.GetDataTypeMap(txtDetailDeviceName.StringValue);
                    tmpDataMap.Remove((int)DataType.String);
                    tmpDataMap.Remove((int)DataType.Raw);
                    tmpDataMap.Remove((int)DataType.Time);

                    cmbDetailDeviceDataType.DataMap = tmpDataMap;
                    // Kept so that cmbDetailSelectSpecify_SelectedIndexChanged can restore this
                    // list when the user switches back from label to device.
                    SpecifyDeviceDataTypeMapBackup = tmpDataMap;
                    #endregion 使用可能なデータタイプ

                    #region 選択デバイスタイプの設定
                    // The previous type is captured before it may be overwritten.
                    // DetailWordDataTypeBackup then takes the current selection only when it is
                    // not None, not Bit and not a timer or counter device, so a bit or fixed type
                    // never becomes the remembered type.
                    int backup = DetailWordDataTypeBackup;
                    bool isTimeCounter = DataManager.GetTimeCounterType(txtDetailDeviceName.StringValue);
                    if (cmbDetailDeviceDataType.IntValue != (int)DataType.None &&
                        cmbDetailDeviceDataType.IntValue != (int)DataType.Bit &&
                        !isTimeCounter)
                    {
                        DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
                    }

                    // A timer or counter device fixes the type to Word or DWord and disables the
                    // combo. DataChanged is detached during the assignment so the new value does
                    // not re-enter RedrawControls, then attached again.
                    if (isTimeCounter)
                    {
                        cmbDetailDeviceDataType.IsEscape = false;
                        cmbDetailDeviceDataType.Enabled = false;
                        cmbDetailDeviceDataType.SelectedIndexChanged -= new System.EventHandler(DataChanged);
                        if (deviceType == DeviceType.Word)
                        {
                            cmbDetailDeviceDataType.IntValue = (int)DataType.Word;
                        }
                        else
                        {
                            cmbDetailDeviceDataType.IntValue = (int)DataType.DWord;
                        }
                        cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(DataChanged);
                    }
                    else
                    {
                        // Otherwise the remembered type is restored if the new device supports it.
                        // If not, the first key of the sorted list is chosen: a backup key missing
                        // from a two-entry list gives the smaller of the two keys. An empty list
                        // leaves the selection as it is.
                        cmbDetailDeviceDataType.IsEscape = true;

                        // 使用可能なデータ型に含まれるかどうか。
                        if (tmpDataMap.ContainsKey(backup))
                        {
                            cmbDetailDeviceDataType.IntValue = backup;
                        }
                        else if (tmpDataMap.Keys.Count > 0)
                        {
                            cmbDetailDeviceDataType.IntValue = tmpDataMap.Keys[0];
                        }
                    }
                    #endregion 選択デバイスタイプの設定

                    // 比較デバイスの最大文字数を設定
                    if (deviceType == DeviceType.Word || deviceType == DeviceType.DWord)
                    {
                        // The value box length follows the constant kind and data type, for
                        // example 4 for a hex Word. It is not changed while Changing is selected.
                        if (ConditionalExpression2.Changing != (ConditionalExpression2)cmbDetailDeviceCondition.IntValue)
                        {
                            txtDetailDeviceCondition.MaxLength = GetLength(
                                    (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                                    (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                // Saved so that the device data type comes back when the user switches from label
                // back to device.
                SpecifyDeviceDataTypeBackup = cmbDetailDeviceDataType.IntValue;
            }
            else//gray out
            {
                // データタイプ
                cmbDetailDeviceDataType.Enabled = false;
                // 初期化を行った結果、選択部分が増えてしまうのを阻止する
                cmbDetailDeviceDataType.SelectedIndex = -1;
                // With no valid device, the data type shows no selection and every condition
                // control is disabled.
                cmbDetailDeviceDataType.IsEscape = true;

                // デバイスコンスタント、条件式の設定
                cmbDetailDeviceCondition.Enabled = false;
                txtDetailDeviceCondition.Enabled = false;
                cmbDetailDeviceConstant.Enabled = false;
            }
        }

        /// <summary>
        /// 指定-ラベル に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnabled">使用可能フラグ</param>
        private void RedrawControlDetailLabel(bool isEnabled)
        {
            // Without a connected project the label cannot be looked up, so the data type and
            // condition controls are driven only by the stored setting. With a project, the else
            // branch looks the label up instead.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                // labelデータタイプ
                if (isEnabled)
                {
                    // A label's data type is fixed by the label, so the combo stays disabled even
                    // while the label box is enabled.
                    txtDetailLabelName.Enabled = true;
                    cmbDetailDeviceDataType.IsEscape = false;
                    cmbDetailDeviceDataType.Enabled = false;
                    if (string.IsNullOrEmpty(txtDetailLabelName.Text) == false)
                    {
                        DataManager dataManager = DataManager.GetInstance();
                        int settingIndex = _settingControl.SettingIndex;
                        LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
                        // Only the stored label, whose text equals StrLabelName, gets its
                        // condition controls. Any other text leaves them disabled with no data
                        // type shown.
                        if (txtDetailLabelName.Text == loggingIntervalData.StrLabelName)
                        {
                            cmbDetailDeviceCondition.Enabled = true;

                            // If the combo's list lacks the stored type, it is replaced by a
                            // one-entry list for that type, which is also kept as
                            // SpecifyLabelDataTypeMapBackup.
                            if (!cmbDetailDeviceDataType.IsDataMapContainsKey((sbyte)loggingIntervalData.DataType))
                            {
                                SortedList<int, string> datamap = GetLabelDataTypeMap(loggingIntervalData.DataType);
                                cmbDetailDeviceDataType.DataMap = datamap;
                                SpecifyLabelDataTypeMapBackup = datamap;
                            }

                            cmbDetailDeviceDataType.IntValue = (sbyte)loggingIntervalData.DataType;
                            SpecifyLabelDataTypeBackup = (sbyte)loggingIntervalData.DataType;

                            DeviceType deviceType = DataManager.GetDeviceTypeFromDataType((DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                            // REAL and DREAL are treated as DWord here, so they get the word
                            // conditions and a comparison value.
                            if (DataType.REAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue || DataType.DREAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue)
                            {
                                deviceType = DeviceType.DWord;
                            }

                            if (deviceType == DeviceType.Word || deviceType == DeviceType.DWord)
                            {
                                // gray out cond
                                if (cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                                {
                                    txtDetailDeviceCondition.Enabled = false;
                                    cmbDetailDeviceConstant.Enabled = false;
                                    // For Changing, the value box and constant combo stay
                                    // disabled. This is the last step of the method, so returning
                                    // here changes nothing else.
                                    return;
                                }
                                else
                                {
                                    txtDetailDeviceCondition.Enabled = true;
                                    // Enableを戻すだけ。
                                    cmbDetailDeviceConstant.Enabled = true;
                                }
                            }
                            else
                            {
                                txtDetailDeviceCondition.Enabled = false;
                                cmbDetailDeviceConstant.Enabled = false;
                            }
                        }
                        else
                        {
                            cmbDetailDeviceCondition.Enabled = false;
                            txtDetailDeviceCondition.Enabled = false;
                            cmbDetailDeviceConstant.Enabled = false;

                            // SelectedIndex is set to -1, showing no type, only when the list has
                            // items.
                            if (cmbDetailDeviceDataType.Items.Count > 0)
                            {
                                cmbDetailDeviceDataType.SelectedIndex = -1;
                            }
                        }
                    }
                    else
                    {
                        cmbDetailDeviceCondition.Enabled = false;
                        txtDetailDeviceCondition.Enabled = false;
                        cmbDetailDeviceConstant.Enabled = false;
                        if (cmbDetailDeviceDataType.Items.Count > 0)
                        {
                            cmbDetailDeviceDataType.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // gray out lable data type
                    txtDetailLabelName.Enabled = isEnabled;
                    // With the detail part switched off, the label box, data type and condition
                    // controls are all greyed out and no type is shown.
                    cmbDetailDeviceDataType.IsEscape = true;
                    cmbDetailDeviceDataType.Enabled = false;
                    if (cmbDetailDeviceDataType.Items.Count > 0)
                    {
                        cmbDetailDeviceDataType.SelectedIndex = -1;
                    }

                    // デバイスコンスタント、条件式の設定
                    cmbDetailDeviceCondition.Enabled = false;
                    txtDetailDeviceCondition.Enabled = false;
                    cmbDetailDeviceConstant.Enabled = false;
                }
            }
            else
            {
                // フォーカスが移動した時、チェック
                if (!isEnabled)
                {
                    // When switched off with a project, the condition value is normalized or
                    // defaulted and a label that no longer resolves is cleared, as in the device
                    // case.
                    cmbDetailDeviceDataType.IsEscape = true;
                    // textBoxの変更
                    string val;
                    if (ConvertConditionValue(out val))
                    {
                        txtDetailDeviceCondition.StringValue = val;
                    }
                    else
                    {
                        txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                    }

                    if (!IsValidLabelName(txtDetailLabelName.StringValue))
                    {
                        txtDetailLabelName.StringValue = "";
                        isValidLabelName = false;
                    }
                }
                else
                {
                    // IsEscape is set opposite to the switched-off case above, as in the device
                    // redraw.
                    cmbDetailDeviceDataType.IsEscape = false;
                }
                // The label box follows isEnabled in the project-connected case; the data type
                // combo stays disabled either way.
                txtDetailLabelName.Enabled = isEnabled;

                // データタイプ追加
                if (isValidLabelName && txtDetailLabelName.StringValue != "")
                {
                    // A valid non-empty label enables the condition combo. The data-type combo
                    // stays disabled because the label's own type is used.
                    cmbDetailDeviceCondition.Enabled = isEnabled;
                    cmbDetailDeviceDataType.Enabled = false; //ラベルの場合はラベルの型に固定する。

                    string assignmentDevice = string.Empty;
                    DataType formerDataType = DataType.None;
                    int arrayDataNum = 0;
                    // While EnterPage loads, the assigned device and type come from the stored
                    // setting. After a user edit they are looked up with GetLabelInfo, so the
                    // stored values are shown until the label text changes.
                    if (_isNowRefreshing)
                    {
                        LoggingIntervalData intv = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData;
                        assignmentDevice = intv.StrExpressionDevice;
                        formerDataType = intv.DataType;
                    }
                    else
                    {
                        // GetLabelInfo fills the assigned device and the label's data type through
                        // its ref parameters. The array element count is read but not used here.
                        DataManager.GetInstance().GetLabelInfo(txtDetailLabelName.StringValue, ref assignmentDevice, ref formerDataType, ref arrayDataNum);
                    }
                    DeviceType devtype = DataManager.GetDeviceTypeFromDataType(formerDataType);
                    if (DataType.REAL == formerDataType ||
                        DataType.DREAL == formerDataType)
                    {
                        devtype = DeviceType.DWord;
                    }
                    // Kept so that SetSettingDataToDataManager writes it as StrExpressionDevice
                    // when the label kind is saved.
                    _strAssignmentDevice = assignmentDevice;

                    // The same word-versus-bit rules as in the device case, with REAL and DREAL
                    // counted as DWord above.
                    if (devtype == DeviceType.Word || devtype == DeviceType.DWord)
                    {
                        // 条件式デバイス
                        // gray out cond
                        if (isEnabled && cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                        {
                            // Grayout devicecondition if validDevicename. just restore its original value.
                            string val;
                            if (ConvertConditionValue(out val))
                            {
                                txtDetailDeviceCondition.StringValue = val;
                            }
                            else
                            {
                                txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                            }

                            txtDetailDeviceCondition.Enabled = false;
                            cmbDetailDeviceConstant.Enabled = false;
                        }
                        else
                        {
                            txtDetailDeviceCondition.Enabled = isEnabled;
                            // Enableを戻すだけ。
                            cmbDetailDeviceConstant.Enabled = isEnabled;

                            // Restore Its Original Value
                            if (txtDetailDeviceCondition.StringValue == "")
                            {
                                txtDetailDeviceCondition.StringValue = GetDefaultCondition();
                            }
                        }
                    }
                    else
                    {
                        cmbDetailDeviceConstant.Enabled = false;
                        txtDetailDeviceCondition.Enabled = false;
                    }

                    // labelデータタイプ形式へ
                    if (!cmbDetailDeviceDataType.IsDataMapContainsKey((sbyte)formerDataType))
                    {
                        // The combo then shows exactly the label's type, replacing the list if
                        // needed. The type is kept for switching back from device mode.
                        SortedList<int, string> datamap = GetLabelDataTypeMap(formerDataType);
                        cmbDetailDeviceDataType.DataMap = datamap;
                        SpecifyLabelDataTypeMapBackup = datamap;
                    }
                    cmbDetailDeviceDataType.IntValue = (sbyte)formerDataType;
                    SpecifyLabelDataTypeBackup = (sbyte)formerDataType;

                    //比較デバイスの最大文字数を設定
                    if (devtype == DeviceType.Word || devtype == DeviceType.DWord)
                    {
                        //gray out
                        if (cmbDetailDeviceCondition.IntValue != (int)ConditionalExpression2.Changing)
                        {
                            // The value box length is set from the constant kind and the label's
                            // type, unless Changing is selected.
                            txtDetailDeviceCondition.MaxLength = GetLength(
                                (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                                (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else//gray out
                {
                    // With no valid label, no type is shown and every condition control is
                    // disabled.
                    cmbDetailDeviceDataType.Enabled = false;
                    // 初期化を行った結果、選択部分が増えてしまうのを阻止する
                    cmbDetailDeviceDataType.SelectedIndex = -1;

                    cmbDetailDeviceCondition.Enabled = false;
                    txtDetailDeviceCondition.Enabled = false;
                    cmbDetailDeviceConstant.Enabled = false;
                }
            }
        }

        /// <summary>
        /// ネットワークの周期着数同期設定に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnable">使用可能フラグ</param>
        private void RedrawControlNetwork(bool isEnable)
        {
            // The network cycle combo follows its radio button.
            cmbLoggingIntervalTypeNetwork.Enabled = isEnable;
        }

        /// <summary>
        /// プログラムの実行後設定に応じて、画面を再描画します。
        /// </summary>
        /// <param name="isEnable">使用可能フラグ</param>
        private void RedrawControlProgram(bool isEnable)
        {
            // The program name box follows its radio button.
            txtDetailStepProgramName.Enabled = isEnable;
        }

        /// <summary>
        /// ステップ名称の入力チェック処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void txtDetailStepProgramName_Validating(object sender, CancelEventArgs e)
        {
            // The page change is allowed by default. Only a failed check below sets the flag to
            // false.
            _bleavePage = true;

            // When focus moves to one of the four other interval radio buttons, validation is
            // skipped unless the move is Shift+Tab. GetKeyState sets the 0x8000 bit while a key is
            // down.
            if (this.ActiveControl == rdoLoggingIntervalTypeAlways ||
                this.ActiveControl == rdoLoggingIntervalTypeTime ||
                this.ActiveControl == rdoLoggingIntervalTypeDetail ||
                this.ActiveControl == rdoLoggingIntervalTypeNetwork)
            {
                //Button時
                if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0)
                {
                    //Button時のSHIFT_TAB
                    if ((0x00008000 & GetKeyState((int)Keys.Tab)) == 0)
                    {
                        // A Shift press without Tab, such as a Shift-click, and any move without
                        // Shift both leave without checking.
                        return;
                    }
                }
                else
                {
                    //Button時マウス,または非SHIFT_TAB
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtDetailStepProgramName)) //Enterキー使用時
            {
                // When Enter moved focus to the parent's cancel button, nothing is checked, so a
                // bad value does not block cancelling.
                return;
            }

            // Nothing is checked while the parent BaseForm reports IsChangeForm.
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // Shift+Tab out of the program box validates it. On failure, the focus move is
            // cancelled.
            if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0 &&//button時
                (0x00008000 & GetKeyState((int)Keys.Tab)) == 0x00008000 &&//tabも押されてる。
                sender == this.txtDetailStepProgramName)
            {
                _bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.NG,
                               Properties.Resources.IntervalProgramNameError_RCPU,
                               GuiIconIdType.NG, "", GuiIconIdType.NG);

                if (!_bleavePage)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Moving to any destination other than the four radio buttons also validates the
            // program name, with the same message and cancellation.
            if (this.ActiveControl != rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != rdoLoggingIntervalTypeTime &&
                this.ActiveControl != rdoLoggingIntervalTypeDetail &&
                this.ActiveControl != rdoLoggingIntervalTypeNetwork &&
                sender == this.txtDetailStepProgramName)
            {
                    _bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.NG, Properties.Resources.IntervalProgramNameError_RCPU,
                                     GuiIconIdType.NG, "", GuiIconIdType.NG);
                if (!_bleavePage)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion 定時


        /// <summary>
        /// メニューの「ラベル/デバイス置換え」で使用するデータです。
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Writes the controls into the setting first, so the menu's device/label replacement
            // works on the values currently shown.
            SetSettingDataToDataManager();
        }

        /// <summary>
        /// メニューの「再描画」です。
        /// </summary>
        public override void MenuRedraw()
        {
            // Reloads the controls from the setting. It does not call RedrawControls, so enabled
            // states stay as they were.
            SetSettingDataToScreen();
        }

        /// <summary>
        /// 画面表示に、環境情報の保存データをセットします。
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // Loads every control from the stored setting and refreshes the matching backup fields
            // that later validation failures restore from.
            DataManager dataMng = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;
            LoggingIntervalData loggingIntervalData = dataMng.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            // ラジオボタンの設定
            rdoLoggingIntervalTypeAlways.BoolValue = loggingIntervalData.BContinuous;
            rdoLoggingIntervalTypeTime.BoolValue = loggingIntervalData.BTimeDesignation;
            rdoLoggingIntervalTypeDetail.BoolValue = loggingIntervalData.BDetailedSetting;
            rdoLoggingIntervalTypeNetwork.BoolValue = loggingIntervalData.BNetworkComCycleSync;
            rdoLoggingIntervalTypeProgram.BoolValue = loggingIntervalData.BAfterProgramExe;

            // 定時の時間指定
            SortedList<int, string> tmp = new SortedList<int, string>();
            // The unit combo keys 1 and 2 equal the TimeUnitType values Second and MilliSecond, so
            // IntValue can be compared with the enum directly.
            tmp.Add(1, Properties.Resources.TimeUnitTypeSecond);
            tmp.Add(2, Properties.Resources.TimeUnitTypeMilliSecond_M2GCPU);
            cmbLoggingIntervalTypeTime.DataMap = tmp;
            // ビューに記憶した時間
            if (LoggingIntervalType.MilliSecond == loggingIntervalData.LoggingIntervalType)
            {
                // The stored unit decides which field is shown: IMilliSecond for the millisecond
                // type, ISecond otherwise.
                txtLoggingIntervalTypeTime.IntValue = loggingIntervalData.IMilliSecond;
                cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.MilliSecond;
            }
            else
            {
                txtLoggingIntervalTypeTime.IntValue = loggingIntervalData.ISecond;
                cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.Second;
            }
            // The loaded time and unit are the starting point that CheckLoggingIntervalTime
            // restores after a range error.
            IntervalTimeValueBackup = txtLoggingIntervalTypeTime.IntValue;
            IntervalTimeTypeBackup = cmbLoggingIntervalTypeTime.IntValue;

            // 定周期の詳細設定 指定
            SortedList<int, string> tmpSpecifyType = new SortedList<int, string>();
            tmpSpecifyType.Add((int)DetailSpecify.DeviceName, Properties.Resources.LoggingIntervalDetailSpecifyDevice);
            tmpSpecifyType.Add((int)DetailSpecify.LabelName, Properties.Resources.LoggingIntervalDetailSpecifyLabel);
            cmbDetailSelectSpecify.DataMap = tmpSpecifyType;

            // The specify combo is keyed by DetailSpecify values. The selection also becomes the
            // first value of DetailSpecifyBackup.
            cmbDetailSelectSpecify.IntValue = (int)loggingIntervalData.DetailSpecify;
            DetailSpecifyBackup = cmbDetailSelectSpecify.IntValue;

            // None stays in force when the stored specify kind is neither device nor label, which
            // leads to an empty condition list below.
            DeviceType detailDeviceType = DeviceType.None;
            switch (loggingIntervalData.DetailSpecify)
            {
                case DetailSpecify.DeviceName:
                    // Device kind: the device box is shown and the label box hidden and emptied.
                    // The device box is cleared before the stored name is set.
                    txtDetailDeviceName.Visible = true;
                    txtDetailLabelName.Visible = false;
                    // クリア
                    txtDetailLabelName.Text = string.Empty;
                    txtDetailLabelName.StringValue = string.Empty;
                    txtDetailDeviceName.Text = string.Empty;
                    // 再設定
                    txtDetailDeviceName.StringValue = loggingIntervalData.StrExpressionDevice;
                    // The stored data type is selected from whatever list the combo holds at this
                    // point. RedrawControlDetailDevice later rebuilds the list from the device.
                    cmbDetailDeviceDataType.IntValue = (sbyte)loggingIntervalData.DataType;
                    // BackUp
                    isValidDeviceName = IsValidDeviceName(txtDetailDeviceName.StringValue);
                    if (isValidDeviceName)
                    {
                        // DeviceNameBackup is updated only when the stored name is valid.
                        DeviceNameBackup = txtDetailDeviceName.StringValue;
                    }

                    // The device type of the stored name decides which condition list is built
                    // below.
                    detailDeviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                    break;
                //----------------------------------------------------------------
                case DetailSpecify.LabelName:
                    // Label kind: the label box is shown and the device box hidden and emptied.
                    // The stored assigned device goes to _strAssignmentDevice so it is saved back
                    // unchanged.
                    txtDetailDeviceName.Visible = false;
                    txtDetailLabelName.Visible = true;
                    // クリア
                    txtDetailDeviceName.Text = string.Empty;
                    txtDetailDeviceName.StringValue = string.Empty;
                    // 再設定
                    txtDetailLabelName.Text = string.Empty;
                    txtDetailLabelName.StringValue = loggingIntervalData.StrLabelName;
                    _strAssignmentDevice = loggingIntervalData.StrExpressionDevice;
                    SortedList<int, string> tmpDataType = new SortedList<int, string>();

                    // The data-type combo offers only the label's stored type. A type outside
                    // these seven leaves the list empty.
                    switch (loggingIntervalData.DataType)
                    {
                        case DataType.Bit:
                            tmpDataType.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                            break;
                        case DataType.Word:
                            tmpDataType.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                            break;
                        case DataType.DWord:
                            tmpDataType.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            break;
                        case DataType.Int:
                            tmpDataType.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                            break;
                        case DataType.DInt:
                            tmpDataType.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            break;
                        case DataType.REAL:
                            tmpDataType.Add((int)DataType.REAL, Properties.Resources.DataTypeRealText);
                            break;
                        case DataType.DREAL:
                            tmpDataType.Add((int)DataType.DREAL, Properties.Resources.DataTypeDRealText);
                            break;
                    }
                    cmbDetailDeviceDataType.DataMap = tmpDataType;
                    cmbDetailDeviceDataType.IntValue = (sbyte)loggingIntervalData.DataType;
                    // The combo is disabled because the label fixes its type.
                    cmbDetailDeviceDataType.IsEscape = false;
                    cmbDetailDeviceDataType.Enabled = false;
                    // BackUp
                    isValidLabelName = IsValidLabelName(txtDetailLabelName.StringValue);
                    // DeviceNameBackup receives the label name here, so it holds whichever of the
                    // two names was loaded last.
                    if (isValidLabelName)
                    {
                        DeviceNameBackup = txtDetailLabelName.StringValue;
                    }

                    // 条件式の選択肢はラベルのデータ型に依存する
                    detailDeviceType = DataManager.GetDeviceTypeFromDataType(loggingIntervalData.DataType);
                    // REAL and DREAL labels use the DWord condition list.
                    if (DataType.REAL == loggingIntervalData.DataType ||
                        DataType.DREAL == loggingIntervalData.DataType)
                    {
                        detailDeviceType = DeviceType.DWord;
                    }
                    break;
            }

            // 定周期の詳細設定 デバイスもしくはラベルの条件式
            SortedList<int, string> tmpConditionalExpression = new SortedList<int, string>();
            // Bit gives the two edge conditions, and Word or DWord the seven word conditions. Any
            // other device type gives an empty list.
            if (detailDeviceType == DeviceType.Bit)
            {
                tmpConditionalExpression.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                tmpConditionalExpression.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);
            }
            else if (detailDeviceType == DeviceType.Word || detailDeviceType == DeviceType.DWord)
            {
                tmpConditionalExpression.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual);
                tmpConditionalExpression.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                tmpConditionalExpression.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                tmpConditionalExpression.Add((int)ConditionalExpression2.GreaterThanOrEqaul, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                tmpConditionalExpression.Add((int)ConditionalExpression2.GreaterThan, Properties.Resources.ConditionalExpressionGreaterThan);
                tmpConditionalExpression.Add((int)ConditionalExpression2.LessThanOrEqaul, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                tmpConditionalExpression.Add((int)ConditionalExpression2.LessThan, Properties.Resources.ConditionalExpressionLessThan);
            }
            cmbDetailDeviceCondition.DataMap = tmpConditionalExpression;
            // The stored condition is selected after the list is set, so its key is found when it
            // belongs to the kind shown.
            cmbDetailDeviceCondition.IntValue = (int)loggingIntervalData.ConditionalExpression2;

            // 定周期の詳細設定 デバイスコンスタント選択
            SortedList<int, string> tmpDeviceConstant = new SortedList<int, string>();
            // All four constant kinds are always offered. The stored kind is selected and kept as
            // DeviceConstantBackup.
            tmpDeviceConstant.Add((int)DataConstant.DeviceNum, Properties.Resources.DataConstantDeviceName);
            tmpDeviceConstant.Add((int)DataConstant.Label, Properties.Resources.DataConstantLabelName);
            tmpDeviceConstant.Add((int)DataConstant.ConstantDec, Properties.Resources.DataConstantConstantDec);
            tmpDeviceConstant.Add((int)DataConstant.ConstantHex, Properties.Resources.DataConstantConstantHex);
            cmbDetailDeviceConstant.DataMap = tmpDeviceConstant;
            cmbDetailDeviceConstant.IntValue = (int)loggingIntervalData.DataConstant;
            // DeviceConstantBackup is the kind that CheckDeviceCondition restores when a later
            // value is rejected.
            DeviceConstantBackup = cmbDetailDeviceConstant.IntValue;

            // DataTypeによる対応
            txtDetailDeviceCondition.MaxLength = GetLength(
                (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

            // The value box's length, alignment and IME mode are all derived from the selected
            // constant kind and data type.
            txtDetailDeviceCondition.TextAlign = GetTextAlign();
            txtDetailDeviceCondition.ImeMode = GetImeMode();

            // デバイス・ラベル指定で0が保存されている場合は空欄を表示
            if (loggingIntervalData.DataConstant == DataConstant.DeviceNum ||
                loggingIntervalData.DataConstant == DataConstant.Label)
            {
                if (loggingIntervalData.StrConditionValue == "0")
                {
                    txtDetailDeviceCondition.StringValue = "";
                }
                else
                {
                    txtDetailDeviceCondition.StringValue = loggingIntervalData.StrConditionValue;
                }
            }
            else
            {
                txtDetailDeviceCondition.StringValue = loggingIntervalData.StrConditionValue;
            }

            // Stores the value now shown in the backup slot of the current constant kind.
            SetConditionBackup();

            // 比較デバイスへの代入デバイス
            _strCompAssignmentDevice = loggingIntervalData.StrConditionAssignmentDevice;

            // ネットワークの周期着数同期設定
            SortedList<int, string> tmpNetworkComCycleSyncList = new SortedList<int, string>();
            // The network list keys are the NetworkInterval values 0 to 2. The selection is cast
            // from the stored NetworkComCycleSync and kept as NetworkBackup.
            tmpNetworkComCycleSyncList.Add((int)NetworkInterval.BasicSynchro, Properties.Resources.NetworkIntervalBasicSynchro);
            tmpNetworkComCycleSyncList.Add((int)NetworkInterval.MediumSpeedSynchro, Properties.Resources.NetworkIntervalMediumSpeedSynchro);
            tmpNetworkComCycleSyncList.Add((int)NetworkInterval.LowSpeedSynchro, Properties.Resources.NetworkIntervalLowSpeedSynchro);
            cmbLoggingIntervalTypeNetwork.DataMap = tmpNetworkComCycleSyncList;
            cmbLoggingIntervalTypeNetwork.IntValue = (int)loggingIntervalData.NetworkComCycleSync;
            // NetworkBackup records the loaded network choice.
            NetworkBackup = cmbLoggingIntervalTypeNetwork.IntValue;

            // プログラムの実行後設定 スキャンプログラム
            txtDetailStepProgramName.StringValue = loggingIntervalData.StrProgram;
        }

        /// <summary>
        /// データマネージャに設定情報を保存します。
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Writes the controls back into the same setting entry. The five radio flags are
            // copied as they are, one per interval type.
            DataManager dataMng = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;
            LoggingIntervalData loggingIntervalData = dataMng.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            loggingIntervalData.BContinuous = rdoLoggingIntervalTypeAlways.BoolValue;
            loggingIntervalData.BTimeDesignation = rdoLoggingIntervalTypeTime.BoolValue;
            loggingIntervalData.BDetailedSetting = rdoLoggingIntervalTypeDetail.BoolValue;
            loggingIntervalData.BNetworkComCycleSync = rdoLoggingIntervalTypeNetwork.BoolValue;
            loggingIntervalData.BAfterProgramExe = rdoLoggingIntervalTypeProgram.BoolValue;

            // 定時の時間指定
            if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.Second)
            {
                // Both time fields are always written. With seconds, 5 gives IMilliSecond 5000 and
                // ISecond 5.
                loggingIntervalData.IMilliSecond = (txtLoggingIntervalTypeTime.IntValue * 1000);
                loggingIntervalData.ISecond = (txtLoggingIntervalTypeTime.IntValue);
                loggingIntervalData.LoggingIntervalType = LoggingIntervalType.Second;
            }
            else
            {
                loggingIntervalData.IMilliSecond = (txtLoggingIntervalTypeTime.IntValue);
                loggingIntervalData.ISecond = (txtLoggingIntervalTypeTime.IntValue / 1000);
                // With milliseconds, 1500 gives IMilliSecond 1500 and ISecond 1, because integer
                // division drops the remainder; 999 gives ISecond 0.
                loggingIntervalData.LoggingIntervalType = LoggingIntervalType.MilliSecond;
            }

            // 定時のロギング収集終了タイミング
            if (rdoLoggingIntervalTypeTime.BoolValue)
            {
                // The end-timing check box is saved only for the time type. Every other type
                // stores false.
                loggingIntervalData.BLoggingCollectionEndtiming = chkLoggingIntervalTypeTimeEnd.BoolValue;
            }
            else
            {
                loggingIntervalData.BLoggingCollectionEndtiming = false;
            }

            // Device kind saves the device name as StrExpressionDevice and clears the label. Label
            // kind saves the label and its assigned device from _strAssignmentDevice. With no
            // selection the device kind is saved, but BLoggingCollectionDevice keeps its old
            // value.
            switch (cmbDetailSelectSpecify.SelectedIndex)
            {
                case 0: //DeviceName
                    loggingIntervalData.BLoggingCollectionDevice = true;
                    loggingIntervalData.DetailSpecify = DetailSpecify.DeviceName;
                    loggingIntervalData.StrLabelName = string.Empty;
                    loggingIntervalData.StrExpressionDevice = txtDetailDeviceName.StringValue;
                    break;
                case 1: //LabelName
                    loggingIntervalData.BLoggingCollectionDevice = true;
                    loggingIntervalData.DetailSpecify = DetailSpecify.LabelName;
                    loggingIntervalData.StrLabelName = txtDetailLabelName.StringValue;
                    loggingIntervalData.StrExpressionDevice = _strAssignmentDevice;
                    break;
                default:
                    loggingIntervalData.DetailSpecify = DetailSpecify.DeviceName;
                    loggingIntervalData.StrLabelName = string.Empty;
                    loggingIntervalData.StrExpressionDevice = txtDetailDeviceName.StringValue;
                    break;
            }
            // Combo values pass through sbyte before the enum casts, so they match the sbyte-based
            // enums.
            loggingIntervalData.DataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
            loggingIntervalData.ConditionalExpression2 = (ConditionalExpression2)(int)(sbyte)cmbDetailDeviceCondition.IntValue;
            // The constant kind is stored as selected, even when the value box was disabled.
            loggingIntervalData.DataConstant = (DataConstant)(int)(sbyte)cmbDetailDeviceConstant.IntValue;

            // CardinalNumber records the radix of a constant value: Decimal, HexAdecimal, or None
            // for device and label values.
            if (DataConstant.ConstantDec == (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue)
            {
                loggingIntervalData.CardinalNumber = PointType.Decimal;
            }
            else if (DataConstant.ConstantHex == (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue)
            {
                loggingIntervalData.CardinalNumber = PointType.HexAdecimal;
            }
            else
            {
                loggingIntervalData.CardinalNumber = PointType.None;
            }
            // The condition value is saved from Text as shown, including an empty value for the
            // device or label kinds.
            loggingIntervalData.StrConditionValue = txtDetailDeviceCondition.Text;

            // 比較デバイスの代入デバイス
            loggingIntervalData.StrConditionAssignmentDevice = _strCompAssignmentDevice;

            // プログラムの実行後設定 スキャンプログラム
            loggingIntervalData.StrProgram = txtDetailStepProgramName.StringValue;

            // ネットワークの周期着数同期設定
            loggingIntervalData.NetworkComCycleSync = (NetworkComCycleSync)cmbLoggingIntervalTypeNetwork.IntValue;
        }

        /// <summary>
        /// 指定デバイスが有効かどうかチェックします。
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>判定結果 true:判定OK, false:判定NG</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // A name is valid only when it is non-empty and passes DataManager.CheckDevice. It
            // must also, upper-cased, be found by GetDeviceEnd as Bit for a bit device or as Word
            // otherwise.
            bool check = false;

            // empty
            if (!string.IsNullOrEmpty(deviceName))
            {
                // check text local etc.
                check = !DataManager.CheckDevice(deviceName, DeviceCheckMode.User).IsError;
            }

            if (check)//デバイス範囲チェック
            {
                // The range lookup works on an upper-cased copy, so the caller's text is not
                // changed.
                string text = deviceName.ToUpper();
                DataType dataType = DataType.Word;
                DeviceType deviceType = DataManager.GetDeviceType(text);
                if (deviceType == DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }
                //デバイスを取得する
                check = (DataManager.GetDeviceEnd(text, dataType, 1) != null);
            }

            return check;
        }

        /// <summary>
        /// 指定ラベルが有効かどうかチェックします。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>判定結果 true:判定OK, false:判定NG</returns>
        private bool IsValidLabelName(string labelName)
        {
            // Without a connected project every label is accepted here, since none can be looked
            // up. Callers that need a stricter rule compare with the stored label themselves.
            if (false == DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }

            // With a project, DataManager.CheckLabel decides, and any reported error makes the
            // name invalid.
            return !DataManager.CheckLabel(labelName, DeviceCheckMode.User).IsError;
        }

        /// <summary>
        /// 定期-詳細-条件式の入力で、
        /// 定数指定時に使用できない文字をテキストボックスに入力させない。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">param.</param>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString(System.String)")]
        private void txtDetailDeviceCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Ctrl is held no key is filtered, so Ctrl shortcuts reach the box.
            if ((0x00008000 & GetKeyState((int)Keys.ControlKey)) != 0)
            {
                return;
            }

            // Decimal constants accept digits, minus and Backspace. REAL and DREAL also accept
            // plus, e, E and the decimal point, for exponent notation.
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                // 数字以外はダメ
                if ((('0' <= e.KeyChar) && ('9' >= e.KeyChar))
                    || (e.KeyChar == '-')
                    || (e.KeyChar == (char)Keys.Back))
                {
                    e.Handled = false;
                }
                else
                {
                    if ((DataType.REAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue
                        || DataType.DREAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue)
                        && (e.KeyChar == '+'
                            || e.KeyChar == 'e'
                            || e.KeyChar == 'E'
                            || e.KeyChar == '.'))
                    {
                        // "+"、"e"、"E"、"."が入力されたら可とする
                        e.Handled = false;
                    }
                    else
                    {
                        // Setting Handled to true drops the key before it reaches the box.
                        e.Handled = true;
                    }
                }
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                // HEX以外はダメ
                if ((('0' <= e.KeyChar) && ('9' >= e.KeyChar))
                     || (('a' <= e.KeyChar) && ('f' >= e.KeyChar))
                     || (('A' <= e.KeyChar) && ('F' >= e.KeyChar))
                    || (e.KeyChar == (char)Keys.Back))
                {
                    // Hex constants accept 0 to 9, a to f, A to F and Backspace. The device and
                    // label kinds are not filtered.
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 特殊条件-条件式の入力チェック
        /// </summary>
        /// <param name="sender">イベント発信者</param>
        /// <param name="e">イベントに記録した情報</param>
        private void txtDetailDeviceCondition_Validating(object sender, CancelEventArgs e)
        {
            // The leave is assumed allowed, and the autocomplete list is hidden before any message
            // box can appear.
            _bleavePage = true;

            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }

            // Nothing is checked when Enter moved focus to the parent's cancel button or when the
            // form is changing.
            if (this.ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtDetailDeviceCondition)) //Enterキー使用時
            {
                _bleavePage = true;
                return;
            }

            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                _bleavePage = true;
                return;
            }

            // Moving to one of the other interval radio buttons skips the check. The detail radio
            // is not in this list, so moving to it still validates.
            if (this.ActiveControl != rdoLoggingIntervalTypeAlways &&
                 this.ActiveControl != rdoLoggingIntervalTypeTime &&
                 this.ActiveControl != rdoLoggingIntervalTypeNetwork &&
                 this.ActiveControl != rdoLoggingIntervalTypeProgram &&
                 sender == this.txtDetailDeviceCondition)
            {
                // An empty device or label value may be left without any further check.
                if ((int)DataConstant.DeviceNum == (sbyte)cmbDetailDeviceConstant.IntValue || (int)DataConstant.Label == (sbyte)cmbDetailDeviceConstant.IntValue)
                {
                    if (string.IsNullOrEmpty(txtDetailDeviceCondition.StringValue))
                    {
                        return;
                    }
                }

                // ラベルとデバイスは全大文字に変換
                txtDetailDeviceCondition.StringValue = ConditionToUpper();

                // After upper-casing, the box's own validation runs first. Failing it cancels the
                // focus change without a message from here.
                _bleavePage = txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG, "", GuiIconIdType.NG);
                if (_bleavePage)
                {
                    // CheckDeviceCondition may convert the value. On failure it has already shown
                    // a message and restored the backups.
                    if (!CheckDeviceCondition())
                    {
                        _bleavePage = false;
                        e.Cancel = true;
                        // The rollback returns the box to its last BackupText value, after
                        // CheckDeviceCondition has set its own restored value.
                        txtDetailDeviceCondition.RollbackText();
                        return;
                    }

                    // デバイス指定の場合は、デバイスとデータ型の整合性をチェックする
                    if ((int)DataConstant.DeviceNum == cmbDetailDeviceConstant.IntValue)
                    {
                        // The same data-type compatibility test as in CheckRequired: a timer or
                        // counter device allows only Word or DWord by its device type, other
                        // devices the list from GetDataTypeMap.
                        SortedList<int, string> tmpDataMap = new SortedList<int, string>();
                        DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceCondition.StringValue);
                        if (DataManager.GetTimeCounterType(txtDetailDeviceCondition.StringValue))
                        {
                            // タイマ/カウンタ のほうに依存するので、同値
                            if (deviceType == DeviceType.Word)
                            {
                                tmpDataMap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                            }
                            else
                            {
                                tmpDataMap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            }
                        }
                        else
                        {
                            tmpDataMap = DataManager.GetDataTypeMap(txtDetailDeviceCondition.Text);
                        }

                        // An incompatible type cancels the focus change and rolls back the text.
                        if (!tmpDataMap.ContainsKey(cmbDetailDeviceDataType.IntValue))
                        {
                            MessageBox.Show(Properties.Resources.DataTypeNotMatchMessage, Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _bleavePage = false;
                            e.Cancel = true;
                            txtDetailDeviceCondition.RollbackText();
                            return;
                        }
                    }
                    else if (1 == cmbDetailDeviceConstant.IntValue)
                    {
                        // A label value must have exactly the selected data type, looked up with
                        // GetLabelInfo. Without a project, only the stored label is accepted.
                        if (DataManager.GetInstance().GXW3ProjectConnected)
                        {
                            string labelName = string.Empty;
                            DataType dtType = DataType.None;
                            int arrayDataNum = 0;
                            DataManager.GetInstance().GetLabelInfo(txtDetailDeviceCondition.Text, ref labelName, ref dtType, ref arrayDataNum);

                            // A type mismatch cancels the focus change and rolls back the text.
                            if ((DataType)((sbyte)cmbDetailDeviceDataType.IntValue) != dtType)
                            {
                                MessageBox.Show(Properties.Resources.DataTypeNotMatchMessage, Properties.Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                _bleavePage = false;
                                e.Cancel = true;
                                txtDetailDeviceCondition.RollbackText();
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtDetailDeviceCondition.StringValue))
                            {
                                MessageBox.Show(String.Format(Properties.Resources.LoggingControlErrMsgEmpty, Properties.Resources.LoggingControlTabNameInterval),
                                                Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                _bleavePage = false;
                                e.Cancel = true;
                                txtDetailDeviceCondition.RollbackText();
                            }

                            // Without a project, any change of kind or text from the stored values
                            // cancels the focus change with the project-required message.
                            if ((DataConstant.Label != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DataConstant) ||
                                (txtDetailDeviceCondition.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue))
                            {
                                MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                _bleavePage = false;
                                e.Cancel = true;
                                txtDetailDeviceCondition.RollbackText();
                            }
                        }
                    }
                }
                else
                {
                    // 不正な値のままでは遷移させない
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 定時-時間指定の時間指定の入力チェック
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void txtLoggingIntervalTypeTime_Validating(object sender, CancelEventArgs e)
        {
            // The page change is allowed by default.
            _bleavePage = true;

            // When focus moved to the unit combo, a bad value is quietly replaced by 1 instead of
            // being reported. A nonzero result from TextBoxValidating, or a value outside 1 to
            // 86400 in either unit, gives 1.
            if (this.ActiveControl == cmbLoggingIntervalTypeTime)
            {
                #region チェック追加
                // 時間
                if (txtLoggingIntervalTypeTime.TextBoxValidating() != 0)
                {
                    // TextBoxValidating without arguments returns a code, and any nonzero code
                    // counts as a failure here.
                    txtLoggingIntervalTypeTime.IntValue = 1;
                }
                else
                {
                    // フォーカス移動時にチェック
                    if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                    {
                        if ((txtLoggingIntervalTypeTime.IntValue < 1) || (txtLoggingIntervalTypeTime.IntValue > 86400))
                        {
                            txtLoggingIntervalTypeTime.IntValue = 1;
                        }
                    }
                    else
                    {
                        if ((txtLoggingIntervalTypeTime.IntValue < 1) || (txtLoggingIntervalTypeTime.IntValue > 86400))
                        {
                            txtLoggingIntervalTypeTime.IntValue = 1;
                        }
                    }
                }
                #endregion チェック追加
            }
            else
            {
                //Enterキー使用時
                if (this.ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtLoggingIntervalTypeTime)) 
                {
                    // Pressing Enter onto the cancel button, or a changing form, skips the check.
                    _bleavePage = true;
                    return;
                }

                if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                {
                    _bleavePage = true;
                    return;
                }

                // Moving to any control other than the other interval radio buttons runs the box
                // validation and then CheckLoggingIntervalTime.
                if (this.ActiveControl != rdoLoggingIntervalTypeAlways && 
                    this.ActiveControl != rdoLoggingIntervalTypeDetail &&
                    this.ActiveControl != rdoLoggingIntervalTypeNetwork &&
                    this.ActiveControl != rdoLoggingIntervalTypeProgram &&
                    sender == this.txtLoggingIntervalTypeTime)
                {
                    _bleavePage = this.txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG, "", GuiIconIdType.NG);
                    if (_bleavePage)
                    {
                        if (this.ActiveControl != this.cmbLoggingIntervalTypeTime)
                        {
                            // A range failure has already restored IntervalTimeValueBackup. The
                            // move is cancelled and the text rolled back.
                            _bleavePage = CheckLoggingIntervalTime();
                            if (!_bleavePage)
                            {
                                e.Cancel = true;
                                this.txtLoggingIntervalTypeTime.RollbackText();
                            }
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 定時-時間指定の単位が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント</param>
        /// <param name="e">イベント</param>
        private void cmbLoggingIntervalTypeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A unit change made in the combo itself resets the value to 1 and moves focus to the
            // value box, so the value is not carried over to the new unit.
            if (this.ActiveControl == cmbLoggingIntervalTypeTime)
            {
                txtLoggingIntervalTypeTime.IntValue = 1;
                txtLoggingIntervalTypeTime.Focus();
            }
            else
            {
                // [bug23876]
                if (this.ActiveControl != rdoLoggingIntervalTypeAlways && this.ActiveControl != rdoLoggingIntervalTypeDetail &&
                    this.ActiveControl != rdoLoggingIntervalTypeNetwork && this.ActiveControl != rdoLoggingIntervalTypeProgram)
                {
                    // A change made any other way re-runs the range check, unless focus is on
                    // another interval radio button; the result is not used here.
                    CheckLoggingIntervalTime();
                }
            }

            // Only user changes mark the page dirty.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 定期-詳細の条件式のチェック処理を行います。
        /// </summary>
        /// <returns>判定結果</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString(System.String)")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)")]
        private bool CheckDeviceCondition()
        {
            // An empty value or a disabled box is accepted as is, and the current kind and value
            // become the new backups.
            if (string.IsNullOrEmpty(txtDetailDeviceCondition.StringValue) || !txtDetailDeviceCondition.Enabled)
            {
                DeviceConstantBackup = cmbDetailDeviceConstant.IntValue;
                SetConditionBackup();
                return true;
            }

            // 値のチェック
            // まずは型変換
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec || cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                // Decimal and hex values are converted to normal form by ConvertConditionValue. On
                // failure, a range message for the current kind and type is shown.
                string val;
                if (ConvertConditionValue(out val))
                {
                    txtDetailDeviceCondition.StringValue = val;
                }
                else
                {
                    // エラーメッセージの表示
                    string message = GetCheckValueErrorMessage((DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    CtrlError err = new CtrlError(GuiIconIdType.NG, CLASS_CODE, 0, message);
                    err.ShowMessageBox();

                    // 値戻し
                    cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                    // Both the constant kind and the value are restored from DeviceConstantBackup
                    // and that kind's backup slot.
                    txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    return false;
                }
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                // 入力チェック
                if (!txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                        Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                {
                    // A failed box validation returns false without restoring the backups.
                    return false;
                }
                // デバイス指定
                txtDetailDeviceCondition.StringValue = DataManager.ToUpperDevice(txtDetailDeviceCondition.StringValue);
                // A device value goes through the same resolution and program-name checks as the
                // specified device. Each failure restores the kind and the value.
                DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceCondition.StringValue);
                // Checkを下記のように行う
                DataType dataType = DataType.Word;
                if (deviceType == DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }
                // デバイス取得
                if (DataManager.GetDeviceEnd(txtDetailDeviceCondition.StringValue, dataType, 1) == null)
                {
                    MessageBox.Show(Properties.Resources.IntervalDeviceNameError_RCPU, Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 値戻し
                    cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                    // The kind is restored before the value, so GetConditionBackup reads the slot
                    // of the restored kind.
                    txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    return false;
                }

                // プログラム名ローカル領域指定のプログラム名が仕様通りの形式かどうか
                if (!IsValidProgramFileName(txtDetailDeviceCondition.Text))
                {
                    MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 値戻し
                    cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                    txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    return false;
                }

                //指定デバイスラベルのプログラム名ローカル領域指定の場合は、
                //指定すべきプログラム名（＝指定されているラベルの場所のプログラム名）と一致していなければならない
                if (!CheckProgramFileName(txtDetailDeviceCondition.Text))
                {
                    MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 値戻し
                    cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                    txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    return false;
                }
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                // A label value with a project is validated on a temporary CustomLabelTextBox, and
                // its block name is checked.
                if (DataManager.GetInstance().GXW3ProjectConnected)
                {
                    string label = txtDetailDeviceCondition.Text;
                    CustomLabelTextBox tmp = new CustomLabelTextBox();
                    tmp.StringValue = label;
                    if (!tmp.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                        "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                    {
                        // 値戻し
                        cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                        txtDetailDeviceCondition.StringValue = GetConditionBackup();
                        return false;
                    }

                    // ステップ番号ラベルチェック
                    if (!CheckProgramBlockName(txtDetailDeviceCondition.Text))
                    {
                        MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 値戻し
                        cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                        txtDetailDeviceCondition.StringValue = GetConditionBackup();
                        return false;
                    }

                    string labelName = string.Empty;
                    DataType dataType = DataType.None;
                    int arrayDataNum = 0;
                    // The label's assigned device from GetLabelInfo is kept in
                    // _strCompAssignmentDevice, which SetSettingDataToDataManager saves as
                    // StrConditionAssignmentDevice.
                    DataManager.GetInstance().GetLabelInfo(txtDetailDeviceCondition.Text, ref labelName, ref dataType, ref arrayDataNum);
                    // ラベルの代入デバイスを比較デバイスの代入デバイスとして保持する
                    _strCompAssignmentDevice = labelName;
                }
                else
                {
                    // プロジェクト未選択時、ラベルのチェックは実施しない
                    if (DataConstant.Label != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DataConstant
                        || txtDetailDeviceCondition.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrConditionValue)
                    {
                        // Without a project, only the stored Label kind and value are accepted.
                        // Any other label text restores the backups.
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 値戻し
                        cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                        txtDetailDeviceCondition.StringValue = GetConditionBackup();
                        return false;
                    }
                    else
                    {
                        // BackUp
                        DeviceConstantBackup = cmbDetailDeviceConstant.IntValue;
                        SetConditionBackup();
                        // The unchanged stored label returns here, after updating the backups.
                        return true;
                    }
                }
            }
            // On success the current kind and value become the new backups.
            DeviceConstantBackup = cmbDetailDeviceConstant.IntValue;
            SetConditionBackup();
            return true;
        }

        /// <summary>
        /// 条件式のバックアップの保存
        /// </summary>
        private void SetConditionBackup()
        {
            // There is one slot per constant kind, so switching kinds and back restores the value
            // last accepted for that kind. A kind outside the four stores nothing.
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                DeviceConditionDecBackup = txtDetailDeviceCondition.StringValue;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                DeviceConditionHexBackup = txtDetailDeviceCondition.StringValue;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                DeviceConditionDeviceBackup = txtDetailDeviceCondition.StringValue;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                DeviceConditionLabelBackup = txtDetailDeviceCondition.StringValue;
            }
        }

        /// <summary>
        /// 条件式のバックアップの取得
        /// </summary>
        /// <returns>条件式のバックアップ</returns>
        private string GetConditionBackup()
        {
            // Reads the slot for the current kind. An unknown kind gives an empty string.
            string backup = string.Empty;
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                backup = DeviceConditionDecBackup;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                backup = DeviceConditionHexBackup;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                backup = DeviceConditionDeviceBackup;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                backup = DeviceConditionLabelBackup;
            }

            return backup;
        }

        /// <summary>
        /// 条件式の初期値を取得
        /// </summary>
        /// <returns>条件式のバックアップ</returns>
        private string GetDefaultCondition()
        {
            // Numeric kinds default to "0" and name kinds to empty. An unknown kind also gives
            // empty.
            string backup = string.Empty;
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                backup = "0";//Grayout時は0を指定
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                backup = "0";//Grayout時は0を指定
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                backup = string.Empty;  //通常入力ボックスに戻す
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                backup = string.Empty;  //通常入力ボックスに戻す
            }

            return backup;
        }

        /// <summary>
        /// 条件式の文字領域取得 (単体と定値の選択によって文字が右寄せ左寄せを変える)
        /// </summary>
        /// <returns>文字領域取得</returns>
        private HorizontalAlignment GetTextAlign()
        {
            // Numbers are right-aligned and device or label names left-aligned. An unknown kind
            // stays right-aligned.
            HorizontalAlignment backup = HorizontalAlignment.Right;
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                backup = HorizontalAlignment.Right;
            }
            else if(cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                backup = HorizontalAlignment.Right;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                backup = HorizontalAlignment.Left;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                backup = HorizontalAlignment.Left;
            }

            return backup;
        }

        /// <summary>
        /// 条件式のIMEモードの設定を取得 (単体と定値の選択によってモードを変える)
        /// </summary>
        /// <returns>IMEモード</returns>
        private ImeMode GetImeMode()
        {
            // IME input is disabled for every kind except Label, where it is left uncontrolled. An
            // unknown kind stays disabled.
            ImeMode backup = ImeMode.Disable;
            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                // IMEモード固定
                backup = ImeMode.Disable;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                // IMEモード固定
                backup = ImeMode.Disable;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                backup = ImeMode.Disable;
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                backup = ImeMode.NoControl;
            }

            return backup;
        }

        /// <summary>
        /// 定時-時間指定のチェック
        /// </summary>
        /// <returns>チェック結果 True:成功、False:失敗</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Windows.Forms.MessageBox.Show(System.String,System.String)")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object,System.Object)")]
        private bool CheckLoggingIntervalTime()
        {
            // An empty box is accepted and simply becomes the new backup.
            if (txtLoggingIntervalTypeTime.StringValue == "")
            {
                IntervalTimeValueBackup = txtLoggingIntervalTypeTime.IntValue;
                IntervalTimeTypeBackup = cmbLoggingIntervalTypeTime.IntValue;
                return true;
            }
            // Both units use the same bound of 1 to 86400 and the same message resource. For
            // example, 86401 shows the message and restores IntervalTimeValueBackup, while 86400
            // passes.
            int timeVal = txtLoggingIntervalTypeTime.IntValue;
            if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
            {
                if ((timeVal < 1) || (timeVal > 86400))
                {
                    CtrlError err = new CtrlError(GuiIconIdType.NG, CLASS_CODE, 0,
                                                     String.Format(Properties.Resources.IntervalMilliSecondError,
                                                    1.ToString(), 86400.ToString(), 1.ToString(), 86400.ToString()));
                    err.ShowMessageBox();
                    txtLoggingIntervalTypeTime.IntValue = IntervalTimeValueBackup;
                    // The value is restored, but IntervalTimeTypeBackup is left as it was.
                    return false;
                }
            }
            else
            {
                if ((timeVal < 1) || (timeVal > 86400))
                {
                    CtrlError err = new CtrlError(GuiIconIdType.NG, CLASS_CODE, 0,
                                                     String.Format(Properties.Resources.IntervalMilliSecondError,
                                                    1.ToString(), 86400.ToString(), 1.ToString(), 86400.ToString()));
                    err.ShowMessageBox();
                    txtLoggingIntervalTypeTime.IntValue = IntervalTimeValueBackup;
                    return false;
                }
            }


            // A passing value and unit become the new backups.
            IntervalTimeValueBackup = txtLoggingIntervalTypeTime.IntValue;
            IntervalTimeTypeBackup = cmbLoggingIntervalTypeTime.IntValue;
            return true;
        }

        /// <summary>
        /// 入力条件式の再設定
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // Rebuilds the condition list only when the kind of the specified device or label
            // changes between bit and word. The last condition of each kind is kept, so switching
            // back restores it.
            DeviceType detailDeviceType = DeviceType.None;
            DataManager dataMng = DataManager.GetInstance();
            LoggingSettingData setting = dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            // With no setting at this index there is nothing to rebuild.
            if (setting == null)
            {
                return;
            }
            switch (cmbDetailSelectSpecify.SelectedIndex)
            {
                case 0: //DeviceName
                    detailDeviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                    break;
                case 1: //LabelName
                    // Without a project only the stored label is considered. Other label text
                    // leaves the list alone.
                    if (!dataMng.GXW3ProjectConnected)
                    {
                        if (string.IsNullOrEmpty(txtDetailLabelName.Text) ||
                            setting.LoggingIntervalData.StrLabelName != txtDetailLabelName.Text)
                        {
                            return;
                        }
                    }
                    // For a label the kind comes from the selected data type, with REAL and DREAL
                    // counted as DWord.
                    detailDeviceType = DataManager.GetDeviceTypeFromDataType((DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    if (DataType.REAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue ||
                        DataType.DREAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue)
                    {
                        detailDeviceType = DeviceType.DWord;
                    }
                    break;
            }

            // DWord is folded into Word, because GetDeviceType reports Word for every word
            // condition. If the current list already matches the kind, it is kept; a disabled
            // condition combo reports None.
            DeviceType tmpDeviceType = (detailDeviceType == DeviceType.DWord) ? DeviceType.Word : detailDeviceType;
            if (GetDeviceType() == tmpDeviceType)
            {
                return;
            }

            SortedList<int, string> tmpConditionalExpression = new SortedList<int, string>();
            int chekitem = 0;
            // Bit: the list becomes OffOn and OnOff.
            if (detailDeviceType == DeviceType.Bit)
            {
                tmpConditionalExpression.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                tmpConditionalExpression.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);

                #region 未設定なら初期値。他はそのまま
                if (DetailBitDeviceConditionBackup == 0)
                {
                    // A zero backup means no bit condition was remembered yet, so OffOn is
                    // selected.
                    chekitem = (int)ConditionalExpression2.OffOn;
                }
                else
                {
                    chekitem = DetailBitDeviceConditionBackup;
                }
                #endregion 未設定なら初期値。他はそのまま

                // The current selection is saved into the backup of the kind it belongs to. For
                // example, GreaterThan selected while switching from a word to a bit device goes
                // into DetailWordDeviceConditionBackup.
                if (tmpConditionalExpression.ContainsKey(cmbDetailDeviceCondition.IntValue))
                {
                    DetailBitDeviceConditionBackup = cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    DetailWordDeviceConditionBackup = cmbDetailDeviceCondition.IntValue;
                }
            }
            else if (detailDeviceType == DeviceType.Word || 
                     detailDeviceType == DeviceType.DWord)
            {
                // Word or DWord: the seven word conditions, selecting the remembered word
                // condition or Equal.
                tmpConditionalExpression.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual);
                tmpConditionalExpression.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                tmpConditionalExpression.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                tmpConditionalExpression.Add((int)ConditionalExpression2.GreaterThanOrEqaul, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                tmpConditionalExpression.Add((int)ConditionalExpression2.GreaterThan, Properties.Resources.ConditionalExpressionGreaterThan);
                tmpConditionalExpression.Add((int)ConditionalExpression2.LessThanOrEqaul, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                tmpConditionalExpression.Add((int)ConditionalExpression2.LessThan, Properties.Resources.ConditionalExpressionLessThan);

                #region 未設定なら初期値。他はそのまま
                if (DetailWordDeviceConditionBackup == 0)
                {
                    chekitem = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    chekitem = DetailWordDeviceConditionBackup;
                }
                #endregion 未設定なら初期値。他はそのまま
                // A bit condition that was selected is saved into DetailBitDeviceConditionBackup,
                // for switching back.
                if (tmpConditionalExpression.ContainsKey(cmbDetailDeviceCondition.IntValue))
                {
                    DetailWordDeviceConditionBackup = cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    DetailBitDeviceConditionBackup = cmbDetailDeviceCondition.IntValue;
                }
            }
            // The list is set before the selection, so the chosen key can be found. For any other
            // kind the list is empty and the selection is 0.
            cmbDetailDeviceCondition.DataMap = tmpConditionalExpression;
            cmbDetailDeviceCondition.IntValue = chekitem;
        }

        /// <summary>
        /// ビットまたはワードのどちらのデバイス種別であるかを返却
        /// </summary>
        /// <returns>データ種別</returns>
        private DeviceType GetDeviceType()
        {
            // Reports which kind of list the condition combo holds, judged from its selected
            // value.
            int cndtnItem = cmbDetailDeviceCondition.IntValue;

            if (!cmbDetailDeviceCondition.Enabled)
            {
                return DeviceType.None;
            }

            switch (cndtnItem)
            {
                case (int)ConditionalExpression2.Equal:
                case (int)ConditionalExpression2.Changing:
                case (int)ConditionalExpression2.NotEqual:
                case (int)ConditionalExpression2.GreaterThanOrEqaul:
                case (int)ConditionalExpression2.GreaterThan:
                case (int)ConditionalExpression2.LessThanOrEqaul:
                case (int)ConditionalExpression2.LessThan:
                    return DeviceType.Word;
            }

            if ((cndtnItem == (int)ConditionalExpression2.OffOn) || (cndtnItem == (int)ConditionalExpression2.OnOff))
            {
                // OffOn and OnOff give Bit.
                return DeviceType.Bit;
            }

            // A disabled combo, or any other value, gives None.
            return DeviceType.None;
        }

        /// <summary>
        /// 定期-詳細-デバイス名の入力完了イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void txtDetailDeviceName_Validated(object sender, EventArgs e)
        {
            // Runs after the box passed validation, and also from DataChanged on each text change.
            // The validity flag is refreshed, and the device part is redrawn as enabled only while
            // the device kind is selected.
            if (sender == txtDetailDeviceName)
            {
                isValidDeviceName = IsValidDeviceName(txtDetailDeviceName.StringValue);
                RedrawControlDetailDevice(cmbDetailSelectSpecify.SelectedIndex == (int)DetailSpecify.DeviceName);
                // Then the condition list is rebuilt if the device kind changed between bit and
                // word.
                ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// 定期-詳細-ラベル名の入力完了イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void txtDetailLabelName_Validated(object sender, EventArgs e)
        {
            // The same sequence for the label box.
            if (sender == txtDetailLabelName)
            {
                isValidLabelName = IsValidLabelName(txtDetailLabelName.StringValue);
                RedrawControlDetailLabel(cmbDetailSelectSpecify.SelectedIndex == (int)DetailSpecify.LabelName);
                // The condition list is rebuilt after the label redraw, which has just set the
                // label's data type that the rebuild reads.
                ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// 定期-詳細-入力完了イベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント情報</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // 指定-デバイス
            if (sender == txtDetailDeviceName && txtDetailDeviceName.Enabled)
            {
                // This handler is shared by many controls, so the sender picks the work. Device
                // and label text changes rerun the Validated logic at once, so the dependent
                // controls follow each keystroke.
                txtDetailDeviceName_Validated(sender, e);
            }

            // 指定-LABEL
            if (sender == txtDetailLabelName && txtDetailLabelName.Enabled)
            {
                txtDetailLabelName_Validated(sender, e);
                // The autocomplete list is placed just below the label box, converted to screen
                // coordinates through the parent.
                int x = this.txtDetailLabelName.Location.X;
                int y = this.txtDetailLabelName.Location.Y + this.txtDetailLabelName.Height;
                // PointToScreen on the parent is used because Location is relative to that parent.
                Point p = this.txtDetailLabelName.Parent.PointToScreen(new Point(x, y));

                DataManager dataMng = DataManager.GetInstance();
                // AutoComplete表示
                if ((m_autoCompleteIF != null) && (dataMng.GXW3ProjectID != null) && (dataMng.GXW3ProjectConnected) && txtDetailLabelName.Focused && !flg_AutoComplete)
                {
                    // The list opens only with a controller, a project ID, a connected project and
                    // focus in the box. It does not open while AutoCompleteDecided is replacing
                    // the text, which flg_AutoComplete marks.
                    m_autoCompleteIF.ShowAutoComplete(dataMng.GXW3ProjectID, txtDetailLabelName.Text, p, 100, this.ParentForm);
                }
            }

            // 条件式デバイス-ラベル
            if (sender == txtDetailDeviceCondition && txtDetailDeviceCondition.Enabled &&
                (DataConstant.Label == (DataConstant)cmbDetailDeviceConstant.IntValue))
            {
                // A condition value of the Label kind gets the same autocomplete list below its
                // own box.
                int x = this.txtDetailDeviceCondition.Location.X;
                int y = this.txtDetailDeviceCondition.Location.Y + this.txtDetailDeviceCondition.Height;
                Point p = this.txtDetailDeviceCondition.Parent.PointToScreen(new Point(x, y));

                DataManager dataMng = DataManager.GetInstance();
                // AutoComplete表示
                if ((m_autoCompleteIF != null) && (dataMng.GXW3ProjectID != null) && (dataMng.GXW3ProjectConnected) && txtDetailDeviceCondition.Focused && !flg_AutoComplete)
                {
                    m_autoCompleteIF.ShowAutoComplete(dataMng.GXW3ProjectID, txtDetailDeviceCondition.Text, p, 100, this.ParentForm);
                }
            }

            // 画面の再描画も行うように変更
            RedrawControls(sender);
            // All senders end with a full redraw above. The dirty flag is set only outside
            // EnterPage loading.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// GetKeyState reports a virtual key's state as of the current message. The handlers test
        /// its 0x8000 bit, which is set while the key is down, to tell Shift+Tab from other focus
        /// moves.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// 指定-デバイス名の入力チェック
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void txtDetailDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // Validation is skipped when focus moves to the specify combo or an interval radio
            // button, unless the move is Shift+Tab. It is also skipped when Enter reaches the
            // cancel button or the form is changing.
            _bleavePage = true;

            if (this.ActiveControl == cmbDetailSelectSpecify ||
                this.ActiveControl == rdoLoggingIntervalTypeTime ||
                this.ActiveControl == rdoLoggingIntervalTypeAlways ||
                this.ActiveControl == rdoLoggingIntervalTypeNetwork ||
                this.ActiveControl == rdoLoggingIntervalTypeProgram)
            {
                //Button時
                if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0)
                {//Button時のSHIFT_TAB以外
                    if ((0x00008000 & GetKeyState((int)Keys.Tab)) == 0)
                    {
                        return;
                    }
                }
                else
                {//Button時マウス,または非SHIFT_TAB
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtDetailDeviceName)) //Enterキー使用時
            {
                _bleavePage = true;
                return;
            }

            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                _bleavePage = true;
                return;
            }

            // Shift+Tab out of the device box runs the full device check: box validation,
            // upper-casing, resolution with GetDeviceEnd as Bit or Word, then the two program-name
            // checks.
            if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0 &&//button時
                (0x00008000 & GetKeyState((int)Keys.Tab)) == 0x00008000 &&//tabも押されてる。
                sender == this.txtDetailDeviceName &&
                txtDetailDeviceName.Enabled)
            {
                //入力チェック
                if (!txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                        Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                {
                    // A failed box validation cancels without a rollback. Execution then falls to
                    // the second block, which does not run for this sender state if the active
                    // control is excluded.
                    e.Cancel = true;
                    _bleavePage = false;
                }
                else
                {
                    // デバイス指定
                    txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(txtDetailDeviceName.StringValue);
                    DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                    // Checkを下記のように行う
                    DataType dataType = DataType.Word;
                    if (deviceType == DeviceType.Bit)
                    {
                        dataType = DataType.Bit;
                    }
                    // デバイス取得
                    if (DataManager.GetDeviceEnd(txtDetailDeviceName.StringValue, dataType, 1) == null)
                    {
                        MessageBox.Show(Properties.Resources.IntervalDeviceNameError_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        // Failures after upper-casing roll the text back to its last BackupText
                        // value.
                        txtDetailDeviceName.RollbackText();
                        _bleavePage = false;
                        return;
                    }

                    // プログラム名ローカル領域指定のプログラム名が仕様通りの形式かどうか
                    if (!IsValidProgramFileName(txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        txtDetailDeviceName.RollbackText();
                        _bleavePage = false;
                        return;
                    }

                    //指定デバイスラベルのプログラム名ローカル領域指定の場合は、
                    //指定すべきプログラム名（＝指定されているラベルの場所のプログラム名）と一致していなければならない
                    if (!CheckProgramFileName(txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A program-name mismatch keeps the typed text and focuses the box, while
                        // the earlier failures roll the text back.
                        txtDetailDeviceName.Focus();
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }

            // Any other destination runs the same device check. The specify combo and the interval
            // radios are excluded as above.
            if (this.ActiveControl != rdoLoggingIntervalTypeAlways && 
                this.ActiveControl != rdoLoggingIntervalTypeTime && 
                this.ActiveControl != rdoLoggingIntervalTypeNetwork && 
                this.ActiveControl != rdoLoggingIntervalTypeProgram && 
                this.ActiveControl != cmbDetailSelectSpecify &&
                sender == this.txtDetailDeviceName &&
                txtDetailDeviceName.Enabled)
            {
                //入力チェック
                if (!txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.NG, "", GuiIconIdType.NG,
                        Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.NG))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
                else
                {
                    // デバイス指定
                    txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(txtDetailDeviceName.StringValue);
                    DeviceType deviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                    // Checkを下記のように行う
                    DataType dataType = DataType.Word;
                    if (deviceType == DeviceType.Bit)
                    {
                        dataType = DataType.Bit;
                    }
                    // デバイス取得
                    if (DataManager.GetDeviceEnd(txtDetailDeviceName.StringValue, dataType, 1) == null)
                    {
                        MessageBox.Show(Properties.Resources.IntervalDeviceNameError_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        txtDetailDeviceName.RollbackText();
                        _bleavePage = false;
                        return;
                    }

                    // プログラム名ローカル領域指定のプログラム名が仕様通りの形式かどうか
                    if (!IsValidProgramFileName(txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        txtDetailDeviceName.RollbackText();
                        _bleavePage = false;
                        return;
                    }

                    //指定デバイスラベルのプログラム名ローカル領域指定の場合は、
                    //指定すべきプログラム名（＝指定されているラベルの場所のプログラム名）と一致していなければならない
                    if (!CheckProgramFileName(txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDetailDeviceName.Focus();
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 指定-ラベル名の入力チェック
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void txtDetailLabelName_Validating(object sender, CancelEventArgs e)
        {
            // Hides the autocomplete list first, then applies the same skip rules as the device
            // box.
            _bleavePage = true;

            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }

            if (this.ActiveControl == cmbDetailSelectSpecify ||
                this.ActiveControl == rdoLoggingIntervalTypeTime ||
                this.ActiveControl == rdoLoggingIntervalTypeAlways ||
                this.ActiveControl == rdoLoggingIntervalTypeNetwork ||
                this.ActiveControl == rdoLoggingIntervalTypeProgram)
            {
                //Button時
                if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0)
                {//Button時のSHIFT_TAB以外
                    if ((0x00008000 & GetKeyState((int)Keys.Tab)) == 0)
                    {
                        return;
                    }
                }
                else
                {//Button時マウス,または非SHIFT_TAB
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtDetailLabelName)) //Enterキー使用時
            {
                return;
            }

            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            if ((0x00008000 & GetKeyState((int)Keys.ShiftKey)) != 0 &&//button時
                (0x00008000 & GetKeyState((int)Keys.Tab)) == 0x00008000 &&//tabも押されてる。
                sender == this.txtDetailLabelName &&
                txtDetailLabelName.Enabled)
            {
                // Without a project only the stored label may stay. Any other text is rolled back,
                // the move is cancelled, and focus goes to the parent's cancel button.
                if (!DataManager.GetInstance().GXW3ProjectConnected)
                {
                    // プロジェクト未読込時は、保存済みのラベルから変更できない
                    if ((DetailSpecify.LabelName != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DetailSpecify) ||
                        (txtDetailLabelName.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName))
                    {
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDetailLabelName.RollbackText();
                        e.Cancel = true;
                        _bleavePage = false;
                        // BeginInvoke posts the focus call to the message queue, so it runs after
                        // the Validating event has finished.
                        this.BeginInvoke(new MethodInvoker(() => ((LoggingControl_M2GCPU)_settingControl).FocusCancelButton()));
                        return;
                    }
                    // The unchanged stored label passes without further checks.
                    return;
                }

                //入力チェック
                if (!txtDetailLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                    "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                {
                    // With a project, the box is validated and then CheckProgramBlockName runs. A
                    // block-name failure keeps the text and focuses the box.
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }

                // ステップ番号ラベルチェック
                if (!CheckProgramBlockName(txtDetailLabelName.Text))
                {
                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDetailLabelName.Focus();
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }

            // Other destinations apply the same rule: stored label only without a project, full
            // checks with one.
            if (this.ActiveControl != rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != rdoLoggingIntervalTypeTime &&
                this.ActiveControl != rdoLoggingIntervalTypeNetwork &&
                this.ActiveControl != rdoLoggingIntervalTypeProgram &&
                this.ActiveControl != cmbDetailSelectSpecify &&
                sender == this.txtDetailLabelName &&
                txtDetailLabelName.Enabled)
            {
                if (!DataManager.GetInstance().GXW3ProjectConnected)
                {
                    // プロジェクト未読込時は、保存済みのラベルから変更できない
                    if ((DetailSpecify.LabelName != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.DetailSpecify) ||
                        (txtDetailLabelName.StringValue != DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName))
                    {
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDetailLabelName.RollbackText();
                        e.Cancel = true;
                        _bleavePage = false;
                        this.BeginInvoke(new MethodInvoker(() => ((LoggingControl_M2GCPU)_settingControl).FocusCancelButton()));
                        return;
                    }
                    return;
                }

                //入力チェック
                if (!txtDetailLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.NG,
                    "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.NG))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }

                // ステップ番号ラベルチェック
                if (!CheckProgramBlockName(txtDetailLabelName.Text))
                {
                    MessageBox.Show(Properties.Resources.LabelNoEnableErrorMessage_RCPU, Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDetailLabelName.Focus();
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// ロギング間隔の条件式デバイスの表記を変換します。
        /// </summary>
        private void ConvDeviceStart()
        {
            // Before the controls are filled, the stored StrExpressionDevice is rewritten through
            // DataManager.GetDeviceText.
            DataManager dataMng = DataManager.GetInstance();
            if (dataMng == null)
            {
                // Each missing level, from the manager down to the interval data, stops the
                // conversion silently.
                return;
            }

            if (dataMng.SettingData == null)
            {
                return;
            }

            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }
            if (dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null)
            {
                return;
            }

            // デバイス表記の変換
            dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice = 
                DataManager.GetDeviceText(dataMng.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice);
        }
        #endregion ユーザーイベント

        /// <summary>
        /// 指定で、データ型が変更されたとき、
        /// 画面表示を再描画します。
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // Runs only when the data type differs from the last one handled, which
            // DetailWordDataTypeBackup_DeviceLabel records.
            if (DetailWordDataTypeBackup_DeviceLabel == cmbDetailDeviceDataType.IntValue)
            {
                return;
            }

            bool isTimeCounter = DataManager.GetTimeCounterType(txtDetailDeviceName.StringValue);
            // The hex check and the type bookkeeping apply only to a chosen type that is not None,
            // not Bit, and not fixed by a timer or counter device.
            if (cmbDetailDeviceDataType.IntValue != (int)DataType.None &&
                cmbDetailDeviceDataType.IntValue != (int)DataType.Bit &&
                !(isTimeCounter))
            {
                // 浮動小数点型は16進定数を指定できない
                if ((int)DataType.REAL == (sbyte)cmbDetailDeviceDataType.IntValue ||
                    (int)DataType.DREAL == (sbyte)cmbDetailDeviceDataType.IntValue)
                {
                    // Floating-point types cannot take a hex constant. With hex selected and
                    // enabled, a message is shown. The label kind then switches the constant to
                    // decimal, while the device kind puts back the previous data type.
                    if (cmbDetailDeviceConstant.Enabled && (int)DataConstant.ConstantHex == (sbyte)cmbDetailDeviceConstant.IntValue)
                    {
                        // メッセージを表示する
                        MessageBox.Show(Properties.Resources.LoggingIntervalDataTypeChangeErrorMessage, Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        //label
                        if ((int)DetailSpecify.LabelName == cmbDetailSelectSpecify.IntValue)
                        {
                            // ラベルの場合は10進定数にする
                            cmbDetailDeviceConstant.IntValue = (int)DataConstant.ConstantDec;
                        }
                        else
                        {
                            // デバイスの場合は、データ型に戻す。
                            cmbDetailDeviceDataType.IntValue = DetailWordDataTypeBackup;
                        }

                        // The resulting type is recorded, and the condition is not re-checked on
                        // this path.
                        DetailWordDataTypeBackup_DeviceLabel = cmbDetailDeviceDataType.IntValue;
                        return;
                    }
                }

                // Only the device kind remembers the type, since a label's type is fixed by the
                // label.
                if (cmbDetailSelectSpecify.IntValue == (int)DetailSpecify.DeviceName)
                {
                    DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
                }

                DetailWordDataTypeBackup_DeviceLabel = cmbDetailDeviceDataType.IntValue;
            }

            // With no setting at this index the condition is not re-checked.
            if (DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }

            DeviceType detailDeviceType = DeviceType.None;

            // Device kind takes the kind from the device name, and label kind from the data type,
            // with REAL and DREAL as DWord.
            switch (cmbDetailSelectSpecify.SelectedIndex)
            {
                case (int)DetailSpecify.DeviceName:
                    detailDeviceType = DataManager.GetDeviceType(txtDetailDeviceName.StringValue);
                    break;
                case (int)DetailSpecify.LabelName:
                    detailDeviceType = DataManager.GetDeviceTypeFromDataType((DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    if (DataType.REAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue ||
                        DataType.DREAL == (DataType)(sbyte)cmbDetailDeviceDataType.IntValue)
                    {
                        detailDeviceType = DeviceType.DWord;
                    }
                    break;
            }

            // For a word-kind device with any word condition, the value is re-checked against the
            // new type. For example, decimal 40000 accepted as Word fails as Int, whose range is
            // -32768 to 32767.
            if (detailDeviceType == DeviceType.Word || 
                detailDeviceType == DeviceType.DWord)
            {
                ConditionalExpression2 condExp2 = (ConditionalExpression2)(sbyte)cmbDetailDeviceCondition.IntValue;
                switch (condExp2)
                {
                    case ConditionalExpression2.Equal:
                    case ConditionalExpression2.NotEqual:
                    case ConditionalExpression2.GreaterThanOrEqaul:
                    case ConditionalExpression2.GreaterThan:
                    case ConditionalExpression2.LessThanOrEqaul:
                    case ConditionalExpression2.LessThan:
                    case ConditionalExpression2.Changing:
                        {
                            // 条件式が不正なら初期値に戻す
                            if (!CheckDeviceCondition())
                            {
                                // CheckDeviceCondition has already shown the range message and
                                // restored the backups; the box then gets the default, "0" for
                                // decimal.
                                txtDetailDeviceCondition.Text = GetDefaultCondition();
                            }

                            // データ型により最大文字数を設定
                            txtDetailDeviceCondition.MaxLength = GetLength(
                                (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                                (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #region 文字コントロール


        /// <summary>
        /// 指定のデータサイズによって文字数を返却
        /// </summary>
        /// <param name="dataConstant">P入力領域の種別</param>
        /// <param name="dataType">データ型</param>
        /// <returns>コントロールの文字数</returns>
        private int GetLength(DataConstant dataConstant, DataType dataType)
        {
            // Sets the character limit for the value box. A device gets 94 and a label 256,
            // whatever the type.
            int returnValue;

            if (dataConstant == DataConstant.DeviceNum)
            {
                // For constants the limit depends on type and radix: Int or Word allow 4 hex and 6
                // decimal characters, DInt or DWord 8 and 11. 6 fits -32768 and 11 fits
                // -2147483648.
                return 94;
            }

            if (DataConstant.Label == dataConstant)
            {
                return 256;
            }

            switch (dataType)
            {
                case DataType.Int:
                case DataType.Word:
                        returnValue = (dataConstant == DataConstant.ConstantHex) ? 4 : 6;//HEXか10進数か?
                        break;
                case DataType.DInt:
                case DataType.DWord:
                        returnValue = (dataConstant == DataConstant.ConstantHex) ? 8 : 11;//HEXか10進数か?
                        break;
                case DataType.REAL:
                        returnValue =  50;
                        break;
                case DataType.DREAL:
                                    returnValue =  350;
                        break;
                default:
                    // REAL allows 50 characters and DREAL 350. The default case uses the Word
                    // limits.
                    returnValue = (dataConstant == DataConstant.ConstantHex) ? 4 : 6;//HEXか10進数か?
                    break;
            }

            return returnValue;
        }


        /// <summary>
        /// エラーメッセージを返す
        /// </summary>
        /// <param name="dataConstant">P入力領域の種別</param>
        /// <param name="dataType">データ型</param>
        /// <returns>取得されたメッセージ</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object,System.Object)")]
        private string GetCheckValueErrorMessage(DataConstant dataConstant, DataType dataType)
        {
            // Builds the range message for a rejected constant. Hex uses unsigned bounds even for
            // signed types: 0 to 65535 for Int or Word, 0 to 4294967295 for DInt or DWord.
            // Floating-point types get the message that hex is not allowed.
            string errMessage;

            if (dataConstant == DataConstant.ConstantHex)
            {
                switch (dataType)
                {
                    case DataType.Int:
                    case DataType.Word:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DInt:
                    case DataType.DWord:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt32.MinValue, UInt32.MaxValue);
                        break;
                    case DataType.REAL:
                    case DataType.DREAL:
                        errMessage = Properties.Resources.LoggingIntervalDataTypeChangeErrorMessage;
                        break;
                    default:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue);
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType.Int:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue);
                        break;
                    case DataType.Word:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DInt:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Int32.MinValue, Int32.MaxValue);
                        break;
                    case DataType.DWord:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt32.MinValue, UInt32.MaxValue);
                        break;
                    case DataType.REAL:
                        // Decimal uses each type's own bounds, and REAL its float bounds in
                        // exponent form with seven decimals. DREAL gets a fixed message, and other
                        // types fall back to the Int bounds.
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Single.MinValue.ToString("0.#######E+0"), Single.MaxValue.ToString("0.#######E+0"));
                        break;
                    case DataType.DREAL:
                        errMessage = String.Format(Properties.Resources.DeviceValueDRealErrorMessage);
                        break;
                    default:
                        errMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue);
                        break;
                }
            }
            return errMessage;
        }



        /// <summary>
        /// 指定dataTypeごとに、stringをlongに変換して返却
        /// </summary>
        /// <param name="text">対象string</param>
        /// <param name="dataType">データ型</param>
        /// <returns>dataTypeの型に変換された値を返却</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Parses hex text at the width of the data type, reading signed types as two's
            // complement: "FFFF" gives -1 for Int and 65535 for Word. Convert throws on bad digits
            // or on more digits than the width holds, such as "10000" for Int or Word.
            long retVal;

            switch (dataType)
            {
                case DataType.Int:
                    retVal = Convert.ToInt16(text, 16);
                        break;
                case DataType.Word:
                        retVal = Convert.ToUInt16(text, 16);
                        break;
                case DataType.DInt:
                    retVal = Convert.ToInt32(text, 16);
                        break;
                case DataType.DWord:
                        retVal = Convert.ToUInt32(text, 16);
                        break;
                default:
                        retVal = Convert.ToInt16(text, 16);
                        break;
            }

            return retVal;
        }

        /// <summary>
        /// 指定dataTypeごとに、longをstringに変換して返却
        /// </summary>
        /// <param name="value">longの値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>dataTypeの型に変換された文字列を返却</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)")]
        private string GetHexText(long value, DataType dataType)
        {
            // Formats a value as upper-case hex at the type's width. The cast keeps only the low
            // bits, so -1 gives "FFFF" as Int and "FFFFFFFF" as DInt. Unknown types format as Int.
            string retText;

            switch (dataType)
            {
                case DataType.Int:
                    retText = String.Format("{0:X}", ((Int16)value));
                        break;
                case DataType.Word:
                        retText = String.Format("{0:X}", ((UInt16)value));
                        break;
                case DataType.DInt:
                    retText = String.Format("{0:X}", ((Int32)value));
                    break;
                case DataType.DWord:
                    retText = String.Format("{0:X}", ((UInt32)value));
                    break;
                default:
                        retText = String.Format("{0:X}", ((Int16)value));
                        break;
            }

            return retText;
        }

        /// <summary>
        /// 変換の対象となる条件式の値を返却する
        /// </summary>
        /// <param name="val">条件式の値(エラーの場合は入力値)</param>
        /// <returns>条件式に値を格納できたかどうか</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString(System.String)")]
        private bool ConvertConditionValue(out string val)
        {
            // Returns whether the value fits the selected constant kind and data type, with val
            // holding the normalized text on success. val starts as the raw text, so an empty box
            // returns false with an empty val.
            string backVal = txtDetailDeviceCondition.StringValue;
            val = txtDetailDeviceCondition.StringValue;

            // 値のチェック
            if (txtDetailDeviceCondition.StringValue == string.Empty)
            {
                return false;
            }

            if (txtDetailDeviceCondition.TextBoxValidating() != 0)
            {
                // A box whose own validation reports a nonzero code returns true here, with val
                // left as typed.
                return true;
            }

            // ラベルかデバイスだったら大文字
            txtDetailDeviceCondition.StringValue = ConditionToUpper();

            // 10進数
            bool ret = false;
            // For decimal REAL and DREAL, the text is parsed as a double. A tiny nonzero magnitude
            // is clamped to the type's epsilon: "1e-50" as REAL becomes float.Epsilon and is
            // written "1.4012985E-45".
            if ((int)DataConstant.ConstantDec == cmbDetailDeviceConstant.IntValue)
            {
                double retVal = 0; //型の最小値に丸められる値には補正をかける

                if ((int)DataType.REAL == (sbyte)cmbDetailDeviceDataType.IntValue)
                {
                    double valSingle;
                    ret = (double.TryParse(backVal, out valSingle)); // 変換可能かどうか
                    if (ret)// 変換可能であれば
                    {
                            // Only values strictly between zero and epsilon are moved; zero itself
                            // and larger magnitudes are kept.
                            if (-float.Epsilon < valSingle && valSingle < 0)
                            {
                                retVal = -float.Epsilon;
                            }
                            else if (0 < valSingle && valSingle < float.Epsilon)
                            {
                                retVal = float.Epsilon;
                            }
                            else
                            {
                                retVal = valSingle;
                            }
                            // REAL is written with seven digits after the point and DREAL, below,
                            // with seventeen. The "E+0" format always writes the exponent sign.
                            val = retVal.ToString("0.#######E+0");
                    }
                }
                else if ((int)DataType.DREAL == (sbyte)cmbDetailDeviceDataType.IntValue)
                {
                    double valDouble;
                    ret = (double.TryParse(backVal, out valDouble)); // 変換可能かどうか
                    if (ret)// 変換可能であれば
                    {
                        if (-double.Epsilon < valDouble && valDouble < 0)
                        {
                            retVal = -double.Epsilon;
                        }
                        else if (0 < valDouble && valDouble < double.Epsilon)
                        {
                            retVal = double.Epsilon;
                        }
                        else
                        {
                            retVal = valDouble;
                        }
                        val = retVal.ToString("0.#################E+0");
                    }
                }
                else
                {
                    // Eの指数表記を含む文字列に対応させるため、一旦デシマル値に変換する
                    if (Regex.IsMatch(backVal, "E|e"))
                    {
                        // Integer types first pass exponent text through decimal in the invariant
                        // culture and round it with format "0", so "1.5E3" becomes "1500".
                        decimal valDec;
                        ret = decimal.TryParse(backVal, NumberStyles.Float, CultureInfo.InvariantCulture, out valDec);
                        if (ret)
                        {
                            // Text without an exponent but with a point, such as "1.5", goes
                            // straight to long.TryParse and fails. val then becomes "0" while ret
                            // stays false.
                            val = valDec.ToString("0"); // 小数点を取る
                        }
                    }
                    long valLong;
                    ret = (long.TryParse(val, out valLong)); // 変換可能かどうか
                    retVal = valLong;
                    val = valLong.ToString();
                }

                // Parsed values must also be inside the type's range; CheckValue returns true when
                // a value is out of range.
                if (ret)// 変換可能であれば
                {
                    ret = !CheckValue(retVal, ((DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                }
            }
            else if ((int)DataConstant.ConstantHex == cmbDetailDeviceConstant.IntValue)
            {
                try
                {
                    if (backVal.Length > GetLength(
                        (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                        (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                    {
                        // For hex, text longer than GetLength for the type fails before parsing,
                        // for example 5 digits for Word.
                        return false;
                    }
                    // Parse errors from Convert are caught below and return false. An accepted
                    // value is re-formatted in upper case.
                    long valHex = GetHexValue(txtDetailDeviceCondition.StringValue, ((DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                    val = GetHexText(valHex, ((DataType)(sbyte)cmbDetailDeviceDataType.IntValue));   // HEXの場合は大文字にそろえる
                    // HEXの場合は16進数
                    ret = !CheckValue(valHex, ((DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                }
                catch
                {
                    return false;
                }
            }
            else if ((int)DataConstant.DeviceNum == cmbDetailDeviceConstant.IntValue)
            {
                // Device and label kinds are only checked for validity, and val keeps the typed
                // text.
                ret = IsValidDeviceName(txtDetailDeviceCondition.StringValue);
            }
            else if ((int)DataConstant.Label == cmbDetailDeviceConstant.IntValue)
            {
                ret = IsValidLabelName(txtDetailDeviceCondition.StringValue);
            }

            return ret;
        }

        /// <summary>
        /// 値チェック
        /// </summary>
        /// <param name="value">データの値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>エラーの判定 True:エラー False:正常</returns>
        private bool CheckValue(double value, DataType dataType)
        {
            // Returns true when the value lies outside the type's range. Types outside the listed
            // ones use the Int range.
            bool retVal;

            switch (dataType)
            {
                case DataType.Int:
                    retVal = !(Int16.MinValue <= value && value <= Int16.MaxValue);
                        break;
                case DataType.Word:
                    retVal = !(UInt16.MinValue <= value && value <= UInt16.MaxValue);
                        break;
                case DataType.DInt:
                    retVal = !(Int32.MinValue <= value && value <= Int32.MaxValue);
                        break;
                case DataType.DWord:
                    retVal = !(UInt32.MinValue <= value && value <= UInt32.MaxValue);
                        break;
                case DataType.REAL:
                    // Floating-point types accept 0, or a magnitude from epsilon up to the
                    // maximum. So 1e-50 is out of range for REAL unless ConvertConditionValue has
                    // clamped it first.
                    bool ckSingle = (0 == value) || ((Single.MinValue <= value && value <= -(Single.Epsilon)) || (Single.Epsilon <= value && value <= Single.MaxValue));
                    retVal = !ckSingle;
                    break;
                case DataType.DREAL:
                    bool ckDouble = (0 == value) || ((Double.MinValue <= value && value <= -(Double.Epsilon)) || (Double.Epsilon <= value && value <= Double.MaxValue));
                    retVal = !ckDouble;
                    break;
                default:
                    retVal = !(Int16.MinValue <= value && value <= Int16.MaxValue);
                        break;
            }

            return retVal;
        }
        #endregion 文字コントロール

        /// <summary>
        /// ラベル名のプログラムブロック名が使用可能かどうかチェックします。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>使用可能ならtrue</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            // A label containing a slash names a program block before the first slash, for example
            // "P1" in "P1/X", and the setting must allow that block. Labels without a slash, and a
            // missing setting, pass.
            if (labelName.Contains("/"))
            {
                LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (setting == null)
                {
                    return true;
                }
                // Split on '/' keeps only the first part, so further slashes do not affect the
                // block name.
                return setting.IsUsableProgramBlock(labelName.Split(new char[] { '/' })[0]);
            }
            return true;
        }

        /// <summary>
        /// プログラム名ローカル領域指定のプログラム名が、他の設定で使用しているプログラム名と一致するかチェックします。
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>一致する(または指定なし)ならtrue</returns>
        private bool CheckProgramFileName(string deviceName)
        {
            // A device without a program-local part passes at once. Otherwise its program name
            // must agree with the other uses of program names checked below; the first
            // disagreement returns false.
            string programFileName = string.Empty;
            if (!DataManager.GetProgramFileName(deviceName, ref programFileName))
            {
                return true;
            }

            LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (setting == null)
            {
                return true;
            }

            // この画面での利用プログラム名
            if (!IsUsedProgramFileName(programFileName))
            {
                return false;
            }

            // ロギング対象デバイス
            for (int i = 0; i < setting.DeviceDataArray.Length; i++)
            {
                // Checks the logging devices that are local.
                if (setting.DeviceDataArray[i] != null &&
                    setting.DeviceDataArray[i].IsLocalDevice() &&
                    !setting.DeviceDataArray[i].IsUsedProgramFileName(programFileName))
                {
                    return false;
                }
            }

            // トリガ
            for (int i = 0; i < setting.LoggingTriggerDataArray.Length; i++)
            {
                // Checks the triggers that contain a local device.
                if (setting.LoggingTriggerDataArray[i] != null &&
                    setting.LoggingTriggerDataArray[i].HasLocalDevice() &&
                    !setting.LoggingTriggerDataArray[i].IsUsedProgramFileName(programFileName))
                {
                    return false;
                }
            }

            // 保存
            if (setting.LoggingSaveData.HasLocalDevice() && !setting.LoggingSaveData.IsUsedProgramFileName(programFileName))
            {
                // Checks the save settings, but only when they contain a local device.
                return false;
            }

            // ロギング種別の対象プログラム
            if (!string.IsNullOrEmpty(setting.LoggingTypeData.TargetProgramName) && !setting.LoggingTypeData.IsUsedProgramFileName(programFileName))
            {
                // Checks the logging type's target program, when one is set.
                return false;
            }

            return true;
        }

        /// <summary>
        /// プログラム名ローカル領域指定のプログラム名が仕様通りの形式かどうかチェックします。
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>形式が正しい(または指定なし)ならtrue</returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            // True when the device has no program-local part, or when that part has the accepted
            // form.
            string programFileName = string.Empty;
            return !DataManager.GetProgramFileName(deviceName, ref programFileName) || DataManager.IsValidProgramFileName(programFileName);
        }

        /// <summary>
        /// プロジェクト読込時に、編集中のラベルが有効かどうかチェックします。
        /// </summary>
        /// <returns>有効ならtrue</returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            // Public check of the labels currently typed on this page, once a project is loaded.
            // Without a project, with both label and value empty, or with no setting, it returns
            // true.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }

            string labelName = txtDetailLabelName.Text;
            string conditionLabel = txtDetailDeviceCondition.Text;
            if (string.IsNullOrEmpty(labelName) && string.IsNullOrEmpty(conditionLabel))
            {
                return true;
            }

            LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (setting == null)
            {
                return true;
            }

            DataType dataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
            bool result = true;

            // 指定ラベル
            if ((int)DetailSpecify.LabelName == cmbDetailSelectSpecify.IntValue)
            {
                // The specified label is checked with the selected data type, but only in label
                // kind.
                result = DataManager.CheckConsistencyLabel(setting, labelName, dataType, DeviceCheckMode.User);
            }

            // 条件式のラベル
            if (result &&
                (int)DataConstant.Label == cmbDetailDeviceConstant.IntValue &&
                (int)ConditionalExpression2.Changing != cmbDetailDeviceCondition.IntValue &&
                (int)ConditionalExpression2.OffOn != cmbDetailDeviceCondition.IntValue &&
                (int)ConditionalExpression2.OnOff != cmbDetailDeviceCondition.IntValue)
            {
                // The condition label is checked with the same data type only for comparison
                // conditions: Changing, OffOn and OnOff use no value. It runs only if the
                // specified label passed.
                result = DataManager.CheckConsistencyLabel(setting, conditionLabel, dataType, DeviceCheckMode.User);
            }

            return result;
        }

        /// <summary>
        /// 条件式の値が指定の種別の定数として正しいかチェックします。
        /// </summary>
        /// <param name="dataConstant">定数の種別</param>
        /// <returns>正しければtrue</returns>
        private bool CheckDeviceCondition(DataConstant dataConstant)
        {
            // Tests the current text against a given constant kind, not the selected one.
            // cmbDetailDeviceConstant_SelectedIndexChanged uses it with the previous kind to
            // decide whether the old text can be converted.
            if (txtDetailDeviceCondition.TextBoxValidating() != 0)
            {
                return false;
            }

            // Any nonzero code from the box validation above rejects the text before
            // DataManager.CheckDeviceConstant is asked.
            return DataManager.CheckDeviceConstant(txtDetailDeviceCondition.StringValue, dataConstant, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
        }


        /// <summary>
        /// 定時-時間方法-プログラム-変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void rdoLoggingIntervalTypeProgram_CheckedChanged(object sender, EventArgs e)
        {
            // 必要部分をRedrawControlsにもっていく
            RedrawControls(sender);
            // Redraws all parts and marks the page dirty only for user changes.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 定時-時間方法-ネットワーク-変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void rdoLoggingIntervalTypeNetwork_CheckedChanged(object sender, EventArgs e)
        {
            // 必要部分をRedrawControlsにもっていく
            RedrawControls(sender);
            // Redraws all parts and marks the page dirty only for user changes.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 条件式のデバイスコンスタント選択が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int64.ToString(System.String)")]
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)")]
        private void cmbDetailDeviceConstant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the value when the constant kind changes, keeping the last value of each
            // kind in its backup slot.
            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }

            // Hex combined with REAL or DREAL is refused with a message. The combo goes back to
            // the previous kind, or to decimal if the previous kind was hex as well.
            if ((int)DataConstant.ConstantHex == (sbyte)cmbDetailDeviceConstant.IntValue)
            {
                if ((int)DataType.REAL == (sbyte)cmbDetailDeviceDataType.IntValue ||
                    (int)DataType.DREAL == (sbyte)cmbDetailDeviceDataType.IntValue)
                {
                    // エラーメッセージの表示
                    string message = GetCheckValueErrorMessage(
                        (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                        (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    // Unlike CheckDeviceCondition, this error carries class code 0.
                    CtrlError err = new CtrlError(GuiIconIdType.NG, 0, 0, message);
                    err.ShowMessageBox();

                    // 値戻し
                    if (DeviceConstantBackup == (int)DataConstant.ConstantHex)
                    {
                        DeviceConstantBackup = (int)DataConstant.ConstantDec;
                    }
                    // Setting the combo back raises this handler again. On that pass the value
                    // equals DeviceConstantBackup and the handler stops at the check below.
                    cmbDetailDeviceConstant.IntValue = DeviceConstantBackup;
                    return;
                }
            }

            // バックアップと同じ時は何もしない
            if (DeviceConstantBackup == cmbDetailDeviceConstant.IntValue)
            {
                // Selecting the kind already held in DeviceConstantBackup does nothing more.
                return;
            }

            // Between decimal and hex, with the box enabled, the text is first upper-cased and
            // checked as the previous kind. Text that fails becomes "0", so the conversion below
            // starts from a valid number.
            if (DeviceConstantBackup != 0 && txtDetailDeviceCondition.Enabled)
            {
                // HexからDecに変更
                if ((cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec) && (DeviceConstantBackup == (int)DataConstant.ConstantHex))
                {
                    txtDetailDeviceCondition.StringValue = ConditionToUpper();
                    // 変更前の種別として不正なら初期値にしておく
                    if (!CheckDeviceCondition((DataConstant)(sbyte)DeviceConstantBackup))
                    {
                        txtDetailDeviceCondition.Text = GetDefaultCondition();
                    }
                }
                // DecからHexに変更
                else if ((cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex) && (DeviceConstantBackup == (int)DataConstant.ConstantDec))
                {
                    txtDetailDeviceCondition.StringValue = ConditionToUpper();
                    // 変更前の種別として不正なら初期値にしておく
                    if (!CheckDeviceCondition((DataConstant)(sbyte)DeviceConstantBackup))
                    {
                        txtDetailDeviceCondition.Text = GetDefaultCondition();
                    }
                }
            }
            // 値の変換が必要かどうか
            if (txtDetailDeviceCondition.StringValue.Length > 0)
            {
                // Decからの変更
                if (DeviceConstantBackup == (int)DataConstant.ConstantDec)
                {
                    // Decimal to hex converts the number, for example 255 as Word to "FF" and -1
                    // as Int to "FFFF".
                    if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
                    {
                        // 10進数を16進数に変換する
                        txtDetailDeviceCondition.StringValue = GetHexText(Convert.ToInt64(txtDetailDeviceCondition.StringValue),
                            (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    }
                    else
                    {
                        // Decimal to a device or label kind shows that kind's saved value.
                        txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    }
                }
                // Hexからの変更
                else if (DeviceConstantBackup == (int)DataConstant.ConstantHex)
                {
                    // Hex to decimal formats the parsed value with {0:d}, for example "FF" to
                    // "255" and "FFFF" as Int to "-1". Hex to a name kind shows the saved value.
                    if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
                    {
                        // 16進数を10進数に変換する
                        txtDetailDeviceCondition.StringValue =
                          string.Format("{0:d}", GetHexValue(txtDetailDeviceCondition.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                    }
                    else
                    {
                        txtDetailDeviceCondition.StringValue = GetConditionBackup();
                    }
                }
                else
                {
                    // From a device or label kind, and whenever the box is empty, the new kind's
                    // backup slot is shown.
                    txtDetailDeviceCondition.StringValue = GetConditionBackup();
                }

            }
            else
            {
                txtDetailDeviceCondition.StringValue = GetConditionBackup();
            }

            // 変換後の値を保存し直す
            if (CheckDeviceCondition())
            {
                // A value that passes becomes the box's backup, so a later RollbackText returns to
                // it. CheckDeviceCondition has also updated the kind and slot backups.
                txtDetailDeviceCondition.BackupText();
            }

            // DataTypeによる対応
            txtDetailDeviceCondition.MaxLength = GetLength(
                (DataConstant)(sbyte)cmbDetailDeviceConstant.IntValue,
                (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
            
            // 条件式の文字領域取得
            txtDetailDeviceCondition.TextAlign = GetTextAlign();
            
            // 条件式のIMEモードの設定を取得
            txtDetailDeviceCondition.ImeMode = GetImeMode();

            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 定時-時間方法-ネットワークの周期着数同期設定の説明が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        private void cmbLoggingIntervalTypeNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A network cycle choice only marks the page dirty; it is read when saving.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// 定期-詳細-指定デバイスラベルの説明が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">イベントの発生状況。</param>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.Windows.Forms.MessageBox.Show(System.String)")]
        private void cmbDetailSelectSpecify_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the choice differs from DetailSpecifyBackup. Switching saves the text
            // of the box being hidden, then shows the other box with its saved text, data-type
            // list and type.
            if (DetailSpecifyBackup != cmbDetailSelectSpecify.SelectedIndex)
            {
                switch (cmbDetailSelectSpecify.SelectedIndex)
                {
                    case (int)DetailSpecify.DeviceName:
                        // Label保存
                        SpecifyLabelNameBackup = txtDetailLabelName.Text;
                        // 表示切り替え
                        txtDetailDeviceName.Enabled = true;
                        txtDetailDeviceName.Visible = true;
                        txtDetailLabelName.Enabled = false;
                        txtDetailLabelName.Visible = false;
                        // 再表示
                        txtDetailDeviceName.Text = SpecifyDeviceNameBackup;
                        cmbDetailDeviceDataType.DataMap = SpecifyDeviceDataTypeMapBackup;
                        cmbDetailDeviceDataType.IntValue = SpecifyDeviceDataTypeBackup;
                        // The validity flag is refreshed before the redraw, which enables the type
                        // and condition controls only for a valid name.
                        isValidDeviceName = IsValidDeviceName(txtDetailDeviceName.StringValue);
                        RedrawControlDetailDevice(true);
                        // データ型変更に基づいて条件式を再設定する
                        ReSettingDetailDeviceCondition();
                        // The new choice is recorded last, after the redraw and the condition
                        // rebuild have run with it.
                        DetailSpecifyBackup = cmbDetailSelectSpecify.SelectedIndex;
                        break;
                    case (int)DetailSpecify.LabelName:
                        // Device保存
                        SpecifyDeviceNameBackup = txtDetailDeviceName.Text;
                        // 表示切り替え
                        txtDetailDeviceName.Enabled = false;
                        txtDetailDeviceName.Visible = false;
                        txtDetailLabelName.Enabled = true;
                        txtDetailLabelName.Visible = true;
                        // 再表示
                        txtDetailLabelName.Text = SpecifyLabelNameBackup;

                        // The label list and type come from what RedrawControlDetailLabel last
                        // stored.
                        cmbDetailDeviceDataType.DataMap = SpecifyLabelDataTypeMapBackup;
                        cmbDetailDeviceDataType.IntValue = SpecifyLabelDataTypeBackup;

                        isValidLabelName = IsValidLabelName(txtDetailLabelName.StringValue);
                        RedrawControlDetailLabel(true);
                        ReSettingDetailDeviceCondition();
                        DetailSpecifyBackup = cmbDetailSelectSpecify.SelectedIndex;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 条件式の入力値を変換します。
        /// 定数とデバイスは大文字に変換
        /// </summary>
        private string ConditionToUpper()
        {
            // Normalizes case by kind: constants are upper-cased and device names go through
            // DataManager.ToUpperDevice. Labels are left unchanged, and an unknown kind gives an
            // empty string.
            string val = string.Empty;

            if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantDec)
            {
                // For decimal, upper-casing affects only exponent letters such as "e".
                val = txtDetailDeviceCondition.StringValue.ToUpper();
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.ConstantHex)
            {
                val = txtDetailDeviceCondition.StringValue.ToUpper();
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.DeviceNum)
            {
                val = DataManager.ToUpperDevice(txtDetailDeviceCondition.StringValue);
            }
            else if (cmbDetailDeviceConstant.IntValue == (int)DataConstant.Label)
            {
                val = (txtDetailDeviceCondition.StringValue); // ラベルは変換しない
            }

            return val;
        }
        
        /// <summary>
        /// ラベルのデータ型から、データ型の選択肢を作成します。
        /// </summary>
        /// <param name="labeltype">ラベルタイプ情報.</param>
        /// <returns>可能なsortedとして返却。</returns>
        private SortedList<int, string> GetLabelDataTypeMap(DataType labeltype)
        {
            // Builds a one-entry list for the label's type, since a label's type cannot be
            // changed. A type outside these seven gives an empty list.
            SortedList<int, string> datamap = new SortedList<int, string>();

            switch (labeltype)
            {
                            case DataType.Bit:
                            datamap.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                            break;
                        case DataType.Word:
                            datamap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                            break;
                        case DataType.DWord:
                            datamap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            break;
                        case DataType.Int:
                            datamap.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                            break;
                        case DataType.DInt:
                            datamap.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            break;
                        case DataType.REAL:
                            datamap.Add((int)DataType.REAL, Properties.Resources.DataTypeRealText);
                            break;
                        case DataType.DREAL:
                            datamap.Add((int)DataType.DREAL, Properties.Resources.DataTypeDRealText);
                            break;
            }

            return datamap;
        }




        /// <summary>
        /// プログラム名ローカル領域指定が使われているプログラム名かどうか
        /// プログラム名ローカル領域指定のプログラム名ならtrue
        /// </summary>
        /// <param name="programFileName">プログラム指定</param>
        /// <returns>プログラムであるか</returns>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.ToUpperInvariant")]
        private bool IsUsedProgramFileName(string programFileName)
        {
            // Compares the given program name with the program-local parts of this page's
            // specified device and, in device kind, of the condition device. Both sides go through
            // ToUpperHalfWidthOnly first, and an empty part places no limit.
            string programFileName1 = string.Empty;
            string programFileName2 = string.Empty;

            //指定デバイスの利用プログラム名
            if (DataManager.IsLocalDevice(txtDetailDeviceName.Text))
            {
                DataManager.GetProgramFileName(txtDetailDeviceName.Text, ref programFileName1);
            }

            //条件式デバイスの利用プログラム名
            if ((int)DataConstant.DeviceNum == cmbDetailDeviceConstant.IntValue && DataManager.IsLocalDevice(txtDetailDeviceCondition.Text))
            {
                DataManager.GetProgramFileName(txtDetailDeviceCondition.Text, ref programFileName2);
            }

            //指定プログラム名と異なるなら利用プログラム名ではない　（どちらもempty可能）
            if (!string.IsNullOrEmpty(programFileName1) &&
                DataManager.ToUpperHalfWidthOnly(programFileName) != DataManager.ToUpperHalfWidthOnly(programFileName1))
            {
                // A non-empty part that differs makes the name unusable; either part alone is
                // enough.
                return false;
            }

            if (!string.IsNullOrEmpty(programFileName2) &&
                DataManager.ToUpperHalfWidthOnly(programFileName) != DataManager.ToUpperHalfWidthOnly(programFileName2))
            {
                return false;
            }

            return true;
        }

        #region LabelName
        #region IAutoCompleteCallback メンバー

        /// <summary>
        /// True while AutoCompleteDecided writes the chosen item into a box, so DataChanged does
        /// not reopen the list for that change.
        /// </summary>
        bool flg_AutoComplete = false;

        /// <summary>
        /// AutoComplete初期化
        /// </summary>
        private void InitializeAutoComplete()
        {
            // Created at most once per page visit. LeavePage closes it and sets it to null.
            if (m_autoCompleteIF == null)
            {
                m_autoCompleteIF = new AutoCompleteController(this);
            }
        }

        /// <summary>
        /// ラベル名入力 候補決定
        /// </summary>
        /// <param name="item">IAutoCompleteEntryリスト</param>
        public void AutoCompleteDecided(AutoCompleteDecidedEventArgs item)
        {
            // Replaces the text after the last slash with the chosen item and moves the caret to
            // the end. For example, "P1/Ab" with item "Abc" becomes "P1/Abc".
            flg_AutoComplete = true;
            this.Focus();

            if (txtDetailLabelName.Focused)
            {

                int lastInedxOf = 0;

                int backoffindex = txtDetailLabelName.Text.LastIndexOfAny(new char[] { '/' });
                // A slash at position 0 counts as none, so the whole text is replaced.
                if (0 < backoffindex)
                {
                    lastInedxOf = backoffindex + 1;
                }
                else
                {
                    lastInedxOf = 0;
                }

                txtDetailLabelName.Text =
                  txtDetailLabelName.Text.Substring(0, lastInedxOf)
                  + item.ItemName;

                // Cleared right after the text change, so later typing can open the list again.
                flg_AutoComplete = false;

                txtDetailLabelName.SelectionStart = txtDetailLabelName.TextLength;
            }
            else if (txtDetailDeviceCondition.Focused)
            {
                // The same replacement for a condition value of the Label kind.
                int lastInedxOf = 0;
                int backoffindex = txtDetailDeviceCondition.Text.LastIndexOfAny(new char[] { '/' });
                if (0 < backoffindex)
                {
                    lastInedxOf = backoffindex + 1;
                }
                else
                {
                    lastInedxOf = 0;
                }

                txtDetailDeviceCondition.Text =
                    txtDetailDeviceCondition.Text.Substring(0, lastInedxOf)
                    + item.ItemName;

                flg_AutoComplete = false;

                txtDetailDeviceCondition.SelectionStart = txtDetailDeviceCondition.TextLength;
            }
        }


        /// <summary>
        /// ラベル名入力 keydown
        /// </summary>
        /// <param name="sender">アシスト発信者</param>
        /// <param name="e">アシスト情報</param>
        private void LabelName_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses the controller reports as used for its list are marked handled, so the
            // box does not process them as well.
            if (m_autoCompleteIF != null)
            {
                if (m_autoCompleteIF.AutoCompleteKeyDown(e.KeyCode))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// フォーカスが離れた時の処理
        /// </summary>
        /// <param name="sender">アシスト発信者</param>
        /// <param name="e">アシスト情報</param>
        private void LeaveEdit(object sender, EventArgs e)
        {
            // Hides the list whenever focus leaves the box it belongs to.
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.HideAutoComplete();
            }
        }

        /// <summary>
        /// ProcessCmdKeyのオーバーライド
        /// </summary>
        /// <param name="msg">コールバック関数</param>
        /// <param name="keyData">入力キー</param>
        /// <returns>紐付けキーか</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the list is visible, Tab picks the current row and is consumed.
            if (this.m_autoCompleteIF != null && m_autoCompleteIF.AutoCompleteIsVisible())
            {
                if (Keys.Tab == keyData)
                {
                    this.m_autoCompleteIF.DecideCurrentRow();
                    return true;
                }
                else
                {
                    // Any other command key returns false without reaching the base handler.
                    return false;
                }
            }
            else
            {
                // With no visible list, the base class handles command keys as usual.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion
        #endregion  LabelName

        #region Dispose

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、
        /// 破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the combo boxes, radio buttons and check box
            // created with it, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Iniline initialize

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        [SuppressMessage("Microsoft.Media", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object,System.Object)")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingIntervalControl_M2GCPU));
            this.lblLoggingIntervalDescription = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeTime = new System.Windows.Forms.Label();
            this.txtLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.cmbLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.rdoLoggingIntervalTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeDetail = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.chkLoggingIntervalTypeTimeEnd = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLoggingIntervalTypeProgram = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeNetwork = new System.Windows.Forms.Label();
            this.txtDetailStepProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.rdoLoggingIntervalTypeProgram = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.cmbLoggingIntervalTypeNetwork = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.rdoLoggingIntervalTypeNetwork = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingIntervalTypeDetail = new System.Windows.Forms.Label();
            this.grpDetailDevice = new System.Windows.Forms.GroupBox();
            this.cmbDetailDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceConstant = new System.Windows.Forms.Label();
            this.cmbDetailDeviceConstant = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.txtDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTextBox();
            this.lblDetailDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblDetailDeviceCondition = new System.Windows.Forms.Label();
            this.cmbDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceName = new System.Windows.Forms.Label();
            this.cmbDetailSelectSpecify = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtDetailLabelName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelLowTextBox();
            this.txtDetailDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox();
            this.groupBox1.SuspendLayout();
            this.grpDetailDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingIntervalDescription
            // 
            resources.ApplyResources(this.lblLoggingIntervalDescription, "lblLoggingIntervalDescription");
            this.lblLoggingIntervalDescription.Name = "lblLoggingIntervalDescription";
            // 
            // lblLoggingIntervalTypeAlways
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeAlways, "lblLoggingIntervalTypeAlways");
            this.lblLoggingIntervalTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeAlways.Name = "lblLoggingIntervalTypeAlways";
            // 
            // lblLoggingIntervalTypeTime
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeTime, "lblLoggingIntervalTypeTime");
            this.lblLoggingIntervalTypeTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeTime.Name = "lblLoggingIntervalTypeTime";
            // 
            // txtLoggingIntervalTypeTime
            // 
            this.txtLoggingIntervalTypeTime.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtLoggingIntervalTypeTime, "txtLoggingIntervalTypeTime");
            this.txtLoggingIntervalTypeTime.InputKanaFlg = false;
            this.txtLoggingIntervalTypeTime.IntValue = 1;
            this.txtLoggingIntervalTypeTime.IsRequired = true;
            this.txtLoggingIntervalTypeTime.ItemName = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.Max = 86400000;
            this.txtLoggingIntervalTypeTime.Min = 1;
            this.txtLoggingIntervalTypeTime.Name = "txtLoggingIntervalTypeTime";
            this.txtLoggingIntervalTypeTime.StringValue = "1";
            this.txtLoggingIntervalTypeTime.StrNumberCheckErrMsg = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeTime_Validating);
            // 
            // cmbLoggingIntervalTypeTime
            // 
            this.cmbLoggingIntervalTypeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbLoggingIntervalTypeTime, "cmbLoggingIntervalTypeTime");
            this.cmbLoggingIntervalTypeTime.FormattingEnabled = true;
            this.cmbLoggingIntervalTypeTime.IntValue = 0;
            this.cmbLoggingIntervalTypeTime.IsEscape = true;
            this.cmbLoggingIntervalTypeTime.ItemName = null;
            this.cmbLoggingIntervalTypeTime.Name = "cmbLoggingIntervalTypeTime";
            this.cmbLoggingIntervalTypeTime.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingIntervalTypeTime_SelectedIndexChanged);
            // 
            // rdoLoggingIntervalTypeAlways
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeAlways, "rdoLoggingIntervalTypeAlways");
            this.rdoLoggingIntervalTypeAlways.BoolValue = false;
            this.rdoLoggingIntervalTypeAlways.Name = "rdoLoggingIntervalTypeAlways";
            this.rdoLoggingIntervalTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeAlways.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeAlways_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeTime
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeTime, "rdoLoggingIntervalTypeTime");
            this.rdoLoggingIntervalTypeTime.BoolValue = false;
            this.rdoLoggingIntervalTypeTime.Name = "rdoLoggingIntervalTypeTime";
            this.rdoLoggingIntervalTypeTime.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeTime.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeTime_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeDetail
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeDetail, "rdoLoggingIntervalTypeDetail");
            this.rdoLoggingIntervalTypeDetail.BoolValue = false;
            this.rdoLoggingIntervalTypeDetail.Name = "rdoLoggingIntervalTypeDetail";
            this.rdoLoggingIntervalTypeDetail.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeDetail.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeDetail_CheckedChanged);
            // 
            // chkLoggingIntervalTypeTimeEnd
            // 
            resources.ApplyResources(this.chkLoggingIntervalTypeTimeEnd, "chkLoggingIntervalTypeTimeEnd");
            this.chkLoggingIntervalTypeTimeEnd.BoolValue = true;
            this.chkLoggingIntervalTypeTimeEnd.Checked = true;
            this.chkLoggingIntervalTypeTimeEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoggingIntervalTypeTimeEnd.Name = "chkLoggingIntervalTypeTimeEnd";
            this.chkLoggingIntervalTypeTimeEnd.UseVisualStyleBackColor = true;
            this.chkLoggingIntervalTypeTimeEnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeProgram);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeNetwork);
            this.groupBox1.Controls.Add(this.txtDetailStepProgramName);
            this.groupBox1.Controls.Add(this.lblProgramName);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeProgram);
            this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeNetwork);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeNetwork);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.grpDetailDevice);
            this.groupBox1.Controls.Add(this.chkLoggingIntervalTypeTimeEnd);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeAlways);
            this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeAlways);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblLoggingIntervalTypeProgram
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeProgram, "lblLoggingIntervalTypeProgram");
            this.lblLoggingIntervalTypeProgram.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeProgram.Name = "lblLoggingIntervalTypeProgram";
            // 
            // lblLoggingIntervalTypeNetwork
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeNetwork, "lblLoggingIntervalTypeNetwork");
            this.lblLoggingIntervalTypeNetwork.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeNetwork.Name = "lblLoggingIntervalTypeNetwork";
            // 
            // txtDetailStepProgramName
            // 
            resources.ApplyResources(this.txtDetailStepProgramName, "txtDetailStepProgramName");
            this.txtDetailStepProgramName.InputKanaFlg = true;
            this.txtDetailStepProgramName.IsRequired = true;
            this.txtDetailStepProgramName.ItemName = null;
            this.txtDetailStepProgramName.Name = "txtDetailStepProgramName";
            this.txtDetailStepProgramName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailStepProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepProgramName_Validating);
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.Name = "lblProgramName";
            // 
            // rdoLoggingIntervalTypeProgram
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeProgram, "rdoLoggingIntervalTypeProgram");
            this.rdoLoggingIntervalTypeProgram.BoolValue = false;
            this.rdoLoggingIntervalTypeProgram.Name = "rdoLoggingIntervalTypeProgram";
            this.rdoLoggingIntervalTypeProgram.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeProgram.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeProgram_CheckedChanged);
            // 
            // cmbLoggingIntervalTypeNetwork
            // 
            this.cmbLoggingIntervalTypeNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbLoggingIntervalTypeNetwork, "cmbLoggingIntervalTypeNetwork");
            this.cmbLoggingIntervalTypeNetwork.FormattingEnabled = true;
            this.cmbLoggingIntervalTypeNetwork.IntValue = 0;
            this.cmbLoggingIntervalTypeNetwork.IsEscape = true;
            this.cmbLoggingIntervalTypeNetwork.ItemName = null;
            this.cmbLoggingIntervalTypeNetwork.Name = "cmbLoggingIntervalTypeNetwork";
            this.cmbLoggingIntervalTypeNetwork.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingIntervalTypeNetwork_SelectedIndexChanged);
            // 
            // rdoLoggingIntervalTypeNetwork
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeNetwork, "rdoLoggingIntervalTypeNetwork");
            this.rdoLoggingIntervalTypeNetwork.BoolValue = false;
            this.rdoLoggingIntervalTypeNetwork.Name = "rdoLoggingIntervalTypeNetwork";
            this.rdoLoggingIntervalTypeNetwork.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeNetwork.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeNetwork_CheckedChanged);
            // 
            // lblLoggingIntervalTypeDetail
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeDetail, "lblLoggingIntervalTypeDetail");
            this.lblLoggingIntervalTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeDetail.Name = "lblLoggingIntervalTypeDetail";
            // 
            // grpDetailDevice
            // 
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceConstant);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceConstant);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceConditionValue);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceName);
            this.grpDetailDevice.Controls.Add(this.cmbDetailSelectSpecify);
            this.grpDetailDevice.Controls.Add(this.txtDetailLabelName);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceName);
            resources.ApplyResources(this.grpDetailDevice, "grpDetailDevice");
            this.grpDetailDevice.Name = "grpDetailDevice";
            this.grpDetailDevice.TabStop = false;
            // 
            // cmbDetailDeviceDataType
            // 
            this.cmbDetailDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDetailDeviceDataType, "cmbDetailDeviceDataType");
            this.cmbDetailDeviceDataType.FormattingEnabled = true;
            this.cmbDetailDeviceDataType.IntValue = 0;
            this.cmbDetailDeviceDataType.IsEscape = true;
            this.cmbDetailDeviceDataType.ItemName = null;
            this.cmbDetailDeviceDataType.Name = "cmbDetailDeviceDataType";
            this.cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceConstant
            // 
            resources.ApplyResources(this.lblDetailDeviceConstant, "lblDetailDeviceConstant");
            this.lblDetailDeviceConstant.Name = "lblDetailDeviceConstant";
            // 
            // cmbDetailDeviceConstant
            // 
            this.cmbDetailDeviceConstant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDetailDeviceConstant, "cmbDetailDeviceConstant");
            this.cmbDetailDeviceConstant.FormattingEnabled = true;
            this.cmbDetailDeviceConstant.IntValue = 0;
            this.cmbDetailDeviceConstant.IsEscape = true;
            this.cmbDetailDeviceConstant.ItemName = null;
            this.cmbDetailDeviceConstant.Name = "cmbDetailDeviceConstant";
            this.cmbDetailDeviceConstant.SelectedIndexChanged += new System.EventHandler(this.cmbDetailDeviceConstant_SelectedIndexChanged);
            // 
            // lblDetailDeviceDataType
            // 
            resources.ApplyResources(this.lblDetailDeviceDataType, "lblDetailDeviceDataType");
            this.lblDetailDeviceDataType.Name = "lblDetailDeviceDataType";
            // 
            // txtDetailDeviceCondition
            // 
            this.txtDetailDeviceCondition.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtDetailDeviceCondition, "txtDetailDeviceCondition");
            this.txtDetailDeviceCondition.InputKanaFlg = false;
            this.txtDetailDeviceCondition.IsRequired = true;
            this.txtDetailDeviceCondition.ItemName = null;
            this.txtDetailDeviceCondition.Name = "txtDetailDeviceCondition";
            this.txtDetailDeviceCondition.StringValue = "";
            this.txtDetailDeviceCondition.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelName_KeyDown);
            this.txtDetailDeviceCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetailDeviceCondition_KeyPress);
            this.txtDetailDeviceCondition.Leave += new System.EventHandler(this.LeaveEdit);
            this.txtDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceCondition_Validating);
            // 
            // lblDetailDeviceConditionValue
            // 
            resources.ApplyResources(this.lblDetailDeviceConditionValue, "lblDetailDeviceConditionValue");
            this.lblDetailDeviceConditionValue.Name = "lblDetailDeviceConditionValue";
            // 
            // lblDetailDeviceCondition
            // 
            resources.ApplyResources(this.lblDetailDeviceCondition, "lblDetailDeviceCondition");
            this.lblDetailDeviceCondition.Name = "lblDetailDeviceCondition";
            // 
            // cmbDetailDeviceCondition
            // 
            this.cmbDetailDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDetailDeviceCondition, "cmbDetailDeviceCondition");
            this.cmbDetailDeviceCondition.FormattingEnabled = true;
            this.cmbDetailDeviceCondition.IntValue = 0;
            this.cmbDetailDeviceCondition.IsEscape = true;
            this.cmbDetailDeviceCondition.ItemName = null;
            this.cmbDetailDeviceCondition.Name = "cmbDetailDeviceCondition";
            this.cmbDetailDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceName
            // 
            resources.ApplyResources(this.lblDetailDeviceName, "lblDetailDeviceName");
            this.lblDetailDeviceName.Name = "lblDetailDeviceName";
            // 
            // cmbDetailSelectSpecify
            // 
            this.cmbDetailSelectSpecify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDetailSelectSpecify, "cmbDetailSelectSpecify");
            this.cmbDetailSelectSpecify.FormattingEnabled = true;
            this.cmbDetailSelectSpecify.IntValue = 0;
            this.cmbDetailSelectSpecify.IsEscape = true;
            this.cmbDetailSelectSpecify.ItemName = null;
            this.cmbDetailSelectSpecify.Name = "cmbDetailSelectSpecify";
            this.cmbDetailSelectSpecify.SelectedIndexChanged += new System.EventHandler(this.cmbDetailSelectSpecify_SelectedIndexChanged);
            // 
            // txtDetailLabelName
            // 
            this.txtDetailLabelName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtDetailLabelName, "txtDetailLabelName");
            this.txtDetailLabelName.InputKanaFlg = false;
            this.txtDetailLabelName.IsRequired = true;
            this.txtDetailLabelName.ItemName = null;
            this.txtDetailLabelName.Name = "txtDetailLabelName";
            this.txtDetailLabelName.StringValue = "";
            this.txtDetailLabelName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailLabelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelName_KeyDown);
            this.txtDetailLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailLabelName_Validating);
            this.txtDetailLabelName.Validated += new System.EventHandler(this.txtDetailLabelName_Validated);
            // 
            // txtDetailDeviceName
            // 
            this.txtDetailDeviceName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtDetailDeviceName, "txtDetailDeviceName");
            this.txtDetailDeviceName.InputKanaFlg = false;
            this.txtDetailDeviceName.IsAllowLocalDevice = false;
            this.txtDetailDeviceName.IsRequired = true;
            this.txtDetailDeviceName.ItemName = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailDeviceName.Name = "txtDetailDeviceName";
            this.txtDetailDeviceName.StringValue = "";
            this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
            this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
            // 
            // LoggingIntervalControl_M2GCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingIntervalDescription);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingIntervalControl_M2GCPU";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpDetailDevice.ResumeLayout(false);
            this.grpDetailDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 環境説明
        /// </summary>
        private Label lblLoggingIntervalDescription;

        /// <summary>
        /// 定時
        /// </summary>
        private Label lblLoggingIntervalTypeAlways;

        /// <summary>
        /// 定時指定
        /// </summary>
        private Label lblLoggingIntervalTypeTime;


        /// <summary>
        /// 定期時間指定
        /// </summary>
        private Ctrl.Component.CustomIntegerTextBox txtLoggingIntervalTypeTime;

        /// <summary>
        /// 定期コンボボックス
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbLoggingIntervalTypeTime;

        /// <summary>
        /// 定時ラジオボタン
        /// </summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeAlways;

        /// <summary>
        /// 定時-時間指定ラジオボタン
        /// </summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeTime;

        /// <summary>
        /// 定時-詳細ラジオボタン
        /// </summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeDetail;

        /// <summary>
        /// 定時チェックボックス
        /// </summary>
        private Ctrl.Component.CustomCheckBox chkLoggingIntervalTypeTimeEnd;

        /// <summary>
        /// グループボックス
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// 定時-詳細ラベル
        /// </summary>
        private Label lblLoggingIntervalTypeDetail;

        /// <summary>
        /// 定時-時間方法-プログラム名ラベル
        /// </summary>
        private Label lblProgramName;

        /// <summary>
        /// 定時-時間方法-プログラムラジオボタン
        /// </summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeProgram;

        /// <summary>
        /// 定時-時間方法-ネットワーク指定
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbLoggingIntervalTypeNetwork;

        /// <summary>
        /// 定時-時間方法-ネットワークラジオボタン
        /// </summary>
        private Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeNetwork;

        /// <summary>
        /// 定時-時間方法-プログラム
        /// </summary>
        private Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU txtDetailStepProgramName;

        /// <summary>
        /// 定時-時間方法-プログラムラベル
        /// </summary>
        private Label lblLoggingIntervalTypeProgram;

        /// <summary>
        /// 定時-時間方法-ネットワークラベル
        /// </summary>
        private Label lblLoggingIntervalTypeNetwork;

        /// <summary>
        /// 指定デバイスグループ
        /// </summary>
        private GroupBox grpDetailDevice;

        /// <summary>
        /// 指定ラベル
        /// </summary>
        private Ctrl.Component.CustomLabelLevelLowTextBox txtDetailLabelName;

        /// <summary>
        /// 指定デバイスコンスタント
        /// </summary>
        private Label lblDetailDeviceConstant;

        /// <summary>
        /// 指定デバイスコンスタント選択
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbDetailDeviceConstant;

        /// <summary>
        /// 定期-詳細-データ型
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbDetailDeviceDataType;

        /// <summary>
        /// 定期-詳細-データ型ラベル
        /// </summary>
        private Label lblDetailDeviceDataType;

        /// <summary>
        /// 条件式の値
        /// </summary>
        private Ctrl.Component.CustomTextBox txtDetailDeviceCondition;

        /// <summary>
        /// 条件式の値ラベル
        /// </summary>
        private Label lblDetailDeviceConditionValue;

        /// <summary>
        /// 指定デバイス
        /// </summary>
        private Ctrl.Component.CustomDeviceDataTextBox txtDetailDeviceName;

        /// <summary>
        /// 条件式ラベル
        /// </summary>
        private Label lblDetailDeviceCondition;

        /// <summary>
        /// 定期-詳細-条件式
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbDetailDeviceCondition;

        /// <summary>
        /// 指定デバイスラベル
        /// </summary>
        private Label lblDetailDeviceName;

        /// <summary>
        /// 指定選択
        /// </summary>
        private Ctrl.Component.CustomComboBox cmbDetailSelectSpecify;

        #endregion Iniline initialize
    }
}
