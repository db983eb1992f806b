/*
 * Runs the trigger page of one logging setting, chosen by SettingIndex. EnterPage copies that
 * setting's LoggingTriggerData from the DataManager singleton onto the controls, and LeavePage
 * checks the inputs, writes them back and commits. Three radio buttons pick the trigger kind; the
 * device radio enables a device-change part (name, condition, radix, value) and a step-number part
 * (program, step, start condition). The Redraw methods pass enabled states down from radio to
 * checkbox to field, fixing or clearing values as fields are disabled. Validating handlers block
 * bad input, and backup fields keep the last accepted radix, value and condition so errors can
 * roll back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
	/// <summary>
	/// ロギングトリガ設定画面クラス
	/// </summary>
	public partial class  LoggingTriggerControl_LQCPU  : PageControl
	{
		// クラスコード
		private const UInt16 CLASS_CODE = 1293; //ロギングトリガクラスコード

        // Q/LCPU対応:デバイスチェック結果状態変数
        private bool isValidDeviceName;

		// デバイス条件基数前回値格納用
		private int DeviceRadixBackup;

        // 前回値保持。
        private int DetailBitDeviceConditionBackup;
        /// <summary>
        /// Last condition code chosen for each kind of device: Equal or W go to the word backup and
        /// any other code to the bit backup. Zero means nothing has been saved yet, and
        /// ReSettingDetailDeviceCondition then falls back to Equal or OffOn.
        /// </summary>
        private int DetailWordDeviceConditionBackup;

		// キー状態問い合わせ用
		[DllImport("User32.dll", EntryPoint = "GetKeyState")]
		static extern Int16 GetKeyState(int nVirtKey);

        // デバイス条件入力値前回値格納用
        private string DeviceConditionBackup = "";

		/// <summary>
		/// ロギングトリガ設定画面クラスのコンストラクタ
		/// </summary>
		public LoggingTriggerControl_LQCPU()
		{
			// コンポーネント初期化
			InitializeComponent();

			//入力項目名称はここで指定
			this.txtLoggingTriggerDeviceName.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
			// These ItemName values are the field names the custom text boxes are given; they
			// replace the null the designer sets.
			this.txtLoggingTriggerDeviceConditionValue.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
			this.txtLoggingTriggerStepNoProgramName.ItemName = Properties.Resources.LoggingTriggerControltxtLoggingTriggerStepNoProgramName;
			this.txtLoggingTriggerStepNoValue.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerStepNoValue;

            // Device names are limited to 32 characters here, in code, rather than in the designer
            // resources.
            this.txtLoggingTriggerDeviceName.MaxLength = 32;
		}

		/// <summary>
		/// カーソルをページ先頭設定項目にセットする。
		/// </summary>
		public override void MoveFocus()
		{
            // Model データ取得
            DataManager manager = DataManager.GetInstance();
            // nIndex is only used for the project check below; the other conditions read the array
            // through SettingIndex directly.
            int nIndex = this._settingControl.SettingIndex;

            // デバイス名のテキストボックスにカーソルを移動
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger)
            {
                // Focus goes to the device name only when the setting is a trigger logging with
                // device condition and device change both on, a name is stored, and
                // CheckTriggerDeviceSettingInfoForProject returns false for this setting. In every
                // other case focus is left where it is.
                if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
                 && manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging
                 && manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != ""
                 && !DataManager.CheckTriggerDeviceSettingInfoForProject(manager.SettingData.LoggingSettingDataArray[nIndex]))
                {
                    this.txtLoggingTriggerDeviceName.Focus();
                }
            }
		}

		/// <summary>
		/// ページが切り替わる時にこのメソッドが呼び出される
		/// </summary>
		public override void EnterPage()
		{
			//基本クラスのメソッドを呼び、初期化する。
			base.EnterPage();

			// StartChange starts an edit on the shared data. LeavePage calls Commit only when
			// every check passes, so a cancelled leave never reaches Commit.
			DataManager manager = DataManager.GetInstance();
			manager.StartChange();

            //デバイス名表示項目の設定
            ConvDeviceStart();

			//設定データから画面に表示する
			SetSettingDataToScreen();

			// Passing null makes RedrawControls run its full path, so every enabled state is set
			// from the values just loaded, not from whatever the page showed before.
			RedrawControls(null);

			// Loading the controls can fire the handlers wired in InitializeComponent, and those
			// set _isChanged. Clearing it after the load means a page that was only opened does
			// not count as edited.
			this._isChanged = false;

			//デバイス名表示項目の設定
			if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger)
			{
				// When the stored trigger has device change on and a name, the name is checked
				// again as the page opens, so an error icon can show at once.
				if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceCondition
				    && manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.BDeviceChanging
				    && manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName != "")
				{
					// The stored name, already converted by ConvDeviceStart, is put back into the
					// box and saved as beforeText. If TextBoxValidating reports a failure, that
					// text is restored, so the stored name stays visible next to the error.
					this.txtLoggingTriggerDeviceName.Text = manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName.ToString();
					String beforeText = this.txtLoggingTriggerDeviceName.Text;
					if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.ERROR))
					{
						this.txtLoggingTriggerDeviceName.Text = beforeText;
					}
				}
			}
		}

		/// <summary>
		/// ページが切り替わる直前にこのメソッドが呼び出される
		/// </summary>
		/// <param name="isCanceled">中止かどうか</param>
		/// <param name="isRequiredCheck">必要情報チェックを行うか否か</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			// 基本クラスのメソッドを呼び、初期化する。
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 中止指示の場合は終了
			if(isCanceled)
			{
				// When the base class or the caller has already cancelled, nothing is checked or
				// saved.
				return;
			}

			DataManager manager;
			manager = DataManager.GetInstance();

			// 必須チェックする場合
			if (isRequiredCheck)
			{
				// Order matters: required fields are checked before the screen is written into the
				// data manager, so a failed check (which shows a message and moves focus) leaves
				// the stored data untouched.
				if (!CheckRequired(true))
				{
					// Setting isCanceled tells the caller to stay on this page.
					isCanceled = true;
					return;
				}
			}

			// 画面情報を格納する。
			this.SetSettingDataToDataManager();

			// チェック処理
			if (!CheckConsistency())
			{
				// At this point the screen values are already in the LoggingTriggerData, but
				// Commit is skipped, so the edit started in EnterPage stays open.
				isCanceled = true;
				return;
			}

			// Commit is reached only when both checks pass.
			manager.Commit();
		}

		/// <summary>
		/// 設定データチェック
		/// </summary>
        /// <param name="bShowErrMsg">エラーメッセージを表示するか否か</param>
		/// <returns>true:OK, false:NG </returns>
		private bool CheckRequired(bool bShowErrMsg)
        {
            // トリガー条件 -> デバイス条件にチェックが入っている場合、デバイス名の入力必須。
			if (this.rdoLoggingTriggerDevice.BoolValue == true)
			{
                // デバイス変化のチェックボックスにチェックが入っている場合、
                // デバイス名の入力必須。
				if (this.chkLoggingTriggerDeviceChanging.BoolValue == true)
				{
					// Disabled fields are skipped, so a part turned off by
					// RedrawControlDeviceChanging never blocks leaving. With bShowErrMsg true each
					// failure shows a message, rolls back or focuses the field, and returns false.
					// With false the same checks run silently, with TextBoxValidating() returning
					// 0 for success.
					if (this.txtLoggingTriggerDeviceName.Enabled == true)
					{
						if (bShowErrMsg)
						{
							// A failed check rolls the name back to its last accepted text and
							// puts focus on it before returning.
							if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.ERROR))
							{
                                this.txtLoggingTriggerDeviceName.RollbackText();
								this.txtLoggingTriggerDeviceName.Focus();
								return false;
							}

                            // Names are stored in upper case, so the device-type lookup below and
                            // the saved data always see the same spelling, whatever case was
                            // typed.
                            this.txtLoggingTriggerDeviceName.StringValue = this.txtLoggingTriggerDeviceName.StringValue.ToUpper(); //2005.03.15 大文字に変換

                            // 無変換直接選択で入力されたデバイス名と含め入力されたデバイス名とでCCに変化が生じないかチェック
                            DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                            DataType tmpDevType = DataType.WORD;
                            if (deviceType == DeviceType.BIT)
                            {
                                tmpDevType = DataType.BIT;
                            }
                            string labelName = DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, tmpDevType, 1);
                            if (labelName == null)
                            {
                                // This message is shown with MessageBox directly, not through the
                                // text box, because TextBoxValidating has already passed at this
                                // point.
                                MessageBox.Show(Properties.Resources.TriggerDeviceNameError,
                                                Properties.Resources.MessageBoxCaption,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                MessageBoxIcon.Information
                                                );

                                this.txtLoggingTriggerDeviceName.Focus();
                                return false;
                            }
                        }
						else
						{
							// Silent path for CheckPageRequired: same upper-case and GetDeviceEnd
							// check as above, but with no message, rollback or focus change.
							if (this.txtLoggingTriggerDeviceName.TextBoxValidating() != 0)
							{
								return false;
							}
							
							this.txtLoggingTriggerDeviceName.StringValue = this.txtLoggingTriggerDeviceName.StringValue.ToUpper(); //2005.03.15 大文字に変換

                            // 無変換直接選択で入力されたデバイス名と含め入力されたデバイス名とでCCに変化が生じないかチェック
                            DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                            DataType tmpDevType = DataType.WORD;
                            if (deviceType == DeviceType.BIT)
                            {
                                tmpDevType = DataType.BIT;
                            }
                            string labelName = DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, tmpDevType, 1);
                            if (labelName == null)
                            {
                                return false;
                            }
                        }
					}

                    // The condition value is only checked when RedrawControlDeviceChanging has
                    // enabled it, which needs a valid name of LABEL type and a condition other
                    // than write (5).
                    if (this.txtLoggingTriggerDeviceConditionValue.Enabled == true)
					{
						if (bShowErrMsg)
						{
							// Format check first, then range check. CheckDeviceCondition shows its
							// own message and restores the backup radix and text; the rollback
							// here then returns the box to its last accepted text.
							if (!this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
							{
								this.txtLoggingTriggerDeviceConditionValue.Focus();
								return false;
							}

							if (!CheckDeviceCondition())
							{
								this.txtLoggingTriggerDeviceConditionValue.RollbackText();

								this.txtLoggingTriggerDeviceConditionValue.Focus();
								return false;
							}
						}
						else
						{
							// The silent path uses CheckDeviceCondition2, which makes the same
							// checks without messages or restoring.
							if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() != 0)
							{
								return false;
							}
							
							if (!CheckDeviceCondition2())
							{
								return false;
							}
						}
					}
				}

                // ステップ番号 -> デバイス条件にチェックが入っている場合、プログラム名・ステップ番号の入力必須。
				if (this.chkLoggingTriggerStepNo.Enabled == true
				    && this.chkLoggingTriggerStepNo.BoolValue == true)
				{
					// The step part is checked only when its checkbox is both enabled and ticked,
					// and each field only when it is enabled itself.
					if (this.txtLoggingTriggerStepNoProgramName.Enabled == true)
					{
						if (bShowErrMsg)
						{
                            string dummy = this.txtLoggingTriggerStepNoProgramName.StringValue;

							// The program-name error text is passed in the second message
							// position, while the step value below passes none.
							if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.ERROR, Properties.Resources.TriggerProgramNameError, GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
							{
								this.txtLoggingTriggerStepNoProgramName.RollbackText();
								this.txtLoggingTriggerStepNoProgramName.Focus();
								return false;
							}
						}
						else
						{
							if (this.txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
							{
								return false;
							}
						}
					}

					// The step value box has Min 0 and Max 266239 from the designer;
					// TextBoxValidating is what applies those limits and the required flag.
					if (this.txtLoggingTriggerStepNoValue.Enabled == true)
					{
						if (bShowErrMsg)
						{
                            string dummy = this.txtLoggingTriggerStepNoValue.Text;

							if (!this.txtLoggingTriggerStepNoValue.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
							{
								this.txtLoggingTriggerStepNoValue.Focus();
								return false;
							}
						}
						else
						{
							if (this.txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
							{
								return false;
							}
						}
					}
				}

                // デバイス変化とステップ番号の両方のチェックボックスにはチェックが入ってない場合、
                // 必須エラーメッセージ
				if ((this.chkLoggingTriggerDeviceChanging.Enabled == true)
				    && (this.chkLoggingTriggerStepNo.Enabled == true)
				    && (this.chkLoggingTriggerDeviceChanging.BoolValue != true)
				    && (this.chkLoggingTriggerStepNo.BoolValue != true))
				{
					// With the device radio on, at least one of device change or step number has
					// to be ticked. If both checkboxes are enabled and neither is ticked the page
					// is refused, with a message only when bShowErrMsg is true.
					if (bShowErrMsg)
					{
						MessageBox.Show(this,Properties.Resources.LoggingTriggerDeviceRequiredErrorMessage, 
                            Properties.Resources.MessageBoxCaption, 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Information);
					}

					return false;
				}
			}

			// Also reached when the device radio is off: process and operation triggers have no
			// required fields on this page.
			return true;
		}

		/// <summary>
		/// 一貫性チェックを行う。
		/// </summary>
		/// <returns>true:OK, false:NG</returns>
		private bool CheckConsistency()
		{
			// Model データ取得
			DataManager manager = DataManager.GetInstance();
            // nIndex picks which entry of LoggingSettingDataArray this page edits; every read and
            // write on the page uses the same index.
            int nIndex = this._settingControl.SettingIndex;

			LoggingTriggerData orgTriggerData;
			LoggingTriggerData newTriggerData;

			// 現在値を取得
            orgTriggerData = manager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;

            // 新規データ
			newTriggerData = new LoggingTriggerData();

			// The stored trigger data is compared with a freshly built LoggingTriggerData on four
			// fields. The required check runs again only when one of them differs from a new
			// object's value.
			if (orgTriggerData.BDeviceCondition != newTriggerData.BDeviceCondition
				|| orgTriggerData.BDeviceChanging != newTriggerData.BDeviceChanging
				|| orgTriggerData.StrDeviceName != newTriggerData.StrDeviceName
				|| orgTriggerData.BDeviceStepNo != newTriggerData.BDeviceStepNo)
			{
				// Here the check shows messages, so it can move focus and roll back text just as
				// in LeavePage.
				if(!CheckRequired(true))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// データ変更時の処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">ポインタ</param>
		private void DataChanged(object sender, System.EventArgs e)
		{
			// Handlers can fire from InitializeComponent before the page is given its settings
			// control. They are ignored then, so nothing reads SettingIndex too early.
			if (this._settingControl == null)
			{
				return;
			}

            // Each edit of the device name reruns the Validated logic while the box is enabled.
            // That re-evaluates isValidDeviceName and the condition list on every keystroke, not
            // just when focus leaves.
            if (sender == txtLoggingTriggerDeviceName && txtLoggingTriggerDeviceName.Enabled == true)
            {
                txtLoggingTriggerDeviceName_Validated(sender, e);
            }

            // 画面の再描画
            RedrawControls(sender);

			// Set after the redraw, so any value the redraw clears or resets is also counted as a
			// change.
			this._isChanged = true;
		}

		/// <summary>
		/// 各コントロールを再描画する。
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		private void RedrawControls(object sender)
		{
			// Only a full redraw (null) or a change of the condition combo affects enabled states;
			// edits to the text boxes fall through with nothing to redraw.
			if (sender == null 
				|| sender == this.cmbLoggingTriggerDeviceCondition)
			{
				// The device radio's state is the master switch for both the device-change and
				// step-number parts.
				if (this.rdoLoggingTriggerDevice.BoolValue == true)
				{
					this.RedrawControlDeviceCondition(true);
				}
				else
				{
					this.RedrawControlDeviceCondition(false);
				}
			}
		}

		/// <summary>
		/// [トリガー条件]-[デバイス条件]設定コントロールを再描画する。
		/// </summary>
		/// <param name="isEnabled">使用可/不可</param>
		private void RedrawControlDeviceCondition(bool isEnabled)
		{
			// Both checkboxes follow the device radio directly, whatever their own ticked state.
			this.chkLoggingTriggerDeviceChanging.Enabled = isEnabled;
			this.chkLoggingTriggerStepNo.Enabled = isEnabled;

			// Each part is enabled only when its checkbox is enabled and ticked. For example, with
			// the radio on and device change unticked, isEnabled2 becomes false. With the radio
			// off the checkbox is disabled, so isEnabled2 stays false.
			bool isEnabled2 = isEnabled;
			if (this.chkLoggingTriggerDeviceChanging.Enabled == true)
			{
				isEnabled2 = this.chkLoggingTriggerDeviceChanging.BoolValue;
			}
			this.RedrawControlDeviceChanging(isEnabled2);

			bool isEnabled3 = isEnabled;
			if (this.chkLoggingTriggerStepNo.Enabled == true)
			{
				isEnabled3 = this.chkLoggingTriggerStepNo.BoolValue;
			}
			this.RedrawControlStepNo(isEnabled3);
		}

		/// <summary>
		/// [トリガー条件]-[デバイス条件]-[デバイス変化]設定コントロールを再描画する。
		/// </summary>
		/// <param name="isEnabled">使用可/不可</param>
		private void RedrawControlDeviceChanging(bool isEnabled)
		{
			// When the device-change part is turned off, its values are put into a form the
			// disabled controls can keep. The condition value is upper-cased and set to "0" if it
			// is empty or cannot be read in the current radix. A device name that
			// IsValidDeviceName rejects is cleared.
			if (!isEnabled)
			{
                // 入力値のリセットを下にまとめる

                // 条件偶発エラーで設定してはいけない値がクリアされるバグ対応
                // 内容：デバイスを書き換えると入力されていたデバイス名がクリアされる不具合が出ていたので
                // チェックボックスのチェックを外している間は、入力値をクリアしないようにした。

				if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
				{
					// Text that already fails TextBoxValidating is left as it is; only text that
					// passes is checked against the radix below.
					this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper(); //2005.03.15 大文字に変換
					int tmpCondVal = 0;
					if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
					{
						if (this.cmbLoggingTriggerDeviceRadix.IntValue == 1)
						{
							// With decimal radix (1), text that does not parse or falls outside
							// -32768..32767 becomes "0". For example "40000" parses but is above
							// 32767, so it is reset to "0".
							if (!Int32.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out tmpCondVal))
							{
								this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
							}
							if (tmpCondVal < -32768 || tmpCondVal > 32767 )
							{
								this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
							}
						}
						else if (this.cmbLoggingTriggerDeviceRadix.IntValue == 2)
						{
							try
							{
								// With hex radix (2), Convert.ToInt16 reads up to four hex digits
								// as a signed 16-bit value: "FFFF" gives -1 and "8000" gives
								// -32768. Any parse failure lands in the catch and the text
								// becomes "0".
								tmpCondVal = System.Convert.ToInt16(this.txtLoggingTriggerDeviceConditionValue.StringValue, 16 );
								if (tmpCondVal < -32768 || tmpCondVal > 32767 )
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
                    // An empty condition value is stored as "0" while the part is off.
                    this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
                }
                // A name that fails the device check is cleared, and isValidDeviceName is set to
                // false, so the checks below disable the condition, radix and value controls.
                if (!this.IsValidDeviceName(this.txtLoggingTriggerDeviceName.StringValue))
                {
                    this.txtLoggingTriggerDeviceName.StringValue = "";
                    this.isValidDeviceName = false;
                }
                else
                {
                    // A valid name is only upper-cased, so it stays in the box while disabled.
                    this.txtLoggingTriggerDeviceName.StringValue = this.txtLoggingTriggerDeviceName.StringValue.ToUpper(); //2005.03.15 大文字に変換
                }
			}
			// The name box follows the part's state, whatever the name holds.
			this.txtLoggingTriggerDeviceName.Enabled = isEnabled;

            // isValidDeviceName is false by default and is set true only by
            // txtLoggingTriggerDeviceName_Validated. Until a name has passed that check, the
            // condition, radix and value controls stay disabled even while the part is on.
            if (isValidDeviceName == true)
            {
				// ビット条件はwをいれるとエラーになるようにするので
				// 前回NG条件で戻らないようにStringValueはクリアしない
				this.cmbLoggingTriggerDeviceCondition.Enabled = isEnabled;

                // Only a LABEL-type name ever enables radix and value. A BIT-type name gets On/Off
                // conditions, which need no value, so both stay disabled.
                DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                if (deviceType == DeviceType.LABEL)
                {
					if (isEnabled == true)
					{
						// Condition 5 is the entry added with the write caption in
						// SetSettingDataToScreen. It needs no compare value, so the value is
						// normalized the same way as above and radix and value are disabled.
						if ( this.cmbLoggingTriggerDeviceCondition.IntValue == 5 )
						{
							//W書込なら
							if (this.txtLoggingTriggerDeviceConditionValue.StringValue != "")
							{
								// This normalizing repeats the decimal and hex range rules used
								// when the part is turned off, so a disabled value is always a
								// number the stored radix can read, or "0".
								this.txtLoggingTriggerDeviceConditionValue.StringValue = this.txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper(); //2005.03.15 大文字に変換
								int tmpCondVal = 0;
								if (this.txtLoggingTriggerDeviceConditionValue.TextBoxValidating() == 0)
								{
									if (this.cmbLoggingTriggerDeviceRadix.IntValue == 1)
									{
										if (!Int32.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out tmpCondVal))
										{
											this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
										}
										if (tmpCondVal < -32768 || tmpCondVal > 32767 )
										{
											this.txtLoggingTriggerDeviceConditionValue.StringValue = "0";
										}
									}
									else if (this.cmbLoggingTriggerDeviceRadix.IntValue == 2)
									{
										try
										{
											tmpCondVal = System.Convert.ToInt16(this.txtLoggingTriggerDeviceConditionValue.StringValue, 16 );
											if (tmpCondVal < -32768 || tmpCondVal > 32767 )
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
							// Write condition chosen: radix and value are locked even though the
							// part is enabled.
							this.cmbLoggingTriggerDeviceRadix.Enabled = false;
							this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
						}
						else
						{
							// Any other condition for a LABEL name, such as Equal, needs the
							// compare value, so radix and value follow isEnabled.
							this.cmbLoggingTriggerDeviceRadix.Enabled = isEnabled;
							this.txtLoggingTriggerDeviceConditionValue.Enabled = isEnabled;
						}
					}
					else
					{
						// Part turned off: radix and value are disabled along with it.
						this.cmbLoggingTriggerDeviceRadix.Enabled = false;
						this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
					}
                }
                else
                {
                    // A valid name whose type is not LABEL never uses radix or value.
                    this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                    this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
                }
            }
            else
            {
                // With no valid name there is nothing to compare against, so the condition combo
                // is disabled too.
                this.cmbLoggingTriggerDeviceCondition.Enabled = false;
                this.cmbLoggingTriggerDeviceRadix.Enabled = false;
                this.txtLoggingTriggerDeviceConditionValue.Enabled = false;
            }			
			
		}

		/// <summary>
		/// [トリガー条件]-[ステップ番号]設定コントロールを再描画する。
		/// </summary>
		/// <param name="isEnabled">使用可/不可</param>
		private void RedrawControlStepNo(bool isEnabled)
		{
			// When the step part is turned off, its fields are tidied first, while they are still
			// enabled.
			if (!isEnabled)
			{
                // 不正なプログラム名は無効化前にクリアする。
                if (this.txtLoggingTriggerStepNoProgramName.Enabled)
                {
                    // The program name is upper-cased and cleared if it fails TextBoxValidating or
                    // if SettingFileBinOut.ChkReservWord returns false for it.
                    this.txtLoggingTriggerStepNoProgramName.StringValue = this.txtLoggingTriggerStepNoProgramName.StringValue.ToUpper(); //2005.03.15 大文字に変換
                    if (this.txtLoggingTriggerStepNoProgramName.TextBoxValidating() != 0)
                    {
					    this.txtLoggingTriggerStepNoProgramName.StringValue = "";
                    }
                    else 
                    {
                        if (!SettingFileBinOut.ChkReservWord(this.txtLoggingTriggerStepNoProgramName.StringValue))
                        {
                            this.txtLoggingTriggerStepNoProgramName.StringValue = "";
                        }
                    }
                }
                // 数値は、プログラム＋ステップ番号がクリアされていない状態で行う必要があるので
                // プログラム名の後に行う。
                if (this.txtLoggingTriggerStepNoValue.Enabled)
                {
                    // A step value that fails TextBoxValidating becomes "0".
                    if (this.txtLoggingTriggerStepNoValue.TextBoxValidating() != 0)
                    {
                        this.txtLoggingTriggerStepNoValue.StringValue = "0";
                    }
                }
			}


            // All three step fields, the start condition included, share the one enabled state.
            this.txtLoggingTriggerStepNoProgramName.Enabled = isEnabled;
            this.txtLoggingTriggerStepNoValue.Enabled = isEnabled;
            this.cmbLoggingTriggerStepNoStartCondition.Enabled = isEnabled;
		}

		/// <summary>
		/// デバイス条件有効チェックボックスステート変更イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void chkLoggingTriggerDevice_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each radio handler passes rdoLoggingTriggerDevice.Checked, not its own state.
			// Choosing process or operation unchecks the device radio, so the device part is
			// disabled whichever radio raised the event.
			if (sender == this.rdoLoggingTriggerDevice)
			{
				// A radio's CheckedChanged fires for the one being unchecked as well as the one
				// being checked, so this can run twice per click; the sender check keeps each
				// handler to its own radio.
				this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
				this._isChanged = true;
			}
		}

		/// <summary>
		/// プロセス条件ラジオボタンステート変更イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void chkLoggingTriggerProcess_CheckedChanged(object sender, System.EventArgs e)
		{
			// Uses the device radio's state for the reason given in the device handler.
			if (sender == this.rdoLoggingTriggerProcess)
			{
				// Redraws and marks the page changed, the same as the device radio handler.
				this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
				this._isChanged = true;
			}
		}

		/// <summary>
		/// Same pattern for the operation radio: the device part follows the device radio, and the
		/// page is marked changed.
		/// </summary>
		private void chkLoggingTriggerOperation_CheckedChanged(object sender, System.EventArgs e)
		{
			// The sender check keeps this handler to events from its own radio.
			if (sender == this.rdoLoggingTriggerOperation)
			{
				// The device part is redrawn from the device radio's state.
				this.RedrawControlDeviceCondition(this.rdoLoggingTriggerDevice.Checked);
				// Marks the page as edited.
				this._isChanged = true;
			}
		}

		/// <summary>
		/// デバイス変化有効チェックボックスステート変更イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void chkLoggingTriggerDeviceChanging_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the device-change part is redrawn; the step part keeps its state.
			if (sender == this.chkLoggingTriggerDeviceChanging)
			{
				// Passing Checked rather than BoolValue uses the checkbox's live state at the
				// moment of the change.
				this.RedrawControlDeviceChanging(this.chkLoggingTriggerDeviceChanging.Checked);
				// Marks the page as edited.
				this._isChanged = true;
			}
		}

		/// <summary>
		/// ステップ番号有効チェックボックスステート変更イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void chkLoggingTriggerStepNo_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the step part is redrawn; the device-change part keeps its state.
			if (sender == this.chkLoggingTriggerStepNo)
			{
				// Ticking enables the three step fields; unticking tidies them and then disables
				// them in RedrawControlStepNo.
				this.RedrawControlStepNo(this.chkLoggingTriggerStepNo.Checked);
				// Marks the page as edited.
				this._isChanged = true;
			}
		}

		/// <summary>
		/// プログラム名Textカーソル離脱時
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void txtLoggingTriggerStepNoProgramName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// _bleavePage starts true and is set false only when the check below cancels the focus
			// change.
			this._bleavePage = true;

            // Upper-cased first, so the check and the later save both see the same text.
            this.txtLoggingTriggerStepNoProgramName.StringValue = this.txtLoggingTriggerStepNoProgramName.StringValue.ToUpper(); //2005.03.15 大文字に変換

			// Focus moving to the step checkbox or a trigger radio is normally not checked, so the
			// user can turn the part off with a bad value in it. The check still runs for
			// Shift+Tab: GetKeyState with 16 (Shift) and 9 (Tab) sets its high bit 0x8000 while
			// the key is down.
			if (ActiveControl == this.chkLoggingTriggerStepNo
				|| ActiveControl == this.rdoLoggingTriggerProcess
				|| ActiveControl == this.rdoLoggingTriggerOperation
                || ActiveControl == this.rdoLoggingTriggerDevice)
			{
				// Only when both Shift and Tab are held does control carry on to the checks below.
				short selectKey = 0;
				// Shiftキーの状態取得
				selectKey = GetKeyState(16);
				// Shift not held: leave without checking.
				if ((selectKey & 0x8000) == 0)
				{
					// Shift+Tabによる移動でなければ終了
					return;
				}
				// Tabキーの状態取得
				selectKey = GetKeyState(9);
				// Tab not held: leave without checking.
				if ((selectKey & 0x8000) == 0)
				{
					// Both keys held: carry on to the checks below.
					return;
				}
			}
			else
			{
				// キャンセルボタンへのフォーカス移動処理
				if ((this.ActiveControl == null)
					&& (((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtLoggingTriggerStepNoProgramName) == true) )
				{
					// No active control inside this page and focus on the settings control's
					// cancel button: the check is skipped, so cancelling is never blocked by a bad
					// program name.
					return;
				}
			}

			//ＷＦ存在チェック抑止、オクレ再呼出制御対策のためWFのStateChangedが呼ばれた時はしない
			if( this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm() == true )
			{
				// No check while the parent BaseForm reports IsChangeForm.
				return;
			}

			// This second Shift+Tab test covers moves back to any control, not only those listed
			// above.
			short key = 0;
			// Shiftキーの状態取得
			key = GetKeyState(16);

			if ((key & 0x8000) != 0)
			{
				// Shiftが押されていたら
				// Tabキーの状態取得
				key = GetKeyState(9);

				// Shift+Tab is checked here, and the general check below can run again for the
				// same move.
				if ((key & 0x8000) == 0x8000)
				{
					// Tabも押されていたら
					if (sender == this.txtLoggingTriggerStepNoProgramName)
					{
						// On failure the focus change is cancelled and _bleavePage is set false,
						// so the page knows the field holds bad input.
						if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.ERROR, Properties.Resources.TriggerProgramNameError, GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
						{
							// Cancelling the focus change keeps the cursor in the program name.
							e.Cancel = true;
							this._bleavePage = false;
						}
					}  
				}
			}

			// The general check is skipped for moves to the process or operation radio or the step
			// checkbox, so those can still turn the part off.
			if (ActiveControl != this.rdoLoggingTriggerProcess
				&& ActiveControl != this.rdoLoggingTriggerOperation
				&& ActiveControl != this.chkLoggingTriggerStepNo)
			{
				if (sender == this.txtLoggingTriggerStepNoProgramName)
				{
					// Same check and outcome as the Shift+Tab branch: cancel the focus change and
					// clear _bleavePage on failure.
					if (!this.txtLoggingTriggerStepNoProgramName.TextBoxValidating("", GuiIconIdType.ERROR, Properties.Resources.TriggerProgramNameError, GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
					{
						e.Cancel = true;
						this._bleavePage = false;
					}
				}
			}
		}

		/// <summary>
		/// データリセット時に、表示しているデータを設定データ格納領域に書き戻す。
		/// </summary>
		public override void MenuReplaceDevicePreProcess()
		{
			// Writes the visible values back before a data reset; MenuRedraw then reloads them
			// onto the screen.
			SetSettingDataToDataManager();
		}

		/// <summary>
		/// データリセット時(データ取得時)、表示データを再表示する。
		/// </summary>
		public override void MenuRedraw()
		{
			// Reloads the controls from the data without touching _isChanged or the enabled
			// states.
			SetSettingDataToScreen();
		}

		/// <summary>
		/// 設定データから画面に表示する
		/// </summary>
		private void SetSettingDataToScreen()
		{
			// The controls are filled in a fixed order: the name goes in before the condition
			// list, since the list depends on the name's device type; the radix goes in before the
			// value length; and each list is set before its IntValue.
			DataManager manager = DataManager.GetInstance();
            int nIndex = this._settingControl.SettingIndex;

            // The same entry of LoggingSettingDataArray that SetSettingDataToDataManager writes
            // to.
            LoggingTriggerData triggerLogData = manager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;

			// Each BoolValue is copied straight from the stored flag, with no check that exactly
			// one radio is on.
			this.rdoLoggingTriggerDevice.BoolValue = triggerLogData.BDeviceCondition;
			this.rdoLoggingTriggerProcess.BoolValue = triggerLogData.BLogTrg;
			this.rdoLoggingTriggerOperation.BoolValue = triggerLogData.BTriggerOperation;
			this.chkLoggingTriggerDeviceChanging.BoolValue = triggerLogData.BDeviceChanging;
			// The name is set before the condition list is built, because the list depends on the
			// name's type.
			this.txtLoggingTriggerDeviceName.StringValue = triggerLogData.StrDeviceName;

			// デバイス条件欄リスト作成
			SortedList<int, string> list = new SortedList<int, string>();
			// The type comes from the stored name, not from the condition stored with it.
			DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
            
			// ダイアログで設定された変化デバイスの種類によって
			// デバイス条件欄の項目が違います。LT3旧コードを踏襲
			list = new SortedList<int, string>();
			// BIT names get Off-to-On and On-to-Off; LABEL names get Equal and the write entry
			// keyed 5. For any other type the list stays empty, and the combo is then given a
			// stored value that has no entry.
			if (deviceType == DeviceType.BIT)
			{
				list.Add((int)ConditionalExpression.OffOn, Properties.Resources.ConditionalExpressionOffOn);
				list.Add((int)ConditionalExpression.OnOff, Properties.Resources.ConditionalExpressionOnOff);
			}
			else if (deviceType == DeviceType.LABEL)
			{
				list.Add((int)ConditionalExpression.Equal, Properties.Resources.ConditionalExpressionEqual2);
				// The write entry is keyed with the literal 5, the value
				// RedrawControlDeviceChanging tests for.
				list.Add(5, Properties.Resources.ConditionalExpressionWrite);
			}
			// The list is assigned before IntValue, so the stored condition can be found among the
			// entries.
			this.cmbLoggingTriggerDeviceCondition.DataMap = list;
			// The stored enum value is cast to int to match the list keys.
			this.cmbLoggingTriggerDeviceCondition.IntValue = (int)triggerLogData.DeviceConditionalExpression;

			// 基数項目リスト作成
			list = new SortedList<int, string>();
			list.Add((int)PointType.Dec, Properties.Resources.PointTypeDecText);
			list.Add((int)PointType.Hex, Properties.Resources.PointTypeHexText);
			this.cmbLoggingTriggerDeviceRadix.DataMap = list;
			// The stored radix picks the entry; the code treats IntValue 1 as decimal and 2 as
			// hex.
			this.cmbLoggingTriggerDeviceRadix.IntValue = (int)triggerLogData.CardinalNumber;

			// The value text is set after the radix, so MaxLength below matches the radix it is
			// read in.
			this.txtLoggingTriggerDeviceConditionValue.StringValue = triggerLogData.StrConditionValue;
			// Decimal allows 6 characters, enough for "-32768"; hex allows 4, enough for "FFFF".
			if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
			{
				this.txtLoggingTriggerDeviceConditionValue.MaxLength = 6;
			}
			else
			{
				// Four hex digits cover the whole signed 16-bit range read by Convert.ToInt16.
				this.txtLoggingTriggerDeviceConditionValue.MaxLength = 4;
			}

			// Loading counts as the last accepted state: a later radix change or a failed check
			// restores to these values.
			this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            // The text backup pairs with the radix backup just set.
            this.DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

			// The step checkbox is set before its fields are filled; the fields' enabled state is
			// set later by RedrawControls.
			this.chkLoggingTriggerStepNo.BoolValue = triggerLogData.BDeviceStepNo;
			this.txtLoggingTriggerStepNoProgramName.StringValue = triggerLogData.StrProgram;
			// The step number goes in through IntValue, while the designer's default is 1.
			this.txtLoggingTriggerStepNoValue.IntValue = triggerLogData.IStepNumber;

			// 実行条件リスト作成
			list = new SortedList<int, string>();
            // The entries are keyed by CollectionCondition values, matching the cast used when the
            // data is saved.
            list.Add((int)CollectionCondition.Always, Properties.Resources.CollectionConditionAlwaysText);
			list.Add((int)CollectionCondition.On, Properties.Resources.CollectionConditionOnText);
			list.Add((int)CollectionCondition.Off, Properties.Resources.CollectionConditionOffText);
			list.Add((int)CollectionCondition.Approval, Properties.Resources.CollectionConditionApprovalText);
			list.Add((int)CollectionCondition.NonApproval, Properties.Resources.CollectionConditionNonApprovalText);
			// The list is assigned before IntValue, so the stored value can be found.
			this.cmbLoggingTriggerStepNoStartCondition.DataMap = list;

			// The stored ExecutionCondition picks the entry.
			this.cmbLoggingTriggerStepNoStartCondition.IntValue = (int)triggerLogData.ExecutionCondition;
		}

		/// <summary>
		/// 画面情報を格納する。
		/// </summary>
		private void SetSettingDataToDataManager()
		{
			// The reverse of SetSettingDataToScreen: every field is written whether or not its
			// control is enabled, so values normalized by the Redraw methods are what get saved.
			DataManager manager = DataManager.GetInstance();
            // Same index as every other read and write on this page.
            int nIndex = this._settingControl.SettingIndex;

            // The trigger data of the current setting index.
            LoggingTriggerData triggerLogData = manager.SettingData.LoggingSettingDataArray[nIndex].LoggingTriggerData;

			// All three radio states are saved as they stand.
			triggerLogData.BDeviceCondition = this.rdoLoggingTriggerDevice.BoolValue;
			triggerLogData.BLogTrg = this.rdoLoggingTriggerProcess.BoolValue;
			triggerLogData.BTriggerOperation = this.rdoLoggingTriggerOperation.BoolValue;
			// The device-change flag is saved as it stands.
			triggerLogData.BDeviceChanging = this.chkLoggingTriggerDeviceChanging.BoolValue;
			// The name is saved as shown, which is upper case after validation or empty if a
			// redraw cleared it.
			triggerLogData.StrDeviceName = this.txtLoggingTriggerDeviceName.StringValue;
			// Each combo value goes through SByte before the enum cast, so the enums hold the same
			// small numbers the combo lists were keyed with.
			triggerLogData.DeviceConditionalExpression = (ConditionalExpression)(SByte)this.cmbLoggingTriggerDeviceCondition.IntValue;
			// The radix is cast through SByte the same way.
			triggerLogData.CardinalNumber = (PointType)(SByte)this.cmbLoggingTriggerDeviceRadix.IntValue;
			// The value text is saved in the radix just stored, e.g. "FFFF" with hex or "-1" with
			// decimal.
			triggerLogData.StrConditionValue = this.txtLoggingTriggerDeviceConditionValue.StringValue;

			// The step-number flag is saved as it stands.
			triggerLogData.BDeviceStepNo = this.chkLoggingTriggerStepNo.BoolValue;
			// The program name is saved, possibly empty if a redraw cleared it.
			triggerLogData.StrProgram = this.txtLoggingTriggerStepNoProgramName.StringValue;
			// The step number is saved as an int.
			triggerLogData.IStepNumber = this.txtLoggingTriggerStepNoValue.IntValue;
			// The start condition is cast through SByte the same way.
			triggerLogData.ExecutionCondition = (CollectionCondition)(SByte)this.cmbLoggingTriggerStepNoStartCondition.IntValue;
		}

		/// <summary>
		/// デバイス条件チェック
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">キーイベント</param>
		private void txtLoggingTriggerDeviceConditionValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// GetKeyState(17) is the Ctrl key. While Ctrl is held no character filtering is done,
			// so Ctrl shortcuts reach the box.
			short key = GetKeyState(17);

			// High bit 0x8000 set means Ctrl is down.
			if ((key & 0x8000) != 0)
			{
				// Returning leaves e.Handled false, so the key passes.
				return;
			}

			//基数により処理分岐
			if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
			{
				//10進数
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-' || e.KeyChar == '\b')
				{
					//数値、マイナス、BackSpaceキーは有効
					e.Handled = false;
				}
				else
				{
					//上記以外は無効
					e.Handled = true;
				}
			}
			else
			{
				//16進数
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
					(e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
					(e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
					e.KeyChar == '\b')
				{
					//0～9、A～F、a～f、BackSpaceキーは有効
					e.Handled = false;
				}
				else
				{
					// Setting Handled drops the keystroke, so characters outside the radix never
					// reach the text. Pasted text is not filtered here; CheckDeviceCondition
					// catches that.
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// デバイス条件[基数]コンボボッククスステート変更イベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void cmbLoggingTriggerDeviceRadix_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // An unchanged radix needs no conversion. This also stops re-entry when an error path
            // sets the combo back to DeviceRadixBackup.
            if (this.DeviceRadixBackup == this.cmbLoggingTriggerDeviceRadix.IntValue)
            {
                // Nothing changed, so nothing to convert.
                return;
            }

			//既に入力されている数値を新しい基数に変換
			if (this.txtLoggingTriggerDeviceConditionValue.StringValue.Length > 0)
			{
				// The old radix is taken from DeviceRadixBackup, since the combo already shows the
				// new one.
				if (this.DeviceRadixBackup == 1)
				{
					// Going from decimal to hex, the value is parsed as a 16-bit signed number and
					// written with "X", so negatives appear in two's complement: -1 becomes "FFFF"
					// and -32768 becomes "8000". Text that does not fit in Int16 shows the error
					// and puts the radix and the text back to the last values that passed.
					Int16 decVal;
					// TryParse fails on non-numbers and on anything outside -32768..32767.
					if (!Int16.TryParse(this.txtLoggingTriggerDeviceConditionValue.StringValue, out decVal))
					{
						// The error uses this class's CLASS_CODE with detail code 0.
						CtrlError err = new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, 0, Properties.Resources.TriggerDeviceConditionDecError);
						// The message box is shown before the rollback.
						err.ShowMessageBox();
						// Setting the combo back makes the early-return guard above stop any
						// re-entry.
						this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
						// The text is restored to the last accepted value.
						this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;
						// No conversion and no change flag on this path.
						return;
					}
					// Converted text such as "FFFF" replaces the decimal text.
					this.txtLoggingTriggerDeviceConditionValue.StringValue = 
						String.Format("{0:X}" , decVal);
				}
				else
				{
					// Hex to decimal goes through Convert.ToInt16, so "FFFF" becomes "-1" and
					// "7FFF" becomes "32767".
					this.txtLoggingTriggerDeviceConditionValue.StringValue = 
						String.Format("{0:d}" , System.Convert.ToInt16(this.txtLoggingTriggerDeviceConditionValue.StringValue, 16));
				}
			}

			// 数値チェック
			this.CheckDeviceCondition();

			// After a successful check the backups already match the new radix; the maximum length
			// is then switched to fit it.
			if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
			{
				// Six characters for decimal.
				this.txtLoggingTriggerDeviceConditionValue.MaxLength = 6;
			}
			else
			{
				// Four characters for hex.
				this.txtLoggingTriggerDeviceConditionValue.MaxLength = 4;
			}

			// A radix change counts as an edit even though only the value's form changed.
			this._isChanged = true;
		}

        /// <summary>
        /// トリガー条件の「デバイス条件数値」の値のチェックを行い、
        /// エラーの場合はエラーメッセージを表示し、正しい値に復帰する
        /// </summary>
        /// <returns>false:エラー、true:正しい</returns>
		private bool CheckDeviceCondition()
		{
			// テキスト文字列
			string strInput = this.txtLoggingTriggerDeviceConditionValue.StringValue;

			// An empty or disabled value passes. The backups still move to the current radix and
			// text, so a later rollback restores what is now shown, not an older value.
			if (strInput == ""
				|| this.txtLoggingTriggerDeviceConditionValue.Enabled == false )
			{
                // デバイスが無効の時に数値を0にリセットするのだが
                // この時に前回値を更新しないのでnullにできない
                // 前回値挿入
                DeviceRadixBackup
                    = this.cmbLoggingTriggerDeviceRadix.IntValue;
                // Keeps the text backup in step with the radix backup.
                DeviceConditionBackup
                      = this.txtLoggingTriggerDeviceConditionValue.StringValue;

				// Empty or disabled values count as valid.
				return true;
			}

			// Stays 0 unless a parse below succeeds, so the range check only sees parsed values.
			int tmpCondVal = 0;
			// Holds the decimal parse result.
			bool chk;
			// Set only when an error message is shown.
			CtrlError err;

			// Decimal is read as Int32 so that out-of-range numbers such as "40000" still parse
			// and reach the range message below, not the parse message.
			if (this.cmbLoggingTriggerDeviceRadix.IntValue == 1)
			{
				// TryParse fills tmpCondVal only on success.
				chk = Int32.TryParse(strInput, out tmpCondVal);
				// Text that is not an integer at all.
				if (chk == false)
				{
					//エラーメッセージ表示
					err = new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, 0, Properties.Resources.TriggerDeviceConditionDecError);
					// The message is shown before the rollback.
					err.ShowMessageBox();

					// Failed check: radix and text both go back to the last accepted pair.
					this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
					this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;

					// Reports failure after restoring.
					return false;
				}
			}
			else if (this.cmbLoggingTriggerDeviceRadix.IntValue == 2)
			{
				// More than four hex digits is refused before parsing.
				if (strInput.Length > 4)
				{
					//エラーメッセージ表示
					err = new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, 0, Properties.Resources.TriggerDeviceConditionHexError);
					// The message is shown before the rollback.
					err.ShowMessageBox();

					// Radix and text go back to the last accepted pair.
					this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
					this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;

					// Reports failure after restoring.
					return false;
				}

				// Any parse failure is caught here and reported the same way as over-long text.
				try
				{
					// Four hex digits always fit in Int16, e.g. "8000" gives -32768.
					tmpCondVal = System.Convert.ToInt16(strInput, 16 );
				}
				catch (Exception )
				{
					//エラーメッセージ表示
					err = new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, 0, Properties.Resources.TriggerDeviceConditionHexError);

					// The message is shown before the rollback.
					err.ShowMessageBox();

					// Radix and text go back to the last accepted pair.
					this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
					this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;

					// Reports failure after restoring.
					return false;
				}
			}

			// The range test shows the decimal or the hex error text, depending on the radix.
			if (tmpCondVal < -32768 || tmpCondVal > 32767 )
			{
				// The decimal text is the default message.
				string s = Properties.Resources.TriggerDeviceConditionDecError;
				// The hex text replaces it when the radix is hex.
				if (this.cmbLoggingTriggerDeviceRadix.IntValue == 2)
				{
					// Hex radix gets the hex error text.
					s = Properties.Resources.TriggerDeviceConditionHexError;
				}

				//エラーメッセージ表示
				err = new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, 0, s);
				// The message is shown before the rollback.
				err.ShowMessageBox();

				// Radix and text go back to the last accepted pair.
				this.cmbLoggingTriggerDeviceRadix.IntValue = this.DeviceRadixBackup;
				this.txtLoggingTriggerDeviceConditionValue.StringValue = this.DeviceConditionBackup;

				// Reports failure after restoring.
				return false;
			}

			// Success: the current radix and text become the new rollback point.
			this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            // Keeps the text backup in step with the radix backup.
            this.DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

			// The value is valid in its radix.
			return true;
		}

        /// <summary>
        /// デバイス条件のチェック（エラーメッセージ表示なし）
        /// </summary>
        /// <returns>false:エラー、true:正しい</returns>
        private bool CheckDeviceCondition2()
        {
            // テキスト文字列
            string strInput = this.txtLoggingTriggerDeviceConditionValue.StringValue;

            // Silent twin of CheckDeviceCondition for CheckPageRequired. On failure it returns
            // false without a message and without restoring; on success or an empty or disabled
            // value it still moves the backups.
            if (strInput == ""
                || this.txtLoggingTriggerDeviceConditionValue.Enabled == false)
            {
                // デバイスが無効の時に数値を0にリセットするのだが
                // この時に前回値を更新しないのでnullにできない
                // 前回値挿入
                DeviceRadixBackup
                    = this.cmbLoggingTriggerDeviceRadix.IntValue;
                // Keeps the text backup in step with the radix backup.
                DeviceConditionBackup
                      = this.txtLoggingTriggerDeviceConditionValue.StringValue;

                // Empty or disabled values count as valid.
                return true;
            }

            // Stays 0 unless a parse below succeeds.
            int tmpCondVal = 0;
            // Holds the decimal parse result.
            bool chk;

            // Decimal is read as Int32, so numbers like "40000" fail on the range test, not the
            // parse.
            if (this.cmbLoggingTriggerDeviceRadix.IntValue == 1)
            {
                // TryParse fills tmpCondVal only on success.
                chk = Int32.TryParse(strInput, out tmpCondVal);
                // Text that is not an integer at all.
                if (chk == false)
                {
                    // Fails without a message or restoring.
                    return false;
                }
            }
            else if (this.cmbLoggingTriggerDeviceRadix.IntValue == 2)
            {
                // More than four hex digits fails.
                if (strInput.Length > 4)
                {
                    // Fails without a message.
                    return false;
                }

                // Any parse failure fails the check.
                try
                {
                    // Four hex digits always fit in Int16.
                    tmpCondVal = System.Convert.ToInt16(strInput, 16);
                }
                catch (Exception)
                {
                    // Fails without a message.
                    return false;
                }
            }

            // Same -32768..32767 limit as the messaged check.
            if (tmpCondVal < -32768 || tmpCondVal > 32767)
            {
                // Fails without a message.
                return false;
            }

            // Success moves the rollback point as in CheckDeviceCondition.
            this.DeviceRadixBackup = this.cmbLoggingTriggerDeviceRadix.IntValue;
            // Keeps the text backup in step with the radix backup.
            this.DeviceConditionBackup = txtLoggingTriggerDeviceConditionValue.StringValue;

            // The value is valid in its radix.
            return true;
        }

        /// <summary>
        /// Saves the current condition into the word or bit backup, after
        /// ReSettingDetailDeviceCondition has picked it, so a later type change can restore it.
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            // Equal and W count as word conditions; everything else is saved as a bit condition.
            if (cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.Equal ||
               cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.W)
            {
                // Word conditions go to the word backup.
                this.DetailWordDeviceConditionBackup =
                    cmbLoggingTriggerDeviceCondition.IntValue;
            }
            else
            {
                // Every other condition goes to the bit backup.
                this.DetailBitDeviceConditionBackup =
                    cmbLoggingTriggerDeviceCondition.IntValue;
            }
        }

        /// <summary>
        /// Rebuilds the condition list when the device name's type no longer matches the current
        /// selection. For example, after a bit name with On-to-Off was replaced by a LABEL name,
        /// On-to-Off is saved as the bit backup, the list becomes Equal and W, and the word backup
        /// (or Equal if none) is selected.
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            //変更前のタイプを取得
            DeviceType orgDeviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
            // GetDeviceType() reads the type implied by the combo selection. If it already matches
            // the name's type, the list and selection are kept.
            if (this.GetDeviceType() == orgDeviceType)
                return;//変更無しでreturn

            // Stays empty for a name that is neither BIT nor LABEL; SendCondVal then stays 0.
            SortedList<int, string> list = new SortedList<int, string>();

            // The condition to select once the new list is in place.
            int SendCondVal = 0;


            // Bit names: Off-to-On and On-to-Off, with the remembered bit condition or Off-to-On
            // if none.
            if (orgDeviceType == DeviceType.BIT)
            {
                // First bit entry.
                list.Add((int)ConditionalExpression.OffOn, Properties.Resources.ConditionalExpressionOffOn);
                // Second bit entry.
                list.Add((int)ConditionalExpression.OnOff, Properties.Resources.ConditionalExpressionOnOff);

                // Zero means no bit condition has been saved yet.
                if (this.DetailBitDeviceConditionBackup == 0)
                    SendCondVal = (int)ConditionalExpression.OffOn;
                else
                    SendCondVal = this.DetailBitDeviceConditionBackup;

                // The outgoing selection is saved under its own kind before the list is replaced,
                // so switching back later restores it.
                if (cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.Equal ||
                    cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.W)
                {
                    // An outgoing word condition goes to the word backup.
                    this.DetailWordDeviceConditionBackup =
                        cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    // An outgoing bit condition goes to the bit backup.
                    this.DetailBitDeviceConditionBackup =
                       cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }
            else if (orgDeviceType == DeviceType.LABEL)
            {
                // LABEL names: Equal and W, with the remembered word condition or Equal if none.
                list.Add((int)ConditionalExpression.Equal, Properties.Resources.ConditionalExpressionEqual2);
                // Second word entry.
                list.Add((int)ConditionalExpression.W, Properties.Resources.ConditionalExpressionWrite);

                // Zero means no word condition has been saved yet.
                if (this.DetailWordDeviceConditionBackup == 0)
                    SendCondVal = (int)ConditionalExpression.Equal;
                else
                    SendCondVal = this.DetailWordDeviceConditionBackup;

                // The outgoing selection is saved under its kind, as in the bit branch.
                if (cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.Equal ||
                    cmbLoggingTriggerDeviceCondition.IntValue == (int)ConditionalExpression.W)
                {
                    // An outgoing word condition goes to the word backup.
                    this.DetailWordDeviceConditionBackup =
                        cmbLoggingTriggerDeviceCondition.IntValue;
                }
                else
                {
                    // An outgoing bit condition goes to the bit backup.
                    this.DetailBitDeviceConditionBackup =
                       cmbLoggingTriggerDeviceCondition.IntValue;
                }
            }

            // The list is replaced before the selection, so SendCondVal is matched against the new
            // entries.
            this.cmbLoggingTriggerDeviceCondition.DataMap = list;
            // Selects the restored or default condition.
            this.cmbLoggingTriggerDeviceCondition.IntValue = SendCondVal;
        }

        /// <summary>
        /// Gives the device type implied by the condition combo: LABEL for Equal or W, BIT for
        /// Off-to-On or On-to-Off. A disabled combo or any other value gives default(DeviceType).
        /// </summary>
        private DeviceType GetDeviceType()
        {
            // Read before the enabled test; used only while the combo is enabled.
            int DetailCondition = this.cmbLoggingTriggerDeviceCondition.IntValue;
            // A disabled combo gives the default type, which usually differs from the name's type
            // and so leads to a list rebuild.
            if (this.cmbLoggingTriggerDeviceCondition.Enabled)
            {
                //ワード
                if (DetailCondition == (int)ConditionalExpression.Equal ||
                    DetailCondition == (int)ConditionalExpression.W)
                 {
                     // Word conditions imply LABEL.
                     return DeviceType.LABEL;
                 }
                else if (DetailCondition == (int)ConditionalExpression.OffOn ||
                        DetailCondition == (int)ConditionalExpression.OnOff)
                {
                    // Bit conditions imply BIT.
                    return DeviceType.BIT;
                }
            }

            // The default enum value, used when no type can be read from the combo.
            return default(DeviceType);
        }

		/// <summary>
		/// デバイス名テキストボックスからフォーカスが外れた時の処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void txtLoggingTriggerDeviceName_Validated(object sender, System.EventArgs e)
		{
            // Also called from DataChanged on every name edit. The validity flag is set first
            // because RedrawControlDeviceChanging reads it to enable the condition controls. The
            // list is rebuilt after the redraw, and the backup is saved last, from the final
            // selection.
            if (sender == this.txtLoggingTriggerDeviceName)
            {
                // Q版では記号の許可不許可で操作不可になるのでデバイスの編集前に調べるように修正
                this.isValidDeviceName = IsValidDeviceName(this.txtLoggingTriggerDeviceName.StringValue);

                // 画面の再描画
                RedrawControlDeviceChanging(chkLoggingTriggerDeviceChanging.Checked);

                // Matches the condition list to the name's type.
                ReSettingDetailDeviceCondition();
                // Records the now-selected condition under its kind.
                SetDeviceConditionBackup();
            }
		}

		/// <summary>
		/// デバイス名Textカーソル離脱時
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void txtLoggingTriggerDeviceName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// _bleavePage starts true and is cleared only by a failed check below.
			this._bleavePage = true;

			// Moving to the device-change checkbox or the process or operation radio is checked
			// only under Shift+Tab (GetKeyState 16 and 9, high bit 0x8000), so the user can turn
			// the part off with a bad name in it.
			if (ActiveControl == this.chkLoggingTriggerDeviceChanging
				|| ActiveControl == this.rdoLoggingTriggerProcess
				|| ActiveControl == this.rdoLoggingTriggerOperation)
			{
				// Only when both Shift and Tab are held does control carry on to the checks below.
				short selectKey = 0;
				// Shiftキーの状態取得
				selectKey = GetKeyState(16);
				// Shift not held: leave without checking.
				if ((selectKey & 0x8000) == 0)
				{
					// Shift+Tabによる移動でなければ終了
					return;
				}
				// Tabキーの状態取得
				selectKey = GetKeyState(9);
				// Tab not held: leave without checking.
				if ((selectKey & 0x8000) == 0)
				{
					// Both keys held: carry on to the checks below.
					return;
				}
			}
			else
			{
				// With no active control inside the page, the check is skipped for the cancel
				// button, and for the back button or the parent form's tree view while the name is
				// still empty.
				if (ActiveControl == null)
				{
					// Cancelling is never blocked by the device name.
					if ( ((LoggingControl_LQCPU)_settingControl).IsCancelBtmFocused(this.txtLoggingTriggerDeviceName) == true)
					{
						return;
					}
					// The back button is allowed only while the name is empty.
					if ( ((LoggingControl_LQCPU)_settingControl).IsBackBtmFocused() == true
						&& sender == this.txtLoggingTriggerDeviceName
						&& this.txtLoggingTriggerDeviceName.Text.ToString() == "" )
					{
						return;
					}
					// The tree view is allowed only while the name is empty.
					if ( ((BaseForm)this.ParentForm).IsTreeViewFocused() == true
						&& this.txtLoggingTriggerDeviceName.Text.ToString() == "" )
					{
						return;
					}
				}
			}

			//ＷＦ存在チェック抑止、オクレ再呼出制御対策のためWFのStateChangedが呼ばれた時はしない
			if( this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm() == true )
			{
				// No check while the parent BaseForm reports IsChangeForm.
				return;
			}

			// This second Shift+Tab test covers moves back to any control.
			short key = 0;
			// Shiftキーの状態取得
			key = GetKeyState(16);

			if ((key & 0x8000) != 0)
			{
				// Shiftが押されていたら
				// Tabキーの状態取得
				key = GetKeyState(9);

				// Shift and Tab both held.
				if ((key & 0x8000) == 0x8000)
				{
					// Tabも押されていたら
					if (sender == this.txtLoggingTriggerDeviceName)
					{
						// On failure the move is cancelled and _bleavePage cleared. On success the
						// name is upper-cased and must still resolve through GetDeviceEnd, the
						// same rule as in CheckRequired.
						if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.ERROR))
						{
							// Keeps the cursor in the name box.
							e.Cancel = true;
							this._bleavePage = false;
						}
						else
						{
							// The name is stored in upper case before the lookup.
							this.txtLoggingTriggerDeviceName.StringValue = this.txtLoggingTriggerDeviceName.StringValue.ToUpper(); //2005.03.15 大文字に変換

                            // デバイス欄からフォーカスが移行する際に、チェックを行ないます。
                            // Q/LCPUでは新たにデバイスタイプを判別するメソッドを追加し、
                            // ビットならビット、ラベルならラベルにエンドパートを作成し、
                            // デバイス名変換テーブルに無ければエラーメッセージを出力し、フォーカスをずらさない。
                            DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                            // Words are the default; bit devices are looked up as BIT.
                            DataType tmpDevType = DataType.WORD;
                            if (deviceType == DeviceType.BIT)
                            {
                                tmpDevType = DataType.BIT;
                            }
                            // Null means the name cannot be resolved.
                            string labelName = DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, tmpDevType, 1);
                            if (labelName == null)
                            {
                                // An unresolvable name blocks the move with its own message.
                                MessageBox.Show(Properties.Resources.TriggerDeviceNameError,
                                                Properties.Resources.MessageBoxCaption,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                MessageBoxIcon.Information
                                                );
                                // Keeps the cursor in the name box.
                                e.Cancel = true;
                                this._bleavePage = false;
                            }
						}
					}  
				}
			}

			// The general check, skipped for moves to the process or operation radio or the
			// device-change checkbox. It can repeat the Shift+Tab check above for the same move.
			if (ActiveControl != this.rdoLoggingTriggerProcess
				&& ActiveControl != this.rdoLoggingTriggerOperation
				&& ActiveControl != this.chkLoggingTriggerDeviceChanging)
			{
				if (sender == this.txtLoggingTriggerDeviceName)
				{
					// A failed format check returns at once, so the type lookup below only sees
					// names that passed.
					if (!this.txtLoggingTriggerDeviceName.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, Properties.Resources.TriggerDeviceNameError, GuiIconIdType.ERROR))
					{
						// Keeps the cursor in the name box.
						e.Cancel = true;
						this._bleavePage = false;
						return;
					}

					// The name is stored in upper case before the lookup.
					this.txtLoggingTriggerDeviceName.StringValue = this.txtLoggingTriggerDeviceName.StringValue.ToUpper(); //2005.03.15 大文字に変換

                    // デバイス欄からフォーカスが移行する際に、チェックを行ないます。
                    // Q/LCPUでは新たにデバイスタイプを判別するメソッドを追加し、
                    // ビットならビット、ラベルならラベルにエンドパートを作成し、
                    // デバイス名変換テーブルに無ければエラーメッセージを出力し、フォーカスをずらさない。
                    DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingTriggerDeviceName.StringValue);
                    // Words are the default; bit devices are looked up as BIT.
                    DataType tmpDevType = DataType.WORD;
                    if (deviceType == DeviceType.BIT)
                    {
                        tmpDevType = DataType.BIT;
                    }
                    // Null means the name cannot be resolved.
                    string labelName = DataManager.GetDeviceEnd(this.txtLoggingTriggerDeviceName.StringValue, tmpDevType, 1);
                    if (labelName == null)
                    {
                        // An unresolvable name blocks the move with its own message.
                        MessageBox.Show(Properties.Resources.TriggerDeviceNameError,
                                        Properties.Resources.MessageBoxCaption,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        MessageBoxIcon.Information
                                        );
                        // Keeps the cursor in the name box.
                        e.Cancel = true;
                        this._bleavePage = false;
                    }
				}
			}
		}

        /// <summary>
        /// 有効なデバイス名かどうかを返す 処理はAPI呼び出しのラッパー
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>true:有効, false:無効</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // Null or empty names are invalid without calling DataManager.CheckDevice.
            bool isValid = false;
            AppCheckResult retResult;
            if (String.IsNullOrEmpty(deviceName) == false)
            {
                // The name is checked with DeviceCheckMode.WriteLetterNotPermit; any result with
                // IsError set counts as invalid.
                retResult = DataManager.CheckDevice(deviceName, DeviceCheckMode.WriteLetterNotPermit);
                // Valid only when the check reports no error.
                isValid = !(retResult.IsError);
            }
            // False for empty names and for names the check rejects.
            return isValid;
        }

		/// <summary>
		/// 実行数Textカーソル離脱時
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void txtLoggingTriggerStepNoValue_Validating(object sender, CancelEventArgs e)
		{
			// Same skip rules as the other Validating handlers: the cancel button, IsChangeForm,
			// and moves to the process or operation radio or the step checkbox are not checked.
			// There is no Shift+Tab case here.
			this._bleavePage = true;
            //キャンセルボタンにフォーカスがある場合はチェックしない
            if(ActiveControl == null)
            {
                // Cancelling is never blocked by the step value.
                if(((LoggingControl_LQCPU)_settingControl).IsCancelBtmFocused(this.txtLoggingTriggerStepNoValue) == true)
                {
                    return;
                }
            }

			//ＷＦ存在チェック抑止、オクレ再呼出制御対策のためWFのStateChangedが呼ばれた時はしない
			if( this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm() == true )
			{
				// No check while the parent BaseForm reports IsChangeForm.
				return;
			}

			// Moves to these controls are not checked, so the step part can be turned off.
			if (ActiveControl != this.rdoLoggingTriggerProcess
				&& ActiveControl != this.rdoLoggingTriggerOperation
				&& ActiveControl != this.chkLoggingTriggerStepNo)
			{
				if (sender == this.txtLoggingTriggerStepNoValue)
				{
					// TextBoxValidating applies the designer's 0..266239 range and shows the
					// step-number error text on failure.
					if (!this.txtLoggingTriggerStepNoValue.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, Properties.Resources.TriggerStepNoError, GuiIconIdType.ERROR))
					{
						// Keeps the cursor in the step box.
						e.Cancel = true;
						this._bleavePage = false;
					}
				}
			}
		}

		/// <summary>
		/// デバイス条件Textカーソル離脱時
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void txtLoggingTriggerDeviceConditionValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// _bleavePage starts true and is later overwritten with the check results.
			this._bleavePage = true;

            //キャンセルボタンにフォーカスがある場合は入力チェックしない
            if (ActiveControl == null)
            {
                // Cancelling is never blocked by the condition value.
                if(((LoggingControl_LQCPU)_settingControl).IsCancelBtmFocused(this.txtLoggingTriggerDeviceConditionValue) == true)
                {
                    return;
                }
            }

			//ＷＦ存在チェック抑止、オクレ再呼出制御対策のためWFのStateChangedが呼ばれた時はしない
			if( this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm() == true )
			{
				// No check while the parent BaseForm reports IsChangeForm.
				return;
			}

			// Moving to the condition combo never blocks. The value is quietly fixed instead: text
			// failing TextBoxValidating becomes "0", and a decimal value outside -32768..32767,
			// e.g. "40000", becomes "0".
			if (ActiveControl == this.cmbLoggingTriggerDeviceCondition)
			{
                // バックフォーカス絡みのバグを修正する際に、
                // 前回値保持を含めるように修正しました。
                txtLoggingTriggerDeviceConditionValue.StringValue
                     = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper();

                // 値入力に不備があった場合
                if (txtLoggingTriggerDeviceConditionValue.TextBoxValidating()
                   != 0)
                {
                    // Bad text is replaced, not refused.
                    txtLoggingTriggerDeviceConditionValue.Text = "0";
                    // Returns without cancelling, so focus reaches the combo.
                    return;
                }
                // いままで通りの入力
                else
                {
                    // 値チェック
                    if (cmbLoggingTriggerDeviceRadix.IntValue == 1)
                    {
                        // Stays 0 if the text does not parse.
                        int nResult = 0;
                        // The parse result only feeds the range test below.
                        Int32.TryParse(txtLoggingTriggerDeviceConditionValue.Text, out nResult);
                        // Out-of-range decimal values are replaced with "0".
                        if (nResult < -32768 || nResult > 32767)
                        {
                            // Replaced without a message.
                            txtLoggingTriggerDeviceConditionValue.Text = "0";
                        }
                    }
                }
                // The full check below is skipped for moves to the combo.
                return;
			}

			// Moves to the process or operation radio or the device-change checkbox are not
			// checked, so the part can be turned off.
			if (ActiveControl != this.rdoLoggingTriggerProcess
				&& ActiveControl != this.rdoLoggingTriggerOperation
				&& ActiveControl != this.chkLoggingTriggerDeviceChanging)
			{
				// Only events from the value box are checked here.
				if (sender == this.txtLoggingTriggerDeviceConditionValue)
				{
					// Upper-casing makes hex digits typed as a to f match the stored form.
					txtLoggingTriggerDeviceConditionValue.StringValue = txtLoggingTriggerDeviceConditionValue.StringValue.ToUpper(); //2005.03.15 大文字に変換

					// _bleavePage holds the format result first, then the range result from
					// CheckDeviceCondition. If either fails the move is cancelled. A range failure
					// also rolls the text back after CheckDeviceCondition has restored its
					// backups.
					this._bleavePage = txtLoggingTriggerDeviceConditionValue.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR);
					if (this._bleavePage == true)
					{
                        // false時
                        // ローリングバック。
                        this._bleavePage = CheckDeviceCondition();
						// The range check failed.
						if (this._bleavePage == false)
						{
							// Keeps the cursor in the value box.
							e.Cancel = true;

							// Returns the box to its last accepted text.
							txtLoggingTriggerDeviceConditionValue.RollbackText();
						}
					}
					else
					{
						// The format check failed, so the move is cancelled without a rollback.
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// プロジェクトのページチェックをする。
		/// </summary>
		public override bool CheckPageRequired()
		{
			// Silent mode: no messages, focus changes or rollbacks, only the pass or fail result.
			return this.CheckRequired(false);
		}

        /// <summary>
        /// デバイス名表示変換
        /// </summary>
        private void ConvDeviceStart()
        {
            //DataManager の取得
            DataManager manager = DataManager.GetInstance();

            // Returns early when the manager, its setting data, the current logging setting or
            // that setting's LoggingIntervalData is null.
            if (manager == null) return;

            //SettingData未生成なら終了
            if (manager.SettingData == null) return;

            //ロギング設定未生成なら終了
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null) return;

            //ロギング間隔データ未生成なら終了
            if (manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData == null) return;

            // The stored trigger device name is passed through DataManager.GetDeviceText and
            // written back into the data. EnterPage calls this before SetSettingDataToScreen, so
            // the page shows and validates the converted form.
            manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName = DataManager.GetDeviceText(
                manager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTriggerData.StrDeviceName);
        }
	}
}
