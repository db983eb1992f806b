/*
 * Edits the file-switch condition stored in the LoggingSaveData of one logging setting, chosen by
 * SettingIndex: a device name, its data type, a condition code, a radix and a condition value.
 * Load converts the stored device name with DataManager.GetDeviceText, copies the setting into the
 * controls and redraws them. From then on the text-change, validation and radix handlers keep the
 * combo lists, the enabled states and the value text in step with the kind of device named. Backup
 * fields hold the last radix, the last value text, the last bit and word conditions, the last
 * non-bit data type and the last device name, so handlers can restore or carry values across
 * changes. Closing with OK runs CheckRequired, then writes the controls back and commits; closing
 * with Cancel rolls back, after a Yes/No prompt if anything was edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>
    /// SaveFileChangeCondForm_FX5CPU
    /// </summary>
    public class SaveFileChangeCondForm_FX5CPU : DialogForm
    {
        #region Protected member variables

        /// <summary>
        /// Is changed flag
        /// </summary>
        protected bool _isChanged;

        #endregion

        #region Private member variables

        /// <summary>
        ///  Input control
        /// </summary>
        private Control m_InpuCtrl = null;

        /// <summary>
        /// Detail Condition Device Whether match Device
        /// </summary>
        private bool isValidDeviceName;

        /// <summary>
        /// Device Radix control backup
        /// </summary>
        private int DeviceRadixBackup = 0;

        /// <summary>
        /// DeviceConditionの値を保存する
        /// </summary>
        private string DeviceConditionBackup = "";

        /// <summary>
        /// 詳細条件：ビットデバイスの条件
        /// </summary>
        private int DetailBitDeviceConditionBackup;

        /// <summary>
        /// 詳細条件：ワード型デバイスの条件
        /// </summary>
        private int DetailWordDeviceConditionBackup;

        /// <summary>
        /// DetailWordDataTypeBackup
        /// </summary>
        private int DetailWordDataTypeBackup;

        // 変更前チェック用
        /// <summary>
        /// Device Name before check
        /// </summary>
        private string devBk = string.Empty;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its DialogResult is OK, which sends FormClosing into the validate-write-commit branch;
        /// it is also the form's AcceptButton, so Enter takes the same path.
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Its DialogResult is Cancel, which sends FormClosing into the rollback branch. The
        /// Validating handlers also compare ActiveControl with this button, so they can skip their
        /// checks when the user is leaving through it.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblFileChangeDetail;
        private System.Windows.Forms.Label lblFileChangeDeviceName;
        private System.Windows.Forms.Label lblFileChangeDeviceCondition;
        private System.Windows.Forms.Label lblFileChangeDeviceRadix;
        private System.Windows.Forms.Label lblFileChangeDeviceConditionValue;
        private System.Windows.Forms.Label lblFileChangeDeviceDataType;
        /// <summary>
        /// The list of this combo is rebuilt from DataManager.GetDataTypeMap each time the device
        /// name changes. File, ByteStruct, WordStruct, Float and Double are taken out of that list.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceDataType;
        /// <summary>
        /// The device kind found from this text (bit, word or word-bit) decides which conditions,
        /// data types and value fields the dialog offers.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtFileChangeDeviceName;
        /// <summary>
        /// Keys 1 to 7 are the word-device conditions and keys 9 and 10 the bit-device conditions.
        /// GetDeviceType reads the device kind back from whichever key is selected.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceCondition;
        /// <summary>
        /// Key 1 is decimal and key 2 is hexadecimal. Handlers throughout the form test these keys
        /// as the literals 1 and 2.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileChangeDeviceRadix;
        /// <summary>
        /// Holds the condition value in the current radix. It is disabled, and so skipped by
        /// CheckRequired, for bit devices and for the word condition 7.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtFileChangeDeviceConditionValue;

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets the setting index.
        /// </summary>
        /// <value>The index of the setting.</value>
        public int SettingIndex
        {
            // The getter is private, so callers can only assign this property, and they must do so
            // before the form loads. Load, FormClosing, ConvDeviceStart and the two copy methods
            // all index LoggingSettingDataArray with it, and the default 0 selects the first
            // setting.
            private get;
            set;
        }

        #endregion

        #region External Method

        /// <summary>
        /// キーの状態を取得
        /// </summary>
        /// <param name="nVirtKey">仮想キーコード</param>
        /// <returns>指定した仮想キーの状態</returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetKeyState")]
        static extern short GetKeyState(Int32 nVirtKey);

        #endregion

        #region Public method

        /// <summary>
        /// Default constructor
        /// </summary>
        public SaveFileChangeCondForm_FX5CPU()
        {
            // Creates the controls, so it must run before the ItemName and MaxLength assignments
            // that follow.
            InitializeComponent();
            this.txtFileChangeDeviceName.ItemName = Resources.LoggingSaveControltxtFileChangeDeviceName;
            this.txtFileChangeDeviceConditionValue.ItemName = Resources.LoggingSaveControlTxtFileChangeDeviceConditionValue;
            // Runs after the resources have been applied in InitializeComponent, so this limit of
            // 32 characters is the one the name box ends up with.
            this.txtFileChangeDeviceName.MaxLength = 32;
            this.isCheckActiveTextBox = false;
        }

        #endregion

        #region Private method

        /// <summary>
        /// ウィンドウがロードされる際に行う処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        void SaveFileChangeConditionForm_Load(object sender, EventArgs e)
        {
            // StartChange opens an edit session on the shared settings. FormClosing ends it with
            // Commit on OK or Rollback on Cancel, so every way out of the dialog has
            // to reach one of those two.
            DataManager manager = DataManager.GetInstance();

            manager.StartChange();

            // デバイスデータの変換(Local⇔Device）
            ConvDeviceStart();
            // Runs after ConvDeviceStart, so the name box shows the converted device text and not
            // the stored one.
            SetSettingDataToScreen();
            // A null sender redraws both the condition part and the data-type part, because
            // RedrawControls treats null as "every section".
            this.RedrawControls(null);
            // Filling the controls above may pass through DataChanged, which sets this flag.
            // Clearing it here means only edits made after loading cause the confirmation prompt
            // on Cancel.
            this._isChanged = false;

            //Data Read / trigger / change
            if (manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingTypeData.LoggingType == LoggingType.DataRead &&
                manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingTriggerData.BDeviceCondition &&
                manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingTriggerData.BDeviceChanging &&
                manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingTriggerData.StrDeviceName != "")
            {
                // Only when the setting is a DataRead logging whose trigger has a device condition
                // set to changing, and whose trigger device name is non-empty, is the trigger
                // device name copied into this dialog's device box. It is then checked with the
                // trigger-specific error message.
                this.txtFileChangeDeviceName.Text = manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingTriggerData.StrDeviceName.ToString();
                // The text is kept here so that it can be put back if TextBoxValidating fails
                // below.
                string deviceName = this.txtFileChangeDeviceName.Text;
                if (!this.txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, Resources.TriggerDeviceNameError, GuiIconIdType.FileErr))
                {
                    // After a failed check the text saved before validation is restored, and
                    // loading ends with the error already reported by TextBoxValidating.
                    this.txtFileChangeDeviceName.Text = deviceName;
                    return;
                }
            }
        }

        /// <summary>
        /// ダイアログが閉じられた際の行う処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        void SaveFileChangeCondiForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The value is set by btnOk or btnCancel through their DialogResult properties.
            // Closing with any other result takes neither branch, so neither Commit nor Rollback
            // runs.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                DataManager manager = DataManager.GetInstance();
                LoggingSaveData lsd = manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingSaveData;

                // CheckRequired has already shown its message and focused the box at fault.
                // Setting e.Cancel only keeps the dialog open so the user can correct the entry.
                if (!this.CheckRequired())
                {
                    // チェックエラーがあれば終了しない
                    e.Cancel = true;
                    return;
                }

                // 画面の内容をデータマネージャに反映
                this.SetSettingDataToDataManager();

                // データの反映
                try
                {
                    // Runs after SetSettingDataToDataManager, so the values just copied from the
                    // controls are the ones committed.
                    manager.Commit();
                }
                catch (AppException ex)
                {
                    // A failed commit is shown to the user and the dialog stays open. The edit
                    // session is not rolled back, so the user can correct the entry and press OK
                    // again, or cancel.
                    ex.ShowMessageBox(0, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Leaving without changes skips the prompt.
                if (this._isChanged)
                {
                    // The prompt appears only when _isChanged is set. That flag is set by
                    // DataChanged and by the radix handler, and cleared at the end of Load.
                    CtrlError error = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.DialogCancelConfirmMessage);
                    DialogResult result = error.ShowMessageBox(MessageBoxButtons.YesNo);

                    // Any answer other than Yes keeps the dialog open. If a Validating handler
                    // skipped its check because Cancel had focus, it left a control in m_InpuCtrl,
                    // and focus is sent back to that control here.
                    if (result != DialogResult.Yes)
                    {
                        if (this.m_InpuCtrl != null)
                        {
                            // Holds the typed text. RollbackText only wraps the Focus call below,
                            // and the saved text is then written back and fully selected, so the
                            // user's unfinished input is not lost.
                            string strSave = "";
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                strSave = ((CustomTextBox)this.m_InpuCtrl).Text;
                                ((CustomTextBox)this.m_InpuCtrl).RollbackText();
                            }
                            // For the condition value box, m_InpuCtrl holds the condition combo
                            // rather than the text box, so focus returns to the combo there.
                            this.m_InpuCtrl.Focus();

                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)this.m_InpuCtrl).Text = strSave;
                                ((CustomTextBox)this.m_InpuCtrl).Select(0, strSave.Length);
                            }
                            // Cleared so that a later Cancel does not send focus back to a control
                            // the user has since left.
                            this.m_InpuCtrl = null;
                        }
                        e.Cancel = true;
                        return;
                    }
                    m_InpuCtrl = null;
                    // Yes discards everything entered in this session, including the device name
                    // that ConvDeviceStart converted during Load.
                    DataManager.GetInstance().Rollback();
                }
                else
                {
                    // Nothing was edited, so the session is rolled back at once without asking.
                    DataManager.GetInstance().Rollback();
                }
            }
        }

        /// <summary>
        /// 画面の内容をデータマネージャーに設定
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Copies the controls back into the same LoggingSaveData that SetSettingDataToScreen
            // read from. It is called only after CheckRequired has passed.
            DataManager manager = DataManager.GetInstance();
            LoggingSaveData lsd = manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingSaveData;

            lsd.StrDeviceName = this.txtFileChangeDeviceName.StringValue;
            // Each combo IntValue is cast through SByte before it becomes the enum, so only codes
            // in the range -128 to 127 keep their value.
            lsd.DataType = (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue;
            lsd.DeviceConditionalExpression2 = (ConditionalExpression2)(SByte)this.cmbFileChangeDeviceCondition.IntValue;
            lsd.CardinalNumber = (PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue;
            // The raw Text is stored in whichever radix is selected. CardinalNumber, written just
            // above, records which radix that is.
            lsd.StrConditionValue = this.txtFileChangeDeviceConditionValue.Text;
        }

        /// <summary>
        /// 画面に表示するデバイスデータを物理デバイスデータから論理デバイスデータへ変換する。
        /// </summary>
        private void ConvDeviceStart()
        {
            // Each null check below returns quietly and leaves the stored name as it is.
            // SettingIndex must lie inside the array, since only a null entry is handled here.
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager == null)
            {
                return;
            }

            if (dataManager.SettingData == null)
            {
                return;
            }
            
            if (dataManager.SettingData.LoggingSettingDataArray[SettingIndex] == null)
            {
                return;
            }

            if (dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData == null)
            {
                return;
            }

            // The converted text is written back into the setting itself. SetSettingDataToScreen,
            // which runs next, then reads the converted form, and OK commits it.
            dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData.StrDeviceName =
                DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingSaveData.StrDeviceName);
        }

        /// <summary>
        /// データマネージャーの内容を画面に設定
        /// </summary>
        private void SetSettingDataToScreen()
        {
            DataManager manager = DataManager.GetInstance();
            LoggingSaveData lsd = manager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingSaveData;

            // The device kind is derived from this text a few lines below, so the name must be set
            // before the condition list is built.
            this.txtFileChangeDeviceName.StringValue = lsd.StrDeviceName;
            this.cmbFileChangeDeviceDataType.IntValue = (SByte)lsd.DataType;

            // 条件のコンボボックス設定＆初期選択
            SortedList<int, string> deviceCond = new SortedList<int, string>();
            // Bit devices get conditions 9 and 10, and word or word-bit devices get conditions 1
            // to 7. For any other kind the list stays empty.
            DeviceType devicetype = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);
            if (devicetype == DeviceType.Bit)
            {
                // ビットデバイス用条件
                deviceCond.Add(9, Resources.ConditionalExpressionOffOn);
                deviceCond.Add(10, Resources.ConditionalExpressionOnOff);
            }
            else if (devicetype == DeviceType.Word || devicetype == DeviceType.WordBit)
            {
                // ワードデバイス用条件
                deviceCond.Add(1, Resources.ConditionalExpressionEqual2);
                // A SortedList enumerates by key, so the combo's source list runs 1, 2, 3, 4, 5,
                // 6, 7, whatever the order of the Add calls.
                deviceCond.Add(7, Resources.ConditionalExpressionChanging);
                deviceCond.Add(2, Resources.ConditionalExpressionNotEqual);
                deviceCond.Add(3, Resources.ConditionalExpressionGreaterThanOrEqaul);
                deviceCond.Add(4, Resources.ConditionalExpressionGreaterThan);
                deviceCond.Add(5, Resources.ConditionalExpressionLessThanOrEqaul);
                deviceCond.Add(6, Resources.ConditionalExpressionLessThan);
            }
            this.cmbFileChangeDeviceCondition.DataMap = deviceCond;
            // The stored condition is selected by its code, which must be one of the keys just
            // added to the list.
            this.cmbFileChangeDeviceCondition.IntValue = (int)lsd.DeviceConditionalExpression2;

            // Radix
            SortedList<int, string> pointType = new SortedList<int, string>();
            // These two keys match the PointType codes that the rest of the form reads back
            // through IntValue.
            pointType.Add(1, Resources.PointTypeDecText);// Dec
            pointType.Add(2, Resources.PointTypeHexText);// Hex
            this.cmbFileChangeDeviceRadix.DataMap = pointType;
            // The MaxLength line below reads the selected radix, so the radix must be set first.
            this.cmbFileChangeDeviceRadix.IntValue = (int)lsd.CardinalNumber;

            //文字列長さを設定
            this.txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)cmbFileChangeDeviceDataType.IntValue);

            // 条件値
            this.txtFileChangeDeviceConditionValue.StringValue = lsd.StrConditionValue;
            //バックアップ
            this.DeviceRadixBackup = this.cmbFileChangeDeviceRadix.IntValue;
            // These backups are what CheckDeviceCondition restores after a rejected entry. The
            // radix handler also compares against the radix backup to tell whether the radix
            // really changed.
            this.DeviceConditionBackup = this.txtFileChangeDeviceConditionValue.StringValue;

        }

        /// <summary>
        /// Gets the Check value error message.
        /// </summary>
        /// <param name="pointType">POINT type</param>
        /// <param name="dataType">DATA type</param>
        /// <returns></returns>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // Builds the range message for a rejected value. Hexadecimal always shows an unsigned
            // range: 0 to 65535 for Short or Word, and 0 to 4294967295 for Long or DWord. Decimal
            // shows signed ranges for Short (-32768 to 32767) and Long, and unsigned ranges for
            // Word and DWord.
            string message = string.Empty;

            // Any radix other than hexadecimal, including an unset 0, gets the decimal message.
            if (pointType == PointType.Hex)
            {
                switch (dataType)
                {
                    case DataType.Short:
                    case DataType.Word:
                    // Any other data type is reported with the 16-bit range.
                    default:
                        message = (string.Format(Resources.DeviceValueErrorHexFormat, UInt16.MinValue, UInt16.MaxValue));
                        break;
                    case DataType.Long:
                    case DataType.DWord:
                        message = (string.Format(Resources.DeviceValueErrorHexFormat, UInt32.MinValue, UInt32.MaxValue));
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType.Short:
                    // Types not listed fall back to the signed 16-bit range, in line with
                    // CheckValue and GetHexValue.
                    default:
                        message = (string.Format(Resources.DeviceValueErrorDecFormat, Int16.MinValue, Int16.MaxValue));
                        break;
                    case DataType.Long:
                        message = (string.Format(Resources.DeviceValueErrorDecFormat, Int32.MinValue, Int32.MaxValue));
                        break;
                    case DataType.Word:
                        message = (string.Format(Resources.DeviceValueErrorDecFormat, UInt16.MinValue, UInt16.MaxValue));
                        break;
                    case DataType.DWord:
                        message = (string.Format(Resources.DeviceValueErrorDecFormat, UInt32.MinValue, UInt32.MaxValue));
                        break;
                }
            }

            return message;
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <param name="pointType">POINT type</param>
        /// <param name="dataType">DATA type</param>
        /// <returns></returns>
        private int GetLength(PointType pointType, DataType dataType)
        {
            // Returns the largest number of characters one value can need. Hexadecimal needs 4
            // digits for 16 bits ("FFFF") and 8 for 32 bits. Decimal needs 6 for 16 bits
            // ("-32768") and 11 for 32 bits ("-2147483648").
            int length = 0;
            switch (dataType)
            {
                case DataType.Short:
                case DataType.Word:
                default:
                    // Every type not listed, such as Bit, gets the 16-bit widths.
                    length = pointType == PointType.Hex ? 4 : 6;
                    break;
                case DataType.Long:
                case DataType.DWord:
                    length = pointType == PointType.Hex ? 8 : 11;
                    break;
            }
            return length;
        }

        /// <summary>
        /// Gets the hex value.
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="dataType">Data type </param>
        /// <returns>Hex value</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Reads hex text as a two's-complement number of the given width. "FFFF" gives -1 for
            // Short and 65535 for Word, and "FFFFFFFF" gives -1 for Long and 4294967295 for DWord.
            // Text that is not hex, or that has too many digits for the width, makes Convert
            // throw.
            long value = 0;
            switch (dataType)
            {
                case DataType.Short:
                default:
                    // Types not listed are parsed as 16-bit signed.
                    value = Convert.ToInt16(text, 16);
                    break;
                case DataType.Long:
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
        /// Gets the hex text.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="dataType">Data type </param>
        /// <returns></returns>
        private string GetHexText(long value, DataType dataType)
        {
            // The value is cast to the width of the type before formatting, so negative numbers
            // come out as two's-complement digits. For example, -1 as Short gives "FFFF" and -1 as
            // Long gives "FFFFFFFF"; 255 as Word gives "FF", with no leading zeros.
            string hexText = string.Empty;
            switch (dataType)
            {
                case DataType.Short:
                default:
                    hexText = string.Format("{0:X}", (Int16)value);
                    break;
                case DataType.Long:
                    hexText = string.Format("{0:X}", (Int32)value);
                    break;
                case DataType.Word:
                    hexText = string.Format("{0:X}", (UInt16)value);
                    break;
                case DataType.DWord:
                    hexText = string.Format("{0:X}", (UInt32)value);
                    break;
            }

            return hexText;
        }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <returns></returns>
        private DeviceType GetDeviceType()
        {
            // Works out the device kind from the selected condition code, not from the device
            // name. A disabled combo counts as Nothing, so this must run after
            // RedrawControlDeviceCondition has set the enabled states.
            if (!this.cmbFileChangeDeviceCondition.Enabled)
            {
                return DeviceType.Nothing;
            }

            // Codes 1 to 7 are the word conditions listed by SetSettingDataToScreen, and codes 9
            // and 10 the bit conditions. Any other code, including an unset 0, gives Nothing.
            switch (this.cmbFileChangeDeviceCondition.IntValue)
            {
                case 1:
                case 7:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    return DeviceType.Word;

                case 9:
                case 10:
                    return DeviceType.Bit;
                default:
                    return DeviceType.Nothing;
            }
        }

        /// <summary>
        /// 入力値に変更が加えられた際に行う処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // TextChanged on the name box comes here on every keystroke. The condition list and
            // the data types therefore follow the text while it is being typed, not only when
            // focus leaves the box.
            if (sender == this.txtFileChangeDeviceName && this.txtFileChangeDeviceName.Enabled)
            {
                // デバイス点番号が変わる前のバックアップにより、デバイス種類が変わったら内容を消す
                this.txtFileChangeDeviceName_Validated(sender, e);
            }

            // For the name box and the condition value box, RedrawControls matches neither of its
            // senders and does nothing. The name box has already been redrawn through its
            // Validated handler above.
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// Redraws the controls.
        /// </summary>
        /// <param name="sender">イベントソース</param>
        private void RedrawControls(object sender)
        {
            // A null sender, as passed by Load, redraws both sections. A change on one combo
            // redraws only the section that depends on that combo.
            if (sender == null || sender == this.cmbFileChangeDeviceCondition)
            {
                this.RedrawControlDeviceCondition();
            }
            if (sender == null || sender == this.cmbFileChangeDeviceDataType)
            {
                this.RedrawDetailDeviceDataType();
            }
        }

        /// <summary>
        /// 詳細条件：条件を描画しなおす
        /// </summary>
        private void RedrawControlDeviceCondition()
        {
	        // The name box is always left enabled, so an invalid name can still be corrected.
	        this.txtFileChangeDeviceName.Enabled = true;	     
            // The flag is set by txtFileChangeDeviceName_Validated before it calls this method.
            // While it is false, every other input is disabled.
            if (this.isValidDeviceName)
            {           
                this.cmbFileChangeDeviceDataType.Enabled = true;

                this.cmbFileChangeDeviceCondition.Enabled = true;
                DeviceType type = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);

                //変更前：ワード　変更後：ビット　デバイスデータ型初期値切り替え
                if (devBk != this.txtFileChangeDeviceName.StringValue)
                {
                    devBk = this.txtFileChangeDeviceName.StringValue;
                    // Lists the data types the named device supports. The removals below take out
                    // the types this dialog does not offer.
                    SortedList<int, string> hashData = DataManager.GetDataTypeMap(this.txtFileChangeDeviceName.StringValue);
                    // デバイスデータ型の変更
                    hashData.Remove((int)DataType.File);
                    hashData.Remove((int)DataType.ByteStruct);
                    hashData.Remove((int)DataType.WordStruct);
                    hashData.Remove((int)DataType.Float);
                    hashData.Remove((int)DataType.Double);

                    // デバイスデータ型のコンボボックスの選択肢を更新
                    this.cmbFileChangeDeviceDataType.DataMap = hashData;


                    //変更前：ワード　変更後：ビット　デバイスデータ型初期値切り替え
                    int temp = DetailWordDataTypeBackup;
                    if ((this.cmbFileChangeDeviceDataType.IntValue != (int)DataType.Bit) && (this.cmbFileChangeDeviceDataType.IntValue != (int)DataType.BitArray))
                    {
                        this.DetailWordDataTypeBackup = this.cmbFileChangeDeviceDataType.IntValue;
                    }

                    // The remembered non-bit type is chosen again if the new device offers it,
                    // otherwise the first and lowest key. For example, DWord chosen on a word
                    // device, then a bit device whose list lacks DWord, then a word device again:
                    // DWord comes back, as long as no other non-bit type was picked in between.
                    if (hashData.ContainsKey(temp))
                    {
                        //デバイスデータ型の選択
                        this.cmbFileChangeDeviceDataType.IntValue = temp;
                    }
                    else if (hashData.Keys.Count > 0)
                    {
                        //デバイスデータ型の選択
                        this.cmbFileChangeDeviceDataType.IntValue = hashData.Keys[0];
                    }
                }
                
                // Only word and word-bit devices use the radix and the value fields. Any other
                // device kind disables both, and CheckRequired then skips the value.
                if (type == DeviceType.Word || type == DeviceType.WordBit)
                {
                    // Condition 7 needs no value of its own, so the value text is made valid, or
                    // set to "0", and then locked together with the radix.
                    if (this.cmbFileChangeDeviceCondition.IntValue == 7)
                    {
                        if (this.txtFileChangeDeviceConditionValue.StringValue != "")
                        {
                            // Uppercasing makes a hex value typed in lowercase look the same as
                            // one typed in uppercase.
                            this.txtFileChangeDeviceConditionValue.StringValue = this.txtFileChangeDeviceConditionValue.StringValue.ToUpper();

                            long result = 0;
                            // Dec
                            if (this.txtFileChangeDeviceConditionValue.TextBoxValidating() == 0u)
                            {
                                if (this.cmbFileChangeDeviceRadix.IntValue == 1)
                                {
                                    // A decimal value that does not parse becomes "0". The result
                                    // stays 0, so the range check that follows passes.
                                    if (!long.TryParse(this.txtFileChangeDeviceConditionValue.StringValue, out result))
                                    {
                                        this.txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                    // CheckValue returns true for an out-of-range value; for
                                    // example, 70000 with Short is replaced by "0".
                                    if (this.CheckValue(result, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue))
                                    {
                                        this.txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                // Hex
                                else if (this.cmbFileChangeDeviceRadix.IntValue == 2)
                                {
                                    try
                                    {
                                        // For hex input, both a parse failure (caught below) and
                                        // an out-of-range result turn the text into "0", without
                                        // any message.
                                        result = this.GetHexValue(this.txtFileChangeDeviceConditionValue.StringValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                                        if (this.CheckValue(result, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue))
                                        {
                                            this.txtFileChangeDeviceConditionValue.StringValue = "0";
                                        }
                                    }
                                    catch
                                    {
                                        this.txtFileChangeDeviceConditionValue.StringValue = "0";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty value under condition 7 is filled with "0", so the disabled
                            // box always holds a number.
                            this.txtFileChangeDeviceConditionValue.StringValue = "0";
                        }
                        // Both controls are disabled, so CheckRequired and the Validating handler
                        // skip the value while condition 7 is selected.
                        this.cmbFileChangeDeviceRadix.Enabled = false;
                        this.txtFileChangeDeviceConditionValue.Enabled = false;
                    }
                    else
                    {
                        // For conditions 1 to 6 the value is edited again. Its length limit is
                        // updated for the current radix and type, and an empty box is filled with
                        // "0".
                        this.cmbFileChangeDeviceRadix.Enabled = true;
                        this.txtFileChangeDeviceConditionValue.Enabled = true;
                        this.txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                        if (this.txtFileChangeDeviceConditionValue.StringValue == "")
                        {
                            this.txtFileChangeDeviceConditionValue.StringValue = "0";
                        }
                    }
                }
                else
                {
                    // For bit devices, or an unknown kind, there is no value to compare, so both
                    // controls are locked.
                    this.cmbFileChangeDeviceRadix.Enabled = false;
                    this.txtFileChangeDeviceConditionValue.Enabled = false;
                }
	        }
	        else
	        {

                // While the name is invalid, every input except the name is disabled.
                // CheckRequired then checks only the name.
                this.cmbFileChangeDeviceDataType.Enabled = false;
                this.cmbFileChangeDeviceCondition.Enabled = false;
	            this.cmbFileChangeDeviceRadix.Enabled = false;
	            this.txtFileChangeDeviceConditionValue.Enabled = false;
	        }
        }

        /// <summary>
        /// 詳細条件：デバイスデータ型を描画しなおす
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // 値が変わっていないならば終了する
            if (this.DetailWordDataTypeBackup == this.cmbFileChangeDeviceDataType.IntValue)
            {
                // The backup holds only non-bit types, so choosing Bit or BitArray never returns
                // here.
                return;
            }

            // ビット型以外のときはバックアップを取る
            if ((this.cmbFileChangeDeviceDataType.IntValue != (int)DataType.Bit) && (this.cmbFileChangeDeviceDataType.IntValue != (int)DataType.BitArray))
            {
                // Remembers the non-bit choice so that RedrawControlDeviceCondition can restore it
                // after a later switch of device.
                this.DetailWordDataTypeBackup = this.cmbFileChangeDeviceDataType.IntValue;
            }

            // デバイスの種類が ワード　か　ワード(ビット) のとき
            DeviceType deviceType = DataManager.GetDeviceType(this.txtFileChangeDeviceName.Text);
            // Only word and word-bit devices carry a numeric value that depends on the data type.
            if (deviceType == DeviceType.Word || deviceType == DeviceType.WordBit)
            {
                // The seven codes below are exactly the word-device conditions, so this test only
                // confirms that a word condition is selected.
                ConditionalExpression2 condition = (ConditionalExpression2)(SByte)this.cmbFileChangeDeviceCondition.IntValue;
                // 詳細条件が＝、<>、>=、>、=<、<、変化だったら
                if (condition == ConditionalExpression2.Equal ||
                    condition == ConditionalExpression2.NotEqual ||
                    condition == ConditionalExpression2.GreaterThanOrEqual ||
                    condition == ConditionalExpression2.GreaterThan ||
                    condition == ConditionalExpression2.LessThanOrEqual ||
                    condition == ConditionalExpression2.LessThan ||
                    condition == ConditionalExpression2.Changing)
                        {
                    // 条件値の入力チェック・変換を行う
                    if (!this.CheckDeviceCondition())
                        {
                        // CheckDeviceCondition has already shown its message and restored the
                        // backed-up radix and text. The text is then replaced by "0" anyway, so a
                        // value that does not fit the new type is cleared.
                        this.txtFileChangeDeviceConditionValue.Text = "0";
                    }
                    // 最大文字長を変更
                    this.txtFileChangeDeviceConditionValue.MaxLength = this.GetLength((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                }
            }
        }

        /// <summary>
        /// 詳細条件の条件を再設定する
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // ワード(ビット)はワードと同様にあつかう
            DeviceType type = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);
            // GetDeviceType never returns WordBit, so word-bit is counted as Word before the two
            // are compared.
            DeviceType backupDeviceType = type == DeviceType.WordBit ? DeviceType.Word : type;
            // 同じデバイスの種類だったら、変更の必要なし
            if (GetDeviceType() == backupDeviceType)
            {
                // The condition list is rebuilt only when the kind of device changes. A new name
                // of the same kind keeps the current condition.
                return;
            }

            SortedList<int, string> resetDeviceCond = new SortedList<int, string>();
            // The code selected once the list has been replaced; it stays 0 when the device is
            // neither bit nor word.
            int index = 0;

            // [__条件]のテキストボックスがビットの場合
            if (type == DeviceType.Bit)
            {
                // 条件をビットにする
                resetDeviceCond.Add(9, Resources.ConditionalExpressionOffOn);
                resetDeviceCond.Add(10, Resources.ConditionalExpressionOnOff);

                // 条件の初期値設定
                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    // A backup of 0 means no bit condition has been remembered yet, so the first
                    // bit condition, 9, is used.
                    index = 9;
                }
                else
                {
                    index = this.DetailBitDeviceConditionBackup;
                }

                // The outgoing selection is stored in the backup of its own kind before the list
                // is replaced. For example, leaving a word device with condition 4 for a bit
                // device stores 4 in the word backup and selects 9, and moving back to a word
                // device selects 4 again.
                if (resetDeviceCond.ContainsKey(this.cmbFileChangeDeviceCondition.IntValue))
                {
                    this.DetailBitDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailWordDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                }
            }
            // ワードかワード(ビット)の場合
            else if (type == DeviceType.Word || type == DeviceType.WordBit)
            {
                // 条件をワードにする
                resetDeviceCond.Add(1, Resources.ConditionalExpressionEqual2);
                resetDeviceCond.Add(7, Resources.ConditionalExpressionChanging);
                resetDeviceCond.Add(2, Resources.ConditionalExpressionNotEqual);
                resetDeviceCond.Add(3, Resources.ConditionalExpressionGreaterThanOrEqaul);
                resetDeviceCond.Add(4, Resources.ConditionalExpressionGreaterThan);
                resetDeviceCond.Add(5, Resources.ConditionalExpressionLessThanOrEqaul);
                resetDeviceCond.Add(6, Resources.ConditionalExpressionLessThan);

                // 条件の初期値設定
                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    // With no word condition remembered, code 1 becomes the default.
                    index = 1;
                }
                else
                {
                    index = this.DetailWordDeviceConditionBackup;
                }

                // Same rule as in the bit branch: a word code is stored in the word backup and a
                // bit code in the bit backup, so it can come back after the next switch.
                if (resetDeviceCond.ContainsKey(this.cmbFileChangeDeviceCondition.IntValue))
                {
                    this.DetailWordDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                }
            }

            // For a device that is neither bit nor word, the list becomes empty and the index
            // stays 0.
            this.cmbFileChangeDeviceCondition.DataMap = resetDeviceCond;

            this.cmbFileChangeDeviceCondition.IntValue = index;
        }

        /// <summary>
        /// 詳細条件の条件のバックアップデータを設定する
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            // 選択しているデバイスのバックアップを取る
            switch ((DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue)
            {
                // Stores the current condition under the backup that matches the selected data
                // type. BitArray stores nothing, and every type other than Bit or BitArray counts
                // as word.
                case DataType.Bit:
                    this.DetailBitDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                    break;
                case DataType.BitArray:
                    break;
                case DataType.Short:
                case DataType.Long:
                case DataType.Word:
                case DataType.DWord:
                default:
                    this.DetailWordDeviceConditionBackup = this.cmbFileChangeDeviceCondition.IntValue;
                    break;
            }
        }

        /// <summary>
        /// チェックを行う
        /// </summary>
        /// <returns>エラー発生時：False、エラー無し：True</returns>
        private bool CheckRequired()
        {
            // デバイス（入力枠）
            if (this.txtFileChangeDeviceName.Enabled)
            {
                // 入力チェック
                if (!this.txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, Resources.SaveDeviceNameError, GuiIconIdType.FileErr))
                {
                    // TextBox値を元に戻す
                    this.txtFileChangeDeviceName.RollbackText();
                    // The name goes back to its last saved text before the box gets focus.
                    this.txtFileChangeDeviceName.Focus();
                    return false;
                }
                // The name is made uppercase before the range checks, and the uppercase form is
                // what SetSettingDataToDataManager stores.
                this.txtFileChangeDeviceName.StringValue = this.txtFileChangeDeviceName.StringValue.ToUpper();

                // The device kind picks the data type for the first range check: Bit for bit
                // devices and Word for all others.
                DeviceType devType = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);
                // デバイスの種類で指定するデバイス型を変更
                DataType dType = DataType.Word;
                if (devType == DeviceType.Bit)
                {
                    dType = DataType.Bit;
                }
                // デバイス番号入力チェック
                if (DataManager.GetDeviceEnd(this.txtFileChangeDeviceName.StringValue, dType, 1 ) == null)
                {
                    // A null result from GetDeviceEnd for a single point is treated as an invalid
                    // device, and the dialog stays open.
                    MessageBox.Show(Resources.SaveDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // TextBoxにフォーカス移動
                    this.txtFileChangeDeviceName.Focus();
                    return false;
                } 
                else
                {
                    // A second check with the data type actually selected, so the device must also
                    // accept the chosen width.
                    DataType selDataType = (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue;
                    // デバイス番号入力チェック
                    if (DataManager.GetDeviceEnd(this.txtFileChangeDeviceName.StringValue, selDataType, 1) == null)
                    {
                        MessageBox.Show(Resources.SaveDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // TextBoxにフォーカス移動
                        this.txtFileChangeDeviceName.Focus();
                        return false;
                    }
                }
            }

            // 条件値（入力枠）
            if (this.txtFileChangeDeviceConditionValue.Enabled)
            {
                // 入力チェック
                if (!this.txtFileChangeDeviceConditionValue.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr))
                {
                    // A failed TextBoxValidating keeps the text as typed and only moves focus to
                    // the box.
                    this.txtFileChangeDeviceConditionValue.Focus();
                    return false;
                }

                // デバイス値　整合性チェック
                if (!this.CheckDeviceCondition())
                {
                    // CheckDeviceCondition has already shown the range message and restored the
                    // backed-up radix and text. RollbackText then returns the box to its last
                    // saved text.
                    this.txtFileChangeDeviceConditionValue.RollbackText();
                    this.txtFileChangeDeviceConditionValue.Focus();
                    return false;
                }
            }

            // Disabled boxes are skipped entirely, so a bit device or condition 7 needs only a
            // valid name.
            return true;
        }

        /// <summary>
        /// デバイス名が正しいかどうかを判断する
        /// </summary>
        /// <param name="deviceName">判定するデバイス名</param>
        /// <returns>true:正しいデバイス名 false:不正なデバイス名</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // A null or empty name is invalid without calling CheckDevice.
            bool retVal = false;

            if (!string.IsNullOrEmpty(deviceName))
            {
                //デバイス名のチェック
                AppCheckResult checkResult = (AppCheckResult)DataManager.CheckDevice(deviceName, DeviceCheckMode.All);
                // The result of CheckDevice is cast to AppCheckResult, and the name counts as
                // valid when IsError is false.
                retVal = !checkResult.IsError;
            }

            return retVal;
        }

        /// <summary>
        /// 入力値の範囲をチェックする
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">データタイプ</param>
        /// <returns>true:入力値がデバイスタイプで登録できない大きさの場合 false:正常</returns>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is out of range for the type, which is the opposite of
            // the usual sense. For example, 40000 is rejected for Short but accepted for Word, and
            // -1 is rejected for Word and DWord.
            bool ret;
            switch (dataType)
            {
                case DataType.Short:
                // Every type not listed is checked against the signed 16-bit range.
                default:
                    ret = (value < Int16.MinValue || value > Int16.MaxValue);
                    break;

                case DataType.Long:
                    ret = (value < Int32.MinValue || value > Int32.MaxValue);
                    break;

                case DataType.Word:
                    ret = (value < UInt16.MinValue || value > UInt16.MaxValue);
                    break;

                case DataType.DWord:
                    ret = (value < UInt32.MinValue || value > UInt32.MaxValue);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// デバイス条件（値）が正しいかどうかチェックする
        /// </summary>
        /// <param name="radixType">進数</param>
        /// <returns>true:正しい値 false:不正な値</returns>
        private bool CheckDeviceCondition(PointType radixType)
        {
            // 既に空欄や不正な値の場合は除外
            if (this.txtFileChangeDeviceConditionValue.TextBoxValidating() != 0u)
            {
                // A value the box itself rejects, such as an empty one, fails at once without
                // calling DataManager.
                return false;
            }

            return DataManager.CheckDeviceCondition(this.txtFileChangeDeviceConditionValue.StringValue,
                                                     radixType,
                                                    (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue
                                                    );
        }

        /// <summary>
        /// デバイス条件（値）が正しいかどうかチェックする
        /// </summary>
        /// <returns>true:正しい値 false:不正な値</returns>
        private bool CheckDeviceCondition()
        {
            // Checks the value under the selected radix and data type. On failure it shows the
            // range message and restores the radix and the text from their backups. On success it
            // takes new backups.
            string inputString = this.txtFileChangeDeviceConditionValue.StringValue;

            // 空または入力枠無効の時はバックアップを行い終了する
            if (inputString == "" || (!this.txtFileChangeDeviceConditionValue.Enabled))
            {
                // An empty or disabled value counts as valid, and its current radix and text
                // become the new backups.
                this.DeviceRadixBackup = this.cmbFileChangeDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtFileChangeDeviceConditionValue.StringValue;
                return true;
            }

            long result = 0;

            // Decimal input is parsed as a 64-bit number first. The range for the type is checked
            // further down, so "-40000" with Short parses here but is rejected there.
            if (this.cmbFileChangeDeviceRadix.IntValue == 1)
            {
                // 10進解析
                if (!long.TryParse(inputString, out result))
                {
                    // 不正な数値
                    string message = this.GetCheckValueErrorMessage((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                    // The same message, built from the type's range, is used for a parse failure
                    // and for an out-of-range value.
                    CtrlError error = new CtrlError(GuiIconIdType.FileErr, 0, 0, message);
                    error.ShowMessageBox();

                    // 元に戻す
                    this.cmbFileChangeDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtFileChangeDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }
            else if (this.cmbFileChangeDeviceRadix.IntValue == 2)
            {
                // 16進
                if (inputString.Length > this.GetLength((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue))
                {
                    // 長さチェック
                    string message = this.GetCheckValueErrorMessage((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.FileErr, 0, 0, message);
                    error.ShowMessageBox();
                    this.cmbFileChangeDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtFileChangeDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }

                // 解析
                try
                {
                    // Hex text of the right length can still throw here. Since the KeyPress filter
                    // blocks only typed characters, pasted text in particular can fail.
                    result = this.GetHexValue(inputString, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    // 16進解析に失敗した場合
                    string message = this.GetCheckValueErrorMessage((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.FileErr, 0, 0, message);
                    error.ShowMessageBox();

                    // 元に戻す
                    this.cmbFileChangeDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtFileChangeDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }

            // 値のチェック
            if (this.CheckValue(result, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue))
            {
                // 不正な値
                string message = this.GetCheckValueErrorMessage((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                CtrlError error = new CtrlError(GuiIconIdType.FileErr, 0, 0, message);
                error.ShowMessageBox();

                // 元に戻す
                this.cmbFileChangeDeviceRadix.IntValue = this.DeviceRadixBackup;
                this.txtFileChangeDeviceConditionValue.StringValue = this.DeviceConditionBackup;
                return false;
            }
            //テキストボックスのチェックに成功した場合、次回の進数変更処理で使う文字列にバックアップをとっておく
            //ただし、ここでバックアップを取ると次に進数変更したときDECのチェック結果でHEXの文字が更新されてしまい
            //もとのHEXに戻らないため注意(テキストボックスチェックは文字を修正する)　
            this.DeviceRadixBackup = this.cmbFileChangeDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtFileChangeDeviceConditionValue.StringValue;
            return true;
        }

        /// <summary>
        /// デバイス番号のバリデートイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtFileChangeDeviceName_Validated(object sender, EventArgs e)
        {
            // Also called from DataChanged on each text change, not only when focus leaves the
            // box.
            if (sender == this.txtFileChangeDeviceName)
            {
                // デバイス名が正しいかどうかを判定する
                this.isValidDeviceName = this.IsValidDeviceName(this.txtFileChangeDeviceName.StringValue);
                // The redraw sets the enabled state of the condition combo, and GetDeviceType in
                // ReSettingDetailDeviceCondition depends on that state, so the order of these two
                // calls matters.
                this.RedrawControlDeviceCondition();
                this.ReSettingDetailDeviceCondition();
                // Runs last, so it stores the condition chosen by ReSettingDetailDeviceCondition.
                this.SetDeviceConditionBackup();
            }

        }
        
        /// <summary>
        /// Handles the Validating event of the txtFileChangeDeviceName control.
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void txtFileChangeDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // The high bit 0x8000 of GetKeyState is set while a key is held down. This block
            // handles focus leaving the name box with Shift+Tab.
            if ((GetKeyState((int)Keys.ShiftKey) & 0x8000) != 0
                && (GetKeyState((int)Keys.Tab) & 0x8000) == 0x8000 &&
                sender == txtFileChangeDeviceName)
            {
                // キャンセルボタンを押下した場合はチェックしない
                if (this.ActiveControl == this.btnCancel && (GetKeyState((int)Keys.Tab) & 0x8000) != 0x8000)
                {
                    this.m_InpuCtrl = txtFileChangeDeviceName;
                    return;
                }
                // 入力チェック
                // エラーなら終了させない
                if (!this.txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, Resources.SaveDeviceNameError, GuiIconIdType.FileErr))
                {
                    // Setting e.Cancel keeps focus in the name box until the name passes.
                    e.Cancel = true;
                }
                else
                {
                    this.txtFileChangeDeviceName.StringValue = this.txtFileChangeDeviceName.StringValue.ToUpper();
                    DeviceType devType = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);

                    // デバイスの種類で指定するデバイス型を変更
                    DataType dType = DataType.Word;
                    if (devType == DeviceType.Bit)
                    {
                        dType = DataType.Bit;
                    }
                    // デバイス番号入力チェック
                    if (DataManager.GetDeviceEnd(this.txtFileChangeDeviceName.StringValue, dType, 1) == null)
                    {
                        MessageBox.Show(Resources.SaveDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                    }
                }
            }

            // 通常のチェック処理
            if (sender == this.txtFileChangeDeviceName)
            {
                // キャンセルボタンを押下した場合はチェックしない
                if (this.ActiveControl == this.btnCancel && (GetKeyState((int)Keys.Tab) & 0x8000) != 0x8000)
                {
                    this.m_InpuCtrl = txtFileChangeDeviceName;
                    return;
                }

                // 入力チェック
                if (!this.txtFileChangeDeviceName.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, Resources.SaveDeviceNameError, GuiIconIdType.FileErr))
                {
                    // An invalid name keeps focus in the box, and the rest of the check is
                    // skipped.
                    e.Cancel = true;
                    return;
                }
                // The name is normalized to uppercase before the device kind and the range are
                // looked up.
                this.txtFileChangeDeviceName.StringValue = this.txtFileChangeDeviceName.StringValue.ToUpper();

                DeviceType devType = DataManager.GetDeviceType(this.txtFileChangeDeviceName.StringValue);
                // デバイスの種類で指定するデバイス型を変更
                DataType dType = DataType.Word;
                if (devType == DeviceType.Bit)
                {
                    dType = DataType.Bit;
                }
                // デバイス番号入力チェック
                if (DataManager.GetDeviceEnd(this.txtFileChangeDeviceName.StringValue, dType, 1) == null)
                {
                    MessageBox.Show(Resources.SaveDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 条件値のキー押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtFileChangeDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlが押されている場合、チェック行わない
            if ((GetKeyState((int)Keys.ControlKey) & 0x8000) != 0)
            {
                return;
            }

            // 10進入力の場合
            if (this.cmbFileChangeDeviceRadix.IntValue == 1)
            {
                // Accepts digits, '-' in any position and Backspace; Keys.Back is character 8. The
                // parse in CheckDeviceCondition catches a misplaced '-'.
                if (((e.KeyChar >= (char)0x0030) && (e.KeyChar <= (char)0x0039))   // 0から9
                || (e.KeyChar == (char)0x002D)      // -
                || (e.KeyChar == (char)Keys.Back))  // BackSpace
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            // 16進入力の場合
            else
            {
                // Lowercase a to f is let through here and made uppercase by the Validating
                // handler.
                if (((e.KeyChar >= (char)0x0030) && (e.KeyChar <= (char)0x0039))   // 0から9
                || ((e.KeyChar >= (char)0x0061) && (e.KeyChar <= (char)0x0066))    // aからf
                || ((e.KeyChar >= (char)0x0041) && (e.KeyChar <= (char)0x0046))    // Aから F
                || (e.KeyChar == (char)Keys.Back))  // BackSpace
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
        /// 条件値のバリデートイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtFileChangeDeviceConditionValue_Validating(object sender, CancelEventArgs e)
        {
            // Cancelボタンをクリックした場合は終了
            if (this.ActiveControl == this.btnCancel && (GetKeyState((int)Keys.Tab) & 0x8000) != 0x8000)
            {
                this.m_InpuCtrl = cmbFileChangeDeviceCondition;
                return;
            }

            // When focus moves to the condition combo, the check is silent. A value that is
            // invalid, that does not parse as decimal, or that is out of range becomes "0" with no
            // message, and focus is allowed to move.
            if (this.ActiveControl == cmbFileChangeDeviceCondition)
            {
                //10進数の入力値は正規化文字列にしているため変換はいらない
                this.txtFileChangeDeviceConditionValue.StringValue = this.txtFileChangeDeviceConditionValue.StringValue.ToUpper();

                // 入力チェック
                if (this.txtFileChangeDeviceConditionValue.TextBoxValidating() != 0u)
                {
                    this.txtFileChangeDeviceConditionValue.Text = "0";
                    return;
                }
                // Only decimal values are settled here. Hex values fall through to the full check
                // below.
                if (this.cmbFileChangeDeviceRadix.IntValue == 1)
                {
                    // 正当な値かどうか
                    long result = 0;
                    if (!long.TryParse(this.txtFileChangeDeviceConditionValue.Text, out result))
                    {
                        this.txtFileChangeDeviceConditionValue.Text = "0";
                        return;
                    }
                    if(this.CheckValue(result, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue))
                    {
                        this.txtFileChangeDeviceConditionValue.Text = "0";
                        return;
                    }
                    return;
                }
            }

            // The full check: the value is uppercased, validated and range-checked, with a
            // message. On failure, focus stays in the box and the text is rolled back.
            if (sender == this.txtFileChangeDeviceConditionValue)
            {
                // 10進数の入力値は正規化文字列にしているため変換はいらない
                this.txtFileChangeDeviceConditionValue.StringValue = this.txtFileChangeDeviceConditionValue.StringValue.ToUpper();

                // 入力チェック
                if (this.txtFileChangeDeviceConditionValue.TextBoxValidating("", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr, "", GuiIconIdType.FileErr))
                {
                    // CheckDeviceCondition has already restored the backed-up radix and text.
                    // RollbackText then returns the box to its last saved text.
                    if (!this.CheckDeviceCondition())
                    {
                        e.Cancel = true;
                        this.txtFileChangeDeviceConditionValue.RollbackText();
                    }
                }
                else
                {
                    // Failing the box's own validation keeps focus in the box without rolling the
                    // text back.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 条件値の進数コンボボックスが変更されたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cmbFileChangeDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 前回の値と同じなら終了
            if (this.DeviceRadixBackup == this.cmbFileChangeDeviceRadix.IntValue)
            {
                // Nothing to convert if the radix has not really changed since the last backup.
                return;
            }

            // A backup of 0 means no radix has been recorded yet, so the old text is not
            // validated.
            if (this.DeviceRadixBackup != 0)
            {
                // 入力値チェック → 変換用にバックアップを取る
                if (this.txtFileChangeDeviceConditionValue.Enabled)
                {
                    this.txtFileChangeDeviceConditionValue.StringValue = this.txtFileChangeDeviceConditionValue.StringValue.ToUpper();

                    // The text is still written in the old radix, so it is checked against
                    // DeviceRadixBackup rather than the new selection. A value that fails, for
                    // example decimal 70000 with Short, becomes "0" before it is converted.
                    if (!this.CheckDeviceCondition((PointType)(SByte)this.DeviceRadixBackup))
                    {
                        this.txtFileChangeDeviceConditionValue.Text = "0";
                    }
                }
            }

            // 条件値を変換する
            if (this.txtFileChangeDeviceConditionValue.StringValue.Length > 0)
            {
                // From decimal to hex: "-1" with Short gives "FFFF" and "255" with Word gives
                // "FF". Any old radix other than 1, including 0, is read as hex and printed in
                // decimal: "FFFF" gives "-1" for Short and "65535" for Word.
                if (this.DeviceRadixBackup == 1)
                {
                    this.txtFileChangeDeviceConditionValue.StringValue = this.GetHexText(System.Convert.ToInt64(this.txtFileChangeDeviceConditionValue.StringValue),
                                                                                 (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);
                }
                else
                {
                    this.txtFileChangeDeviceConditionValue.StringValue = this.GetHexValue(this.txtFileChangeDeviceConditionValue.StringValue,
                                                                         (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue).ToString("d");
                }
            }

            // 進数変更は入力値チェックで変換を正規化させるため、
            // 入力値チェック以上にバックアップを取る
            if (this.CheckDeviceCondition())
            {
                this.txtFileChangeDeviceConditionValue.BackupText();
            }

            //文字列長さを設定
            this.txtFileChangeDeviceConditionValue.MaxLength = GetLength((PointType)(SByte)this.cmbFileChangeDeviceRadix.IntValue, (DataType)(SByte)this.cmbFileChangeDeviceDataType.IntValue);

            // This handler is not wired to DataChanged, so it sets the flag itself, and the Cancel
            // prompt then appears after a change of radix.
            this._isChanged = true;
        }

        #endregion

        #region Basic method
        /**
        * @~Japanese
        * @brief   リソースのクリーンアップ<BR>
        * @param   disposing : マネージリソースが破棄される場合はtrue、破棄されない場合はfalse
        * @return  なし
        */
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the three combo boxes created with it,
            // before the base class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /**
        * @~Japanese
        * @brief   コンポーネントの初期化<BR>
        * @param   なし
        * @return  なし
        */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileChangeCondForm_FX5CPU));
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
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblFileChangeDetail
            // 
            resources.ApplyResources(this.lblFileChangeDetail, "lblFileChangeDetail");
            this.lblFileChangeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileChangeDetail.Name = "lblFileChangeDetail";
            // 
            // lblFileChangeDeviceName
            // 
            resources.ApplyResources(this.lblFileChangeDeviceName, "lblFileChangeDeviceName");
            this.lblFileChangeDeviceName.Name = "lblFileChangeDeviceName";
            // 
            // lblFileChangeDeviceCondition
            // 
            resources.ApplyResources(this.lblFileChangeDeviceCondition, "lblFileChangeDeviceCondition");
            this.lblFileChangeDeviceCondition.Name = "lblFileChangeDeviceCondition";
            // 
            // lblFileChangeDeviceRadix
            // 
            resources.ApplyResources(this.lblFileChangeDeviceRadix, "lblFileChangeDeviceRadix");
            this.lblFileChangeDeviceRadix.Name = "lblFileChangeDeviceRadix";
            // 
            // lblFileChangeDeviceConditionValue
            // 
            resources.ApplyResources(this.lblFileChangeDeviceConditionValue, "lblFileChangeDeviceConditionValue");
            this.lblFileChangeDeviceConditionValue.Name = "lblFileChangeDeviceConditionValue";
            // 
            // lblFileChangeDeviceDataType
            // 
            resources.ApplyResources(this.lblFileChangeDeviceDataType, "lblFileChangeDeviceDataType");
            this.lblFileChangeDeviceDataType.Name = "lblFileChangeDeviceDataType";
            // 
            // cmbFileChangeDeviceDataType
            // 
            resources.ApplyResources(this.cmbFileChangeDeviceDataType, "cmbFileChangeDeviceDataType");
            this.cmbFileChangeDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileChangeDeviceDataType.FormattingEnabled = true;
            this.cmbFileChangeDeviceDataType.IntValue = 0;
            this.cmbFileChangeDeviceDataType.IsEscape = true;
            this.cmbFileChangeDeviceDataType.ItemName = null;
            this.cmbFileChangeDeviceDataType.Name = "cmbFileChangeDeviceDataType";
            this.cmbFileChangeDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFileChangeDeviceName
            // 
            resources.ApplyResources(this.txtFileChangeDeviceName, "txtFileChangeDeviceName");
            this.txtFileChangeDeviceName.BaseWndPrcFlg = false;
            this.txtFileChangeDeviceName.InputKanaFlg = false;
            this.txtFileChangeDeviceName.IsAllowLocalDevice = false;
            this.txtFileChangeDeviceName.IsRequired = true;
            this.txtFileChangeDeviceName.ItemName = null;
            this.txtFileChangeDeviceName.Name = "txtFileChangeDeviceName";
            this.txtFileChangeDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileChangeDeviceName.Validated += new System.EventHandler(this.txtFileChangeDeviceName_Validated);
            this.txtFileChangeDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileChangeDeviceName_Validating);
            // 
            // cmbFileChangeDeviceCondition
            // 
            resources.ApplyResources(this.cmbFileChangeDeviceCondition, "cmbFileChangeDeviceCondition");
            this.cmbFileChangeDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileChangeDeviceCondition.FormattingEnabled = true;
            this.cmbFileChangeDeviceCondition.IntValue = 0;
            this.cmbFileChangeDeviceCondition.IsEscape = true;
            this.cmbFileChangeDeviceCondition.ItemName = null;
            this.cmbFileChangeDeviceCondition.Name = "cmbFileChangeDeviceCondition";
            this.cmbFileChangeDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbFileChangeDeviceRadix
            // 
            resources.ApplyResources(this.cmbFileChangeDeviceRadix, "cmbFileChangeDeviceRadix");
            this.cmbFileChangeDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileChangeDeviceRadix.FormattingEnabled = true;
            this.cmbFileChangeDeviceRadix.IntValue = 0;
            this.cmbFileChangeDeviceRadix.IsEscape = true;
            this.cmbFileChangeDeviceRadix.ItemName = null;
            this.cmbFileChangeDeviceRadix.Name = "cmbFileChangeDeviceRadix";
            this.cmbFileChangeDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbFileChangeDeviceRadix_SelectedIndexChanged);
            // 
            // txtFileChangeDeviceConditionValue
            // 
            resources.ApplyResources(this.txtFileChangeDeviceConditionValue, "txtFileChangeDeviceConditionValue");
            this.txtFileChangeDeviceConditionValue.BaseWndPrcFlg = false;
            this.txtFileChangeDeviceConditionValue.InputKanaFlg = false;
            this.txtFileChangeDeviceConditionValue.IsRequired = true;
            this.txtFileChangeDeviceConditionValue.ItemName = null;
            this.txtFileChangeDeviceConditionValue.Name = "txtFileChangeDeviceConditionValue";
            this.txtFileChangeDeviceConditionValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileChangeDeviceConditionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileChangeDeviceConditionValue_KeyPress);
            this.txtFileChangeDeviceConditionValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileChangeDeviceConditionValue_Validating);
            // 
            // SaveFileChangeCondForm_FX5CPU
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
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
            this.Name = "SaveFileChangeCondForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveFileChangeCondiForm_FormClosing);
            this.Load += new System.EventHandler(this.SaveFileChangeConditionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

}
