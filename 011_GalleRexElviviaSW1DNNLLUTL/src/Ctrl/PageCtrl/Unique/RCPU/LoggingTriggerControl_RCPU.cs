/*
 * Drives a settings page that edits the logging trigger of one logging setting. The trigger is one
 * of three radio choices: a device condition, a process or an operation. The device choice adds a
 * device-change part (device name, data type, comparison expression, radix and comparison value)
 * and a step-number part (program name, step number and start condition). EnterPage converts the
 * stored device name, copies the record selected by _settingControl.SettingIndex from the
 * DataManager singleton into the controls, and recomputes which controls are enabled. LeavePage
 * validates, writes the controls back and commits. Change, CheckedChanged and Validating handlers
 * feed the Redraw methods, which enable, disable or normalise dependent fields, and
 * CheckDeviceCondition, which range-checks the comparison value. Backup fields hold the last
 * accepted radix, value, expressions and data type so that a rejected edit can be put back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.GUIStatus;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{

    public partial class LoggingTriggerControl_RCPU : PageControl
    {
        #region 定数
        /// <summary>クラスコード</summary>
        const ushort CLASS_CODE = 1293;
        #endregion

        #region フィールド

        /// <summary>
        /// Set by txtLoggingTriggerDeviceName_Validated from IsValidDeviceName and cleared by
        /// RedrawControlDeviceChanging when that method wipes an unknown name.
        /// RedrawControlDeviceChanging reads it to decide whether the data type, expression, radix
        /// and value controls may be enabled. It starts false, so those controls stay disabled
        /// until a name has passed the existence check.
        /// </summary>
        bool isValidDeviceName;

        /// <summary>
        /// Radix accepted most recently. It is seeded by SetSettingDataToScreen and refreshed by a
        /// successful CheckDeviceCondition or CheckDeviceCondition2. The radix-change handler
        /// compares against it to see whether the radix really changed and in which direction to
        /// convert the text. Every rejection path writes it back into the radix combo.
        /// </summary>
        int DeviceRadixBackup;
        /// <summary>
        /// Last expression chosen while a bit device was in use, and the word-device counterpart on
        /// the next line. ReSettingDetailDeviceCondition uses them to restore the earlier choice
        /// when the device kind switches. A value of 0 counts as nothing stored, which makes it
        /// fall back to Open for bit devices and Equal for word devices.
        /// </summary>
        int DetailBitDeviceConditionBackup;
        int DetailWordDeviceConditionBackup;
        /// <summary>
        /// Last selected data type other than Bit or Other. RedrawDetailDeviceDataType returns
        /// early when the combo still holds this value. RedrawControlDeviceChanging uses it to
        /// reselect the previous type after rebuilding the data-type list for a new device name.
        /// </summary>
        int DetailWordDataTypeBackup;

        /// <summary>
        /// Condition-value text that goes with DeviceRadixBackup. Every rejection in the radix
        /// handler and in CheckDeviceCondition restores this text together with the radix, so the
        /// box and the combo stay consistent.
        /// </summary>
        string DeviceConditionBackup = "";
        /// <summary>
        /// Device name for which the data-type list was last built. RedrawControlDeviceChanging
        /// rebuilds the list only when the name differs from this value, so ordinary redraws do not
        /// reset the user's data-type choice.
        /// </summary>
        string devBk = string.Empty;

        /// <summary>
        /// Win32 key-state query. The handlers test the high bit 0x8000, which is set while the key
        /// is down. The Validating handlers use it to detect Shift+Tab, and the KeyPress handler
        /// uses it to detect Ctrl.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTriggerControl_RCPU()
        {
            // Must run first, because the ItemName assignments below dereference controls that the
            // designer code creates.
            InitializeComponent();

            // Gives each required text box its ItemName from resources; the designer leaves these
            // null. The condition-value box is given the same resource text as the device-name
            // box.
            txtLoggingTriggerDeviceName.ItemName = Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName; 
            txtLoggingTriggerDeviceConditionValue.ItemName = Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            txtLoggingTriggerStepNoProgramName.ItemName = Resources.LoggingTriggerControltxtLoggingTriggerStepNoProgramName;
            txtLoggingTriggerStepNoValue.ItemName = Resources.LoggingTriggerControlTxtLoggingTriggerStepNoValue;

            //テキストボックスのMaxLengthの再設定
            this.txtLoggingTriggerDeviceName.MaxLength = 32;
        }

        #endregion

        #region オーバーライド関数

        /// <summary>
        /// Moves focus to the device name box in one case only. The stored setting must be
        /// program-type logging, with a device-condition trigger, a device-change part and a
        /// non-empty device name, and that name must fail
        /// DataManager.CheckTriggerDeviceSettingInfoForProject. In every other case focus is left
        /// where it is.
        /// </summary>
        public override void MoveFocus()
        {
            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            // Caches the index used by the project check. The other conditions re-read
            // _settingControl.SettingIndex, which gives the same value.
            int _settingIndex = _settingControl.SettingIndex;

            // The && chain short-circuits, so the project check is called only after the earlier
            // conditions hold and a non-empty name is stored.
            if (mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Program
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != string.Empty
            && !DataManager.CheckTriggerDeviceSettingInfoForProject(mngr.SettingData.LoggingSettingDataArray[_settingIndex]))
            {
                txtLoggingTriggerDeviceName.Focus();
            }

        }

        /// <summary>
        /// ページに入る
        /// </summary>
        public override void EnterPage()
        {
            // Base processing comes first, then the page loads its own data.
            base.EnterPage();

            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            // Opens a change session on the manager. LeavePage closes it with Commit, and only
            // after its validation steps pass.
            mngr.StartChange();

            //デバイス名を表記変換
            ConvDeviceStart();

            // Loads the controls from the record after ConvDeviceStart has rewritten the stored
            // device name into display form, so the box shows the converted text.
            SetSettingDataToScreen();
            // Passing null satisfies every sender test in RedrawControls, so both the enable state
            // and the data-type handling are recomputed from the freshly loaded values.
            RedrawControls(null);

            // Loading the controls raises TextChanged and SelectedIndexChanged, which reach
            // DataChanged and set the flag. Clearing it here means that merely entering the page
            // does not count as an edit.
            _isChanged = false;

            // COM_LOGGING_SET_05_020 トリガデバイスは手動設定分のみ表示。
            if (mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Program
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "")
            {
                // Reloads the stored device name and validates it immediately, so an invalid name
                // saved earlier shows its error as soon as the page opens. The third message slot
                // carries TriggerDeviceNameError.
                txtLoggingTriggerDeviceName.Text = mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName.ToString();
                // The text is captured before validation and written back if validation fails. The
                // return then skips the step-number check below, so at most one entry error is
                // raised.
                string backup = txtLoggingTriggerDeviceName.Text;
                if (!txtLoggingTriggerDeviceName.TextBoxValidating(
                                                    string.Empty,
                                                    GuiIconIdType.Error,
                                                    string.Empty,
                                                    GuiIconIdType.Error,
                                                    Resources.TriggerDeviceNameError,
                                                    GuiIconIdType.Error))
                {
                    txtLoggingTriggerDeviceName.Text = backup;
                    return;
                }
            }

            // COM_LOGGING_SET_05_019 トリガステップNoの手動設定情報存在チェック
            if (mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Program
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
            && mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.BDeviceStepNo)
            {
                // Same entry-time check for the step-number part, with
                // TriggerProgramNameError_RCPU in the second message slot. On failure the original
                // text is put back and the box gets focus.
                string backup = txtLoggingTriggerStepNoProgramName.StringValue;
                if (!txtLoggingTriggerStepNoProgramName.TextBoxValidating(
                                                    string.Empty,
                                                    GuiIconIdType.Error,
                                                    Resources.TriggerProgramNameError_RCPU,
                                                    GuiIconIdType.Error,
                                                    string.Empty,
                                                    GuiIconIdType.Error))
                {
                    txtLoggingTriggerStepNoProgramName.Text = backup;
                    txtLoggingTriggerStepNoProgramName.Focus();
                }
            }

        }

        /// <summary>
        /// ページから出る
        /// </summary>
        /// <param name="isCanceled">キャンセルしたかどうかを示す値</param>
        /// <param name="isRequiredCheck">空白入力・データ整合性エラーチェックを行うかどうかを示す値</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // Base processing may already have set isCanceled, which is tested next.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            // キャンセルが押された際は何もしない
            if (isCanceled)
            {
                // On cancel nothing is written and Commit is not called.
                return;
            }

            // 空白入力・データ整合性エラーチェック
            if (isRequiredCheck && !CheckRequired(true))
            {
                // A failed required check cancels leaving. The controls have not yet been copied
                // into the record at this point.
                isCanceled = true;
                return;
            }

            //取り敢えずはここで値の格納を行う。
            SetSettingDataToDataManager();

            // 整合性エラーチェック
            if (!CheckConsistency())
            {
                //整合性エラーが発生した場合、コントロールの値を元に戻して返る
                isCanceled = true;
                return;
            }


            // Reached only when the required check (if asked for) and CheckConsistency both pass.
            // CheckConsistency runs on the values that SetSettingDataToDataManager has just
            // written into the record.
            mngr.Commit();
        }

        /// <summary>
        /// 空白入力チェック
        /// </summary>
        /// <param name="bShowErrMsg">エラーメッセージを表示するかどうかを示す値<br>
        /// true:表示する false:表示しない</br></param>
        /// <returns>チェック結果を示す値<br>
        /// true：OK（全てのコントロールに入力あり）false：NG（空欄のコントロールあり）</br></returns>
        private bool CheckRequired(bool bShowErrMsg)
        {
            // All checks depend on the device radio. With the process or operation trigger
            // selected, the method returns true without looking at any field.
            if (rdoLoggingTriggerDevice.BoolValue)         //デバイスのとき
            {
                // Checks for the device-change part: the name box first, then the condition-value
                // box.
                if (chkLoggingTriggerDeviceChanging.BoolValue)        //デバイスが変化したとき
                {
                    // A disabled name box, for example when the device-change checkbox is off,
                    // skips the name checks entirely.
                    if (txtLoggingTriggerDeviceName.Enabled)      //初期表示のとき有効チェック不要
                    {
                        // The message path runs from LeavePage and CheckConsistency. The silent
                        // path runs from CheckPageRequired and only returns the verdict.
                        if (bShowErrMsg)
                        {
                            if (!txtLoggingTriggerDeviceName.TextBoxValidating(
                                                                string.Empty,
                                                                GuiIconIdType.Error,
                                                                string.Empty,
                                                                GuiIconIdType.Error,
                                                                Resources.TriggerDeviceNameError,
                                                                GuiIconIdType.Error))
                            {
                                // The box is rolled back through its own RollbackText and focused
                                // before the method returns false.
                                txtLoggingTriggerDeviceName.RollbackText();
                                txtLoggingTriggerDeviceName.Focus();
                                return false;
                            }

                            // The name is upper-cased before the lookups, so GetDeviceType and
                            // GetDeviceEnd see the normalised form that is also stored.
                            txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                            DeviceType retDevType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);
                            // The probe type is Bit for bit devices and Unsigned_16Bits for
                            // everything else. GetDeviceEnd is asked for the end of a one-point
                            // range of that type, and null means the name cannot be used.
                            DataType targetDataType = DataType.Unsigned_16Bits;

                            if (retDevType == DeviceType.Bit)
                            {
                                targetDataType = DataType.Bit;
                            }

                            string retEndNumber;

                            retEndNumber = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, targetDataType, 1);

                            // A null end for the probe type is reported as a device name error.
                            if (retEndNumber == null)
                            {
                                MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtLoggingTriggerDeviceName.Focus();
                                return false;
                            }

                            // A second probe uses the data type actually selected in the combo. A
                            // null result here means the name does not fit that data type, and a
                            // different message, IntervalDeviceNameDeviceTypeError, is shown.
                            DataType checkDataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
                            retEndNumber = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, checkDataType, 1);

                            if (retEndNumber == null)
                            {
                                MessageBox.Show(
                                      Resources.IntervalDeviceNameDeviceTypeError
                                    , Resources.MessageBoxCaption
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Asterisk);
                                txtLoggingTriggerDeviceName.Focus();
                                return false;
                            }

                        }
                        else
                        {
                            // The parameterless TextBoxValidating returns an icon id. Any result
                            // other than None fails the silent check.
                            if (txtLoggingTriggerDeviceName.TextBoxValidating() != GuiIconIdType.None)
                            {
                                return false;
                            }

                            txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                            DeviceType retDevType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);
                            DataType targetDataType = DataType.Unsigned_16Bits;

                            if (retDevType == DeviceType.Bit)
                            {
                                targetDataType = DataType.Bit;
                            }

                            string retEndNumber;

                            // The silent path performs only the probe-type range check. It does
                            // not repeat the check against the selected data type.
                            retEndNumber = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, targetDataType, 1);

                            if (retEndNumber == null)
                            {
                                return false;
                            }

                        }

                    }

                    // The value box is enabled only for word devices whose expression is not the
                    // one marked as changing, so the value is checked only when a comparison value
                    // exists.
                    if (txtLoggingTriggerDeviceConditionValue.Enabled)
                    {
                        if (bShowErrMsg)
                        {
                            if (!txtLoggingTriggerDeviceConditionValue.TextBoxValidating(
                                                                string.Empty,
                                                                GuiIconIdType.Error,
                                                                string.Empty,
                                                                GuiIconIdType.Error,
                                                                string.Empty,
                                                                GuiIconIdType.Error))
                            {
                                txtLoggingTriggerDeviceConditionValue.Focus();
                                return false;
                            }

                            // CheckDeviceCondition shows its own range message and restores the
                            // backup radix and text. RollbackText is then applied to the box as
                            // well.
                            if (!CheckDeviceCondition())
                            {
                                txtLoggingTriggerDeviceConditionValue.RollbackText();
                                txtLoggingTriggerDeviceConditionValue.Focus();
                                return false;
                            }
                        }
                        else if (!bShowErrMsg)
                        {
                            // Any nonzero result from the parameterless validation fails the
                            // silent check.
                            if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                            {
                                return false;
                            }

                            // Silent twin of CheckDeviceCondition: the same parse and range rules,
                            // with no message and no restore.
                            if (!CheckDeviceCondition2())
                            {
                                return false;
                            }
                        }
                    }
                }

                // The step-number part counts only when its checkbox is both enabled and checked.
                if (chkLoggingTriggerStepNo.Enabled && chkLoggingTriggerStepNo.BoolValue)           //ステップNoのとき
                {
                    if (txtLoggingTriggerStepNoProgramName.Enabled)
                    {
                        if (bShowErrMsg)
                        {
                            string programName = txtLoggingTriggerStepNoProgramName.StringValue;
                            // Program-name validation places TriggerProgramNameError_RCPU in the
                            // second message slot. On failure the box is rolled back and focused.
                            if (!txtLoggingTriggerStepNoProgramName.TextBoxValidating(
                                                                   string.Empty,
                                                                   GuiIconIdType.Error,
                                                                   Resources.TriggerProgramNameError_RCPU,
                                                                   GuiIconIdType.Error,
                                                                   string.Empty,
                                                                   GuiIconIdType.Error))
                            {
                                txtLoggingTriggerStepNoProgramName.RollbackText();
                                txtLoggingTriggerStepNoProgramName.Focus();
                                return false;
                            }
                        }
                        else if (txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
                        {
                            return false;
                        }
                    }

                    if (txtLoggingTriggerStepNoValue.Enabled)
                    {
                        if (bShowErrMsg)
                        {
                            string stepNoValue = txtLoggingTriggerStepNoValue.Text;
                            // The integer box carries Min 0 and Max 1228799 from the designer.
                            // Only the focus move happens here on failure, with no rollback.
                            if (!txtLoggingTriggerStepNoValue.TextBoxValidating(
                              string.Empty,
                              GuiIconIdType.Error,
                              string.Empty,
                              GuiIconIdType.Error,
                              string.Empty,
                              GuiIconIdType.Error))
                            {
                                txtLoggingTriggerStepNoValue.Focus();
                                return false;
                            }
                        }
                        else if (txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
                        {
                            return false;
                        }
                    }
                }

                // When both sub-trigger checkboxes are enabled, at least one must be checked. For
                // example, selecting the device radio with both boxes unchecked shows
                // LoggingTriggerDeviceRequiredErrorMessage (message path) and returns false.
                if (chkLoggingTriggerDeviceChanging.Enabled && chkLoggingTriggerStepNo.Enabled)
                {
                    if (!chkLoggingTriggerDeviceChanging.BoolValue && !chkLoggingTriggerStepNo.BoolValue)
                    {
                        if (bShowErrMsg)
                        {
                            MessageBox.Show(this, Resources.LoggingTriggerDeviceRequiredErrorMessage,
                                Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // False is returned on both paths; only the message depends on
                        // bShowErrMsg.
                        return false;
                    }

                }

            }

            // Reached when every applicable check passed or when the trigger is not the device
            // type.
            return true;
        }

        /// <summary>
        /// データ整合性チェック
        /// </summary>
        /// <returns>チェック結果を示す値<br>false：NG false以外：OK</br></returns>
        private bool CheckConsistency()
        {
            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            // Compares the stored record with a freshly constructed LoggingTriggerData used as the
            // default.
            int _settingIndex = _settingControl.SettingIndex;

            //設定データを取得
            LoggingTriggerData lstSetting = mngr.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;

            //初期設定を取得
            LoggingTriggerData lstInitial = new LoggingTriggerData();

            //初期値から変更があったかどうかをチェック
            if (lstSetting.BDeviceCondition != lstInitial.BDeviceCondition ||
                lstSetting.BDeviceChanging != lstInitial.BDeviceChanging ||
                lstSetting.StrDeviceName != lstInitial.StrDeviceName ||
                lstSetting.BDeviceStepNo != lstInitial.BDeviceStepNo)
            {
                // 空白入力・データ整合性エラーチェック
                if (!CheckRequired(true))
                {
                    // Fails when CheckRequired(true) fails; CheckRequired has already shown its
                    // message and focused the offending box.
                    return false;
                }
            }

            // Either nothing relevant differs from the defaults or the required check passed.
            return true;
        }

        /// <summary>
        /// DataChangedイベントハンドラ
        /// 全コントロールのイベントハンドラとして使用
        /// _isChangedフラグを立てる
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Events raised before _settingControl is assigned are ignored, so neither a redraw
            // nor the change flag happens during setup.
            if (_settingControl == null)
            {
                return;
            }

            // Every text change in an enabled name box re-runs the Validated logic. The data-type
            // list, the expression list and the enable states therefore follow the typed name
            // character by character.
            if (txtLoggingTriggerDeviceName == sender && txtLoggingTriggerDeviceName.Enabled)//振る舞い:input
            {
                txtLoggingTriggerDeviceName_Validated(sender, e);
            }
            // RedrawControls acts only for null, the expression combo and the data-type combo.
            // Other senders just set the change flag.
            RedrawControls(sender);

            _isChanged = true;
        }

        /// <summary>
        /// コントロールを必要に応じて再描画する
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        private void RedrawControls(object sender)
        {
            // A change of expression can switch the value box on or off (the changing expression
            // has no value), so the device enable state is recomputed from the device radio.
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

            // A data-type change re-validates the comparison value under the new type's range.
            if(sender == null || sender == cmbDetailDeviceDataType)
            {
                RedrawDetailDeviceDataType();
            }

        }

        /// <summary>
        /// ロギングトリガーデバイス時に、コントロールを再描画する
        /// </summary>
        /// <param name="isEnabled">コントロールの状態</param>
        private void RedrawControlDeviceCondition(bool isEnabled)
        {
            // Both sub-trigger checkboxes are enabled exactly when the device radio is checked.
            chkLoggingTriggerDeviceChanging.Enabled = isEnabled;
            chkLoggingTriggerStepNo.Enabled = isEnabled;

            // Each dependent group is enabled only if its parent is enabled and its own checkbox
            // is checked. Example: device radio on, change box checked, step box unchecked calls
            // RedrawControlDeviceChanging(true) and RedrawControlStepNo(false). With the radio
            // off, both groups get false.
            bool ctrlEnabled = isEnabled;
            if (chkLoggingTriggerDeviceChanging.Enabled)
            {
                ctrlEnabled = chkLoggingTriggerDeviceChanging.BoolValue;
            }
            RedrawControlDeviceChanging(ctrlEnabled);

            ctrlEnabled = isEnabled;
            if (chkLoggingTriggerStepNo.Enabled)
            {
                ctrlEnabled = chkLoggingTriggerStepNo.BoolValue;
            }
            RedrawControlStepNo(ctrlEnabled);
        }


        /// <summary>
        /// デバイス値以外の手動設定時に、コントロールを再描画する
        /// </summary>
        /// <param name="isEnabled">コントロールの状態</param>
        private void RedrawControlDeviceChanging(bool isEnabled)
        {
            // Before the group is greyed out, its contents are normalised so that a disabled field
            // never holds an unparsable or out-of-range value.
            if (!isEnabled)
            {
                // Value 1 is parsed as decimal and value 2 through GetHexValue. Example:
                // Unsigned_16Bits with decimal "70000" parses, but CheckValue reports it out of
                // range, so the text becomes "0".
                if (txtLoggingTriggerDeviceConditionValue.StringValue != "")
                {
                    txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                    long value = 0;
                    if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                    {
                        if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                        {
                            // A failed TryParse leaves value at 0 and sets the text to "0".
                            // CheckValue(0) is in range for every type, so the next test does not
                            // fire again.
                            if (!Int64.TryParse(txtLoggingTriggerDeviceConditionValue.StringValue, out value))
                            {
                                txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }

                            if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                            {
                                txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                            }
                        }
                        else if (cmbLoggingTriggerDeviceRadix.IntValue == 2)
                        {
                            // The hex conversion throws on invalid digits or too many digits. Both
                            // cases fall into the catch and become "0".
                            try
                            {
                                value = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                                if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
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
                    // An empty value becomes "0", so the disabled box holds a number.
                    txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                }

                // A name that fails the existence check is cleared and the flag lowered. A valid
                // name is upper-cased.
                if (!IsValidDeviceName(txtLoggingTriggerDeviceName.StringValue))
                {
                    txtLoggingTriggerDeviceName.StringValue = "";
                    isValidDeviceName = false;
                }
                else
                {
                    txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                }
            }
            // The name box itself follows isEnabled. The controls below also require a valid name.
            txtLoggingTriggerDeviceName.Enabled = isEnabled;

            if (isValidDeviceName)
            {
                cmbDetailDeviceDataType.Enabled = isEnabled;
                cmbLoggingTriggerDeviceCondition.Enabled = isEnabled;

                // The device kind decides below whether a radix and a value make sense.
                DeviceType deviceType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

                // The data-type list is rebuilt only when the name changed since the last build.
                if (this.devBk != txtLoggingTriggerDeviceName.StringValue)
                {
                    devBk = txtLoggingTriggerDeviceName.StringValue;
                    SortedList<int, string> retMap = DataManager.GetDataTypeMap(txtLoggingTriggerDeviceName.StringValue);
                    // Removes keys 6 through 10 from the map returned for the name; the inline
                    // notes mark the first two as Unicode text types. SortedList.Remove returns
                    // false for a missing key, so absent keys cause no error.
                    retMap.Remove(6);//Unicode(16bit)文字は不要
                    retMap.Remove(7);//Unicode(UTF-8)文字は不要
                    retMap.Remove(8);
                    retMap.Remove(9);
                    retMap.Remove(10);
                    cmbDetailDeviceDataType.DataMap = retMap;
                    // The old backup is taken before the current selection overwrites it, and
                    // selections of Bit or Other are not stored. The old backup is reselected if
                    // the new list contains it; otherwise the lowest key is chosen, because
                    // SortedList keeps its keys in ascending order.
                    int backup = DetailWordDataTypeBackup;
                    if (cmbDetailDeviceDataType.IntValue != (int)DataType.Bit && cmbDetailDeviceDataType.IntValue != (int)DataType.Other)
                    {
                        DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
                    }
                    if(retMap.ContainsKey(backup))
                    {
                        cmbDetailDeviceDataType.IntValue = backup;
                    }
                    else if (retMap.Keys.Count > 0)
                    {
                        cmbDetailDeviceDataType.IntValue = retMap.Keys[0];
                    }
                    
                }


                // Only word and one-word devices have a comparison value. Bit devices and other
                // kinds go to the else branch, which disables the radix and the value.
                if (deviceType == DeviceType.Word || deviceType == DeviceType.Oneword)
                {
                    // For the expression the inline note marks as changing, no value is compared.
                    // The value is normalised as in the disable path above, and the radix and
                    // value controls are then disabled.
                    if (isEnabled && cmbLoggingTriggerDeviceCondition.IntValue == 7)//判定式が「変化」のとき
                    {
                        if (txtLoggingTriggerDeviceConditionValue.StringValue != "")
                        {
                            txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                            long value = 0;
                            if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
                            {
                                if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                                {
                                    if (!Int64.TryParse(txtLoggingTriggerDeviceConditionValue.StringValue, out value))
                                    {
                                        txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }

                                    if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                                    {
                                        txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                                    }
                                }
                                else if (cmbLoggingTriggerDeviceRadix.IntValue == 2)
                                {
                                    try
                                    {
                                        value = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                                        if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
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
                    else
                    {
                        // For any other expression the radix and value controls follow isEnabled.
                        // MaxLength is recomputed so that typing respects the digit limit of the
                        // current radix and type.
                        cmbLoggingTriggerDeviceRadix.Enabled = isEnabled;
                        txtLoggingTriggerDeviceConditionValue.Enabled = isEnabled;

                        if (isEnabled)
                        {
                            txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                        }
                        return;
                    }
                }
                else
                {
                    // Non-word devices take no comparison value, so radix and value stay disabled
                    // even when isEnabled is true.
                    cmbLoggingTriggerDeviceRadix.Enabled = false;
                    txtLoggingTriggerDeviceConditionValue.Enabled = false;
                    return;
                }
            }
            else
            {
                // Without a valid device name, all four dependent controls are disabled whatever
                // isEnabled says.
                cmbDetailDeviceDataType.Enabled = false;
                cmbLoggingTriggerDeviceCondition.Enabled = false;
                cmbLoggingTriggerDeviceRadix.Enabled = false;
                txtLoggingTriggerDeviceConditionValue.Enabled = false;
            }
        }

        /// <summary>
        /// ステップNoで実行する手動設定時に、コントロールを再描画する
        /// </summary>
        /// <param name="isEnabled">コントロールの状態</param>
        private void RedrawControlStepNo(bool isEnabled)
        {
            // Normalises the contents on disable, but only for boxes that were enabled until now.
            // Boxes that are already disabled keep their text untouched.
            if (!isEnabled)
            {
                if (txtLoggingTriggerStepNoProgramName.Enabled)
                {
                    // An invalid program name is cleared, and so is one that fails
                    // SettingFileBinOut.ChkReservWord.
                    if (txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
                    {
                        txtLoggingTriggerStepNoProgramName.StringValue = "";
                    }
                    else if (!SettingFileBinOut.ChkReservWord(txtLoggingTriggerStepNoProgramName.StringValue))
                    {
                        txtLoggingTriggerStepNoProgramName.StringValue = "";
                    }
                }

                if (txtLoggingTriggerStepNoValue.Enabled)
                {
                    if (txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
                    {
                        // An invalid step number becomes "0", which lies inside the box's 0 to
                        // 1228799 range.
                        txtLoggingTriggerStepNoValue.StringValue = "0";
                    }
                }
            }

            // The program name, the step number and the start condition combo are enabled or
            // disabled together.
            txtLoggingTriggerStepNoProgramName.Enabled = isEnabled;
            txtLoggingTriggerStepNoValue.Enabled = isEnabled;

            cmbLoggingTriggerStepNoStartCondition.Enabled = isEnabled;
        }

        /// <summary>ロギングトリガーデバイスのチェック状態変更時</summary>
        /// <param name="sender">チェック状態変更が行われたコントロール</param>
        /// <param name="e">イベント引数</param>
        void chkLoggingTriggerDevice_CheckedChanged(object sender, EventArgs e)
        {
            // The sender test ensures only this radio's own event redraws and marks the page
            // changed.
            if (sender == rdoLoggingTriggerDevice)
            {
                RedrawControlDeviceCondition(rdoLoggingTriggerDevice.Checked);
                _isChanged = true;
            }
        }

        /// <summary>ロギングトリガー実行プロセスのチェック状態変更時</summary>
        /// <param name="sender">チェック状態変更が行われたコントロール</param>
        /// <param name="e">イベント引数</param>
        void chkLoggingTriggerProcess_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rdoLoggingTriggerProcess)
            {
                // The process and operation handlers pass the device radio's state rather than
                // their own. Once choosing process or operation has unchecked the device radio,
                // the device sub-controls are disabled.
                RedrawControlDeviceCondition(rdoLoggingTriggerDevice.Checked);
                _isChanged = true;
            }
        }

        /// <summary>ロギングトリガー操作のチェック状態変更時</summary>
        /// <param name="sender">チェック状態変更が行われたコントロール</param>
        /// <param name="e">イベント引数</param>
        void chkLoggingTriggerOperation_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == rdoLoggingTriggerOperation)
            {
                RedrawControlDeviceCondition(rdoLoggingTriggerDevice.Checked);
                _isChanged = true;
            }
        }
        
        /// <summary>ロギングトリガーの「デバイス値以外の手動設定」のチェック状態変更時</summary>
        /// <param name="sender">チェック状態変更が行われたコントロール</param>
        /// <param name="e">イベント引数</param>
        void chkLoggingTriggerDeviceChanging_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chkLoggingTriggerDeviceChanging)
            {
                // Only the device-change group is redrawn. The step-number group does not depend
                // on this checkbox.
                RedrawControlDeviceChanging(chkLoggingTriggerDeviceChanging.Checked);
                _isChanged = true;
            }
        }

        /// <summary>ロギングトリガーの「ステップNoで実行する手動設定」のチェック状態変更時</summary>
        /// <param name="sender">チェック状態変更が行われたコントロール</param>
        /// <param name="e">イベント引数</param>
        void chkLoggingTriggerStepNo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chkLoggingTriggerStepNo)
            {
                // Only the step-number group is redrawn from its checkbox.
                RedrawControlStepNo(chkLoggingTriggerStepNo.Checked);
                _isChanged = true;
            }
        }

        /// <summary>ロギングトリガー実行プロセス時の実行プロセス名コントロールFocus移動時</summary>
        /// <param name="sender">フォーカスが移動したコントロール</param>
        /// <param name="e">イベント引数</param>
        void txtLoggingTriggerStepNoProgramName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // _bleavePage starts true and is lowered only where validation cancels the focus move.
            _bleavePage = true;

            /* [取・戻]ボタンにFocusもしくはShift + Tab押下時 */
            if (this.ActiveControl == chkLoggingTriggerStepNo ||
                this.ActiveControl == rdoLoggingTriggerProcess || 
                this.ActiveControl == rdoLoggingTriggerOperation ||
                this.ActiveControl == rdoLoggingTriggerDevice )
            {

                //Shiftキーが押されているかどうかを調べる
                short key = GetKeyState((int)Keys.ShiftKey);
                // When focus moves to a sibling checkbox or radio, validation is skipped unless
                // Shift and Tab are both held. A mouse click on those controls therefore leaves
                // the name unvalidated, so the user can switch the trigger type without fixing it
                // first.
                if ((key & 0x8000) == 0)
                {
                    return;
                }

                //Tabキーが押されているかどうかを調べる
                key = GetKeyState((int)Keys.Tab);
                if ((key & 0x8000) == 0)
                {
                    return;
                }
            }
            /* [メニュー]のスキップボタンにFocus押下時 */
            else if (this.ActiveControl == null)
            {
                // ActiveControl is null when focus has left this page control. If the setting
                // control reports that its cancel button took focus from this box, validation is
                // skipped.
                if (((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerStepNoProgramName))
                {
                    return;
                }
            }

            // 変更画面遷移中
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                // While the parent BaseForm reports it is changing forms, no validation runs and
                // the move is allowed.
                return;
            }


            //Shiftキーが押されているかどうかを調べる
            short key2 = GetKeyState((int)Keys.ShiftKey);
            // For Shift+Tab the name is validated and the move cancelled on failure. The method
            // goes on to the next block without returning.
            if ((key2 & 0x8000) != 0)
            {
                //Tabキーが押されているかどうかを調べる
                key2 = GetKeyState((int)Keys.Tab);

                //Tabキーも押されているとき
                if ((key2 & 0x8000) == 0x8000)
                {
                    if (sender == txtLoggingTriggerStepNoProgramName &&
                        !txtLoggingTriggerStepNoProgramName.TextBoxValidating(
                                                string.Empty,
                                                GuiIconIdType.Error,
                                                Resources.TriggerProgramNameError_RCPU,
                                                GuiIconIdType.Error,
                                                string.Empty,
                                                GuiIconIdType.Error))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                    }
                }
            }

            // A move to any control other than the process radio, the operation radio or the step
            // checkbox validates the name and cancels on failure.
            if (this.ActiveControl != rdoLoggingTriggerProcess &&
                this.ActiveControl != rdoLoggingTriggerOperation &&
                this.ActiveControl != chkLoggingTriggerStepNo)
            {
                if (sender == txtLoggingTriggerStepNoProgramName &&
                    !txtLoggingTriggerStepNoProgramName.TextBoxValidating(
                                            string.Empty,
                                            GuiIconIdType.Error,
                                            Resources.TriggerProgramNameError_RCPU,
                                            GuiIconIdType.Error,
                                            string.Empty,
                                            GuiIconIdType.Error))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// メニュー置換え MenuSelecterクラスから呼び出される
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Writes the controls into the record without any validation, before the menu
            // replacement.
            SetSettingDataToDataManager();
        }
         
        /// <summary>
        /// 再描画 MenuSelecterクラスから呼び出される
        /// </summary>
        public override void MenuRedraw()
        {
            // Reloads the controls from the record. Unlike EnterPage, it does not call
            // RedrawControls or reset _isChanged.
            SetSettingDataToScreen();
        }

        #region DataManager↔画面表示コントロールの変換処理

        /// <summary>設定データを画面コントロールに設定</summary>
        private void SetSettingDataToScreen()
        {
            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            int _settingIndex = _settingControl.SettingIndex;

            LoggingTriggerData triggerData = mngr.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;
            // The three radios mirror the three stored flags one to one.
            rdoLoggingTriggerDevice.BoolValue = triggerData.BDeviceCondition;
            /*18-014発生不明←合理化参考にして修正*/
            rdoLoggingTriggerProcess.BoolValue = triggerData.BLogTrg;
            rdoLoggingTriggerOperation.BoolValue = triggerData.BTriggerOperation;
            /*18-014発生不明→合理化参考にして修正*/
            chkLoggingTriggerDeviceChanging.BoolValue = triggerData.BDeviceChanging;
            txtLoggingTriggerDeviceName.StringValue = triggerData.StrDeviceName;

            // The data type is assigned before its list is rebuilt, which happens later in
            // RedrawControlDeviceChanging.
            cmbDetailDeviceDataType.IntValue = (sbyte)triggerData.DataType;

            // The expression list depends on the device kind of the stored name. A bit device gets
            // two entries (Open and Close), a word or one-word device gets seven, and any other
            // kind gets an empty list.
            DeviceType devType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

            SortedList<int, string> retMap = new SortedList<int, string>();

            if (devType == DeviceType.Bit)
            {
                retMap.Add((int)ConditionalExpression2.Open, Resources.ConditionalExpressionOffOn);
                retMap.Add((int)ConditionalExpression2.Close, Resources.ConditionalExpressionOnOff);
            }
            else if (devType == DeviceType.Word || devType == DeviceType.Oneword)
            {
                retMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual2);
                retMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                retMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                retMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                retMap.Add((int)ConditionalExpression2.GreaterThan, Resources.ConditionalExpressionGreaterThan);
                retMap.Add((int)ConditionalExpression2.LessThanOrEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                retMap.Add((int)ConditionalExpression2.LessThan, Resources.ConditionalExpressionLessThan);
            }

            cmbLoggingTriggerDeviceCondition.DataMap = retMap;
            // The stored expression is selected after the list has been replaced, so it is matched
            // against the new list.
            cmbLoggingTriggerDeviceCondition.IntValue = (int)triggerData.DeviceConditionalExpression2;

            retMap = new SortedList<int, string>();
            retMap.Add((int)PointType.Dec, Resources.PointTypeDecText);
            retMap.Add((int)PointType.Hex, Resources.PointTypeHexText);
            cmbLoggingTriggerDeviceRadix.DataMap = retMap;
            cmbLoggingTriggerDeviceRadix.IntValue = (int)triggerData.CardinalNumber;
            // MaxLength is derived from the radix and the data type. For example, Hex with _32Bits
            // gives 8 and Dec with _16Bits gives 6.
            txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
            txtLoggingTriggerDeviceConditionValue.StringValue = triggerData.StrConditionValue;

            // Seeds the rollback pair so that the first radix change or range failure has a state
            // to restore.
            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

            chkLoggingTriggerStepNo.BoolValue = triggerData.BDeviceStepNo;
            txtLoggingTriggerStepNoProgramName.StringValue = triggerData.StrProgram;
            // The step number is loaded through IntValue; the program name and step flag are
            // loaded just above.
            txtLoggingTriggerStepNoValue.IntValue = triggerData.IStepNumber;

            // Five start conditions are offered, and the stored ExecutionCondition is then
            // selected.
            retMap = new SortedList<int, string>();
            retMap.Add((int)CollectionCondition.Always, Resources.CollectionConditionAlwaysText);
            retMap.Add((int)CollectionCondition.On, Resources.CollectionConditionOnText);
            retMap.Add((int)CollectionCondition.Off, Resources.CollectionConditionOffText);
            retMap.Add((int)CollectionCondition.Accepted, Resources.CollectionConditionApprovalText);
            retMap.Add((int)CollectionCondition.NotAccepted, Resources.CollectionConditionNonApprovalText);
            cmbLoggingTriggerStepNoStartCondition.DataMap = retMap;
            cmbLoggingTriggerStepNoStartCondition.IntValue = (int)triggerData.ExecutionCondition;
        }

        /// <summary>設定データを画面コントロールから取得</summary>
        private void SetSettingDataToDataManager()
        {
            //データへの参照を取得
            DataManager mngr = DataManager.GetInstance();

            int _settingIndex = _settingControl.SettingIndex;

            // Mirrors SetSettingDataToScreen field for field, writing into the record at the
            // current setting index.
            LoggingTriggerData triggerData = mngr.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;
            triggerData.BDeviceCondition = rdoLoggingTriggerDevice.BoolValue;
            /*18-014発生不明←合理化参考にして修正*/
            triggerData.BLogTrg = rdoLoggingTriggerProcess.BoolValue;
            triggerData.BTriggerOperation = rdoLoggingTriggerOperation.BoolValue;
            /*18-014発生不明→合理化参考にして修正*/
            triggerData.BDeviceChanging = chkLoggingTriggerDeviceChanging.BoolValue;
            triggerData.StrDeviceName = txtLoggingTriggerDeviceName.StringValue;

            // Combo values pass through sbyte before the enum casts, the same narrowing that the
            // reverse direction uses.
            triggerData.DataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
            triggerData.DeviceConditionalExpression2 = (ConditionalExpression2)(sbyte)cmbLoggingTriggerDeviceCondition.IntValue;
            triggerData.CardinalNumber = (PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue;
            triggerData.StrConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;
            triggerData.BDeviceStepNo = chkLoggingTriggerStepNo.BoolValue;
            triggerData.StrProgram = txtLoggingTriggerStepNoProgramName.StringValue;
            triggerData.IStepNumber = txtLoggingTriggerStepNoValue.IntValue;
            triggerData.ExecutionCondition = (CollectionCondition)(sbyte)cmbLoggingTriggerStepNoStartCondition.IntValue;
        }

        #endregion DataManager↔画面表示コントロールの変換処理


        /// <summary>
        /// デバイス値 Press時に文字入力を制限する
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">KeyPressイベントハンドラ</param>
        void txtLoggingTriggerDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            /* Ctrlキー押下時のペーストなどの制御は無効とする */           
            short key = GetKeyState((int)Keys.ControlKey);

            // While Ctrl is down the handler returns without setting Handled, so Ctrl shortcuts
            // such as paste are not filtered here. Pasted text is checked later by Validating.
            if ((key & 0x8000) != 0)
            {
                return;
            }

            

            // For radix 1, only digits, '-' and backspace (0x08) get through.
            if (cmbLoggingTriggerDeviceRadix.IntValue == 1)//10進数のとき、
            {
                if (('0' <= e.KeyChar && e.KeyChar <= '9') ||
                    e.KeyChar == '-' ||
                    e.KeyChar == 0x08)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            else//16進数のとき、
            {
                // For any other radix, hex digits in either case and backspace get through, but
                // '-' does not. Lower-case letters are upper-cased later by Validating.
                if (('0' <= e.KeyChar && e.KeyChar <= '9') ||
                    ('a' <= e.KeyChar && e.KeyChar <= 'f') ||
                    ('A' <= e.KeyChar && e.KeyChar <= 'F') ||
                    e.KeyChar == 0x08)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 10/16進数コンボボックスの選択変更イベント
        /// デバイス値コントロールの変更を行う。
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">イベント引数</param>
        void cmbLoggingTriggerDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the new radix equals the backup, so reselecting the backup radix, as
            // the error paths do, does nothing here.
            if (DeviceRadixBackup == cmbLoggingTriggerDeviceRadix.IntValue)
            {
                return;
            }

            // The existing text is converted to the new radix. Coming from decimal, "-1" with
            // _16Bits becomes "FFFF" and "255" with Unsigned_16Bits becomes "FF". Coming from hex,
            // "FFFF" becomes "-1" under _16Bits and "65535" under Unsigned_16Bits.
            if (txtLoggingTriggerDeviceConditionValue.StringValue.Length > 0)
            {
                try
                {
                if (DeviceRadixBackup == (int)PointType.Dec)
                {
                    txtLoggingTriggerDeviceConditionValue.StringValue = GetHexText(Convert.ToInt64(txtLoggingTriggerDeviceConditionValue.StringValue), (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                }
                else
                {
                    txtLoggingTriggerDeviceConditionValue.StringValue = string.Format("{0:d}", GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                }
                }
                catch (Exception)
                {
                    // A failed conversion shows the range message for the old radix and restores
                    // both the radix and the text from the backups.
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, GetCheckValueErrorMessage((PointType)(sbyte)DeviceRadixBackup, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue)).ShowMessageBox();
                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;
                    return;
                }
            }

            // Range-checks the converted text in the new radix. On success it refreshes the
            // backups; on failure it shows a message and restores them. The return value is not
            // used here.
            CheckDeviceCondition();

            // MaxLength follows the new radix, for example 4 for Hex with 16-bit types.
            txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

            _isChanged = true;

        }

        /// <summary>
        /// デバイス値の値範囲チェック コンボボックスの選択が変化した場合に使用する。
        /// </summary>
        /// <returns>true：OK false：NG</returns>
        private bool CheckDeviceCondition()
        {
            // Message-showing range check. Any rejection restores the backup radix and text and
            // returns false.
            string strConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;

            // An empty or disabled value needs no check. The backups are refreshed to the current
            // state and true is returned.
            if (strConditionValue == "" || !txtLoggingTriggerDeviceConditionValue.Enabled)
            {
                DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
                DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;
                return true;
            }

            long value = 0;

            // A decimal value that fails to parse as Int64 is rejected before the range check.
            if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Dec)
            {
                bool ret = Int64.TryParse(strConditionValue, out value);

                if (!ret)
                {
                    string err;
                    CtrlError err2;

                    err = GetCheckValueErrorMessage((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

                    err2 = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, err);

                    err2.ShowMessageBox();

                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }

            }
            else if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Hex)
            {
                // A hex value longer than GetLength allows is rejected before conversion. For
                // example, "12345" with Unsigned_16Bits exceeds the four-digit limit.
                if (strConditionValue.Length > GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                {
                    string err;
                    CtrlError err2;

                    err = GetCheckValueErrorMessage((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

                    err2 = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, err);

                    err2.ShowMessageBox();

                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }

                try
                {
                    // The conversion can still throw on non-hex characters, which is reported like
                    // any other range error.
                    value = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    string err;
                    CtrlError err2;


                    err = GetCheckValueErrorMessage((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

                    err2 = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, err);

                    err2.ShowMessageBox();

                    cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;
                    txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                    return false;
                }
            }

            // CheckValue returns true when the value is out of range. For example, decimal "-5"
            // with Unsigned_16Bits is rejected, while hex "8000" with _16Bits converts to -32768
            // and is accepted.
            if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
            {
                string err;
                CtrlError err2;

                err = GetCheckValueErrorMessage((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);

                err2 = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, err);

                err2.ShowMessageBox();

                cmbLoggingTriggerDeviceRadix.IntValue = DeviceRadixBackup;

                txtLoggingTriggerDeviceConditionValue.StringValue = DeviceConditionBackup;

                return false;
            }

            // An accepted value becomes the new rollback pair for the next change.
            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;

            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;


            return true;
        }

        /// <summary>
        /// デバイス値の値範囲チェック
        /// </summary>
        /// <returns>true：OK false：NG</returns>
        private bool CheckDeviceCondition2()
        {
            // Silent counterpart of CheckDeviceCondition, used by CheckRequired(false). It applies
            // the same parse, length and range rules but shows no message and does not restore the
            // controls.
            string strConditionValue = txtLoggingTriggerDeviceConditionValue.StringValue;

            if (strConditionValue == "" || !txtLoggingTriggerDeviceConditionValue.Enabled)
            {
                DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;
                DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;
                // Empty or disabled values pass and refresh the backups, as in the message
                // version.
                return true;
            }

            long value = 0;

            if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Dec)
            {
                bool ret = Int64.TryParse(strConditionValue, out value);

                if (!ret)
                {
                    return false;
                }

            }
            else if (cmbLoggingTriggerDeviceRadix.IntValue == (int)PointType.Hex)
            {
                if (strConditionValue.Length > GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                {
                    return false;
                }

                try
                {
                    value = GetHexValue(txtLoggingTriggerDeviceConditionValue.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
            {

                return false;
            }

            // As in the message version, an accepted value updates both backups.
            DeviceRadixBackup = cmbLoggingTriggerDeviceRadix.IntValue;

            DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;


            return true;
        }

        /// <summary>
        /// Saves the current expression into the bit or the word backup according to the selected
        /// data type. Bit goes to the bit backup, Other saves nothing, and every other type,
        /// including the default case, goes to the word backup.
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            switch ((DataType)(sbyte)cmbDetailDeviceDataType.IntValue)
            {
                case DataType.Bit:
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
                case DataType._16Bits:
                case DataType._32Bits:
                case DataType.Unsigned_16Bits:
                case DataType.Unsigned_32Bits:
                default:
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                    break;
                case DataType.Other:
                    break;
            }
        }


        /// <summary>
        /// デバイス値の判定式入力判定 判定式コンボボックス変更時に使用する
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // Oneword is folded into Word, so both kinds share one expression list and one backup.
            DeviceType deviceType1 = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);

            DeviceType deviceType = (deviceType1 == DeviceType.Oneword) ? DeviceType.Word : deviceType1; 
            
            // GetDeviceType infers the kind shown from the current expression. If it already
            // matches the device, the list and the selection are left alone.
            if (GetDeviceType() == deviceType)
            {
                return;
            }

            SortedList<int, string> retMap = new SortedList<int, string>();

            int value = 0;

            // For a bit device the target is the stored bit expression, or Open when none is
            // stored. The outgoing selection is saved into whichever backup fits. Example: a word
            // device showing GreaterThan, then a bit name typed: GreaterThan is not in the bit
            // list, so it goes into DetailWordDeviceConditionBackup and is restored when a word
            // name returns.
            if (deviceType == DeviceType.Bit)
            {
                retMap.Add((int)ConditionalExpression2.Open, Resources.ConditionalExpressionOffOn);
                retMap.Add((int)ConditionalExpression2.Close, Resources.ConditionalExpressionOnOff);
                if (DetailBitDeviceConditionBackup == 0)
                {
                    value = (int)ConditionalExpression2.Open;
                }
                else
                {
                    value = DetailBitDeviceConditionBackup;
                }

                if (retMap.ContainsKey(cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }
            else if (deviceType == DeviceType.Word || deviceType == DeviceType.Oneword)
            {
                // For a word device the seven expressions are listed and the target is the stored
                // word expression or Equal. The outgoing selection is saved the same way, into the
                // word backup if it is in this list and otherwise into the bit backup.
                retMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual2);
                retMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                retMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                retMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                retMap.Add((int)ConditionalExpression2.GreaterThan, Resources.ConditionalExpressionGreaterThan);
                retMap.Add((int)ConditionalExpression2.LessThanOrEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                retMap.Add((int)ConditionalExpression2.LessThan, Resources.ConditionalExpressionLessThan);

                if (DetailWordDeviceConditionBackup == 0)
                {
                    value = (int)ConditionalExpression2.Equal;
                }
                else
                {
                    value = DetailWordDeviceConditionBackup;
                }

                if (retMap.ContainsKey(cmbLoggingTriggerDeviceCondition.IntValue))
                {
                    DetailWordDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    DetailBitDeviceConditionBackup = cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }

            // When the device is neither bit nor word, the list is emptied and 0 is assigned as
            // the selection.
            cmbLoggingTriggerDeviceCondition.DataMap = retMap;
            cmbLoggingTriggerDeviceCondition.IntValue = value;

        }

        /// <summary>
        /// Infers the device kind from the expression combo alone. A disabled combo gives
        /// Undefined, so ReSettingDetailDeviceCondition rebuilds the list whenever the name
        /// resolves to a bit or word device.
        /// </summary>
        private DeviceType GetDeviceType()
        {
            int value = cmbLoggingTriggerDeviceCondition.IntValue;
            if (!cmbLoggingTriggerDeviceCondition.Enabled)
            {
                return DeviceType.Undefined;
            }

            switch (value)
            {
                case (int)ConditionalExpression2.Equal:              //判定式が「＝」のとき
                case (int)ConditionalExpression2.Changing:           //判定式が「変化」のとき
                case (int)ConditionalExpression2.NotEqual:           //判定式が「≠」のとき
                case (int)ConditionalExpression2.GreaterThanOrEqual: //判定式が「≧」のとき
                case (int)ConditionalExpression2.GreaterThan:        //判定式が「＞」のとき
                case (int)ConditionalExpression2.LessThanOrEqual:    //判定式が「≦」のとき
                case (int)ConditionalExpression2.LessThan:           //判定式が「＜」のとき
                    return DeviceType.Word;
                default:
                    break;
            }

            // The two edge expressions mean a bit device; any other value gives Undefined.
            if (value == (int)ConditionalExpression2.Open ||         //判定式が「オフ→オン」のとき
                value == (int)ConditionalExpression2.Close)          //判定式が「オン→オフ」のとき
            {
                return DeviceType.Bit;
            }


            return DeviceType.Undefined;
        }

        /// <summary>デバイス欄のフォーカス移動時</summary>
        /// <param name="sender">デバイス欄を含むコントロール</param>
        /// <param name="e">イベント引数</param>
        void txtLoggingTriggerDeviceName_Validated(object sender, EventArgs e)
        {
            // The order matters. The validity flag is set first because
            // RedrawControlDeviceChanging reads it. The redraw rebuilds the data-type list before
            // the expression list is rebuilt. The backup is then taken from the resulting
            // selection.
            if (sender == txtLoggingTriggerDeviceName)
            {
                isValidDeviceName = IsValidDeviceName(txtLoggingTriggerDeviceName.StringValue);
                RedrawControlDeviceChanging(chkLoggingTriggerDeviceChanging.Checked);
                ReSettingDetailDeviceCondition();
                SetDeviceConditionBackup();
            }
        }

        /// <summary>
        /// デバイス欄のフォーカス移動時処理
        /// </summary>
        /// <param name="sender">デバイス欄を含むコントロール</param>
        /// <param name="e">イベント引数</param>
        void txtLoggingTriggerDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // Follows the same pattern as the program-name handler, with two more skip cases and a
            // device-end check after the text validation.
            _bleavePage = true;

            /* [取・戻]ボタンにFocusもしくはShift + Tab押下時 */
            if (this.ActiveControl == chkLoggingTriggerDeviceChanging ||
                this.ActiveControl == rdoLoggingTriggerProcess || 
                this.ActiveControl == rdoLoggingTriggerOperation)
            {

                //Shiftキーが押されているかどうかを調べる
                short key = GetKeyState((int)Keys.ShiftKey);
                // Moving to the change checkbox, the process radio or the operation radio without
                // Shift+Tab skips validation.
                if ((key & 0x8000) == 0)
                {
                    return;
                }

                //Tabキーが押されているかどうかを調べる
                key = GetKeyState((int)Keys.Tab);
                if ((key & 0x8000) == 0)
                {
                    return;
                }
            }
            /* [メニュー]のスキップボタンにFocus押下時 */
            else if (this.ActiveControl == null)
            {
                // Focus went to the setting control's cancel button for this box, so validation is
                // skipped.
                if (((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerDeviceName))
                {
                    return;
                }

                // [TreeView]周りのFocusが外れてかつTextがNullの場合
                if (((LoggingControl_RCPU)_settingControl).IsBackBtmFocused() && (txtLoggingTriggerDeviceName == sender) && txtLoggingTriggerDeviceName.Text.ToString() == "")
                {
                    // An empty name is not validated when the back button, or the tree view on the
                    // next check, took focus. This lets the user leave the page with the field
                    // still blank.
                    return;
                }

                // [TreeView]周りのFocusが外れてかつTextがNullの場合※[画面]→[プログラム]などの画面切替
                if (((BaseForm)this.ParentForm).IsTreeViewFocused() && txtLoggingTriggerDeviceName.Text.ToString() == "")
                {
                    return;
                }
            }

            // 変更画面遷移中
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }


            //Shiftキーが押されているかどうかを調べる
            short key2 = GetKeyState((int)Keys.ShiftKey);
            // For Shift+Tab the name is validated and then probed with GetDeviceEnd, as in
            // CheckRequired. Either failure cancels the move. The method continues to the next
            // block without returning.
            if ((key2 & 0x8000) != 0)
            {
                //Tabキーが押されているかどうかを調べる
                key2 = GetKeyState((int)Keys.Tab);

                //Tabキーも押されているとき
                if((key2 & 0x8000) == 0x8000)
                {
                    if (sender == txtLoggingTriggerDeviceName)
                    {
                        if (!txtLoggingTriggerDeviceName.TextBoxValidating(
                                                string.Empty,
                                                GuiIconIdType.Error,
                                                string.Empty,
                                                GuiIconIdType.Error,
                                                Resources.TriggerDeviceNameError,
                                                GuiIconIdType.Error))
                        {
                            e.Cancel = true;
                            _bleavePage = false;
                        }
                        else
                        {
                            // After a valid name the text is upper-cased and probed as Bit or
                            // Unsigned_16Bits. A null end shows TriggerDeviceNameError and
                            // cancels.
                            txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                            DeviceType retDevType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);
                            DataType targetDataType = DataType.Unsigned_16Bits;

                            if (retDevType == DeviceType.Bit)
                            {
                                targetDataType = DataType.Bit;
                            }
                            string retEndNumber;
                            retEndNumber = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, targetDataType, 1);

                            if (retEndNumber == null)
                            {
                                MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                _bleavePage = false;
                            }
                        }
                    }
                }

            }



            // Any destination other than the three sibling controls runs the same validation and
            // probe, and returns on the first failure.
            if (this.ActiveControl != rdoLoggingTriggerProcess &&
                this.ActiveControl != rdoLoggingTriggerOperation &&
                this.ActiveControl != chkLoggingTriggerDeviceChanging )
            {
                if (sender == txtLoggingTriggerDeviceName)
                {
                    if (!txtLoggingTriggerDeviceName.TextBoxValidating(
                                            string.Empty,
                                            GuiIconIdType.Error,
                                            string.Empty,
                                            GuiIconIdType.Error,
                                            Resources.TriggerDeviceNameError,
                                            GuiIconIdType.Error))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }

                    txtLoggingTriggerDeviceName.StringValue = txtLoggingTriggerDeviceName.StringValue.ToUpper();
                    DeviceType retDevType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.StringValue);
                    DataType targetDataType = DataType.Unsigned_16Bits;

                    if (retDevType == DeviceType.Bit)
                    {
                        targetDataType = DataType.Bit;
                    }
                    string retEndNumber;
                    retEndNumber = DataManager.GetDeviceEnd(txtLoggingTriggerDeviceName.StringValue, targetDataType, 1);

                    if (retEndNumber == null)
                    {
                        MessageBox.Show(Resources.TriggerDeviceNameError, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// デバイス名の存在チェック
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>存在チェック結果</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // Null or empty names are invalid. Otherwise the result is the negation of IsError
            // from the existence check.
            bool bRet = false;

            if (!String.IsNullOrEmpty(deviceName))
            {
                //trueでエラー
                bRet = !DataManager.CheckDevice(deviceName, DeviceCheckMode.ExistCheck).IsError;
            }

            return bRet;
        }

        /// <summary>
        /// ステップNo時の範囲判定
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">イベント引数</param>
        void txtLoggingTriggerStepNoValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The skip rules match the other handlers, but there is no Shift+Tab special case for
            // this box.
            _bleavePage = true;

            /* [メニュー]のスキップボタンにFocus押下時 */
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerStepNoValue))
                {
                    return;
                }
            }


            // 変更画面遷移中
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

                // Moving to any control other than the process radio, the operation radio or the
                // step checkbox validates the number. The error message is formatted with 1228799,
                // the Max the designer gives this box.
                if (this.ActiveControl != rdoLoggingTriggerProcess &&
                    this.ActiveControl != rdoLoggingTriggerOperation &&
                    this.ActiveControl != chkLoggingTriggerStepNo )
                {


                    if (sender == txtLoggingTriggerStepNoValue &&
                        !txtLoggingTriggerStepNoValue.TextBoxValidating(
                                                string.Empty,
                                                GuiIconIdType.Error,
                                                string.Empty,
                                                GuiIconIdType.Error,
                                                string.Format(Resources.IntervalStepNoError_CPUType,
                                                1228799.ToString()),
                                                GuiIconIdType.Error))
                    {
                        e.Cancel = true;
                        _bleavePage = false;
                        return;
                    }
                }
            
        }

        /// <summary>
        /// デバイス値のフォーカス移動時処理
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロール</param>
        /// <param name="e">イベント引数</param>
        void txtLoggingTriggerDeviceConditionValue_Validating(object sender, CancelEventArgs e)
        {
            // Two outcomes depending on the destination. Moving to the expression combo quietly
            // normalises the value; other destinations validate it with messages.
            _bleavePage = true;

            /* [メニュー]のスキップボタンにFocus押下時 */
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLoggingTriggerDeviceConditionValue))
                {
                    return;
                }
            }

            // 変更画面遷移中
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // When focus goes to the expression combo, an invalid value becomes "0", and so does a
            // decimal value outside the type range. For example, "99999" with Unsigned_16Bits
            // becomes "0". Hex values are not range-checked here, and the move is never cancelled.
            if (this.ActiveControl == cmbLoggingTriggerDeviceCondition)
            {
                txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
                {
                    txtLoggingTriggerDeviceConditionValue.Text = "0";
                }
                else if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                {
                    long value = 0;
                    // A failed parse leaves value at 0, which is in range, so the text is kept
                    // unchanged.
                    Int64.TryParse(txtLoggingTriggerDeviceConditionValue.Text, out value);
                    if (CheckValue(value, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                    {
                        txtLoggingTriggerDeviceConditionValue.Text = "0";
                    }
                }
                return;
            }

            // 判定式有効後のFocus移動時
            if (this.ActiveControl != rdoLoggingTriggerProcess &&
                this.ActiveControl != rdoLoggingTriggerOperation &&
                this.ActiveControl != chkLoggingTriggerDeviceChanging )
            {
                // The value is upper-cased and validated. On success CheckDeviceCondition checks
                // the range; on failure the move is cancelled and the box rolled back after the
                // backups have been restored.
                if (sender == txtLoggingTriggerDeviceConditionValue)
                {
                    txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();
                    _bleavePage = txtLoggingTriggerDeviceConditionValue.TextBoxValidating(
                                                        string.Empty, 
                                                        GuiIconIdType.Error,
                                                        string.Empty,
                                                        GuiIconIdType.Error,
                                                        string.Empty, 
                                                        GuiIconIdType.Error);
                    if (_bleavePage)
                    {
                        _bleavePage = CheckDeviceCondition();
                        if (!_bleavePage)
                        {
                            e.Cancel = true;
                            txtLoggingTriggerDeviceConditionValue.RollbackText();
                            return;
                        }
                    }
                    else
                    {
                        // A failed text validation cancels the move, and _bleavePage stays false.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Silent variant of the required check, which reports validity without messages or focus
        /// changes.
        /// </summary>
        public override bool CheckPageRequired()
        {
            return CheckRequired(false);
        }

        /// <summary>
        /// Prog生データからForm表記へ変換する
        /// </summary>
        private void ConvDeviceStart()
        {
            // Each guard returns without a change if a level of the setting chain is missing.
            DataManager mngr = DataManager.GetInstance();


            //空でないことをチェック
            if (mngr == null)
            {
                return;
            }

            //空でないことをチェック
            if (mngr.SettingData == null)
            {
                return;
            }

            //空でないことをチェック
            if (mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }

            //空でないことをチェック
            if (mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null)
            {
                return;
            }

            // Replaces the stored device name with DataManager.GetDeviceText's conversion of it.
            // The stored record is therefore changed on each EnterPage, before the controls are
            // loaded from it.
            mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName = DataManager.GetDeviceText(mngr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerData.StrDeviceName);
        }

        private void RedrawDetailDeviceDataType()
        {
            // Returns when the selection equals the stored word data type. Bit and Other are never
            // stored, so reselecting them passes this test each time.
            if (DetailWordDataTypeBackup == cmbDetailDeviceDataType.IntValue)
            {
                return;
            }

            if (cmbDetailDeviceDataType.IntValue != (int)DataType.Bit && cmbDetailDeviceDataType.IntValue != (int)DataType.Other)
            {
                DetailWordDataTypeBackup = cmbDetailDeviceDataType.IntValue;
            }

            //デバイス値の表記変更 2018/12/13
            DeviceType devType = DataManager.GetDeviceType(txtLoggingTriggerDeviceName.Text);
            // Only word devices with one of the seven word expressions re-check their value under
            // the new type. Example: decimal "40000" with the type switched from Unsigned_16Bits
            // to _16Bits fails the range check, shows the message, and the text is then set to
            // "0".
            if (devType == DeviceType.Word ||
                devType == DeviceType.Oneword)
            {
                ConditionalExpression2 conf = (ConditionalExpression2)(sbyte)cmbLoggingTriggerDeviceCondition.IntValue;
                switch (conf)
                {
                    case ConditionalExpression2.Equal:              //判定式が「＝」のとき
                    case ConditionalExpression2.Changing:           //判定式が「変化」のとき
                    case ConditionalExpression2.NotEqual:           //判定式が「≠」のとき
                    case ConditionalExpression2.GreaterThanOrEqual: //判定式が「≧」のとき
                    case ConditionalExpression2.GreaterThan:        //判定式が「＞」のとき
                    case ConditionalExpression2.LessThanOrEqual:    //判定式が「≦」のとき
                    case ConditionalExpression2.LessThan:           //判定式が「＜」のとき
                        if (!CheckDeviceCondition())
                        {
                            txtLoggingTriggerDeviceConditionValue.Text = "0";
                        }
                        // MaxLength follows the new type. For example, a switch to _32Bits in Hex
                        // raises the limit from 4 to 8.
                        txtLoggingTriggerDeviceConditionValue.MaxLength = GetLength((PointType)(sbyte)cmbLoggingTriggerDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion オーバーライド関数

        #region プライベート関数
        /// <summary>
        /// デバイス値の最大文字数の取得
        /// </summary>
        /// <param name="pointType">値の進数</param>
        /// <param name="dataType">値のデータ型</param>
        /// <returns>最大文字数</returns>
        private int GetLength(PointType pointType, DataType dataType)
        {
            // 16-bit types and the default case allow 4 hex or 6 decimal characters; 32-bit types
            // allow 8 hex or 11 decimal characters. The decimal limits leave room for a sign:
            // "-32768" has 6 characters and "-2147483648" has 11.
            int maxLength;

            switch (dataType)
            {
                case DataType._16Bits:
                case DataType.Unsigned_16Bits:
                default:
                    maxLength = pointType == PointType.Hex ? (int)4 : (int)6;
                    break;
                case DataType._32Bits:
                case DataType.Unsigned_32Bits:
                    maxLength = pointType == PointType.Hex ? (int)8 : (int)11;
                    break;
            }

            return maxLength;
        }
        /// <summary>
        /// 値の上限下限の判断
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">値のデータ型</param>
        /// <returns>true：範囲外 false：範囲内</returns>
        private bool CheckValue(long value, DataType dataType)
        {
            // Returns true when the value is out of range. The default case, which covers Bit,
            // Other and any other type, uses the signed 16-bit bounds. Example: 65535 is out of
            // range for _16Bits and in range for Unsigned_16Bits.
            bool bRet;

            switch(dataType)
            {
                case DataType._16Bits:
                default:
                    bRet = value < -32768 || 32767 < value;
                    break;
                case DataType._32Bits:
                    bRet = value < -2147483648 || 2147483647 < value;
                    break;
                case DataType.Unsigned_16Bits:
                    bRet = value < 0 || 65535 < value;
                    break; 
                case DataType.Unsigned_32Bits:
                    bRet = value < 0 || 4294967295 < value;
                    break; 
            }
            return bRet;
        }

        /// <summary>
        /// ErrorMessageの取得
        /// </summary>
        /// <param name="pointType">値の進数</param>
        /// <param name="dataType">値のデータ型</param>
        /// <returns></returns>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            // Hex messages state unsigned ranges even for signed types, matching the hex
            // conversion that reads raw bit patterns. Decimal messages state each type's own
            // bounds, and the default case uses the signed 16-bit bounds.
            string errMessage;
            if (pointType == PointType.Hex)
            {
                switch (dataType)
                {
                    case DataType._16Bits:
                    case DataType.Unsigned_16Bits:
                    default:
                        errMessage = string.Format(Resources.DeviceValueErrorHexFormat, (ushort)0, (ushort)65535);
                        break;
                    case DataType._32Bits:
                    case DataType.Unsigned_32Bits:
                        errMessage = string.Format(Resources.DeviceValueErrorHexFormat, (uint)0, (uint)4294967295);
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType._16Bits:
                    default:
                        errMessage = string.Format(Resources.DeviceValueErrorDecFormat, (short)(-32768), (short)32767);
                        break;
                    case DataType._32Bits:
                        errMessage = string.Format(Resources.DeviceValueErrorDecFormat, int.MinValue, int.MaxValue);
                        break;
                    case DataType.Unsigned_16Bits:
                        errMessage = string.Format(Resources.DeviceValueErrorDecFormat, (ushort)0, (ushort)65535);
                        break;
                    case DataType.Unsigned_32Bits:
                        errMessage = string.Format(Resources.DeviceValueErrorDecFormat, (uint)0, (uint)4294967295);
                        break;
                }
            }
            return errMessage;
        }

        /// <summary>
        /// 16進数の文字を数値に変換
        /// </summary>
        /// <param name="text">16進数の文字</param>
        /// <param name="dataType">値のデータ型</param>
        /// <returns>数値に変換した値</returns>
        private long GetHexValue(string text, DataType dataType)
        {
            // Convert.ToInt16 and Convert.ToInt32 with base 16 read the text as a two's-complement
            // bit pattern, so "FFFF" gives -1 and "8000" gives -32768 under _16Bits, while
            // ToUInt16 gives 65535 for "FFFF". Too many digits throw OverflowException and invalid
            // characters throw FormatException; callers catch both.
            long value; 
            switch (dataType)
            {
                case DataType._16Bits:
                default:
                    value = Convert.ToInt16(text, 16);
                    break;
                case DataType._32Bits:
                    value = Convert.ToInt32(text, 16);
                    break;
                case DataType.Unsigned_16Bits:
                    value = Convert.ToUInt16(text, 16);
                    break;
                case DataType.Unsigned_32Bits:
                    value = Convert.ToUInt32(text, 16);
                    break;
            }

            return value;

        }

        private string GetHexText(long value, DataType dataType)
        {
            // The value is cast to the type's width and formatted with "X", so a negative signed
            // value shows its bit pattern: -1 gives "FFFF" for _16Bits and "FFFFFFFF" for _32Bits.
            // No leading zeros are added (10 gives "A"), and the default case formats like
            // _16Bits.
            string retValue;

            switch (dataType)
            {
                case DataType._16Bits:
                    retValue = string.Format("{0:X}", (Int16)value);
                    break;
                case DataType._32Bits:
                    retValue = string.Format("{0:X}", (Int32)value);
                    break;
                case DataType.Unsigned_16Bits:
                    retValue = string.Format("{0:X}", (UInt16)value);
                    break;
                case DataType.Unsigned_32Bits:
                    retValue = string.Format("{0:X}", (UInt32)value);
                    break;
                default:
                    retValue = string.Format("{0:X}", (Int16)value);
                    break;
            }

            return retValue;
        }

        #endregion プライベート関数
    }
}
