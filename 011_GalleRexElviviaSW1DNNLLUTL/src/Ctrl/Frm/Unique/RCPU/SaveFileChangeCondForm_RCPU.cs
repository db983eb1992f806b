/*
 * Edits the file-change condition of one logging setting held by the DataManager singleton: a
 * device name, its data type, a condition expression, a radix and a condition value. On Load it
 * opens a change session, converts the stored device name to display text, copies LoggingSaveData
 * into the controls and redraws them. Edits then flow through DataChanged and the
 * Validating/Validated handlers, which decide whether the device name is valid, rebuild the combo
 * lists and keep backup fields so that a rejected condition value can be put back. OK runs
 * CheckRequired, writes the controls back and commits; Cancel rolls back and asks first if
 * anything changed. SettingIndex must be set before the form loads, because every data access
 * indexes LoggingSettingDataArray with it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Operation;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// File change condition setting Screen
    /// </summary>
    public class SaveFileChangeCondForm_RCPU : Common.DialogForm
    {
        /// <summary>Whether the settings have changed</summary>
        protected bool _isChanged;
        /// <summary>
        /// Control that was being validated when the Cancel button became active without Tab held.
        /// The two Validating handlers set it (the device name box, or the condition combo).
        /// FormClosing moves focus back to it when the user declines to cancel, then clears it.
        /// </summary>
        private Control m_InpuCtrl;
        /// <summary>
        /// Result of the last IsValidDeviceName call, set only in
        /// txtFileChangeDeviceName_Validated. RedrawControlDeviceCondition enables the data type,
        /// condition, radix and value controls only while it is true. Because it starts false, the
        /// RedrawControls(null) call in Load leaves those controls disabled until the device name
        /// has been validated.
        /// </summary>
        private bool isValidDeviceName = false;

        /// <summary>
        /// Radix of the last condition value that was accepted. CheckDeviceCondition puts it back
        /// in the radix combo when a value is rejected. The radix handler compares against it to
        /// find the previous radix and treats 0 as "no radix accepted yet".
        /// </summary>
        private int DeviceRadixBackup = 0;
        /// <summary>
        /// Bit condition (OffOn/OnOff) remembered while the device is a word device, so switching
        /// back to a bit device reselects it. A value of 0 means nothing is saved, and
        /// ReSettingDetailDeviceCondition then falls back to OffOn.
        /// </summary>
        private int DetailBitDeviceConditionBackup = 0;
        /// <summary>
        /// Word comparison remembered while the device is a bit device. A value of 0 means nothing
        /// is saved, and ReSettingDetailDeviceCondition then falls back to Equal.
        /// </summary>
        private int DetailWordDeviceConditionBackup = 0;
        /// <summary>
        /// Last data type selected that was neither BIT nor CONTACT. RedrawControlDeviceCondition
        /// uses it to reselect a type after rebuilding the list, and RedrawDetailDeviceDataType
        /// returns early when the selection equals it.
        /// </summary>
        private int DetailWordDataTypeBackup = 0;
        /// <summary>
        /// Condition value text that was last accepted. CheckDeviceCondition restores it together
        /// with DeviceRadixBackup whenever it rejects the current text.
        /// </summary>
        private string DeviceConditionBackup = "";

        /// <summary>
        /// Index setting
        /// </summary>
        public int SettingIndex
        {
            // Readable only inside the form; the caller sets it before showing the dialog, and
            // every DataManager access here indexes LoggingSettingDataArray with it.
            private get;
            set;
        }

        /// <summary>
        /// Device name for which the data type list was last built. RedrawControlDeviceCondition
        /// rebuilds the list only when the name differs, so an unchanged name keeps the user's
        /// selection. Starting empty means the first valid name always builds the list.
        /// </summary>
        private string devBk = string.Empty;

        /// <summary>
        /// GetKeyState
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Constructor
        /// </summary>
        public SaveFileChangeCondForm_RCPU()
        {
            // Must run first, since the following lines configure controls that it creates.
            InitializeComponent();
            txtFileChangeDeviceName.ItemName = Properties.Resources.LoggingSaveControltxtFileChangeDeviceName;

            txtFileChangeDeviceConditionValue.ItemName = Properties.Resources.LoggingSaveControlTxtFileChangeDeviceConditionValue;
            txtFileChangeDeviceName.MaxLength = 73;
            // Overrides the false set by the designer code, because the constructor runs after
            // InitializeComponent.
            txtFileChangeDeviceName.IsAllowLocalDevice = true;
            isCheckActiveTextBox = false;
        }

        /// <summary>
        /// Display the dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveFileChangeCondForm_RCPU_Load(object sender, EventArgs e)
        {
            // Order matters: StartChange opens the session before ConvDeviceStart rewrites
            // StrDeviceName in the shared setting data, so a later Rollback also undoes that
            // conversion. SetSettingDataToScreen then reads the converted name, and
            // RedrawControls(null) redraws both parts of the screen.
            DataManager dataManager = DataManager.GetInstance();

            // Initialize or clear the backup data.
            dataManager.StartChange();

            // Conversion of Device
            ConvDeviceStart();

            // Setting the Setting Data to the screen
            SetSettingDataToScreen();

            // Control updating
            RedrawControls(null);

            // Any DataChanged calls raised while the controls were filled above would have set
            // this flag, so it is cleared here and only later edits count as changes.
            _isChanged = false;

            // Only for a SaveFile logging type whose trigger uses a changing device condition with
            // a non-empty device name. In that case the trigger's device name replaces the name
            // that SetSettingDataToScreen loaded from LoggingSaveData.
            if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingTypeData.LoggingType == LoggingType.SaveFile)
            {
                if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingTriggerData.BDeviceCondition)
                {
                    if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingTriggerData.BDeviceChanging)
                    {
                        if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingTriggerData.StrDeviceName != "")
                        {
                            txtFileChangeDeviceName.Text = dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingTriggerData.StrDeviceName;
                            string fileChangeDeviceNameText = txtFileChangeDeviceName.Text;
                            // The text saved just before the check is written back after a failed
                            // check, so the box keeps showing the trigger device name. The return
                            // only ends Load, since nothing follows the block.
                            if(txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.IconError) == false)
                            {
                                txtFileChangeDeviceName.Text = fileChangeDeviceNameText;
                                return;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Close processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveFileChangeCondForm_RCPU_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            // btnOk carries DialogResult.OK and btnCancel carries DialogResult.Cancel, so the
            // pressed button selects the branch below.
            if(((Form)sender).DialogResult == DialogResult.OK)
            {
                LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData;

                // Check
                if(CheckRequired() == false)
                {
                    // Keeps the dialog open; CheckRequired has already shown its message and
                    // focused the offending control.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Setting the UI data of the Setting Data
                    SetSettingDataToDataManager();

                    try
                    {
                        // Commit runs only after the controls have been copied into the setting
                        // data. If it throws an AppException, the message is shown and the dialog
                        // stays open so the user can correct the input or cancel.
                        dataManager.Commit();
                    }
                    catch(AppException appException)
                    {
                        appException.ShowMessageBox(0, 0);
                        e.Cancel = true;
                    }
                }
            }
            else if(((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Without changes, Cancel closes without asking, and the session opened on load
                // (holding the converted device name) is still rolled back.
                if(_isChanged)
                {
                    // Any answer other than Yes keeps the dialog open.
                    if(new CtrlError(GuiIconIdType.IconWarning, 0, 0,  Properties.Resources.DialogCancelConfirmMessage).ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        // The current text is saved, the box is rolled back while focus returns to
                        // it, and then the saved text is put back and selected. The user sees
                        // their own entry, highlighted, in the control they left.
                        if(m_InpuCtrl != null)
                        {
                            string tempT = "";
                            if(m_InpuCtrl is CustomTextBox)
                            {
                                tempT = ((CustomTextBox)m_InpuCtrl).Text;
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }
                            m_InpuCtrl.Focus();
                            if(m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Text = tempT;
                                ((CustomTextBox)m_InpuCtrl).Select(0, tempT.Length);
                            }
                            // Cleared so that a later close does not reuse this control.
                            m_InpuCtrl = null;
                        }
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        m_InpuCtrl = null;
                        // Yes discards the change session opened in Load.
                        DataManager.GetInstance().Rollback();
                    }
                }
                else
                {
                    dataManager.Rollback();
                }
            }
        }

        /// <summary>
        /// Set the contents of the Setting Data to the DataManager
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Copies each control back into LoggingSaveData; it is called only after CheckRequired
            // passes. The sbyte casts mirror the ones used when SetSettingDataToScreen read these
            // values. The condition value is stored as typed, in the radix that is saved next to
            // it in CardinalNumber.
            LoggingSaveData loggingSaveData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData;

            // Device (word)
            loggingSaveData.StrDeviceName = txtFileChangeDeviceName.StringValue;

            // Device (word) data type
            loggingSaveData.DataType = (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue;

            // Word device condition
            loggingSaveData.DeviceConditionalExpression2 = (ConditionalExpression2)(sbyte)cmbFileChangeDeviceCondition.IntValue;

            // Decimal / Hexadecimal
            loggingSaveData.CardinalNumber = (PointType)(sbyte)cmbFileChangeDeviceRadix.IntValue;

            // Device condition value (decimal)
            loggingSaveData.StrConditionValue = txtFileChangeDeviceConditionValue.Text;
        }

        /// <summary>
        /// Device conversion start
        /// </summary>
        private void ConvDeviceStart()
        {
            // Each guard returns silently on a null along the path. SettingIndex itself must still
            // be a valid index into LoggingSettingDataArray.
            DataManager dataManager = DataManager.GetInstance();

            if(dataManager == null)
            {
                return;
            }
            if(dataManager.SettingData == null)
            {
                return;
            }
            if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex] == null)
            {
                return;
            }
            if(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData == null)
            {
                return;
            }

            // Convert the device name to its display text
            dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData.StrDeviceName = DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData.StrDeviceName);
        }

        /// <summary>
        /// Set the contents of the Setting Data to the screen
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // Get the Data of Setting Data
            LoggingSaveData loggingSaveData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData;

            // Device (word)
            txtFileChangeDeviceName.StringValue = loggingSaveData.StrDeviceName;

            // Device (word) data type
            cmbFileChangeDeviceDataType.IntValue = (sbyte)loggingSaveData.DataType;

            // Word device condition
            SortedList<int, string> diffTypeMap = new SortedList<int, string>();
            // The condition list follows the device type of the loaded name. A bit device offers
            // OffOn/OnOff, a word or double-word device offers the seven comparisons, and any
            // other type gets an empty list.
            DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
            if(devType == DeviceType.Bit)
            {
                diffTypeMap.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                diffTypeMap.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);
            }
            else if(devType == DeviceType.Word || devType == DeviceType.DoubleWord)
            {
                // This is the same seven-entry list that ReSettingDetailDeviceCondition builds, so
                // the two must be kept in step.
                diffTypeMap.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual2);
                diffTypeMap.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                diffTypeMap.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                diffTypeMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                diffTypeMap.Add((int)ConditionalExpression2.GreaterThan, Properties.Resources.ConditionalExpressionGreaterThan);
                diffTypeMap.Add((int)ConditionalExpression2.LessThanOrEqual, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                diffTypeMap.Add((int)ConditionalExpression2.LessThan, Properties.Resources.ConditionalExpressionLessThan);
            }
            // The map is assigned before IntValue, so the stored condition is looked up in the new
            // list.
            cmbFileChangeDeviceCondition.DataMap = diffTypeMap;
            cmbFileChangeDeviceCondition.IntValue = (int)loggingSaveData.DeviceConditionalExpression2;

            // Decimal / Hexadecimal
            SortedList<int, string> cardMap = new SortedList<int, string>();

            // The keys are PointType values; other methods compare the radix combo's IntValue with
            // REMARK_DECIMAL and REMARK_HEXADECIMAL.
            cardMap.Add((int)PointType.REMARK_DECIMAL, Properties.Resources.PointTypeDecText);

            cardMap.Add((int)PointType.REMARK_HEXADECIMAL, Properties.Resources.PointTypeHexText);

            cmbFileChangeDeviceRadix.DataMap = cardMap;
            cmbFileChangeDeviceRadix.IntValue = (int)loggingSaveData.CardinalNumber;

            // Device condition value
            txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
            // MaxLength was set from the radix and data type just above; for example, hexadecimal
            // with DWORD_32 gives 8 and decimal with WORD_16 gives 6.
            txtFileChangeDeviceConditionValue.StringValue = loggingSaveData.StrConditionValue;

            // Retain display contents
            DeviceRadixBackup = cmbFileChangeDeviceRadix.IntValue;
            // Seeding the backups with the loaded values means the first rejected edit falls back
            // to what was loaded.
            DeviceConditionBackup = txtFileChangeDeviceConditionValue.StringValue;
        }

        /// <summary>
        /// Returns an error message that is different depending on the value range of the Decimal / Hexadecimal combo and the data type combo.
        /// </summary>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // Hexadecimal always reports an unsigned range, 32-bit for both DWORD types (0 to
            // 4294967295) and 16-bit otherwise, because hex text is two's-complement digits.
            // Decimal reports the exact range of the type, for example -32768 to 32767 for
            // WORD_16. Any other data type gets the 16-bit message of the chosen radix.
            string err;
            if(pointType == PointType.REMARK_HEXADECIMAL)
            {
                switch(dataType)
                {
                case DataType.DWORD_32:
                case DataType.DWORD_U32:
                    err = string.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt32.MinValue, UInt32.MaxValue);
                    break;

                case DataType.WORD_16:
                case DataType.WORD_U16:
                default:
                    err = string.Format(Properties.Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue);
                    break;
                }
            }
            else
            {
                switch(dataType)
                {
                case DataType.DWORD_32:
                    err = string.Format(Properties.Resources.DeviceValueErrorDecFormat, Int32.MinValue, Int32.MaxValue);
                    break;

                case DataType.WORD_U16:
                    err = string.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt16.MinValue, UInt16.MaxValue);
                    break;

                case DataType.DWORD_U32:
                    err = string.Format(Properties.Resources.DeviceValueErrorDecFormat, UInt32.MinValue, UInt32.MaxValue);
                    break;

                case DataType.WORD_16:
                default:
                    err = string.Format(Properties.Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue);
                    break;
                }
            }
            return err;
        }

        /// <summary>
        /// Returns the maximum number of characters of device condition value based on the data type combo.
        /// </summary>
        private int GetLength(PointType pointType, DataType dataType)
        {
            // The lengths are the widest text each range needs. In hex, 32 bits take 8 digits and
            // 16 bits take 4. In decimal, "-2147483648" is 11 characters and "-32768" is 6. Data
            // types other than the four word types use the 16-bit lengths.
            int len;
            switch(dataType)
            {
            case DataType.DWORD_32:
            case DataType.DWORD_U32:
                len = pointType == PointType.REMARK_HEXADECIMAL ? 8 : 11;
                break;

            case DataType.WORD_16:
            case DataType.WORD_U16:
            default:
                len = pointType == PointType.REMARK_HEXADECIMAL ? 4 : 6;
                break;
            }
            return len;
        }

        /// <summary>
        /// Return the hex value of the character string.
        /// Since the sign bit is lost when an invalid hexadecimal value is specified, conversion is performed beforehand with the maximum number actually set.
        /// Otherwise, it will be determined to be invalid next time and can not be reset.
        /// </summary>
        private long GetHexValue(string text, DataType dataType)
        {
            // Convert with base 16 reads signed types as two's complement. For example, "FFFF"
            // gives -1 for WORD_16 but 65535 for WORD_U16, and "80000000" gives -2147483648 for
            // DWORD_32. Non-hex text throws FormatException, and too many digits for the type
            // (such as "10000" for 16 bits) throws OverflowException; callers catch both. Widening
            // to long keeps the sign, so CheckValue sees the signed value.
            long val;
            switch(dataType)
            {
            case DataType.DWORD_32:
                val = Convert.ToInt32(text, 16);
                break;

            case DataType.WORD_U16:
                val = Convert.ToUInt16(text, 16);
                break;

            case DataType.DWORD_U32:
                val = Convert.ToUInt32(text, 16);
                break;

            case DataType.WORD_16:
            default:
                val = Convert.ToInt16(text, 16);
                break;
            }
            return val;
        }

        /// <summary>
        /// Returns the hexadecimal text of the value according to the data type.
        /// </summary>
        private string GetHexText(long value, DataType dataType)
        {
            // Formats the value with {0:X} after casting it to the type's own width, so negative
            // values print as two's-complement digits. For example, -1 prints "FFFF" for WORD_16
            // and "FFFFFFFF" for DWORD_32. This is the inverse of GetHexValue for in-range values.
            string text;

            switch(dataType)
            {
            case DataType.DWORD_32:
                text = string.Format("{0:X}", (Int32)value);
                break;

            case DataType.WORD_U16:
                text = string.Format("{0:X}", (UInt16)value);
                break;

            case DataType.DWORD_U32:
                text = string.Format("{0:X}", (UInt32)value);
                break;

            case DataType.WORD_16:
            default:
                text = string.Format("{0:X}", (Int16)value);
                break;
            }
            return text;
        }

        /// <summary>
        /// Returns DeviceType corresponding to the word condition combo.
        /// </summary>
        private DeviceType GetDeviceType()
        {
            // Infers the device kind from the condition list now on screen: any of the seven
            // comparisons means Word, and OffOn/OnOff means Bit. It returns Unknown when the combo
            // is disabled or holds any other value. ReSettingDetailDeviceCondition uses this to
            // tell whether the list already fits the device.
            int condition = cmbFileChangeDeviceCondition.IntValue;

            if(cmbFileChangeDeviceCondition.Enabled == false)
            {
                return DeviceType.Unknown;
            }

            switch(condition)
            {
            case (int)ConditionalExpression2.Equal:
            case (int)ConditionalExpression2.Changing:
            case (int)ConditionalExpression2.NotEqual:
            case (int)ConditionalExpression2.GreaterThanOrEqual:
            case (int)ConditionalExpression2.GreaterThan:
            case (int)ConditionalExpression2.LessThanOrEqual:
            case (int)ConditionalExpression2.LessThan:
                return DeviceType.Word;
            case (int)ConditionalExpression2.OffOn:
            case (int)ConditionalExpression2.OnOff:
                return DeviceType.Bit;
            }
            return DeviceType.Unknown;
        }

        /// <summary>
        /// Control data modification notification processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender,EventArgs e)
        {
            // Check device name only when it changed
            if(sender == txtFileChangeDeviceName && txtFileChangeDeviceName.Enabled == true)
            {
                // Every text change in the enabled device name box reruns the Validated logic. As
                // a result, isValidDeviceName and both combo lists follow the typing, not just
                // focus changes.
                txtFileChangeDeviceName_Validated(sender, e);
            }

            // The radix combo has its own SelectedIndexChanged handler, so only the two text boxes
            // and the data type and condition combos reach this point.
            RedrawControls(sender);

            _isChanged = true;
        }

        /// <summary>
        /// Redraw controls
        /// </summary>
        private void RedrawControls(object sender)
        {
            // device condition
            if(sender == null || sender == cmbFileChangeDeviceCondition)
            {
                // A null sender (from Load) redraws both parts. A combo sender redraws only its
                // own part. The text boxes redraw nothing here, because device name changes were
                // already redrawn through the Validated call.
                RedrawControlDeviceCondition();
            }

            // Device
            if(sender == null || sender == cmbFileChangeDeviceDataType)
            {
                RedrawDetailDeviceDataType();
            }
        }

        /// <summary>
        /// Redraw device condition
        /// </summary>
        private void RedrawControlDeviceCondition()
        {
            // The device name box is always enabled; only the detail controls depend on
            // isValidDeviceName.
            txtFileChangeDeviceName.Enabled = true;

            if(isValidDeviceName)
            {
                // Enable setting controls
                cmbFileChangeDeviceDataType.Enabled = true;
                cmbFileChangeDeviceCondition.Enabled = true;

                // Re-set the data type combo box when checking that the input character string is a valid device and the combo that was confirmed in the previous check is different from the current combo.
                DeviceType checkDevType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
                // Rebuilding only when the name changed keeps the current data type selection
                // stable across repeated redraws of the same device.
                if(devBk != txtFileChangeDeviceName.StringValue)
                {
                    devBk = txtFileChangeDeviceName.StringValue;

                    // The list comes from DataManager for this device. The string and BIN6 types
                    // are then removed, so they cannot be picked as the condition's data type.
                    SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(txtFileChangeDeviceName.StringValue);
                    dataTypeMap.Remove((int)DataType.UNICODE_STRING);
                    dataTypeMap.Remove((int)DataType.SJIS_STRING);
                    dataTypeMap.Remove((int)DataType.BIN6_16);
                    dataTypeMap.Remove((int)DataType.BIN6_32);
                    dataTypeMap.Remove((int)DataType.BIN6_0);

                    cmbFileChangeDeviceDataType.DataMap = dataTypeMap;

                    // The old backup is captured before the current word selection replaces it.
                    // The old backup is then reselected if the new list contains it; otherwise the
                    // first key is used.
                    int backupDataType = DetailWordDataTypeBackup;

                    // If bit or contactor, do not store in backup of word data type.
                    if(cmbFileChangeDeviceDataType.IntValue != (int)DataType.BIT && cmbFileChangeDeviceDataType.IntValue != (int)DataType.CONTACT)
                    {
                        // Retain the word data type setting
                        DetailWordDataTypeBackup = cmbFileChangeDeviceDataType.IntValue;
                    }

                    if(dataTypeMap.ContainsKey(backupDataType) == true)
                    {
                        cmbFileChangeDeviceDataType.IntValue = backupDataType;
                    }
                    else
                    {
                        // With an empty list the selection is left as it is.
                        if(dataTypeMap.Keys.Count > 0)
                        {
                            // SortedList keeps its keys in ascending order, so this picks the
                            // smallest data type value in the list.
                            cmbFileChangeDeviceDataType.IntValue = dataTypeMap.Keys[0];
                        }
                    }
                }

                // Only word and double-word devices use a radix and a value; for bit and other
                // devices both controls are disabled in the else branch.
                if(checkDevType == DeviceType.Word || checkDevType == DeviceType.DoubleWord)
                {
                    // Changing compares no value, so the radix and value box are disabled. The
                    // stored value is still normalised first: uppercased, then reset to "0" when
                    // it is blank, does not parse in the current radix, or is out of range for the
                    // data type.
                    if(cmbFileChangeDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        if(txtFileChangeDeviceConditionValue.StringValue != "")
                        {
                            txtFileChangeDeviceConditionValue.StringValue = txtFileChangeDeviceConditionValue.StringValue.ToUpper();
                            if(txtFileChangeDeviceConditionValue.TextBoxValidating() == 0)
                            {
                                // The conditional expression can only be used with decimal.
                                // Since it is forcibly hexadecimal, it is now accepted when returning to decimal -> check.
                                long checkVal = 0;
                                if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_DECIMAL)
                                {
                                    // A failed parse leaves checkVal at 0, so the range check that
                                    // follows passes and the "0" set here stands.
                                    if(long.TryParse(txtFileChangeDeviceConditionValue.StringValue, out checkVal) == false)
                                    {
                                        txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                    // CheckValue returns true when the value is out of range, so
                                    // true means the value is reset.
                                    if(CheckValue(checkVal, (DataType)cmbFileChangeDeviceDataType.IntValue))
                                    {
                                        txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                else if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_HEXADECIMAL)
                                {
                                    try
                                    {
                                        // Converting hexadecimal to decimal, throw an exception if it is not a hexadecimal number.
                                        checkVal = GetHexValue(txtFileChangeDeviceConditionValue.StringValue, (DataType)cmbFileChangeDeviceDataType.IntValue);
                                        //Display of hexadecimal value out of range of settable value gave an error message, but sign bit disappeared by Convert.ToInt16 etc → Changed check from conversion value to retained value
                                        if(CheckValue(checkVal, (DataType)cmbFileChangeDeviceDataType.IntValue))
                                        {
                                            txtFileChangeDeviceConditionValue.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            txtFileChangeDeviceConditionValue.StringValue = "0";
                        }

                        // Disable settings controls
                        cmbFileChangeDeviceRadix.Enabled = false;
                        txtFileChangeDeviceConditionValue.Enabled = false;
                    }
                    else
                    {
                        // Enable settings controls
                        cmbFileChangeDeviceRadix.Enabled = true;
                        // Any comparison other than Changing needs a value, so the radix and value
                        // box are enabled. Their length limit is refreshed because the radix or
                        // data type may have changed.
                        txtFileChangeDeviceConditionValue.Enabled = true;

                        // Set the number of characters
                        txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);

                        // Set "0" for blank condition value
                        if(txtFileChangeDeviceConditionValue.StringValue == "")
                        {
                            // An enabled value box never stays blank.
                            txtFileChangeDeviceConditionValue.StringValue = "0";
                        }
                    }
                }
                else
                {
                    // Disable setting controls
                    cmbFileChangeDeviceRadix.Enabled = false;
                    txtFileChangeDeviceConditionValue.Enabled = false;
                }
            }
            else
            {
                // Disable setting controls
                cmbFileChangeDeviceDataType.Enabled = false;
                // An invalid device name disables all four detail controls, so the name has to be
                // fixed first.
                cmbFileChangeDeviceCondition.Enabled = false;
                cmbFileChangeDeviceRadix.Enabled = false;
                txtFileChangeDeviceConditionValue.Enabled = false;
            }
        }

        /// <summary>
        /// Redraw device data type
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // Returns early when the selection equals the remembered word data type, meaning there
            // is nothing new to apply. Otherwise a new word type is remembered, with BIT and
            // CONTACT excluded.
            if(DetailWordDataTypeBackup == cmbFileChangeDeviceDataType.IntValue)
            {
                return;
            }

            if(cmbFileChangeDeviceDataType.IntValue != (int)DataType.BIT && cmbFileChangeDeviceDataType.IntValue != (int)DataType.CONTACT)
            {
                // When bit or contactor, do not store in backup of word data type
                DetailWordDataTypeBackup = cmbFileChangeDeviceDataType.IntValue;
            }

            // For word and double-word devices with any comparison selected, the current value is
            // checked against the new data type and the length limit is resized. For example,
            // switching from DWORD_32 to WORD_16 in decimal turns 100000 into an error and then
            // "0", and MaxLength drops from 11 to 6.
            DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.Text);
            if(devType == DeviceType.Word || devType == DeviceType.DoubleWord)
            {
                ConditionalExpression2 condition = (ConditionalExpression2)(sbyte)cmbFileChangeDeviceCondition.IntValue;

                // Word condition value
                switch(condition)
                {
                case ConditionalExpression2.Equal:
                case ConditionalExpression2.Changing:
                case ConditionalExpression2.NotEqual:
                case ConditionalExpression2.GreaterThanOrEqual:
                case ConditionalExpression2.GreaterThan:
                case ConditionalExpression2.LessThanOrEqual:
                case ConditionalExpression2.LessThan:
                    // On failure CheckDeviceCondition has already shown its message and restored
                    // the backup radix and value; "0" then overrides the restored value.
                    if(CheckDeviceCondition() == false)
                    {
                        txtFileChangeDeviceConditionValue.Text = "0";
                    }
                    // Set the number of characters
                    txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                    break;
                }
            }
        }

        /// <summary>
        /// Re Set device condition
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // DoubleWord is folded into Word because GetDeviceType() only returns Word, Bit or
            // Unknown. When the combo already matches the device kind, the list and selection are
            // left untouched.
            DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
            DeviceType devCheckType = (devType == DeviceType.DoubleWord) ? DeviceType.Word : devType;
            DeviceType selected = GetDeviceType();
            if(selected == devCheckType)
            {
                return;
            }
            // Replace word condition combo
            SortedList<int, string> diffTypeMap = new SortedList<int, string>();

            // If the device is neither bit nor word, the map stays empty and the selection is set
            // to 0.
            int backup = 0;
            if((int)devType == (int)DeviceType.Bit)
            {
                diffTypeMap.Add((int)ConditionalExpression2.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                diffTypeMap.Add((int)ConditionalExpression2.OnOff, Properties.Resources.ConditionalExpressionOnOff);


                // The value to restore is taken before the current selection is stored below, so
                // switching kinds brings back the earlier choice. For example, going from word
                // with GreaterThan to bit restores the saved bit condition (or OffOn) and stores
                // GreaterThan as the word backup.
                if(DetailBitDeviceConditionBackup == 0)
                {
                    backup = (int)ConditionalExpression2.OffOn;
                }
                else
                {
                    backup = DetailBitDeviceConditionBackup;
                }

                // If there is a setting value of word conditions stored by backup, store the setting value of bit device in backup.
                if(diffTypeMap.ContainsKey(cmbFileChangeDeviceCondition.IntValue))
                {
                    DetailBitDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                }
                else
                {
                    DetailWordDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                }
            }
            else if((int)devType == (int)DeviceType.Word || (int)devType == (int)DeviceType.DoubleWord)
            {
                diffTypeMap.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual2);
                diffTypeMap.Add((int)ConditionalExpression2.Changing, Properties.Resources.ConditionalExpressionChanging);
                diffTypeMap.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
                diffTypeMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
                diffTypeMap.Add((int)ConditionalExpression2.GreaterThan, Properties.Resources.ConditionalExpressionGreaterThan);
                diffTypeMap.Add((int)ConditionalExpression2.LessThanOrEqual, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
                diffTypeMap.Add((int)ConditionalExpression2.LessThan, Properties.Resources.ConditionalExpressionLessThan);

                // With no saved word comparison the list falls back to Equal.
                if(DetailWordDeviceConditionBackup == 0)
                {
                    backup = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    backup = DetailWordDeviceConditionBackup;
                }

                // Store the setting value of the word condition in the backup if there is a substitution value of bit device stored in the backup.
                if(diffTypeMap.ContainsKey(cmbFileChangeDeviceCondition.IntValue))
                {
                    DetailWordDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                }
                else
                {
                    DetailBitDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                }
            }
            // The list is replaced before the saved value is selected in it.
            cmbFileChangeDeviceCondition.DataMap = diffTypeMap;
            cmbFileChangeDeviceCondition.IntValue = backup;
        }

        /// <summary>
        /// Substitution of device condition
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            // Runs after every device name validation and stores the current condition under the
            // data type's kind. BIT updates the bit backup, CONTACT stores nothing, and every
            // other type updates the word backup.
            switch((DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue)
            {
            case DataType.BIT:
                DetailBitDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                break;

            case DataType.CONTACT:
                break;

            default:
                DetailWordDeviceConditionBackup = cmbFileChangeDeviceCondition.IntValue;
                break;
            }
        }

        /// <summary>
        /// Mandatory check processing
        /// </summary>
        private bool CheckRequired()
        {
            // Runs only for OK, and each block checks only an enabled control. The device name is
            // checked by text validation, normalised to upper case, checked with GetDeviceEnd for
            // both the base type and the selected data type, and checked for program file name
            // conflicts. The condition value is then validated and range-checked. The first
            // failure focuses the control and returns false.
            if(txtFileChangeDeviceName.Enabled == true)
            {
                if(txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, Properties.Resources.SaveDeviceNameError, GuiIconIdType.IconError) == false)
                {
                    txtFileChangeDeviceName.RollbackText();
                    txtFileChangeDeviceName.Focus();
                    return false;
                }
                else
                {
                    // Uppercase conversion of device name
                    String deviceName = DataManager.ToUpperDevice(txtFileChangeDeviceName.StringValue);
                    // Writing the uppercase form back means the later checks and the saved
                    // StrDeviceName both see the normalised name.
                    txtFileChangeDeviceName.StringValue = deviceName;

                    DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
                    // Non-bit devices are checked as WORD_U16, bit devices as BIT; a null result
                    // from GetDeviceEnd is treated as an invalid name.
                    DataType devCheckType = DataType.WORD_U16;
                    if(devType == DeviceType.Bit)
                    {
                        devCheckType = DataType.BIT;
                    }

                    // Check the validity of the device name
                    if(DataManager.GetDeviceEnd(txtFileChangeDeviceName.StringValue, devCheckType, 1) == null)
                    {
                        MessageBox.Show(Properties.Resources.SaveDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtFileChangeDeviceName.Focus();
                        return false;
                    }
                    DataType selType = (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue;

                    // Check the validity of the device name
                    if(DataManager.GetDeviceEnd(txtFileChangeDeviceName.StringValue, selType, 1) == null)
                    {
                        MessageBox.Show(Properties.Resources.SaveDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtFileChangeDeviceName.Focus();
                        return false;
                    }

                    // Duplicate filenames
                    if(CheckProgramFileName(txtFileChangeDeviceName.Text) == false)
                    {
                        MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtFileChangeDeviceName.Focus();
                        return false;
                    }
                }
            }
            // A disabled value box (a bit device or the Changing condition) skips the value checks
            // completely.
            if(txtFileChangeDeviceConditionValue.Enabled == true)
            {
                if(txtFileChangeDeviceConditionValue.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, "", GuiIconIdType.IconError) == false)
                {
                    txtFileChangeDeviceConditionValue.Focus();
                    return false;
                }
                else
                {
                    // CheckDeviceCondition shows its own message and restores the backups;
                    // RollbackText then also reverts the box's own saved text.
                    if(CheckDeviceCondition() == false)
                    {
                        txtFileChangeDeviceConditionValue.RollbackText();
                        txtFileChangeDeviceConditionValue.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Check valid device name
        /// </summary>
        private bool IsValidDeviceName(string deviceName)
        {
            // Null or empty names are rejected without calling CheckDevice; any other name is
            // checked in Word mode and counts as valid when no error is reported.
            if(string.IsNullOrEmpty(deviceName))
            {
                return false;
            }
            return !DataManager.CheckDevice(deviceName, DeviceCheckMode.Word).IsError;
        }

        /// <summary>
        /// Return whether the value is out of the range of the data type
        /// </summary>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is outside the type's range. Accepted ranges are
            // -2147483648..2147483647 for DWORD_32, 0..65535 for WORD_U16, 0..4294967295 for
            // DWORD_U32, and -32768..32767 for WORD_16 and any other type. For example, 40000 as
            // WORD_16 is out of range, while "FFFF" read by GetHexValue as -1 is in range.
            bool bOutOfRange;
            switch(dataType)
            {
            case DataType.DWORD_32:
                bOutOfRange = value >= 0x80000000 || value <= -0x80000001;
                break;

            case DataType.WORD_U16:
                bOutOfRange = value < 0x00000000 || value >= 0x10000;
                break;

            case DataType.DWORD_U32:
                bOutOfRange = value < 0x00000000 || value >= 0x100000000;
                break;

            case DataType.WORD_16:
            default:
                bOutOfRange = value >= 0x8000 || value <= -0x8001;
                break;
            }

            return bOutOfRange;
        }

        /// <summary>
        /// Check valid of device condition
        /// </summary>
        private bool CheckDeviceCondition(PointType radixType)
        {
            // Validates the text box and then asks DataManager to check the text in the radix
            // passed in, not the one now selected. The radix handler passes the previous radix
            // because the text has not been converted yet. No message is shown here.
            if(txtFileChangeDeviceConditionValue.TextBoxValidating() != 0)
            {
                return false;
            }

            return DataManager.CheckDeviceCondition(txtFileChangeDeviceConditionValue.StringValue
                                                  ,radixType
                                                  ,(DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
        }

        /// <summary>
        /// Check valid of device condition
        /// </summary>
        private bool CheckDeviceCondition()
        {
            // Blank text or a disabled box counts as valid and refreshes the backups. Otherwise
            // the text is parsed in the selected radix and range-checked. Any failure shows the
            // range message for the current radix and data type, restores the backup radix and
            // value, and returns false. Only a full success updates the backups.
            string txtText = txtFileChangeDeviceConditionValue.StringValue;

            if(txtText == "" || txtFileChangeDeviceConditionValue.Enabled == false)
            {
                // When it is blank, change the backup setting
                DeviceRadixBackup = cmbFileChangeDeviceRadix.IntValue;
                DeviceConditionBackup = txtFileChangeDeviceConditionValue.StringValue;

                return true;
            }

            // If the radix is neither decimal nor hexadecimal, val stays 0 and the range check
            // passes.
            long val = 0;
            if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_DECIMAL)
            {
                if(long.TryParse(txtText, out val) == false)
                {
                    string err = GetCheckValueErrorMessage((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.IconError, 0, 0, err).ShowMessageBox();
                    // Restoring the radix can raise the radix combo's change event, but
                    // DeviceRadixBackup then equals the new selection, so that handler returns at
                    // once.
                    cmbFileChangeDeviceRadix.IntValue = DeviceRadixBackup;
                    txtFileChangeDeviceConditionValue.StringValue = DeviceConditionBackup;
                    return false;
                }
            }
            else if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_HEXADECIMAL)
            {
                // Check with the number of characters according to the data type
                if(txtText.Length > GetLength((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue))
                {
                    // The length is checked before parsing. For example, "12345" for WORD_16 in
                    // hex exceeds 4 digits and is rejected even though it is valid hex.
                    string err = GetCheckValueErrorMessage((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.IconError, 0, 0, err).ShowMessageBox();
                    cmbFileChangeDeviceRadix.IntValue = DeviceRadixBackup;
                    txtFileChangeDeviceConditionValue.StringValue = DeviceConditionBackup;
                    return false;
                }

                try
                {
                    // Converting hexadecimal to decimal, throw an exception if it is not a hexadecimal number.
                    val = GetHexValue(txtFileChangeDeviceConditionValue.StringValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                }
                catch(Exception)
                {
                    // FormatException for non-hex text and OverflowException from GetHexValue both
                    // land here.
                    string err = GetCheckValueErrorMessage((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                    new CtrlError(GuiIconIdType.IconError, 0, 0, err).ShowMessageBox();
                    cmbFileChangeDeviceRadix.IntValue = DeviceRadixBackup;
                    txtFileChangeDeviceConditionValue.StringValue = DeviceConditionBackup;
                    return false;
                }
            }

            // Display of hexadecimal value out of range of settable value gave an error message, but sign bit disappeared by Convert.ToInt16 etc → Changed check from conversion value to retained value
            if(CheckValue(val, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue))
            {
                // This range check covers both radixes; in hex it sees the signed value produced
                // by GetHexValue.
                string err = GetCheckValueErrorMessage((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                new CtrlError(GuiIconIdType.IconError, 0, 0, err).ShowMessageBox();

                cmbFileChangeDeviceRadix.IntValue = DeviceRadixBackup;
                txtFileChangeDeviceConditionValue.StringValue = DeviceConditionBackup;
                return false;
            }

            // The backups move forward only after a value passes every check.
            DeviceRadixBackup = cmbFileChangeDeviceRadix.IntValue;
            DeviceConditionBackup = txtFileChangeDeviceConditionValue.StringValue;

            return true;
        }

        /// <summary>
        /// Check valid of program file name
        /// </summary>
        private bool IsValidProgramFileName(string deviceName)
        {
            // True when no program file name can be taken from the device name; otherwise the
            // result depends on whether DataManager accepts the extracted name.
            string fileName = string.Empty;
            return !DataManager.GetProgramFileName(deviceName, ref fileName) || DataManager.IsValidProgramFileName(fileName);
        }

        /// <summary>
        /// Although CPU Features, (Specify label), file name specified in the individual settings overlaps to other file.
        /// </summary>
        private bool CheckProgramFileName(string deviceName)
        {
            // Applies only when a program file name can be taken from the device name. The
            // local-device users of the same logging setting are each asked IsUsedProgramFileName
            // for that name, and the first false answer makes this method return false. A null
            // setting or a name without a program file returns true.
            string fileName = string.Empty;
            DataManager dataManager = DataManager.GetInstance();

            if(DataManager.GetProgramFileName(deviceName, ref fileName))
            {
                LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[SettingIndex];

                if(loggingSettingData == null)
                {
                    return true;
                }

                if(loggingSettingData.LoggingIntervalData.HasLocalDevice())
                {
                    if(loggingSettingData.LoggingIntervalData.IsUsedProgramFileName(fileName) == false)
                    {
                        return false;
                    }
                }
                // Null entries are skipped, and only local devices take part.
                for(int i = 0; i < loggingSettingData.DeviceDataArray.Length; i++)
                {
                    if(loggingSettingData.DeviceDataArray[i] != null)
                    {
                        if(loggingSettingData.DeviceDataArray[i].IsLocalDevice())
                        {
                            if(loggingSettingData.DeviceDataArray[i].IsUsedProgramFileName(fileName) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                if(loggingSettingData.LoggingTriggerData.HasLocalDevice())
                {
                    if(loggingSettingData.LoggingTriggerData.IsUsedProgramFileName(fileName) == false)
                    {
                        return false;
                    }
                }
                // When IsM2GCPU reports true, the target program is checked whenever one is named;
                // otherwise it is checked only for a Buffer target with BSpecifyLabel set.
                if(dataManager.ProjectData.ProjectFileData.IsM2GCPU())
                {
                    if(!string.IsNullOrEmpty(loggingSettingData.LoggingTypeData.TargetProgramName))
                    {
                        if(loggingSettingData.LoggingTypeData.IsUsedProgramFileName(fileName) == false)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if(loggingSettingData.LoggingTypeData.LoggingTargetType == LoggingTargetType.Buffer)
                    {
                        if(loggingSettingData.LoggingTypeData.BSpecifyLabel)
                        {
                            if(!string.IsNullOrEmpty(loggingSettingData.LoggingTypeData.TargetProgramName))
                            {
                                if(loggingSettingData.LoggingTypeData.IsUsedProgramFileName(fileName) == false)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Confirm registration of entered device strings
        /// </summary>
        private void txtFileChangeDeviceName_Validated(object sender, EventArgs e)
        {
            // The order is needed. isValidDeviceName must be set before
            // RedrawControlDeviceCondition reads it to enable the combos and rebuild the data type
            // list. ReSettingDetailDeviceCondition then sees the combo's new Enabled state through
            // GetDeviceType(). SetDeviceConditionBackup stores the resulting selection last.
            if(sender == txtFileChangeDeviceName)
            {
                // Judge the validity of the device name string and save the result
                isValidDeviceName = IsValidDeviceName(txtFileChangeDeviceName.StringValue);

                // Device condition control redraw only
                RedrawControlDeviceCondition();

                // Redraw device condition
                ReSettingDetailDeviceCondition();

                SetDeviceConditionBackup();
            }
        }

        /// <summary>
        /// Check the validity of the device string entered
        /// </summary>
        private void txtFileChangeDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // The validity of shift & tab key entered here
            if((GetKeyState(0x10) & 0x8000) != 0 && (GetKeyState(0x09) & 0x8000) == 0x8000)
            {
                // The high bit 0x8000 of GetKeyState means the key is down, so this block runs for
                // Shift+Tab. When its checks pass without returning, execution falls through to
                // the general block below, which runs the same checks again.
                if(sender == txtFileChangeDeviceName)
                {
                    // If the designated output Destination of save target file name is not filled in and the Cancel button is pressed, let the cancel process.
                    if(this.ActiveControl == btnCancel && (GetKeyState(0x09) & 0x8000) == 0)
                    {
                        // Validation is skipped so that Cancel can close the dialog with
                        // unfinished text; FormClosing uses this field to return focus if the user
                        // declines.
                        m_InpuCtrl = txtFileChangeDeviceName;
                        return;
                    }

                    // Checking the User input Values
                    if(txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, Properties.Resources.SaveDeviceNameError, GuiIconIdType.IconError) == false)
                    {
                        // On a failed text check the remaining checks are skipped, and focus stays
                        // in the box.
                        e.Cancel = true;
                    }
                    else
                    {
                        // Uppercase conversion of device name
                        String deviceName = DataManager.ToUpperDevice(txtFileChangeDeviceName.StringValue);
                        // The uppercase name is written back before the device and program file
                        // checks, so they see the normalised form.
                        txtFileChangeDeviceName.StringValue = deviceName;

                        DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
                        DataType devCheckType = DataType.WORD_U16;
                        if(devType == DeviceType.Bit)
                        {
                            devCheckType = DataType.BIT;
                        }

                        // Check the validity of the device name
                        if(DataManager.GetDeviceEnd(txtFileChangeDeviceName.StringValue, devCheckType, 1) == null)
                        {
                            MessageBox.Show(Properties.Resources.SaveDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // There is no return here, so the program file checks below still run
                            // and may show a second message.
                            e.Cancel = true;
                        }

                        // Check for valid progran file name
                        if(IsValidProgramFileName(txtFileChangeDeviceName.Text) == false)
                        {
                            MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            // An unacceptable program file name reverts the box to its saved text
                            // and keeps focus in it.
                            txtFileChangeDeviceName.RollbackText();
                            return;
                        }

                        // Duplicate filenames
                        if(CheckProgramFileName(txtFileChangeDeviceName.Text) == false)
                        {
                            MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtFileChangeDeviceName.Focus();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // Other than the above operation
            if(sender == txtFileChangeDeviceName)
            {
                // If the designated output Destination of save target file name is not filled in and the Cancel button is pressed, let the cancel process.
                if(this.ActiveControl == btnCancel && (GetKeyState(0x09) & 0x8000) == 0)
                {
                    // As in the Shift+Tab block, an active Cancel button without Tab held skips
                    // validation and records the control for FormClosing.
                    m_InpuCtrl = txtFileChangeDeviceName;
                    return;
                }

                // Check the User input Values
                if(txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, Properties.Resources.SaveDeviceNameError, GuiIconIdType.IconError) == false)
                {
                    // A failed text check cancels the focus change and skips the device and
                    // program file checks.
                    e.Cancel = true;
                    return;
                }
                // Uppercase conversion of device name
                String deviceName = DataManager.ToUpperDevice(txtFileChangeDeviceName.StringValue);
                txtFileChangeDeviceName.StringValue = deviceName;

                DeviceType devType = DataManager.GetDeviceType(txtFileChangeDeviceName.StringValue);
                DataType devCheckType = DataType.WORD_U16;
                if(devType == DeviceType.Bit)
                {
                    devCheckType = DataType.BIT;
                }

                // Check the validity of the device name
                if(DataManager.GetDeviceEnd(txtFileChangeDeviceName.StringValue, devCheckType, 1) == null)
                {
                    // This check also continues, without returning, into the program file checks
                    // below.
                    MessageBox.Show(Properties.Resources.SaveDeviceNameError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }

                // Check for valid progran file name
                if(IsValidProgramFileName(txtFileChangeDeviceName.Text) == false)
                {
                    MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Cancelling the focus change keeps the user in the box with the rolled-back
                    // text.
                    e.Cancel = true;
                    txtFileChangeDeviceName.RollbackText();
                    return;
                }

                // Duplicate filenames
                if(CheckProgramFileName(txtFileChangeDeviceName.Text) == false)
                {
                    // The message is shown before focus is forced back and the focus change is
                    // cancelled.
                    MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtFileChangeDeviceName.Focus();
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Punch check of device condition
        /// </summary>
        private void txtFileChangeDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl key ON
            if((GetKeyState(0x11) & 0x8000) != 0)
            {
                // Do not check
            }
            else
            {
                // While Ctrl is held, nothing is filtered, so Ctrl combinations reach the box;
                // text that arrives that way is caught at validation. Decimal accepts digits, '-'
                // and backspace (0x08); the position of '-' is not checked here, because parsing
                // in CheckDeviceCondition rejects misplaced signs.
                if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_DECIMAL)
                {
                    if((('0' <= e.KeyChar && e.KeyChar <= '9') || (e.KeyChar == '-') || (e.KeyChar == 0x08)))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        // Setting Handled drops the character, so it never reaches the box.
                        e.Handled = true;
                    }
                }
                else
                {
                    // Hexadecimal accepts digits, both letter cases A-F and backspace; lowercase
                    // letters are uppercased when the box is validated.
                    if((('0' <= e.KeyChar && e.KeyChar <= '9') || ('a' <= e.KeyChar && e.KeyChar <= 'f') || ('A' <= e.KeyChar && e.KeyChar <= 'F') || e.KeyChar == 0x08))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Confirm the registration of input condition value
        /// </summary>
        private void txtFileChangeDeviceConditionValue_Validating(object sender, CancelEventArgs e)
        {
            // If the condition value is blank or the Cancel button is pressed, the cancel process is performed.
            if(this.ActiveControl == btnCancel && (GetKeyState(0x09) & 0x8000) == 0)
            {
                // Validation is skipped so Cancel can close the dialog; the condition combo, not
                // this box, is the control FormClosing will refocus.
                m_InpuCtrl = cmbFileChangeDeviceCondition;
                return;
            }

            //When the positive / negative of the condition value is inverted when the word / condition of the arrow key operation is output
            if(this.ActiveControl == cmbFileChangeDeviceCondition)
            {
                // When focus moves to the condition combo, the check is lenient: invalid text
                // becomes "0" and the focus change is never cancelled. In decimal, text that does
                // not parse or is out of range also becomes "0". In hexadecimal it falls through
                // to the full check below.
                txtFileChangeDeviceConditionValue.StringValue = txtFileChangeDeviceConditionValue.StringValue.ToUpper();

                if(txtFileChangeDeviceConditionValue.TextBoxValidating() != 0)
                {
                    txtFileChangeDeviceConditionValue.Text = "0";
                    return;
                }

                if(cmbFileChangeDeviceRadix.IntValue == (int)PointType.REMARK_DECIMAL)
                {
                    // The conditional expression can only be used with decimal.
                    // Since it is forcibly hexadecimal, it is now accepted when returning to decimal -> checked
                    long val = 0;
                    if(long.TryParse(txtFileChangeDeviceConditionValue.Text, out val) == false)
                    {
                        txtFileChangeDeviceConditionValue.Text = "0";
                        return;
                    }

                    if(CheckValue(val, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue))
                    {
                        txtFileChangeDeviceConditionValue.Text = "0";
                        return;
                    }
                    return;
                }
            }

            // This is the full check. A failed text validation or value check cancels the focus
            // change, and a failed value check also rolls the box back.
            if(sender == txtFileChangeDeviceConditionValue)
            {
                txtFileChangeDeviceConditionValue.StringValue = txtFileChangeDeviceConditionValue.StringValue.ToUpper();
                // Check the User input Values
                if(txtFileChangeDeviceConditionValue.TextBoxValidating("", GuiIconIdType.IconError, "", GuiIconIdType.IconError, "", GuiIconIdType.IconError))
                {
                    // Check the validity (proper value check)
                    if(CheckDeviceCondition() == false)
                    {
                        e.Cancel = true;
                        txtFileChangeDeviceConditionValue.RollbackText();
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Combo box selection index change event
        /// </summary>
        private void cmbFileChangeDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the last hexadecimal value is not converted, it is determined as normal because the conditional expression switches the action.
            if(DeviceRadixBackup == cmbFileChangeDeviceRadix.IntValue)
            {
                // An unchanged radix needs no conversion. This early return also absorbs the
                // change event raised when CheckDeviceCondition restores the radix from its
                // backup.
                return;
            }

            // With a previous radix recorded and the box enabled, the text is first checked in the
            // old radix, because it has not been converted yet; invalid text becomes "0" before
            // conversion.
            if(DeviceRadixBackup != 0)
            {
                if(txtFileChangeDeviceConditionValue.Enabled == true)
                {
                    txtFileChangeDeviceConditionValue.StringValue = txtFileChangeDeviceConditionValue.StringValue.ToUpper();
                    if(CheckDeviceCondition((PointType)DeviceRadixBackup) == false)
                    {
                        txtFileChangeDeviceConditionValue.Text = "0";
                    }
                }
            }

            // Converts the text from the old radix to the new one. For example, WORD_16 "-1" in
            // decimal becomes "FFFF", and "FFFF" becomes "-1" going back; for WORD_U16, "FFFF"
            // becomes "65535".
            if(0 < txtFileChangeDeviceConditionValue.StringValue.Length)
            {
                if(DeviceRadixBackup == (int)PointType.REMARK_DECIMAL)
                {
                    txtFileChangeDeviceConditionValue.StringValue = GetHexText(Convert.ToInt64(txtFileChangeDeviceConditionValue.StringValue), (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);
                }
                else
                {
                    // The {0:d} format writes the long as plain decimal digits with a leading '-'
                    // for negatives.
                    txtFileChangeDeviceConditionValue.StringValue = string.Format("{0:d}", GetHexValue(txtFileChangeDeviceConditionValue.StringValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue));
                }
            }

            // The converted text is checked in the new radix. Success moves DeviceRadixBackup to
            // the new radix and BackupText saves the text for later rollbacks. Failure restores
            // the old radix and value, and the change event that restore raises returns early.
            if(CheckDeviceCondition() == true)
            {
                txtFileChangeDeviceConditionValue.BackupText();
            }

            // Change the available numbers of characters
            txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)cmbFileChangeDeviceRadix.IntValue, (DataType)(sbyte)cmbFileChangeDeviceDataType.IntValue);

            // A radix change counts as an edit even though this combo does not go through
            // DataChanged.
            _isChanged = true;
        }

        #region 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the three combo boxes, which are created with
            // this.components.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both text boxes' TextChanged events and the data type and condition combos'
        /// SelectedIndexChanged events go to DataChanged; the radix combo has its own handler. This
        /// code sets IsAllowLocalDevice to false, which the constructor then overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileChangeCondForm_RCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFileChangeDetail = new System.Windows.Forms.Label();
            this.lblFileChangeDeviceName = new System.Windows.Forms.Label();
            this.lblFileChangeDeviceCondition = new System.Windows.Forms.Label();
            this.lblFileChangeDeviceRadix = new System.Windows.Forms.Label();
            this.lblFileChangeDeviceConditionValue = new System.Windows.Forms.Label();
            this.lblFileChangeDeviceDataType = new System.Windows.Forms.Label();
            this.cmbFileChangeDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtFileChangeDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
            this.cmbFileChangeDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.cmbFileChangeDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtFileChangeDeviceConditionValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.SuspendLayout();

            // btnOk
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;

            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            // lblFileChangeDetail
            resources.ApplyResources(this.lblFileChangeDetail, "lblFileChangeDetail");
            this.lblFileChangeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeDetail.Name = "lblFileChangeDetail";

            // lblFileChangeDeviceName
            resources.ApplyResources(this.lblFileChangeDeviceName, "lblFileChangeDeviceName");
            this.lblFileChangeDeviceName.Name = "lblFileChangeDeviceName";

            // lblFileChangeDeviceCondition
            resources.ApplyResources(this.lblFileChangeDeviceCondition, "lblFileChangeDeviceCondition");
            this.lblFileChangeDeviceCondition.Name = "lblFileChangeDeviceCondition";

            // lblFileChangeDeviceRadix
            resources.ApplyResources(this.lblFileChangeDeviceRadix, "lblFileChangeDeviceRadix");
            this.lblFileChangeDeviceRadix.Name = "lblFileChangeDeviceRadix";

            // lblFileChangeDeviceConditionValue
            resources.ApplyResources(this.lblFileChangeDeviceConditionValue, "lblFileChangeDeviceConditionValue");
            this.lblFileChangeDeviceConditionValue.Name = "lblFileChangeDeviceConditionValue";

            // lblFileChangeDeviceDataType
            resources.ApplyResources(this.lblFileChangeDeviceDataType, "lblFileChangeDeviceDataType");
            this.lblFileChangeDeviceDataType.Name = "lblFileChangeDeviceDataType";

            // cmbFileChangeDeviceDataType
            this.cmbFileChangeDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFileChangeDeviceDataType, "cmbFileChangeDeviceDataType");
            this.cmbFileChangeDeviceDataType.FormattingEnabled = true;
            this.cmbFileChangeDeviceDataType.IntValue = 0;
            this.cmbFileChangeDeviceDataType.IsEscape = true;
            this.cmbFileChangeDeviceDataType.ItemName = null;
            this.cmbFileChangeDeviceDataType.Name = "cmbFileChangeDeviceDataType";
            this.cmbFileChangeDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);

            // txtFileChangeDeviceName
            this.txtFileChangeDeviceName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtFileChangeDeviceName, "txtFileChangeDeviceName");
            this.txtFileChangeDeviceName.InputKanaFlg = false;
            this.txtFileChangeDeviceName.IsAllowLocalDevice = false;
            this.txtFileChangeDeviceName.IsRequired = true;
            this.txtFileChangeDeviceName.ItemName = null;
            this.txtFileChangeDeviceName.Name = "txtFileChangeDeviceName";
            this.txtFileChangeDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileChangeDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileChangeDeviceName_Validating);
            this.txtFileChangeDeviceName.Validated += new System.EventHandler(this.txtFileChangeDeviceName_Validated);

            // cmbFileChangeDeviceCondition
            this.cmbFileChangeDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFileChangeDeviceCondition, "cmbFileChangeDeviceCondition");
            this.cmbFileChangeDeviceCondition.FormattingEnabled = true;
            this.cmbFileChangeDeviceCondition.IntValue = 0;
            this.cmbFileChangeDeviceCondition.IsEscape = true;
            this.cmbFileChangeDeviceCondition.ItemName = null;
            this.cmbFileChangeDeviceCondition.Name = "cmbFileChangeDeviceCondition";
            this.cmbFileChangeDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);

            // cmbFileChangeDeviceRadix
            this.cmbFileChangeDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFileChangeDeviceRadix, "cmbFileChangeDeviceRadix");
            this.cmbFileChangeDeviceRadix.FormattingEnabled = true;
            this.cmbFileChangeDeviceRadix.IntValue = 0;
            this.cmbFileChangeDeviceRadix.IsEscape = true;
            this.cmbFileChangeDeviceRadix.ItemName = null;
            this.cmbFileChangeDeviceRadix.Name = "cmbFileChangeDeviceRadix";
            this.cmbFileChangeDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbFileChangeDeviceRadix_SelectedIndexChanged);

            // txtFileChangeDeviceConditionValue
            this.txtFileChangeDeviceConditionValue.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtFileChangeDeviceConditionValue, "txtFileChangeDeviceConditionValue");
            this.txtFileChangeDeviceConditionValue.InputKanaFlg = false;
            this.txtFileChangeDeviceConditionValue.IsRequired = true;
            this.txtFileChangeDeviceConditionValue.ItemName = null;
            this.txtFileChangeDeviceConditionValue.Name = "txtFileChangeDeviceConditionValue";
            this.txtFileChangeDeviceConditionValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileChangeDeviceConditionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileChangeDeviceConditionValue_KeyPress);
            this.txtFileChangeDeviceConditionValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileChangeDeviceConditionValue_Validating);

            // SaveFileChangeCondForm_RCPU
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtFileChangeDeviceConditionValue);
            this.Controls.Add(this.cmbFileChangeDeviceRadix);
            this.Controls.Add(this.cmbFileChangeDeviceCondition);
            this.Controls.Add(this.txtFileChangeDeviceName);
            this.Controls.Add(this.cmbFileChangeDeviceDataType);
            this.Controls.Add(this.lblFileChangeDeviceDataType);
            this.Controls.Add(this.lblFileChangeDeviceConditionValue);
            this.Controls.Add(this.lblFileChangeDeviceRadix);
            this.Controls.Add(this.lblFileChangeDeviceCondition);
            this.Controls.Add(this.lblFileChangeDeviceName);
            this.Controls.Add(this.lblFileChangeDetail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileChangeCondForm_RCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveFileChangeCondForm_RCPU_FormClosing);
            this.Load += new System.EventHandler(this.SaveFileChangeCondForm_RCPU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the three CustomComboBox instances passed it at construction; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Serves as AcceptButton and DialogAcceptButton; its DialogResult of OK drives the commit
        /// branch of FormClosing.
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// The Validating handlers compare ActiveControl with this button to let Cancel through
        /// without validation.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblFileChangeDetail;
        private System.Windows.Forms.Label lblFileChangeDeviceName;
        private System.Windows.Forms.Label lblFileChangeDeviceCondition;
        private System.Windows.Forms.Label lblFileChangeDeviceRadix;
        private System.Windows.Forms.Label lblFileChangeDeviceConditionValue;
        private System.Windows.Forms.Label lblFileChangeDeviceDataType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceDataType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtFileChangeDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceRadix;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtFileChangeDeviceConditionValue;
        #endregion
    }
}
