/*
 * Edits the logging trigger settings of one logging setting entry in the DataManager instance,
 * chosen by the owning setting control's SettingIndex. EnterPage copies the stored trigger data
 * into the controls, sets their enabled states and rechecks the saved names. LeavePage runs the
 * required and consistency checks, writes the controls back and commits. In between, TextChanged,
 * CheckedChanged and Validating handlers re-run the Redraw methods, which cascade from the device
 * trigger radio button to the change, condition and step groups. Device and label targets share
 * the data type, condition and radix controls, and backup fields bring back earlier choices when
 * those lists are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.IO;
using System.Windows.Forms.VisualStyles;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// ロギングトリガコントロール
    /// </summary>
    public partial class LoggingTriggerControl_LHCPU : PageControl
    {
        #region 定数

        /// <summary> このクラスを表す識別コード </summary>
        private const ushort CLASS_CODE = 1293;

        /// <summary> 10進数 </summary>
        private const int DECIMAL_NUMBER = 1;

        /// <summary> 16進数 </summary>
        private const int HEXADECIMAL_NUMBER = 2;

        #endregion

        /// <summary> デバイス点数の進数バックアップ </summary>
        private int DeviceRadixBackup;
        /// <summary> デバイスの条件式テキストボックスバックアップ </summary>
        private string DeviceConditionBackup = "";
        /// <summary> デバイス名が有効か保持 </summary>
        private bool isValidDeviceName;
        /// <summary> デバイスの条件式のビット・ビット配列型用データバックアップ </summary>
        private int DetailBitDeviceConditionBackup;
        /// <summary> デバイスの条件式のワード・ダブルワード型用データバックアップ  </summary>
        private int DetailWordDeviceConditionBackup;
        /// <summary>
        /// Holds the last data type chosen in cmbDetailDeviceDataType that was neither Bit nor
        /// ArrayBit. RedrawControlDeviceChanging selects it again when a new device's type list
        /// still contains it. RedrawDetailDeviceDataType compares against it to skip work when the
        /// selection has not really changed.
        /// </summary>
        private int DetailWordDataTypeBackup;

        /// <summary> 再描画中かの保持 </summary>
        private bool _isNowRefreshing;
        //KeyDown時のアクティブコントロール
        private string devBk = string.Empty;

        /// <summary>キー状態取得</summary>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>コンストラクタ</summary>
        public LoggingTriggerControl_LHCPU()
        {
            // InitializeComponent must run first. It creates every control that the following
            // lines configure, and it wires the designer event handlers that EnterPage later
            // detaches and attaches again.
            InitializeComponent();

            // ItemName is filled from resource strings for each validated box. The condition value
            // box is given the same resource as the device name box.
            this.txtLoggingTriggerDeviceName.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            this.txtLoggingTriggerDeviceConditionValue.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            this.txtLoggingTriggerStepNoProgramName.ItemName = Properties.Resources.LoggingTriggerControltxtLoggingTriggerStepNoProgramName;
            this.txtLoggingTriggerStepNoValue.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerStepNoValue;

            txtLoggingTriggerDeviceName.MaxLength = 94;
            txtLoggingTriggerLabelName.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerLabelName;
            txtLoggingTriggerLabelName.MaxLength = 256;
            // This overrides the designer's false, so the device name box accepts local devices.
            // IsValidProgramFileName and CheckProgramFileName then decide whether a local device's
            // program file may be used.
            this.txtLoggingTriggerDeviceName.IsAllowLocalDevice = true;
        }

        /// <summary>
        /// フォーカス移動
        /// </summary>
        public override void MoveFocus()
        {
            // Moves focus to the name box whose stored value fails the project check, so the user
            // lands on the input that needs attention. Nothing happens unless the entry's logging
            // type is KIN, the device trigger is selected and the change option is on.
            DataManager manager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            // Each guard reads the stored settings in LoggingSettingDataArray, not the controls.
            // So the result reflects the data last written there, for example by
            // SetSettingDataToDataManager.
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType != LoggingType.KIN)
            {
                return;
            }

            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition == false)
            {
                return;
            }

            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging == false)
            {
                return;
            }

            // Only the name box that matches the target type is considered. An empty stored name
            // leaves focus where it is. Target types other than Device and Label return without
            // moving focus.
            switch (manager.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingTargetType)
            {
                case LoggingTargetType.Device:
                    if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "")
                    {
                        // CheckTriggerDeviceSettingInfoForProject receives the whole setting
                        // entry, and only a false result moves focus to the box.
                        if (!DataManager.CheckTriggerDeviceSettingInfoForProject(manager.SettingData.LoggingSettingDataArray[index]))
                        {
                            this.txtLoggingTriggerDeviceName.Focus();
                        }
                    }
                    break;
                case LoggingTargetType.Label:
                    if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrLabelName != "")
                    {
                        if (!DataManager.CheckTriggerDeviceSettingInfoForProject(manager.SettingData.LoggingSettingDataArray[index]))
                        {
                            this.txtLoggingTriggerLabelName.Focus();
                        }
                    }
                    break;
                default:
                    return;
            }

        }


        /// <summary>
        /// 切替時処理
        /// </summary>
        public override void EnterPage()
        {
            // 再描画中
            this._isNowRefreshing = true;

            // The try/finally clears _isNowRefreshing on every exit, including the early returns
            // taken for a missing entry or a saved name that fails validation. While the flag is
            // true, DataChanged and the CheckedChanged handlers do not set _isChanged.
            try
            {
                // 基のコントロールの切替
                base.EnterPage();

                //入力ｴﾗｰ発生フラグ初期化
                this._isValidateErr = false;

                // StartChange opens change tracking on the shared data. LeavePage calls Commit
                // only after all of its checks have passed.
                DataManager MainData = DataManager.GetInstance();
                // 変更管理開始
                MainData.StartChange();

                //TextChangedをはずす（再描画に時間がかかるため）
                this.txtLoggingTriggerDeviceName.Validating -= new CancelEventHandler(txtLoggingTriggerDeviceName_Validating);
                // Removing with a new delegate works because delegates compare equal by target and
                // method, so this detaches the subscriptions made in the designer. Re-adding only
                // for the active target type below keeps each handler attached at most once,
                // however often the page is entered.
                this.txtLoggingTriggerDeviceName.Validated -= new EventHandler(txtLoggingTriggerDeviceName_Validated);
                this.txtLoggingTriggerDeviceName.TextChanged -= new EventHandler(this.DataChanged);

                // Both name boxes are detached before either is re-attached. So the box of the
                // inactive target type gets no Validating, Validated or TextChanged calls while
                // the page shows the other type.
                this.txtLoggingTriggerLabelName.Validating -= new CancelEventHandler(txtLoggingTriggerLabelName_Validating);
                this.txtLoggingTriggerLabelName.Validated -= new EventHandler(txtLoggingTriggerLabelName_Validated);
                this.txtLoggingTriggerLabelName.TextChanged -= new EventHandler(this.DataChanged);

                // The entry is picked by SettingIndex. A null entry returns before any handler is
                // re-attached, which leaves both name boxes unsubscribed.
                LoggingSettingData data = MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                if (data == null)
                {
                    return;
                }

                LoggingTypeData typeData = data.LoggingTypeData;
                // LoggingTargetType decides which of the two name boxes is live. For any value
                // other than Device or Label, neither box is subscribed again.
                switch (typeData.LoggingTargetType)
                {
                    case LoggingTargetType.Device:
                        this.txtLoggingTriggerDeviceName.Validating += new CancelEventHandler(txtLoggingTriggerDeviceName_Validating);
                        this.txtLoggingTriggerDeviceName.Validated += new EventHandler(txtLoggingTriggerDeviceName_Validated);
                        this.txtLoggingTriggerDeviceName.TextChanged += new EventHandler(this.DataChanged);
                        break;
                    case LoggingTargetType.Label:
                        this.txtLoggingTriggerLabelName.Validating += new CancelEventHandler(txtLoggingTriggerLabelName_Validating);
                        this.txtLoggingTriggerLabelName.Validated += new EventHandler(txtLoggingTriggerLabelName_Validated);
                        this.txtLoggingTriggerLabelName.TextChanged += new EventHandler(this.DataChanged);
                        break;
                    default:
                        break;
                }

                // 得たデータをロギングトリガーコントロールで表示
                this.ConvDeviceStart();
                // The order matters. ConvDeviceStart first rewrites the stored device name.
                // SetSettingDataToScreen then copies the data into the controls, and
                // RedrawControls(null) recomputes every enabled state from those values.
                this.SetSettingDataToScreen();
                this.RedrawControls(null);

                // Loading values into the controls is not a user edit, so the change flag is
                // cleared after the redraw.
                this._isChanged = false;


                //入力ﾁｪｯｸ
                if (MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.KIN
                    && MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
                    && MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging)
                {
                    // The saved name is rechecked only for KIN entries whose device trigger and
                    // change option are both stored as on, and only when a name is stored for the
                    // active target type.
                    switch (typeData.LoggingTargetType)
                    {
                        case LoggingTargetType.Device:
                            if (MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "")
                            {
                                // The stored name is written into the box before validation, so
                                // the backup taken on the next line holds exactly the saved text.
                                this.txtLoggingTriggerDeviceName.Text = MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName.ToString();
                                string backupDeviceName = this.txtLoggingTriggerDeviceName.Text;
                                // TextBoxValidating with message arguments shows the device name
                                // error itself when it fails. The text is then restored and the
                                // method returns, which also skips the step recheck further down.
                                if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.Info))
                                {
                                    this.txtLoggingTriggerDeviceName.Text = backupDeviceName;
                                    return;
                                }
                            }
                            break;
                        case LoggingTargetType.Label:
                            if (MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrLabelName != "")
                            {
                                this.txtLoggingTriggerLabelName.Text = MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrLabelName;
                                string backupLabelName = this.txtLoggingTriggerLabelName.Text;
                                // The label is checked in three stages, and each stage shows its
                                // own message. First comes the box's own validation, then the
                                // program block test in CheckProgramBlockName, then
                                // DataManager.CheckConsistencyLabel against the selected data
                                // type.
                                if (!this.txtLoggingTriggerLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.Info, "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Info))
                                {
                                    this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                    return;
                                }

                                if (!this.CheckProgramBlockName(this.txtLoggingTriggerLabelName.Text))
                                {
                                    MessageBox.Show(
                                        Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                        Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                    this.txtLoggingTriggerLabelName.Focus();
                                    // _isValidateErr records that entering the page left an input
                                    // error. Focus stays on the label box so the user can correct
                                    // it.
                                    this._isValidateErr = true;
                                    return;
                                }

                                // The data type passed here is the one that SetSettingDataToScreen
                                // has just selected from the stored trigger data.
                                if (!DataManager.CheckConsistencyLabel(data, this.txtLoggingTriggerLabelName.Text, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue, DeviceCheckMode.MelsecDevice))
                                {
                                    // ラベルに不整合がある場合、編集しない対象なので、工程PG選択を解除して終わる
                                    MessageBox.Show(
                                            Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                            Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                    this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                    this.txtLoggingTriggerLabelName.Focus();
                                    this._isValidateErr = true;
                                    return;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                // The step program name is rechecked only when the step option is stored as on. On
                // failure the text is restored, the box gets focus and _isValidateErr is set.
                if (MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.KIN
                    && MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
                    && MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceStepNo)
                {
                    string backupText = this.txtLoggingTriggerStepNoProgramName.StringValue;
                    if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.Info, Properties.Resources.TriggerProgramNameError_RCPU, GuiIconIdType.Info, "", GuiIconIdType.Info))
                    {
                        this.txtLoggingTriggerStepNoProgramName.Text = backupText;
                        this.txtLoggingTriggerStepNoProgramName.Focus();
                        this._isValidateErr = true;
                        return;
                    }
                }
            }
            finally
            {
                // 再描画終了
                this._isNowRefreshing = false ;
            }
        }


        /// <summary>
        /// 切替前処理
        /// </summary>
        /// <param name="isCanceled">中止の有(true)無(false)区分</param>
        /// <param name="isRequiredCheck">必須ﾁｪｯｸする(true)しない(false)</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may cancel the switch first. In that case nothing is checked, written
            // back or committed.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled)
            {
                return;
            }

            DataManager MainData = DataManager.GetInstance();

            // With isRequiredCheck set, CheckRequired(true) shows messages and moves focus to the
            // first bad input. A failure cancels the page switch before any data is written back.
            if (isRequiredCheck && !this.CheckRequired(true))
            {
                isCanceled = true;
                return;
            }

            // データをデータクラスに戻す
            this.SetSettingDataToDataManager();
            // Screen values are written back first because CheckConsistency reads the trigger data
            // from the DataManager, not from the controls. If it fails the switch is cancelled,
            // but the values already written stay in the data.
            if (!this.CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // Commit is reached only when every preceding check has passed.
            MainData.Commit();

        }

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        /// <param name="bShowErrMsg">エラーメッセージ表示区分</param>
        /// <returns>成功(true)失敗(false)</returns>
        private bool CheckRequired(bool bShowErrMsg)
        {
            // All of the required checks apply only while the device trigger radio button is
            // selected. Otherwise the method falls through and returns true.
            if (this.rdoLoggingTriggerDevice.BoolValue == true)
            {
                // 変化のとき
                if (this.chkLoggingTriggerDeviceChanging.BoolValue == true || this.chkLoggingTriggerLabelChanging.BoolValue == true)
                {
                    // デバイス
                    if (this.txtLoggingTriggerDeviceName.Visible && this.txtLoggingTriggerDeviceName.Enabled)
                    {
                        // With bShowErrMsg set, the checks show messages and roll back or focus
                        // the box. Without it, as called from CheckPageRequired, the same checks
                        // run silently and only return false.
                        if (bShowErrMsg)
                        {
                            if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.Info))
                            {
                                // RollbackText restores the box's saved text after the validation
                                // message has been shown.
                                this.txtLoggingTriggerDeviceName.RollbackText();
                                this.txtLoggingTriggerDeviceName.Focus();
                                return (false);
                            }
                            // The name is upper-cased before the range checks, so the later calls
                            // and the value that is saved use one spelling.
                            this.txtLoggingTriggerDeviceName.StringValue = DataManager.ToUpperDevice(this.txtLoggingTriggerDeviceName.StringValue);
                            // Bit devices are checked as Bit and every other device type as Word.
                            // GetDeviceEnd returning null for a one-point range means the name is
                            // rejected.
                            DataType wDataType = DataType.Word;
                            DeviceType dt = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                            if (dt == DeviceType.Bit)
                            {
                                wDataType = DataType.Bit;
                            }

                            if (DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, wDataType, 1) == null)
                            {
                                MessageBox.Show(Properties.Resources.TriggerDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.txtLoggingTriggerDeviceName.Focus();
                                return (false);
                            }

                            // A second GetDeviceEnd call uses the data type chosen in the combo
                            // box. So a name that passed the Word check can still fail here, for
                            // example when DWord is chosen and GetDeviceEnd returns null for that
                            // type.
                            DataType detailDataType = (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue;
                            if (DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, detailDataType, 1) == null)
                            {
                                MessageBox.Show(Properties.Resources.IntervalDeviceNameDeviceTypeError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.txtLoggingTriggerDeviceName.Focus();
                                return (false);
                            }

                            // CheckProgramFileName fails when the name's program file does not
                            // match one of the local devices already used in this setting's
                            // interval data or device data.
                            if (!this.CheckProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                            {
                                MessageBox.Show(
                                    Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                this.txtLoggingTriggerDeviceName.Focus();
                                return false;
                            }

                        }
                        else
                        {
                            // The silent path leaves out the data type check of the message path.
                            // It only verifies the name, its one-point range as Bit or Word, and
                            // the program file rule.
                            if (this.txtLoggingTriggerDeviceName.TextBoxValidating() != 0)
                            {
                                return (false);
                            }
                            this.txtLoggingTriggerDeviceName.StringValue = DataManager.ToUpperDevice(this.txtLoggingTriggerDeviceName.StringValue);
                            DataType wDataType = DataType.Word;
                            DeviceType dt = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                            if (dt == DeviceType.Bit)
                            {
                                wDataType = DataType.Bit;
                            }
                            if (DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, wDataType, 1) == null)
                            {
                                return (false);
                            }
                            if (!this.CheckProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                            {
                                return false;
                            }
                        }
                    }

                    // ラベル(バッファメモリデバイス)
                    if (this.txtLoggingTriggerLabelName.Visible && this.txtLoggingTriggerLabelName.Enabled)
                    {
                        // Label checks run only in the message path. When GXW3ProjectConnected is
                        // false the method returns true at once, and that also skips the condition
                        // value and step checks further down.
                        if (bShowErrMsg)
                        {
                            if (!DataManager.GetInstance().GXW3ProjectConnected)
                            {
                                // 接続モードが工程PGだった場合以外はチェックしない
                                return true;
                            }

                            // The text is saved before validation so that each failure can put the
                            // label name back exactly as it was typed.
                            string backupLabelName = this.txtLoggingTriggerLabelName.Text;
                            if (!this.txtLoggingTriggerLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.Info, "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Info))
                            {
                                this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                this.txtLoggingTriggerLabelName.Focus();
                                return false;
                            }

                            if (!this.CheckProgramBlockName(this.txtLoggingTriggerLabelName.Text))
                            {
                                MessageBox.Show(
                                    Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                this.txtLoggingTriggerLabelName.Focus();
                                return false;
                            }

                            // The entry is read again so the whole setting can be passed to
                            // CheckConsistencyLabel together with the selected data type.
                            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                            if (!DataManager.CheckConsistencyLabel(data, this.txtLoggingTriggerLabelName.Text, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue, DeviceCheckMode.MelsecDevice))
                            {
                                //ラベルに不整合がある場合、編集しない対象なので、工程PG選択を解除して終わる
                                MessageBox.Show(
                                    Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                this.txtLoggingTriggerLabelName.Text = backupLabelName;
                                this.txtLoggingTriggerLabelName.Focus();
                                return false;
                            }
                        }
                    }

                    // 条件式値
                    if (this.txtLoggingTriggerDeviceConditionValue.Enabled)
                    {
                        // The condition value is checked only while its box is enabled. The Redraw
                        // methods enable it for word or file devices with a comparison condition,
                        // and disable it for Changing and for bit devices.
                        if (bShowErrMsg)
                        {
                            if (!this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, "", GuiIconIdType.Info))
                            {
                                this.txtLoggingTriggerDeviceConditionValue.Focus();
                                return (false);
                            }
                            // On failure CheckDeviceCondition shows its own range message and
                            // restores the radix and the text from the backups before RollbackText
                            // runs here.
                            if (!this.CheckDeviceCondition())
                            {
                                this.txtLoggingTriggerDeviceConditionValue.RollbackText();
                                this.txtLoggingTriggerDeviceConditionValue.Focus();
                                return (false);
                            }
                        }
                        else
                        {
                            if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                            {
                                return (false);
                            }
                            // CheckDeviceCondition2 applies the same parse and range rules, but
                            // shows no message and does not restore the controls.
                            if (!this.CheckDeviceCondition2())
                            {
                                return (false);
                            }
                        }
                    }
                }

                // 工程PGのステップ番号
                if (this.chkLoggingTriggerStepNo.Enabled && this.chkLoggingTriggerStepNo.BoolValue == true)
                {
                    // The program name and step value are checked only while the step option is
                    // both enabled and checked.
                    if (this.txtLoggingTriggerStepNoProgramName.Enabled)
                    {
                        if (bShowErrMsg)
                        {
                            string backupText = this.txtLoggingTriggerStepNoProgramName.StringValue;
                            if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.Info, Properties.Resources.TriggerProgramNameError_RCPU, GuiIconIdType.Info, "", GuiIconIdType.Info))
                            {
                                // On failure the program name goes back to its saved text and
                                // keeps focus.
                                this.txtLoggingTriggerStepNoProgramName.RollbackText();
                                this.txtLoggingTriggerStepNoProgramName.Focus();
                                return (false);
                            }
                        }
                        else
                        {
                            if (this.txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
                            {
                                return (false);
                            }
                        }
                    }

                    if (this.txtLoggingTriggerStepNoValue.Enabled)
                    {
                        if (bShowErrMsg)
                        {
                            string backupText = this.txtLoggingTriggerStepNoValue.Text;
                            // The step value box carries Min 0 and Max 1228799 from the designer.
                            // TextBoxValidating is the only check applied to it here.
                            if (!this.txtLoggingTriggerStepNoValue.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, "", GuiIconIdType.Info))
                            {
                                this.txtLoggingTriggerStepNoValue.Focus();
                                return (false);
                            }
                        }
                        else
                        {
                            if (this.txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
                            {
                                return (false);
                            }
                        }
                    }
                }
                
                // At least one trigger detail is required. When the step option is available but
                // unchecked, and the visible change box is enabled but unchecked, the device
                // trigger has nothing to act on and the check fails.
                if (this.chkLoggingTriggerStepNo.Enabled && !this.chkLoggingTriggerStepNo.BoolValue)
                {
                    if ((this.chkLoggingTriggerDeviceChanging.Visible && this.chkLoggingTriggerDeviceChanging.Enabled && !this.chkLoggingTriggerDeviceChanging.BoolValue) ||
                        (this.chkLoggingTriggerLabelChanging.Visible && this.chkLoggingTriggerLabelChanging.Enabled && !this.chkLoggingTriggerLabelChanging.BoolValue)
                        )
                    {
                        if (bShowErrMsg)
                        {
                            // The message box is given this control as its owner.
                            MessageBox.Show(
                            this,
                            Properties.Resources.LoggingTriggerDeviceRequiredErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                            );
                        }
                        return false;
                    }
                }

            }

            return (true);
        }

        /// <summary>
        /// 切替え時の整合チェック
        /// </summary>
        /// <returns>OK(true)/NG(false)</returns>
        private bool CheckConsistency()
        {
            DataManager MainData = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            LoggingTriggerData triggerDataAfter = MainData.SettingData.LoggingSettingDataArray[index].LoggingTriggerData;
            // triggerDataPrev is a freshly constructed LoggingTriggerData, so the comparison is
            // against default values, not against what was stored when the page was entered. Any
            // of the five fields below that differs from its default leads to CheckRequired(true).
            LoggingTriggerData triggerDataPrev = new LoggingTriggerData();
            // Only these five fields are compared. For example, a changed condition value or radix
            // on its own does not lead to the required check here.
            if (triggerDataAfter.BDeviceCondition != triggerDataPrev.BDeviceCondition ||
                triggerDataAfter.BDeviceChanging != triggerDataPrev.BDeviceChanging ||
                triggerDataAfter.StrDeviceName != triggerDataPrev.StrDeviceName ||
                triggerDataAfter.StrLabelName != triggerDataPrev.StrLabelName ||
                triggerDataAfter.BDeviceStepNo != triggerDataPrev.BDeviceStepNo)
            {
                // データが変更されている場合、必須ﾁｪｯｸする
                if (!this.CheckRequired(true))
                {
                    return (false);
                }

            }
            return true;
        }

        /// <summary>
        /// データ変更時処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void DataChanged(object sender, EventArgs e)
        {

            // Designer-wired events can fire before a setting control is attached. Without one
            // there is no SettingIndex to read, so the handler returns.
            if (this._settingControl == null)
            {
                return;
            }

            // Calling the Validated handlers on every text change keeps the enabled states and
            // data type lists in step with each keystroke, instead of waiting for focus to leave
            // the box.
            if (sender == this.txtLoggingTriggerDeviceName && this.txtLoggingTriggerDeviceName.Enabled)
            {
                this.txtLoggingTriggerDeviceName_Validated(sender, e);
            }

            if (sender == this.txtLoggingTriggerLabelName && this.txtLoggingTriggerLabelName.Enabled)
            {
                this.txtLoggingTriggerLabelName_Validated(sender, e);
            }

            // Only the controls tied to sender are redrawn. A name box as sender matches neither
            // branch of RedrawControls, so its update comes from the Validated call above.
            this.RedrawControls(sender);
            //再描画中でなければ、変更有りにする
            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }

        /// <summary>
        /// コントロール再描画
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        private void RedrawControls(object sender)
        {
            // A null sender redraws both parts. A change in the condition combo redraws the whole
            // cascade under the device trigger, enabled only while the device radio button is
            // selected.
            if (sender == null || sender == this.cmbLoggingTriggerDeviceCondition)
            {
                if (this.rdoLoggingTriggerDevice.BoolValue == true)
                {
                    this.RedrawControlDeviceCondition(true);
                }
                else
                {
                    this.RedrawControlDeviceCondition(false);
                }
            }

            // A data type change rechecks the condition value and adjusts its MaxLength through
            // RedrawDetailDeviceDataType.
            if (sender == null || sender == this.cmbDetailDeviceDataType)
            {
                this.RedrawDetailDeviceDataType();
            }
        }

        /// <summary>
        /// スクリーン再描画処理（デバイス条件式以降ｺﾝﾄﾛｰﾙ）
        /// </summary>
        /// <param name="isEnabled">活性の有(true)無(false)区分</param>
        private void RedrawControlDeviceCondition(bool isEnabled)
        {
            // The step check box follows the device trigger radio button directly.
            this.chkLoggingTriggerStepNo.Enabled = isEnabled;

            // A null entry stops the cascade before the change and step controls are redrawn.
            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (data == null)
            {
                return;
            }

            switch (data.LoggingTypeData.LoggingTargetType)
            {
                case LoggingTargetType.Device:
                    {
                        // デバイス変化のとき
                        this.chkLoggingTriggerDeviceChanging.Enabled = isEnabled;
                        // When the change box is enabled, its own check state decides; when it is
                        // disabled, isEnabled (false) is passed down. For example, with the radio
                        // button on and the box unchecked, RedrawControlDeviceChanging(false) is
                        // called and the group's values are normalized.
                        bool bEnabled1 = isEnabled;
                        if (this.chkLoggingTriggerDeviceChanging.Enabled)
                        {
                            bEnabled1 = this.chkLoggingTriggerDeviceChanging.BoolValue;
                        }
                        this.RedrawControlDeviceChanging(bEnabled1);
                        break;
                    }
                case LoggingTargetType.Label:
                    {
                        // ラベル変化のとき
                        this.chkLoggingTriggerLabelChanging.Enabled = isEnabled;
                        // The label target uses the same rule with chkLoggingTriggerLabelChanging
                        // and RedrawControlLabelChanging.
                        bool bEnabled1 = isEnabled;
                        if (this.chkLoggingTriggerLabelChanging.Enabled)
                        {
                            bEnabled1 = this.chkLoggingTriggerLabelChanging.BoolValue;
                        }
                        this.RedrawControlLabelChanging(bEnabled1);
                        break;
                    }

            }

            // ステップのとき
            bool bEnabled2 = isEnabled;
            // The step group follows the same rule with chkLoggingTriggerStepNo.
            if (this.chkLoggingTriggerStepNo.Enabled)
            {
                bEnabled2 = this.chkLoggingTriggerStepNo.BoolValue;
            }
            this.RedrawControlStepNo(bEnabled2);
        }

        /// <summary>
        /// スクリーン再描画処理（デバイス変化ｺﾝﾄﾛｰﾙ）
        /// </summary>
        /// <param name="isEnabled">活性の有(true)無(false)区分</param>
        private void RedrawControlDeviceChanging(bool isEnabled)
        {
            // When the group is being disabled, the values left in it are normalized, so the
            // disabled inputs hold text that the later checks accept.
            if (!isEnabled)
            {
                //条件式が無効になった場合、無効になった後の値が不正値かどうかを判定
                if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
                {
                    // Upper-casing lets hex digits typed as a to f go through the same checks as
                    // upper-case ones.
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();

                    long chkLong = 0;
                    // Text that the box's own check rejects is left unchanged. Only text that
                    // passes TextBoxValidating goes on to the range test.
                    if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                    {
                        // In decimal, text that passes the box's own check but not TryParse
                        // becomes "0". chkLong then stays 0, so CheckValue passes. Text "70000"
                        // with the Word type does parse, but it exceeds 65535, so CheckValue
                        // reports an error and the text becomes "0".
                        if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
                        {
                            // 10進
                            if (!Int64.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out chkLong))
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }

                            if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                        else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
                        {
                            //16進
                            try
                            {
                                // GetHexValue throws for text wider than the type. For example,
                                // "12345" as Word is too large for UInt16, and the catch below
                                // also sets "0".
                                chkLong = Convert.ToInt64(this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue));
                                
                                if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                {
                                    this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                }
                            }
                            catch
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    // An empty value becomes "0", so the disabled group keeps a numeric value.
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                }

                // An invalid name is cleared and isValidDeviceName becomes false, which disables
                // the data type, condition, radix and value controls further down. A valid name is
                // only normalized by ToUpperDevice.
                if (!this.IsValidDeviceName(this.txtLoggingTriggerDeviceName.StringValue))
                {
                    this.txtLoggingTriggerDeviceName.StringValue = "";
                    this.isValidDeviceName = false;
                }
                else
                {
                    this.txtLoggingTriggerDeviceName.StringValue = DataManager.ToUpperDevice(this.txtLoggingTriggerDeviceName.StringValue);
                }
            }

            // The name box follows isEnabled even when the name is invalid, so the user can still
            // correct it.
            this.txtLoggingTriggerDeviceName.Enabled = isEnabled;

            // The detail controls depend on isValidDeviceName as set by the last validation or
            // redraw, not on the current text.
            if (this.isValidDeviceName)
            {
                this.cmbDetailDeviceDataType.Enabled = isEnabled;
                this.cmbLoggingTriggerDeviceCondition.Enabled = isEnabled;

                DeviceType dType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                // devBk caches the device name for which the data type list was last built. The
                // list and selection are rebuilt only when the name actually changes, even though
                // this method runs on every keystroke through DataChanged.
                if (this.devBk != this.txtLoggingTriggerDeviceName.StringValue)
                {
                    this.devBk = this.txtLoggingTriggerDeviceName.StringValue;

                    // Array data types are removed from the map returned for this device, so the
                    // trigger can choose only single-value types.
                    SortedList<int, string> dataMap = DataManager.GetDataTypeMap(this.txtLoggingTriggerDeviceName.StringValue);
                    dataMap.Remove((int)DataType.ArrayInt);
                    dataMap.Remove((int)DataType.ArrayDInt);
                    dataMap.Remove((int)DataType.ArrayReal);
                    dataMap.Remove((int)DataType.ArrayOffIndexDevice);
                    dataMap.Remove((int)DataType.ArrayOnIndexDevice);

                    this.cmbDetailDeviceDataType.DataMap = dataMap;

                    // The old backup is read before it is overwritten, so the type chosen for the
                    // previous device can be brought back. For example, if Word was backed up and
                    // the new device's list also holds Word, Word is selected again. Otherwise the
                    // first key of the sorted list is used.
                    int backup = this.DetailWordDataTypeBackup;
                    if (this.cmbDetailDeviceDataType.IntValue != (int)DataType.Bit
                        && this.cmbDetailDeviceDataType.IntValue != (int)DataType.ArrayBit)
                    {
                        this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
                    }

                    if (dataMap.ContainsKey(backup))
                    {
                        this.cmbDetailDeviceDataType.IntValue = backup;
                    }
                    else
                    {
                        if (dataMap.Keys.Count > 0)
                        {
                            // An empty map leaves the selection as it is.
                            this.cmbDetailDeviceDataType.IntValue = dataMap.Keys[0];
                        }
                    }
                }

                // Radix and value matter only for word or file devices. For any other device kind
                // both controls are disabled.
                if (dType == DeviceType.Word || dType == DeviceType.File)
                {
                    // The Changing condition needs no comparison value. So the value is normalized
                    // the same way as above, and the radix and value controls are disabled.
                    if (isEnabled && this.cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        //条件式が変化になった場合、その値がﾜｰﾄﾞ型としての不正値かどうかを判定
                        if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();

                            long chkLong = 0;
                            if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                            {
                                if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
                                {
                                    // 10進
                                    if (!Int64.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out chkLong))
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }

                                    if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
                                {
                                    //16進
                                    try
                                    {
                                        chkLong = Convert.ToInt64(this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue));

                                        if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                        {
                                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                        }

                        this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                        this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                    }
                    else
                    {
                        // For comparison conditions, radix and value follow isEnabled, an empty
                        // value becomes "0", and MaxLength is reset for the current radix and data
                        // type.
                        this.cmbLoggingTriggerDeviceRadix.Enabled = isEnabled;
                        this.txtLoggingTriggerDeviceConditionValue.Enabled = isEnabled;

                        if (this.txtLoggingTriggerDeviceConditionValue.StringValue == "")
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                        }

                        if (isEnabled)
                        {
                            this.txtLoggingTriggerDeviceConditionValue.MaxLength = this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                    this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                }

            }
            else
            {
                // Without a valid name, none of the detail controls can be used.
                this.cmbDetailDeviceDataType.Enabled = false;
                this.cmbLoggingTriggerDeviceCondition.Enabled = false;
                this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
            }
        }

        /// <summary>
        /// スクリーン再描画処理（ラベル変化ｺﾝﾄﾛｰﾙ）
        /// </summary>
        /// <param name="isEnabled">活性の有(true)無(false)区分</param>
        private void RedrawControlLabelChanging(bool isEnabled)
        {
            // When the project is not connected, no label can be resolved to a device. The label
            // box follows the group, the data type combo stays disabled on its first item, and the
            // condition controls depend only on the label text being non-empty.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                //工程PG直結でない場合
                if (isEnabled)
                {
                    this.txtLoggingTriggerLabelName.Enabled = true;
                    // IsEscape is cleared while the label group is on and set again when it is
                    // off, as in the connected path further down.
                    this.cmbDetailDeviceDataType.IsEscape = false;
                    this.cmbDetailDeviceDataType.Enabled = false;
                    if (this.cmbDetailDeviceDataType.Items.Count > 0)
                    {
                        this.cmbDetailDeviceDataType.SelectedIndex = 0;
                    }

                    if (!String.IsNullOrEmpty(this.txtLoggingTriggerLabelName.Text))
                    {
                        this.cmbLoggingTriggerDeviceCondition.Enabled = true;
                        // The device kind is derived from the selected data type, because no
                        // device name is looked up in this mode.
                        DeviceType calcDevType = DataManager.GetDeviceTypeFromDataType((DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                        if (calcDevType == DeviceType.Word || calcDevType == DeviceType.File)
                        {
                            if (this.cmbLoggingTriggerDeviceCondition.IntValue == ((int)ConditionalExpression2.Changing))
                            {
                                this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                                this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                            }
                            else
                            {
                                this.cmbLoggingTriggerDeviceRadix.Enabled = true;
                                this.txtLoggingTriggerDeviceConditionValue.Enabled = true;
                            }
                        }
                        else
                        {
                            this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                            this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                        }
                    }
                    else
                    {
                        this.cmbLoggingTriggerDeviceCondition.Enabled = false;
                        this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                        this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                    }
                }
                else
                {
                    this.txtLoggingTriggerLabelName.Enabled = false;
                    this.cmbDetailDeviceDataType.IsEscape = true;
                    this.cmbDetailDeviceDataType.Enabled = false;
                    this.cmbLoggingTriggerDeviceCondition.Enabled = false;
                    this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                    this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                }

                // Returning here keeps the connected-project handling below from running.
                return;
            }

            // The disabling branch applies the same value normalization as
            // RedrawControlDeviceChanging, then clears a label that IsValidLabelName rejects.
            if (!isEnabled)
            {
                //工程PG直結の場合

                this.cmbDetailDeviceDataType.IsEscape = true;
                //条件式が無効になった場合、無効になった後の値が不正値かどうかを判定
                if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
                {
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                    if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                    {
                        if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
                        {
                            // 10進
                            long chkLong = 0;
                            if (!Int64.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out chkLong))
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                            if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                        else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
                        {
                            //16進
                            try
                            {
                                long chkLong = 0;
                                
                                chkLong = Convert.ToInt64(this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue));
                                if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                {
                                    this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                }
                            }
                            catch
                            {
                                this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                }

                // Clearing an invalid label also clears isValidDeviceName, which disables the
                // detail controls further down.
                if (!this.IsValidLabelName(this.txtLoggingTriggerLabelName.StringValue))
                {
                    this.txtLoggingTriggerLabelName.StringValue = "";
                    this.isValidDeviceName = false;
                }
            }
            else
            {
                this.cmbDetailDeviceDataType.IsEscape = false;
            }

            this.txtLoggingTriggerLabelName.Enabled = isEnabled;

            if (this.isValidDeviceName)
            {
                this.cmbLoggingTriggerDeviceCondition.Enabled = isEnabled;

                string deviceName = String.Empty;
                DataType dataType = 0;
                int index = 0;
                // While EnterPage is loading, the resolved device name and data type come from the
                // stored trigger data. After a user edit they are looked up from the label through
                // GetLabelInfo.
                if (this._isNowRefreshing)
                {
                    LoggingTriggerData triggerData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData;
                    deviceName = triggerData.StrDeviceName;
                    dataType = triggerData.DataType;
                }
                else
                {
                    DataManager.GetInstance().GetLabelInfo(this.txtLoggingTriggerLabelName.StringValue, ref deviceName, ref dataType, ref index);
                }

                // The resolved name goes into the hidden device name box, which
                // SetSettingDataToDataManager saves as StrDeviceName. For the label target,
                // EnterPage leaves this box's TextChanged unsubscribed, so this assignment does
                // not re-enter DataChanged.
                this.txtLoggingTriggerDeviceName.Text = deviceName;

                // If the combo's list lacks the resolved type, it is replaced by a one-entry list
                // for Bit, Word, DWord, Int or DInt. Any other type leaves the new list empty.
                if (!this.cmbDetailDeviceDataType.IsDataMapContainsKey((sbyte)dataType))
                {
                    SortedList<int, string> dataMap = new SortedList<int, string>();
                    switch (dataType)
                    {
                        case DataType.Bit:
                            dataMap.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                            break;
                        case DataType.Word:
                            dataMap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                            break;
                        case DataType.DWord:
                            dataMap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                            break;
                        case DataType.Int:
                            dataMap.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                            break;
                        case DataType.DInt:
                            dataMap.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                            break;
                    }
                    this.cmbDetailDeviceDataType.DataMap = dataMap;
                }
                // The resolved type is then selected, so when the project is connected the data
                // type comes from the label rather than from the user.
                this.cmbDetailDeviceDataType.IntValue = (sbyte)dataType;

                // From here on, the radix and value handling mirrors RedrawControlDeviceChanging,
                // with the device kind derived from the data type.
                DeviceType dType = DataManager.GetDeviceTypeFromDataType(dataType);
                if (dType == DeviceType.Word || dType == DeviceType.File)
                {
                    if (isEnabled && this.cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        //条件式が変化になった場合、その値がﾜｰﾄﾞ型としての不正値かどうかを判定
                        if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                            if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                            {
                                if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
                                {
                                    // 10進
                                    long chkLong = 0;
                                    if (!Int64.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out chkLong))
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                    if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
                                {
                                    //16進
                                    try
                                    {
                                        long chkLong = 0;
                                        
                                        chkLong = Convert.ToInt64(this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue));
                                        if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                                        {
                                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                        }

                        this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                        this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                    }
                    else
                    {
                        this.cmbLoggingTriggerDeviceRadix.Enabled = isEnabled;
                        this.txtLoggingTriggerDeviceConditionValue.Enabled = isEnabled;

                        if (this.txtLoggingTriggerDeviceConditionValue.StringValue == "")
                        {
                            this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                        }

                        if (isEnabled)
                        {
                            this.txtLoggingTriggerDeviceConditionValue.MaxLength = this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                    this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                }

            }
            else
            {
                this.cmbDetailDeviceDataType.Enabled = false;
                // SelectedIndex -1 clears the data type selection, so no earlier type stays shown
                // for an invalid label.
                this.cmbDetailDeviceDataType.SelectedIndex = -1;
                this.cmbLoggingTriggerDeviceCondition.Enabled = false;
                this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
            }
        }

        /// <summary>
        /// スクリーン再描画処理（ステップ以降ｺﾝﾄﾛｰﾙ）
        /// </summary>
        /// <param name="isEnabled">活性の有(true)無(false)区分</param>
        private void RedrawControlStepNo(bool isEnabled)
        {
            //ステップが無効になる場合
            if (!isEnabled)
            {
                //ステップの工程PGが無効になった場合、無効になった後の値が不正値かどうかを判定
                if (this.txtLoggingTriggerStepNoProgramName.Enabled)
                {
                    // Only a box that is still enabled is normalized, which means on the change to
                    // disabled. A name that fails validation, or that ChkReservWord rejects, is
                    // cleared.
                    if (this.txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
                    {
                        this.txtLoggingTriggerStepNoProgramName.StringValue = "";
                    }
                    else
                    {
                        if (!Data.Common.SettingFileBinOut.ChkReservWord(this.txtLoggingTriggerStepNoProgramName.StringValue))
                        {
                            this.txtLoggingTriggerStepNoProgramName.StringValue = "";
                        }
                    }

                }

                //ステップの引込み時間が無効になった場合、無効になった後の値が不正値かどうかを判定
                if (this.txtLoggingTriggerStepNoValue.Enabled)
                {
                    // An invalid step value becomes "0", which the designer's Min of 0 allows.
                    if (this.txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
                    {
                        this.txtLoggingTriggerStepNoValue.StringValue = "0";
                    }
                }
            }

            // All three step inputs share one enabled state.
            this.txtLoggingTriggerStepNoProgramName.Enabled = isEnabled;
            this.txtLoggingTriggerStepNoValue.Enabled = isEnabled;
            this.cmbLoggingTriggerStepNoStartCondition.Enabled = isEnabled;
        }

        /// <summary>
        /// デバイスのチェックボックスのﾁｪｯｸ状態が変化したとき
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged both when they become checked and when they
            // become unchecked. Either way the cascade is redrawn from the device radio button's
            // state.
            if (sender == this.rdoLoggingTriggerDevice)
            {
                // デバイス条件式以降ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// 工程PGのチェックボックスのﾁｪｯｸ状態が変化したとき
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerProcess_CheckedChanged(object sender, EventArgs e)
        {
            // The device radio button's state is passed, not this button's, so the condition and
            // step groups follow whether the device trigger is selected.
            if (sender == this.rdoLoggingTriggerProcess)
            {
                // デバイス条件式以降ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// 演算のチェックボックスのﾁｪｯｸ状態が変化したとき
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerOperation_CheckedChanged(object sender, EventArgs e)
        {
            // As with the process radio button, the redraw uses rdoLoggingTriggerDevice.Checked.
            if (sender == this.rdoLoggingTriggerOperation)
            {
                // デバイス条件式以降ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// デバイス変化のﾁｪｯｸｺﾝﾄﾛｰﾙのﾁｪｯｸ状態が変化した
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerDeviceChanging_CheckedChanged(object sender, EventArgs e)
        {
            // Only the device change part is redrawn; the step group keeps its state.
            if (sender == this.chkLoggingTriggerDeviceChanging)
            {
                // 変化ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlDeviceChanging(this.chkLoggingTriggerDeviceChanging.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// ステップのﾁｪｯｸｺﾝﾄﾛｰﾙのﾁｪｯｸ状態が変化したとき
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerStepNo_CheckedChanged(object sender, EventArgs e)
        {
            // Only the step inputs are redrawn; the change controls keep their state.
            if (sender == this.chkLoggingTriggerStepNo)
            {
                // ステップ以降ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlStepNo(this.chkLoggingTriggerStepNo.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// ステップ(工程PG)ﾃｷｽﾄﾎﾞｯｸｽが編集された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerStepNoProgramName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage starts as true and is set to false only when a check cancels the focus
            // change.
            _bleavePage = true;

            // Moving to the step box or to one of the trigger radio buttons skips validation
            // unless Shift and Tab are both held, so the user can switch off the option that
            // disables this box. The high bit (0x8000) of GetKeyState tells whether a key is down.
            if (this.ActiveControl == this.chkLoggingTriggerStepNo || this.ActiveControl == this.rdoLoggingTriggerProcess
                || this.ActiveControl == this.rdoLoggingTriggerOperation || this.ActiveControl == rdoLoggingTriggerDevice)
            {
                if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0)
                {
                    if ((GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null && (this._settingControl as LoggingControl_LHCPU).IsCancelBtmFocused(this.txtLoggingTriggerStepNoProgramName))
            {
                // When no control is active and the cancel button has focus, validation is skipped
                // so the dialog can still be cancelled.
                return;
            }

            //Treeからの切替では処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                // While the parent form reports IsChangeForm, validation is skipped.
                return;
            }

            //シフトキーが押下されつつ、かつフォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0
                && (GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0x8000 //Shift+Tab
                )
            {
                //工程PG
                if (sender == this.txtLoggingTriggerStepNoProgramName)
                {
                    // With Shift+Tab the program name is checked, and a failure cancels the focus
                    // move.
                    if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.Info, Properties.Resources.TriggerProgramNameError_RCPU, GuiIconIdType.Info, "", GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                    }
                }
            }

            //フォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if (this.ActiveControl != this.rdoLoggingTriggerProcess && this.ActiveControl != this.rdoLoggingTriggerOperation && this.ActiveControl != this.chkLoggingTriggerStepNo)
            {
                //工程PG
                if (sender == this.txtLoggingTriggerStepNoProgramName)
                {
                    // Moving focus anywhere except these three controls runs the same check. With
                    // Shift+Tab both blocks can run for the same event.
                    if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.Info, Properties.Resources.TriggerProgramNameError_RCPU, GuiIconIdType.Info, "", GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                    }
                }
            }
        }

        /// <summary>
        /// ﾒﾆｭｰデバイス置換対応
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Writes the current controls into the trigger data, so a device replacement works on
            // the values shown on screen.
            this.SetSettingDataToDataManager();
        }

        /// <summary>
        /// ﾒﾆｭｰ【表示(再描画)】選択時
        /// </summary>
        public override void MenuRedraw()
        {

            // Reloads the controls from the stored data. Enabled states are not recomputed here.
            this.SetSettingDataToScreen();

        }

        /// <summary>
        /// 設定データ→画面
        /// </summary>
        private void SetSettingDataToScreen()
        {
            DataManager MainData = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            LoggingTriggerData triggerData = MainData.SettingData.LoggingSettingDataArray[index].LoggingTriggerData;

            // The three trigger radio buttons are loaded from three separate flags.
            this.rdoLoggingTriggerDevice.BoolValue = triggerData.BDeviceCondition;
            this.rdoLoggingTriggerProcess.BoolValue = triggerData.BLogTrg;
            this.rdoLoggingTriggerOperation.BoolValue = triggerData.BTriggerOperation;

            LoggingTargetType targetType = MainData.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingTargetType;
            // deviceType starts as Other, so a target type other than Device or Label leaves the
            // condition list empty below.
            DeviceType deviceType = DeviceType.Other;
            switch (targetType)
            {
                case LoggingTargetType.Device:
                    {
                        //規定値
                        this.chkLoggingTriggerDeviceChanging.BoolValue = triggerData.BDeviceChanging;

                        //非表示化
                        this.chkLoggingTriggerLabelChanging.BoolValue = false;

                        //表示化
                        this.lblLoggingTriggerDevice.Visible = true;
                        // For the device target only the device change controls are shown. The
                        // label controls are hidden, and their check box is cleared before that.
                        this.chkLoggingTriggerDeviceChanging.Visible = true;
                        this.lblLoggingTriggerDeviceName.Visible = true;
                        this.txtLoggingTriggerDeviceName.Visible = true;

                        //非表示化
                        this.lblLoggingTriggerLabel.Visible = false;
                        this.chkLoggingTriggerLabelChanging.Visible = false;
                        this.lblLoggingTriggerLabelName.Visible = false;
                        this.txtLoggingTriggerLabelName.Visible = false;


                        // The data type is selected before isValidDeviceName is computed. The
                        // device kind read from the name then decides which condition list is
                        // built below.
                        this.txtLoggingTriggerDeviceName.StringValue = triggerData.StrDeviceName;
                        this.cmbDetailDeviceDataType.IntValue = (sbyte)triggerData.DataType;
                        this.isValidDeviceName = this.IsValidDeviceName(this.txtLoggingTriggerDeviceName.StringValue);


                        deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                        break;
                    }
                case LoggingTargetType.Label:
                    {
                        //規定値
                        this.chkLoggingTriggerLabelChanging.BoolValue = triggerData.BDeviceChanging;

                        //非表示化
                        this.chkLoggingTriggerDeviceChanging.BoolValue = false;

                        //非表示化
                        this.lblLoggingTriggerDevice.Visible = false;
                        this.chkLoggingTriggerDeviceChanging.Visible = false;
                        this.lblLoggingTriggerDeviceName.Visible = false;
                        this.txtLoggingTriggerDeviceName.Visible = false;

                        //表示化
                        this.lblLoggingTriggerLabel.Visible = true;
                        this.chkLoggingTriggerLabelChanging.Visible = true;
                        this.lblLoggingTriggerLabelName.Visible = true;
                        this.txtLoggingTriggerLabelName.Visible = true;

                        // In label mode the device name box stays hidden but is loaded with the
                        // stored device name. SetSettingDataToDataManager writes it back as
                        // StrDeviceName.
                        this.txtLoggingTriggerLabelName.StringValue = triggerData.StrLabelName;
                        this.txtLoggingTriggerDeviceName.StringValue = triggerData.StrDeviceName;

                        SortedList<int, string> map = new SortedList<int, string>();
                        // The data type list holds only the stored type. For example, a stored
                        // DWord gives a one-entry list that contains DWord.
                        switch (triggerData.DataType)
                        {
                            case DataType.Bit:
                                map.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                                break;
                            case DataType.Word:
                                map.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                                break;
                            case DataType.DWord:
                                map.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                                break;
                            case DataType.Int:
                                map.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                                break;
                            case DataType.DInt:
                                map.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                                break;
                        }
                        this.cmbDetailDeviceDataType.DataMap = map;
                        this.cmbDetailDeviceDataType.IntValue = (sbyte)triggerData.DataType;
                        //disableに入ると値が変更されるためここで設定を戻す
                        this.cmbDetailDeviceDataType.IsEscape = false;
                        this.cmbDetailDeviceDataType.Enabled = false;
                        // IsValidLabelName returns true without a project connection, so in that
                        // case any stored label counts as valid here.
                        this.isValidDeviceName = this.IsValidLabelName(this.txtLoggingTriggerLabelName.StringValue);

                        // The device kind follows the stored data type. For example, Bit gives the
                        // bit condition list.
                        deviceType = DataManager.GetDeviceTypeFromDataType(triggerData.DataType);
                        break;
                    }
                default:

                    break;
            }

            SortedList<int, string> map2 = new SortedList<int, string>();
            map2 = new SortedList<int, string>();

            // Bit devices offer only OffOn and OnOff. Word and file devices offer seven entries:
            // Changing plus six comparisons. Any other kind gets an empty list.
            if (deviceType == DeviceType.Bit)
            {
                map2.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                map2.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);
            }
            else if (deviceType == DeviceType.Word || deviceType == DeviceType.File)
            {
                map2.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual2);
                map2.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                map2.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                map2.Add((int)ConditionalExpression2.EqualOrGreater, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                map2.Add((int)ConditionalExpression2.Greater, Properties.Resources.ConditionalExpressionGreaterThan);
                map2.Add((int)ConditionalExpression2.EqualOrLess, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                map2.Add((int)ConditionalExpression2.Less, Properties.Resources.ConditionalExpressionLessThan);
            }
            this.cmbLoggingTriggerDeviceCondition.DataMap = map2;
            this.cmbLoggingTriggerDeviceCondition.IntValue = (int)triggerData.DeviceConditionalExpression2;

            //進数
            map2 = new SortedList<int, string>();
            // Keys 1 and 2 are DECIMAL_NUMBER and HEXADECIMAL_NUMBER, the constants the rest of
            // the class compares the radix IntValue against.
            map2.Add(DECIMAL_NUMBER, Properties.Resources.PointTypeDecText);
            map2.Add(HEXADECIMAL_NUMBER, Properties.Resources.PointTypeHexText);
            this.cmbLoggingTriggerDeviceRadix.DataMap = map2;
            this.cmbLoggingTriggerDeviceRadix.IntValue = (int)triggerData.CardinalNumber;
            // MaxLength is set from the radix and data type before the stored value is loaded.
            this.txtLoggingTriggerDeviceConditionValue.MaxLength = this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
            this.txtLoggingTriggerDeviceConditionValue.StringValue = triggerData.StrConditionValue;
            // The backups are taken from the loaded values. So the first radix change, or a failed
            // CheckDeviceCondition, goes back to what was stored.
            this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtLoggingTriggerDeviceConditionValue.StringValue;

            this.chkLoggingTriggerStepNo.BoolValue = triggerData.BDeviceStepNo;
            this.txtLoggingTriggerStepNoProgramName.StringValue = triggerData.StrProgram;
            this.txtLoggingTriggerStepNoValue.IntValue = triggerData.IStepNumber;

            map2 = new SortedList<int, string>();
            // Five start conditions are offered for the step trigger.
            map2.Add((int)CollectionCondition.Always, Properties.Resources.CollectionConditionAlwaysText);
            map2.Add((int)CollectionCondition.On, Properties.Resources.CollectionConditionOnText);
            map2.Add((int)CollectionCondition.Off, Properties.Resources.CollectionConditionOffText);
            map2.Add((int)CollectionCondition.Accept, Properties.Resources.CollectionConditionApprovalText);
            map2.Add((int)CollectionCondition.Unaccept, Properties.Resources.CollectionConditionNonApprovalText);
            this.cmbLoggingTriggerStepNoStartCondition.DataMap = map2;
            this.cmbLoggingTriggerStepNoStartCondition.IntValue = (int)triggerData.ExecutionCondition;



        }

        /// <summary>
        /// 画面→設定データ
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            DataManager MainData = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            LoggingTriggerData triggerData = MainData.SettingData.LoggingSettingDataArray[index].LoggingTriggerData;

            // Writes every control back into the stored LoggingTriggerData in place. Commit is
            // left to the caller.
            triggerData.BDeviceCondition = this.rdoLoggingTriggerDevice.BoolValue;
            triggerData.BLogTrg = this.rdoLoggingTriggerProcess.BoolValue;
            triggerData.BTriggerOperation = this.rdoLoggingTriggerOperation.BoolValue;

            LoggingTargetType targetType = MainData.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingTargetType;
            switch (targetType)
            {
                case LoggingTargetType.Device:
                    {
                        triggerData.BDeviceChanging = this.chkLoggingTriggerDeviceChanging.BoolValue;
                        triggerData.StrDeviceName = this.txtLoggingTriggerDeviceName.StringValue;
                        break;
                    }
                case LoggingTargetType.Label:
                    {
                        // For the label target, StrDeviceName is taken from the hidden device name
                        // box, which RedrawControlLabelChanging fills with the label's resolved
                        // device.
                        triggerData.BDeviceChanging = this.chkLoggingTriggerLabelChanging.BoolValue;
                        triggerData.StrLabelName = this.txtLoggingTriggerLabelName.StringValue;
                        //ラベルからデバイス名を取得して書き込む
                        triggerData.StrDeviceName = this.txtLoggingTriggerDeviceName.Text;
                        break;

                    }
                default:
                    break;
            }

            // Each combo IntValue is narrowed through sbyte before it is converted to its enum,
            // the same cast that is used wherever this class reads these combos.
            triggerData.DataType = (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue;
            triggerData.DeviceConditionalExpression2 = (ConditionalExpression2)(int)(sbyte)this.cmbLoggingTriggerDeviceCondition.IntValue;

            //進数
            triggerData.CardinalNumber = (PointType)(int)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue;
            triggerData.StrConditionValue = this.txtLoggingTriggerDeviceConditionValue.Text;

            triggerData.BDeviceStepNo = this.chkLoggingTriggerStepNo.BoolValue;
            triggerData.StrProgram = this.txtLoggingTriggerStepNoProgramName.StringValue;
            triggerData.IStepNumber = this.txtLoggingTriggerStepNoValue.IntValue;
            triggerData.ExecutionCondition = (CollectionCondition)(int)(sbyte)this.cmbLoggingTriggerStepNoStartCondition.IntValue;

        }

        /// <summary>
        /// 条件式値ﾃｷｽﾄﾎﾞｯｸｽでキーが押された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Ctrl is held every key passes, so clipboard shortcuts keep working. Pasted
            // text is checked later by the Validating handler.
            if ((GetKeyState((int)System.Windows.Forms.Keys.ControlKey) & 0x8000) != 0)
            {
                return;
            }

            // Decimal mode accepts digits, minus and backspace, with the minus allowed at any
            // position. TryParse later rejects a misplaced minus. Hex mode accepts 0-9, a-f, A-F
            // and backspace, and lower case is upper-cased before the checks.
            if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
            {
                // 10進数のとき
                if ((('0' <= e.KeyChar) && (e.KeyChar <= '9'))
                    || (e.KeyChar == '-')
                    || (e.KeyChar == '\b')
                    )
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                // 16進数のとき
                if ((('0' <= e.KeyChar) && (e.KeyChar <= '9'))
                    || (('a' <= e.KeyChar) && (e.KeyChar <= 'f'))
                    || (('A' <= e.KeyChar) && (e.KeyChar <= 'F'))
                    || (e.KeyChar == '\b')
                    )
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 条件式値の進数ｺﾝﾎﾞﾎﾞｯｸｽが選択された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void cmbLoggingTriggerDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If CheckDeviceCondition puts the combo back to DeviceRadixBackup after a failure and
            // that raises this event again, this comparison ends the second call.
            if (this.DeviceRadixBackup == this.cmbLoggingTriggerDeviceRadix.IntValue)
            {
                //同じデータ進数が選択された時は何もしない
                return;
            }

            //進数の切替え時はチェック前のテキストも変更する
            if (this.DeviceRadixBackup != 0 && this.txtLoggingTriggerDeviceConditionValue.Enabled)
            {
                // A DeviceRadixBackup of 0 means no radix has been recorded yet, and a disabled
                // value box is not checked. Otherwise the text is validated under the old radix
                // and reset to "0" if invalid, so the conversion below starts from a number valid
                // in that radix.
                this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                if (!this.CheckDeviceCondition((PointType)(int)(sbyte)this.DeviceRadixBackup))
                {
                    this.txtLoggingTriggerDeviceConditionValue.Text = "0";
                }
            }

            if (this.txtLoggingTriggerDeviceConditionValue.StringValue.Length > 0)
            {
                // Any backup other than 1 (DECIMAL_NUMBER) is treated as hexadecimal. With Int,
                // decimal "-1" becomes GetHexText(-1) = "FFFF", and switching back parses "FFFF"
                // as -1. With Word, "FFFF" becomes "65535".
                if (this.DeviceRadixBackup == 1)
                {
                    // 10進数表記から16進数表記へ切替
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.GetHexText(Convert.ToInt64(this.txtLoggingTriggerDeviceConditionValue.StringValue), (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                }
                else
                {
                    //16進数表記から10進数表記へ切替
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = string.Format("{0:d}", this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue));
                }
            }

            // The converted text is checked under the new radix. On success it becomes the box's
            // backup text for a later RollbackText. On failure CheckDeviceCondition has already
            // shown a message and restored the radix and text.
            if (this.CheckDeviceCondition())
            {
                this.txtLoggingTriggerDeviceConditionValue.BackupText();
            }
            // MaxLength changes with the radix. For example, Word allows 6 characters in decimal
            // and 4 in hex.
            this.txtLoggingTriggerDeviceConditionValue.MaxLength = this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
            //再描画中でなければ、変更有りにする
            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }

        /// <summary>
        /// デバイスの条件式のﾁｪｯｸ
        /// </summary>
        /// <returns> true/false </returns>
        private bool CheckDeviceCondition()
        {
            // Checks the value against the selected radix and data type. On failure it shows a
            // message and restores radix and text from the backups; on success the current radix
            // and text become the new backups. Empty or disabled values pass and are backed up as
            // they are.
            string strConditionValue = this.txtLoggingTriggerDeviceConditionValue.StringValue;
            if (strConditionValue == "" || !this.txtLoggingTriggerDeviceConditionValue.Enabled)
            {
                this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtLoggingTriggerDeviceConditionValue.StringValue;
                return true;
            }

            long Value = 0;
            if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
            {
                // 10進
                if (!Int64.TryParse(strConditionValue, out Value))
                {
                    // Decimal text that is not a 64-bit integer fails here, for example "1-2".
                    string checkValueErrorMessage = this.GetCheckValueErrorMessage(
                        (PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue,
                        (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.Info, CLASS_CODE, 0, checkValueErrorMessage).ShowMessageBox();
                    this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }
            else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
            {
                // 16進
                if (strConditionValue.Length > this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                {
                    // Hex text longer than GetLength allows fails before parsing. For example,
                    // five digits for a Word value fail, because 4 are allowed.
                    string checkValueErrorMessage = this.GetCheckValueErrorMessage(
                        (PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue,
                        (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.Info, CLASS_CODE, 0, checkValueErrorMessage).ShowMessageBox();
                    this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }

                try
                {
                    // GetHexValue throws on invalid digits or on overflow of the type's width. Any
                    // exception is reported with the same range message.
                    Value = this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    string checkValueErrorMessage = this.GetCheckValueErrorMessage(
                        (PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue,
                        (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.Info, CLASS_CODE, 0, checkValueErrorMessage).ShowMessageBox();
                    this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }

            // CheckValue returns true for an out-of-range value. For example, decimal 40000 with
            // Int exceeds 32767.
            if (this.CheckValue(Value, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
            {
                string checkValueErrorMessage = this.GetCheckValueErrorMessage(
                    (PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue,
                    (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);

                new CtrlError(GuiIconIdType.Info, CLASS_CODE, 0, checkValueErrorMessage).ShowMessageBox();
                this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
                this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                return false;
            }
            this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtLoggingTriggerDeviceConditionValue.StringValue;

            return true;
        }

        /// <summary>
        /// デバイスの条件式のﾁｪｯｸ
        /// </summary>
        /// <returns> true/false </returns>
        private bool CheckDeviceCondition2()
        {
            // Silent counterpart of CheckDeviceCondition, used by CheckRequired(false). It applies
            // the same rules with no message and no restoring, but success still updates the
            // backups.
            string strConditionValue = this.txtLoggingTriggerDeviceConditionValue.StringValue;

            if (strConditionValue == "" || !this.txtLoggingTriggerDeviceConditionValue.Enabled)
            {
                this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtLoggingTriggerDeviceConditionValue.StringValue;
                return true;
            }

            long Value = 0;
            if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
            {
                // 10進
                if (!Int64.TryParse(strConditionValue, out Value))
                {
                    return false;
                }
            }
            else if (this.cmbLoggingTriggerDeviceRadix.IntValue == HEXADECIMAL_NUMBER)
            {
                // 16進
                if (strConditionValue.Length > this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                {
                    return false;
                }

                try
                {
                    Value = this.GetHexValue(this.txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            if (this.CheckValue(Value, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
            {
                return false;
            }

            this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtLoggingTriggerDeviceConditionValue.StringValue;

            return true;
        }

        /// <summary>
        /// デバイスの条件式のﾃﾞｰﾀの種類毎の値のバックアップ
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            // Stores the current condition in the backup for its data type family, so
            // ReSettingDetailDeviceCondition can restore it after the list switches between bit
            // and word conditions. ArrayBit updates neither backup.
            switch ((DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue)
            {
                case DataType.Bit:
                    this.DetailBitDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
                case DataType.ArrayBit:
                    break;
                default:
                    this.DetailWordDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
            }
        }

        /// <summary>
        /// デバイスの条件式の有効値調整
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // Rebuilds the condition list only when the device's kind no longer matches the kind
            // implied by the selected condition.
            DeviceType dType = DeviceType.Other;
            DataManager MainData = DataManager.GetInstance();
            LoggingSettingData data = MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (data == null)
            {
                return;
            }
            switch (data.LoggingTypeData.LoggingTargetType)
            {

                case LoggingTargetType.Device:
                    dType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                    break;
                case LoggingTargetType.Label:
                    // Without a project connection, the label path leaves the condition list
                    // unchanged.
                    if (!DataManager.GetInstance().GXW3ProjectConnected)
                    {
                        return;
                    }
                    dType = DataManager.GetDeviceTypeFromDataType((DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    break;
            }

            // File devices use the word conditions, so they are compared as Word. GetDeviceType
            // returns Other while the condition combo is disabled, so a disabled combo forces a
            // rebuild for bit, word and file devices.
            DeviceType conditionDeviceType = (dType == DeviceType.File || (dType == DeviceType.Word)) ? DeviceType.Word : dType;
            if (this.GetDeviceType() == conditionDeviceType)
            {
                return;
            }

            SortedList<int, string> tempMap = new SortedList<int, string>();
            int wCondition = 0;
            if (dType == DeviceType.Bit)
            {

                tempMap.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                tempMap.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);

                // A backup of 0 means none was recorded, and the first condition of the family is
                // chosen: OffOn for bit and Equal for word.
                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    wCondition = (int)ConditionalExpression2.OffOn;
                }
                else
                {
                    wCondition = this.DetailBitDeviceConditionBackup;
                }

                // The outgoing selection is saved into the backup of the family it belongs to. For
                // example, leaving a word device with Greater selected stores Greater as the word
                // backup before the bit list is shown.
                if (tempMap.ContainsKey(this.cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    this.DetailBitDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailWordDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }
            else if (dType == DeviceType.Word || dType == DeviceType.File)
            {
                tempMap.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual2);
                tempMap.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                tempMap.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                tempMap.Add((int)ConditionalExpression2.EqualOrGreater, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                tempMap.Add((int)ConditionalExpression2.Greater, Properties.Resources.ConditionalExpressionGreaterThan);
                tempMap.Add((int)ConditionalExpression2.EqualOrLess, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                tempMap.Add((int)ConditionalExpression2.Less, Properties.Resources.ConditionalExpressionLessThan);

                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    wCondition = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    wCondition = this.DetailWordDeviceConditionBackup;
                }

                if (tempMap.ContainsKey(this.cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    this.DetailWordDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }
            // For any other device kind the list is empty and the value is set to 0.
            this.cmbLoggingTriggerDeviceCondition.DataMap = tempMap;
            this.cmbLoggingTriggerDeviceCondition.IntValue = wCondition;
        }

        /// <summary>
        /// 条件式から対象となるデバイスタイプを取得
        /// </summary>
        /// <returns></returns>
        private DeviceType GetDeviceType()
        {
            // Maps the selected condition to the device kind it applies to. The seven word
            // conditions give Word, OffOn and OnOff give Bit, and a disabled combo or any other
            // value gives Other.
            int wKind = this.cmbLoggingTriggerDeviceCondition.IntValue;
            if (!this.cmbLoggingTriggerDeviceCondition.Enabled)
            {
                return (DeviceType.Other);
            }
            if (wKind == (int)ConditionalExpression2.Equal || wKind == (int)ConditionalExpression2.Changing ||
                wKind == (int)ConditionalExpression2.NotEqual || wKind == (int)ConditionalExpression2.EqualOrGreater ||
                wKind == (int)ConditionalExpression2.Greater || wKind == (int)ConditionalExpression2.EqualOrLess ||
                wKind == (int)ConditionalExpression2.Less)
            {
                return (DeviceType.Word);
            }
            else if (wKind == (int)ConditionalExpression2.OffOn || wKind == (int)ConditionalExpression2.OnOff)
            {
                return (DeviceType.Bit);
            }
            return (DeviceType.Other);
        }

        /// <summary>
        /// デバイス点数が入力チェックした
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerDeviceName_Validated(object sender, EventArgs e)
        {
            if (sender == this.txtLoggingTriggerDeviceName)
            {
                // Recomputes name validity, redraws the change controls, adjusts the condition
                // list, then backs up the condition. The redraw comes first because it can change
                // the selected data type, which the next two calls read.
                this.isValidDeviceName = this.IsValidDeviceName(this.txtLoggingTriggerDeviceName.StringValue);

                //表示要素の調整
                this.RedrawControlDeviceChanging(this.chkLoggingTriggerDeviceChanging.Checked);

                //詳細デバイス条件式要素の調整
                this.ReSettingDetailDeviceCondition();

                this.SetDeviceConditionBackup();
            }
        }

        /// <summary>
        /// デバイス点数が編集された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage is set to true on entry and to false by each failure that cancels the
            // focus move.
            _bleavePage = true;

            // Moving to the change box or to the process or operation radio button skips the
            // checks unless Shift+Tab is held, so the user can switch off the option that needs
            // this name.
            if (this.ActiveControl == this.chkLoggingTriggerDeviceChanging || this.ActiveControl == this.rdoLoggingTriggerProcess
                || this.ActiveControl == this.rdoLoggingTriggerOperation)
            {
                if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0)
                {
                    if ((GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null)
            {
                // When no control is active, the checks are skipped if the cancel button has
                // focus, or if the back button or the tree view has focus while the box is empty.
                if ((this._settingControl as LoggingControl_LHCPU).IsCancelBtmFocused(this.txtLoggingTriggerDeviceName))
                {
                    return;
                }

                if ((this._settingControl as LoggingControl_LHCPU).IsBackBtmFocused() && this.txtLoggingTriggerDeviceName == sender && this.txtLoggingTriggerDeviceName.Text.ToString() == "")
                {
                    return;
                }

                //Tree
                if (((BaseForm)(this.ParentForm)).IsTreeViewFocused() && this.txtLoggingTriggerDeviceName.Visible && this.txtLoggingTriggerDeviceName.Text.ToString() == "")
                {
                    return;
                }
            }

            //Treeからの切替では処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            //シフトキーが押下されつつ、かつフォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0
                && (GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0x8000 //Shift+Tab
                )
            {
                //デバイス
                if (sender == this.txtLoggingTriggerDeviceName)
                {
                    // With Shift+Tab the full name check runs: box validation, upper-casing, the
                    // one-point GetDeviceEnd test, IsValidProgramFileName and
                    // CheckProgramFileName. Each failure shows a message and cancels the focus
                    // move.
                    if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                    }
                    else
                    {
                        this.txtLoggingTriggerDeviceName.StringValue = DataManager.ToUpperDevice(this.txtLoggingTriggerDeviceName.StringValue);
                        DataType wDataType = DataType.Word;
                        DeviceType dt = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                        if (dt == DeviceType.Bit)
                        {
                            wDataType = DataType.Bit;
                        }
                        if (DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, wDataType, 1) == null)
                        {
                            MessageBox.Show(Properties.Resources.TriggerDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            _bleavePage = false;
                            return;
                        }

                        if (!this.IsValidProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                        {
                            MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            // Only the program file name failure rolls the text back. The other
                            // failures keep the typed text for correction.
                            this.txtLoggingTriggerDeviceName.RollbackText();
                            _bleavePage = false;
                            return;
                        }

                        if (!this.CheckProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                        {
                            MessageBox.Show(
                                Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            this.txtLoggingTriggerDeviceName.Focus();
                            e.Cancel = true;
                            _bleavePage = false;
                            return;
                        }
                    }
                }
            }

            //フォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if (this.ActiveControl != this.rdoLoggingTriggerProcess && this.ActiveControl != this.rdoLoggingTriggerOperation && this.ActiveControl != this.chkLoggingTriggerDeviceChanging)
            {
                //デバイス点数
                if (sender == this.txtLoggingTriggerDeviceName)
                {
                    // The same sequence runs when focus goes anywhere except the three listed
                    // controls, so with Shift+Tab it can run twice for one event.
                    if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                    this.txtLoggingTriggerDeviceName.StringValue = DataManager.ToUpperDevice(this.txtLoggingTriggerDeviceName.StringValue);
                    DataType wDataType = DataType.Word;
                    DeviceType dt = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                    if (dt == DeviceType.Bit)
                    {
                        wDataType = DataType.Bit;
                    }
                    if (DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, wDataType, 1) == null)
                    {
                        MessageBox.Show(Properties.Resources.TriggerDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }

                    if (!this.IsValidProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                    {
                        MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                        this.txtLoggingTriggerDeviceName.RollbackText();
                        _bleavePage = false;
                        return;
                    }

                    if (!this.CheckProgramFileName(this.txtLoggingTriggerDeviceName.Text))
                    {
                        MessageBox.Show(
                            Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        this.txtLoggingTriggerDeviceName.Focus();
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// デバイス点数の有効性検査
        /// </summary>
        /// <param name="deviceName">デバイス点数</param>
        /// <returns>true/false</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // デバイスの基本チェック

            bool isValidDeviceName = false;
            // A null or empty name is invalid. Otherwise the error flag returned by
            // DataManager.CheckDevice decides.
            if (!String.IsNullOrEmpty(deviceName))
            {
                isValidDeviceName = !DataManager.CheckDevice(deviceName, DeviceCheckMode.MelsecDevice).IsError;
            }
            return isValidDeviceName;

        }

        /// <summary>
        /// ラベル名の有効性検査
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>true/false</returns>
        private bool IsValidLabelName(string labelName)
        {
            // Without a project connection labels cannot be checked, so every name counts as
            // valid, including an empty one.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }

            return !DataManager.CheckLabel(labelName, DeviceCheckMode.MelsecDevice).IsError;
        }

        /// <summary>
        /// 詳細ステップ値が編集された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerStepNoValue_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            // Validation is skipped when no control is active and the cancel button has focus, or
            // when the parent form reports IsChangeForm.
            if (this.ActiveControl == null && (this._settingControl as LoggingControl_LHCPU).IsCancelBtmFocused(this.txtLoggingTriggerStepNoValue))
            {
                return;
            }

            //Treeからの切替では処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            //フォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if (this.ActiveControl != this.rdoLoggingTriggerProcess && this.ActiveControl != this.rdoLoggingTriggerOperation && this.ActiveControl != this.chkLoggingTriggerStepNo)
            {
                //ステップ値
                if (sender == this.txtLoggingTriggerStepNoValue)
                {
                    // The error text is formatted with 1228799, the same bound that the designer
                    // sets as Max on this box.
                    if (!this.txtLoggingTriggerStepNoValue.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, String.Format(Properties.Resources.IntervalStepNoError_CPUType, 1228799), GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }


        }

        /// <summary>
        /// デバイス条件式値ﾃｷｽﾄﾎﾞｯｸｽで入力が編集された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerDeviceConditionValue_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            if (this.ActiveControl == null && (this._settingControl as LoggingControl_LHCPU).IsCancelBtmFocused(this.txtLoggingTriggerDeviceConditionValue))
            {
                return;
            }

            //Treeからの切替では処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            //デバイス条件式
            if (this.ActiveControl == this.cmbLoggingTriggerDeviceCondition)
            {

                // When focus moves to the condition combo, an invalid value is silently replaced
                // with "0" so the condition change is not blocked. The range test here covers
                // decimal values only.
                this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                {
                    this.txtLoggingTriggerDeviceConditionValue.Text = "0";
                    return;
                }

                if (this.cmbLoggingTriggerDeviceRadix.IntValue == DECIMAL_NUMBER)
                {
                    long chkLong = 0;
                    // 10進
                    if (!Int64.TryParse(this.txtLoggingTriggerDeviceConditionValue.Text, out chkLong))
                    {
                        this.txtLoggingTriggerDeviceConditionValue.Text = "0";
                        return;
                    }
                    if (this.CheckValue(chkLong, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                    {
                        this.txtLoggingTriggerDeviceConditionValue.Text = "0";
                        return;
                    }
                }
            }
            else if (this.ActiveControl != this.rdoLoggingTriggerProcess && this.ActiveControl != this.rdoLoggingTriggerOperation && this.ActiveControl != this.chkLoggingTriggerDeviceChanging)
            { 
                //デバイス条件式
                if (sender == this.txtLoggingTriggerDeviceConditionValue)
                {
                    // For other destinations, except the radio buttons and the change box, the
                    // full check with messages runs and _bleavePage holds its result. A range
                    // failure rolls the text back after CheckDeviceCondition has already restored
                    // the backups.
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                    this._bleavePage = this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Info, "", GuiIconIdType.Info, "", GuiIconIdType.Info);
                    if (this._bleavePage)
                    {
                        this._bleavePage = this.CheckDeviceCondition();
                        if (!this._bleavePage)
                        {
                            e.Cancel = true;
                            this.txtLoggingTriggerDeviceConditionValue.RollbackText();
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
        /// 切替前必須入力ﾁｪｯｸ
        /// </summary>
        /// <returns>成功(true)／失敗(false)</returns>
        public override bool CheckPageRequired()
        {
            // 必須ﾁｪｯｸ
            return this.CheckRequired(false);
        }

        /// <summary>
        /// 切替時処理(ｽﾘｰﾌﾟﾓｰﾄﾞ(D6001)関連)
        /// </summary>
        private void ConvDeviceStart()
        {
            // Rewrites the stored trigger device name through DataManager.GetDeviceText before
            // SetSettingDataToScreen reads it. A null anywhere in the chain returns without
            // changing anything.
            DataManager main = DataManager.GetInstance();
            if (main == null)
            {
                return;
            }
            if (main.SettingData == null)
            {
                return;
            }
            if (main.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
            {
                return;
            }
            if (main.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData == null)
            {
                return;
            }

            main.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName = DataManager.GetDeviceText(main.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName);
        }




        /// <summary>
        /// 【条件式】でﾃﾞｰﾀ型が選択された
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // DetailWordDataTypeBackup is compared first, so choosing the backed-up word type
            // again does nothing. Bit is never stored as the backup, so repeated Bit selections
            // still get past this test.
            if (this.DetailWordDataTypeBackup == this.cmbDetailDeviceDataType.IntValue)
            {
                //同じ条件式の値が選択された時は何もしない
                return;
            }

            if (this.cmbDetailDeviceDataType.IntValue != (int)DataType.Bit
                && this.cmbDetailDeviceDataType.IntValue != (int)DataType.ArrayBit)
            {
                this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
            }

            // The device kind is read from the device name box, which in label mode holds the
            // label's resolved device.
            DeviceType dType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.Text);
            if (dType == DeviceType.Word || dType == DeviceType.File)
            {
                ConditionalExpression2 wCondition = (ConditionalExpression2)(sbyte)this.cmbLoggingTriggerDeviceCondition.IntValue;
                switch (wCondition)
                {
                    case ConditionalExpression2.Equal:
                    case ConditionalExpression2.NotEqual:
                    case ConditionalExpression2.EqualOrGreater:
                    case ConditionalExpression2.Greater:
                    case ConditionalExpression2.EqualOrLess:
                    case ConditionalExpression2.Less:
                    case ConditionalExpression2.Changing:
                        // 比較・変化の場合
                        if (!this.CheckDeviceCondition())
                        {
                            // For all seven word conditions the value is rechecked against the new
                            // type. On failure CheckDeviceCondition shows its message, then the
                            // value is set to "0". For example, "40000" is valid for Word but out
                            // of range after switching to Int.
                            this.txtLoggingTriggerDeviceConditionValue.Text = "0";
                        }
                        // MaxLength follows the new type. For example, DWord in hex allows 8
                        // characters.
                        this.txtLoggingTriggerDeviceConditionValue.MaxLength = this.GetLength((PointType)(sbyte)this.cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                        break;

                }
            }
        }

        /// <summary>
        /// 桁数取得
        /// </summary>
        /// <param name="pointType">進数</param>
        /// <param name="dataType">ﾃﾞｰﾀ型</param>
        /// <returns>桁数</returns>
        private int GetLength(PointType pointType, DataType dataType)
        {
            int length = 0;

            switch (dataType)
            {
                case DataType.Int:
                case DataType.Real:
                case DataType.Word:
                case DataType.ArrayIndexDevice:
                default:
                    // Lengths fit the longest text in each range. 16-bit types allow 4 hex digits
                    // or 6 decimal characters ("-32768"); 32-bit types allow 8 hex digits or 11
                    // decimal characters ("-2147483648"). Types not listed use the 16-bit lengths.
                    length = (pointType == PointType.Hexadecimal) ? 4 : 6;
                    break;
                case DataType.DInt:
                case DataType.DWord:
                    length = (pointType == PointType.Hexadecimal) ? 8 : 11;
                    break;
            }
            return length;
        }

        /// <summary>
        /// 値のチェック
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">ﾃﾞｰﾀ型</param>
        /// <returns>true/false</returns>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is out of range, not when it is valid. Int, Real,
            // ArrayIndexDevice and unlisted types use -32768..32767; DInt uses the Int32 range;
            // Word uses 0..65535; DWord uses 0..4294967295.
            bool error = false;
            switch (dataType)
            {
                case DataType.Int:
                case DataType.Real:
                case DataType.ArrayIndexDevice:
                default:
                    error = (value < Int16.MinValue || value > Int16.MaxValue);
                    break;
                case DataType.DInt:
                    error = (value < Int32.MinValue || value > Int32.MaxValue);
                    break;
                case DataType.Word:
                    error = (value < UInt16.MinValue || value > UInt16.MaxValue);
                    break;
                case DataType.DWord:
                    error = (value < UInt32.MinValue || value > UInt32.MaxValue);
                    break;
            }
            return error;
        }

        /// <summary>
        /// 値エラーﾒｯｾｰｼﾞ取得
        /// </summary>
        /// <param name="pointType">進数</param>
        /// <param name="dataType">ﾃﾞｰﾀ型</param>
        /// <returns>ｴﾗｰﾒｯｾｰｼﾞ</returns>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // Builds range text that matches CheckValue in decimal. In hex, every 16-bit type
            // reports 0..65535 and every 32-bit type 0..4294967295, since the hex input accepts no
            // minus sign.
            string errorMessage;
            if (pointType == PointType.Hexadecimal)
            {
                switch (dataType)
                {
                    case DataType.Int:
                    case DataType.Real:
                    case DataType.Word:
                    case DataType.ArrayIndexDevice:
                    default:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DInt:
                    case DataType.DWord:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt32.MinValue, UInt32.MaxValue);
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType.Int:
                    case DataType.Real:
                    case DataType.ArrayIndexDevice:
                    default:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue);
                        break;
                    case DataType.DInt:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, Int32.MinValue, Int32.MaxValue);
                        break;
                    case DataType.Word:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DWord:
                        errorMessage = String.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt32.MinValue, UInt32.MaxValue);
                        break;
                }
            }
            return errorMessage;
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="text">値</param>
        /// <param name="dataType">ﾃﾞｰﾀ型</param>
        /// <returns>値</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Parses hex text at the width of the data type, so signed types wrap. "FFFF" gives -1
            // for Int but 65535 for Word, and "8000" gives -32768 for Int. Text wider than the
            // type makes Convert throw OverflowException, which the callers catch.
            long value;
            switch (dataType)
            {
                case DataType.Int:
                case DataType.Real:
                case DataType.ArrayIndexDevice:
                default:
                    value = Convert.ToInt16(text, 16);
                    break;
                case DataType.DInt:
                    value = Convert.ToInt32(text, 16);
                    break;
                case DataType.Word:
                    value = Convert.ToUInt16(text, 16);
                    break;
                case DataType.DWord:
                    value = Convert.ToUInt32(text, 16);
                    break;
            }
            return value;
        }

        /// <summary>
        /// 16進数値取得
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">ﾃﾞｰﾀ型</param>
        /// <returns>値</returns>
        private string GetHexText(long value, DataType dataType)
        {
            // Inverse of GetHexValue: the value is cast to the type's width and then formatted as
            // upper-case hex. For example, -1 gives "FFFF" as Int and "FFFFFFFF" as DInt.
            string text;
            switch (dataType)
            {
                case DataType.Int:
                case DataType.Real:
                case DataType.ArrayIndexDevice:
                default:
                    text = string.Format("{0:X}", (Int16)value);
                    break;
                case DataType.DInt:
                    text = string.Format("{0:X}", (Int32)value);
                    break;
                case DataType.Word:
                    text = string.Format("{0:X}", (UInt16)value);
                    break;
                case DataType.DWord:
                    text = string.Format("{0:X}", (UInt32)value);
                    break;
            }
            return text;
        }

        /// <summary>
        /// ラベル点数が入力チェックした
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerLabelName_Validated(object sender, EventArgs e)
        {
            if (sender == this.txtLoggingTriggerLabelName)
            {
                // Mirrors the device Validated handler for the label box: validity, redraw of the
                // label change controls, condition list adjustment, then condition backup.
                this.isValidDeviceName = this.IsValidLabelName(this.txtLoggingTriggerLabelName.StringValue);

                //表示要素の調整
                this.RedrawControlLabelChanging(this.chkLoggingTriggerLabelChanging.Checked);

                //詳細デバイス条件式要素の調整
                this.ReSettingDetailDeviceCondition();

                this.SetDeviceConditionBackup();
            }
        }

        /// <summary>
        /// ラベル点数が編集された
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void txtLoggingTriggerLabelName_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            // Uses the same focus rules as the device name box. Moving to the change box or to the
            // process or operation radio button skips the checks unless Shift+Tab is held.
            if (this.ActiveControl == this.chkLoggingTriggerLabelChanging || this.ActiveControl == this.rdoLoggingTriggerProcess
                || this.ActiveControl == this.rdoLoggingTriggerOperation)
            {
                if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0)
                {
                    if ((GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null)
            {
                // With no active control, the skip conditions are the same as for the device name
                // box: cancel button, back button with an empty box, or tree view with an empty
                // box.
                if ((this._settingControl as LoggingControl_LHCPU).IsCancelBtmFocused(this.txtLoggingTriggerLabelName))
                {
                    return;
                }

                if ((this._settingControl as LoggingControl_LHCPU).IsBackBtmFocused() && this.txtLoggingTriggerLabelName == sender && this.txtLoggingTriggerLabelName.Text.ToString() == "")
                {
                    return;
                }

                //Tree
                if (((BaseForm)(this.ParentForm)).IsTreeViewFocused() && this.txtLoggingTriggerLabelName.Visible && this.txtLoggingTriggerLabelName.Text.ToString() == "")
                {
                    return;
                }
            }

            //Treeからの切替では処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            //シフトキーが押下されつつ、かつフォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if ((GetKeyState((int)System.Windows.Forms.Keys.ShiftKey) & 0x8000) != 0
                && (GetKeyState((int)System.Windows.Forms.Keys.Tab) & 0x8000) == 0x8000 //Shift+Tab
                )
            {
                //ラベル点数
                if (sender == this.txtLoggingTriggerLabelName)
                {
                    // Without a project connection a label cannot be checked. So the text is
                    // rolled back, the focus move is cancelled, and FocusCancelButton is posted
                    // with BeginInvoke so that it runs after this Validating event has finished.
                    if (!DataManager.GetInstance().GXW3ProjectConnected)
                    {
                        //接続モードが工程PGだった場合以外はチェックしない
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtLoggingTriggerLabelName.RollbackText();
                        e.Cancel = true;
                        this._bleavePage = false;
                        this.BeginInvoke(new MethodInvoker(() => (this._settingControl as LoggingControl_LHCPU).FocusCancelButton()));
                        return;
                    }

                    // TextBoxValidating is given the messages for a label that is not enabled and
                    // one that cannot be analyzed. CheckProgramBlockName then checks the part
                    // before the first '/'.
                    if (!this.txtLoggingTriggerLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.Info, "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Info))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                    
                    if (!this.CheckProgramBlockName(this.txtLoggingTriggerLabelName.Text))
                    {
                        MessageBox.Show(
                            Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        this.txtLoggingTriggerLabelName.Focus();
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }


            //フォーカスがジャンプする次のコントロールが現ページ以外のコントロール
            if (this.ActiveControl != this.rdoLoggingTriggerProcess && this.ActiveControl != this.rdoLoggingTriggerOperation && this.ActiveControl != this.chkLoggingTriggerLabelChanging)
            {
                //ラベル点数
                if (sender == this.txtLoggingTriggerLabelName)
                {
                    // The same sequence runs for other destinations. With Shift+Tab both blocks
                    // can run for the same event.
                    if (!DataManager.GetInstance().GXW3ProjectConnected)
                    {
                        //接続モードが工程PGだった場合以外はチェックしない
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtLoggingTriggerLabelName.RollbackText();
                        e.Cancel = true;
                        this._bleavePage = false;
                        this.BeginInvoke(new MethodInvoker(() => (this._settingControl as LoggingControl_LHCPU).FocusCancelButton()));
                        return;
                    }
                    else
                    {
                        if (!this.txtLoggingTriggerLabelName.TextBoxValidating("", GuiIconIdType.None, Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.Info, "", GuiIconIdType.None, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Info))
                        {
                            e.Cancel = true;
                            _bleavePage = false;
                            return;
                        }
                    }

                    if (!this.CheckProgramBlockName(this.txtLoggingTriggerLabelName.Text))
                    {
                        MessageBox.Show(
                            Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        this.txtLoggingTriggerLabelName.Focus();
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ラベル変化のﾁｪｯｸｺﾝﾄﾛｰﾙのﾁｪｯｸ状態が変化した
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void chkLoggingTriggerLabelChanging_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws only the label change controls; the step group keeps its state.
            if (sender == this.chkLoggingTriggerLabelChanging)
            {
                // ラベル変化ｺﾝﾄﾛｰﾙを再描画
                this.RedrawControlLabelChanging(this.chkLoggingTriggerLabelChanging.Checked);
                //再描画中でなければ、変更有りにする
                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }

        /// <summary>
        /// プログラムブロック名使用可否チェック
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>true/false</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            // A label without '/' has no block prefix and passes. Otherwise the text before the
            // first '/' is passed to IsUsableProgramBlock; for example, "BLK1/Flag" checks "BLK1".
            // A missing setting entry also passes.
            if (!labelName.Contains("/"))
            {
                return true;
            }

            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (settingData == null)
            {
                return true;
            }
            return settingData.IsUsableProgramBlock(labelName.Split('/')[0]);
        }

        /// <summary>
        /// プログラムファイル名使用チェック
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>true/false</returns>
        private bool CheckProgramFileName(string deviceName)
        {
            string fileName = String.Empty;

            // Only names for which GetProgramFileName yields a program file are checked. All other
            // names pass.
            if (DataManager.GetProgramFileName(deviceName, ref fileName))
            {
                LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                // データチェック不要
                if (settingData == null)
                {
                    return true;
                }

                // The interval data and every device data entry that holds a local device must
                // report IsUsedProgramFileName true for this file. The check fails as soon as one
                // of them reports false.
                if (settingData.LoggingIntervalData.HasLocalDevice() && !settingData.LoggingIntervalData.IsUsedProgramFileName(fileName))
                {
                    return false;
                }


                // Null device entries are skipped.
                for (int i = 0; i < settingData.DeviceDataArray.Length; i++)
                {
                    if (settingData.DeviceDataArray[i] != null && (settingData.DeviceDataArray[i]).IsLocalDevice() && !(settingData.DeviceDataArray[i]).IsUsedProgramFileName(fileName))
                    {
                        return false;
                    }
                }

                return true;
            }
            return true;
        }

        /// <summary>
        /// デバイス点数でプログラムファイル指定デバイス以外のローカルデバイスを指定しているかチェック
        /// </summary>
        /// <param name="deviceName">デバイス点数</param>
        /// <returns> true/false </returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            string fileName = String.Empty;

            // Names without a program file pass. Otherwise DataManager.IsValidProgramFileName
            // decides.
            if (DataManager.GetProgramFileName(deviceName, ref fileName))
            {
                if (!DataManager.IsValidProgramFileName(fileName))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 入力された工程ラベルに不整合がないかをチェックする
        /// </summary>
        /// <returns>true/false</returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            // Public check for callers outside the page. It passes without a project connection,
            // with an empty label or with a missing entry; otherwise it reruns
            // CheckConsistencyLabel with the data type currently selected.
            DataManager MainData = DataManager.GetInstance();

            //GXW3から開かれていなかったら、不要なので、チェック終了
            if (!(MainData.GXW3ProjectConnected))
            {
                return true;
            }

            string strLabelName = this.txtLoggingTriggerLabelName.Text;

            //ラベルが空だった場合、チェック終了
            if (String.IsNullOrEmpty(strLabelName))
            {
                return true;
            }

            LoggingSettingData loggingSettingData = MainData.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (loggingSettingData == null)
            {
                return true;
            }

            //データ型はこの関数のうちに再取得
            var dataType = (DataType)((sbyte)cmbDetailDeviceDataType.IntValue);

            return DataManager.CheckConsistencyLabel(loggingSettingData, strLabelName, dataType, DeviceCheckMode.MelsecDevice);
        }

        /// <summary>
        /// デバイス条件式の判定を行う
        /// </summary>
        /// <param name="radixType">条件式の進数の状態</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool CheckDeviceCondition(PointType radixType)
        {
            // Overload used by the radix change handler. It validates the value under radixType,
            // which is the radix before the change, through DataManager.CheckDeviceCondition, with
            // no message and no backup update.
            if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
            {
                return false;
            }
            return DataManager.CheckDeviceCondition(this.txtLoggingTriggerDeviceConditionValue.StringValue, radixType, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
        }
    }
}
