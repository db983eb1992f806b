/*
 * Edits the trigger part of one logging setting: the DataManager entry at
 * _settingControl.SettingIndex, with a device/process choice, a device name, a data type, a
 * condition, a radix and a comparison value. EnterPage starts a DataManager change, rewrites the
 * stored device name through ConvDeviceStart, copies the stored values into the controls and
 * redraws which controls are enabled. While the user edits, DataChanged, the Validating/Validated
 * handlers and the radix handler keep the value text within the selected radix and data type,
 * rebuild the data type and condition lists when the device name changes, and set _isChanged.
 * LeavePage runs the required check, writes the controls back, runs the consistency check and
 * calls Commit only when every step passes. The backup fields hold the last accepted radix, value
 * text, data type and per-kind conditions, so a rejected edit can be put back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Exchange;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    public partial class LoggingTriggerControl_FX5CPU : PageControl
    {
        #region static
        /// <summary>
        /// Passed as the class code to every CtrlError this page raises, always together with
        /// 0x0000 as the detail code.
        /// </summary>
        private const UInt16 CLASS_CODE = 1293;
        #endregion

        /// <summary>
        /// Result of the last IsValidDeviceName check. It is set in
        /// txtLoggingTriggerDeviceName_Validated and cleared when RedrawControlDeviceChanging
        /// blanks an invalid name. While it is false, the data type, condition, radix and value
        /// controls stay disabled. It starts false, so those controls remain disabled until a name
        /// passes validation.
        /// </summary>
        private bool isValidDeviceName = false;
	    /// <summary>
	    /// Last radix accepted for the value text. The radix handler uses it as the radix to
	    /// convert from, and restores the combo to it when a conversion or check fails.
	    /// SetSettingDataToScreen refreshes it, and so does each successful CheckDeviceCondition or
	    /// CheckDeviceCondition2.
	    /// </summary>
	    private int DeviceRadixBackup;
        /// <summary>
        /// Last condition chosen while a bit data type was selected. ReSettingDetailDeviceCondition
        /// reselects it when the device name turns into a bit device; 0 means nothing is remembered
        /// yet and Off_On is used.
        /// </summary>
        private int DetailBitDeviceConditionBackup;
        /// <summary>
        /// Word counterpart of DetailBitDeviceConditionBackup. When it is 0,
        /// ReSettingDetailDeviceCondition falls back to Equal.
        /// </summary>
        private int DetailWordDeviceConditionBackup;
        /// <summary>
        /// Last selected data type that was neither None nor Bit. RedrawDetailDeviceDataType
        /// returns early while the combo still equals it. RedrawControlDeviceChanging reselects it
        /// after rebuilding the data type list, if the new list contains it.
        /// </summary>
        private int DetailWordDataTypeBackup;
        /// <summary>
        /// Last value text that passed the checks. It is written back into the value box whenever
        /// CheckDeviceCondition or the radix conversion rejects the current text.
        /// </summary>
        private string DeviceConditionBackup = "";
        /// <summary>
        /// Device name for which the data type list was last built. The list is rebuilt only when
        /// the name differs from this value. It starts empty, so the first valid non-empty name
        /// always builds the list.
        /// </summary>
        private string devBk = string.Empty;

        public LoggingTriggerControl_FX5CPU()
        {
            // Must come first, because the lines below set properties on controls that
            // InitializeComponent creates.
            InitializeComponent();
            // ItemName is assigned here because the designer code leaves it null on both text
            // boxes.
            txtLoggingTriggerDeviceName.ItemName = Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            txtLoggingTriggerDeviceConditionValue.ItemName = Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            //「デバイス」で指定できるデバイス名称の最大文字数:32
            txtLoggingTriggerDeviceName.MaxLength = 32;
        }

        #region overrides
        /// <summary>
        /// Moves focus to the device name box only when five conditions all hold for the current
        /// setting: it is trigger logging, the device condition and device-changing flags are on, a
        /// name is stored, and DataManager.CheckTriggerDeviceSettingInfoForProject rejects the
        /// setting. In every other case focus is left where it is.
        /// </summary>
        public override void MoveFocus()
        {
            DataManager dataManager = DataManager.GetInstance();
            // nIndex holds the same index as _settingControl.SettingIndex, which the other
            // conditions read directly.
            int nIndex = _settingControl.SettingIndex;
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.TriggerLogging &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "" &&
                !(DataManager.CheckTriggerDeviceSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[nIndex])))
            {
                txtLoggingTriggerDeviceName.Focus();
            }
        }
        #endregion

        #region Form method
        public override void EnterPage()
        {
            // The base page logic runs before the DataManager change is started and the controls
            // are loaded.
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            // Begins a DataManager change. LeavePage ends it with Commit, but only after the
            // required and consistency checks both pass.
            dataManager.StartChange();

            // Runs before SetSettingDataToScreen, so the name box shows the device name after
            // DataManager.GetDeviceText has rewritten it.
            ConvDeviceStart();
            SetSettingDataToScreen();
            // A null sender matches both branches of RedrawControls, so the enable state of every
            // control group is recomputed from the loaded values.
            RedrawControls(null);
            // Loading values into the controls can raise DataChanged and the radio handlers, which
            // set _isChanged. Clearing it here means that only edits made after entering the page
            // mark the page as changed.
            _isChanged = false;

            // Uses the same trigger conditions as MoveFocus, without the project check. It reloads
            // the stored name and runs the validation that shows messages, so an invalid stored
            // name reports its error as soon as the page opens.
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.TriggerLogging &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging &&
                dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "")
            {
                txtLoggingTriggerDeviceName.Text = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName.ToString();
                // The text is saved before validating and written back if validation fails, so the
                // box still holds the stored name afterwards.
                string strText = txtLoggingTriggerDeviceName.Text;
                if (!(txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.TriggerDeviceNameError, GuiIconIdType.Error)))
                {
                    txtLoggingTriggerDeviceName.Text = strText;
                }
            }
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base class cancels, this page writes nothing to the DataManager and does not
            // call Commit.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled) { return; }
            DataManager dataManager = DataManager.GetInstance();

		    // The required check runs only when the caller asks for it. Passing true makes a
		    // failure show a message and move focus to the failing box.
		    if (isRequiredCheck && !CheckRequired(true))
            {
                isCanceled = true;
                return;
            }
            // The controls must be written back before CheckConsistency, because that method reads
            // the trigger data from the DataManager, not from the controls.
            SetSettingDataToDataManager();

		    // A failure here leaves the written values in the DataManager but skips Commit and
		    // cancels leaving the page.
		    if(!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // Reached only when every check has passed.
            dataManager.Commit();
        }

        public override bool CheckPageRequired()
        {
            // Runs the same checks as LeavePage, but silently: no message boxes, no rollback and
            // no focus change.
            return CheckRequired(false);
        }
        #endregion
        #region control method
        /// <summary>
        /// Returns true at once when the device radio button is off, so a process trigger is never
        /// checked here. With bShowErrMsg true, each failure shows a message, may roll back the
        /// text, focuses the box and returns false. With false, it only returns false. Both modes
        /// write the upper-cased device name back into the box as a side effect. Only the message
        /// mode also checks the name against the selected data type.
        /// </summary>
        private bool CheckRequired(bool bShowErrMsg)
        {
            if (rdoLoggingTriggerDevice.BoolValue == true)
            {
                // The name is checked only while its box is enabled. RedrawControlDeviceChanging
                // enables the box together with the device radio button.
                if (txtLoggingTriggerDeviceName.Enabled)
                {
                    if (bShowErrMsg)
                    {
                        // The overload that takes message arguments returns a bool. On false, the
                        // last accepted text is rolled back before focus moves to the box.
                        if (!(txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.TriggerDeviceNameError, GuiIconIdType.Error)))
                        {
                            txtLoggingTriggerDeviceName.RollbackText();
                            txtLoggingTriggerDeviceName.Focus();
                            return false;
                        }
                        // Upper-casing comes before the device type lookup, so GetDeviceType and
                        // GetDeviceEnd see the same text that will be stored.
                        txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();

                        //ビットデバイス名/ワードデバイス名の判定
                        DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                        //比較の場合、デバイスタイプがビット型であるかチェックする
                        DataType checkDataType = DataType.Word;  //ワード型
                        // A bit device is checked as one Bit element, and every other device type
                        // as one Word element. A null from GetDeviceEnd means the name cannot
                        // address even one element of that type.
                        if (deviceDeviceType == DeviceType.Bit)
                        {
                            checkDataType = DataType.Bit;  //ビット型
                        }

                        string strDeviceEnd = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);
                        if (strDeviceEnd == null)
                        {
                            //エラー
                            MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtLoggingTriggerDeviceName.Focus();
                            return false;
                        }

                        // The second lookup uses the data type chosen in the combo. The name can
                        // pass the first check and still fail here, which shows the device type
                        // error instead of the name error.
                        checkDataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
                        strDeviceEnd = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);
                        if (strDeviceEnd == null)
                        {
                            MessageBox.Show(Resources.IntervalDeviceNameDeviceTypeError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtLoggingTriggerDeviceName.Focus();
                            return false;
                        }

                    }
                    else
                    {
                        // The parameterless overload returns an int; any nonzero value counts as a
                        // failure.
                        if (txtLoggingTriggerDeviceName.TextBoxValidating() != 0)
                        {
                            return false;
                        }
                        txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                        //ビットデバイス名/ワードデバイス名の判定
                        DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                        //比較の場合、デバイスタイプがビット型であるかチェックする
                        DataType checkDataType = DataType.Word;  //ワード型
                        if (deviceDeviceType == DeviceType.Bit)
                        {
                            checkDataType = DataType.Bit;  //ビット型
                        }

                        string strDeviceEnd = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);
                        if (strDeviceEnd == null)
                        {
                            return false;
                        }
                    }
                }
                // The value box is enabled only for a valid word-device name whose condition is
                // not Changing, so bit devices and Changing conditions skip the value check.
                if (txtLoggingTriggerDeviceConditionValue.Enabled)
                {
                    if (bShowErrMsg)
                    {
                        // Validated with empty message texts. CheckDeviceCondition then shows its
                        // own range message, so the text is rolled back only after that check
                        // fails.
                        if (!(txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error)))
                        {
                            txtLoggingTriggerDeviceConditionValue.Focus();
                            return false;
                        }

                        // On failure, CheckDeviceCondition has already shown its message and
                        // restored the radix and value backups; RollbackText is applied after
                        // that.
                        if (!(CheckDeviceCondition()))
                        {
                            txtLoggingTriggerDeviceConditionValue.RollbackText();
                            txtLoggingTriggerDeviceConditionValue.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                        {
                            return false;
                        }

                        // Makes the same parse, length and range checks as CheckDeviceCondition,
                        // without messages and without restoring backups.
                        if (!(CheckDeviceCondition2()))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the stored trigger data with a freshly constructed LoggingTriggerData on four
        /// fields: device condition, device changing, device name and step number. If all four
        /// still equal the new object's values, the page passes without checks. If any differs, it
        /// runs the full required check with messages. CheckRequired reads the controls, which
        /// LeavePage has just copied into this data.
        /// </summary>
        private bool CheckConsistency()
        {
            DataManager dataManager = DataManager.GetInstance();
            int nIndex = _settingControl.SettingIndex;
            LoggingTriggerData triggerData = dataManager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;
            LoggingTriggerData oldLoggingTriggerData = new LoggingTriggerData();
            if (!(triggerData.BDeviceCondition == oldLoggingTriggerData.BDeviceCondition &&
                triggerData.BDeviceChanging == oldLoggingTriggerData.BDeviceChanging &&
                triggerData.StrDeviceName == oldLoggingTriggerData.StrDeviceName &&
                triggerData.BDeviceStepNo == oldLoggingTriggerData.BDeviceStepNo))
            {
                if (!(CheckRequired(true)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shared handler for the data type and condition combos and for TextChanged on both text
        /// boxes. Events are ignored until a setting control is assigned, so nothing before that
        /// marks the page changed.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            if (_settingControl == null)
            {
                return;
            }

            // Every text change in the enabled name box reruns the Validated logic. The validity
            // flag, the data type list and the condition list therefore follow the name as it is
            // typed, not only when focus leaves the box.
            if (sender == txtLoggingTriggerDeviceName && txtLoggingTriggerDeviceName.Enabled)
            {
                txtLoggingTriggerDeviceName_Validated(sender, e);
            }

            // The sender picks which group is redrawn. A text box sender matches neither branch of
            // RedrawControls, so for edits in the name box the Validated call above did the
            // redraw.
            RedrawControls(sender);
            _isChanged = true;
        }

        private void RedrawControls(object sender)
        {
            // The condition combo and a full redraw both recompute the enable state from the
            // device radio button.
            if (sender == null || sender == cmbLoggingTriggerDeviceCondition)
            {
                if (rdoLoggingTriggerDevice.BoolValue)
                {
                    RedrawControlDeviceCondition(true);
                }
                else
                {
                    RedrawControlDeviceCondition(false);
                }
            }

            // A full redraw or a data type change rechecks the value text against the new type.
            if (sender == null || sender == cmbDetailDeviceDataType)
            {
                RedrawDetailDeviceDataType();
            }
        }

        private void RedrawControlDeviceCondition(bool isEnabled)
        {
            // Passes the flag through unchanged. All enable logic is in
            // RedrawControlDeviceChanging.
            RedrawControlDeviceChanging(isEnabled);
        }

        /// <summary>
        /// When isEnabled is false, the value text is first reduced to a value in range or to "0",
        /// and an invalid name is cleared. The name box then follows isEnabled. The data type and
        /// condition combos follow it only for a valid name, and the radix and value controls only
        /// for a valid word-device name whose condition is not Changing.
        /// </summary>
        private void RedrawControlDeviceChanging(bool isEnabled)
        {
            if (isEnabled == false)
            {
                // The value is upper-cased before the checks. If TextBoxValidating reports an
                // error, the text is left as it is.
                if (txtLoggingTriggerDeviceConditionValue.StringValue != "")
                {
                    txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                    Int64 num = 0;
                    if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                    {
                        // Radix value 1 takes the decimal parse path. A failed parse sets "0" and
                        // leaves num at 0, which then passes the range check.
                        if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                        {
                            if (!Int64.TryParse(txtLoggingTriggerDeviceConditionValue.StringValue, out num))
                            {
                                txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }

                            // CheckValue returns true when num is out of range. For example,
                            // "70000" with data type Word is above 65535, so the text becomes "0".
                            if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                            {
                                txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                        else if (cmbLoggingTriggerDeviceRadix.IntValue == 2)
                        {
                            // Radix value 2 takes the hex path. GetHexValue throws on non-hex text
                            // or on too many digits for the type; for example, "FFFFF" with Word
                            // overflows UInt16, and the catch sets "0".
                            try
                            {
                                num = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);

                                if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                                {
                                    txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                }
                            }
                            catch
                            {
                                txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    // An empty value becomes "0", so a disabled value box never keeps an empty
                    // text.
                    txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                }

                // An empty or invalid name is cleared and the flag reset. The dependent controls
                // are then disabled in the else branch below.
                if (!(IsValidDeviceName(txtLoggingTriggerDeviceName.StringValue)))
                {
                    txtLoggingTriggerDeviceName.StringValue = "";
                    isValidDeviceName = false;
                }
                else
                {
                    txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                }
            }

            // The name box always follows isEnabled, even when the name is invalid, so the user
            // can fix the name.
            txtLoggingTriggerDeviceName.Enabled = isEnabled;

            if (isValidDeviceName)
            {
                cmbDetailDeviceDataType.Enabled = isEnabled;
                cmbLoggingTriggerDeviceCondition.Enabled = isEnabled;

                //ビットデバイス名/ワードデバイス名の判定
                DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                // The data type list is rebuilt only when the name differs from devBk. Unchanged
                // names keep the current list and selection.
                if (devBk != txtLoggingTriggerDeviceName.StringValue)
                {
                    devBk = txtLoggingTriggerDeviceName.StringValue;
                    // The list comes from DataManager for this device. The five types below are
                    // then removed; removing a key the list lacks does nothing.
                    SortedList<int, string> dataTypeMapTemp = DataManager.GetDataTypeMap(txtLoggingTriggerDeviceName.StringValue);

                    //デバイス選択に含まれていないデータタイプは削除
                    dataTypeMapTemp.Remove((int)DataType.Float);
                    dataTypeMapTemp.Remove((int)DataType.SingleCharString);
                    dataTypeMapTemp.Remove((int)DataType.MultiCharString);
                    dataTypeMapTemp.Remove((int)DataType.Time);
                    dataTypeMapTemp.Remove((int)DataType.TimeBCD);

                    cmbDetailDeviceDataType.DataMap = dataTypeMapTemp;

                    // oldType is read before the backup is overwritten, so the type reselected is
                    // the one remembered before this rebuild. The backup then takes the current
                    // selection, unless that is None or Bit.
                    DataType oldType = (DataType)DetailWordDataTypeBackup;
                    if (cmbDetailDeviceDataType.IntValue != (int)DataType.None && cmbDetailDeviceDataType.IntValue != (int)DataType.Bit)
                    {
                        DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
                    }

                    //古い値が選択できれば古いタイプを表示
                    if (dataTypeMapTemp.ContainsKey((int)oldType))
                    {
                        cmbDetailDeviceDataType.IntValue = (int)oldType;
                    }
                    else if (dataTypeMapTemp.Keys.Count > 0)
                    {
                        cmbDetailDeviceDataType.IntValue = dataTypeMapTemp.Keys[0];
                    }
                }

                // Only Word and WordEx devices can have the radix and value controls enabled.
                // Every other device type takes the else branch, which disables them.
                if (deviceDeviceType == DeviceType.Word || deviceDeviceType == DeviceType.WordEx)
                {
                    // With an enabled word device and the Changing condition, the value is reduced
                    // to a value in range or to "0" as above. The radix and value controls are
                    // then disabled, and the method returns before MaxLength is updated.
                    if (isEnabled && cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        if (txtLoggingTriggerDeviceConditionValue.StringValue != "")
                        {
                            txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                            Int64 num = 0;
                            if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                            {
                                if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                                {
                                    if (!Int64.TryParse(txtLoggingTriggerDeviceConditionValue.StringValue, out num))
                                    {
                                        txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }

                                    if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                                    {
                                        txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                else if (cmbLoggingTriggerDeviceRadix.IntValue == 2)
                                {
                                    try
                                    {
                                        num = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);

                                        if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                                        {
                                            txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                        }
                        cmbLoggingTriggerDeviceRadix.Enabled = false;
                        txtLoggingTriggerDeviceConditionValue.Enabled = false;
                        return;
                    }
                    // For the other word conditions, the radix and value controls follow
                    // isEnabled.
                    cmbLoggingTriggerDeviceRadix.Enabled = isEnabled;
                    txtLoggingTriggerDeviceConditionValue.Enabled = isEnabled;


                    if (isEnabled)
                    {
                        // The maximum length follows the radix and data type; for example, hex
                        // with DWord allows 8 characters and decimal with Word allows 6.
                        txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                    }
                }
                else
                {
                    cmbLoggingTriggerDeviceRadix.Enabled = false;
                    txtLoggingTriggerDeviceConditionValue.Enabled = false;
                }
            }
            else
            {
                // Without a valid name, all four dependent controls are disabled, whatever
                // isEnabled is.
                cmbDetailDeviceDataType.Enabled = false;
                cmbLoggingTriggerDeviceCondition.Enabled = false;
                cmbLoggingTriggerDeviceRadix.Enabled = false;
                txtLoggingTriggerDeviceConditionValue.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the data type selection changes, and on a full redraw.
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // Returns while the selection equals the remembered word type. Because Bit and None
            // are never stored, switching back from them to the remembered type also returns here.
            if (DetailWordDataTypeBackup == cmbDetailDeviceDataType.IntValue)
            {
                return;
            }

            if (cmbDetailDeviceDataType.IntValue != (int)DataType.None && cmbDetailDeviceDataType.IntValue != (int)DataType.Bit)
            {
                DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
            }

            //ビットデバイス名/ワードデバイス名の判定
            DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.Text);

            if (deviceDeviceType == DeviceType.Word || deviceDeviceType == DeviceType.WordEx)
            {
                // The seven word conditions continue. Any other value, such as a bit condition
                // still selected, returns without touching the value text.
                ConditionalExpression2 condition = (ConditionalExpression2)(SByte)cmbLoggingTriggerDeviceCondition.IntValue;
                switch (condition)
                {
                    case ConditionalExpression2.Equal:
                    case ConditionalExpression2.NotEqual:
                    case ConditionalExpression2.GreaterEqual:
                    case ConditionalExpression2.Greater:
                    case ConditionalExpression2.LessEqual:
                    case ConditionalExpression2.Less:
                    case ConditionalExpression2.Changing:
                        break;
                    default:
                        return;
                }

                // CheckDeviceCondition shows the range message and restores the backup text, and
                // then the text is set to "0". For example, switching from DWord to Word with
                // "100000" shows the Word range error and leaves "0".
                if (!(CheckDeviceCondition()))
                {
                    txtLoggingTriggerDeviceConditionValue.Text = "0";
                }
                // Recomputed because the new data type can change the allowed length; for example,
                // decimal goes from 11 characters for DWord to 6 for Word.
                txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
            }
        }
        #endregion
        #region event control
        /// <summary>
        /// Enables or disables the device fields from the state of the device radio button.
        /// </summary>
        private void chkLoggingTriggerDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rdoLoggingTriggerDevice)
            {
                RedrawControlDeviceCondition(rdoLoggingTriggerDevice.Checked);
                _isChanged = true;
            }
        }

        /// <summary>
        /// Uses the device radio button's state, not its own, so the device fields end up disabled
        /// whenever the device button is unchecked.
        /// </summary>
        private void chkLoggingTriggerProcess_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rdoLoggingTriggerProcess)
            {
                RedrawControlDeviceCondition(rdoLoggingTriggerDevice.Checked);
                _isChanged = true;
            }
        }
        #endregion
        #region exchange DataManager
        /// <summary>
        /// Copies the controls into the DataManager; MenuRedraw does the reverse with
        /// SetSettingDataToScreen.
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            SetSettingDataToDataManager();
        }

        public override void MenuRedraw()
        {
            SetSettingDataToScreen();
        }

        /// <summary>
        /// The order matters. The name is set before the condition list is built, because the list
        /// depends on the device type of the name. The radix is set before MaxLength is computed.
        /// The backups are recorded last, so they hold the values as loaded.
        /// </summary>
        private void SetSettingDataToScreen()
        {
            DataManager dataManager = DataManager.GetInstance();
            int nIndex = _settingControl.SettingIndex;
            LoggingTriggerData triggerData = dataManager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;

            rdoLoggingTriggerDevice.BoolValue = triggerData.BDeviceCondition;
            // The process radio button is loaded from BLogTrg, separately from the device flag.
            rdoLoggingTriggerProcess.BoolValue = triggerData.BLogTrg;

            txtLoggingTriggerDeviceName.StringValue = triggerData.StrDeviceName;

            // The data type is selected here, but its list is rebuilt later by
            // RedrawControlDeviceChanging once the name has been validated.
            cmbDetailDeviceDataType.IntValue = (int)triggerData.DataType;

            SortedList<int, string> dataMap = new SortedList<int, string>();

            //ビットデバイス名/ワードデバイス名の判定
            DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

            dataMap = new SortedList<int, string>();
            // A bit device gets the two edge conditions, and Word or WordEx gets the seven
            // comparisons. For any other device type, such as an empty name, the condition list
            // stays empty.
            if (deviceDeviceType == DeviceType.Bit)
            {
                dataMap.Add((int)ConditionalExpression2.Off_On, Resources.ConditionalExpressionOffOn);
                dataMap.Add((int)ConditionalExpression2.On_Off, Resources.ConditionalExpressionOnOff);
            }
            else if (deviceDeviceType == DeviceType.Word ||deviceDeviceType == DeviceType.WordEx)
            {
                dataMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual2);
                dataMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                dataMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                dataMap.Add((int)ConditionalExpression2.GreaterEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                dataMap.Add((int)ConditionalExpression2.Greater, Resources.ConditionalExpressionGreaterThan);
                dataMap.Add((int)ConditionalExpression2.LessEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                dataMap.Add((int)ConditionalExpression2.Less, Resources.ConditionalExpressionLessThan);
            }
            cmbLoggingTriggerDeviceCondition.DataMap = dataMap;
            // The stored condition is selected after the list is assigned.
            cmbLoggingTriggerDeviceCondition.IntValue = (int)triggerData.DeviceConditionalExpression2;

            dataMap = new SortedList<int, string>();
            // The radix list always has exactly these two entries.
            dataMap.Add((int)PointType.Decimal, Resources.PointTypeDecText);
            dataMap.Add((int)PointType.Hex, Resources.PointTypeHexText);
            cmbLoggingTriggerDeviceRadix.DataMap = dataMap;
            cmbLoggingTriggerDeviceRadix.IntValue = (int)triggerData.CardinalNumber;

            txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);

            txtLoggingTriggerDeviceConditionValue.StringValue = triggerData.StrConditionValue;
            // The backups start from the loaded radix and text, so the first failed check restores
            // the stored values.
            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;
        }

        /// <summary>
        /// Writes back each field that SetSettingDataToScreen loads, reading the current control
        /// values without any checks.
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            DataManager dataManager = DataManager.GetInstance();
            int nIndex = _settingControl.SettingIndex;
            LoggingTriggerData triggerData = dataManager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;

            triggerData.BDeviceCondition = rdoLoggingTriggerDevice.BoolValue;
            triggerData.BLogTrg = rdoLoggingTriggerProcess.BoolValue;

            triggerData.StrDeviceName = txtLoggingTriggerDeviceName.StringValue;
            // The data type is cast through SByte, as everywhere else this combo's IntValue is
            // turned into a DataType.
            triggerData.DataType = (DataType)(SByte)cmbDetailDeviceDataType.IntValue;

            triggerData.DeviceConditionalExpression2 = (ConditionalExpression2)cmbLoggingTriggerDeviceCondition.IntValue;

            triggerData.CardinalNumber = (PointType)cmbLoggingTriggerDeviceRadix.IntValue;

            triggerData.StrConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;
        }
        #endregion
        /// <summary>
        /// Filters typed characters by the selected radix. Decimal allows digits, '-' and backspace
        /// (8). Any other radix allows digits, a to f in either case, and backspace. Setting
        /// e.Handled to true drops the key.
        /// </summary>
        private void txtLoggingTriggerDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            //CTLキーの押下を関知する
            Int16 key = GetKeyState(0x11); //0x11 = CTLキー

            // GetKeyState sets the high bit, 0x8000, while a key is held. With Ctrl held, every
            // key passes through, and pasted text is checked later in Validating and LeavePage.
            if ((key & 0x8000) != 0)
            {
                //CTRLキーが押されている場合は、そのまま入力を許可する
                //貼り付けによる値の不当な指定は LeavePage 内の処理で対処する。
                return;
            }

            if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Decimal)
            {
                //10進数
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '-' || e.KeyChar == 8)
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
                //16進数
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar >= 'a' && e.KeyChar <= 'f' ||
                    e.KeyChar >= 'A' && e.KeyChar <= 'F' || e.KeyChar == 8)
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
        /// Converts the value text from the old radix to the new one. On failure, it shows the old
        /// radix's range message and restores both the radix and the text.
        /// </summary>
        private void cmbLoggingTriggerDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the selection equals the backup. This also covers the event raised if
            // restoring the combo below changes its selection again.
            if (DeviceRadixBackup == cmbLoggingTriggerDeviceRadix.IntValue)
            {
                return;
            }

            if (txtLoggingTriggerDeviceConditionValue.StringValue.Length > 0)
            {
                try
                {
                // Decimal to hex: Convert.ToInt64 and then GetHexText, so "-1" with the default
                // type becomes "FFFF". Hex to decimal: GetHexValue, so "FFFF" with Word becomes
                // "65535" and with the default type becomes "-1".
                if (DeviceRadixBackup == (int)PointType.Decimal)
                {
                    //10進数から16進数に変換
                    txtLoggingTriggerDeviceConditionValue.StringValue = GetHexText(Convert.ToInt64(txtLoggingTriggerDeviceConditionValue.StringValue), (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                }
                else
                {
                    //16進数から10進数に変換
                    txtLoggingTriggerDeviceConditionValue.StringValue = String.Format("{0:d}", GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue));

                }
                }
                catch (Exception)
                {
                    // The message uses the old radix, because the text that failed to convert was
                    // written in that radix.
                    string strMessage = GetCheckValueErrorMessage((PointType)(SByte)DeviceRadixBackup, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x0000, strMessage);
                    error.ShowMessageBox();
                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;
                    return;
                }
            }

            // Checks the converted text against the new radix. On success, the backups move to the
            // new radix and text.
            CheckDeviceCondition();
            // The length limit follows the new radix; for example, Word goes from 6 decimal
            // characters to 4 hex characters.
            txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);

            _isChanged = true;
        }
        /// <summary>
        /// Returns true and refreshes the backups when the text is empty or the box is disabled.
        /// Otherwise decimal text must parse as Int64, and hex text must fit GetLength and parse
        /// with GetHexValue. The number must then be in range for the data type. Each failure shows
        /// the current radix's range message and restores radix and text from the backups.
        /// </summary>
        private bool CheckDeviceCondition()
        {
            string strConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;
            if (strConditionValue == "" || !(txtLoggingTriggerDeviceConditionValue.Enabled))
            {
                DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
                DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

                return true;
            }
            Int64 num = 0;

            // If the radix is neither decimal nor hex, num stays 0, which passes the range check.
            if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Decimal)
            {
                //10進数
                if (!(Int64.TryParse(strConditionValue, out num)))
                {
                    string strMessage = GetCheckValueErrorMessage((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x0000, strMessage);
                    error.ShowMessageBox();
                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }
            }
            else if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Hex)
            {
                //16進数
                if (strConditionValue.Length > GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                {
                    string strMessage = GetCheckValueErrorMessage((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x0000, strMessage);
                    error.ShowMessageBox();
                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;

                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }

                try
                {
                    num = GetHexValue(strConditionValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    string strMessage = GetCheckValueErrorMessage((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x0000, strMessage);
                    error.ShowMessageBox();
                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;

                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }
            }

            // Hex values returned by GetHexValue already fit their type, so mainly decimal input
            // fails here; for example, "-1" with Word or DWord is below 0.
            if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
            {
                string strMessage = GetCheckValueErrorMessage((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x0000, strMessage);
                error.ShowMessageBox();
                cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;

                txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                return false;
            }

            // The backups change only on success, so a rollback always returns to the last
            // accepted state.
            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

            return true;
        }

        /// <summary>
        /// Silent form of CheckDeviceCondition, used by the silent required check. It applies the
        /// same rules and updates the backups on success, but shows no messages and never restores
        /// the controls.
        /// </summary>
        private bool CheckDeviceCondition2()
        {
            string strConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;
            if (strConditionValue == "" || !(txtLoggingTriggerDeviceConditionValue.Enabled))
            {
                DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
                DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

                return true;
            }
            Int64 num = 0;

            if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Decimal)
            {
                //10進数
                if (!(Int64.TryParse(strConditionValue, out num)))
                {
                    return false;
                }
            }
            else if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Hex)
            {
                //16進数
                if (strConditionValue.Length > GetLength((PointType)(SByte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                {
                    return false;
                }

                try
                {
                    num = GetHexValue(strConditionValue, (DataType)(SByte)cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
            {
                return false;
            }

            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

            return true;
        }
        /// <summary>
        /// Saves the current condition as the bit or the word backup, chosen by the selected data
        /// type. None saves nothing, and every type other than Bit and None counts as word.
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            switch ((DataType)(SByte)cmbDetailDeviceDataType.IntValue)
            {
                case DataType.Bit:
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
                case DataType.None:
                    break;
                case DataType.WordSigned:
                case DataType.DWordSigned:
                case DataType.Word:
                case DataType.DWord:
                default:
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the condition list only when the device type of the name differs from the kind
        /// of condition now selected, with WordEx counted as Word. The current condition is saved
        /// as the bit or word backup, depending on whether the new list contains it. The remembered
        /// condition of the new kind, or a default, is then selected.
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            DeviceType deviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);
            DeviceType newDeviceType = (deviceType == DeviceType.WordEx) ? DeviceType.Word : deviceType;

            // GetDeviceType returns None while the condition combo is disabled, so a disabled
            // combo always leads to a rebuild.
            if (GetDeviceType() == newDeviceType)
            {
                return;
            }

            SortedList<int, string> dataMap = new SortedList<int, string>();
            int nTempIntValue = 0;

            if (deviceType == DeviceType.Bit)
            {
                dataMap.Add((int)ConditionalExpression2.Off_On, Resources.ConditionalExpressionOffOn);
                dataMap.Add((int)ConditionalExpression2.On_Off, Resources.ConditionalExpressionOnOff);

                // A backup of 0 means no bit condition is remembered yet, so Off_On is selected.
                if (DetailBitDeviceConditionBackup == 0)
                {
                    nTempIntValue = (int)ConditionalExpression2.Off_On;
                }
                else
                {
                    nTempIntValue = DetailBitDeviceConditionBackup;
                }

                // Example: a word name with Greater selected is changed to a bit name. Greater is
                // not in the bit list, so it is saved as the word backup, and the bit backup or
                // Off_On is selected.
                if (dataMap.ContainsKey(cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }
            else if (deviceType == DeviceType.Word || deviceType == DeviceType.WordEx)
            {
                dataMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual2);
                dataMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                dataMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                dataMap.Add((int)ConditionalExpression2.GreaterEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                dataMap.Add((int)ConditionalExpression2.Greater, Resources.ConditionalExpressionGreaterThan);
                dataMap.Add((int)ConditionalExpression2.LessEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                dataMap.Add((int)ConditionalExpression2.Less, Resources.ConditionalExpressionLessThan);

                // Without a remembered word condition, Equal is selected.
                if (DetailWordDeviceConditionBackup == 0)
                {
                    nTempIntValue = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    nTempIntValue = DetailWordDeviceConditionBackup;
                }

                if (dataMap.ContainsKey(cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }

            }
            // For a device type that is neither bit nor word, the list is emptied and the
            // selection set to 0.
            cmbLoggingTriggerDeviceCondition.DataMap = dataMap;
            cmbLoggingTriggerDeviceCondition.IntValue = nTempIntValue;
        }

        /// <summary>
        /// 条件選択されているデバイスの種類を取得します。
        /// </summary>
        /// <returns>条件選択されているデバイスの種類。選択されていない場合は DeviceType.None を返却します。</returns>
        private DeviceType GetDeviceType()
        {
            int nCondition = cmbLoggingTriggerDeviceCondition.IntValue;

            // Checked first, so a disabled combo yields None whatever value it holds.
            if (cmbLoggingTriggerDeviceCondition.Enabled == false)
            {
                return DeviceType.None;
            }

            switch (nCondition)
            {
                case (int)ConditionalExpression2.Equal:
                case (int)ConditionalExpression2.Changing:
                case (int)ConditionalExpression2.NotEqual:
                case (int)ConditionalExpression2.GreaterEqual:
                case (int)ConditionalExpression2.Greater:
                case (int)ConditionalExpression2.LessEqual:
                case (int)ConditionalExpression2.Less:
                    return DeviceType.Word;
                default:
                    break;
            }

            if (nCondition == (int)ConditionalExpression2.Off_On || nCondition == (int)ConditionalExpression2.On_Off)
            {
                return DeviceType.Bit;
            }
            return DeviceType.None;
        }

        private void txtLoggingTriggerDeviceName_Validated(object sender, EventArgs e)
        {
            // The order matters. The redraw sets the condition combo's Enabled state, which
            // GetDeviceType reads inside ReSettingDetailDeviceCondition, and the backup is saved
            // after the condition may have been reselected.
            if (sender == txtLoggingTriggerDeviceName)
            {
                isValidDeviceName = IsValidDeviceName(txtLoggingTriggerDeviceName.StringValue);
                RedrawControlDeviceChanging(rdoLoggingTriggerDevice.Checked);
                ReSettingDetailDeviceCondition();
                SetDeviceConditionBackup();
            }
        }

        private void txtLoggingTriggerDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // Starts as true. Each failure below cancels the event and clears it.
            _bleavePage = true;

            // When focus moves to the process radio button, the name is checked only if Shift and
            // Tab are both held (0x10 and 0x09, as the comments below say). Any other way of
            // reaching that button skips validation.
            if(this.ActiveControl == this.rdoLoggingTriggerProcess)
            {
                Int16 key = GetKeyState(0x10);
                if ((key & 0x8000) != 0)
                {
                    //SHIFTが押下されているかどうかを確認
                    key = GetKeyState(0x09);
                    if ((key & 0x8000) != 0)
                    {
                        //TABが押下されているかどうかを確認
                    }
                    else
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
                // The cast requires _settingControl to be a LoggingControl_FX5CPU on this path.
                if (((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerDeviceName))
                {
                    return;
                }
                if (((LoggingControl_FX5CPU)_settingControl).IsBackBtmFocused() && (txtLoggingTriggerDeviceName == sender) && (txtLoggingTriggerDeviceName.Text.ToString() == ""))
                {
                    return;
                }
                // Here the parent form is cast without an is-check, so this path requires a
                // BaseForm parent.
                if(((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsTreeViewFocused() && (txtLoggingTriggerDeviceName.Text.ToString() == ""))
                {
                    return;
                }
            }

            // No checks while the parent form is changing.
            if (this.ParentForm is Ctrl.Frm.Common.BaseForm && ((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            Int16 nState = GetKeyState(0x10);
            // With Shift and Tab held, the name must pass validation and GetDeviceEnd for one Bit
            // or Word element. Otherwise leaving the box is cancelled.
            if ((nState & 0x8000) != 0)
            {

                nState = GetKeyState(0x09);
                if (((nState & 0x8000) == 0x8000) && (sender == txtLoggingTriggerDeviceName))
                {
                    if (!(txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.TriggerDeviceNameError, GuiIconIdType.Error)))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                    }

                    else
                    {
                        txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();

                        //ビットデバイス名/ワードデバイス名の判定
                        DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                        //比較の場合、デバイスタイプがビット型であるかチェックする
                        DataType checkDataType = DataType.Word;  //ワード型
                        if (deviceDeviceType == DeviceType.Bit)
                        {
                            checkDataType = DataType.Bit;  //ビット型
                        }

                        string strDeviceEnd = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);
                        if (strDeviceEnd == null)
                        {
                            //エラー
                            MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            _bleavePage = false;
                        }
                    }
                }
            }
            // Any move except to the process radio button runs the same two checks: validation
            // with messages, then GetDeviceEnd. The upper-cased name is written back before the
            // second check.
            if ((this.ActiveControl != this.rdoLoggingTriggerProcess) && (sender == txtLoggingTriggerDeviceName))
            {
                if (!(txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.TriggerDeviceNameError, GuiIconIdType.Error)))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
                txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();

                //ビットデバイス名/ワードデバイス名の判定
                DeviceType deviceDeviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                //比較の場合、デバイスタイプがビット型であるかチェックする
                DataType checkDataType = DataType.Word;  //ワード型
                if (deviceDeviceType == DeviceType.Bit)
                {
                    checkDataType = DataType.Bit;  //ビット型
                }

                string strDeviceEnd = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);
                if (strDeviceEnd == null)
                {
                    //エラー
                    MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    _bleavePage = false;
                }

            }
        }

        /// <summary>
        /// Returns false for a null or empty name without calling DataManager. Otherwise the name
        /// is valid when CheckDevice in Both mode reports no error.
        /// </summary>
        private bool IsValidDeviceName(string deviceName)
        {
            //入力無しの場合はエラー
            bool ret = false;

            if (string.IsNullOrEmpty(deviceName))
            {
                return ret;
            }

            AppCheckResult r = (AppCheckResult)DataManager.CheckDevice(deviceName, DeviceCheckMode.Both);
            ret = !r.IsError;

            return ret;
        }

        /// <summary>
        /// The checks depend on where focus goes. They are skipped for the cancel button and while
        /// the form is changing, and nothing is checked when focus goes to the process radio
        /// button. Moving to the condition combo never cancels; it only replaces bad text with "0".
        /// Any other move runs the full checks and cancels on failure.
        /// </summary>
        private void txtLoggingTriggerDeviceConditionValue_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerDeviceConditionValue))
            {
                return;
            }

            if (this.ParentForm is Ctrl.Frm.Common.BaseForm && ((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // Moving to the condition combo replaces text that fails validation with "0". Decimal
            // text out of range for the type also becomes "0"; hex text is not range-checked on
            // this path.
            if (this.ActiveControl == this.cmbLoggingTriggerDeviceCondition)
            {
                txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                {
                    txtLoggingTriggerDeviceConditionValue.Text = "0";
                }
                else
                {
                    if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Decimal)
                    {
                        Int64 num = 0;
                        // When parsing fails, num stays 0. Zero is in range for every type, so the
                        // text is left unchanged.
                        Int64.TryParse(txtLoggingTriggerDeviceConditionValue.Text, out num);
                        if (CheckValue(num, (DataType)(SByte)cmbDetailDeviceDataType.IntValue))
                        {
                            txtLoggingTriggerDeviceConditionValue.Text = "0";
                        }
                    }
                }
            }
            else if ((this.ActiveControl != this.rdoLoggingTriggerProcess) && (sender == txtLoggingTriggerDeviceConditionValue))
            {
                txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                // _bleavePage holds the validation result and then the CheckDeviceCondition
                // result. A failure at either step cancels, and after a range failure the text is
                // also rolled back.
                _bleavePage = txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error);

                if (_bleavePage)
                {
                    _bleavePage = CheckDeviceCondition();
                    if (!_bleavePage)
                    {
                        e.Cancel = true;

                        txtLoggingTriggerDeviceConditionValue.RollbackText();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns at the first null among the DataManager instance, its SettingData, the current
        /// setting entry and that entry's LoggingIntervalData. Otherwise the stored trigger device
        /// name is replaced with DataManager.GetDeviceText of itself.
        /// </summary>
        private void ConvDeviceStart()
        {
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager == null)
            {
                return;
            }
            if (dataManager.SettingData == null)
            {
                return;
            }
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null)
            {
                return;
            }
            dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName = DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName);
        }

        /// <summary>
        /// 進数とデータタイプに応じた照合値の最大文字数を取得します。
        /// </summary>
        private int GetLength(PointType pointType, DataType dataType)
        {
            switch (dataType)
            {
                case DataType.DWordSigned:
                case DataType.DWord:
                    // The widths fit the longest text of each type. "-2147483648" has 11
                    // characters and 32 bits need 8 hex digits; "-32768" has 6 characters and 16
                    // bits need 4 hex digits. Any radix other than Hex gets the decimal width.
                    return (pointType == PointType.Hex) ? 8 : 11;
                default:
                    return (pointType == PointType.Hex) ? 4 : 6;
            }
        }

        /// <summary>
        /// 値がデータタイプの範囲外かどうかを判定します。
        /// </summary>
        /// <returns>範囲外の場合は true</returns>
        private bool CheckValue(Int64 value, DataType dataType)
        {
            // DWordSigned is checked against the Int32 range, Word against UInt16 and DWord
            // against UInt32. Every other type, WordSigned included, is checked against the Int16
            // range. For example, 40000 passes for Word but fails for the default case.
            switch (dataType)
            {
                case DataType.DWordSigned:
                    return value < Int32.MinValue || value > Int32.MaxValue;
                case DataType.Word:
                    return value < UInt16.MinValue || value > UInt16.MaxValue;
                case DataType.DWord:
                    return value < UInt32.MinValue || value > UInt32.MaxValue;
                default:
                    return value < Int16.MinValue || value > Int16.MaxValue;
            }
        }

        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // In hex, both 32-bit types report the UInt32 bounds and all other types the UInt16
            // bounds. Decimal messages use the same ranges as CheckValue.
            if (pointType == PointType.Hex)
            {
                switch (dataType)
                {
                    case DataType.DWordSigned:
                    case DataType.DWord:
                        return String.Format(Resources.DeviceValueErrorHexFormat, UInt32.MinValue, UInt32.MaxValue);
                    default:
                        return String.Format(Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue);
                }
            }

            switch (dataType)
            {
                case DataType.DWordSigned:
                    return String.Format(Resources.DeviceValueErrorDecFormat, Int32.MinValue, Int32.MaxValue);
                case DataType.Word:
                    return String.Format(Resources.DeviceValueErrorDecFormat, UInt16.MinValue, UInt16.MaxValue);
                case DataType.DWord:
                    return String.Format(Resources.DeviceValueErrorDecFormat, UInt32.MinValue, UInt32.MaxValue);
                default:
                    return String.Format(Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue);
            }
        }

        private Int64 GetHexValue(string text, DataType dataType)
        {
            // Parses base-16 text at the width of the type. Signed types read the top bit as the
            // sign, so "FFFF" gives -1 for the default case and "FFFFFFFF" gives -1 for
            // DWordSigned. Non-hex text or too many digits throws, and every caller catches
            // Exception.
            switch (dataType)
            {
                case DataType.DWordSigned:
                    return Convert.ToInt32(text, 16);
                case DataType.Word:
                    return Convert.ToUInt16(text, 16);
                case DataType.DWord:
                    return Convert.ToUInt32(text, 16);
                default:
                    return Convert.ToInt16(text, 16);
            }
        }

        private string GetHexText(Int64 value, DataType dataType)
        {
            // Casts to the width of the type and formats as upper-case hex without padding. For
            // example, -1 gives "FFFFFFFF" for DWordSigned, and 255 gives "FF" for Word.
            switch (dataType)
            {
                case DataType.DWordSigned:
                    return String.Format("{0:X}", (Int32)value);
                case DataType.Word:
                    return String.Format("{0:X}", (UInt16)value);
                case DataType.DWord:
                    return String.Format("{0:X}", (UInt32)value);
                default:
                    return String.Format("{0:X}", (Int16)value);
            }
        }

        #region winApi
        /// <summary>
        /// Win32 call that returns the state of a virtual key; the high bit, 0x8000, is set while
        /// the key is down.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern Int16 GetKeyState(Int32 nVirtKey);
        #endregion
    }
}
