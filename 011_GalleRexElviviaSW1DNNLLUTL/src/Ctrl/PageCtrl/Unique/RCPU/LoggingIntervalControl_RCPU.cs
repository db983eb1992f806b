/*
 * Runs one page of a logging-settings editor, where the user chooses how logging samples are
 * taken: always, at a fixed time interval, at an interrupt pointer with an interval multiple, or
 * under detailed conditions on a device value and/or a program step. EnterPage loads the entry at
 * the setting control's SettingIndex from the shared DataManager into the controls, and
 * RedrawControls enables the groups that belong to the selected radio button. While the user
 * edits, the Validating handlers and the Check methods test each field, show error messages and
 * put back the last accepted value kept in the backup fields. LeavePage runs CheckRequired, copies
 * every control back into the same entry and calls Commit; that Commit pairs with the StartChange
 * called in EnterPage.
 */
using System.Reflection;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// ロギングインターバル設定ページのコントロール（RCPU用）
    /// </summary>
    public partial class LoggingIntervalControl_RCPU : PageControl
    {
        /// <summary>
        /// GetKeyState from User32 returns the state of a virtual key, and its high bit (0x8000) is
        /// set while that key is held down. The handlers below pass 0x10 (Shift), 0x9 (Tab) and
        /// 0x11 (Control). They use it to find out whether focus is moving backwards with
        /// Shift+Tab, and whether a Control shortcut is being typed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        #region 定数定義

        /// <summary>
        /// Class code given to every CtrlError this control creates, always with detail code 0x0.
        /// All the range and format messages raised by the check methods therefore carry one shared
        /// identifier.
        /// </summary>
        const ushort CLASS_CODE = 0x508;

        #endregion


        #region 内部クラス

        /// <summary>
        /// Keys of the unit combo cmbLoggingIntervalTypeTime. They are map keys, not scale factors:
        /// SetSettingDataToDataManager converts them to LoggingIntervalType, and the range checks
        /// compare against MilliSecond. Any value other than MilliSecond is handled as seconds.
        /// </summary>
        private enum TimeUnitType : sbyte
        {
            Second = 1,
            MilliSecond = 2,
        }

        #endregion


        #region 変数定義

        /// <summary>
        /// デバイス名の判定（入力値ではない）
        /// </summary>
        private bool isValidDeviceName;

        /// <summary>
        /// ロギングインターバル設定-タイム指定-時間入力値バックアップ
        /// </summary>
        private int IntervalTimeValueBackup;

        /// <summary>
        /// ロギングインターバル設定-タイム指定-時間区切りコンボボックスバックアップ
        /// </summary>
        private int IntervalTimeTypeBackup;

        /// <summary>
        /// ロギングインターバル設定-インタリプト指定-間隔
        /// </summary>
        private int IInterruptBackup = 50;

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-基数バックアップ
        /// </summary>
        private int DeviceRadixBackup;

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-発生条件バックアップ
        /// </summary>
        private string DeviceConditionBackup = "";

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-デバイス名
        /// </summary>
        private string DeviceNameBackup = "";

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-比較条件-ビット
        /// </summary>
        private int DetailBitDeviceConditionBackup;

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-比較条件-ワード/ダブルワード
        /// </summary>
        private int DetailWordDeviceConditionBackup;

        /// <summary>
        /// ロギングインターバル設定-詳細-デバイス-データ型
        /// </summary>
        private int DetailWordDataTypeBackup;

        /// <summary>
        /// ロギングインターバル設定-詳細-ステップNO-ステップNOバックアップ
        /// </summary>
        private string StepNoValueBackup = "";

        // CQ-00062274-WT DD.CPU対応
        private string devBk = string.Empty;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingIntervalControl_RCPU()
        {
            // InitializeComponent must run first because it creates every control the following
            // lines configure. The ItemName assignments then replace the values set in the
            // designer with resource strings.
            InitializeComponent();
            this.txtLoggingIntervalTypeTime.ItemName = Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName;
            this.txtDetailDeviceName.ItemName = Resources.LoggingIntervalControlTxtDetailDeviceName;
            this.txtDetailDeviceCondition.ItemName = Resources.LoggingIntervalControlTxtDetailDeviceCondition;
            this.txtDetailStepProgramName.ItemName = Resources.LoggingIntervalControlTxtDetailStepProgramName;
            this.txtDetailStepNoValue.ItemName = Resources.LoggingIntervalControlTxtDetailStepNoValue;

            // Limits device name input to 32 characters. The data-type list and the condition list
            // are later built from this text, so longer names cannot reach those lookups through
            // typing.
            this.txtDetailDeviceName.MaxLength = 32;

            // The bound 1228799 appears in several places: the designer's Max for this box, this
            // message, txtDetailStepNoValue_Validating and CheckStepNo. Changing the allowed step
            // range means changing all of them together.
            this.txtDetailStepNoValue.StrNumberCheckErrMsg = string.Format(Resources.IntervalStepNoError_CPUType, 1228799.ToString());

            this.txtInterruptPointerInterval.ItemName = Resources.LoggingIntervalInterruptPointerIntervalItemName;
        }

        #region PageControl用メソッド

        /// <summary>
        /// 画面初期化メソッド
        /// </summary>
        public override void EnterPage()
        {
            // The base page runs its own entry work first. StartChange on the shared DataManager
            // is paired with the Commit that LeavePage calls once the page's values have passed
            // CheckRequired and been written back.
            base.EnterPage();
            DataManager manager = DataManager.GetInstance();
            manager.StartChange();

            // CQ-00062265-WT D3.CPU対応
            this.ConvDeviceStart();

            // The order matters. ConvDeviceStart has already rewritten the stored device text.
            // SetSettingDataToScreen then fills the controls, and RedrawControls(null) sets
            // enabled states and also runs RedrawDetailDeviceDataType, which only happens when
            // sender is null. _isChanged is cleared only after this, so change handlers raised
            // while the controls were filled do not mark a freshly opened page as edited.
            this.SetSettingDataToScreen();
            this.RedrawControls(null);
            this._isChanged = false;
            this.Refresh();        // レイアウトを再描画

            // If focus has landed on the interrupt radio and interrupt mode is selected, the
            // interval text is reloaded from IInterruptMultiple in the stored data. What the user
            // sees then matches the saved multiple and not any value the redraw left in the box.
            if (this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt)
            {
                if (this.rdoLoggingIntervalTypeInterrupt.BoolValue)
                {
                    this.txtInterruptPointerInterval.Text = manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.IInterruptMultiple.ToString();
                }
            }

            // In detail mode with device collection on and a stored device, the device name is
            // checked again on entry. If the check fails, the saved text is put back and EnterPage
            // returns at once. The program-name check that follows is then skipped for this visit.
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting)
            {
                if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
                {
                    if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != "")
                    {

                        this.txtDetailDeviceName.Text = manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice.ToString();
                        // The copy is taken before TextBoxValidating and written back when the
                        // check fails. This keeps the stored device name in the box so the user
                        // can correct it.
                        string backupDetailDeviceName = this.txtDetailDeviceName.Text;
                        if (!this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, Resources.IntervalDeviceNameError, GuiIconIdType.Critical))
                        {
                            this.txtDetailDeviceName.Text = backupDetailDeviceName;
                            return;
                        }
                    }
                }
                // The program-name check passes its error message in the second message slot of
                // TextBoxValidating, while the device-name checks use the third slot. After a
                // failure, focus goes to the program-name box so the page opens on the field that
                // needs attention.
                if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionStep)
                {
                    string backupDetailStepProgramName = this.txtDetailStepProgramName.Text;
                    if (!this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Critical, Resources.IntervalProgramNameError_RCPU, GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                    {
                        this.txtDetailStepProgramName.Text = backupDetailStepProgramName;
                        this.txtDetailStepProgramName.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 前ページへのフォーカス移動メソッド
        /// </summary>
        public override void MoveFocus()
        {
            // Puts focus on a control whose stored data fails
            // DataManager.CheckIntervalSettingInfoForProject. In interrupt mode that is the
            // interrupt radio; in detail mode with a non-empty collected device it is the device
            // name box. If both branches apply, the later Focus call decides where focus ends up.
            DataManager manager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BInterrupt)
            {
                if (!DataManager.CheckIntervalSettingInfoForProject(manager.SettingData.LoggingSettingDataArray[index]))
                {
                    this.rdoLoggingIntervalTypeInterrupt.Focus();
                }
            }
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting)
            {
                if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice)
                {
                    if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice != "")
                    {
                        if (!DataManager.CheckIntervalSettingInfoForProject(manager.SettingData.LoggingSettingDataArray[index]))
                        {
                            this.txtDetailDeviceName.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 次ページへのフォーカス移動前処理メソッド
        /// </summary>
        /// <param name="isCanceled">キャンセルフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base page already cancels leaving, nothing is checked or saved. If
            // CheckRequired fails, isCanceled is set and the DataManager entry is left untouched.
            // Only a page that passes every check is written back and committed, so a cancelled
            // leave never stores half-checked values.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // 復帰処理
            if (!this.CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // 確定処理
            this.SetSettingDataToDataManager();

            DataManager manager = DataManager.GetInstance();

            manager.Commit();
        }

        /// <summary>
        /// 復帰時のエラーチェック処理
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // Checks only the mode whose radio is selected, tested in the order time, interrupt,
            // detail. "Always" needs no input and falls through to true. Disabled fields are
            // skipped. Each failure rolls back or restores the text, focuses the field and returns
            // false, so the first failing field ends the run and later fields are not examined.
            if (this.rdoLoggingIntervalTypeTime.BoolValue)
            {
                if (this.txtLoggingIntervalTypeTime.Enabled)
                {
                    // 必須チェック
                    if (!this.txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                    {
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }
                    // TextBoxValidating applies the box's own rules. CheckLoggingIntervalTime then
                    // applies the range for the chosen unit, 1–32767 for milliseconds and 1–86400
                    // for seconds; for example, 40000 passes as seconds but fails as milliseconds.
                    // It shows its own message and puts back the last accepted value before
                    // RollbackText runs.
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
                if (this.txtInterruptPointerInterval.Enabled)
                {
                    // 必須チェック
                    if (!this.txtInterruptPointerInterval.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                    {
                        this.txtInterruptPointerInterval.RollbackText();
                        this.txtInterruptPointerInterval.Focus();
                        return false;
                    }
                    // CheckMultiCPUIntervalTime accepts 1–50 and on failure puts back
                    // IInterruptBackup. For example, 60 fails here even though the designer sets
                    // the box's Max to 99.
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
                // デバイス
                if (this.chkDetailDevice.Enabled && this.chkDetailDevice.BoolValue)
                {

                    // The device name goes through three checks. First, TextBoxValidating with the
                    // device-name message. Second, the upper-cased name must give a non-null
                    // DataManager.GetDeviceEnd for one point, read as Bit for bit devices and as
                    // Word for any other device. Third, it must give a non-null end for the data
                    // type chosen in the combo. Each failure focuses the box and returns false;
                    // only the first check restores the earlier text.
                    if (this.txtDetailDeviceName.Enabled)
                    {
                        // デバイス名チェック
                        string backupDetailDeviceName = this.txtDetailDeviceName.Text;
                        if (!this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, Resources.IntervalDeviceNameError, GuiIconIdType.Critical))
                        {
                            this.txtDetailDeviceName.Text = backupDetailDeviceName;
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }

                        //信頼性対応：デバイス記号と、デバイス番号の組合せが不正なものは不正とする
                        this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();	//デバイス
						DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
						DataType compareType = DataType.Word;
						if (deviceType == DeviceType.Bit)
						{
							compareType = DataType.Bit;
						}
						// A null end from GetDeviceEnd means the device symbol and number do not
						// form a usable device. The name is upper-cased before this call, so
						// lower-case input is judged the same as upper-case input.
						string checkEnd = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, compareType, 1);
						if (checkEnd == null)
						{
							MessageBox.Show(
								Resources.IntervalDeviceNameError,										//メッセージ
								Resources.MessageBoxCaption,											//キャプション
								MessageBoxButtons.OK,													//オプション
								MessageBoxIcon.Asterisk													//アイコン
							);
							this.txtDetailDeviceName.Focus();
							return false;
						}
						//データ型組み合わせ不正
						DataType detailDataType = (DataType)(sbyte)cmbDetailDeviceDataType.IntValue;
						// The same lookup is repeated with the combo's data type, cast through
						// sbyte. A device that is valid on its own can still fail here when the
						// selected data type does not fit it, and that case gets the separate
						// data-type message.
						checkEnd = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, detailDataType, 1);
						if (checkEnd == null)
						{
							MessageBox.Show(
								Resources.IntervalDeviceNameDeviceTypeError,							//メッセージ
								Resources.MessageBoxCaption,											//キャプション
								MessageBoxButtons.OK,													//オプション
								MessageBoxIcon.Asterisk													//アイコン
							);
							this.txtDetailDeviceName.Focus();
							return false;
						}



                    }

                    // The comparison value is checked only when its box is enabled.
                    // RedrawControlDetailDevice disables the box for bit devices and for the
                    // Changing condition, so in those cases no value is required.
                    if (this.txtDetailDeviceCondition.Enabled)
                    {
                        // デバイスの値チェック
                        if (!this.txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                        {
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }

                        // 度数コンボの変更あり
                        if (!this.CheckDeviceCondition())
                        {
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }
                    }
                }

                //head	GM3データロガー - 開発環境整備 - png形式製図対応
                // プログラム
                if (this.chkDetailStepNo.Enabled && this.chkDetailStepNo.BoolValue)
                {

                    // When the program-name check fails, only focus is moved here; the text is
                    // neither rolled back nor restored, so the rejected name stays visible for
                    // editing. The step number below, by contrast, is rolled back on failure.
                    if (this.txtDetailStepProgramName.Enabled)
                    {
                        // プログラム名チェック
                        string backupDetailStepProgramName = this.txtDetailStepProgramName.Text;
                        if (!this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Critical, Resources.IntervalProgramNameError_RCPU, GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                        {
                            this.txtDetailStepProgramName.Focus();
                            return false;
                        }
                    }

                    if (this.txtDetailStepNoValue.Enabled)
                    {
                        // プログラムのステップNOチェック
                        string backupDetailStepNoProgramName = this.txtDetailStepNoValue.Text;
                        if (!this.txtDetailStepNoValue.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical))
                        {
                            this.txtDetailStepNoValue.RollbackText();
                            this.txtDetailStepNoValue.Focus();
                            return false;
                        }
                    }
                }
                //end		GM3データロガー - 開発環境整備 - png形式製図対応

                // チェック前条件
                if (this.chkDetailDevice.Enabled && this.chkDetailStepNo.Enabled &&
                    !this.chkDetailDevice.BoolValue && !this.chkDetailStepNo.BoolValue)
                {
                    // This check runs after the field checks. In detail mode at least one of
                    // device collection or step collection must be ticked. With both checkboxes
                    // enabled and neither ticked, the user gets a message and leaving is refused.
                    MessageBox.Show(Resources.LoggingIntervalControlErrMsg1,   // メッセージ
                        Resources.MessageBoxCaption,						// キャプション
                        MessageBoxButtons.OK,								// オプション
                        MessageBoxIcon.Asterisk);							// アイコン
                    return false;
                }

            }

            // Reached when the selected mode's checks all pass, when "always" is selected, or when
            // the relevant fields are disabled.
            return true;
        }
        #endregion

        #region コントロール変更時の画面描画処理
        /// <summary>
        /// コントロールの状態変更による再描画処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        private void RedrawControls(object sender)
        {
            // All four group helpers run on every call, each told whether its own radio is
            // checked. Switching modes therefore disables the old group and enables the new one in
            // one pass. Because both the radio losing its check and the one gaining it raise
            // CheckedChanged, one switch runs this method twice.
            this.RedrawControlAlways(this.rdoLoggingIntervalTypeAlways.Checked);
            this.RedrawControlTime(this.rdoLoggingIntervalTypeTime.Checked);
            this.RedrawControlInterrupt(this.rdoLoggingIntervalTypeInterrupt.Checked);
            this.RedrawControlDetail(this.rdoLoggingIntervalTypeDetail.Checked);

            // RedrawDetailDeviceDataType re-checks the comparison value and its length limit. It
            // is run only on page entry (sender null) or when the data-type combo itself changed,
            // not on every keystroke routed through DataChanged.
            if (sender == null||sender==this.cmbDetailDeviceDataType)
            {
                this.RedrawDetailDeviceDataType();
            }
        }

        /// <summary>
        /// 常時ラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdoLoggingIntervalTypeAlways_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the page for the new selection and marks it edited. Focus moves to the radio
            // inside RedrawControlAlways.
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// タイム指定ラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdoLoggingIntervalTypeTime_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);
            // CheckedChanged also fires on the radio that loses its check, so focus is moved only
            // when this radio has become the selected one.
            if (this.rdoLoggingIntervalTypeTime.Checked)
            {
                this.rdoLoggingIntervalTypeTime.Focus();
            }
            this._isChanged = true;
        }

        /// <summary>
        /// 詳細指定ラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdoLoggingIntervalTypeDetail_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// 多重CPU間通信専用命令ラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdoLoggingIntervalTypeInterrupt_CheckedChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);
            this._isChanged = true;
        }
        /// <summary>
        /// 常時選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlAlways(bool isEnabled)
        {
            // The "always" mode has no input controls of its own; selecting it only moves focus
            // onto its radio.
            if (isEnabled)
            {
                this.rdoLoggingIntervalTypeAlways.Focus();
            }
        }

        /// <summary>
        /// タイム指定選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlTime(bool isEnabled)
        {
            // Before the time controls are disabled, a value outside the current unit's range is
            // replaced by 1, using the same limits as CheckLoggingIntervalTime. For example, 40000
            // with milliseconds becomes 1, while 40000 with seconds is kept.
            // SetSettingDataToDataManager saves these fields even when time mode is not selected,
            // so this keeps the saved value in range.
            if (!isEnabled)
            {
                int time = this.txtLoggingIntervalTypeTime.IntValue;
                if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    // コンボボックスが「ミリ秒」
                    if (time < 1 || time > 32767)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                else
                {
                    // コンボボックスが「秒」
                    if (time < 1 || time > 86400)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
            }
            // The end-timing checkbox belongs to time mode and is enabled and disabled with the
            // time box and the unit combo.
            this.txtLoggingIntervalTypeTime.Enabled = isEnabled;
            this.cmbLoggingIntervalTypeTime.Enabled = isEnabled;
            this.chkLoggingIntervalTypeTimeEnd.Enabled = isEnabled;
        }

        /// <summary>
        /// 専用命令選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlInterrupt(bool isEnabled)
        {
            // When interrupt mode is not selected, an interval outside 1–50 is replaced by 1; for
            // example, 0 or 70 becomes 1 and 30 stays. The value is still saved by
            // SetSettingDataToDataManager, so it is kept within the range
            // CheckMultiCPUIntervalTime accepts.
            if (!isEnabled)
            {
                int interval = this.txtInterruptPointerInterval.IntValue;
                if (interval < 1 || interval > 50)
                {
                    this.txtInterruptPointerInterval.IntValue = 1;
                }
            }
            // The pointer label is switched together with the combo and the interval box, so the
            // whole interrupt row greys out as one unit.
            this.lblInterruptPointer.Enabled = isEnabled;
            this.cmbInterruptPointer.Enabled = isEnabled;
            this.txtInterruptPointerInterval.Enabled = isEnabled;
        }

        /// <summary>
        /// 詳細選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlDetail(bool isEnabled)
        {
            // The two detail checkboxes are usable only in detail mode. Inside detail mode each
            // sub-group follows its own tick; outside it both sub-groups receive false. For
            // example, with detail selected, device ticked and step unticked, the device group is
            // enabled and the step group is disabled.
            this.chkDetailDevice.Enabled = isEnabled;
            this.chkDetailStepNo.Enabled = isEnabled;

            // デバイス
            bool isEnabledDev = isEnabled;
            if (this.chkDetailDevice.Enabled)
            {
                // Read only while the checkbox is enabled, meaning detail mode is selected;
                // otherwise the mode flag is used, and it is false.
                isEnabledDev = this.chkDetailDevice.BoolValue;
            }

            this.RedrawControlDetailDevice(isEnabledDev);

            // ステップ
            bool isEnabledStep = isEnabled;
            if (this.chkDetailStepNo.Enabled)
            {
                isEnabledStep = this.chkDetailStepNo.BoolValue;
            }

            this.RedrawControlDetailStepNo(isEnabledStep);
        }

        /// <summary>
        /// デバイス選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlDetailDevice(bool isEnabled)
        {
            // When the device group is being disabled, the comparison value is tidied first. It is
            // upper-cased and, if the box accepts it, parsed in the current radix; text that
            // cannot be parsed or is outside the data type's range becomes "0", and an empty box
            // becomes "0". For example, decimal "70000" with ShortInteger becomes "0", while hex
            // "FFFF" with ShortInteger parses to -1 and is kept.
            if (!isEnabled)
            {
                // デバイスの値
                if (this.txtDetailDeviceCondition.StringValue != "")
                {
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                    long retValue = 0;
                    // The overload without arguments returns a code, and only 0 counts as passing.
                    // When the box rejects its text, the text is left as it is rather than set to
                    // "0".
                    uint validayRet = (uint)this.txtDetailDeviceCondition.TextBoxValidating();
                    if (validayRet == 0)
                    {
                        if (cmbDetailDeviceRadix.IntValue == (int)PointType.Dec)
                        {
                            // A failed TryParse leaves retValue at 0, which passes CheckValue, so
                            // the "0" written here is not overwritten.
                            if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out retValue))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            if (CheckValue(retValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                            {
                                //範囲外
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                        else if (cmbDetailDeviceRadix.IntValue == (int)PointType.Hex)
                        {
                            // Convert.ToInt16/ToInt32/ToUInt16/ToUInt32 with base 16 throw on
                            // characters that are not hex digits and on values wider than the
                            // type. Both cases end in the catch and give "0".
                            try
                            {
                                retValue = GetHexValue(txtDetailDeviceCondition.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                                if (CheckValue(retValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                                {
                                    //範囲外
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
                    // 値なしの場合は「0」固定。
                    this.txtDetailDeviceCondition.StringValue = "0";
                }

                // An invalid device name is cleared and the flag is lowered, so the type and
                // condition combos below are disabled. A valid name is only upper-cased here; the
                // flag is raised only by SetSettingDataToScreen and txtDetailDeviceName_Validated.
                if (!IsValidDeviceName(this.txtDetailDeviceName.StringValue))
                {
                    // 不正な場合は値をクリア
                    this.txtDetailDeviceName.StringValue = "";
                    this.isValidDeviceName = false;
                }
                else
                {
                    this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                }
            }
            // デバイス
            this.txtDetailDeviceName.Enabled = isEnabled;
            // Without a valid device name the data-type, condition, radix and value controls stay
            // disabled, whatever isEnabled says, because the lists they offer depend on the
            // device.
            if (isValidDeviceName)
            {
                this.cmbDetailDeviceDataType.Enabled = isEnabled;		//デバイスの型
                this.cmbDetailDeviceCondition.Enabled = isEnabled;		//発生条件
                                                                        // ビットとワードでデバイスで使用できる型が変わる為、再設定
                DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                //head	CQ-00062274-WT DD.CPU対応
                {
                    // The data-type list is rebuilt only when the device text differs from devBk,
                    // the device the list was last built for. Redraws that do not change the
                    // device therefore keep the user's selection. The 64-bit, double-float,
                    // date-time and combined-bit types are removed from the map, so they cannot be
                    // chosen on this page.
                    if (this.devBk != this.txtDetailDeviceName.StringValue)
                    {
                        this.devBk = this.txtDetailDeviceName.StringValue;
                        SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(this.txtDetailDeviceName.StringValue);
                        // 64ビットは除く
                        dataTypeMap.Remove((int)DataType.FLTDBL);
                        dataTypeMap.Remove((int)DataType.Integer64);
                        dataTypeMap.Remove((int)DataType.UInteger64);
                        dataTypeMap.Remove((int)DataType.DateTime);
                        dataTypeMap.Remove((int)DataType.BitsCombinedWordDevice);
                        this.cmbDetailDeviceDataType.DataMap = dataTypeMap;
                        // backupValue takes the remembered type before the backup is overwritten
                        // with the current selection (skipped when that selection is Bit or the
                        // combined-bit type). The older remembered type is then selected again if
                        // the new device offers it, else the first key of the map.
                        int backupValue = this.DetailWordDataTypeBackup;
                        if (this.cmbDetailDeviceDataType.IntValue != (int)DataType.Bit && this.cmbDetailDeviceDataType.IntValue != (int)DataType.BitsCombinedWordDevice)
                        {
                            this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
                        }
                        if (dataTypeMap.ContainsKey(backupValue))
                        {
                            this.cmbDetailDeviceDataType.IntValue = backupValue;
                        }
                        else
                        {
                            // If the new map is empty, the selection is left as the combo holds it
                            // after DataMap was assigned.
                            if (dataTypeMap.Keys.Count > 0)
                            {
                                this.cmbDetailDeviceDataType.IntValue = dataTypeMap.Keys[0];
                            }
                        }
                    }
                    //end	CQ-00062274-WT DD.CPU対応
                }

                // Only word and double-word devices use the radix and the comparison value. With
                // the Changing condition these two controls are disabled; before that, the value
                // is tidied in the same way as for a disabled group, so that a number valid for
                // the data type, or "0", is what gets saved.
                if (deviceType == DeviceType.Word || deviceType == DeviceType.DoubleWord)
                {
                    // 常時データを読み取るにチェックがない時は値をクリアしない
                    if (isEnabled && this.cmbDetailDeviceCondition.IntValue == (int)ConditionalExpression2.Changing)
                    {
                        // デバイスの値
                        if (this.txtDetailDeviceCondition.StringValue != "")
                        {
                            this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                            long retValue = 0;
                            uint validayRet = (uint)this.txtDetailDeviceCondition.TextBoxValidating();
                            if (validayRet == 0)
                            {
                                if (cmbDetailDeviceRadix.IntValue == (int)PointType.Dec)
                                {
                                    if (!long.TryParse(this.txtDetailDeviceCondition.StringValue, out retValue))
                                    {
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }

                                    if (CheckValue(retValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                                    {
                                        //範囲外
                                        this.txtDetailDeviceCondition.StringValue = "0";
                                    }

                                }
                                else if (cmbDetailDeviceRadix.IntValue == (int)PointType.Hex)
                                {
                                    try
                                    {
                                        retValue = GetHexValue(txtDetailDeviceCondition.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                                        if (CheckValue(retValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
                                        {
                                            //範囲外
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

                        this.cmbDetailDeviceRadix.Enabled = false;	//度数
                        this.txtDetailDeviceCondition.Enabled = false;	//デバイスの値
                    }
                    else
                    {
                        // For the other comparison conditions the radix and value controls follow
                        // isEnabled. While they are enabled, the length limit is refreshed,
                        // because the radix or data type may have changed since it was last set.
                        this.cmbDetailDeviceRadix.Enabled = isEnabled;	//度数
                        this.txtDetailDeviceCondition.Enabled = isEnabled;	//デバイスの値

                        if (isEnabled)
                        {
                            this.txtDetailDeviceCondition.MaxLength = this.GetLength((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                        }
                    }
                }
                else
                {
                    // Bit devices, and devices of any other kind, take no comparison value, so
                    // radix and value are disabled.
                    this.cmbDetailDeviceRadix.Enabled = false;	//度数
                    this.txtDetailDeviceCondition.Enabled = false;	//デバイスの値
                }
            }
            else
            {
                // Reached when the device name is not valid: every control that depends on the
                // device is disabled.
                this.cmbDetailDeviceDataType.Enabled = false;			//デバイスの型
                this.cmbDetailDeviceCondition.Enabled = false;			//発生条件
                this.cmbDetailDeviceRadix.Enabled = false;	//度数
                this.txtDetailDeviceCondition.Enabled = false;	//デバイスの値
            }
        }

        //head	GM3データロガー - 開発環境整備 - png形式製図対応
        /// <summary>
        /// プログラム選択時のプロジェクトの描画処理
        /// </summary>
        /// <param name="isEnabled">選択中か</param>
        private void RedrawControlDetailStepNo(bool isEnabled)
        {
            // When the step group is being disabled, only boxes that are still enabled are tidied,
            // which means only on the change from enabled to disabled. A program name the box
            // rejects, or one SettingFileBinOut.ChkReservWord returns false for, is cleared. A
            // rejected step number becomes "0".
            if (!isEnabled)
            {
                // プログラム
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

            // The start-condition combo follows the same flag as the program name and step number
            // boxes.
            this.txtDetailStepProgramName.Enabled = isEnabled;	//プログラム名
            this.txtDetailStepNoValue.Enabled = isEnabled;	//プログラムのステップNO
            this.cmbDetailStepStartCondition.Enabled = isEnabled;	//開始条件
        }
        //end		GM3データロガー - 開発環境整備 - png形式製図対応

        /// <summary>
        /// デバイスの種類チェック時の画面再描画処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void chkDetailDevice_CheckedChanged(object sender, EventArgs e)
        {
            // Only the device sub-group is redrawn, using the new tick. The mode radios and the
            // step group are not touched, which is enough because this checkbox can only change
            // while detail mode is selected.
            if (sender == this.chkDetailDevice)
            {
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);
                this._isChanged = true;
            }
        }

        /// <summary>
        /// ステップ指定時の画面再描画処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void chkDetailStepNo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.chkDetailStepNo)
            {
                this.RedrawControlDetailStepNo(this.chkDetailStepNo.BoolValue);
                this._isChanged = true;
            }
        }

        //head	GM3データロガー - 開発環境整備 - png形式製図対応
        /// <summary>
        /// プログラム名のチェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtDetailStepProgramName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage starts true and is set to false only by a failed check. It is shared by
            // all the Validating handlers of this page.
            this._bleavePage = true;

            // When focus is moving to a mode radio or to the step checkbox (the user is switching
            // away), validation is skipped. The exception is when Shift and Tab are both held:
            // then the empty branch lets execution continue to the Shift+Tab check below.
            if (this.ActiveControl == this.rdoLoggingIntervalTypeAlways ||
                this.ActiveControl == this.rdoLoggingIntervalTypeTime ||
                this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt ||
                this.ActiveControl == this.chkDetailStepNo)
            {
                short sh = GetKeyState(0x10);
                if ((sh & 0x8000) != 0)
                {
                    sh = GetKeyState(0x9);
                    if ((sh & 0x8000) != 0)
                    {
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
            // 無効ボタンをクリックしたとき
            else if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDetailStepProgramName))	// フォーカスが無効ボタンにある。
            {
                // No control in the page has focus and the setting control reports that its cancel
                // button holds focus for this box, so the check is skipped and cancelling is not
                // blocked by an invalid name.
                return;
            }

            // When the parent BaseForm reports IsChangeForm, validation is skipped as well.
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            // With Shift and Tab both down, the program name is checked with the program-name
            // message, and a failure cancels the focus change. The next block covers focus moving
            // to any control other than the switching ones, whatever keys are held.
            short sh1 = GetKeyState(0x10);
            if ((sh1 & 0x8000) != 0)
            {
                sh1 = GetKeyState(0x9);
                if ((sh1 & 0x8000) == 0x8000)
                {
                    if (sender == this.txtDetailStepProgramName)
                    {
                        this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Critical, Resources.IntervalProgramNameError_RCPU, GuiIconIdType.Critical, "", GuiIconIdType.Critical);
                        if (!this._bleavePage)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.chkDetailStepNo)
            {
                if (sender == this.txtDetailStepProgramName)
                {
                    this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Critical, Resources.IntervalProgramNameError_RCPU, GuiIconIdType.Critical, "", GuiIconIdType.Critical);
                    if (!this._bleavePage)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        //end		GM3データロガー - 開発環境整備 - png形式製図対応

        #endregion

        #region MDI入力支援

        /// <summary>
        /// MDI入力支援：MDI入力支援前処理
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Writes the values currently on screen into the DataManager entry before the
            // device-replace input support works on the stored data. MenuRedraw then reloads the
            // controls from the result.
            this.SetSettingDataToDataManager();
        }

        /// <summary>
        /// MDI入力支援：画面再描画
        /// </summary>
        public override void MenuRedraw()
        {
            // Reloads the controls only. It does not run RedrawControls and does not clear
            // _isChanged, unlike EnterPage.
            this.SetSettingDataToScreen();
        }

        #endregion

        #region データ変更系処理

        /// <summary>
        /// データマネージャの値を画面に設定する処理
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // Reads the entry at the setting control's SettingIndex; SetSettingDataToDataManager
            // writes back to the same index.
            DataManager manager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            LoggingIntervalData intervalData = manager.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // ロギングインターバル設定
            this.rdoLoggingIntervalTypeAlways.BoolValue = intervalData.BContinuous;
            this.rdoLoggingIntervalTypeTime.BoolValue = intervalData.BTimeDesignation;
            this.rdoLoggingIntervalTypeInterrupt.BoolValue = intervalData.BInterrupt;
            this.rdoLoggingIntervalTypeDetail.BoolValue = intervalData.BDetailedSetting;

            // The unit map is rebuilt on every load. The shown number depends on
            // LoggingIntervalType: the millisecond type shows IMilliSecond, and any other type
            // shows ISecond. The backups record the loaded values, so a first failed check
            // restores what was loaded.
            SortedList<int, string> timeUnitMap = new SortedList<int, string>();
            timeUnitMap.Add((int)TimeUnitType.Second, Resources.TimeUnitTypeSecond);
            timeUnitMap.Add((int)TimeUnitType.MilliSecond, Resources.TimeUnitTypeMilliSecond);
            this.cmbLoggingIntervalTypeTime.DataMap = timeUnitMap;
            if (intervalData.LoggingIntervalType == LoggingIntervalType.MilliSecond)
            {
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.IMilliSecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.MilliSecond;
            }
            else
            {
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.ISecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.Second;
            }
            IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;

            this.chkLoggingIntervalTypeTimeEnd.BoolValue = intervalData.BLoggingCollectionEndtiming;

            //-------------多重CPU間通信専用命令

            this.txtInterruptPointerInterval.IntValue = intervalData.IInterruptMultiple;
            // Starting point for CheckMultiCPUIntervalTime, which puts this value back when a new
            // interval is out of range.
            IInterruptBackup = this.txtInterruptPointerInterval.IntValue;

            //割り込み点検出とはＱシーケンスCPUで設定可能な指示。各Ｑシーケンス毎に設定される。現時点でリモートI/Oネットワークユニットでの設定はなし

            this.cmbInterruptPointer.Items.Clear();
            // Offers eight interrupt pointers: IP0 to IP3 and their extended forms. The map is
            // assigned before the stored number is selected, so the stored number can match one of
            // its keys.
            SortedList<int, string> interruptPointerMap = new SortedList<int, string>();
            interruptPointerMap.Add((int)InterruptPointer.IP0, Resources.IntervalInterruptItem1);
            interruptPointerMap.Add((int)InterruptPointer.IP1, Resources.IntervalInterruptItem2);
            interruptPointerMap.Add((int)InterruptPointer.IP2, Resources.IntervalInterruptItem3);
            interruptPointerMap.Add((int)InterruptPointer.IP3, Resources.IntervalInterruptItem4);
            interruptPointerMap.Add((int)InterruptPointer.IP0Extended, Resources.IntervalInterruptItem5);
            interruptPointerMap.Add((int)InterruptPointer.IP1Extended, Resources.IntervalInterruptItem6);
            interruptPointerMap.Add((int)InterruptPointer.IP2Extended, Resources.IntervalInterruptItem7);
            interruptPointerMap.Add((int)InterruptPointer.IP3Extended, Resources.IntervalInterruptItem8);
            this.cmbInterruptPointer.DataMap = interruptPointerMap;

            // The stored number is cast through sbyte and must be a member of InterruptPointer;
            // any other number falls back to IP0.
            if (Enum.IsDefined(typeof(InterruptPointer), (InterruptPointer)(sbyte)intervalData.IInterruptPointerNo))
            {
                this.cmbInterruptPointer.IntValue = intervalData.IInterruptPointerNo;
            }
            else
            {
                //上記の割り込み点が見つからなかった場合、割り込み点はIP0とする
                this.cmbInterruptPointer.IntValue = (int)InterruptPointer.IP0;
            }

            //-------------詳細設定

            //------デバイス
            this.txtDetailDeviceName.StringValue = intervalData.StrExpressionDevice;	//デバイス

            // デバイスデータの妥当性チェック
            this.isValidDeviceName = IsValidDeviceName(this.txtDetailDeviceName.StringValue);
            // DeviceNameBackup only ever takes names that pass IsValidDeviceName.
            // isValidDeviceName decides, in RedrawControlDetailDevice, whether the type and
            // condition combos can be enabled.
            if (isValidDeviceName)
            {
                DeviceNameBackup = txtDetailDeviceName.StringValue;
            }

            //------ビットデバイスとワードデバイスで発生条件の内容が異なる

            this.chkDetailDevice.BoolValue = intervalData.BLoggingCollectionDevice;		//デバイス選択
            // The condition list depends on the kind of the stored device: bit devices get the two
            // on/off conditions, word and double-word devices get the seven comparisons, and any
            // other result gives an empty map.
            cmbDetailDeviceDataType.IntValue = (sbyte)intervalData.DataType;				//デバイスの型
            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            SortedList<int, string> conditionalMap = new SortedList<int, string>();
            if (deviceType == DeviceType.Bit)
            {
                conditionalMap.Add((int)ConditionalExpression2.OffOn, Resources.ConditionalExpressionOffOn);
                conditionalMap.Add((int)ConditionalExpression2.OnOff, Resources.ConditionalExpressionOnOff);
            }
            else if (deviceType == DeviceType.Word || deviceType == DeviceType.DoubleWord)
            {

                conditionalMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual);
                conditionalMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                conditionalMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                conditionalMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                conditionalMap.Add((int)ConditionalExpression2.GreaterThan, Resources.ConditionalExpressionGreaterThan);
                conditionalMap.Add((int)ConditionalExpression2.LessThanOrEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                conditionalMap.Add((int)ConditionalExpression2.LessThan, Resources.ConditionalExpressionLessThan);
            }
            // DataMap is assigned before IntValue, so the stored condition can match a key in the
            // new list.
            this.cmbDetailDeviceCondition.DataMap = conditionalMap;
            this.cmbDetailDeviceCondition.IntValue = (int)intervalData.ConditionalExpression2;	//発生条条件


            SortedList<int, string> cardinalNumberMap = new SortedList<int, string>();
            cardinalNumberMap.Add((int)PointType.Dec, Resources.PointTypeDecText);
            cardinalNumberMap.Add((int)PointType.Hex, Resources.PointTypeHexText);
            this.cmbDetailDeviceRadix.DataMap = cardinalNumberMap;
            this.cmbDetailDeviceRadix.IntValue = (int)intervalData.CardinalNumber;	//度数
            // The length limit comes from GetLength for the loaded radix and type. For example,
            // Hex with Integer allows 8 characters and Dec with ShortInteger allows 6.
            this.txtDetailDeviceCondition.MaxLength = this.GetLength((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
            this.txtDetailDeviceCondition.StringValue = intervalData.StrConditionValue;	//デバイスの値
            // The backups record the loaded radix and text; CheckDeviceCondition puts them back
            // when a later edit fails.
            DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;

            //------プログラム

            chkDetailStepNo.BoolValue = intervalData.BLoggingCollectionStep;				//プログラム選択
            this.txtDetailStepProgramName.StringValue = intervalData.StrProgram;		//プログラム名
            txtDetailStepNoValue.IntValue = intervalData.IStepNumber;						//プログラムのステップNO

            // Five start conditions are offered. The map is assigned before the stored
            // ExecutionCondition is selected.
            SortedList<int, string> startConditionMap = new SortedList<int, string>();
            startConditionMap.Add((int)CollectionCondition.PER_STEP_ALWAYS, Resources.CollectionConditionAlwaysText);
            startConditionMap.Add((int)CollectionCondition.PER_STEP_ON, Resources.CollectionConditionOnText);
            startConditionMap.Add((int)CollectionCondition.PER_STEP_OFF, Resources.CollectionConditionOffText);
            startConditionMap.Add((int)CollectionCondition.PER_STEP_APPROVAL, Resources.CollectionConditionApprovalText);
            startConditionMap.Add((int)CollectionCondition.PER_STEP_NON_APPROVAL, Resources.CollectionConditionNonApprovalText);
            this.cmbDetailStepStartCondition.DataMap = startConditionMap;
            this.cmbDetailStepStartCondition.IntValue = (int)intervalData.ExecutionCondition;	//開始条件
        }

        /// <summary>
        /// ロギングインターバル設定データにデータマネージャで設定した値をセットする処理
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Every field is written back whatever mode is selected, so values from disabled
            // groups are saved too. This is why the redraw helpers tidy those values before
            // disabling them.
            DataManager manager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            LoggingIntervalData intervalData = manager.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // ロギングインターバル設定
            intervalData.BContinuous = this.rdoLoggingIntervalTypeAlways.BoolValue;
            intervalData.BTimeDesignation = this.rdoLoggingIntervalTypeTime.BoolValue;
            intervalData.BInterrupt = this.rdoLoggingIntervalTypeInterrupt.BoolValue;
            intervalData.BDetailedSetting = this.rdoLoggingIntervalTypeDetail.BoolValue;

            // Both fields are kept in step. In seconds, 5 is stored as ISecond 5 and IMilliSecond
            // 5000.
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.Second)
            {
                // コンボボックスが「秒」
                intervalData.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue * 1000;
                intervalData.ISecond = this.txtLoggingIntervalTypeTime.IntValue;
                intervalData.LoggingIntervalType = LoggingIntervalType.Second;
            }
            else
            {
                // コンボボックスが「ミリ秒」
                intervalData.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue;
                // Integer division drops the remainder: 1500 ms gives ISecond 1, and 999 ms gives
                // ISecond 0.
                intervalData.ISecond = this.txtLoggingIntervalTypeTime.IntValue / 1000;
                intervalData.LoggingIntervalType = LoggingIntervalType.MilliSecond;
            }

            intervalData.BLoggingCollectionEndtiming = this.chkLoggingIntervalTypeTimeEnd.BoolValue;

            //-------------多重CPU間通信専用命令

            intervalData.IInterruptMultiple = this.txtInterruptPointerInterval.IntValue;
            intervalData.IInterruptPointerNo = this.cmbInterruptPointer.IntValue;

            //-------------詳細設定

            //------デバイス
            intervalData.BLoggingCollectionDevice = this.chkDetailDevice.BoolValue;		//デバイス選択
            intervalData.StrExpressionDevice = this.txtDetailDeviceName.StringValue;	//デバイス
            // Combo IntValues become the data enums through a cast to sbyte, the same cast used
            // when the enums are read back in SetSettingDataToScreen.
            intervalData.DataType = (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue;				//デバイスの型

            //------デバイスの値
            intervalData.ConditionalExpression2 = (ConditionalExpression2)(sbyte)this.cmbDetailDeviceCondition.IntValue;	//発生条条件
            intervalData.CardinalNumber = (PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue;	//度数
            intervalData.StrConditionValue = this.txtDetailDeviceCondition.StringValue;	//デバイスの値

            //------プログラム

            intervalData.BLoggingCollectionStep = this.chkDetailStepNo.BoolValue;				//プログラム選択
            intervalData.StrProgram = this.txtDetailStepProgramName.StringValue;		//プログラム名
            intervalData.IStepNumber = this.txtDetailStepNoValue.IntValue;						//ステップNO
            intervalData.ExecutionCondition = (CollectionCondition)(sbyte)this.cmbDetailStepStartCondition.IntValue;	//開始条件
        }

        #endregion

        #region 間接的に呼び出し処理
        #region ロギングインターバル設定-詳細-デバイス

        /// <summary>
        /// デバイスが正常かどうかを判定する。
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>true 正常 / false 不正</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // Returns false for null or empty names. Otherwise DataManager.CheckDevice in
            // BitsSingleDevice mode must report no error, and GetDeviceEnd for one point must be
            // non-null, read as Bit for bit devices and as Word for any other device. The name is
            // upper-cased only for these lookups; the caller's text is not changed.
            bool ret = false;

            // デバイス名チェック
            if (!string.IsNullOrEmpty(deviceName))
            {
                ret = !DataManager.CheckDevice(deviceName, DeviceCheckMode.BitsSingleDevice).IsError;
            }

            if (ret)
            {
                // デバイス名の大文字化
                string deviceNameUpper = deviceName.ToUpper();

                // ビットデバイスの場合は Bitのみ、それ以外はワードのみ選択可能。
                DeviceType deviceType = DataManager.GetDeviceType(deviceNameUpper);
                DataType compareType = DataType.Word;
                if (deviceType == DeviceType.Bit)
                {
                    compareType = DataType.Bit;
                }

                string check = DataManager.GetDeviceEnd(deviceNameUpper, compareType, 1);
                ret = (check != null);
            }
            return ret;
        }

        /// <summary>
        /// デバイスの値のチェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void txtDetailDeviceCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Control is held, key presses pass through unfiltered, so Control shortcuts
            // keep working in the box.
            short sh = GetKeyState(0x11);
            if ((sh & 0x8000) != 0)
            {
                return;
            }

            // In decimal, only digits, '-' and backspace (character 8) are let through. In hex,
            // only 0–9, a–f, A–F and backspace are. Any other key gets Handled = true and never
            // reaches the box. The position of '-' is not checked here; CheckDeviceCondition
            // parses the whole text later.
            if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Dec)
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '-' || e.KeyChar == 8))
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
            else
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                    (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                    (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                    e.KeyChar == 8)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// デバイスの値のチェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtDetailDeviceCondition_Validating(object sender, CancelEventArgs e)
        {
            this._bleavePage = true;

            // 無効ボタンをクリックしたとき
            if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDetailDeviceCondition))	// フォーカスが無効ボタンにある。
            {
                // The cancel button holds focus for this box, so no check is made.
                return;
            }

            // 初期値に戻すボタン
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            // When focus moves to the condition combo, no message is shown. Text the box rejects
            // becomes "0", and in decimal an out-of-range value becomes "0". A decimal parse
            // failure leaves value at 0, which passes. The hex range is not tested on this path.
            if (this.ActiveControl == this.cmbDetailDeviceCondition)
            {
                // チェックのみ実行
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                if (this.txtDetailDeviceCondition.TextBoxValidating() != 0)
                {
                    this.txtDetailDeviceCondition.Text = "0";
                    return;
                }

                if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Dec)
                {
                    long value = 0;
                    long.TryParse(this.txtDetailDeviceCondition.Text, out value);
                    if (CheckValue(value, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                    {
                        this.txtDetailDeviceCondition.Text = "0";
                    }
                }

                return;

            }

            // For any other focus target except the mode radios and the device checkbox, the text
            // is upper-cased and given the full check: box validation, then CheckDeviceCondition
            // with its messages and backups. Either failure cancels the focus change.
            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.chkDetailDevice)
            {
                if (sender == this.txtDetailDeviceCondition)
                {
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();
                    this._bleavePage = this.txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical);
                    if (this._bleavePage)
                    {
                        if (!this.CheckDeviceCondition())
                        {
                            this._bleavePage = false;
                            e.Cancel = true;
                            this.txtDetailDeviceCondition.RollbackText();
                            return;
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
        /// 度数選択変更時の処理
        /// </summary>
        /// <param name="sender">リストボックス</param>
        /// <param name="e">イベントパラメータ</param>
        private void cmbDetailDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is done if the radix equals DeviceRadixBackup. Otherwise the existing text
            // is converted from the old radix using the current data type. For example, decimal
            // "-1" with ShortInteger becomes "FFFF", and hex "FFFF" becomes "-1" with ShortInteger
            // but "65535" with UShortInteger. CheckDeviceCondition then validates the result and
            // either records the new backups or restores the old radix and text.
            if (this.DeviceRadixBackup == this.cmbDetailDeviceRadix.IntValue)
            {
                return;
            }

            if (this.txtDetailDeviceCondition.StringValue.Length > 0)
            {
                if (this.DeviceRadixBackup == (int)PointType.Dec)
                {
                    this.txtDetailDeviceCondition.StringValue = this.GetHexText(Convert.ToInt64(this.txtDetailDeviceCondition.StringValue), (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                }
                else
                {
                    this.txtDetailDeviceCondition.StringValue = string.Format("{0:d}", this.GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue));
                }
            }

            this.CheckDeviceCondition();
            // The length limit follows the new radix. For example, Integer changes from 11
            // characters in decimal to 8 in hex.
            this.txtDetailDeviceCondition.MaxLength = this.GetLength((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
            this._isChanged = true;
        }

        #endregion

        #region ロギングインターバル設定-タイム指定

        /// <summary>
        /// 時間の変更チェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtLoggingIntervalTypeTime_Validating(object sender, CancelEventArgs e)
        {
            // Checks the interval time when its box loses focus. Which checks run depends on where
            // focus is going, and the unit combo is treated separately.
            this._bleavePage = true;

            // +/- ボタンの操作によるフォーカス移動
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                // When focus moves to the unit combo, no message is shown: text the box rejects,
                // or a value outside the current unit's range, is silently replaced by 1.
                // cmbLoggingIntervalTypeTime_SelectedIndexChanged also resets the value to 1 when
                // the user picks a unit there.
                if (this.txtLoggingIntervalTypeTime.TextBoxValidating() != 0)
                {
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                    return;
                }

                if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    // コンボボックスが「ミリ秒」
                    if (this.txtLoggingIntervalTypeTime.IntValue < 1 ||
                        this.txtLoggingIntervalTypeTime.IntValue > 32767)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                        return;
                    }
                }
                else
                {
                    // コンボボックスが「秒」
                    if (this.txtLoggingIntervalTypeTime.IntValue < 1 ||
                        this.txtLoggingIntervalTypeTime.IntValue > 86400)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                return;
            }

            // 無効ボタンをクリックしたとき
            if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtLoggingIntervalTypeTime))	// フォーカスが無効ボタンにある。
            {
                // The cancel button holds focus for this box, so no check is made.
                return;
            }

            // 初期値に戻すボタン
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            // The time radio is not in this list, so focus moving onto it still runs the full
            // check. Moving to the other three mode radios skips the check, because the group is
            // about to be disabled and RedrawControlTime tidies the value.
            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail)
            {
                if (sender == this.txtLoggingIntervalTypeTime)
                {
                    this._bleavePage = this.txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical);
                    if (this._bleavePage)
                    {
                        if (this.ActiveControl != this.cmbLoggingIntervalTypeTime)
                        {
                            this._bleavePage = this.CheckLoggingIntervalTime();
                            if (!this._bleavePage)
                            {
                                e.Cancel = true;
                                this.txtLoggingIntervalTypeTime.RollbackText();
                                return;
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
        /// 専用命令の変更チェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtLoggingIntervalTypeMultiCPUIntervalTime_Validating(object sender, CancelEventArgs e)
        {
            // Checks the interrupt interval when its box loses focus, skipping the check for the
            // cancel button, the parent form's change state, and focus moving to another mode
            // radio.
            this._bleavePage = true;

            // 無効ボタンをクリックしたとき
            if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtInterruptPointerInterval))	// フォーカスが無効ボタンにある。
            {
                return;
            }
            // 初期値に戻すボタン
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail)
            {
                if (sender == this.txtInterruptPointerInterval)
                {
                    // 文字列の数値チェック
                    try
                    {
                        // The text is parsed as a decimal first, so a number outside 1–50, even
                        // one too large for an int, gets the interrupt-specific message. For
                        // example, "60" shows it, cancels and rolls back. Text that cannot be
                        // parsed falls through to TextBoxValidating, which applies the box's own
                        // messages.
                        decimal i = AppNumberFormatConverter.DecimalParse(txtInterruptPointerInterval.Text);
                        if (i < 1 || i > 50)
                        {
                            CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, Resources.InterruptMultiplSettingError);
                            error.ShowMessageBox();
                            e.Cancel = true;
                            txtInterruptPointerInterval.RollbackText();
                            _bleavePage = false;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        //数値に変換できない場合は下記のチェックを行う
                    }

                    // Box validation comes first and CheckMultiCPUIntervalTime second. Either
                    // failure cancels the focus change, and a range failure also rolls back the
                    // text.
                    this._bleavePage = this.txtInterruptPointerInterval.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, "", GuiIconIdType.Critical);
                    if (this._bleavePage)
                    {
                        this._bleavePage = this.CheckMultiCPUIntervalTime();
                        if (!this._bleavePage)
                        {
                            e.Cancel = true;
                            this.txtInterruptPointerInterval.RollbackText();
                            return;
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
        /// 時間区切りの変更処理
        /// </summary>
        /// <param name="sender">リストボックス</param>
        /// <param name="e">イベントパラメータ</param>
        private void cmbLoggingIntervalTypeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the user picks a unit in the combo itself, the value is reset to 1 and focus
            // goes to the box, so the number is typed afresh in the new unit. When the unit
            // changes while focus is elsewhere (other than on a mode radio),
            // CheckLoggingIntervalTime tests the current number against the new unit. For example,
            // 50000 fails for milliseconds and the previous value is put back.
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                txtLoggingIntervalTypeTime.IntValue = 1;
                this.txtLoggingIntervalTypeTime.Focus();
            }
            else if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail)
            {
                this.CheckLoggingIntervalTime();
            }
            this._isChanged = true;
        }

        #endregion

        /// <summary>
        /// 発生条条件得変更チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckDeviceCondition()
        {
            // Empty text, or a disabled box, is accepted and recorded as the new backup. Otherwise
            // the text is parsed in the current radix and tested against the data type's range.
            // Every failure shows a message built by GetCheckValueErrorMessage and puts back both
            // the radix selection and the text from the backups.
            string value = this.txtDetailDeviceCondition.StringValue;

            if (value == "" || !this.txtDetailDeviceCondition.Enabled)
            {
                this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
                return true;
            }

            //先に数値の範囲内チェック
            long condition = 0;
            bool retParse;
            if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Dec)
            {
                //------度数が「10進数」の場合

                // 10進数の値チェック
                retParse = long.TryParse(value, out condition);
                if (!retParse)
                {
                    // 10進数のため数値変換で失敗する場合はエラー
                    string mes = GetCheckValueErrorMessage((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, mes);
                    error.ShowMessageBox();
                    // Setting the radix combo back to DeviceRadixBackup raises
                    // SelectedIndexChanged. cmbDetailDeviceRadix_SelectedIndexChanged returns at
                    // once when the value equals that backup, so the text is not converted a
                    // second time.
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    return false;
                }
            }
            else if (this.cmbDetailDeviceRadix.IntValue == (int)PointType.Hex)
            {
                //------度数が「16進数」の場合
                if (value.Length > this.GetLength((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue))
                {
                    //上限64bitでキャストオーバーフロ対策
                    //信頼性対応：データ型によって桁数をチェック
                    string mes = GetCheckValueErrorMessage((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    // Hex text longer than GetLength allows is refused before conversion. For
                    // example, 5 hex digits for ShortInteger exceed the 4-digit limit, and 9 for
                    // Integer exceed 8.
                    CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, mes);
                    error.ShowMessageBox();
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    return false;
                }
                try
                {
                    // 16進数文字列を変換できるか？
                    condition = GetHexValue(this.txtDetailDeviceCondition.StringValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                }
                catch (Exception)
                {
                    // 16進数のため数値変換で失敗する場合はエラー
                    this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                    // The backups are restored before the message is built, so the message
                    // describes the restored radix.
                    this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                    string mes = GetCheckValueErrorMessage((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);
                    CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, mes);
                    error.ShowMessageBox();
                    return false;
                }
            }
            // CheckValue returns true when the value is out of range. For example, decimal 40000
            // fails for ShortInteger and passes for UShortInteger, and -1 fails for UInteger.
            if (CheckValue(condition, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue))
            {
                //値が範囲外
                string mes = GetCheckValueErrorMessage((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)cmbDetailDeviceDataType.IntValue);
                CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, mes);
                error.ShowMessageBox();
                this.cmbDetailDeviceRadix.IntValue = this.DeviceRadixBackup;
                this.txtDetailDeviceCondition.StringValue = this.DeviceConditionBackup;
                return false;
            }
            // 値保持
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
            return true;
        }

        /// <summary>
        /// ロギングインターバルのタイム指定の変更チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckLoggingIntervalTime()
        {
            // An empty box is accepted and its value recorded. Otherwise the value is tested
            // against 1–32767 for milliseconds or 1–86400 for seconds. The message is always
            // formatted with both ranges, whatever unit is selected. On failure only the number is
            // put back; the unit combo keeps its selection.
            string value = this.txtLoggingIntervalTypeTime.StringValue;
            if (value == "")
            {
                this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
                this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
                return true;
            }

            int IntervalTime = this.txtLoggingIntervalTypeTime.IntValue;

            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
            {
                // コンボボックスが「ミリ秒」
                if (IntervalTime < 1 ||
                    IntervalTime > 32767)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0,
                        string.Format(Resources.IntervalMilliSecondError,
                            1.ToString(), 32767.ToString()
                            , 1.ToString(), 86400.ToString()
                        ));
                    error.ShowMessageBox();
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    return false;
                }
            }
            else
            {
                // コンボボックスが「秒」
                if (IntervalTime < 1 ||
                    IntervalTime > 86400)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0,
                        string.Format(Resources.IntervalMilliSecondError,
                            1.ToString(), 32767.ToString()
                            , 1.ToString(), 86400.ToString()
                        ));
                    error.ShowMessageBox();
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    return false;
                }
            }
            // 値保持
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
            return true;
        }

        /// <summary>
        /// 多重CPU間通信専用命令の変更チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckMultiCPUIntervalTime()
        {
            // An empty box is accepted. Otherwise 1–50 is required; an out-of-range value shows
            // the interrupt message and is replaced by IInterruptBackup, the last accepted or
            // loaded interval.
            string value = this.txtInterruptPointerInterval.StringValue;
            if (value == "")
            {
                this.IInterruptBackup = this.txtInterruptPointerInterval.IntValue;
                return true;
            }

            int MultiCPUIntervalTime = this.txtInterruptPointerInterval.IntValue;

            if (MultiCPUIntervalTime < 1 || MultiCPUIntervalTime > 50)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, Resources.InterruptMultiplSettingError);
                error.ShowMessageBox();
                this.txtInterruptPointerInterval.IntValue = this.IInterruptBackup;
                return false;
            }
            this.IInterruptBackup = this.txtInterruptPointerInterval.IntValue;
            return true;
        }

        /// <summary>
        /// Compares the device kind implied by the selected condition (see GetDeviceType) with the
        /// kind of the entered device, counting double word as word. If they match, nothing
        /// changes. Otherwise the condition list is rebuilt for the entered device, and the current
        /// selection is stored in the bit or word backup depending on which list it belongs to. The
        /// remembered condition for the new kind is then selected, or 9 for bit and 1 for word when
        /// nothing is remembered. For example, with Equal selected and a bit device entered, Equal
        /// goes into the word backup and returns when a word device is entered again. A device of
        /// any other kind gives an empty list and selection 0.
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            DeviceType oldInputValidDeviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            if (oldInputValidDeviceType == DeviceType.DoubleWord)
            {
                oldInputValidDeviceType = DeviceType.Word;
            }

            if (this.GetDeviceType() == oldInputValidDeviceType)
            {
                return;
            }

            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            SortedList<int, string> conditionalMap = new SortedList<int, string>();
            int value = 0;
            if (deviceType == DeviceType.Bit)
            {
                //------デバイス指定でビットデバイスを入力した場合

                conditionalMap.Add((int)ConditionalExpression2.OffOn, Resources.ConditionalExpressionOffOn);
                conditionalMap.Add((int)ConditionalExpression2.OnOff, Resources.ConditionalExpressionOnOff);

                // ワードデバイスの条件を忘れない
                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    value = 9;
                }
                else
                {
                    value = this.DetailBitDeviceConditionBackup;
                }

                if (conditionalMap.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }

            }
            else if (deviceType == DeviceType.Word || deviceType == DeviceType.DoubleWord)
            {
                //-------デバイス指定でワードデバイスを入力した場合

                conditionalMap.Add((int)ConditionalExpression2.Equal, Resources.ConditionalExpressionEqual);
                conditionalMap.Add((int)ConditionalExpression2.Changing, Resources.ConditionalExpressionChanging);
                conditionalMap.Add((int)ConditionalExpression2.NotEqual, Resources.ConditionalExpressionNotEqual);
                conditionalMap.Add((int)ConditionalExpression2.GreaterThanOrEqual, Resources.ConditionalExpressionGreaterThanOrEqaul);
                conditionalMap.Add((int)ConditionalExpression2.GreaterThan, Resources.ConditionalExpressionGreaterThan);
                conditionalMap.Add((int)ConditionalExpression2.LessThanOrEqual, Resources.ConditionalExpressionLessThanOrEqaul);
                conditionalMap.Add((int)ConditionalExpression2.LessThan, Resources.ConditionalExpressionLessThan);

                // ビットデバイスの条件を忘れない
                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    value = 1;
                }
                else
                {
                    value = this.DetailWordDeviceConditionBackup;
                }

                if (conditionalMap.ContainsKey(this.cmbDetailDeviceCondition.IntValue))
                {
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }

            }
            this.cmbDetailDeviceCondition.DataMap = conditionalMap;
            this.cmbDetailDeviceCondition.IntValue = value;
        }

        /// <summary>
        /// デバイスのタイプを取得する
        /// </summary>
        /// <returns>デバイスの型</returns>
        /// <remarks>
        /// 発生条件で　オフ→オン、オンとオフからなる条件を選択するとビットデバイス
        /// 左記以外の条件を選択するとワードデバイスとみなす
        /// </remarks>
        private DeviceType GetDeviceType()
        {
            // Infers the device kind from the selected condition: the seven comparisons mean word,
            // the on/off pair means bit. A disabled condition combo, or any other value, gives
            // Unselected, which never matches a real device kind, so
            // ReSettingDetailDeviceCondition then rebuilds the list.
            int value = this.cmbDetailDeviceCondition.IntValue;    // 発生条件
            if (!this.cmbDetailDeviceCondition.Enabled)       // デバイス選択がOFFのとき
            {
                return DeviceType.Unselected;         // 未選択
            }

            switch (value)
            {
                case (int)ConditionalExpression2.Equal:
                case (int)ConditionalExpression2.Changing:
                case (int)ConditionalExpression2.NotEqual:
                case (int)ConditionalExpression2.GreaterThanOrEqual:
                case (int)ConditionalExpression2.GreaterThan:
                case (int)ConditionalExpression2.LessThanOrEqual:
                case (int)ConditionalExpression2.LessThan:
                    return DeviceType.Word;    // ワードデバイス
                case (int)ConditionalExpression2.OffOn:
                case (int)ConditionalExpression2.OnOff:
                    return DeviceType.Bit;                // ビットデバイス
            }
            return DeviceType.Unselected;             // 未選択
        }



        /// <summary>
        /// デバイス名変更の整合性チェック(Validated)
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void txtDetailDeviceName_Validated(object sender, EventArgs e)
        {
            // Recomputes the validity flag, redraws the device group, then realigns the condition
            // list. The redraw comes first because GetDeviceType reads the condition combo's
            // Enabled state, which the redraw sets from the new flag.
            if (sender == this.txtDetailDeviceName)
            {
                this.isValidDeviceName = IsValidDeviceName(this.txtDetailDeviceName.StringValue);
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);
                this.ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// デバイス名/速度/対象CPU変更チェック
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Shared change handler for many controls. While the device name box is enabled, every
            // change to its text runs the full name-change handling at once, so the type and
            // condition lists follow the typing. RedrawControls receives the sender, so the
            // data-type follow-up runs only for the data-type combo.
            if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled)
            {
                this.txtDetailDeviceName_Validated(sender, e);
            }

            this.RedrawControls(sender);
            this._isChanged = true;
        }


        /// <summary>
        /// デバイス名のチェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtDetailDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // Works like the program-name handler. Moving to the device checkbox, the time radio
            // or the always radio skips the check unless Shift and Tab are held. After the box's
            // own check, the upper-cased name must give a non-null GetDeviceEnd for one point as
            // Bit or Word; if not, a message is shown, the focus change is cancelled and the text
            // rolled back.
            this._bleavePage = true;

            if (this.ActiveControl == this.chkDetailDevice ||
                this.ActiveControl == this.rdoLoggingIntervalTypeTime ||
                this.ActiveControl == this.rdoLoggingIntervalTypeAlways)
            {
                short sh = GetKeyState(0x10);
                if ((sh & 0x8000) != 0)
                {
                    sh = GetKeyState(0x9);
                    if ((sh & 0x8000) != 0)
                    {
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
            // 無効ボタンをクリックしたとき
            else if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDetailDeviceName))	// フォーカスが無効ボタンにある。
            {
                return;
            }
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }
            short sh1 = GetKeyState(0x10);
            if ((sh1 & 0x8000) != 0)
            {
                sh1 = GetKeyState(0x9);
                if ((sh1 & 0x8000) == 0x8000)
                {
                    if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled)
                    {
                        this._bleavePage = this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, Resources.IntervalDeviceNameError, GuiIconIdType.Critical);
                        if (!this._bleavePage)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();	//デバイス
                            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                            DataType compareType = DataType.Word;
                            if (deviceType == DeviceType.Bit)
                            {
                                compareType = DataType.Bit;
                            }
                            string checkEnd = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, compareType, 1);
                            if (checkEnd == null)
                            {
                                MessageBox.Show(
                                    Resources.IntervalDeviceNameError,										//メッセージ
                                    Resources.MessageBoxCaption,											//キャプション
                                    MessageBoxButtons.OK,													//オプション
                                    MessageBoxIcon.Asterisk													//アイコン
                                );
                                e.Cancel = true;
                                this.txtDetailDeviceName.RollbackText();
                                this._bleavePage = false;
                            }
                        }
                    }
                }
            }
            // For focus moving anywhere except the mode radios and the device checkbox, the same
            // name checks run without regard to keys.
            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.chkDetailDevice)
            {
                if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled)
                {
                    this._bleavePage = this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, Resources.IntervalDeviceNameError, GuiIconIdType.Critical);
                    if (this._bleavePage)
                    {
                        this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();	//デバイス
                        DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                        DataType compareType = DataType.Word;
                        if (deviceType == DeviceType.Bit)
                        {
                            compareType = DataType.Bit;
                        }
                        string checkEnd = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, compareType, 1);
                        if (checkEnd == null)
                        {
                            MessageBox.Show(
                                Resources.IntervalDeviceNameError,										//メッセージ
                                Resources.MessageBoxCaption,											//キャプション
                                MessageBoxButtons.OK,													//オプション
                                MessageBoxIcon.Asterisk													//アイコン
                            );
                            e.Cancel = true;
                            this.txtDetailDeviceName.RollbackText();
                            this._bleavePage = false;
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
        /// ステップ値のチェック処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtDetailStepNoValue_Validating(object sender, CancelEventArgs e)
        {
            // The step number box is checked with its own limits and the message that names the
            // upper bound 1228799. A failure cancels the focus change; there is no rollback here.
            this._bleavePage = true;

            // 無効ボタンをクリックしたとき
            if (this.ActiveControl == null                                                  // フォーカスのあるコントロールがない。
                && ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)(this._settingControl)).IsCancelBtmFocused(this.txtDetailStepNoValue))	// フォーカスが無効ボタンにある。
            {
                return;
            }
            // 初期値に戻すボタン
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)
            {
                if (((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeInterrupt &&
                this.ActiveControl != this.chkDetailStepNo)
            {
                if (sender == this.txtDetailStepNoValue)
                {
                    this._bleavePage = this.txtDetailStepNoValue.TextBoxValidating("", GuiIconIdType.Critical, "", GuiIconIdType.Critical, string.Format(Resources.IntervalStepNoError_CPUType, 1228799.ToString()), GuiIconIdType.Critical);
                    if (!this._bleavePage)
                    {
                        e.Cancel = true;
                        this._bleavePage = false;
                    }
                }
            }
        }

        /// <summary>
        /// ステップ値の変更チェック処理
        /// </summary>
        /// <returns>true:問題なし/false:問題あり</returns>
        private bool CheckStepNo()
        {
            // Empty text is accepted. Otherwise the text must parse as an int and lie between 0
            // and 1228799; for example, "1228800" or "12a" shows the step-number message and the
            // last accepted text, StepNoValueBackup, is put back.
            string value = this.txtDetailStepNoValue.StringValue;
            if (value == "")
            {
                this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;
                return true;
            }

            //先に数値の入力チェック
            int condition = 0;
            bool retParse;

            // 10進数の値チェック
            retParse = int.TryParse(value, out condition);
            if (!retParse)
            {
                // 10進数のため数値変換で失敗する場合はエラー
                CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, string.Format(Resources.IntervalStepNoError_CPUType, 1228799.ToString()));
                error.ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }

            if (condition < (int)0 || condition > (int)1228799)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Critical, CLASS_CODE, 0x0, string.Format(Resources.IntervalStepNoError_CPUType, 1228799.ToString()));
                error.ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }
            this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;
            return true;
        }

        private void chkLoggingIntervalTypeTimeEnd_Validating(object sender, CancelEventArgs e)
        {
            // When the end-timing checkbox loses focus to the interrupt radio and interrupt mode
            // is selected, the interval box is reloaded from the stored IInterruptMultiple, as
            // EnterPage does.
            if (this.chkLoggingIntervalTypeTimeEnd.Enabled)
            {
                DataManager manager = DataManager.GetInstance();

                if (this.ActiveControl == this.rdoLoggingIntervalTypeInterrupt)
                {
                    if (this.rdoLoggingIntervalTypeInterrupt.BoolValue)
                    {
                        this.txtInterruptPointerInterval.Text = manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.IInterruptMultiple.ToString();
                    }
                }
            }
        }

        // CQ-00062265-WT D3.CPU対応
        /// <summary>
        /// シリアル番号と、機能バージョンを比較して、デバイスの表示を切り替える
        /// </summary>
        private void ConvDeviceStart()
        {
            // Returns early at the first missing link: manager, setting data, the entry at
            // SettingIndex, or its interval data. Otherwise the stored StrExpressionDevice is
            // replaced in the DataManager by DataManager.GetDeviceText of itself. EnterPage calls
            // this before SetSettingDataToScreen, so the screen shows the converted text, and the
            // converted text is what gets saved back.
            DataManager manager = DataManager.GetInstance();

            if (manager == null)
            {
                return;
            }

            if (manager.SettingData == null)
            {
                return;
            }

            if (manager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }

            if (manager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null)
            {
                return;
            }
//head	CQ-00062274-WT DD.CPU対応
            {
                manager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice = DataManager.GetDeviceText(
                    manager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice);
            }
//end	CQ-00062274-WT DD.CPU対応

        }
        #endregion
        #region 詳細-データ型

        //------データ型コンボを変更する場合、発生条件の最大文字数のみ
        // 変更。

        /// <summary>
        /// デバイスの種類が編集桁数に与える影響を加味し、影響がある場合は再描画する
        /// </summary>
        private void RedrawDetailDeviceDataType()
        {
            // Nothing is done when the data type equals DetailWordDataTypeBackup. Other types
            // except Bit and the combined-bit type are remembered. For word and double-word
            // devices with a comparison condition, the value is re-checked for the new type; if
            // the check fails, its message appears and the box is set to "0". For example, decimal
            // 70000 is fine for Integer, but switching to ShortInteger shows the message and
            // leaves "0". The length limit is then refreshed.
            if (DetailWordDataTypeBackup == this.cmbDetailDeviceDataType.IntValue)
            {
                return;
            }
            if (this.cmbDetailDeviceDataType.IntValue != (int)DataType.Bit && this.cmbDetailDeviceDataType.IntValue != (int)DataType.BitsCombinedWordDevice)
            {
                this.DetailWordDataTypeBackup = this.cmbDetailDeviceDataType.IntValue;
            }

            DeviceType deviceType = DataManager.GetDeviceType(this.txtDetailDeviceName.Text);
            if (deviceType == DeviceType.Word || deviceType == DeviceType.DoubleWord)
            {
                // Only the seven comparison conditions continue. Any other selected value, such as
                // an on/off condition or an empty selection, returns without touching the value.
                ConditionalExpression2 dc2 = (ConditionalExpression2)(sbyte)this.cmbDetailDeviceCondition.IntValue;
                switch (dc2)
                {
                    case ConditionalExpression2.Equal:
                        break;
                    case ConditionalExpression2.Changing:
                        break;
                    case ConditionalExpression2.NotEqual:
                        break;
                    case ConditionalExpression2.GreaterThanOrEqual:
                        break;
                    case ConditionalExpression2.GreaterThan:
                        break;
                    case ConditionalExpression2.LessThanOrEqual:
                        break;
                    case ConditionalExpression2.LessThan:
                        break;
                    default:
                        return;
                }

                if (!this.CheckDeviceCondition())
                {
                    this.txtDetailDeviceCondition.Text = "0";
                }

                this.txtDetailDeviceCondition.MaxLength = this.GetLength((PointType)(sbyte)this.cmbDetailDeviceRadix.IntValue, (DataType)(sbyte)this.cmbDetailDeviceDataType.IntValue);


            }

        }

        /// <summary>
        /// Maximum characters for the comparison value. Integer and UInteger allow 8 in hex and 11
        /// in decimal, enough for "-2147483648"; every other type allows 4 in hex and 6 in decimal,
        /// enough for "-32768". CheckDeviceCondition also uses this limit to refuse hex text that
        /// is too long.
        /// </summary>
        private int GetLength(PointType pointType, DataType dataType)
        {
            int ret;
            switch (dataType)
            {
                case DataType.Integer:
                case DataType.UInteger:
                    ret = pointType == PointType.Hex ? 8 : 11;
                    break;
                default:
                    ret = pointType == PointType.Hex ? 4 : 6;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true when the value is out of range for the type. Every type not listed,
        /// including Bit, is held to the ShortInteger range. For example, 40000 gives true for
        /// ShortInteger and false for UShortInteger, and -1 gives true for UInteger.
        /// </summary>
        private bool CheckValue(long value, DataType dataType)
        {
            bool ret;
            switch (dataType)
            {
                case DataType.ShortInteger:
                default:
                    ret = (value < short.MinValue) || (value > short.MaxValue);
                    break;
                case DataType.Integer:
                    ret = (value < int.MinValue) || (value > int.MaxValue);
                    break;
                case DataType.UShortInteger:
                    ret = (value < ushort.MinValue) || (value > ushort.MaxValue);
                    break;
                case DataType.UInteger:
                    ret = (value < uint.MinValue) || (value > uint.MaxValue);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds the range message for the radix. Hex always states unsigned bounds, 0 to 65535 or
        /// 0 to 4294967295. Decimal states the signed or unsigned bounds of the type itself, and
        /// unlisted types get the ShortInteger bounds.
        /// </summary>
        private string GetCheckValueErrorMessage(PointType pointType, DataType dataType)
        {
            string ret;
            if (pointType == PointType.Hex)
            {
                switch (dataType)
                {
                    case DataType.Integer:
                    case DataType.UInteger:
                        ret = string.Format(Resources.DeviceValueErrorHexFormat, uint.MinValue, uint.MaxValue);
                        break;
                    default:
                        ret = string.Format(Resources.DeviceValueErrorHexFormat, ushort.MinValue, ushort.MaxValue);
                        break;
                }
            }
            else
            {
                switch (dataType)
                {
                    case DataType.ShortInteger:
                    default:
                        ret = string.Format(Resources.DeviceValueErrorDecFormat, short.MinValue, short.MaxValue);
                        break;
                    case DataType.Integer:
                        ret = string.Format(Resources.DeviceValueErrorDecFormat, int.MinValue, int.MaxValue);
                        break;
                    case DataType.UShortInteger:
                        ret = string.Format(Resources.DeviceValueErrorDecFormat, ushort.MinValue, ushort.MaxValue);
                        break;
                    case DataType.UInteger:
                        ret = string.Format(Resources.DeviceValueErrorDecFormat, uint.MinValue, uint.MaxValue);
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads hex text at the width of the type. Signed types read the bits as two's complement:
        /// "FFFF" gives -1 for ShortInteger and 65535 for UShortInteger, and "8000" gives -32768
        /// for ShortInteger. Text wider than the type, or containing non-hex characters, throws,
        /// and callers catch this to show an error or reset to "0".
        /// </summary>
        private long GetHexValue(string text, DataType dataType)
        {
            long ret;
            switch (dataType)
            {
                case DataType.ShortInteger:
                default:
                    ret = Convert.ToInt16(text, 16);
                    break;
                case DataType.Integer:
                    ret = Convert.ToInt32(text, 16);
                    break;
                case DataType.UShortInteger:
                    ret = Convert.ToUInt16(text, 16);
                    break;
                case DataType.UInteger:
                    ret = Convert.ToUInt32(text, 16);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Formats in upper-case hex at the width of the type. The cast keeps the low bits, so
        /// negative values come out as two's complement: -1 gives "FFFF" for ShortInteger and
        /// "FFFFFFFF" for Integer. This is the reverse of GetHexValue for values that fit the type.
        /// </summary>
        private string GetHexText(long value, DataType dataType)
        {
            string ret;
            switch (dataType)
            {
                case DataType.ShortInteger:
                default:
                    ret = string.Format("{0:X}", (Int16)value);
                    break;
                case DataType.Integer:
                    ret = string.Format("{0:X}", (Int32)value);
                    break;
                case DataType.UShortInteger:
                    ret = string.Format("{0:X}", (UInt16)value);
                    break;
                case DataType.UInteger:
                    ret = string.Format("{0:X}", (UInt32)value);
                    break;
            }
            return ret;
        }
        #endregion
    }
}
