/*
 * Drives the logging-interval page for one logging setting, which has four modes: always, fixed
 * time, multi-CPU interrupt and detailed. The detailed mode adds a device-or-label trigger
 * condition and a step-number condition. EnterPage attaches handlers to the device or label name
 * box according to the setting's target type, loads the stored LoggingIntervalData into the
 * controls through SetSettingDataToScreen, then redraws which controls are enabled. LeavePage runs
 * CheckRequired and, only if that passes, writes the controls back with
 * SetSettingDataToDataManager and commits the DataManager singleton. Between these, Validating
 * handlers check each box as focus leaves it, and backup fields keep the last accepted values so
 * that failed checks can restore them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Scene.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Parameter;
using GalleRex.Elvivia.SW1DNN_LLUTL.Channel.Net;
using GalleRex.Elvivia.SW1DNN_LLUTL.Channel.GuidCls;
using GalleRex.Elvivia.SW1DNN_LLUTL.Channel.Const;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
	/// <para>クラス名 : ロギングインターバル設定画面コントロール</para>
	/// <para>クラス概要 : ロギングインターバル設定のコントロール類の制御を行う</para>
	/// </summary>
    public class LoggingIntervalControl_LHCPU : PageControl
    {
        /// <summary>
        /// Passed as the class code to each CtrlError that this page's range checks build, which
        /// then shows it in a message box.
        /// </summary>
        private const ushort CLASS_CODE = 1288;

        /// <summary>
        /// Result of IsValidDeviceName in device mode or IsValidLabelName in label mode for the
        /// name currently loaded. SetSettingDataToScreen and the two Validated handlers set it. The
        /// redraw methods clear it when they blank an invalid name. Both detail redraw methods read
        /// it to decide whether the data type, condition, radix and value controls may be enabled
        /// at all.
        /// </summary>
        private bool isValidDeviceName;

        /// <summary>ロギンフグインターバル時間 バックアップ保存値</summary>
        private int IntervalTimeValueBackup;
        /// <summary>ロギンフグインターバル時間区分 バックアップ保存値</summary>
        private int IntervalTimeTypeBackup;
        /// <summary>ロギンフグインターバルマルチCPU間通信設定 バックアップ保存値</summary>
        private int IInterruptBackup = 50;

        /// <summary>
        /// Last condition-value text that CheckDeviceCondition accepted, or that was loaded from
        /// the setting. It is restored together with DeviceRadixBackup whenever a parse or range
        /// check of the condition value fails.
        /// </summary>
        private string DeviceConditionBackup = "";
        /// <summary>
        /// Radix in which DeviceConditionBackup is written.
        /// cmbDetailDeviceRadix_SelectedIndexChanged compares the combo with it to tell a real
        /// radix change from a repeated event, and uses it as the base the current text is in
        /// before converting. CheckDeviceCondition writes it back into the combo on failure.
        /// </summary>
        private int DeviceRadixBackup;
        /// <summary>
        /// Last bit condition (OffOn or OnOff) in use before the device kind changed.
        /// ReSettingDetailDeviceCondition reselects it when the device becomes a bit device again.
        /// Zero means nothing is remembered, and OffOn is then chosen.
        /// </summary>
        private int DetailBitDeviceConditionBackup;
        /// <summary>
        /// Last comparison condition in use before the device kind changed to bit.
        /// ReSettingDetailDeviceCondition reselects it when the device becomes word or double-word
        /// again. Zero means nothing is remembered, and Equal is then chosen.
        /// </summary>
        private int DetailWordDeviceConditionBackup;

        /// <summary>詳細データタイプ（Word系） バックアップ保存値</summary>
        private int DetailWordDataTypeBackup;

        private string DeviceNameBackup = "";
        private string StepNoValueBackup = "";
        /// <summary>
        /// Device name for which the data-type list was last rebuilt. RedrawControlDetailDevice
        /// rebuilds cmbDetailDeviceDataType's map only when the name differs from this, so repeated
        /// redraws for the same device keep the user's type selection.
        /// </summary>
        private string devBk = string.Empty;

        /// <summary>データ更新中を示すフラグ</summary>
        private bool _isNowRefreshing = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoggingIntervalDescription;
        private System.Windows.Forms.Label lblLoggingIntervalTypeAlways;
        private System.Windows.Forms.Label lblLoggingIntervalTypeTime;
        private System.Windows.Forms.GroupBox grpDetailDevice;
        private System.Windows.Forms.Label lblDetailDeviceConditionValue;
        private System.Windows.Forms.Label lblDetailDeviceRadix;
        private System.Windows.Forms.Label lblDetailDeviceCondition;
        private System.Windows.Forms.Label lblDetailDeviceName;
        private System.Windows.Forms.GroupBox grpDetailStepNo;
        private System.Windows.Forms.Label lblDetailStepStartCondition;
        private System.Windows.Forms.Label lblDetailStepNoValue;
        private System.Windows.Forms.Label lblDetailStepProgramName;
        private CustomIntegerTextBox txtLoggingIntervalTypeTime;
        private CustomIntegerTextBox txtDetailStepNoValue;
        private CustomCheckBox chkDetailDevice;
        private CustomCheckBox chkDetailStepNo;
        private CustomComboBox cmbLoggingIntervalTypeTime;
        private CustomComboBox cmbDetailDeviceRadix;
        private CustomComboBox cmbDetailDeviceCondition;
        private CustomComboBox cmbDetailStepStartCondition;
        private CustomRadioButton rdoLoggingIntervalTypeAlways;
        private CustomRadioButton rdoLoggingIntervalTypeTime;
        private CustomRadioButton rdoLoggingIntervalTypeDetail;
        private CustomDeviceDataTextBox txtDetailDeviceName;
        private CustomCheckBox chkLoggingIntervalTypeTimeEnd;
        private CustomCharTextBox txtDetailDeviceCondition;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLoggingIntervalTypeStep;
        private CustomRadioButton rdoLoggingIntervalTypeInterrupt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInterruptPointerIntervalUnit;
        private CustomIntegerTextBox txtInterruptPointerInterval;
        private CustomComboBox cmbDetailDeviceDataType;
        private System.Windows.Forms.Label lblDetailDeviceDataType;
        private System.Windows.Forms.Label lblInterruptPointer;
        private CustomComboBox cmbInterruptPointer;
        private System.Windows.Forms.Label lblLoggingIntervalTypeInterrupt;
        private System.Windows.Forms.Label lblLoggingIntervalTypeDetail;
        private RCPUCustomPrgrmNameTextBoxRCPU txtDetailStepProgramName;
        private System.Windows.Forms.Label lblDetailLabelName;
        private CustomLabelLevelLowTextBox txtDetailLabelName;
        private CustomCheckBox chkDetailLabel;
        private System.Windows.Forms.Label lblLoggingIntervalTypeLabelDetail;

        /// <summary>
        /// Win32 key-state query. The Validating handlers test its high bit (0x8000), which is set
        /// while a key is held down, to detect Shift and Tab being pressed together. The KeyPress
        /// filter of the condition box uses it to let Ctrl combinations through unfiltered.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Builds the designer controls first, because the following lines override properties the
        /// designer set: item names used in validation messages, length caps, the step-number error
        /// text and the local-device flag.
        /// </summary>
        public LoggingIntervalControl_LHCPU()
        {
            InitializeComponent();

            this.txtLoggingIntervalTypeTime.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName;
            this.txtDetailDeviceName.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtDetailDeviceName;
            this.txtDetailDeviceCondition.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtDetailDeviceCondition;
            this.txtDetailStepProgramName.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtDetailStepProgramName;
            this.txtDetailStepNoValue.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtDetailStepNoValue;
            // Device-name input is capped at 94 characters; the label box gets 256 characters
            // further down.
            this.txtDetailDeviceName.MaxLength = 94;
            // The step-number error text is formatted with 1228799, the same upper bound as the
            // designer's Max for txtDetailStepNoValue, so the message and the limit agree.
            this.txtDetailStepNoValue.StrNumberCheckErrMsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalStepNoError_CPUType, 1228799.ToString());

            this.txtInterruptPointerInterval.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalInterruptPointerIntervalItemName;

            this.txtDetailLabelName.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlTxtDetailLabelName;
            this.txtDetailLabelName.MaxLength = 256;

            // Overrides the designer's false so that the device box accepts local devices. Names
            // with a program-file part are then checked by IsValidProgramFileName and
            // CheckProgramFileName in txtDetailDeviceName_Validating.
            txtDetailDeviceName.IsAllowLocalDevice = true;
        }

        #region Override

        /// <summary>
        /// <para>処理概要 : 当コントロールを表示状態にする</para>
        /// </summary>
        public override void EnterPage()
        {
            // Raised before anything is loaded, so that every CheckedChanged, TextChanged and
            // SelectedIndexChanged fired while copying stored values leaves _isChanged alone. The
            // finally block lowers it even when one of the validation branches below returns
            // early.
            _isNowRefreshing = true;
            try
            {
                base.EnterPage();

                // Cleared on each entry. It is set again only when the stored label or program
                // name fails the checks at the end of this method.
                _isValidateErr = false;

                DataManager dataManager = DataManager.GetInstance();
                // Opens a change on the DataManager singleton. LeavePage calls Commit after the
                // screen values have passed CheckRequired and have been written back.
                dataManager.StartChange();

                // ラベル入力の場合は、詳細デバイス名とラベル名のイベントに入れ替わる
                this.txtDetailDeviceName.Validating -= new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
                // Every handler is removed from both name boxes first, including the designer's
                // subscriptions, so that after the switch below only the box for the current
                // target type has them. Removing a handler that is not attached does nothing, so
                // repeated EnterPage calls never stack subscriptions.
                this.txtDetailDeviceName.Validated -= new System.EventHandler(this.txtDetailDeviceName_Validated);
                this.txtDetailDeviceName.TextChanged -= new System.EventHandler(this.DataChanged);
                this.txtDetailLabelName.Validating -= new System.ComponentModel.CancelEventHandler(this.txtDetailLabelName_Validating);
                this.txtDetailLabelName.Validated -= new System.EventHandler(this.txtDetailLabelName_Validated);
                this.txtDetailLabelName.TextChanged -= new System.EventHandler(this.DataChanged);

                // The target type of this setting decides which name box is live. For a target
                // type other than device input and label input, neither box gets its handlers
                // back.
                LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData;
                switch (loggingTypeData.LoggingTargetType)
                {
                    case LoggingTargetType.DeviceInput:
                        this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
                        this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
                        this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
                        break;
                    case LoggingTargetType.LebleInput:
                        this.txtDetailLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailLabelName_Validating);
                        this.txtDetailLabelName.Validated += new System.EventHandler(this.txtDetailLabelName_Validated);
                        this.txtDetailLabelName.TextChanged += new System.EventHandler(this.DataChanged);
                        break;
                }

                // 詳細項目の表示【C】（表示位置整形後）
                ConvDeviceStart();

                // The order matters. Values are copied in first. Then RedrawControls(null) sets
                // enablement and, because sender is null, also runs RedrawDetailDeviceDataType.
                // _isChanged is cleared afterwards because
                // cmbDetailDeviceRadix_SelectedIndexChanged sets it without looking at the refresh
                // flag.
                this.SetSettingDataToScreen();
                this.RedrawControls(null);
                this._isChanged = false;
                this.Refresh();

                // When focus sits on the interrupt radio button and that mode is selected, the
                // interval box is reloaded from the stored IInterruptMultiple, replacing whatever
                // the controls held. chkLoggingIntervalTypeTimeEnd_Validating repeats this step.
                if (this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt)
                {
                    if (this.rdoLoggingIntervalTypeInterrupt.BoolValue)
                    {
                        //保持しているインターバル時間を割当 QT:4399
                        this.txtInterruptPointerInterval.Text = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.IInterruptMultiple.ToString();
                    }
                }

                // The rest of the method re-validates the stored detailed settings against the
                // current project, so a name that is no longer valid is flagged as soon as the
                // page opens rather than only when the user leaves it.
                LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData;
                if (loggingIntervalData.BDetailedSetting)
                {
                    if (loggingIntervalData.BLoggingCollectionDevice)
                    {
                        switch (loggingTypeData.LoggingTargetType)
                        {
                            case LoggingTargetType.DeviceInput:

                                // A stored expression device goes through the box's own
                                // validation. On failure the text is put back and EnterPage
                                // returns without checking the step settings; the finally block
                                // still lowers the refresh flag.
                                if (loggingIntervalData.StrExpressionDevice != string.Empty)
                                {
                                    this.txtDetailDeviceName.Text = loggingIntervalData.StrExpressionDevice;
                                    string deviceName = this.txtDetailDeviceName.Text;
                                    if (!this.txtDetailDeviceName.TextBoxValidating(
                                            string.Empty, GuiIconIdType.ERROR,
                                            string.Empty, GuiIconIdType.ERROR,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.ERROR))
                                    {
                                        this.txtDetailDeviceName.Text = deviceName;
                                        return;
                                    }
                                }

                                break;
                            case LoggingTargetType.LebleInput:
                                // A stored label goes through three checks in turn: the box's own
                                // validation, CheckProgramBlockName on the block part before '/',
                                // and DataManager.CheckConsistencyLabel with the selected data
                                // type. The last two show a message, refocus the label box, set
                                // _isValidateErr and return.
                                if (loggingIntervalData.StrLabelName != string.Empty)
                                {
                                    this.txtDetailLabelName.Text = loggingIntervalData.StrLabelName;
                                    string LabelName = this.txtDetailLabelName.Text;
                                    if (!this.txtDetailLabelName.TextBoxValidating(
                                            string.Empty, GuiIconIdType.NONE,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.ERROR,
                                            string.Empty, GuiIconIdType.NONE,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.ERROR))
                                    {
                                        this.txtDetailLabelName.Text = LabelName;
                                        return;
                                    }
                                    if (!CheckProgramBlockName(this.txtDetailLabelName.Text))
                                    {
                                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        this.txtDetailLabelName.Text = LabelName;
                                        this.txtDetailLabelName.Focus();
                                        this._isValidateErr = true;
                                        return;
                                    }
                                    if (!DataManager.CheckConsistencyLabel(
                                            dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex],
                                            this.txtDetailLabelName.Text, 
                                            (DataType)this.cmbDetailDeviceDataType.IntValue, 
                                            DeviceCheckMode.CompiledDataToLabel))
                                    {
                                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption, 
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        this.txtDetailLabelName.Text = LabelName;
                                        this.txtDetailLabelName.Focus();
                                        this._isValidateErr = true;
                                        return;
                                    }
                                }
                                break;
                        }
                    }
                    // The stored step program name is only checked by the box's own validation. On
                    // failure focus moves to the box and _isValidateErr is set, but unlike the
                    // name checks above, the method does not return early.
                    if (loggingIntervalData.BLoggingCollectionStep)
                    {
                        string programName = this.txtDetailStepProgramName.Text;
                        if (!this.txtDetailStepProgramName.TextBoxValidating(string.Empty, GuiIconIdType.ERROR,
                            Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalProgramNameError_RCPU, GuiIconIdType.ERROR,
                            string.Empty, GuiIconIdType.ERROR))
                        {
                            this.txtDetailStepProgramName.Text = programName;
                            this.txtDetailStepProgramName.Focus();
                            this._isValidateErr = true;
                        }
                    }
                }
            }
            finally
            {
                _isNowRefreshing = false;
            }
        }

        //--------------------------------------------------
        /// <summary>
        /// <para>処理概要 : 当コントロールにスムーズに遷移できるようにする処理</para>
        /// </summary>
        /// <returns>なし</returns>
        //--------------------------------------------------
        public override void MoveFocus()
        {
            // Places focus on the control whose stored setting fails
            // DataManager.CheckIntervalSettingInfoForProject. The interrupt radio button is chosen
            // when the interrupt mode is stored. The device or label box is chosen when the
            // detailed mode with a collection device and a non-empty name is stored. Both checks
            // can run in one call, in which case the later Focus wins.
            DataManager dataManager = DataManager.GetInstance();

            int settingIndex = this._settingControl.SettingIndex;

            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BInterrupt)
            {
                if (!DataManager.CheckIntervalSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex]))
                {
                    this.rdoLoggingIntervalTypeInterrupt.Focus();
                }
            }

            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
                {
                    switch (DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingTargetType)
                    {
                        case LoggingTargetType.DeviceInput:
                            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != string.Empty)
                            {
                                if (!DataManager.CheckIntervalSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex]))
                                {
                                    this.txtDetailDeviceName.Focus();
                                }
                            }
                            break;
                        case LoggingTargetType.LebleInput:
                            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrLabelName != string.Empty)
                            {
                                if (!DataManager.CheckIntervalSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex]))
                                {
                                    this.txtDetailLabelName.Focus();
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// <para>処理概要 : 表示状態を解除する処理</para>
        /// </summary>
        /// <param name="isCanceled">[出力】キャンセル状態 したかどうか[true:キャンセルorエラー、false:続行]</param>
        /// <param name="isRequiredCheck">[入力】ページ遷移前に入力チェックを行うかどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already have cancelled the leave. In that case nothing is checked
            // or saved, and isCanceled stays true for the caller.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // A failing CheckRequired has already shown its message and moved focus. Setting
            // isCanceled tells the caller to stay on this page.
            if (!this.CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // Values are written back and committed only after every check has passed, so nothing
            // from this page reaches DataManager when the leave is cancelled.
            this.SetSettingDataToDataManager();
            DataManager.GetInstance().Commit();
        }

        /// <summary>
        /// <para>処理概要 : 必須チェック </para>
        /// </summary>
        /// <returns>正常かどうか[true : OK][false : NG]</returns>
        private bool CheckRequired()
        {
            // Runs only the checks for the selected mode, stops at the first failure with focus on
            // the offending control, and returns false. The always mode has no checks. For the
            // time and interrupt boxes a failure also rolls the text back. The detailed mode
            // checks, in order: the device or label, the condition value, the step fields, and
            // finally that at least one of its two checkboxes is ticked.
            if (this.rdoLoggingIntervalTypeTime.BoolValue)
            {
                // Disabled boxes are skipped. RedrawControlTime disables the time box whenever the
                // time mode is not selected, so this only matters while the mode is selected.
                if (this.txtLoggingIntervalTypeTime.Enabled)
                {
                    if (!this.txtLoggingIntervalTypeTime.TextBoxValidating(
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR))
                    {
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }

                    // After the box's own validation, CheckLoggingIntervalTime applies the range
                    // that depends on the unit: 1–32767 for milliseconds and 1–86400 for seconds.
                    if (!this.CheckLoggingIntervalTime())
                    {
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }
                }
            }
            else if (this.rdoLoggingIntervalTypeInterrupt.BoolValue)
            {
                // The interval box is checked only while enabled, which RedrawControlInterrupt
                // ties to the interrupt radio button.
                if (this.txtInterruptPointerInterval.Enabled)
                {
                    if (!this.txtInterruptPointerInterval.TextBoxValidating(
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR))
                    {
                        this.txtInterruptPointerInterval.RollbackText();
                        this.txtInterruptPointerInterval.Focus();
                        return false;
                    }

                    // CheckMultiCPUIntervalTime applies the range 1–50, which is narrower than the
                    // designer's Min/Max of 1–99 on the box.
                    if (!this.CheckMultiCPUIntervalTime())
                    {
                        this.txtInterruptPointerInterval.RollbackText();
                        this.txtInterruptPointerInterval.Focus();
                        return false;
                    }
                }
            }
            else if (this.rdoLoggingIntervalTypeDetail.BoolValue)
            {
                // Entered when either the device or the label checkbox is enabled and ticked.
                // SetSettingDataToScreen makes only one of them visible, according to the target
                // type.
                if ((chkDetailDevice.Enabled && chkDetailDevice.BoolValue) ||
                   (chkDetailLabel.Enabled && chkDetailLabel.BoolValue))
                {
                    // Device-mode block: validated only while the device box is shown and enabled,
                    // which RedrawControlDetailDevice ties to the device checkbox.
                    if (this.txtDetailDeviceName.Visible && this.txtDetailDeviceName.Enabled)
                    {
                        string deviceName = this.txtDetailDeviceName.Text;
                        if (!this.txtDetailDeviceName.TextBoxValidating(
                                string.Empty, GuiIconIdType.ERROR, 
                                string.Empty, GuiIconIdType.ERROR, 
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.ERROR))
                        {
                            // 入力ルール違反メッセージは入力直後に出ていいる
                            this.txtDetailDeviceName.Text = deviceName;
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }

                        // 入力された値をデバイス大文字に変更
                        this.txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(this.txtDetailDeviceName.StringValue);

                        // The device is first looked up as a one-point range in its natural width:
                        // bit for bit devices, word for everything else. A null end from
                        // GetDeviceEnd means the device cannot be addressed, and the name error is
                        // shown.
                        DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                        DataType dataType = DataType.Word;
                        if (deviceType == DeviceType.Bit)
                        {
                            dataType = DataType.Bit;
                        }

                        if (DataManager.GetDeviceEnd(txtDetailDeviceName.StringValue, dataType, 1) == null)
                        {
                            MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }

                        // Second lookup in the width chosen in the data-type combo. A device that
                        // exists but cannot be read in that width gets the separate device-type
                        // message.
                        DataType detailTargetDataType = (DataType)this.cmbDetailDeviceDataType.IntValue;

                        if (DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, detailTargetDataType, 1) == null)
                        {
                            MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameDeviceTypeError,
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }

                        // RCPU: プログラムファイル名チェックを追加 要件ID：4153
                        if (!CheckProgramFileName(this.txtDetailDeviceName.Text))
                        {
                            // CheckProgramFileName failed: the program file named in the device
                            // conflicts with the local devices already used by this setting's
                            // device list or trigger.
                            MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }
                    }
                    // Label-mode block. Without a connected project the label cannot be resolved,
                    // so CheckRequired returns true at once. That also skips the condition, step
                    // and checkbox checks that follow.
                    if (this.txtDetailLabelName.Visible && this.txtDetailLabelName.Enabled)
                    {
                        if (!DataManager.GetInstance().GXW3ProjectConnected)
                        {
                            return true;
                        }

                        string labelName = this.txtDetailLabelName.Text;
                        
                        if (!this.txtDetailLabelName.TextBoxValidating(
                                string.Empty, GuiIconIdType.NONE, 
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.ERROR,
                                string.Empty, GuiIconIdType.NONE,
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.ERROR
                                ))
                        {
                            this.txtDetailLabelName.Text = labelName;
                            this.txtDetailLabelName.Focus();
                            return false;
                        }

                        // A label of the form "block/name" must name a program block that this
                        // setting can use. CheckProgramBlockName checks only the part before the
                        // first '/'.
                        if (!CheckProgramBlockName(this.txtDetailLabelName.Text))
                        {
                            MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtDetailLabelName.Text = labelName;
                            this.txtDetailLabelName.Focus();
                            return false;
                        }

                        // The label must still be consistent with the compiled data for the data
                        // type shown in the combo. This is the same check EnterPage runs on the
                        // stored label.
                        if (!DataManager.CheckConsistencyLabel(
                                DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex],
                                this.txtDetailLabelName.Text, 
                                (DataType)this.cmbDetailDeviceDataType.IntValue,
                                DeviceCheckMode.CompiledDataToLabel))
                        {
                            MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                            Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtDetailLabelName.Text = labelName;
                            this.txtDetailLabelName.Focus();
                            return false;
                        }
                    }
                    // The condition value is checked only while its box is enabled. The redraw
                    // methods disable it for bit devices and for the 'changing' condition, where
                    // no comparison value is used.
                    if (this.txtDetailDeviceCondition.Enabled)
                    {
                        if (!this.txtDetailDeviceCondition.TextBoxValidating(
                            string.Empty, GuiIconIdType.ERROR,
                            string.Empty, GuiIconIdType.ERROR,
                            string.Empty, GuiIconIdType.ERROR))
                        {
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }

                        // CheckDeviceCondition parses the text in the selected radix and
                        // range-checks it for the data type. On failure it shows its own message
                        // and restores the backups before the rollback here.
                        if (!this.CheckDeviceCondition())
                        {
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }
                    }
                }

                // Step-number block. It is checked independently of the device block, so both can
                // fail in turn when both checkboxes are on.
                if (this.chkDetailStepNo.Enabled && this.chkDetailStepNo.BoolValue)
                {
                    if (this.txtDetailStepProgramName.Enabled)
                    {
                        string programName = this.txtDetailStepProgramName.Text;
                        if (!this.txtDetailStepProgramName.TextBoxValidating(
                                string.Empty, GuiIconIdType.ERROR,
                                Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalProgramNameError_RCPU, GuiIconIdType.ERROR,
                                string.Empty, GuiIconIdType.ERROR))
                        {
                            // 入力ルール違反メッセージは入力直後に出ていいる
                            this.txtDetailStepProgramName.Focus();
                            return false;
                        }
                    }

                    // The step number is limited by the box itself to 0–1228799, the Min and Max
                    // set in the designer.
                    if (this.txtDetailStepNoValue.Enabled)
                    {
                        string StepNo = this.txtDetailStepNoValue.Text;
                        if (!this.txtDetailStepNoValue.TextBoxValidating(
                            string.Empty, GuiIconIdType.ERROR, 
                            string.Empty, GuiIconIdType.ERROR, 
                            string.Empty, GuiIconIdType.ERROR))
                        {
                            this.txtDetailStepNoValue.RollbackText();
                            this.txtDetailStepNoValue.Focus();
                            return false;
                        }
                    }
                }

                // The step checkbox is enabled but off, and the visible device or label checkbox
                // is enabled but off as well. No detailed trigger is selected, so the page refuses
                // to leave with the corresponding message.
                if ((this.chkDetailStepNo.Enabled) && (!this.chkDetailStepNo.BoolValue))
                {
                    if ((this.chkDetailDevice.Visible && this.chkDetailDevice.Enabled && !this.chkDetailDevice.BoolValue) || (this.chkDetailLabel.Visible && this.chkDetailLabel.Enabled && !this.chkDetailLabel.BoolValue))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingIntervalControlErrMsg1_RCPU, Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// <para>処理概要 : 画面上にある項目を再描画する</para>
        /// </summary>
        /// <param name="sender">イベント発生元を表すオブジェクト</param>
        private void RedrawControls(object sender)
        {
            // Each section's redraw receives whether its radio button is checked. Disabling a
            // section also resets out-of-range values to defaults, so every radio change passes
            // through all four redraws.
            this.RedrawControlAlways(this.rdoLoggingIntervalTypeAlways.Checked);
            this.RedrawControlTime(this.rdoLoggingIntervalTypeTime.Checked);
            this.RedrawControlInterrupt(this.rdoLoggingIntervalTypeInterrupt.Checked);
            this.RedrawControlDetail(this.rdoLoggingIntervalTypeDetail.Checked);

            // The data-type follow-up runs only on initial load (sender null) or when the
            // data-type combo itself changed, because it re-validates the condition value in the
            // new width and may show a message.
            if (sender == null || sender == cmbDetailDeviceDataType)
            {
                this.RedrawDetailDeviceDataType();
            }
        }

        #endregion

        #region GUI Event
        #region 常時を選択
        /// <summary>
        /// Each mode radio button raises CheckedChanged both when it is checked and when it is
        /// unchecked, so each mode change runs the full redraw twice. Both runs are harmless,
        /// because the redraw is driven by the current Checked states only.
        /// </summary>
        private void rdoLoggingIntervalTypeAlways_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            // During EnterPage the selection comes from stored data, so it is not treated as a
            // user edit.
            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }
        #endregion

        #region 指定時間を選択
        /// <summary>
        /// The time radio button additionally takes focus when it becomes checked; the other
        /// handlers only redraw and mark the change.
        /// </summary>
        private void rdoLoggingIntervalTypeTime_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            if (this.rdoLoggingIntervalTypeTime.Checked)
            {
                this.rdoLoggingIntervalTypeTime.Focus();
            }

            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }
        #endregion

        #region 詳細を選択
        private void rdoLoggingIntervalTypeDetail_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }
        #endregion
        #region マルチCPU間通信を選択
        private void rdoLoggingIntervalTypeInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }
        #endregion

        #endregion

        #region Redraw Control

        /// <summary>
        /// <para>処理概要 : 常時を選択の要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlAlways(bool isEnabled)
        {
            // The always mode has no inputs of its own; its radio button is only focused when
            // selected.
            if (isEnabled)
            {
                this.rdoLoggingIntervalTypeAlways.Focus();
            }
        }

        /// <summary>
        /// <para>処理概要 : 指定時間を選択の要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の有効・無効状態を変更するかどうか</param>
        private void RedrawControlTime(bool isEnabled)
        {
            // When the time mode is left, an out-of-range value is reset to 1, so the disabled box
            // never holds something the range checks would reject. For example, 40000 with the
            // millisecond unit becomes 1, while 40000 with the second unit stays because it is
            // within 1–86400.
            if (!isEnabled)
            {
                int val = this.txtLoggingIntervalTypeTime.IntValue;

                if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    // ミリ秒
                    if (val < 1 || val > 32767)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                else
                {
                    // 秒
                    if (val < 1 || val > 86400)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
            }
            // The value box, the unit combo and the end-timing checkbox are enabled together with
            // the time mode.
            this.txtLoggingIntervalTypeTime.Enabled = isEnabled;
            this.cmbLoggingIntervalTypeTime.Enabled = isEnabled;
            this.chkLoggingIntervalTypeTimeEnd.Enabled = isEnabled;
        }

        /// <summary>
        /// <para>処理概要 : マルチCPU間通信を選択の要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlInterrupt(bool isEnabled)
        {
            // The same normalization applies to the interrupt interval. A value outside 1–50, such
            // as 0 or 60, becomes 1 when the interrupt mode is deselected.
            if (!isEnabled)
            {
                int IMultiCPUIntervalValue = this.txtInterruptPointerInterval.IntValue;

                if (IMultiCPUIntervalValue < 1 || IMultiCPUIntervalValue > 50)
                {
                    // 範囲外の場合は1を設定する
                    this.txtInterruptPointerInterval.IntValue = 1;
                }
            }
            // The pointer label is toggled along with the inputs, so the whole pointer row greys
            // out together.
            this.lblInterruptPointer.Enabled = isEnabled;
            this.cmbInterruptPointer.Enabled = isEnabled;
            this.txtInterruptPointerInterval.Enabled = isEnabled;
        }

        /// <summary>
        /// <para>処理概要 : 詳細の要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlDetail(bool isEnabled)
        {
            // Nothing is redrawn when this setting slot is null.
            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (data == null)
            {
                return;
            }

            // The step checkbox follows the detailed radio button. While it is enabled, the step
            // inputs follow the checkbox state instead; this is computed after the switch.
            this.chkDetailStepNo.Enabled = isEnabled;

            switch (data.LoggingTypeData.LoggingTargetType)
            {
                // In device mode, the sub-controls get the checkbox state while the checkbox is
                // enabled, and false otherwise, so the net effect is "detailed selected and device
                // ticked". For example, detailed selected with the device box unticked calls
                // RedrawControlDetailDevice(false).
                case LoggingTargetType.DeviceInput:
                    // デバイスを入力
                    chkDetailDevice.Enabled = isEnabled;
                    bool _tempDevice = isEnabled;
                    if (chkDetailDevice.Enabled)
                    {
                        _tempDevice = chkDetailDevice.BoolValue;
                    }
                    RedrawControlDetailDevice(_tempDevice);

                    break;
                // Label mode follows the same rule with the label checkbox and
                // RedrawControlDetailLabel.
                case LoggingTargetType.LebleInput:
                    // ラベルを入力
                    chkDetailLabel.Enabled = isEnabled;
                    bool _tempLabel = isEnabled;
                    if (chkDetailLabel.Enabled)
                    {
                        _tempLabel = chkDetailLabel.BoolValue;
                    }
                    RedrawControlDetailLabel(_tempLabel);
                    break;
            }

            bool temp = isEnabled;
            if (chkDetailStepNo.Enabled)
            {
                temp = chkDetailStepNo.BoolValue;
            }
            this.RedrawControlDetailStepNo(temp);
        }

        /// <summary>
        /// <para>処理概要 : 詳細のデバイスの入力要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlDetailDevice(bool isEnabled)
        {
            // Disabling first cleans up the condition value. The text is upper-cased. If the box's
            // own validation passes, a decimal value that does not parse or is out of range for
            // the data type (CheckValue returns true), or a hex value that Convert rejects,
            // becomes "0". An empty box also becomes "0".
            if (!isEnabled)
            {
                if (this.txtDetailDeviceCondition.StringValue != string.Empty)
                {
                    // デバイス文字を変換して確認
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                    long condition = 0;
                    if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                    {
                        // 各基数に応じて範囲チェック
                        if ((this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal))
                        {
                            // When TryParse fails, condition stays 0, so the CheckValue call after
                            // it finds 0 in range and the text stays "0".
                            if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out condition))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                        else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hexadecimal)
                        {
                            try
                            {
                                // Hex text is parsed in the width of the data type. Convert throws
                                // on an invalid digit or a value too large for that width, for
                                // example "1FFFF" for a word, and the catch turns that into "0".
                                condition = GetHexValue(this.txtDetailDeviceCondition.StringValue,
                                    (DataType)this.cmbDetailDeviceDataType.IntValue);

                                if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                {
                                    this.txtDetailDeviceCondition.StringValue = "0";
                                }
                            }
                            catch
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    this.txtDetailDeviceCondition.StringValue = "0";
                }

                // An invalid device name is cleared and the validity flag dropped, so the
                // data-type, condition and radix controls below are disabled. A valid name is only
                // upper-cased with DataManager.ToUpperDevice.
                if (!IsValidDeviceName(this.txtDetailDeviceName.StringValue))
                {
                    this.txtDetailDeviceName.StringValue = "";
                    isValidDeviceName = false;
                }
                else
                {
                    this.txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(this.txtDetailDeviceName.StringValue);
                }
            }
            this.txtDetailDeviceName.Enabled = isEnabled;

            // The controls other than the name box are enabled only for a device that passed
            // validation; otherwise the else branch at the end disables all four.
            if (this.isValidDeviceName)
            {
                this.cmbDetailDeviceDataType.Enabled = isEnabled;
                this.cmbDetailDeviceCondition.Enabled = isEnabled;

                DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);

                // 選択対象の初期化
                if (devBk != this.txtDetailDeviceName.StringValue)
                {
                    devBk = this.txtDetailDeviceName.StringValue;

                    SortedList<int, string> dataMap = DataManager.GetDataTypeMap(this.txtDetailDeviceName.StringValue);
                    dataMap.Remove((int)DataType.WordUnsigned);
                    dataMap.Remove((int)DataType.WordString);
                    dataMap.Remove((int)DataType.DWordUnsigned);
                    dataMap.Remove((int)DataType.DWordFloat);
                    dataMap.Remove((int)DataType.DWordString);
                    this.cmbDetailDeviceDataType.DataMap = dataMap;

                    // The remembered type is read before the backup is updated from the current
                    // selection. The new list then prefers the remembered type and otherwise falls
                    // back to its first key, which is the lowest value because SortedList keeps
                    // keys in order. An empty list leaves the selection untouched.
                    int dataTypeTemp = DetailWordDataTypeBackup;
                    if ((this.cmbDetailDeviceDataType.IntValue != 0) && (this.cmbDetailDeviceDataType.IntValue != 1))
                    {
                        DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
                    }

                    if (dataMap.ContainsKey(dataTypeTemp))
                    {
                        this.cmbDetailDeviceDataType.IntValue = dataTypeTemp;
                    }
                    else if (dataMap.Keys.Count > 0)
                    {
                        this.cmbDetailDeviceDataType.IntValue = dataMap.Keys[0];
                    }
                }

                // Only word and double-word devices take a numeric comparison value. For bit
                // devices and other kinds, radix and value stay disabled.
                if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
                {
                    // With the 'changing' condition no comparison value is used, so the value is
                    // cleaned up as above and radix and value are disabled even while the section
                    // is enabled.
                    bool isEnable_CondChanging = (isEnabled) && (this.cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing);
                    if (isEnable_CondChanging == true)
                    {
                        if (this.txtDetailDeviceCondition.StringValue != string.Empty)
                        {
                            // デバイス文字を変換して確認
                            this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                            long condition = 0;
                            if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                            {
                                // 各基数に応じて範囲チェック
                                if ((this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal))
                                {
                                    if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out condition))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }

                                    if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }
                                }
                                else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hexadecimal)
                                {
                                    try
                                    {
                                        condition = GetHexValue(this.txtDetailDeviceCondition.StringValue,
                                            (DataType)this.cmbDetailDeviceDataType.IntValue);

                                        if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                        {
                                            this.txtDetailDeviceCondition.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.txtDetailDeviceCondition.StringValue = "0";
                        }
                        this.cmbDetailDeviceRadix.Enabled = false;
                        this.txtDetailDeviceCondition.Enabled = false;
                    }
                    else
                    {
                        // For a comparison condition, radix and value follow the section.
                        this.cmbDetailDeviceRadix.Enabled = isEnabled;
                        this.txtDetailDeviceCondition.Enabled = isEnabled;

                        // An emptied value box is filled with "0". While the section is enabled,
                        // its MaxLength follows GetLength; for example, 4 characters for hex word
                        // and 11 for decimal double-word.
                        if (this.txtDetailDeviceCondition.StringValue == string.Empty)
                        {
                            this.txtDetailDeviceCondition.StringValue = "0";
                        }

                        if (isEnabled)
                        {
                            this.txtDetailDeviceCondition.MaxLength = GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    this.cmbDetailDeviceRadix.Enabled = false;
                    this.txtDetailDeviceCondition.Enabled = false;
                }
            }
            else
            {
                // Invalid name: all dependent controls are disabled, regardless of the checkbox.
                this.cmbDetailDeviceDataType.Enabled = false;
                this.cmbDetailDeviceCondition.Enabled = false;
                this.cmbDetailDeviceRadix.Enabled = false;
                this.txtDetailDeviceCondition.Enabled = false;
            }
        }

        /// <summary>
        /// <para>処理概要 : 詳細のラベルの入力要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlDetailLabel(bool isEnabled)
        {
            // Without a connected project a label cannot be resolved to a device, so this branch
            // only switches enablement and returns. The data-type combo stays disabled with its
            // first entry selected, and the condition controls open only once a label name has
            // been typed.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                if (isEnabled)
                {
                    this.txtDetailLabelName.Enabled = true;
                    this.cmbDetailDeviceDataType.IsEscape = false;
                    cmbDetailDeviceDataType.Enabled = false;
                    if (cmbDetailDeviceDataType.Items.Count > 0)
                    {
                        this.cmbDetailDeviceDataType.SelectedIndex = 0;
                    }

                    if (!string.IsNullOrEmpty(this.txtDetailLabelName.Text))
                    {
                        this.cmbDetailDeviceCondition.Enabled = true;
                        // Here the device kind comes from the selected data-type entry, not from
                        // the label. Word and double-word types enable radix and value unless the
                        // 'changing' condition is chosen.
                        DeviceType deviceType = DataManager.GetDeviceTypeFromDataType((DataType)this.cmbDetailDeviceDataType.IntValue);
                        if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
                        {
                            if (this.cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                            {
                                this.cmbDetailDeviceRadix.Enabled = false;
                                this.txtDetailDeviceCondition.Enabled = false;
                            }
                            else
                            {
                                this.cmbDetailDeviceRadix.Enabled = true;
                                this.txtDetailDeviceCondition.Enabled = true;
                            }
                        }
                        else
                        {
                            this.cmbDetailDeviceRadix.Enabled = false;
                            this.txtDetailDeviceCondition.Enabled = false;
                        }
                    }
                    else
                    {
                        this.cmbDetailDeviceCondition.Enabled = false;
                        this.cmbDetailDeviceRadix.Enabled = false;
                        this.txtDetailDeviceCondition.Enabled = false;
                    }
                }
                else
                {
                    this.txtDetailLabelName.Enabled = false;
                    this.cmbDetailDeviceDataType.IsEscape = true;
                    cmbDetailDeviceDataType.Enabled = false;
                    this.cmbDetailDeviceCondition.Enabled = false;
                    this.cmbDetailDeviceRadix.Enabled = false;
                    this.txtDetailDeviceCondition.Enabled = false;
                }
                return;
            }

            // With a project connected, disabling cleans up the condition value the same way as
            // RedrawControlDetailDevice. IsValidLabelName then decides whether the label is kept
            // or cleared; clearing also drops the validity flag.
            if (!isEnabled)
            {
                this.cmbDetailDeviceDataType.IsEscape = true;

                if (this.txtDetailDeviceCondition.StringValue != string.Empty)
                {
                    // デバイス文字を変換して確認
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                    if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                    {
                        // 各基数に応じて範囲チェック
                        if ((this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal))
                        {
                            long condition = 0;
                            if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out condition))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                        else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hexadecimal)
                        {
                            try
                            {
                                long condition = 0;
                                condition = GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue);

                                if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                {
                                    this.txtDetailDeviceCondition.StringValue = "0";
                                }
                            }
                            catch
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    this.txtDetailDeviceCondition.StringValue = "0";
                }

                if (!IsValidLabelName(this.txtDetailLabelName.StringValue))
                {
                    this.txtDetailLabelName.StringValue = "";
                    isValidDeviceName = false;
                }
                else
                {
                    this.txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(this.txtDetailDeviceName.StringValue);
                }
            }
            else
            {
                this.cmbDetailDeviceDataType.IsEscape = false;
            }

            // The label box follows the checkbox; the dependent controls below also need a valid
            // label.
            this.txtDetailLabelName.Enabled = isEnabled;

            if (this.isValidDeviceName)
            {
                this.cmbDetailDeviceCondition.Enabled = isEnabled;

                // 機能仕様
                string expressionDevice = String.Empty;
                DataType dataType = default(DataType);
                int arrayIndex = 0;
                // While EnterPage is loading, the device and data type come from the stored
                // setting. Afterwards they are resolved again from the label text through
                // DataManager.GetLabelInfo, so that a retyped label updates them.
                if (this._isNowRefreshing)
                {
                    LoggingIntervalData loggingIntervalData = DataManager.GetInstance().
                        SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData;

                    expressionDevice = loggingIntervalData.StrExpressionDevice;
                    dataType = loggingIntervalData.DataType;
                }
                else
                {
                    DataManager.GetInstance().GetLabelInfo(
                        this.txtDetailLabelName.StringValue,
                        ref expressionDevice,
                        ref dataType,
                        ref arrayIndex);
                }
                DeviceType deviceType = DataManager.GetDeviceTypeFromDataType(dataType);

                // The resolved device is placed in the hidden device box.
                // SetSettingDataToDataManager saves label mode's StrExpressionDevice from that
                // box's Text.
                this.txtDetailDeviceName.Text = expressionDevice;

                // If the label's data type is not in the combo's list, the list is replaced by a
                // single entry for that type. A type other than bit, word, double-word, int and
                // dint leaves the new list empty.
                if (!this.cmbDetailDeviceDataType.IsDataMapContainsKey((sbyte)dataType))
                {
                    // 許可なしのデータタイプの場合は使用可能なデータタイプを作成し直す
                    SortedList<int, string> dataMap = new SortedList<int, string>();

                    switch (dataType)
                    {
                        case DataType.Bit:
                            dataMap.Add((int)DataType.Bit, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeBitText);
                            break;
                        case DataType.Word:
                            dataMap.Add((int)DataType.Word, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeWordText);
                            break;
                        case DataType.DWord:
                            dataMap.Add((int)DataType.DWord, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeDWordText);
                            break;
                        case DataType.Integer:
                            dataMap.Add((int)DataType.Integer, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeIntText);
                            break;
                        case DataType.DInteger:
                            dataMap.Add((int)DataType.DInteger, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeDIntText);
                            break;
                    }

                    this.cmbDetailDeviceDataType.DataMap = dataMap;
                }
                this.cmbDetailDeviceDataType.IntValue = (sbyte)dataType;

                // From here on, the rules for radix and value match RedrawControlDetailDevice,
                // with the device kind derived from the label's data type.
                if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
                {
                    bool isEnable_CondChanging = (isEnabled) && (this.cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing);
                    if (isEnable_CondChanging == true)
                    {
                        if (this.txtDetailDeviceCondition.StringValue != string.Empty)
                        {
                            // デバイス文字を変換して確認
                            this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                            if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                            {
                                // 各基数に応じて範囲チェック
                                if ((this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal))
                                {
                                    long condition = 0;
                                    if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out condition))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }

                                    if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }
                                }
                                else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hexadecimal)
                                {
                                    try
                                    {
                                        long condition = 0;
                                        condition = GetHexValue(this.txtDetailDeviceCondition.StringValue,
                                            (DataType)this.cmbDetailDeviceDataType.IntValue);

                                        if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                        {
                                            this.txtDetailDeviceCondition.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.txtDetailDeviceCondition.StringValue = "0";
                        }
                        this.cmbDetailDeviceRadix.Enabled = false;
                        this.txtDetailDeviceCondition.Enabled = false;
                    }
                    else
                    {
                        this.cmbDetailDeviceRadix.Enabled = isEnabled;
                        this.txtDetailDeviceCondition.Enabled = isEnabled;

                        if (this.txtDetailDeviceCondition.StringValue == string.Empty)
                        {
                            this.txtDetailDeviceCondition.StringValue = "0";
                        }

                        if (isEnabled)
                        {
                            this.txtDetailDeviceCondition.MaxLength = GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    this.cmbDetailDeviceRadix.Enabled = false;
                    this.txtDetailDeviceCondition.Enabled = false;
                }
            }
            else
            {
                // For an invalid label the data-type selection is also cleared (index -1), besides
                // disabling the condition controls.
                this.cmbDetailDeviceDataType.Enabled = false;
                this.cmbDetailDeviceDataType.SelectedIndex = -1;
                this.cmbDetailDeviceCondition.Enabled = false;
                this.cmbDetailDeviceRadix.Enabled = false;
                this.txtDetailDeviceCondition.Enabled = false;
            }
        }

        /// <summary>
        /// <para>処理概要 : 詳細のステップ番号の要素を描画する</para>
        /// </summary>
        /// <param name="isEnabled">画面の表示状態を変更するかどうか</param>
        private void RedrawControlDetailStepNo(bool isEnabled)
        {
            // Before the step inputs are disabled, their values are cleaned up. A program name
            // that fails the box's validation or SettingFileBinOut.ChkReservWord is cleared, and a
            // step number that fails validation becomes "0". Values are touched only while their
            // box is still enabled.
            if (!isEnabled)
            {
                if (this.txtDetailStepProgramName.Enabled)
                {
                    if (this.txtDetailStepProgramName.TextBoxValidating() != 0)
                    {
                        this.txtDetailStepProgramName.StringValue = "";
                    }
                    else if (!SettingFileBinOut.ChkReservWord(this.txtDetailStepProgramName.StringValue))
                    {
                        this.txtDetailStepProgramName.StringValue = "";
                    }
                }

                if (this.txtDetailStepNoValue.Enabled)
                {
                    if (this.txtDetailStepNoValue.TextBoxValidating() != 0)
                    {
                        this.txtDetailStepNoValue.StringValue = "0";
                    }
                }
            }
            // The program name, step number and start condition are enabled and disabled together.
            this.txtDetailStepProgramName.Enabled = isEnabled;
            this.txtDetailStepNoValue.Enabled = isEnabled;
            this.cmbDetailStepStartCondition.Enabled = isEnabled;
        }

        #endregion

        #region 詳細デバイス / ラベルのデバイスを入力チェックボックス1
        /// <summary>
        /// The sender test ignores the event when the handler is attached to another control. The
        /// device section then follows the checkbox directly, without the radio-button logic of
        /// RedrawControlDetail.
        /// </summary>
        private void chkDetailDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.chkDetailDevice)
            {
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);

                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }
        #endregion

        #region 詳細のステップ番号を入力チェックボックス
        /// <summary>
        /// Same pattern for the step-number checkbox and its three inputs.
        /// </summary>
        private void chkDetailStepNo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.chkDetailStepNo)
            {
                this.RedrawControlDetailStepNo(this.chkDetailStepNo.BoolValue);

                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }
        #endregion

        #region プログラム名入力チェック
        /// <summary>
        /// Validation of the program-name box as focus leaves it. _bleavePage starts true and ends
        /// up holding the validation result. Setting e.Cancel keeps focus in the box when the name
        /// fails.
        /// </summary>
        private void txtDetailStepProgramName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._bleavePage = true;

            // If focus went to a mode radio button or the step checkbox, the check is skipped
            // unless Shift and Tab are both held down, which is a Shift+Tab move. The high bit
            // 0x8000 of GetKeyState is set while a key is down. With Shift but not Tab, or without
            // Shift, the handler returns.
            if ((this.ActiveControl == this.rdoLoggingIntervalTypeAlways) ||
                (this.ActiveControl == this.rdoLoggingIntervalTypeTime) ||
                (this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt) ||
                (this.ActiveControl == this.chkDetailStepNo))
            {
                if ((GetKeyState(0x10) & 0x8000) != 0)
                {
                    if ((GetKeyState(0x09) & 0x8000) == 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtDetailStepProgramName))
            {
                return;
            }

            // If the parent form is already switching, validation is skipped too.
            if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }

            // Shift+Tab case: the name is validated even though focus moved to one of the excluded
            // controls.
            if (((GetKeyState(0x10) & 0x8000) != 0) && 
                ((GetKeyState(0x09) & 0x8000) == 0x8000) &&
                sender == this.txtDetailStepProgramName)
            {
                this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating(
                    string.Empty, GuiIconIdType.ERROR, 
                    Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalProgramNameError_RCPU, GuiIconIdType.ERROR, 
                    string.Empty, GuiIconIdType.ERROR);
                if (!_bleavePage)
                {
                    e.Cancel = true;
                }
            }

            // For any other target the name is validated. When both branches apply to one event,
            // the same validation simply runs twice with the same result.
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeTime) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                (this.ActiveControl != this.chkDetailStepNo))
            {
                if (sender == this.txtDetailStepProgramName)
                {
                    this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating(
                        string.Empty, GuiIconIdType.ERROR, 
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalProgramNameError_RCPU, GuiIconIdType.ERROR, 
                        string.Empty, GuiIconIdType.ERROR);
                    if (!_bleavePage)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region メニュー[デバイス一括置換]がクリックされた時の処理

        /// <summary>
        /// <para>処理概要 : メニューの[デバイス一括置換]がクリックされた時の処理を行う</para>
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Pushes the screen values into DataManager before a bulk device replacement;
            // MenuRedraw reloads them afterwards. No checks and no Commit happen here, so
            // unchecked values can be written.
            this.SetSettingDataToDataManager();
        }

        /// <summary>
        /// <para>処理概要 : メニュー操作後に画面を再表示する</para>
        /// </summary>
        public override void MenuRedraw()
        {
            // Reloads the values only. Unlike EnterPage it does not raise the refresh flag, so the
            // change events fired by loading can set _isChanged.
            this.SetSettingDataToScreen();
        }

        /// <summary>
        /// <para>処理概要 : 表示状態で左画面操作を契機に更新された内容を、表示に反映を行う処理</para>
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // Copies this setting's interval data into the controls and rebuilds every combo list.
            // The order is: mode radio buttons, time value and unit, interrupt multiple and
            // pointer, then the device or label section chosen by target type, the condition list
            // for the device kind, radix, condition value, and the step fields. Loaded values also
            // seed the backup fields that the later range checks restore from.
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;


            #region 基本パラメータ Logging Interval
            LoggingIntervalData loggingInterval = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
            // 常時
            this.rdoLoggingIntervalTypeAlways.BoolValue = loggingInterval.BContinuous;
            // 指定時間
            this.rdoLoggingIntervalTypeTime.BoolValue = loggingInterval.BTimeDesignation;
            // マルチCPU間通信
            this.rdoLoggingIntervalTypeInterrupt.BoolValue = loggingInterval.BInterrupt;
            // 詳細
            this.rdoLoggingIntervalTypeDetail.BoolValue = loggingInterval.BDetailedSetting;

            //再収集通知16ms以上対応要件 時間単位の種類を追加
            SortedList<int, string> _loggingIntervalTimeUnitMap = new SortedList<int, string>();
            // The unit list is rebuilt on every load. Its keys are the TimeUnitType values 1
            // (second) and 2 (millisecond), which are what cmbLoggingIntervalTypeTime.IntValue
            // holds.
            _loggingIntervalTimeUnitMap.Add((int)TimeUnitType.Second, Elvivia.SW1DNN_LLUTL.Properties.Resources.TimeUnitTypeSecond);
            _loggingIntervalTimeUnitMap.Add((int)TimeUnitType.MilliSecond, Elvivia.SW1DNN_LLUTL.Properties.Resources.TimeUnitTypeMilliSecond);
            this.cmbLoggingIntervalTypeTime.DataMap = _loggingIntervalTimeUnitMap;

            // 指定時間
            if (loggingInterval.LoggingIntervalType == LoggingIntervalType.ms)
            {
                // For the ms type the stored millisecond value is shown, otherwise the second
                // value. SetSettingDataToDataManager stores both, for example 5 s is saved as
                // ISecond 5 and IMilliSecond 5000.
                this.txtLoggingIntervalTypeTime.IntValue = loggingInterval.IMilliSecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.MilliSecond;
            }
            else
            {
                this.txtLoggingIntervalTypeTime.IntValue = loggingInterval.ISecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.Second;
            }
            //バックアップ保存
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;

            this.chkLoggingIntervalTypeTimeEnd.BoolValue = loggingInterval.BLoggingCollectionEndtiming;

            // マルチCPU間通信
            this.txtInterruptPointerInterval.IntValue = loggingInterval.IInterruptMultiple;
            // Seeds the restore value for CheckMultiCPUIntervalTime.
            this.IInterruptBackup = this.txtInterruptPointerInterval.IntValue;

            // CBコンボボックスを空きアイテムを選択可能とする
            cmbInterruptPointer.Items.Clear();
            // リストボックスのインデックスと、格納してある値とは紐づいている

            //再収集通知16ms以上対応要件 
            SortedList<int, string> _loggingIntervalInterruptPointerMap = new SortedList<int, string>();
            // Five pointer entries are offered. The combo's IntValue holds these enum values, not
            // list positions.
            _loggingIntervalInterruptPointerMap.Add((int)InterruptPointer.SP_UNIT_CPU_PROGRAM, Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalInterruptItem1);
            _loggingIntervalInterruptPointerMap.Add((int)InterruptPointer.SP_UNIT_CPU_PROGRAM_MULTI8_CPU2, Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalInterruptItem2);
            _loggingIntervalInterruptPointerMap.Add((int)InterruptPointer.SP_UNIT_CPU_PROGRAM_MULTI8_CPU3, Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalInterruptItem3);
            _loggingIntervalInterruptPointerMap.Add((int)InterruptPointer.SP_UNIT_CPU_PROGRAM_MULTI8_CPU4, Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalInterruptItem4);
            _loggingIntervalInterruptPointerMap.Add((int)InterruptPointer.SP_UNIT_CPU_PROGRAM_SYSTEM_A, Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalInterruptItem7);
            this.cmbInterruptPointer.DataMap = _loggingIntervalInterruptPointerMap;

            // 空きアイテムが選択されていた場合インデックスを「指定なし(28)」とする。これは１発目だけ
            if (Enum.IsDefined(typeof(InterruptPointer), (InterruptPointer)loggingInterval.IInterruptPointerNo))
            {
                // The stored number is used as is only when Enum.IsDefined accepts it as an
                // InterruptPointer value; otherwise the else branch falls back to
                // SP_UNIT_CPU_PROGRAM.
                this.cmbInterruptPointer.IntValue = loggingInterval.IInterruptPointerNo;
            }
            else
            {
                //再収集通知16ms以上対応要件
                this.cmbInterruptPointer.IntValue = (int)InterruptPointer.SP_UNIT_CPU_PROGRAM;   //該当する項目が無い場合「指定なし（28）」を表示
            }
            #endregion

            #region 基本パラメータ 詳細
            LoggingTypeData loggingType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;

            // deviceType stays None for other target types, which leaves the condition list below
            // empty.
            DeviceType deviceType = DeviceType.None;
            switch (loggingType.LoggingTargetType)
            {
                case LoggingTargetType.DeviceInput:
                    // Device mode: the device checkbox carries BLoggingCollectionDevice. The label
                    // side is hidden and emptied, and the stored device is validated once here to
                    // seed isValidDeviceName.
                    this.chkDetailDevice.BoolValue = loggingInterval.BLoggingCollectionDevice;
                    this.chkDetailLabel.BoolValue = false;

                    this.lblLoggingIntervalTypeDetail.Visible = true;
                    this.chkDetailDevice.Visible = true;
                    this.lblDetailDeviceName.Visible = true;
                    this.txtDetailDeviceName.Visible = true;

                    this.lblLoggingIntervalTypeLabelDetail.Visible = false;
                    this.chkDetailLabel.Visible = false;
                    this.lblDetailLabelName.Visible = false;
                    this.txtDetailLabelName.Visible = false;
                    this.txtDetailLabelName.Text = string.Empty;
                    this.txtDetailLabelName.StringValue = string.Empty;

                    this.txtDetailDeviceName.Text = string.Empty;
                    this.txtDetailDeviceName.StringValue = loggingInterval.StrExpressionDevice;
                    this.cmbDetailDeviceDataType.IntValue = (sbyte)loggingInterval.DataType;
                    this.isValidDeviceName = IsValidDeviceName(this.txtDetailDeviceName.StringValue);
                    if (isValidDeviceName)
                    {
                        this.DeviceNameBackup = this.txtDetailDeviceName.StringValue;
                    }
                    
                    // The device kind of the stored device selects the condition list below.
                    deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    break;
                case LoggingTargetType.LebleInput:
                    // Label mode: the label checkbox carries the same BLoggingCollectionDevice
                    // flag, and the device side is hidden.
                    this.chkDetailLabel.BoolValue = loggingInterval.BLoggingCollectionDevice;
                    this.chkDetailDevice.BoolValue = false;

                    this.lblLoggingIntervalTypeDetail.Visible = false;
                    this.lblDetailDeviceName.Visible = false;
                    this.txtDetailDeviceName.Visible = false;
                    this.chkDetailDevice.Visible = false;

                    this.lblLoggingIntervalTypeLabelDetail.Visible = true;
                    this.lblDetailLabelName.Visible = true;
                    this.txtDetailLabelName.Visible = true;
                    this.chkDetailLabel.Visible = true;

                    this.txtDetailDeviceName.Text = string.Empty;
                    this.txtDetailDeviceName.StringValue = string.Empty;
                    this.txtDetailLabelName.Text = string.Empty;

                    this.txtDetailLabelName.StringValue = loggingInterval.StrLabelName;
                    // The device resolved for the label is kept in the hidden device box, from
                    // which SetSettingDataToDataManager writes it back as StrExpressionDevice.
                    this.txtDetailDeviceName.StringValue = loggingInterval.StrExpressionDevice;

                    // データタイプを最新のデータで取得する
                    SortedList<int, string> dataTypeMap = new SortedList<int, string>();

                    // The data-type list for a label holds only the stored type. A type other than
                    // the five listed gives an empty list.
                    switch (loggingInterval.DataType)
                    {
                        case DataType.Bit:
                            dataTypeMap.Add((int)DataType.Bit, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeBitText);
                            break;
                        case DataType.Word:
                            dataTypeMap.Add((int)DataType.Word, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeWordText);
                            break;
                        case DataType.DWord:
                            dataTypeMap.Add((int)DataType.DWord, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeDWordText);
                            break;
                        case DataType.Integer:
                            dataTypeMap.Add((int)DataType.Integer, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeIntText);
                            break;
                        case DataType.DInteger:
                            dataTypeMap.Add((int)DataType.DInteger, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataTypeDIntText);
                            break;
                    }

                    this.cmbDetailDeviceDataType.DataMap = dataTypeMap;
                    this.cmbDetailDeviceDataType.IntValue = (sbyte)loggingInterval.DataType;

                    // ラベルで指定している時は、データタイプの編集を不可とする
                    this.cmbDetailDeviceDataType.IsEscape = false;
                    this.cmbDetailDeviceDataType.Enabled = false;

                    // The label is validated once here to seed isValidDeviceName; without a
                    // connected project IsValidLabelName accepts any label.
                    this.isValidDeviceName = IsValidLabelName(this.txtDetailLabelName.StringValue);
                    if (this.isValidDeviceName)
                    {
                        this.DeviceNameBackup = this.txtDetailLabelName.StringValue;
                    }
                    // In label mode the device kind comes from the stored data type, since the
                    // label itself has no device prefix.
                    deviceType = DataManager.GetDeviceTypeFromDataType(loggingInterval.DataType);

                    break;
            }

            // The condition list depends on the device kind: two edge conditions for bit, seven
            // comparisons for word and double-word, and none otherwise.
            // ReSettingDetailDeviceCondition builds the same lists when the kind changes.
            SortedList<int, string> conditionMap = new SortedList<int, string>();

            if (deviceType == DeviceType.Bit)
            {
                conditionMap.Add((int)ConditionalExpression2.OffOn, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionOffOn);
                conditionMap.Add((int)ConditionalExpression2.OnOff, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionOnOff);
            }
            else if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
            {
                conditionMap.Add((int)ConditionalExpression2.Equal, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionEqual);
                conditionMap.Add((int)ConditionalExpression2.Changing, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionChanging);
                conditionMap.Add((int)ConditionalExpression2.NotEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionNotEqual);
                conditionMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                conditionMap.Add((int)ConditionalExpression2.GreaterThan, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionGreaterThan);
                conditionMap.Add((int)ConditionalExpression2.LessThenOrEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                conditionMap.Add((int)ConditionalExpression2.LessThen, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionLessThan);
            }
            this.cmbDetailDeviceCondition.DataMap = conditionMap;
            this.cmbDetailDeviceCondition.IntValue = (int)loggingInterval.ConditionalExpression2;

            SortedList<int, string> cardinalNumberMap = new SortedList<int, string>();
            cardinalNumberMap.Add((int)PointType.Decimal, Elvivia.SW1DNN_LLUTL.Properties.Resources.PointTypeDecText);
            cardinalNumberMap.Add((int)PointType.Hexadecimal, Elvivia.SW1DNN_LLUTL.Properties.Resources.PointTypeHexText);
            this.cmbDetailDeviceRadix.DataMap = cardinalNumberMap;
            this.cmbDetailDeviceRadix.IntValue = (int)loggingInterval.CardinalNumber;

            // MaxLength comes from GetLength for the loaded radix and type, for example 8 for hex
            // double-word or 6 for decimal word.
            this.txtDetailDeviceCondition.MaxLength = GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
            this.txtDetailDeviceCondition.StringValue = loggingInterval.StrConditionValue;
            // Radix and condition backups are seeded from the loaded values, so the first failed
            // check restores what was stored.
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;

            this.chkDetailStepNo.BoolValue = loggingInterval.BLoggingCollectionStep;
            this.txtDetailStepProgramName.StringValue = loggingInterval.StrProgram;
            this.txtDetailStepNoValue.IntValue = loggingInterval.IStepNumber;

            // The variable is reused for the step start-condition list, which has five entries.
            conditionMap = new SortedList<int, string>();
            conditionMap.Add((int)CollectionCondition.StepCollectionCondition_Always, Elvivia.SW1DNN_LLUTL.Properties.Resources.CollectionConditionAlwaysText);
            conditionMap.Add((int)CollectionCondition.StepCollectionCondition_On, Elvivia.SW1DNN_LLUTL.Properties.Resources.CollectionConditionOnText);
            conditionMap.Add((int)CollectionCondition.StepCollectionCondition_Off, Elvivia.SW1DNN_LLUTL.Properties.Resources.CollectionConditionOffText);
            conditionMap.Add((int)CollectionCondition.StepCollectionCondition_True, Elvivia.SW1DNN_LLUTL.Properties.Resources.CollectionConditionApprovalText);
            conditionMap.Add((int)CollectionCondition.StepCollectionCondition_False, Elvivia.SW1DNN_LLUTL.Properties.Resources.CollectionConditionNonApprovalText);
            this.cmbDetailStepStartCondition.DataMap = conditionMap;
            this.cmbDetailStepStartCondition.IntValue = (int)loggingInterval.ExecutionCondition;
            #endregion
        }

        /// <summary>
        /// <para>処理概要 : 右画面側に内容を反映</para>
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Reverse of SetSettingDataToScreen: writes every control value into the same
            // LoggingIntervalData without any validation. LeavePage runs CheckRequired before
            // calling it; MenuReplaceDevicePreProcess does not.
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;


            #region 基本パラメータ インターバル
            LoggingIntervalData loggingInterval = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
            // 常時
            loggingInterval.BContinuous = this.rdoLoggingIntervalTypeAlways.BoolValue;
            // 指定時間
            loggingInterval.BTimeDesignation = this.rdoLoggingIntervalTypeTime.BoolValue;
            // マルチCPU間通信
            loggingInterval.BInterrupt = this.rdoLoggingIntervalTypeInterrupt.BoolValue;
            // 詳細
            loggingInterval.BDetailedSetting = this.rdoLoggingIntervalTypeDetail.BoolValue;

            // 指定時間
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.Second)
            {
                // Both units are stored from the one box. Seconds give IMilliSecond = value ×
                // 1000, for example 30 → 30000. Milliseconds give ISecond = value / 1000 with
                // integer division, for example 1500 → 1 and 999 → 0.
                loggingInterval.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue * 1000;
                loggingInterval.ISecond = this.txtLoggingIntervalTypeTime.IntValue;
                loggingInterval.LoggingIntervalType = LoggingIntervalType.s;
            }
            else
            {
                loggingInterval.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue;
                loggingInterval.ISecond = this.txtLoggingIntervalTypeTime.IntValue / 1000;
                loggingInterval.LoggingIntervalType = LoggingIntervalType.ms;
            }

            loggingInterval.BLoggingCollectionEndtiming = this.chkLoggingIntervalTypeTimeEnd.BoolValue;

            // マルチCPU間通信
            loggingInterval.IInterruptMultiple = this.txtInterruptPointerInterval.IntValue;
            // The pointer combo's IntValue is an InterruptPointer value, matching the keys added
            // in SetSettingDataToScreen.
            loggingInterval.IInterruptPointerNo = this.cmbInterruptPointer.IntValue;
            #endregion

            #region 基本パラメータ 詳細
            LoggingTypeData loggingType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;

            switch (loggingType.LoggingTargetType)
            {
                // Device mode saves the device from StringValue. Label mode saves the label and
                // the resolved device taken from the hidden device box's Text.
                case LoggingTargetType.DeviceInput:
                    loggingInterval.BLoggingCollectionDevice = this.chkDetailDevice.BoolValue;
                    loggingInterval.StrExpressionDevice = this.txtDetailDeviceName.StringValue;
                    break;

                case LoggingTargetType.LebleInput:
                    loggingInterval.BLoggingCollectionDevice = this.chkDetailLabel.BoolValue;
                    loggingInterval.StrLabelName = this.txtDetailLabelName.StringValue;
                    loggingInterval.StrExpressionDevice = this.txtDetailDeviceName.Text;
                    break;
            }

            // Data type, condition, radix and value are saved whatever the mode or enablement, so
            // deselected sections keep their last values as cleaned up by the redraw methods.
            loggingInterval.DataType = (DataType)this.cmbDetailDeviceDataType.IntValue;
            loggingInterval.ConditionalExpression2 = (ConditionalExpression2)((sbyte)this.cmbDetailDeviceCondition.IntValue);
            loggingInterval.CardinalNumber = (PointType)((sbyte)this.cmbDetailDeviceRadix.IntValue);

            loggingInterval.StrConditionValue = this.txtDetailDeviceCondition.Text;

            // Step settings are likewise saved even when the step checkbox is off.
            loggingInterval.BLoggingCollectionStep = this.chkDetailStepNo.BoolValue;
            loggingInterval.StrProgram = this.txtDetailStepProgramName.StringValue;
            loggingInterval.IStepNumber = this.txtDetailStepNoValue.IntValue;
            loggingInterval.ExecutionCondition = (CollectionCondition)((sbyte)this.cmbDetailStepStartCondition.IntValue);
            #endregion
        }

        /// <summary>
        /// <para>処理概要 : 入力されたデバイス名が有効か判定する</para>
        /// </summary>
        /// <param name="deviceName">入力されたデバイス名/</param>
        /// <returns>true:有効な文字列 / false:無効な文字列</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // An empty or null name is invalid. A name is valid when DataManager.CheckDevice
            // reports no error and the upper-cased name gives a non-null GetDeviceEnd for one
            // point in its natural width: bit for bit devices, word otherwise.
            bool isValidDevice = false;

            if (!String.IsNullOrEmpty(deviceName))
            {
                isValidDevice = !DataManager.CheckDevice(deviceName, DeviceCheckMode.CompiledDataToLabel).IsError;
            }

            // ビット・ワードのチェックを行う
            if (isValidDevice)
            {
                #region 大文字の変換

                // RCPU対応 同じ文字でも解析表示変換後 'y' -> 'Y'表示するため表示前に大文字データを保証する
                string _devName = deviceName.ToUpper();

                #endregion

                DeviceType deviceType = DataManager.GetDeviceType(_devName);
                DataType dataType = DataType.Word;
                if (deviceType == DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }

                isValidDevice = (DataManager.GetDeviceEnd(_devName, dataType, 1) != null);
            }
            return isValidDevice;
        }

        /// <summary>
        /// <para>処理概要 : 入力されたラベル有効か判定する</para>
        /// </summary>
        /// <param name="labelName">入力されたラベル/</param>
        /// <returns>true:有効な文字列 / false:無効な文字列</returns>
        private bool IsValidLabelName(string labelName)
        {
            // Without a connected project every label, including an empty one, counts as valid.
            // Otherwise DataManager.CheckLabel decides.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }
            return (!DataManager.CheckLabel(labelName, DeviceCheckMode.CompiledDataToLabel).IsError);
        }

        #endregion

        #region 共通項目
        /// <summary>
        /// Filters keystrokes in the condition-value box by radix.
        /// </summary>
        private void txtDetailDeviceCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Ctrl is held nothing is filtered, so Ctrl shortcuts reach the box. Text
            // arriving that way is checked later by the Validating handler.
            if ((GetKeyState(0x11) & 0x8000) != 0)
            {
                return;
            }

            // Decimal allows the digits, '-' and backspace (0x08). Hex allows 0–9, a–f, A–F and
            // backspace. Setting Handled to true swallows the character.
            if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal)
            {
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                    (e.KeyChar == '-') || (e.KeyChar == 0x08))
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
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
                    ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) ||
                    ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) ||
                    (e.KeyChar == 0x08))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region 入力チェック
        #region 詳細デバイスの条件値を入力チェック
        /// <summary>
        /// Validation of the condition value as focus leaves it. It follows the same cancel-button
        /// and form-switch skips as the other boxes. A move to the condition combo is treated
        /// leniently, and any other move is checked strictly.
        /// </summary>
        private void txtDetailDeviceCondition_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._bleavePage = true;

            //////エイリアスで項目が移動しても対応できるように修正
            if ((this.ActiveControl == null) && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtDetailDeviceCondition))
            {
                return;
            }
            else if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                     ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }

            // When focus moved to the condition combo, bad input is replaced by "0" instead of
            // cancelling, so the user can still change the condition. In this branch only decimal
            // values get the range check.
            if (this.ActiveControl == this.cmbDetailDeviceCondition)
            {
                // デバイス文字を変換して確認
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                // 検索条件チェック
                if (txtDetailDeviceCondition.TextBoxValidating() != 0)
                {
                    this.txtDetailDeviceCondition.Text = "0";
                    return;
                }

                // 各基数に応じて範囲チェック
                if ((this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal))
                {
                    long condition = 0;
                    if (!long.TryParse(this.txtDetailDeviceCondition.Text, out condition))
                    {
                        this.txtDetailDeviceCondition.Text = "0";
                        return;
                    }

                    if (CheckValue(condition, (DataType)this.cmbDetailDeviceDataType.IntValue))
                    {
                        this.txtDetailDeviceCondition.Text = "0";
                        return;
                    }
                }

            }
            else if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeTime) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                     (this.ActiveControl != this.chkDetailDevice))
            {
                // For other targets (apart from the mode radio buttons and the device checkbox),
                // the box runs its own check and then CheckDeviceCondition. A failure cancels the
                // focus change and rolls the text back.
                if (sender == this.txtDetailDeviceCondition)
                {
                    // デバイス文字を変換して確認
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                    // 必須・検索条件チェック
                    this._bleavePage = this.txtDetailDeviceCondition.TextBoxValidating(
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR);
                    if (this._bleavePage)
                    {
                        // 各基数に応じて範囲チェック
                        if (!this.CheckDeviceCondition())
                        {
                            this._bleavePage = false;
                            e.Cancel = true;

                            this.txtDetailDeviceCondition.RollbackText();
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region 詳細デバイスの基数のビット・ワードを選択
        /// <summary>
        /// Converts the condition value when the radix changes, keeping the value and changing only
        /// its notation.
        /// </summary>
        private void cmbDetailDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because CheckDeviceCondition writes cmbDetailDeviceRadix.IntValue back on failure,
            // this early return also stops the repeated event that the restore raises.
            if (this.DeviceRadixBackup == this.cmbDetailDeviceRadix.IntValue)
            {
                // 選択値が前回と変わっていない場合は何もしない
                return;
            }

            // Before converting, the text is checked in the old radix (DeviceRadixBackup) through
            // DataManager.CheckDeviceCondition, and text that was not valid there becomes "0". A
            // backup of 0 skips this check.
            if ((this.DeviceRadixBackup != 0) &&
                this.txtDetailDeviceCondition.Enabled)
            {
                // デバイス文字を変換して確認
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                // 値が変更値前とはいえ、基数によって範囲チェックが変わるのか
                if (!this.CheckDeviceCondition((PointType)this.DeviceRadixBackup))
                {
                    this.txtDetailDeviceCondition.Text = "0";
                }
            }

            // 基数が変更されていた場合は、条件値を新しい基数の文字列値とする
            if (this.txtDetailDeviceCondition.StringValue.Length > 0)
            {
                // Converts the value into the new radix using the data-type width. For example,
                // decimal 255 for a word becomes "FF", and decimal -1 for an int becomes "FFFF".
                // Going back, "FFFF" for an int reads as -1 through Convert.ToInt16.
                if (this.DeviceRadixBackup == (int)PointType.Decimal)
                {
                    this.txtDetailDeviceCondition.StringValue = this.GetHexText(
                        Convert.ToInt64(this.txtDetailDeviceCondition.StringValue),
                        (DataType)this.cmbDetailDeviceDataType.IntValue);
                }
                else
                {
                    this.txtDetailDeviceCondition.StringValue = string.Format("{0:d}", 
                        this.GetHexValue(
                            this.txtDetailDeviceCondition.StringValue,
                            (DataType)this.cmbDetailDeviceDataType.IntValue));
                }
            }

            // When the converted text passes CheckDeviceCondition, the box's rollback copy is
            // updated; that call has already refreshed the backup fields. MaxLength then follows
            // the new radix.
            if (this.CheckDeviceCondition())
            {
                this.txtDetailDeviceCondition.BackupText();
            }
            this.txtDetailDeviceCondition.MaxLength = GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);

            // _isChanged is set here even while EnterPage is loading, which is why EnterPage
            // clears it after loading.
            this._isChanged = true;
        }
        #endregion
        #region GLogGeneralSettingWindow::On_EN_LOGGING_INTERVAL_TIME
        /// <summary>
        /// Validation of the time value as focus leaves it. A move to the unit combo gets a quiet
        /// reset; other moves get the full check with a message.
        /// </summary>
        private void txtLoggingIntervalTypeTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._bleavePage = true;

            // When focus moved to the unit combo, an invalid or out-of-range value is quietly
            // reset to 1 rather than cancelling, so the unit can still be switched. For example,
            // 50000 with milliseconds becomes 1.
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                if (txtLoggingIntervalTypeTime.TextBoxValidating() != 0)
                {
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                    return;
                }

                if (cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    // ミリ秒
                    if (this.txtLoggingIntervalTypeTime.IntValue < 1 || this.txtLoggingIntervalTypeTime.IntValue > 32767)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                        return;
                    }
                }
                else
                {
                    // 秒
                    if (this.txtLoggingIntervalTypeTime.IntValue < 1 || this.txtLoggingIntervalTypeTime.IntValue > 86400)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }

            }
            //エイリアスで項目が移動しても対応できるように修正
            else if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtLoggingIntervalTypeTime))
            {
                return;
            }
            else if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                     ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }
            else if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeDetail) &&
                     (sender == this.txtLoggingIntervalTypeTime))
            {
                // Moving to any control other than the other mode radio buttons validates the box
                // and then runs CheckLoggingIntervalTime. That method shows the range message and
                // restores the backup before the rollback here.
                this._bleavePage = this.txtLoggingIntervalTypeTime.TextBoxValidating(
                    string.Empty, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.ERROR);

                if (this._bleavePage)
                {
                    if (this.ActiveControl != this.cmbLoggingIntervalTypeTime)
                    {
                        this._bleavePage = this.CheckLoggingIntervalTime();
                        if (!this._bleavePage)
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
        #endregion

        #region マルチCPU間通信を選択のインターバル入力チェック
        private void txtLoggingIntervalTypeMultiCPUIntervalTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation of the interrupt interval as focus leaves it, with the same cancel-button
            // and form-switch skips.
            this._bleavePage = true;

            // ×ボタンが押された場合は何もしない
            if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtInterruptPointerInterval))
            {
                return;
            }
            else if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                     ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }
            else if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeTime) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeDetail) &&
                     (sender == this.txtInterruptPointerInterval))
            {
                try
                {
                    // The text is parsed with AppNumberFormatConverter.DecimalParse. A value
                    // outside 1–50, such as 0 or 75, shows the setting error, cancels the move and
                    // rolls back before the box's own checks run.
                    decimal minVal = AppNumberFormatConverter.DecimalParse(this.txtInterruptPointerInterval.Text);
                    //制限値を超えるとエラー
                    decimal maxVal = 50m;
                    if (minVal < 1m || minVal > maxVal)
                    {
                        new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, Elvivia.SW1DNN_LLUTL.Properties.Resources.InterruptMultiplSettingError).ShowMessageBox();
                        e.Cancel = true;
                        this.txtInterruptPointerInterval.RollbackText();
                        this._bleavePage = false;
                        return;
                    }
                }
                catch (Exception)
                {
                }

                // Then come the box's own validation and CheckMultiCPUIntervalTime; either failure
                // cancels the focus change.
                this._bleavePage = this.txtInterruptPointerInterval.TextBoxValidating(
                    string.Empty, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.ERROR);
                if (this._bleavePage)
                {
                    this._bleavePage = this.CheckMultiCPUIntervalTime();
                    if (!this._bleavePage)
                    {
                        e.Cancel = true;
                        this.txtInterruptPointerInterval.RollbackText();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region 共通項目
        /// <summary>
        /// A change of unit made by the user resets the value to 1 and focuses the value box,
        /// because a value valid in one unit may not be valid in the other; for example, 40000 is
        /// valid in seconds but not in milliseconds. For other changes, except while a mode radio
        /// button is active, the current value is range-checked against the new unit.
        /// </summary>
        private void cmbLoggingIntervalTypeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                this.txtLoggingIntervalTypeTime.IntValue = 1;
                this.txtLoggingIntervalTypeTime.Focus();
            }
            else if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                     (this.ActiveControl != this.rdoLoggingIntervalTypeDetail))
            {
                this.CheckLoggingIntervalTime();
            }

            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }

        #endregion
        #endregion

        #region IO Check
        /// <summary>
        /// <para>処理概要 : 詳細の条件値が有効かチェックする</para>
        /// </summary>
        /// <returns>true : 戻り値 - OK, false : 戻り値 - NG</returns>
        private bool CheckDeviceCondition()
        {
            // Empty text or a disabled box counts as valid and only refreshes the radix and value
            // backups. Otherwise the text is parsed in the selected radix and range-checked for
            // the data type. On a failure the message is shown and the radix combo and text are
            // restored from the backups; the restore fires the radix handler, which returns
            // because the radix matches its backup.
            string condition = this.txtDetailDeviceCondition.StringValue;
            if (condition == string.Empty || !this.txtDetailDeviceCondition.Enabled)
            {
                this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
                return true;
            }

            long value = 0;
            if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Decimal)
            {
                // Decimal text must parse as a long. For example, "70000" for a word parses, but
                // CheckValue rejects it below because it exceeds 65535.
                if (!long.TryParse(condition, out value))
                {
                    string errmsg = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }
            else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hexadecimal)
            {
                // Hex text longer than GetLength (4 digits for word and int, 8 for double-word and
                // dint) is rejected before parsing, for example "10000" for a word.
                if (condition.Length > GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue))
                {
                    string errmsg = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    return false;
                }

                try
                {
                    // Parsing can still throw, for example on a non-hex digit; every failure leads
                    // to the same restore and message.
                    value = GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    string errmsg = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                    return false;
                }
            }

            // Range check for the data type: CheckValue returns true when the value is outside the
            // range.
            if (CheckValue(value, (DataType)this.cmbDetailDeviceDataType.IntValue))
            {
                string errmsg = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                return false;
            }

            // The value is accepted, so both backups move to it.
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
            return true;
        }

        /// <summary>
        /// <para>処理概要 : 指定する基数で入力テキストの条件値が有効かチェックする</para>
        /// </summary>
        /// <param name="radixType">条件値の基数（GDevice::PointType_e）</param>
        /// <returns>true : 戻り値 - OK, false : 戻り値 - NG</returns>
        private bool CheckDeviceCondition(PointType radixType)
        {
            // 検索条件チェック
            if (txtDetailDeviceCondition.TextBoxValidating() != 0)
            {
                return false;
            }

            // Checks existing text against the previous radix before a conversion. Unlike the
            // overload without parameters, it shows no message and leaves the backups alone.
            return DataManager.CheckDeviceCondition(
                        this.txtDetailDeviceCondition.StringValue,
                        radixType,
                        (DataType)this.cmbDetailDeviceDataType.IntValue);

        }

        /// <summary>
        /// <para>処理概要 : 指定時間のインターバル値が有効かチェックする</para>
        /// </summary>
        /// <returns>true : OK, false : NG</returns>
        private bool CheckLoggingIntervalTime()
        {
            // Empty text is accepted here and only refreshes the backups.
            if (this.txtLoggingIntervalTypeTime.StringValue == string.Empty)
            {
                this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
                this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
                return true;
            }

            int interval = this.txtLoggingIntervalTypeTime.IntValue;
            // One message covers both units and is formatted with all four bounds: 1 and 32767 for
            // milliseconds, 1 and 86400 for seconds.
            string errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalMilliSecondError,
                1.ToString(), 32767.ToString(), 1.ToString(), 86400.ToString());

            // Out-of-range values show the message and put back the last accepted value. For
            // example, 0 or 40000 ms is refused, while 40000 s is accepted.
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
            {
                // ミリ秒
                if (interval < 1 || interval > 32767)
                {
                    new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    return false;
                }
            }
            else if (interval < 1 || interval > 86400)
            {
                // 秒
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, errmsg).ShowMessageBox();
                this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                return false;
            }

            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
            return true;
        }

        /// <summary>
        /// <para>処理概要 : マルチCPU間通信のインターバル値が有効かチェックする</para>
        /// </summary>
        /// <returns>true : OK, false : NG</returns>
        private bool CheckMultiCPUIntervalTime()
        {
            // Same pattern as CheckLoggingIntervalTime, with the single range 1–50 and
            // IInterruptBackup as the restore value.
            if (this.txtInterruptPointerInterval.StringValue == string.Empty)
            {
                this.IInterruptBackup = this.txtInterruptPointerInterval.IntValue;
                return true;
            }

            int interval = this.txtInterruptPointerInterval.IntValue;
            if (interval < 1 || interval > 50)
            {
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, Elvivia.SW1DNN_LLUTL.Properties.Resources.InterruptMultiplSettingError).ShowMessageBox();
                this.txtInterruptPointerInterval.IntValue = this.IInterruptBackup;
                return false;
            }

            this.IInterruptBackup = this.txtInterruptPointerInterval.IntValue;
            return true;
        }

        /// <summary>
        /// <para>処理概要 : HexからInt16、Int32、UInt16、UInt32のいずれかに変換</para>
        /// </summary>
        /// <param name="text">変換対象の文字列</param>
        /// <param name="dataType">データ型</param>
        /// <returns>変換された値</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Parses base-16 text in the width of the type: DInteger as signed 32-bit, Word as
            // unsigned 16-bit, DWord as unsigned 32-bit, and any other type, including Integer, as
            // signed 16-bit, then widens the result to long. Signed widths wrap, so "8000" as
            // Integer gives -32768. Convert throws on bad digits or overflow, and callers catch
            // that.
            switch (dataType)
            {
                case DataType.DInteger:
                    return Convert.ToInt32(text, 16);
                case DataType.Word:
                    return Convert.ToUInt16(text, 16);
                case DataType.DWord:
                    return Convert.ToUInt32(text, 16);
            }

            return Convert.ToInt16(text, 16);
        }

        /// <summary>
        /// <para>処理概要 : Int16、Int32、UInt16、UInt32からHexへ変換</para>
        /// </summary>
        /// <param name="value">変換対象の値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>変換された文字列</returns>
        private string GetHexText(long value, DataType dataType)
        {
            // Inverse of GetHexValue. The value is cast to the type's width before formatting, so
            // negative numbers print as two's complement: -1 as DInteger gives "FFFFFFFF", and as
            // Integer gives "FFFF".
            switch (dataType)
            {
                case DataType.DInteger:
                    return string.Format("{0:X}", (int)value);
                case DataType.Word:
                    return string.Format("{0:X}", (ushort)value);
                case DataType.DWord:
                    return string.Format("{0:X}", (uint)value);
            }

            return string.Format("{0:X}", (short)value);
        }

        /// <summary>
        /// <para>処理概要 : 指定された値のデータ型に基づくデータ長を取得する</para>
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>指定された値のデータ型に基づくデータ長</returns>
        private int GetLength(PointType pointType, DataType dataType)
        {
            // Maximum text length of the condition value. 16-bit types get 4 hex or 6 decimal
            // characters, enough for "-32768"; 32-bit types get 8 hex or 11 decimal, enough for
            // "-2147483648". Unknown types get the 16-bit limits.
            switch (dataType)
            {
                case DataType.Integer:
                case DataType.Word:
                    return (pointType == PointType.Hexadecimal ? 4 : 6);
                case DataType.DInteger:
                case DataType.DWord:
                    return (pointType == PointType.Hexadecimal ? 8 : 11);
            }

            return (pointType == PointType.Hexadecimal ? 4 : 6);
        }

        /// <summary>
        /// <para>処理概要 : 指定された値がデータ型の範囲内かを取得する</para>
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>指定された値がデータ型の範囲内か<para>true : 指定された値がデータ型の範囲外</para><para>false : 指定された値がデータ型の範囲内</para></returns>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is out of range. Integer is checked against −32768 to
            // 32767, DInteger against the int range, Word against 0 to 65535, DWord against 0 to
            // 4294967295, and any other type against the Integer range.
            switch (dataType)
            {
                //GDevice.G_USER_DEVICE_TYPE_INT:
                case DataType.Integer:
                    return value < short.MinValue || value > short.MaxValue;
                //GDevice.G_USER_DEVICE_TYPE_DINT:
                case DataType.DInteger:
                    return value < int.MinValue || value > int.MaxValue;
                //GDevice.G_USER_DEVICE_TYPE_WORD:
                case DataType.Word:
                    return value < ushort.MinValue || value > ushort.MaxValue;
                //GDevice.G_USER_DEVICE_TYPE_DWORD:
                case DataType.DWord:
                    return value < uint.MinValue || value > uint.MaxValue;
            }

            return value < short.MinValue || value > short.MaxValue;
        }

        /// <summary>
        /// <para>処理概要 : 指定された基数とデータ型の範囲エラーメッセージを取得する</para>
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>指定された値のデータ型の範囲エラーメッセージ</returns>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // The bounds in the message follow the radix. Hex shows the unsigned limits (0–65535
            // or 0–4294967295) even for signed types, matching the 4- or 8-digit hex range that
            // GetHexValue accepts. Decimal shows the signed limits for Integer and DInteger and
            // the unsigned ones for Word and DWord.
            string errmsg;
            if (pointType == PointType.Hexadecimal)
            {
                switch (dataType)
                {
                    case DataType.Integer:
                    case DataType.Word:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorHexFormat,
                            UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DInteger:
                    case DataType.DWord:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorHexFormat,
                            UInt32.MinValue, UInt32.MaxValue);
                        break;
                    default:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorHexFormat,
                            UInt16.MinValue, UInt16.MaxValue);
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType.Integer:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorDecFormat,
                            Int16.MinValue, Int16.MaxValue);
                        break;
                    case DataType.DInteger:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorDecFormat,
                            Int32.MinValue, Int32.MaxValue);
                        break;
                    case DataType.Word:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorDecFormat,
                            UInt16.MinValue, UInt16.MaxValue);
                        break;
                    case DataType.DWord:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorDecFormat,
                            UInt32.MinValue, UInt32.MaxValue);
                        break;
                    default:
                        errmsg = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceValueErrorDecFormat,
                            Int16.MinValue, Int16.MaxValue);
                        break;
                }
            }
            return errmsg;
        }
        #endregion

        #region 詳細デバイス / ラベルのチェックボックス1
        /// <summary>
        /// When focus leaves the enabled end-timing checkbox for the selected interrupt radio
        /// button, the interval box is refilled from the stored IInterruptMultiple, replacing any
        /// unsaved edit.
        /// </summary>
        private void chkLoggingIntervalTypeTimeEnd_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkLoggingIntervalTypeTimeEnd.Enabled)
            {
                DataManager dataManager = DataManager.GetInstance();

                if (this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt)
                {
                    if (this.rdoLoggingIntervalTypeInterrupt.BoolValue)
                    {
                        //保持しているインターバル時間を割当 QT:4399
                        this.txtInterruptPointerInterval.Text = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.IInterruptMultiple.ToString();
                    }
                }
            }
        }
        #endregion

        #region 詳細デバイス / ラベルのデバイスを入力チェックボックス2
        /// <summary>
        /// Rewrites the stored StrExpressionDevice through DataManager.GetDeviceText before the
        /// screen is loaded, so SetSettingDataToScreen and the re-validation in EnterPage both see
        /// the converted text.
        /// </summary>
        private void ConvDeviceStart()
        {
            DataManager dm = DataManager.GetInstance();

            // Each null link in the chain makes the call do nothing.
            if (dm == null) { return; }
            if (dm.SettingData == null) { return; }
            if (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null) { return; }
            if (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null) { return; }


            dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice
              = DataManager.GetDeviceText(dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice);
        }


        /// <summary>
        /// Re-checks the condition value after the data type changes, because the width decides
        /// both the valid range and MaxLength.
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // データタイプが変わっていない場合は更新しない
            if (this.DetailWordDataTypeBackup == this.cmbDetailDeviceDataType.IntValue)
            {
                return;
            }

            if ((this.cmbDetailDeviceDataType.IntValue != 0) &&
                (this.cmbDetailDeviceDataType.IntValue != 1))
            {
                this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
            }

            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (data == null)
            {
                return;
            }

            DeviceType deviceType = DeviceType.None;
            // The device kind comes from the device name in device mode and from the selected data
            // type in label mode.
            switch (data.LoggingTypeData.LoggingTargetType)
            {
                case LoggingTargetType.DeviceInput:
                    // デバイスを入力
                    deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    break;

                case LoggingTargetType.LebleInput:
                    // ラベルを入力
                    deviceType = DataManager.GetDeviceTypeFromDataType((DataType)this.cmbDetailDeviceDataType.IntValue);
                    break;
            }
            // For word and double-word devices, any of the seven comparison conditions re-checks
            // the value in the new width. A value that no longer fits, for example 70000 after
            // switching from double-word to word, makes CheckDeviceCondition show its message and
            // restore the backup, and the text is then set to "0".
            if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
            {
                ConditionalExpression2 condExperssion = (ConditionalExpression2)this.cmbDetailDeviceCondition.IntValue;
                switch (condExperssion)
                {
                    case ConditionalExpression2.Equal:
                    case ConditionalExpression2.Changing:
                    case ConditionalExpression2.NotEqual:
                    case ConditionalExpression2.GreaterThanOrEqual:
                    case ConditionalExpression2.GreaterThan:
                    case ConditionalExpression2.LessThenOrEqual:
                    case ConditionalExpression2.LessThen:
                        if (!this.CheckDeviceCondition())
                        {
                            this.txtDetailDeviceCondition.Text = "0";
                        }
                        this.txtDetailDeviceCondition.MaxLength = GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                        break;
                }
            }
        }

        #endregion

        #region Label対応
        /// <summary>
        /// <para>処理概要 : 詳細のラベルの入力要素を入力チェックする</para>
        /// </summary>
        private void txtDetailLabelName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation of the label as focus leaves it. The skip rules are the same as for the
            // program-name box, but the excluded targets are the label checkbox and the always and
            // time radio buttons.
            this._bleavePage = true;

            if ((this.ActiveControl == this.chkDetailLabel) ||
                (this.ActiveControl == this.rdoLoggingIntervalTypeTime) ||
                (this.ActiveControl == this.rdoLoggingIntervalTypeAlways))
            {
                if ((GetKeyState(0x10) & 0x8000) != 0)
                {
                    if ((GetKeyState(0x09) & 0x8000) == 0)
                    {
                        // ↑↖と遷移した場合はラベル名の入力チェックを実施しない
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtDetailLabelName))
            {
                // ×ボタンが押されるか判定
                return;
            }

            if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }

            if (((GetKeyState(0x10) & 0x8000) != 0) &&
                ((GetKeyState(0x09) & 0x8000) == 0x8000) &&
                sender == this.txtDetailLabelName && this.txtDetailLabelName.Enabled)
            {
                // Without a connected project the label cannot be checked. The edit is rolled back
                // and leaving is cancelled. Focus is sent to the setting control's cancel button
                // through BeginInvoke, which runs the call after the current Validating event has
                // finished.
                if (!DataManager.GetInstance().GXW3ProjectConnected)
                {
                    MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                                    Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtDetailLabelName.RollbackText();
                    e.Cancel = true;
                    this._bleavePage = false;
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((LoggingControl_LHCPU)this._settingControl).FocusCancelButton();
                    }));
                    return;
                }

                // The box's own validation comes first, then CheckProgramBlockName on the part
                // before '/'.
                this._bleavePage = this.txtDetailLabelName.TextBoxValidating(
                    string.Empty, GuiIconIdType.NONE,
                    Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.NONE,
                    Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.ERROR);
                if (!_bleavePage)
                {
                    e.Cancel = true;
                    return;
                }

                if (!CheckProgramBlockName(this.txtDetailLabelName.Text))
                {
                    MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                    Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtDetailLabelName.Focus();
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }
            }

            // For any other target except the mode radio buttons and the label checkbox, the same
            // checks run, provided the box is enabled.
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeTime) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                (this.ActiveControl != this.chkDetailLabel))
            {
                if ((sender == this.txtDetailLabelName) && this.txtDetailLabelName.Enabled)
                {
                    if (!DataManager.GetInstance().GXW3ProjectConnected)
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtDetailLabelName.RollbackText();
                        e.Cancel = true;
                        this._bleavePage = false;
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            ((LoggingControl_LHCPU)this._settingControl).FocusCancelButton();
                        }));
                        return;
                    }

                    this._bleavePage = this.txtDetailLabelName.TextBoxValidating(
                        string.Empty, GuiIconIdType.NONE,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.NONE,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.ERROR);
                    if (!_bleavePage)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!CheckProgramBlockName(this.txtDetailLabelName.Text))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtDetailLabelName.Focus();
                        e.Cancel = true;
                        this._bleavePage = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// <para>処理概要 : 詳細のデバイスの入力要素を入力チェックする</para>
        /// </summary>
        private void txtDetailDeviceName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation of the device name as focus leaves it, with the device checkbox as
            // excluded target. The checks run in order: the box's own check, upper-casing, a
            // one-point GetDeviceEnd lookup in the device's natural width, IsValidProgramFileName,
            // then CheckProgramFileName. The first failure shows a message and cancels the focus
            // change.
            this._bleavePage = true;

            if ((this.ActiveControl == this.chkDetailDevice) || (this.ActiveControl == this.rdoLoggingIntervalTypeTime) || (this.ActiveControl == this.rdoLoggingIntervalTypeAlways))
            {
                if ((GetKeyState(0x10) & 0x8000) != 0)
                {
                    if ((GetKeyState(0x09) & 0x8000) == 0)
                    {
                        // ↑↖と遷移した場合はデバイス名の入力チェックを実施しない
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtDetailDeviceName))
            {
                return;
            }

            if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }

            // Shift+Tab case: validated even though focus moved to an excluded control, but only
            // while the box is enabled.
            if ((((GetKeyState(0x10) & 0x8000) != 0) &&
                ((GetKeyState(0x09) & 0x8000) == 0x8000) &&
                sender == this.txtDetailDeviceName) && this.txtDetailDeviceName.Enabled)
            {
                this._bleavePage = this.txtDetailDeviceName.TextBoxValidating(
                            string.Empty, GuiIconIdType.ERROR,
                            string.Empty, GuiIconIdType.ERROR,
                            Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.ERROR);

                if (!_bleavePage)
                {
                    e.Cancel = true;
                    this._bleavePage = false;
                }
                else
                {
                    // 入力された値をデバイス大文字に変更
                    this.txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(this.txtDetailDeviceName.StringValue);

                    DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    DataType dataType = DataType.Word;
                    if (deviceType == DeviceType.Bit)
                    {
                        dataType = DataType.Bit;
                    }

                    if (DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, dataType, 1) == null)
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        this.txtDetailDeviceName.RollbackText();
                        this._bleavePage = false;
                        return;
                    }
                    
                    // A program-file part in the device must be a name that
                    // DataManager.IsValidProgramFileName accepts. A device without such a part
                    // passes.
                    if (!this.IsValidProgramFileName(this.txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LocalDeviceProgramNameError_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        this.txtDetailDeviceName.RollbackText();
                        this._bleavePage = false;
                        return;
                    }

                    // The program file named in the device must agree with the local devices
                    // already used by this setting's device list and trigger.
                    if (!CheckProgramFileName(this.txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtDetailDeviceName.Focus();
                        e.Cancel = true;
                        this._bleavePage = false;
                        return;
                    }
                }
            }

            // Any other target except the mode radio buttons and the device checkbox runs the same
            // sequence of checks.
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeTime) &&
                (this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt) &&
                (this.ActiveControl != this.chkDetailDevice))
            {
                if ((sender == this.txtDetailDeviceName) && this.txtDetailDeviceName.Enabled)
                {

                    this._bleavePage = this.txtDetailDeviceName.TextBoxValidating(
                        string.Empty, GuiIconIdType.ERROR,
                        string.Empty, GuiIconIdType.ERROR,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU, GuiIconIdType.ERROR);

                    if (!_bleavePage)
                    {
                        e.Cancel = true;
                        this._bleavePage = false;
                        return;
                    }
                    // 入力された値をデバイス大文字に変更
                    this.txtDetailDeviceName.StringValue = DataManager.ToUpperDevice(this.txtDetailDeviceName.StringValue);

                    DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    DataType dataType = DataType.Word;
                    if (deviceType == DeviceType.Bit)
                    {
                        dataType = DataType.Bit;
                    }

                    if (DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, dataType, 1) == null)
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalDeviceNameError_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        this.txtDetailDeviceName.RollbackText();
                        this._bleavePage = false;
                        return;
                    }

                    if (!this.IsValidProgramFileName(this.txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LocalDeviceProgramNameError_RCPU,
                                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        this.txtDetailDeviceName.RollbackText();
                        this._bleavePage = false;
                        return;
                    }
                    
                    if (!CheckProgramFileName(this.txtDetailDeviceName.Text))
                    {
                        MessageBox.Show(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtDetailDeviceName.Focus();
                        e.Cancel = true;
                        this._bleavePage = false;
                        return;
                    }
                }
            }
        }
        #endregion

        #region ステップ番号
        private void txtDetailStepNoValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the box's own validation runs here, with the 1228799 step limit in its message.
            // Leaving to a mode radio button or to the step checkbox skips the check.
            this._bleavePage = true;

            //////エイリアスで項目が移動しても対応できるように修正
            if ((this.ActiveControl == null) && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(txtDetailStepNoValue))
            {
                return;
            }
            else if (this.ParentForm is Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                     ((Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Formレベルで遷移済みは何もせず終了する
                return;
            }
            else if ((this.ActiveControl != rdoLoggingIntervalTypeAlways) &&
                     (this.ActiveControl != rdoLoggingIntervalTypeTime) &&
                     (this.ActiveControl != rdoLoggingIntervalTypeInterrupt) &&
                     (this.ActiveControl != chkDetailStepNo) &&
                     (sender == this.txtDetailStepNoValue))
            {
                if (!this.txtDetailStepNoValue.TextBoxValidating(
                    string.Empty, GuiIconIdType.ERROR,
                    string.Empty, GuiIconIdType.ERROR,
                    string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalStepNoError_CPUType, 1228799.ToString()),
                    GuiIconIdType.ERROR))
                {
                    e.Cancel = true;
                    this._bleavePage = false;
                }
            }
        }

        private bool CheckStepNo()
        {
            string stepNo = this.txtDetailStepNoValue.StringValue;
            if (stepNo == string.Empty)
            {
                this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;
                return true;
            }

            int _temp = 0;
            if (!int.TryParse(stepNo, out _temp))
            {
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, string.Format(
                    Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalStepNoError_CPUType, 1228799.ToString())).ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }

            if ((_temp < 0) ||
                (_temp > 1228799))
            {
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)0, string.Format(
                    Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalStepNoError_CPUType, 1228799.ToString())).ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }

            this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;
            return true;
        }
        #endregion

        /// <summary>
        /// Shared handler for TextChanged and SelectedIndexChanged of most inputs.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // For the name boxes it runs the Validated logic on every keystroke while the box is
            // enabled, so validity, enablement and the condition list follow the typing.
            if (sender == this.txtDetailDeviceName)
            {
                if (this.txtDetailDeviceName.Enabled)
                {
                    txtDetailDeviceName_Validated(sender, e);
                }
            }

            if (sender == this.txtDetailLabelName)
            {
                if (this.txtDetailLabelName.Enabled)
                {
                    txtDetailLabelName_Validated(sender, e);
                }
            }

            // Each change then redraws the page with the sender. That limits the data-type
            // follow-up in RedrawControls to changes of the data-type combo itself.
            this.RedrawControls(sender);

            if (!this._isNowRefreshing)
            {
                this._isChanged = true;
            }
        }

        #region 詳細デバイスの入力チェック

        /// <summary>
        /// <para>処理概要 : 詳細のデバイスの入力要素を入力チェックする</para>
        /// </summary>
        private void txtDetailDeviceName_Validated(object sender, EventArgs e)
        {
            if (sender == this.txtDetailDeviceName)
            {
                // Recomputes validity, redraws the device section for the checkbox state, then
                // swaps the condition list if the device kind has changed.
                this.isValidDeviceName = IsValidDeviceName(this.txtDetailDeviceName.StringValue);
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);

                // 変更前と後で詳細条件の項目が変わる場合は、項目を切り替える
                ReSettingDetailDeviceCondition();
            }
        }

        private void txtDetailLabelName_Validated(object sender, EventArgs e)
        {
            if (sender == this.txtDetailLabelName)
            {
                // Same sequence for the label, with validity from IsValidLabelName and the redraw
                // for label mode.
                this.isValidDeviceName = IsValidLabelName(this.txtDetailLabelName.StringValue);
                this.RedrawControlDetailLabel(this.chkDetailLabel.BoolValue);

                // 変更前と後で詳細条件の項目が変わる場合は、項目を切り替える
                ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// <para>処理概要 : デバイスの種別に応じて詳細条件の項目を切り替える</para>
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // Compares the device kind of the current name with the kind implied by the condition
            // currently shown (GetDeviceType). Double-word is treated as word, and when the two
            // agree the list is left as it is.
            DeviceType deviceType = DeviceType.None;
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData data = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (data == null)
            {
                return;
            }

            switch (data.LoggingTypeData.LoggingTargetType)
            {
                case LoggingTargetType.DeviceInput:
                    deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    break;
                case LoggingTargetType.LebleInput:
                    // In label mode without a connected project the condition list is not changed.
                    if (!dataManager.GXW3ProjectConnected)
                    {
                        return;
                    }
                    deviceType = DataManager.GetDeviceTypeFromDataType((DataType)this.cmbDetailDeviceDataType.IntValue);
                    break;
            }

            // DWordはWordと同じ条件項目
            DeviceType compareType = (deviceType == DeviceType.DWord) ? DeviceType.Word : deviceType;
            if (GetDeviceType() == compareType)
            {
                return;
            }

            SortedList<int, string> conditionMap = new SortedList<int, string>();
            int selectValue = 0;
            // Switching to a bit device: the comparison condition in use is remembered in
            // DetailWordDeviceConditionBackup, and the last bit condition, or OffOn by default, is
            // selected. The word branch below mirrors this in the other direction.
            if (deviceType == DeviceType.Bit)
            {
                conditionMap.Add((int)ConditionalExpression2.OffOn, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionOffOn);
                conditionMap.Add((int)ConditionalExpression2.OnOff, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionOnOff);

                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    selectValue = (int)ConditionalExpression2.OffOn;
                }
                else
                {
                    selectValue = this.DetailBitDeviceConditionBackup;
                }

                if (conditionMap.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }
            else if ((deviceType == DeviceType.Word) || (deviceType == DeviceType.DWord))
            {
                conditionMap.Add((int)ConditionalExpression2.Equal, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionEqual);
                conditionMap.Add((int)ConditionalExpression2.Changing, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionChanging);
                conditionMap.Add((int)ConditionalExpression2.NotEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionNotEqual);
                conditionMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                conditionMap.Add((int)ConditionalExpression2.GreaterThan, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionGreaterThan);
                conditionMap.Add((int)ConditionalExpression2.LessThenOrEqual, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                conditionMap.Add((int)ConditionalExpression2.LessThen, Elvivia.SW1DNN_LLUTL.Properties.Resources.ConditionalExpressionLessThan);

                // The selection is decided from the remembered word condition before the backups
                // are updated from the current one.
                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    selectValue = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    selectValue = this.DetailWordDeviceConditionBackup;
                }

                if (conditionMap.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }

            // For device kinds other than bit, word and double-word, the list becomes empty and
            // selectValue stays 0.
            this.cmbDetailDeviceCondition.DataMap = conditionMap;
            this.cmbDetailDeviceCondition.IntValue = selectValue;
        }

        /// <summary>
        /// <para>処理概要 : 選択中の条件からデバイスの種別を取得する</para>
        /// </summary>
        /// <returns>デバイスの種別</returns>
        private DeviceType GetDeviceType()
        {
            // Infers a device kind from the selected condition: the seven comparisons mean word,
            // and OffOn or OnOff mean bit. A disabled combo returns None, so
            // ReSettingDetailDeviceCondition rebuilds the list unless the device kind is also
            // None.
            int condition = this.cmbDetailDeviceCondition.IntValue;
            if (!this.cmbDetailDeviceCondition.Enabled)
            {
                return DeviceType.None;
            }

            if (condition == (int)ConditionalExpression2.Equal ||
                condition == (int)ConditionalExpression2.Changing ||
                condition == (int)ConditionalExpression2.NotEqual ||
                condition == (int)ConditionalExpression2.GreaterThanOrEqual ||
                condition == (int)ConditionalExpression2.GreaterThan ||
                condition == (int)ConditionalExpression2.LessThenOrEqual ||
                condition == (int)ConditionalExpression2.LessThen)
            {
                return DeviceType.Word;
            }

            if (condition == (int)ConditionalExpression2.OffOn ||
                condition == (int)ConditionalExpression2.OnOff)
            {
                return DeviceType.Bit;
            }
            return DeviceType.None;
        }
        #endregion

        #region 入力チェックチェックボックス
        /// <summary>
        /// Label counterpart of chkDetailDevice_CheckedChanged: the label section follows the
        /// checkbox directly.
        /// </summary>
        private void chkDetailLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.chkDetailLabel)
            {
                this.RedrawControlDetailLabel(this.chkDetailLabel.BoolValue);

                if (!this._isNowRefreshing)
                {
                    this._isChanged = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// <para>処理概要 : ラベルからプログラムブロックが使用数定義文アイテムで使われているかチェックを行う</para>
        /// </summary>
        /// <param name="labelName">ラベル（プログラムブロック/ラベル）</param>
        /// <returns>true : OK/ false : NG</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            // Only names containing '/' are checked. The part before the first '/' goes to
            // IsUsableProgramBlock of this setting; for example, "Block1/Flag" checks "Block1".
            // Names without '/' pass, and so does a null setting slot.
            if (labelName.Contains("/"))
            {
                // プログラムブロックの依存性チェックによる使用禁止
                LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (setting == null)
                {
                    return true;
                }
                return setting.IsUsableProgramBlock((labelName.Split('/'))[0]);
            }
            return true;
        }

        /// <summary>
        /// <para>処理概要 : ラベル解析前にロギング関連デバイスにプログラムファイルデバイスが含まれていないかの確認チェックを行</para>
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns>true : OK/ false : NG</returns>
        private bool CheckProgramFileName(string deviceName)
        {
            // When the device names a program file, every non-null local device in DeviceDataArray
            // must accept that name through IsUsedProgramFileName, and so must the trigger if it
            // has local devices. The first refusal returns false. Devices without a program file
            // name pass.
            string programFileName = string.Empty;
            if (DataManager.GetProgramFileName(deviceName, ref programFileName))
            {
                // プログラムブロックの依存性チェックによる使用禁止
                LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (setting == null)
                {
                    return true;
                }
                for (int i = 0; i < setting.DeviceDataArray.Length; i++)
                {
                    if (setting.DeviceDataArray[i] == null)
                        continue;

                    if (setting.DeviceDataArray[i].IsLocalDevice())
                    {
                        if (!setting.DeviceDataArray[i].IsUsedProgramFileName(programFileName))
                        {
                            return false;
                        }
                    }
                }
                if (setting.LoggingTriggerData.HasLocalDevice())
                {
                    if (!setting.LoggingTriggerData.IsUsedProgramFileName(programFileName))
                    {
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// <para>処理概要 : 入力されたデバイスがプログラムファイル名が利用可能かチェックを行う</para>
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns>true : OK/ false : NG</returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            // True when the device has no program-file part, or when
            // DataManager.IsValidProgramFileName accepts the extracted name.
            string programFileName = string.Empty;
            return !DataManager.GetProgramFileName(deviceName, ref programFileName) || DataManager.IsValidProgramFileName(programFileName);
        }

        /// <summary>
        /// <para>処理概要 : 編集ラベルがGXW3に登録されているか確認する</para>
        /// </summary>
        /// <returns>true : OK/ false : NG</returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            // Public check of the label box. Passes when no project is connected, the label is
            // empty or the setting slot is null; otherwise DataManager.CheckConsistencyLabel with
            // the selected data type decides.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }
            string labelName = this.txtDetailLabelName.Text;
            if (string.IsNullOrEmpty(labelName))
            {
                return true;
            }
            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (data == null)
            {
                return true;
            }
            DataType dataType = (DataType)this.cmbDetailDeviceDataType.IntValue;
            return DataManager.CheckConsistencyLabel(data, labelName, dataType, DeviceCheckMode.CompiledDataToLabel);
        }

        /// <summary>
        /// Disposes the designer container that the combo, check and radio boxes were created with,
        /// then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, applies localized resources and attaches the
        /// handlers the rest of the class relies on, including DataChanged on most inputs.
        /// EnterPage later re-attaches the handlers of the two name boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingIntervalControl_LHCPU));
            this.lblLoggingIntervalDescription = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeTime = new System.Windows.Forms.Label();
            this.grpDetailDevice = new System.Windows.Forms.GroupBox();
            this.chkDetailLabel = new CustomCheckBox(this.components);
            this.txtDetailLabelName = new CustomLabelLevelLowTextBox();
            this.lblDetailLabelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDetailDeviceDataType = new CustomComboBox(this.components);
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.txtDetailDeviceCondition = new CustomCharTextBox();
            this.txtDetailDeviceName = new CustomDeviceDataTextBox();
            this.cmbDetailDeviceRadix = new CustomComboBox(this.components);
            this.cmbDetailDeviceCondition = new CustomComboBox(this.components);
            this.chkDetailDevice = new CustomCheckBox(this.components);
            this.lblDetailDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblDetailDeviceRadix = new System.Windows.Forms.Label();
            this.lblDetailDeviceCondition = new System.Windows.Forms.Label();
            this.lblDetailDeviceName = new System.Windows.Forms.Label();
            this.grpDetailStepNo = new System.Windows.Forms.GroupBox();
            this.txtDetailStepProgramName = new RCPUCustomPrgrmNameTextBoxRCPU();
            this.lblLoggingIntervalTypeStep = new System.Windows.Forms.Label();
            this.cmbDetailStepStartCondition = new CustomComboBox(this.components);
            this.chkDetailStepNo = new CustomCheckBox(this.components);
            this.txtDetailStepNoValue = new CustomIntegerTextBox();
            this.lblDetailStepStartCondition = new System.Windows.Forms.Label();
            this.lblDetailStepNoValue = new System.Windows.Forms.Label();
            this.lblDetailStepProgramName = new System.Windows.Forms.Label();
            this.txtLoggingIntervalTypeTime = new CustomIntegerTextBox();
            this.cmbLoggingIntervalTypeTime = new CustomComboBox(this.components);
            this.rdoLoggingIntervalTypeAlways = new CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeTime = new CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeDetail = new CustomRadioButton(this.components);
            this.chkLoggingIntervalTypeTimeEnd = new CustomCheckBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLoggingIntervalTypeLabelDetail = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeDetail = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeInterrupt = new System.Windows.Forms.Label();
            this.cmbInterruptPointer = new CustomComboBox(this.components);
            this.lblInterruptPointer = new System.Windows.Forms.Label();
            this.lblInterruptPointerIntervalUnit = new System.Windows.Forms.Label();
            this.txtInterruptPointerInterval = new CustomIntegerTextBox();
            this.rdoLoggingIntervalTypeInterrupt = new CustomRadioButton(this.components);
            this.grpDetailDevice.SuspendLayout();
            this.grpDetailStepNo.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // grpDetailDevice
            // 
            resources.ApplyResources(this.grpDetailDevice, "grpDetailDevice");
            this.grpDetailDevice.Controls.Add(this.chkDetailLabel);
            this.grpDetailDevice.Controls.Add(this.txtDetailLabelName);
            this.grpDetailDevice.Controls.Add(this.lblDetailLabelName);
            this.grpDetailDevice.Controls.Add(this.label1);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceDataType);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.txtDetailDeviceName);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceRadix);
            this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.chkDetailDevice);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceConditionValue);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceRadix);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceCondition);
            this.grpDetailDevice.Controls.Add(this.lblDetailDeviceName);
            this.grpDetailDevice.Name = "grpDetailDevice";
            this.grpDetailDevice.TabStop = false;
            // 
            // chkDetailLabel
            // 
            resources.ApplyResources(this.chkDetailLabel, "chkDetailLabel");
            this.chkDetailLabel.BoolValue = false;
            this.chkDetailLabel.Name = "chkDetailLabel";
            this.chkDetailLabel.UseVisualStyleBackColor = true;
            this.chkDetailLabel.CheckedChanged += new System.EventHandler(this.chkDetailLabel_CheckedChanged);
            // 
            // txtDetailLabelName
            // 
            resources.ApplyResources(this.txtDetailLabelName, "txtDetailLabelName");
            this.txtDetailLabelName.BaseWndPrcFlg = false;
            this.txtDetailLabelName.InputKanaFlg = false;
            this.txtDetailLabelName.IsRequired = true;
            this.txtDetailLabelName.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailLabelName.Name = "txtDetailLabelName";
            this.txtDetailLabelName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailLabelName_Validating);
            this.txtDetailLabelName.Validated += new System.EventHandler(this.txtDetailLabelName_Validated);
            // 
            // lblDetailLabelName
            // 
            resources.ApplyResources(this.lblDetailLabelName, "lblDetailLabelName");
            this.lblDetailLabelName.Name = "lblDetailLabelName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // cmbDetailDeviceDataType
            // 
            resources.ApplyResources(this.cmbDetailDeviceDataType, "cmbDetailDeviceDataType");
            this.cmbDetailDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceDataType.FormattingEnabled = true;
            this.cmbDetailDeviceDataType.IntValue = 0;
            this.cmbDetailDeviceDataType.IsEscape = true;
            this.cmbDetailDeviceDataType.ItemName = null;
            this.cmbDetailDeviceDataType.Name = "cmbDetailDeviceDataType";
            this.cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceDataType
            // 
            resources.ApplyResources(this.lblDetailDeviceDataType, "lblDetailDeviceDataType");
            this.lblDetailDeviceDataType.Name = "lblDetailDeviceDataType";
            // 
            // txtDetailDeviceCondition
            // 
            resources.ApplyResources(this.txtDetailDeviceCondition, "txtDetailDeviceCondition");
            this.txtDetailDeviceCondition.BaseWndPrcFlg = false;
            this.txtDetailDeviceCondition.InputKanaFlg = false;
            this.txtDetailDeviceCondition.IsRequired = true;
            this.txtDetailDeviceCondition.ItemName = null;
            this.txtDetailDeviceCondition.Name = "txtDetailDeviceCondition";
            this.txtDetailDeviceCondition.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetailDeviceCondition_KeyPress);
            this.txtDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceCondition_Validating);
            // 
            // txtDetailDeviceName
            // 
            resources.ApplyResources(this.txtDetailDeviceName, "txtDetailDeviceName");
            this.txtDetailDeviceName.BaseWndPrcFlg = false;
            this.txtDetailDeviceName.InputKanaFlg = false;
            this.txtDetailDeviceName.IsAllowLocalDevice = false;
            this.txtDetailDeviceName.IsRequired = true;
            this.txtDetailDeviceName.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailDeviceName.Name = "txtDetailDeviceName";
            this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
            this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
            // 
            // cmbDetailDeviceRadix
            // 
            resources.ApplyResources(this.cmbDetailDeviceRadix, "cmbDetailDeviceRadix");
            this.cmbDetailDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceRadix.FormattingEnabled = true;
            this.cmbDetailDeviceRadix.IntValue = 0;
            this.cmbDetailDeviceRadix.IsEscape = true;
            this.cmbDetailDeviceRadix.ItemName = null;
            this.cmbDetailDeviceRadix.Name = "cmbDetailDeviceRadix";
            this.cmbDetailDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbDetailDeviceRadix_SelectedIndexChanged);
            // 
            // cmbDetailDeviceCondition
            // 
            resources.ApplyResources(this.cmbDetailDeviceCondition, "cmbDetailDeviceCondition");
            this.cmbDetailDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceCondition.FormattingEnabled = true;
            this.cmbDetailDeviceCondition.IntValue = 0;
            this.cmbDetailDeviceCondition.IsEscape = true;
            this.cmbDetailDeviceCondition.ItemName = null;
            this.cmbDetailDeviceCondition.Name = "cmbDetailDeviceCondition";
            this.cmbDetailDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDetailDevice
            // 
            resources.ApplyResources(this.chkDetailDevice, "chkDetailDevice");
            this.chkDetailDevice.BoolValue = false;
            this.chkDetailDevice.Name = "chkDetailDevice";
            this.chkDetailDevice.UseVisualStyleBackColor = true;
            this.chkDetailDevice.CheckedChanged += new System.EventHandler(this.chkDetailDevice_CheckedChanged);
            // 
            // lblDetailDeviceConditionValue
            // 
            resources.ApplyResources(this.lblDetailDeviceConditionValue, "lblDetailDeviceConditionValue");
            this.lblDetailDeviceConditionValue.Name = "lblDetailDeviceConditionValue";
            // 
            // lblDetailDeviceRadix
            // 
            resources.ApplyResources(this.lblDetailDeviceRadix, "lblDetailDeviceRadix");
            this.lblDetailDeviceRadix.Name = "lblDetailDeviceRadix";
            // 
            // lblDetailDeviceCondition
            // 
            resources.ApplyResources(this.lblDetailDeviceCondition, "lblDetailDeviceCondition");
            this.lblDetailDeviceCondition.Name = "lblDetailDeviceCondition";
            // 
            // lblDetailDeviceName
            // 
            resources.ApplyResources(this.lblDetailDeviceName, "lblDetailDeviceName");
            this.lblDetailDeviceName.Name = "lblDetailDeviceName";
            // 
            // grpDetailStepNo
            // 
            resources.ApplyResources(this.grpDetailStepNo, "grpDetailStepNo");
            this.grpDetailStepNo.Controls.Add(this.txtDetailStepProgramName);
            this.grpDetailStepNo.Controls.Add(this.lblLoggingIntervalTypeStep);
            this.grpDetailStepNo.Controls.Add(this.cmbDetailStepStartCondition);
            this.grpDetailStepNo.Controls.Add(this.chkDetailStepNo);
            this.grpDetailStepNo.Controls.Add(this.txtDetailStepNoValue);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepStartCondition);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepNoValue);
            this.grpDetailStepNo.Controls.Add(this.lblDetailStepProgramName);
            this.grpDetailStepNo.Name = "grpDetailStepNo";
            this.grpDetailStepNo.TabStop = false;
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
            // lblLoggingIntervalTypeStep
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeStep, "lblLoggingIntervalTypeStep");
            this.lblLoggingIntervalTypeStep.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeStep.Name = "lblLoggingIntervalTypeStep";
            // 
            // cmbDetailStepStartCondition
            // 
            resources.ApplyResources(this.cmbDetailStepStartCondition, "cmbDetailStepStartCondition");
            this.cmbDetailStepStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailStepStartCondition.FormattingEnabled = true;
            this.cmbDetailStepStartCondition.IntValue = 0;
            this.cmbDetailStepStartCondition.IsEscape = true;
            this.cmbDetailStepStartCondition.ItemName = null;
            this.cmbDetailStepStartCondition.Name = "cmbDetailStepStartCondition";
            this.cmbDetailStepStartCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkDetailStepNo
            // 
            resources.ApplyResources(this.chkDetailStepNo, "chkDetailStepNo");
            this.chkDetailStepNo.BoolValue = false;
            this.chkDetailStepNo.Name = "chkDetailStepNo";
            this.chkDetailStepNo.UseVisualStyleBackColor = true;
            this.chkDetailStepNo.CheckedChanged += new System.EventHandler(this.chkDetailStepNo_CheckedChanged);
            // 
            // txtDetailStepNoValue
            // 
            resources.ApplyResources(this.txtDetailStepNoValue, "txtDetailStepNoValue");
            this.txtDetailStepNoValue.BaseWndPrcFlg = false;
            this.txtDetailStepNoValue.InputKanaFlg = false;
            this.txtDetailStepNoValue.IntValue = 0;
            this.txtDetailStepNoValue.IsRequired = true;
            this.txtDetailStepNoValue.ItemName = null;
            this.txtDetailStepNoValue.Max = 1228799;
            this.txtDetailStepNoValue.Min = 0;
            this.txtDetailStepNoValue.Name = "txtDetailStepNoValue";
            this.txtDetailStepNoValue.StringValue = "0";
            this.txtDetailStepNoValue.StrNumberCheckErrMsg = Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailStepNoValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailStepNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepNoValue_Validating);
            // 
            // lblDetailStepStartCondition
            // 
            resources.ApplyResources(this.lblDetailStepStartCondition, "lblDetailStepStartCondition");
            this.lblDetailStepStartCondition.Name = "lblDetailStepStartCondition";
            // 
            // lblDetailStepNoValue
            // 
            resources.ApplyResources(this.lblDetailStepNoValue, "lblDetailStepNoValue");
            this.lblDetailStepNoValue.Name = "lblDetailStepNoValue";
            // 
            // lblDetailStepProgramName
            // 
            resources.ApplyResources(this.lblDetailStepProgramName, "lblDetailStepProgramName");
            this.lblDetailStepProgramName.Name = "lblDetailStepProgramName";
            // 
            // txtLoggingIntervalTypeTime
            // 
            resources.ApplyResources(this.txtLoggingIntervalTypeTime, "txtLoggingIntervalTypeTime");
            this.txtLoggingIntervalTypeTime.BaseWndPrcFlg = false;
            this.txtLoggingIntervalTypeTime.InputKanaFlg = false;
            this.txtLoggingIntervalTypeTime.IntValue = 1;
            this.txtLoggingIntervalTypeTime.IsRequired = true;
            this.txtLoggingIntervalTypeTime.ItemName = Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.Max = 86400000;
            this.txtLoggingIntervalTypeTime.Min = 1;
            this.txtLoggingIntervalTypeTime.Name = "txtLoggingIntervalTypeTime";
            this.txtLoggingIntervalTypeTime.StringValue = "1";
            this.txtLoggingIntervalTypeTime.StrNumberCheckErrMsg = Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeTime_Validating);
            // 
            // cmbLoggingIntervalTypeTime
            // 
            resources.ApplyResources(this.cmbLoggingIntervalTypeTime, "cmbLoggingIntervalTypeTime");
            this.cmbLoggingIntervalTypeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.chkLoggingIntervalTypeTimeEnd.BoolValue = false;
            this.chkLoggingIntervalTypeTimeEnd.Name = "chkLoggingIntervalTypeTimeEnd";
            this.chkLoggingIntervalTypeTimeEnd.UseVisualStyleBackColor = true;
            this.chkLoggingIntervalTypeTimeEnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            this.chkLoggingIntervalTypeTimeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.chkLoggingIntervalTypeTimeEnd_Validating);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeLabelDetail);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeInterrupt);
            this.groupBox1.Controls.Add(this.cmbInterruptPointer);
            this.groupBox1.Controls.Add(this.lblInterruptPointer);
            this.groupBox1.Controls.Add(this.lblInterruptPointerIntervalUnit);
            this.groupBox1.Controls.Add(this.txtInterruptPointerInterval);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeInterrupt);
            this.groupBox1.Controls.Add(this.chkLoggingIntervalTypeTimeEnd);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeAlways);
            this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.grpDetailStepNo);
            this.groupBox1.Controls.Add(this.grpDetailDevice);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeAlways);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblLoggingIntervalTypeLabelDetail
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeLabelDetail, "lblLoggingIntervalTypeLabelDetail");
            this.lblLoggingIntervalTypeLabelDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeLabelDetail.Name = "lblLoggingIntervalTypeLabelDetail";
            // 
            // lblLoggingIntervalTypeDetail
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeDetail, "lblLoggingIntervalTypeDetail");
            this.lblLoggingIntervalTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeDetail.Name = "lblLoggingIntervalTypeDetail";
            // 
            // lblLoggingIntervalTypeInterrupt
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeInterrupt, "lblLoggingIntervalTypeInterrupt");
            this.lblLoggingIntervalTypeInterrupt.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeInterrupt.Name = "lblLoggingIntervalTypeInterrupt";
            // 
            // cmbInterruptPointer
            // 
            resources.ApplyResources(this.cmbInterruptPointer, "cmbInterruptPointer");
            this.cmbInterruptPointer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterruptPointer.FormattingEnabled = true;
            this.cmbInterruptPointer.IntValue = 0;
            this.cmbInterruptPointer.IsEscape = true;
            this.cmbInterruptPointer.ItemName = null;
            this.cmbInterruptPointer.Name = "cmbInterruptPointer";
            this.cmbInterruptPointer.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblInterruptPointer
            // 
            resources.ApplyResources(this.lblInterruptPointer, "lblInterruptPointer");
            this.lblInterruptPointer.Name = "lblInterruptPointer";
            // 
            // lblInterruptPointerIntervalUnit
            // 
            resources.ApplyResources(this.lblInterruptPointerIntervalUnit, "lblInterruptPointerIntervalUnit");
            this.lblInterruptPointerIntervalUnit.Name = "lblInterruptPointerIntervalUnit";
            // 
            // txtInterruptPointerInterval
            // 
            resources.ApplyResources(this.txtInterruptPointerInterval, "txtInterruptPointerInterval");
            this.txtInterruptPointerInterval.BaseWndPrcFlg = false;
            this.txtInterruptPointerInterval.InputKanaFlg = false;
            this.txtInterruptPointerInterval.IntValue = 50;
            this.txtInterruptPointerInterval.IsRequired = true;
            this.txtInterruptPointerInterval.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtInterruptPointerInterval.Max = 99;
            this.txtInterruptPointerInterval.Min = 1;
            this.txtInterruptPointerInterval.Name = "txtInterruptPointerInterval";
            this.txtInterruptPointerInterval.StringValue = "50";
            this.txtInterruptPointerInterval.StrNumberCheckErrMsg = "- No.{0:d2}[{1}][{2}]";
            this.txtInterruptPointerInterval.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtInterruptPointerInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeMultiCPUIntervalTime_Validating);
            // 
            // rdoLoggingIntervalTypeInterrupt
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeInterrupt, "rdoLoggingIntervalTypeInterrupt");
            this.rdoLoggingIntervalTypeInterrupt.BoolValue = false;
            this.rdoLoggingIntervalTypeInterrupt.Name = "rdoLoggingIntervalTypeInterrupt";
            this.rdoLoggingIntervalTypeInterrupt.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeInterrupt.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeInterrupt_CheckedChanged);
            // 
            // LoggingIntervalControl_LHCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingIntervalDescription);
            this.Name = "LoggingIntervalControl_LHCPU";
            this.grpDetailDevice.ResumeLayout(false);
            this.grpDetailDevice.PerformLayout();
            this.grpDetailStepNo.ResumeLayout(false);
            this.grpDetailStepNo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>時間単位の種類</summary>
        private enum TimeUnitType : sbyte
        {
            /// <summary>
            /// These values are what cmbLoggingIntervalTypeTime.IntValue holds, and they are the
            /// keys SetSettingDataToScreen adds to the unit list.
            /// </summary>
            Second = 1,
            MilliSecond = 2,
        }
    }
}
