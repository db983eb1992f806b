/*
 * Edits the logging-interval part of one logging setting in the shared DataManager. The user picks
 * one of three modes: constant recording, a repeat time in seconds or milliseconds, or a detailed
 * condition built from a device, a data type, a comparison, a radix and a comparison value.
 * EnterPage loads the setting at _settingControl.SettingIndex into the controls, and LeavePage
 * runs CheckRequired before writing the controls back and committing. In between, control events
 * call RedrawControls to enable groups and reset out-of-range values, and Validating handlers call
 * CheckLoggingIntervalTime and CheckDeviceCondition. The backup fields are set on load and after
 * checks that pass, so a failed check restores the last accepted value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using C1.Win.C1FlexGrid;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// LoggingInterval設定コントロールクラス
    /// </summary>
    public partial class LoggingIntervalControl_FX5CPU : PageControl
    {
        #region 定数

        /// <summary>
        /// Passed as the class code to every CtrlError this control raises, always with a detail
        /// code of 0.
        /// </summary>
        private const ushort CLASS_CODE = 1288;

        #endregion

        /// <summary>
        /// InitializeComponent builds the controls with the designer's item names. The constructor
        /// then replaces the ItemName of the three checked text boxes with resource strings, and
        /// limits the device name box to 32 characters.
        /// </summary>
        public LoggingIntervalControl_FX5CPU()
        {
            // Must run first, because every assignment below writes to a control that
            // InitializeComponent creates.
            InitializeComponent();

            //繰り返し時間のテキストアイテム名
            this.txtLoggingIntervalTypeTime.ItemName = Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName;

            //条件式のデバイスのテキストアイテム名
            this.txtDetailDeviceName.ItemName = Resources.LoggingIntervalControlTxtDetailDeviceName;

            //条件式の比較値のテキストアイテム名
            this.txtDetailDeviceCondition.ItemName = Resources.LoggingIntervalControlTxtDetailDeviceCondition;

            //デバイス名の最大文字数
            this.txtDetailDeviceName.MaxLength = 32;
        }

        #region 制御メソッド

        #region overrideメソッド

        /// <summary>
        /// ページに遷移した時の処理
        /// </summary>
        public override void EnterPage()
        {
            // Base page handling runs before this page reads or converts any setting data.
            base.EnterPage();

            // The same DataManager instance is used later by LeavePage, which ends with dm.Commit
            // after SetSettingDataToDataManager has written the screen back.
            DataManager dm = DataManager.GetInstance();
            // StartChange is called before ConvDeviceStart rewrites the stored device and before
            // the screen is filled from the setting.
            dm.StartChange();

            //デバイスタイプ変換開始
            ConvDeviceStart();

            //データの反映
            SetSettingDataToScreen();

            // Passing null as the sender makes RedrawControls also run RedrawDetailDeviceDataType,
            // just as a data type change would. The radio, combo and text events raised while
            // loading set _isChanged, which is why the flag is cleared right after this call.
            RedrawControls(null);

            // 変更フラグをクリアする。
            _isChanged = false;

            //描画更新
            this.Refresh();

            //----詳細条件でデバイスが設定されている場合----
            if ((dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting)
            && (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
            && (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != ""))
            {
                // 条件式のデバイス
                txtDetailDeviceName.Text = dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice.ToString();

                // 条件式のデバイスをチェックする。
                string dev = txtDetailDeviceName.Text;
                // This applies only in detailed mode with a collection device and a non-empty
                // device name. The stored device is checked again here so that an invalid name
                // shows its error as soon as the page opens. If the check fails, the text saved in
                // dev is written back, so the stored name stays in the box for the user to
                // correct.
                if (this.txtDetailDeviceName.TextBoxValidating(
                                "",
                                GuiIconIdType.NORMAL,
                                "",
                                GuiIconIdType.NORMAL,
                                Resources.IntervalDeviceNameError,
                                GuiIconIdType.NORMAL) == false)
                {
                    // エラーになってもデバイスを保持する。
                    this.txtDetailDeviceName.Text = dev;
                }
            }
        }

        /// <summary>
        /// コントロールにフォーカスを当てる時の処理
        /// </summary>
        public override void MoveFocus()
        {
            // Used only for the project check below. The three-part condition reads the array
            // through _settingControl.SettingIndex directly.
            DataManager dm = DataManager.GetInstance();
            int settingIndex = _settingControl.SettingIndex;

            // Same condition as in EnterPage: detailed mode is selected, the collection-device
            // flag is set, and a device name is stored.
            if ((dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting)
            && (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
            && (dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != ""))
            {
                // If the project-level check of this whole setting fails, focus goes to the device
                // name box so the user starts there.
                if (DataManager.CheckIntervalSettingInfoForProject(dm.SettingData.LoggingSettingDataArray[settingIndex]) == false)
                {
                    //条件式のデバイス
                    txtDetailDeviceName.Focus();
                }
            }
        }

        /// <summary>
        /// ページから離れる時の処理
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base call can set isCanceled through the ref parameter, and that flag is tested
            // next.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルボタンで遷移した場合は後続の処理を行わない。
            if (isCanceled == true)
            {
                // A cancelled move neither writes the screen back nor commits, so the edits on
                // this page do not reach DataManager.
                return;
            }

            // If a required check fails, the page keeps the user here by setting isCanceled.
            // CheckRequired has already focused the offending control and shown its message.
            if (this.CheckRequired() == false)
            {
                isCanceled = true;
                return;
            }

            //データの反映
            SetSettingDataToDataManager();

            // The commit comes after SetSettingDataToDataManager, so the data committed is the
            // data just written from the screen.
            DataManager dm = DataManager.GetInstance();

            // 現在のデータをバックアップする。
            dm.Commit();
        }

        #endregion

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        /// <returns>
        /// True:OK False:NG
        /// </returns>
        private bool CheckRequired()
        {
            //繰り返し間隔
            if (this.rdoLoggingIntervalTypeTime.BoolValue == true)
            {
                // Only an enabled box is checked. RedrawControlTime disables it, after clamping
                // its value, whenever time mode is not selected.
                if (this.txtLoggingIntervalTypeTime.Enabled == true)
                {
                    // All message arguments are empty here, so a format failure gives no message
                    // of its own from this call. The box is rolled back, focused, and the page is
                    // not left.
                    if (!this.txtLoggingIntervalTypeTime.TextBoxValidating(
                                    "",
                                    GuiIconIdType.NORMAL,
                                    "",
                                    GuiIconIdType.NORMAL,
                                    "",
                                    GuiIconIdType.NORMAL))
                    {
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }

                    //繰り返し間隔の値チェック
                    if (CheckLoggingIntervalTime() == false)
                    {
                        // CheckLoggingIntervalTime has already shown the range message and
                        // restored IntervalTimeValueBackup. RollbackText and Focus then keep the
                        // user on the time box.
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }
                }
            }
            else if (this.rdoLoggingIntervalTypeDetail.BoolValue == true)
            {
                // The device name is checked only while detailed mode has it enabled. The
                // comparison value is checked separately below.
                if (this.txtDetailDeviceName.Enabled == true)
                {
                    // The typed name is saved so it can be put back after a failed
                    // TextBoxValidating, leaving the user's input in place for correction.
                    string dev = this.txtDetailDeviceName.Text;
                    if (this.txtDetailDeviceName.TextBoxValidating(
                                "",
                                GuiIconIdType.NORMAL,
                                "",
                                GuiIconIdType.NORMAL,
                                Resources.IntervalDeviceNameError,
                                GuiIconIdType.NORMAL) == false)
                    {
                        this.txtDetailDeviceName.Text = dev;
                        this.txtDetailDeviceName.Focus();
                        return false;
                    }

                    // The name is uppercased before the lookups, and the uppercased form is kept
                    // in the box and later saved to the setting.
                    this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                    // A one-element probe decides whether the device is usable at all. Bit devices
                    // are probed as BIT, and every other device type is probed as WORD_UNSIGNED.
                    DeviceType deviceType   = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    //ビット・ブロック番号付きビットデバイスの指定可能かチェック
                    DataType type = DataType.WORD_UNSIGNED;
                    if (DeviceType.BIT == deviceType)
                    {
                        type = DataType.BIT;
                    }

                    // A null end means the device cannot take even one element of the probe type.
                    // That failure is reported with the general device-name error.
                    string end = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, type, 1);
                    if (null == end)
                    {
                        MessageBox.Show(
                            Resources.IntervalDeviceNameError,
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        this.txtDetailDeviceName.Focus();
                        return false;
                    }

                    //デバイスのタイプチェック
                    DataType dtype = (DataType)this.cmbDetailDeviceDataType.IntValue;
                    // A second probe uses the data type actually chosen in the combo. A device
                    // that passed the first probe can still be rejected here for that type, and
                    // this gets its own device-type message.
                    end = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, dtype, 1);
                    if (null == end)
                    {
                        MessageBox.Show(
                            Resources.IntervalDeviceNameDeviceTypeError,
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        this.txtDetailDeviceName.Focus();
                        return false;
                    }
                }

                // The comparison value is checked only when enabled. RedrawControlDetailDevice
                // disables it for bit devices, invalid names, and the data-change comparison.
                if (this.txtDetailDeviceCondition.Enabled == true)
                {
                    if (!this.txtDetailDeviceCondition.TextBoxValidating(
                                        "",
                                        GuiIconIdType.NORMAL,
                                        "",
                                        GuiIconIdType.NORMAL,
                                        "",
                                        GuiIconIdType.NORMAL))
                    {
                        this.txtDetailDeviceCondition.RollbackText();
                        this.txtDetailDeviceCondition.Focus();
                        return false;
                    }

                    //条件式の比較値の値チェック
                    if (CheckDeviceCondition() == false)
                    {
                        // CheckDeviceCondition has already shown its message and restored both the
                        // radix and the value from their backups before this rollback and focus.
                        this.txtDetailDeviceCondition.RollbackText();
                        this.txtDetailDeviceCondition.Focus();
                        return false;
                    }
                }
            }

            // Reached when the checks pass, and also when constant recording is selected, because
            // that mode has no inputs to check.
            return true;
        }

        #region フォームデザイナー支援メソッド

        /// <summary>
        /// 自画面上のプロパティ制御メソッド
        /// </summary>
        private void RedrawControls(object sender)
        {
            //一定間隔で記録の表示開始
            this.RedrawControlAlways(this.rdoLoggingIntervalTypeAlways.Checked);
            //一定間隔で記録の表示終了

            //繰り返し間隔の表示開始
            this.RedrawControlTime(this.rdoLoggingIntervalTypeTime.Checked);
            //繰り返し間隔の表示終了

            this.RedrawControlDetail(this.rdoLoggingIntervalTypeDetail.Checked);

            // The data type redraw runs only on the initial call (null) or when the data type
            // combo itself raised the event. Because of this, other edits do not re-run
            // CheckDeviceCondition through it.
            if ((null == sender) || (sender == this.cmbDetailDeviceDataType))
            {
                this.RedrawDetailDeviceDataType();
            }
        }

        /// <summary>
        /// 一定間隔で記録のラジオボタン'CheckedChanged'
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void rdoLoggingIntervalTypeAlways_CheckedChanged(object sender, EventArgs e)
        {
            // All three radio buttons sit in groupBox1. When one is checked the previous one is
            // cleared, so CheckedChanged and this redraw can fire for both buttons. Each pass
            // reads all three Checked states, so the result does not depend on which event fires
            // first.
            this.RedrawControls(sender);

            // 変更フラグをセット。
            _isChanged = true;
        }

        /// <summary>
        /// 時間設定のラジオボタン'CheckedChanged'
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void rdoLoggingIntervalTypeTime_CheckedChanged(object sender, EventArgs e)
        {
            // The redraw comes first, so the time box is clamped or enabled before focus settles
            // on the radio button.
            this.RedrawControls(sender);

            if (this.rdoLoggingIntervalTypeTime.Checked == true)
            {
                // Focus moves only for the button being checked, not for the one being cleared.
                this.rdoLoggingIntervalTypeTime.Focus();
            }

            // 変更フラグをセット。
            _isChanged = true;
        }

        /// <summary>
        /// 詳細条件のラジオボタン'CheckedChanged'
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void rdoLoggingIntervalTypeDetail_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            // 変更フラグをセット。
            _isChanged = true;
        }

        /// <summary>
        /// 一定間隔で記録のラジオボタン再描画
        /// </summary>
        /// <param name="isEnabled">有効にする場合はtrue</param>
        private void RedrawControlAlways(bool isEnabled)
        {
            if (isEnabled == true)
            {
                // Constant recording has no controls of its own, so selecting it only moves focus
                // to its radio button.
                this.rdoLoggingIntervalTypeAlways.Focus();
            }
        }

        /// <summary>
        /// 時間設定コントロールを再描画
        /// </summary>
        /// <param name="isEnabled">有効にする場合はtrue</param>
        private void RedrawControlTime(bool isEnabled)
        {
            if (false == isEnabled)
            {
                // When time mode is left, an out-of-range value is replaced by its unit's minimum,
                // so the disabled box never holds an invalid value.
                int lIntervalTime = this.txtLoggingIntervalTypeTime.IntValue;
                // MilliSecond (2) selects the 10 to 32767 range. Any other combo value, including
                // Second, uses 1 to 86400. For example, 5 in milliseconds becomes 10, and 90000 in
                // seconds becomes 1.
                if ((int)TimeUnitType.MilliSecond == this.cmbLoggingIntervalTypeTime.IntValue)
                {
                    //ミリ秒の場合，範囲外なら最小値に書き換える
                    if (lIntervalTime < 10 || 32767 < lIntervalTime)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 10;
                    }
                }
                else
                {
                    // 秒の場合の範囲チェック
                    if (lIntervalTime < 1 || 86400 < lIntervalTime)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
            }
            // Enabled is set after the correction, so the box and its unit combo are disabled
            // already holding a valid value.
            this.txtLoggingIntervalTypeTime.Enabled = isEnabled;
            this.cmbLoggingIntervalTypeTime.Enabled = isEnabled;
        }

        /// <summary>
        /// 詳細条件コントロールを再描画
        /// </summary>
        /// <param name="isEnabled">有効にする場合はtrue</param>
        private void RedrawControlDetail(bool isEnabled)
        {
            // Detailed mode has only the device condition group, so this simply passes the flag
            // through.
            this.RedrawControlDetailDevice(isEnabled);
        }

        /// <summary>
        /// 条件式(デバイス)を再描画
        /// </summary>
        /// <param name="isEnabled">有効にする場合はtrue</param>
        private void RedrawControlDetailDevice(bool isEnabled)
        {
            if (false == isEnabled)
            {
                //条件式の比較値の文字列をチェック
                if (this.txtDetailDeviceCondition.StringValue != "")
                {
                    // Uppercasing turns the hex digits a to f into A to F before parsing. The
                    // value is normalized only when detailed mode is being left.
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                    // If TryParse fails, val stays 0. CheckValue then sees 0, which is in range
                    // for every type, so the "0" just written is kept.
                    Int64 val = 0;
                    //条件式の比較値の値がエラーにならなかったら判定する
                    if (0 == this.txtDetailDeviceCondition.TextBoxValidating())
                    {
                        //条件式の進数が「10進」のとき
                        if ((int)PointType.DEC == this.cmbDetailDeviceRadix.IntValue)
                        {
                            //条件式の比較値が数値に変換不可能のとき
                            if (false == Int64.TryParse(this.txtDetailDeviceCondition.StringValue, out val))
                            {
                                //条件式の比較値の値を0に書き換える
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            //条件式の比較値がデータ型の範囲外のとき
                            if (CheckValue(val, (DataType)this.cmbDetailDeviceDataType.IntValue))
                            {
                                //条件式の比較値の値を0に書き換える
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                        //条件式の進数が「16進」のとき
                        else if ((int)PointType.HEX == this.cmbDetailDeviceRadix.IntValue)
                        {
                            try
                            {
                                // Convert throws for invalid hex digits or for text too long for
                                // the type, and the catch writes "0". For example, "FFFF" with
                                // WORD_SIGNED gives -1 and is kept, while "10000" with WORD_SIGNED
                                // overflows and becomes "0".
                                val = GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue);

                                // CheckValue returns true when the value lies outside the selected
                                // data type's range, so true means the value must be reset.
                                if (CheckValue(val, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                {
                                    //条件式の比較値の値を0に書き換える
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
                    // An empty comparison value becomes "0" when detailed mode is left.
                    this.txtDetailDeviceCondition.StringValue = "0";
                }

                //デバイス名が不正な場合
                if (!this.IsValidDeviceName(this.txtDetailDeviceName.StringValue))
                {
                    // An invalid name is cleared and the flag is dropped. This sends the method
                    // into the branch below that disables all four dependent controls.
                    this.txtDetailDeviceName.StringValue = "";
                    this.isValidDeviceName = false;
                }
                else
                {
                    // A valid name is only uppercased, so the stored text stays consistent with
                    // the uppercase lookups used elsewhere.
                    this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                }
            }
            // The name box follows the mode even when the name is invalid, so the user can type a
            // new one.
            this.txtDetailDeviceName.Enabled = isEnabled;

            // The data type, comparison, radix and value controls are enabled only when
            // isValidDeviceName is true. That flag is set on load, in the Validated handler, and
            // by DataChanged.
            if (true == this.isValidDeviceName)
            {
                //データ型と比較条件の有効/無効を設定
                this.cmbDetailDeviceDataType.Enabled = isEnabled;
                this.cmbDetailDeviceCondition.Enabled = isEnabled;

                //条件式のデバイスのデバイスタイプの取得
                DeviceType composDeviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                //同じデバイス名の場合は計算式のデータ型を変更しない
                if (this.devBk != this.txtDetailDeviceName.StringValue)
                {
                    // devBk records which device the data type list was built for. The list, and
                    // the selection logic that goes with it, is rebuilt only when the name
                    // changes, so redraws for the same device keep the user's data type.
                    this.devBk = this.txtDetailDeviceName.StringValue;

                    //計算式のデータ型のリスト取得
                    SortedList<int, string> list = DataManager.GetDataTypeMap(this.txtDetailDeviceName.StringValue);
                    // The float and string types are removed, so the data type combo never offers
                    // them for the condition.
                    list.Remove((int)DataType.SINGLE_FLOAT);
                    list.Remove((int)DataType.DOUBLE_FLOAT);
                    list.Remove((int)DataType.STRING);
                    list.Remove((int)DataType.STRING_16);
                    list.Remove((int)DataType.STRING_32);

                    // Replacing DataMap here comes before the selection below, which picks a key
                    // that exists in the new map.
                    this.cmbDetailDeviceDataType.DataMap = list;

                    // The previous word data type is read before the backup can be overwritten, so
                    // restoring uses the type remembered before this device change.
                    int type = this.DetailWordDataTypeBackup;
                    if (0 != this.cmbDetailDeviceDataType.IntValue)
                    {
                        // A BIT selection is never saved as the word backup. This way, moving from
                        // a bit device back to a word device can restore the earlier word type.
                        if (this.cmbDetailDeviceDataType.IntValue != (int)DataType.BIT)
                        {
                            this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
                        }
                    }

                    // If the remembered type is offered for the new device, it is restored.
                    // Otherwise the smallest key in the sorted list is chosen. With an empty list
                    // the selection is left as it is.
                    if (true == list.ContainsKey(type))
                    {
                        this.cmbDetailDeviceDataType.IntValue = type;
                    }
                    else if (0 < list.Keys.Count)
                    {
                        this.cmbDetailDeviceDataType.IntValue = list.Keys[0];
                    }
                }

                // Only word and double-word devices use a radix and comparison value. For bit
                // devices, and for any other device type, both are disabled below.
                if ((composDeviceType == DeviceType.WORD) || (composDeviceType == DeviceType.DWORD))
                {
                    //比較条件が「データ変化」の場合
                    if ((isEnabled == true) && (this.cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.DATACHANGE))
                    {
                        //条件式の比較値の項目内容をチェック
                        if (this.txtDetailDeviceCondition.StringValue != "")
                        {
                            // For the data-change comparison, the value is first normalized
                            // (uppercased, checked, or set to "0") and then locked along with its
                            // radix. The stored value is therefore always a valid number for the
                            // current type.
                            this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                            Int64 val = 0;
                            if (0 == this.txtDetailDeviceCondition.TextBoxValidating())
                            {
                                if ((int)PointType.DEC == this.cmbDetailDeviceRadix.IntValue)
                                {
                                    if (false == Int64.TryParse(this.txtDetailDeviceCondition.StringValue, out val))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }

                                    //条件式の比較値がデータ型の範囲外のとき
                                    if (CheckValue(val, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                    {
                                        //条件式の比較値の値を0に書き換える
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }
                                }
                                else if ((int)PointType.HEX == this.cmbDetailDeviceRadix.IntValue)
                                {
                                    try
                                    {
                                        val = GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue);

                                        if (CheckValue(val, (DataType)this.cmbDetailDeviceDataType.IntValue))
                                        {
                                            //条件式の比較値の値を0に書き換える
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
                            //空なら0を設定する。
                            this.txtDetailDeviceCondition.StringValue = "0";
                        }

                        //条件式の比較値の入力を不可
                        this.cmbDetailDeviceRadix.Enabled = false;
                        // Both controls stay disabled while data change is selected. Choosing
                        // another comparison re-enables them through the else branch on the next
                        // redraw.
                        this.txtDetailDeviceCondition.Enabled = false;
                    }
                    else
                    {
                        //比較条件が「データ変化」でない場合
                        this.cmbDetailDeviceRadix.Enabled = isEnabled;
                        // For the other word comparisons, the radix and value follow the mode.
                        this.txtDetailDeviceCondition.Enabled = isEnabled;

                        if (isEnabled)
                        {
                            // While enabled, MaxLength follows the current radix and data type,
                            // for example 4 for 16-bit hex and 11 for 32-bit decimal.
                            this.txtDetailDeviceCondition.MaxLength = this.GetLength(
                                (PointType)this.cmbDetailDeviceRadix.IntValue,
                                (DataType)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    // Bit devices and unrecognized device types have no comparison value.
                    this.cmbDetailDeviceRadix.Enabled = false;
                    this.txtDetailDeviceCondition.Enabled = false;
                }
            }
            else
            {
                // With an invalid or empty device name, none of the dependent settings can be
                // edited.
                this.cmbDetailDeviceDataType.Enabled = false;
                this.cmbDetailDeviceCondition.Enabled = false;
                this.cmbDetailDeviceRadix.Enabled = false;
                this.txtDetailDeviceCondition.Enabled = false;
            }
        }

        #endregion

        #region overrideメソッド

        /// <summary>
        /// プラグイン機能＞デバイスの置換機能前処理 から呼ばれる処理
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            //データの反映
            this.SetSettingDataToDataManager();
        }

        /// <summary>
        /// プラグイン機能＞デバイスの置換機能後処理 から呼ばれる処理
        /// </summary>
        public override void MenuRedraw()
        {
            //データの反映
            this.SetSettingDataToScreen();
        }

        #endregion

        /// <summary>
        /// DataManager→画面情報
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // Fills every control from the setting selected by _settingControl.SettingIndex and
            // resets the backup fields to match, so later failed checks roll back to the loaded
            // values.
            DataManager dm = DataManager.GetInstance();

            int settingIndex = this._settingControl.SettingIndex;

            LoggingIntervalData intervalData = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            //データ取得＆反映
            this.rdoLoggingIntervalTypeAlways.BoolValue = intervalData.BContinuous;                          // 一定間隔で記録
            // The mode flags are copied one by one onto the three radio buttons.
            this.rdoLoggingIntervalTypeTime.BoolValue = intervalData.BTimeDesignation;                       // 時間設定
            this.rdoLoggingIntervalTypeDetail.BoolValue = intervalData.BDetailedSetting;                     // 詳細条件

            // 繰り返し時間の時間単位区分
            SortedList<int, string> list = new SortedList<int, string>();
            // The unit list is rebuilt on every load. Its keys are the TimeUnitType values that
            // the other methods compare cmbLoggingIntervalTypeTime.IntValue against.
            list.Add((int)TimeUnitType.Second, Resources.TimeUnitTypeSecond_FX5CPU);
            list.Add((int)TimeUnitType.MilliSecond, Resources.TimeUnitTypeMilliSecond_FX5CPU);
            this.cmbLoggingIntervalTypeTime.DataMap = list;

            // 繰り返し時間
            if (intervalData.LoggingIntervalType == LoggingIntervalType.MILLISECOND)
            {
                // Millisecond mode loads IMilliSecond, and every other interval type loads
                // ISecond. The unit combo is set to match.
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.IMilliSecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.MilliSecond;
            }
            else
            {
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.ISecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.Second;
            }
            // The loaded value and unit become the restore point that CheckLoggingIntervalTime
            // uses after a range error.
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;

            // 条件式のデバイス
            this.txtDetailDeviceName.StringValue = intervalData.StrExpressionDevice;
            // 条件式のデータ型
            this.cmbDetailDeviceDataType.IntValue = (int)intervalData.DataType;

            // Validity is computed from the loaded name. It later decides whether the data type,
            // comparison, radix and value controls can be enabled.
            this.isValidDeviceName = this.IsValidDeviceName(this.txtDetailDeviceName.StringValue);
            if (this.isValidDeviceName)
            {
                // The name backup is replaced only when the loaded name is valid.
                this.DeviceNameBackup = this.txtDetailDeviceName.StringValue;
            }

            // 条件式の比較条件
            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            list = new SortedList<int, string>();
            // Bit devices get the two edge comparisons, while word and double-word devices get the
            // seven value comparisons. Any other type gets an empty list.
            if (deviceType == DeviceType.BIT)
            {
                list.Add((int)ConditionalExpression2.ONOFF, Resources.ConditionalExpressionOffOn);
                list.Add((int)ConditionalExpression2.OFFON, Resources.ConditionalExpressionOnOff);
            }
            else if ((deviceType == DeviceType.WORD)
                  || (deviceType == DeviceType.DWORD))
            {
                list.Add((int)ConditionalExpression2.EQUAL, Resources.ConditionalExpressionEqual);
                list.Add((int)ConditionalExpression2.DATACHANGE, Resources.ConditionalExpressionChanging);
                list.Add((int)ConditionalExpression2.NOTEQUAL, Resources.ConditionalExpressionNotEqual);
                list.Add((int)ConditionalExpression2.GREATEREQUAL, Resources.ConditionalExpressionGreaterThanOrEqaul);
                list.Add((int)ConditionalExpression2.GREATER, Resources.ConditionalExpressionGreaterThan);
                list.Add((int)ConditionalExpression2.LESSEQUAL, Resources.ConditionalExpressionLessThanOrEqaul);
                list.Add((int)ConditionalExpression2.LESS, Resources.ConditionalExpressionLessThan);
            }
            this.cmbDetailDeviceCondition.DataMap = list;
            // The stored comparison is selected from the list just built for the device's type.
            this.cmbDetailDeviceCondition.IntValue = (int)intervalData.ConditionalExpression2;

            // 条件式の比較値の進数
            list = new SortedList<int, string>();
            list.Add((int)PointType.DEC, Resources.PointTypeDecText);
            list.Add((int)PointType.HEX, Resources.PointTypeHexText);
            this.cmbDetailDeviceRadix.DataMap = list;
            // Decimal and hex are the only radixes offered. Their keys are the PointType values
            // that the parsing and formatting helpers branch on.
            this.cmbDetailDeviceRadix.IntValue = (int)intervalData.CardinalNumber;

            // 条件式の比較値
            this.txtDetailDeviceCondition.MaxLength = this.GetLength(
                (PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
            // MaxLength is computed from the radix and data type just loaded, before the stored
            // value is put in the box.
            this.txtDetailDeviceCondition.StringValue = intervalData.StrConditionValue;

            // These backups are what CheckDeviceCondition restores after a failure.
            // cmbDetailDeviceRadix_SelectedIndexChanged also compares against the radix backup to
            // detect a real radix change.
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
        }

        /// <summary>
        /// 画面情報→DataManager
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Reverse of SetSettingDataToScreen. It writes every control value into the
            // LoggingIntervalData of the selected setting, whichever mode is selected.
            DataManager dm = DataManager.GetInstance();

            int settingIndex = this._settingControl.SettingIndex;

            LoggingIntervalData intervalData = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            //データ取得＆反映
            intervalData.BContinuous = this.rdoLoggingIntervalTypeAlways.BoolValue;                         // 一定間隔で記録
            intervalData.BTimeDesignation = this.rdoLoggingIntervalTypeTime.BoolValue;                      // 時間設定
            intervalData.BDetailedSetting = this.rdoLoggingIntervalTypeDetail.BoolValue;                    // 詳細条件

            // 繰り返し時間
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.Second)
            {
                // In seconds mode, both fields are filled. For example, 5 seconds stores
                // IMilliSecond 5000 and ISecond 5.
                intervalData.IMilliSecond = txtLoggingIntervalTypeTime.IntValue * 1000;                     // 繰り返し時間(ミリ秒)
                intervalData.ISecond = txtLoggingIntervalTypeTime.IntValue;                    // 繰り返し時間(秒)
                intervalData.LoggingIntervalType = LoggingIntervalType.SECOND;                              // 繰り返し時間単位区分
            }
            else
            {
                // In milliseconds mode, ISecond uses integer division. For example, 1500 ms stores
                // ISecond 1, and 500 ms stores 0.
                intervalData.IMilliSecond = txtLoggingIntervalTypeTime.IntValue;            // 繰り返し時間(ミリ秒)
                intervalData.ISecond = txtLoggingIntervalTypeTime.IntValue / 1000;                          // 繰り返し時間(秒)
                intervalData.LoggingIntervalType = LoggingIntervalType.MILLISECOND;                         // 繰り返し時間単位区分
            }

            // The detailed-condition fields are written even when another mode is selected, so
            // their values stay in the setting.
            intervalData.StrExpressionDevice = this.txtDetailDeviceName.StringValue;                            // 条件式のデバイス
            intervalData.DataType = (DataType)this.cmbDetailDeviceDataType.IntValue;                            // 条件式のデータ型
            intervalData.ConditionalExpression2 =
                (ConditionalExpression2)this.cmbDetailDeviceCondition.IntValue;  // 条件式の比較条件
            intervalData.CardinalNumber = (PointType)this.cmbDetailDeviceRadix.IntValue;          // 条件式の比較値の進数
            intervalData.StrConditionValue = this.txtDetailDeviceCondition.StringValue;                         // 条件式の比較値
        }

        /// <summary>
        /// デバイス名が有効かどうかを判定する。
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>True：有効</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // Starts as false, so a null or empty name is invalid without calling CheckDevice.
            bool bValid = false;

            if (!string.IsNullOrEmpty(deviceName))
            {
                // The general device check runs first. A result whose IsError is set makes the
                // name invalid, and the probe below is then skipped.
                bValid = ((AppCheckResult)DataManager.CheckDevice(deviceName, DeviceCheckMode.GENERAL_ONLY)).IsError ? false : true;
            }

            if (bValid)
            {
                // Only a local uppercase copy is made. The caller's string and the text box are
                // left unchanged.
                string devname = deviceName.ToUpper();

                // デバイスタイプ取得
                DeviceType deviceType = DataManager.GetDeviceType(devname);

                // ビット・ブロック番号付きビットデバイスの指定可能かチェック
                DataType type = DataType.WORD_UNSIGNED;
                if (DeviceType.BIT == deviceType)
                {
                    type = DataType.BIT;
                }
                // Same one-element probe as CheckRequired: BIT for bit devices, WORD_UNSIGNED for
                // all others. A null end marks the name as invalid.
                string end = DataManager.GetDeviceEnd(devname, type, 1);
                if (null == end)
                {
                    bValid = false;
                }
            }

            return bValid;
        }
        #endregion

        #region イベントハンドラ処理

        /// <summary>
        /// Reads the state of a single key. The high bit 0x8000 of the returned short is set while
        /// the key is down. It is used for Ctrl here and for Shift and Tab in the device-name
        /// validation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// 条件式の比較値の値のKeyPressイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtDetailDeviceCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlキーが押されている場合は通常の処理に戻す。
            short nRet = GetKeyState((int)System.Windows.Forms.Keys.ControlKey);
            // While Ctrl is held, the method returns without setting Handled, so Ctrl key
            // combinations pass through unfiltered.
            if ((nRet & 0x8000) != 0)
            {
                // Ctrlキーの時は抜ける
                return;
            }

            //条件式の進数が「10進」なら
            if ((int)PointType.DEC == this.cmbDetailDeviceRadix.IntValue)
            {
                //数字とマイナスのみ入力可
                if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                || e.KeyChar == '-' || e.KeyChar == '\b')
                {
                    // Decimal mode accepts digits, a minus sign at any position, and backspace.
                    // Whether the text is a number is decided later by TryParse in the checks.
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                //数字とアルファベットの入力可
                if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                    || (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                    || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == '\b')
                {
                    // Hex mode accepts digits, a to f in either case, and backspace. Lower-case
                    // letters are uppercased by the validators before parsing.
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 条件式の比較値の値のValidatingイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtDetailDeviceCondition_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reset on every validation. Only a failed check below sets it back to false.
            this._bleavePage = true;

            // activeControlが無くてキャンセルボタン上にフォーカスならバリデーションの処理を行わない
            if (this.ActiveControl == null
             && ((LoggingControl_FX5CPU)this._settingControl).IsCancelBtmFocused(this.txtDetailDeviceCondition))
            {
                // Validation is skipped while the cancel button has focus, so cancelling is never
                // blocked by an invalid value.
                return;
            }

            // 継続処理中なら何も行わない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                // Validation is skipped while the parent BaseForm reports IsChangeForm.
                return;
            }

            // When focus moves to the comparison combo, bad input is corrected silently instead of
            // reported. Invalid text, or a decimal value outside the data type's range, becomes
            // "0", and focus is allowed to move.
            if (this.ActiveControl == this.cmbDetailDeviceCondition)
            {
                //-------- 条件式のデータ型に従った入力値の判定 Start --------
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                //TextBox内容のチェック
                if (0 != this.txtDetailDeviceCondition.TextBoxValidating())
                {
                    //エラーの場合は初期値(0)をセットする
                    this.txtDetailDeviceCondition.Text = "0";
                    return;
                }

                // 10進数の場合
                if ((int)PointType.DEC == this.cmbDetailDeviceRadix.IntValue)
                {
                    //入力値の範囲チェック
                    Int64 val = 0;
                    // The TryParse result is ignored. An unparsable value leaves val at 0, which
                    // CheckValue accepts.
                    Int64.TryParse(this.txtDetailDeviceCondition.Text, out val);

                    if (CheckValue(val, (DataType)this.cmbDetailDeviceDataType.IntValue))
                    {
                        //条件式の比較値の値を0に書き換える
                        this.txtDetailDeviceCondition.Text = "0";
                    }
                }
            }
            else if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways
                  && this.ActiveControl != this.rdoLoggingIntervalTypeTime
                  && sender == this.txtDetailDeviceCondition)
            {
                //-------- 条件式のTextBoxの判定 Start --------
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                // For any other focus target except the two other mode radio buttons, the value
                // must pass both the box's own validation and CheckDeviceCondition.
                this._bleavePage = this.txtDetailDeviceCondition.TextBoxValidating(
                                        "",
                                        GuiIconIdType.NORMAL,
                                        "",
                                        GuiIconIdType.NORMAL,
                                        "",
                                        GuiIconIdType.NORMAL);
                if (this._bleavePage == true)
                {
                    this._bleavePage = this.CheckDeviceCondition();
                    if (this._bleavePage == false)
                    {
                        // Cancel keeps focus in the box. CheckDeviceCondition has already shown
                        // its message and restored the backups before the rollback.
                        e.Cancel = true;
                        this.txtDetailDeviceCondition.RollbackText();
                    }
                }
                else
                {
                    // A failure of the box's own validation also keeps focus here.
                    e.Cancel = true;
                }
                //-------- 条件式のTextBoxの判定 End --------
            }
        }

        /// <summary>
        /// 条件式の進数のSelectedIndexChangedイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmbDetailDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A radix equal to the backup means nothing to convert. This also stops re-entry if
            // CheckDeviceCondition sets the radix back to DeviceRadixBackup and that raises this
            // event again.
            if (this.DeviceRadixBackup == this.cmbDetailDeviceRadix.IntValue)
            {
                return;
            }

            //条件式の比較値の項目内容をチェック
            if (this.txtDetailDeviceCondition.StringValue.Length > 0)
            {
                //10進数 → 16進数変換
                if ((int)PointType.DEC == DeviceRadixBackup)
                {
                    // Decimal to hex conversion parses the text and formats it as the data type's
                    // bit pattern. For example, "-1" with WORD_SIGNED becomes "FFFF", and "300"
                    // becomes "12C".
                    this.txtDetailDeviceCondition.StringValue = this.GetHexText(
                        Convert.ToInt64(this.txtDetailDeviceCondition.StringValue), (DataType)this.cmbDetailDeviceDataType.IntValue);
                }
                //16進数 → 10進数変換
                else
                {
                    // Hex to decimal conversion reads the text as the selected type. For example,
                    // "FFFF" becomes "-1" for WORD_SIGNED and "65535" for WORD_UNSIGNED.
                    this.txtDetailDeviceCondition.StringValue = string.Format(
                        "{0:d}", this.GetHexValue(
                            this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue));
                }
            }
            //比較値の内容チェックを行う。NGならエラーメッセージ表示
            this.CheckDeviceCondition();

            //最大文字数を設定する
            this.txtDetailDeviceCondition.MaxLength = this.GetLength(
                (PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);

            // 変更フラグをセット
            _isChanged = true;
        }

        /// <summary>
        /// 繰り返し時間のValidatingイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtLoggingIntervalTypeTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reset on every validation. Only a failed check in the else branch sets it to false.
            this._bleavePage = true;

            //時間単位区分のコンボボックスにフォーカスがある場合
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                //TextBox内容のチェック
                if (0 != this.txtLoggingIntervalTypeTime.TextBoxValidating())
                {
                    //-------- 繰り返し時間の機能要件チェック Start --------
                    //秒なら1～86400 ミリ秒なら10～32767
                    if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                    {
                        //10～32767は機能要件により固定値
                        this.txtLoggingIntervalTypeTime.IntValue = 10;
                    }
                    else
                    {
                        //1～86400は機能要件により固定値
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                else if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond
                      && (this.txtLoggingIntervalTypeTime.IntValue < 10
                      || this.txtLoggingIntervalTypeTime.IntValue > 32767))
                {
                    // When focus moves to the unit combo, values are corrected silently. A
                    // millisecond value outside 10 to 32767 becomes 10; for example, 40000 ms
                    // becomes 10.
                    this.txtLoggingIntervalTypeTime.IntValue = 10;
                }
                else if (this.txtLoggingIntervalTypeTime.IntValue < 1
                     || this.txtLoggingIntervalTypeTime.IntValue > 86400)
                {
                    // For seconds, a value outside 1 to 86400 becomes 1, so 0 s becomes 1. A
                    // millisecond value only reaches this test when it is already between 10 and
                    // 32767, which is inside the seconds range.
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                }
                //-------- 繰り返し時間の機能要件チェック End --------
            }
            else
            {
                // activeControlが無くてキャンセルボタン上にフォーカスならバリデーションの処理を行わない
                if (this.ActiveControl == null
                 && ((LoggingControl_FX5CPU)this._settingControl).IsCancelBtmFocused(this.txtLoggingIntervalTypeTime))
                {
                    // Validation is skipped while the cancel button has focus, so cancelling is
                    // never blocked by an invalid time.
                    return;
                }

                // 継続処理中なら何も行わない
                if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
                {
                    return;
                }

                //-------- IntervalValueのTextBoxの判定 Start --------
                if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways
                 && this.ActiveControl != this.rdoLoggingIntervalTypeDetail
                 && sender == this.txtLoggingIntervalTypeTime)
                {
                    // Unless focus moves to the other two mode radio buttons, a format failure
                    // cancels the focus change.
                    this._bleavePage = this.txtLoggingIntervalTypeTime.TextBoxValidating(
                            "",
                            GuiIconIdType.NORMAL,
                            "",
                            GuiIconIdType.NORMAL,
                            "",
                            GuiIconIdType.NORMAL);
                    if (this._bleavePage)
                    {
                        if (this.ActiveControl != this.cmbLoggingIntervalTypeTime)
                        {
                            // Out-of-range values show the combined range message and are restored
                            // from IntervalTimeValueBackup by CheckLoggingIntervalTime. Cancel
                            // keeps the user in the box.
                            this._bleavePage = this.CheckLoggingIntervalTime();
                            if (this._bleavePage == false)
                            {
                                e.Cancel = true;
                                this.txtLoggingIntervalTypeTime.RollbackText();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A failure of the box's own validation keeps focus in the box.
                        e.Cancel = true;
                    }
                }
                //-------- IntervalValueのTextBoxの判定 End --------
            }
        }

        /// <summary>
        /// 繰り返し時間の時間単位区分のSelectedIndexChangedイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmbLoggingIntervalTypeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            //-------- IntervalValue値の入力値の判定 Start --------
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {

                //秒なら1～86400 ミリ秒なら10～32767
                if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    //10～32767は機能要件により固定値
                    this.txtLoggingIntervalTypeTime.IntValue = 10;
                }
                else
                {
                    //1～86400は機能要件により固定値
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                }

                // When the user changes the unit, the value is reset to that unit's minimum (10 ms
                // or 1 s) whatever it was before. Focus then goes to the box so the user can type
                // the new value.
                this.txtLoggingIntervalTypeTime.Focus();
            }
            else if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways
                  && this.ActiveControl != this.rdoLoggingIntervalTypeDetail)
            {

                //値チェックを行う。NGならエラーメッセージ表示
                this.CheckLoggingIntervalTime();
            }
            //-------- IntervalValue値の入力値の判定 End --------

            // 変更フラグをセット。
            _isChanged = true;
        }

        #endregion

        #region チェック

        /// <summary>
        /// 条件式の比較値の値のエラーチェック
        /// </summary>
        /// <returns>エラーの場合は false</returns>
        private bool CheckDeviceCondition()
        {
            // Checks the comparison value against the selected radix and data type. On failure it
            // shows a message, restores both the radix and the value from their backups, and
            // returns false. On success it moves the backups to the current values.
            string val = this.txtDetailDeviceCondition.StringValue;

            if ("" == val || (false == this.txtDetailDeviceCondition.Enabled))
            {
                // Empty or disabled values are accepted. Their current radix and text become the
                // new restore point.
                this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
                //条件式の比較値の値が未入力は有効値です
                return true;
            }

            Int64 lVal = 0;

            //条件式の比較値の値に10進数を選択しているとき
            if ((int)PointType.DEC == this.cmbDetailDeviceRadix.IntValue)
            {
                //変換可能かチェック
                bool blRtn = Int64.TryParse(val, out lVal);
                //条件式の比較値の値が数値に変換不可能な場合
                if (false == blRtn)
                {
                    // An unparsable decimal is reported with the range message for the current
                    // radix and type.
                    string strMessageBox = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    CtrlError err = new CtrlError(GuiIconIdType.NORMAL, CLASS_CODE, 0, strMessageBox);
                    //メッセージボックスを表示する
                    err.ShowMessageBox();

                    //比較値の進数を戻す
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    //比較値の値を戻す
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    //範囲エラーを返す
                    return false;
                }
            }
            else if ((int)PointType.HEX == this.cmbDetailDeviceRadix.IntValue)
            {
                //比較値の桁数チェック
                if (val.Length > this.GetLength((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue))
                {
                    // The text is longer than GetLength allows for hex, for example "12345" for a
                    // 16-bit type with its limit of 4. It is rejected before any parsing.
                    string strMessageBox = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    CtrlError err = new CtrlError(GuiIconIdType.NORMAL, CLASS_CODE, 0, strMessageBox);
                    //メッセージボックスを表示する
                    err.ShowMessageBox();

                    //比較値の進数を戻す
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    //比較値の値を戻す
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    //範囲エラーを返す
                    return false;
                }
                else
                {
                    //比較値の数値チェック
                    try
                    {
                        // Invalid hex digits or an overflow throw here. In this catch, the radix
                        // is restored before the message is built, so the message follows the
                        // restored radix.
                        lVal = this.GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                    }
                    catch (Exception)
                    {
                        //比較値の進数を戻す
                        this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                        //比較値の値を戻す
                        this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;

                        string strMessageBox = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                        CtrlError err = new CtrlError(GuiIconIdType.NORMAL, CLASS_CODE, 0, strMessageBox);
                        //メッセージボックスを表示する
                        err.ShowMessageBox();

                        //範囲エラーを返す
                        return false;
                    }
                }
            }

            //比較値の範囲チェック
            if (CheckValue(lVal, (DataType)this.cmbDetailDeviceDataType.IntValue))
            {
                // For example, decimal 70000 with WORD_SIGNED is above 32767 and is rejected. Hex
                // "FFFF" with WORD_SIGNED parses to -1 and passes.
                string strMessageBox = GetCheckValueErrorMessage((PointType)this.cmbDetailDeviceRadix.IntValue, (DataType)this.cmbDetailDeviceDataType.IntValue);
                CtrlError err = new CtrlError(GuiIconIdType.NORMAL, CLASS_CODE, 0, strMessageBox);
                //メッセージボックスを表示する
                err.ShowMessageBox();

                //比較値の進数を戻す
                this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                //比較値の値を戻す
                this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                //範囲エラーを返す
                return false;
            }

            //エラーなしを返す
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            // The backups only advance after a full pass, so the next failure rolls back to this
            // value.
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
            return true;
        }

        /// <summary>
        /// 繰り返し時間の値のエラーチェック
        /// </summary>
        /// <returns>エラーの場合は false</returns>
        private bool CheckLoggingIntervalTime()
        {
            // Checks the time value against its unit's range. On failure it shows a message,
            // restores the value from IntervalTimeValueBackup, and returns false. The unit combo
            // is not changed.
            string sVal = this.txtLoggingIntervalTypeTime.StringValue;

            // An empty value is accepted, and the current IntValue and unit become the backups.
            if ("" == sVal)
            {
                //繰り返し時間の値は未入力を入力可能値です
                this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
                this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
                return true;
            }

            int lVal = this.txtLoggingIntervalTypeTime.IntValue;
            //繰り返し時間にミリ秒単位区分が選択されている時
            if ((int)TimeUnitType.MilliSecond == this.cmbLoggingIntervalTypeTime.IntValue)
            {
                // Milliseconds must lie between 10 and 32767. Both branches build the same
                // message, which lists both unit ranges.
                if (lVal < 10 || 32767 < lVal)
                {
                    //範囲外の場合
                    CtrlError err = new CtrlError(
                                        GuiIconIdType.NORMAL,
                                        CLASS_CODE,
                                        0,
                                        string.Format(
                                            Resources.IntervalMilliSecondError,
                                            10.ToString(),
                                            32767.ToString(),
                                            1.ToString(),
                                            86400.ToString()));
                    //メッセージボックスを表示する
                    err.ShowMessageBox();

                    // Only the number is restored; the unit stays as selected. For example, 40000
                    // ms is shown as an error and replaced by the last accepted value.
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    //範囲エラーを返す
                    return false;
                }
            }
            else
            {
                // Seconds must lie between 1 and 86400. Any unit value other than MilliSecond
                // takes this branch.
                if (lVal < 1 || 86400 < lVal)
                {
                    //範囲外の場合
                    CtrlError err = new CtrlError(
                                        GuiIconIdType.NORMAL,
                                        CLASS_CODE,
                                        0,
                                        string.Format(
                                            Resources.IntervalMilliSecondError,
                                            10.ToString(),
                                            32767.ToString(),
                                            1.ToString(),
                                            86400.ToString()));
                    //メッセージボックスを表示する
                    err.ShowMessageBox();

                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    //範囲エラーを返す
                    return false;
                }
            }

            //エラーなしを返す
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            // After a successful check, both the value and the unit become the new restore point.
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
            return true;
        }

        /// <summary>
        /// 比較条件のバックアップ設定
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // Rebuilds the comparison list when the device type changes. It remembers the last bit
            // comparison and the last word comparison separately, so switching device types back
            // and forth restores each one.
            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);

            DeviceType controlDeviceType;
            if (deviceType == DeviceType.DWORD)
            {
                controlDeviceType = DeviceType.WORD;
            }
            else
            {
                // DWORD is folded into WORD, because GetDeviceType, which reads the combo, only
                // reports WORD, BIT or NONE. Word and double-word devices share one list.
                controlDeviceType = deviceType;
            }

            // 比較条件のデバイスタイプが変わらない場合
            if (this.GetDeviceType() == controlDeviceType)
            {
                //比較条件の選択肢は変わらないため何もしない
                return;
            }

            SortedList<int, string> list = new SortedList<int, string>();
            // If the device is neither bit nor word, type stays 0 and the combo receives an empty
            // list.
            int type = 0;

            //ビットデバイスの場合
            if (deviceType == DeviceType.BIT)
            {
                list.Add((int)ConditionalExpression2.ONOFF, Resources.ConditionalExpressionOffOn);
                list.Add((int)ConditionalExpression2.OFFON, Resources.ConditionalExpressionOnOff);

                // A bit backup of 0 means no bit comparison has been remembered, so ONOFF is used.
                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    type = (int)ConditionalExpression2.ONOFF;
                }
                else
                {
                    type = this.DetailBitDeviceConditionBackup;
                }

                // The current selection is saved into whichever backup it belongs to. For example,
                // GREATER chosen for a word device is not in the bit list, so it goes to
                // DetailWordDeviceConditionBackup. Switching back to a word device later restores
                // GREATER.
                if (true == list.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }
            //ワードデバイスの場合
            else if ((deviceType == DeviceType.WORD)
                  || (deviceType == DeviceType.DWORD))
            {
                list.Add((int)ConditionalExpression2.EQUAL, Resources.ConditionalExpressionEqual);
                list.Add((int)ConditionalExpression2.DATACHANGE, Resources.ConditionalExpressionChanging);
                list.Add((int)ConditionalExpression2.NOTEQUAL, Resources.ConditionalExpressionNotEqual);
                list.Add((int)ConditionalExpression2.GREATEREQUAL, Resources.ConditionalExpressionGreaterThanOrEqaul);
                list.Add((int)ConditionalExpression2.GREATER, Resources.ConditionalExpressionGreaterThan);
                list.Add((int)ConditionalExpression2.LESSEQUAL, Resources.ConditionalExpressionLessThanOrEqaul);
                list.Add((int)ConditionalExpression2.LESS, Resources.ConditionalExpressionLessThan);

                // A word backup of 0 means no word comparison has been remembered, so EQUAL is
                // used.
                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    type = (int)ConditionalExpression2.EQUAL;
                }
                else
                {
                    type = this.DetailWordDeviceConditionBackup;
                }

                // This mirrors the bit branch: ONOFF or OFFON left selected from a bit device goes
                // into the bit backup.
                if (true == list.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }

            // The new list is set before the selection, so the chosen key exists in the map.
            this.cmbDetailDeviceCondition.DataMap = list;
            this.cmbDetailDeviceCondition.IntValue = type;
        }
        #endregion

        /// <summary>
        /// 条件式(デバイス)のデバイスタイプをコンボボックスの比較条件の値から取得
        /// </summary>
        /// <returns>デバイスタイプ</returns>
        private DeviceType GetDeviceType()
        {
            int condition = cmbDetailDeviceCondition.IntValue;

            // A disabled combo reports NONE. After an invalid name, the list is therefore rebuilt
            // for any new device whose type is not NONE.
            if (!this.cmbDetailDeviceCondition.Enabled)
            {
                return DeviceType.NONE;
            }

            // The seven value comparisons mean a word list is shown, and ONOFF or OFFON mean a bit
            // list. Anything else is NONE.
            switch (condition)
            {
                case (int)ConditionalExpression2.EQUAL:
                case (int)ConditionalExpression2.DATACHANGE:
                case (int)ConditionalExpression2.NOTEQUAL:
                case (int)ConditionalExpression2.GREATEREQUAL:
                case (int)ConditionalExpression2.GREATER:
                case (int)ConditionalExpression2.LESSEQUAL:
                case (int)ConditionalExpression2.LESS:
                {
                    return DeviceType.WORD;
                }

                case (int)ConditionalExpression2.ONOFF:
                case (int)ConditionalExpression2.OFFON:
                {
                    return DeviceType.BIT;
                }
            }

            return DeviceType.NONE;
        }

        /// <summary>
        /// 条件式のデバイスのValidatedイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtDetailDeviceName_Validated(object sender, EventArgs e)
        {
            if (sender == this.txtDetailDeviceName)
            {
                // The order matters. RedrawControlDetailDevice enables the comparison combo for a
                // valid name first, so GetDeviceType inside ReSettingDetailDeviceCondition sees it
                // enabled and compares list types correctly.
                this.isValidDeviceName = this.IsValidDeviceName(this.txtDetailDeviceName.StringValue);
                RedrawControlDetailDevice(rdoLoggingIntervalTypeDetail.Checked);
                ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// データ変更時のイベント処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // 条件式のデバイスがバリデートエラーなのにイベントが発生して
            // 『selectedIndex' の詳細: ArgumentOutOfRangeException。』のエラーが発生しているため、
            // 対策を行う。
            if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled == true)
            {
                // Runs the same steps as the Validated handler on each text change while the box
                // is enabled. The data type and comparison lists then follow the name as it is
                // typed.
                this.txtDetailDeviceName_Validated(sender, e);
            }
            // With the device name box as sender, RedrawDetailDeviceDataType is skipped; only a
            // data type combo change triggers it here.
            this.RedrawControls(sender);

            // 変更フラグをセット。
            _isChanged = true;
        }

        /// <summary>
        /// 条件式のデバイスのValidatingイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtDetailDeviceName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reset on every validation. Only a failed device check below sets it to false.
            this._bleavePage = true;

            short nRet;

            // ラジオボタンへ移動する場合はSHIFT+TAB以外なら続きの処理を行わない。
            if (this.ActiveControl == this.rdoLoggingIntervalTypeTime ||
                this.ActiveControl == this.rdoLoggingIntervalTypeAlways)
            {
                // SHIFTキーが押された場合
                nRet = GetKeyState((int)System.Windows.Forms.Keys.ShiftKey);
                // When focus moves to the time or constant radio button, validation continues only
                // if Shift and Tab are both held. A mouse click or another key on those buttons
                // returns without checking the device.
                if ((nRet & 0x8000) != 0)
                {
                    nRet = GetKeyState((int)System.Windows.Forms.Keys.Tab);
                    // TABキーが押された場合
                    if ((nRet & 0x8000) != 0)
                    {
                        // 続きの処理を行う
                    }
                    else
                    {
                        // SHIFT+TAB 以外の場合は 続きの処理を行わない
                        return;
                    }
                }
                else
                {
                    // SHIFT以外の場合は 続きの処理を行わない
                    return;
                }
            }
            // activeControlが無くてキャンセルボタン上にフォーカスならバリデーションの処理を行わない
            else if (this.ActiveControl == null
                  && ((LoggingControl_FX5CPU)this._settingControl).IsCancelBtmFocused(this.txtDetailDeviceName))
            {
                // Validation is skipped while the cancel button has focus.
                return;
            }

            // 継続処理中なら何も行わない
            if (this.ParentForm is BaseForm && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // SHIFT+TABキーが押された場合
            nRet = GetKeyState((int)System.Windows.Forms.Keys.ShiftKey);
            // This Shift+Tab block runs the full device check: format, uppercase, and the
            // one-element probe. It is the only check applied when Shift+Tab moves back to the
            // time or constant radio button.
            if ((nRet & 0x8000) != 0)
            {
                nRet = GetKeyState((int)System.Windows.Forms.Keys.Tab);
                // TABキーが押された場合
                if ((nRet & 0x8000) == 0x8000)
                {
                    // 条件式のデバイスの値チェック
                    if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled == true)
                    {
                        // 入力チェック
                        if (this.txtDetailDeviceName.TextBoxValidating(
                                        "",
                                        GuiIconIdType.NORMAL,
                                        "",
                                        GuiIconIdType.NORMAL,
                                        Resources.IntervalDeviceNameError,
                                        GuiIconIdType.NORMAL) == false)
                        {
                            // Cancel keeps focus in the name box after a format error.
                            e.Cancel = true;
                            this._bleavePage = false;
                        }
                        else
                        {
                            this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                            //ビット・ブロック番号付きビットデバイスの指定可能かチェック
                            DataType type = DataType.WORD_UNSIGNED;
                            if (DeviceType.BIT == deviceType)
                            {
                                type = DataType.BIT;
                            }

                            string end = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, type, 1);
                            if (null == end)
                            {
                                MessageBox.Show(
                                    Resources.IntervalDeviceNameError,
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                // A device that fails the probe shows the device error, keeps
                                // focus, and rolls back the text.
                                e.Cancel = true;
                                this.txtDetailDeviceName.RollbackText();
                                this._bleavePage = false;
                            }
                        }
                    }
                }
            }

            //条件式のデバイスの判定
            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways
             && this.ActiveControl != this.rdoLoggingIntervalTypeTime
             && sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled == true)
            {
                //-------- 条件式のデバイスの判定 Start --------
                {
                    // For any focus target other than the two radio buttons, the name must pass
                    // the box's validation, which shows IntervalDeviceNameError on failure.
                    if (this.txtDetailDeviceName.TextBoxValidating(
                                    "",
                                    GuiIconIdType.NORMAL,
                                    "",
                                    GuiIconIdType.NORMAL,
                                    Resources.IntervalDeviceNameError,
                                    GuiIconIdType.NORMAL) == false)
                    {
                        e.Cancel = true;
                        this._bleavePage = false;
                        return;
                    }

                    // The name is uppercased before the probe, and that form stays in the box.
                    this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                    DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                    //ビット・ブロック番号付きビットデバイスの指定可能かチェック
                    DataType type = DataType.WORD_UNSIGNED;
                    if (DeviceType.BIT == deviceType)
                    {
                        type = DataType.BIT;
                    }

                    // Same one-element probe as in CheckRequired and IsValidDeviceName.
                    string end = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, type, 1);
                    if (null == end)
                    {
                        MessageBox.Show(
                            Resources.IntervalDeviceNameError,
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        // Cancel together with RollbackText keeps the user in the box with the
                        // text restored.
                        e.Cancel = true;
                        this.txtDetailDeviceName.RollbackText();
                        this._bleavePage = false;
                    }
                }
                //-------- 条件式のデバイスの判定 End --------
            }
        }
        #region デバイスタイプ変換
        /// <summary>
        /// FXの32bitデバイスの再計算
        /// </summary>
        private void ConvDeviceStart()
        {
            // データを取得
            DataManager dm = DataManager.GetInstance();

            // データ不正
            if (null == dm)
            {
                return;
            }
            if (null == dm.SettingData)
            {
                return;
            }
            if (null == dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex])
            {
                return;
            }
            // Each level is checked so that a missing setting leaves the stored device untouched.
            // The device text is converted by GetDeviceText before SetSettingDataToScreen reads it
            // in EnterPage.
            if (null == dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData)
            {
                return;
            }

            // 条件式のデバイス変換(16bit変換)
            dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice = DataManager.GetDeviceText(dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice);
        }
        #endregion

        #region 補助

        /// <summary>
        /// 計算式のデータ型が変更されたときの項目を再描画
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // An unchanged data type needs no revalidation. RedrawControlDetailDevice may already
            // have moved the backup, in which case this returns at once.
            if (this.DetailWordDataTypeBackup == this.cmbDetailDeviceDataType.IntValue)
            {
                return;
            }

            // 0 and BIT are never stored as the word data type backup.
            if (this.cmbDetailDeviceDataType.IntValue != 0 &&
                this.cmbDetailDeviceDataType.IntValue != (int)DataType.BIT)
            {
                this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
            }

            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.Text);

            //デバイスがワードの場合
            if ((deviceType == DeviceType.WORD) || (deviceType == DeviceType.DWORD))
            {
                // For word and double-word devices with any of the seven value comparisons, the
                // comparison value is checked again against the new data type.
                ConditionalExpression2 condition = (ConditionalExpression2)this.cmbDetailDeviceCondition.IntValue;

                switch (condition)
                {
                    //等しい
                    case ConditionalExpression2.EQUAL:
                    //データ変化
                    case ConditionalExpression2.DATACHANGE:
                    //等しくない
                    case ConditionalExpression2.NOTEQUAL:
                    //以上
                    case ConditionalExpression2.GREATEREQUAL:
                    //より大きい
                    case ConditionalExpression2.GREATER:
                    //以下
                    case ConditionalExpression2.LESSEQUAL:
                    //より小さい
                    case ConditionalExpression2.LESS:
                    {
                        //比較値の値をチェックする
                        if (!this.CheckDeviceCondition())
                        {
                            //エラーの場合
                            this.txtDetailDeviceCondition.Text = "0";
                        }

                        //最大文字数をセットする
                        this.txtDetailDeviceCondition.MaxLength = this.GetLength((PointType)this.cmbDetailDeviceRadix.IntValue,
                                                                (DataType)this.cmbDetailDeviceDataType.IntValue);
                        // For example, 100000 accepted for DWORD_UNSIGNED fails after switching to
                        // WORD_SIGNED. CheckDeviceCondition then shows its message, and the text
                        // becomes "0". MaxLength is then reset for the new type.
                        break;
                    }
                    default:
                    {
                        // Bit comparisons and unknown values leave the comparison value as it is.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 最大文字数を取得する
        /// </summary>
        /// <param name="pointType">進数</param>
        /// <param name="dataType">データ型</param>
        /// <returns>最大文字数</returns>
        private int GetLength(PointType pointType, DataType dataType)
        {
            // Maximum text length for the comparison value. The default shares the 16-bit branch,
            // so BIT and any unlisted type use the 16-bit lengths.
            switch (dataType)
            {
                //16ビット(符号付き)
                //16ビット(符号なし)
                case DataType.WORD_SIGNED:
                // 16-bit types allow 4 hex characters ("FFFF") or 6 decimal characters ("-32768").
                case DataType.WORD_UNSIGNED:
                default:
                {
                    //10進数は6文字(マイナス　＋　最大5桁)
                    //16進数は4文字
                    return (PointType.HEX == pointType) ? 4 : 6;
                }

                //32ビット(符号付き)
                //32ビット(符号なし)
                case DataType.DWORD_SIGNED:
                // 32-bit types allow 8 hex characters or 11 decimal characters ("-2147483648").
                case DataType.DWORD_UNSIGNED:
                {
                    //10進数は11文字(マイナス　＋　最大10桁)
                    //16進数は8文字
                    return (PointType.HEX == pointType) ? 8 : 11;
                }
            }
        }

        /// <summary>
        /// 計算式のデータ型に対し値の判定を行う
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>True:値が不正</returns>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is outside the type's range, so true means an error. The
            // default uses the signed 16-bit range. For example, 40000 fails WORD_SIGNED and
            // passes WORD_UNSIGNED, and any negative number fails both unsigned types.
            switch (dataType)
            {
                // 16ビット符号付き(-32768～32767)
                case DataType.WORD_SIGNED:
                default:
                {
                    return (value < short.MinValue || value > short.MaxValue);
                }

                // 32ビット符号付き(-2147483648～2147483647)
                case DataType.DWORD_SIGNED:
                {
                    return (value < int.MinValue || value > int.MaxValue);
                }

                // 16ビット符号なし(0～65535)
                case DataType.WORD_UNSIGNED:
                {
                    return (value < ushort.MinValue || value > ushort.MaxValue);
                }

                // 32ビット符号なし(0～4294967295)
                case DataType.DWORD_UNSIGNED:
                {
                    return (value < uint.MinValue || value > uint.MaxValue);
                }
            }
        }

        /// <summary>
        /// 計算式のデータ型に対する値チェックのエラーメッセージを取得する
        /// </summary>
        /// <param name="pointType">進数</param>
        /// <param name="dataType">データ型</param>
        /// <returns>値チェックのエラーメッセージ</returns>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // Hex messages show the unsigned range for both signed and unsigned types. This
            // matches GetHexText, which prints signed values as their bit pattern.
            if (PointType.HEX == pointType)
            {
                switch (dataType)
                {
                    //16ビット(符号付き)
                    //16ビット(符号なし)
                    case DataType.WORD_SIGNED:
                    case DataType.WORD_UNSIGNED:
                    default:
                    {
                        // 16-bit and unlisted types report 0 to 65535.
                        return string.Format(
                            Resources.DeviceValueErrorHexFormat,
                            ushort.MinValue,
                            ushort.MaxValue);
                    }

                    //32ビット(符号付き)
                    //32ビット(符号なし)
                    case DataType.DWORD_SIGNED:
                    case DataType.DWORD_UNSIGNED:
                    {
                        // 32-bit types report 0 to 4294967295.
                        return string.Format(
                            Resources.DeviceValueErrorHexFormat,
                            uint.MinValue,
                            uint.MaxValue);
                    }
                }
            }
            else
            {
                // Decimal messages show the exact range that CheckValue enforces for each type.
                switch (dataType)
                {
                    // 16ビット符号付き(-32768～32767)
                    case DataType.WORD_SIGNED:
                    default:
                    {
                        return string.Format(
                            Resources.DeviceValueErrorDecFormat,
                            short.MinValue,
                            short.MaxValue);
                    }

                    // 32ビット符号付き(-2147483648～2147483647)
                    case DataType.DWORD_SIGNED:
                    {
                        return string.Format(
                            Resources.DeviceValueErrorDecFormat,
                            int.MinValue,
                            int.MaxValue);
                    }

                    // 16ビット符号なし(0～65535)
                    case DataType.WORD_UNSIGNED:
                    {
                        return string.Format(
                            Resources.DeviceValueErrorDecFormat,
                            ushort.MinValue,
                            ushort.MaxValue);
                    }

                    // 32ビット符号なし(0～4294967295)
                    case DataType.DWORD_UNSIGNED:
                    {
                        return string.Format(
                            Resources.DeviceValueErrorDecFormat,
                            uint.MinValue,
                            uint.MaxValue);
                    }
                }
            }
        }

        /// <summary>
        /// 計算式のデータ型に対し、条件式の比較値の値(16進)を10進数へ変換する
        /// </summary>
        /// <param name="text">値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>10進数へ変換した値</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Parses hex as the selected type, so signed types read the text as a two's-complement
            // bit pattern. For example, "FFFF" gives -1 for WORD_SIGNED and 65535 for
            // WORD_UNSIGNED, and "8000" gives -32768 for WORD_SIGNED. Invalid digits throw a
            // FormatException, and text too long for the type throws an OverflowException.
            switch (dataType)
            {
                // 16ビット符号付き(-32768～32767)
                case DataType.WORD_SIGNED:
                default:
                {
                    // The default shares the signed 16-bit parse.
                    return Convert.ToInt16(text, 16);
                }

                // 32ビット符号付き(-2147483648～2147483647)
                case DataType.DWORD_SIGNED:
                {
                    return Convert.ToInt32(text, 16);
                }

                // 16ビット符号なし(0～65535)
                case DataType.WORD_UNSIGNED:
                {
                    return Convert.ToUInt16(text, 16);
                }

                // 32ビット符号なし(0～4294967295)
                case DataType.DWORD_UNSIGNED:
                {
                    return Convert.ToUInt32(text, 16);
                }
            }
        }

        /// <summary>
        /// 計算式のデータ型に対し、条件式の比較値の値(10進数)を16進数へ変換する
        /// </summary>
        /// <param name="value">表示値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>16進数へ変換した値</returns>
        private string GetHexText(long value, DataType dataType)
        {
            // Casts the value to the selected type and formats it in uppercase hex without leading
            // zeros. For example, -1 becomes "FFFF" for WORD_SIGNED and "FFFFFFFF" for
            // DWORD_SIGNED.
            switch (dataType)
            {
                // 16ビット符号付き(-32768～32767)
                case DataType.WORD_SIGNED:
                default:
                {
                    // In an unchecked context, the cast wraps values outside the type. For
                    // example, 65535 cast to Int16 is -1, which prints as "FFFF".
                    return string.Format("{0:X}", (Int16)(value));    
                }

                // 32ビット符号付き(-2147483648～2147483647)
                case DataType.DWORD_SIGNED:
                {
                    return string.Format("{0:X}", (Int32)(value));
                }

                // 16ビット符号なし(0～65535)
                case DataType.WORD_UNSIGNED:
                {
                    // For example, 70000 cast to UInt16 wraps to 4464, which prints as "1170", in
                    // an unchecked context.
                    return string.Format("{0:X}", (UInt16)(value));
                }

                // 32ビット符号なし(0～4294967295)
                case DataType.DWORD_UNSIGNED:
                {
                    return string.Format("{0:X}", (UInt32)(value));
                }
            }
        }

        #endregion
    }
}
