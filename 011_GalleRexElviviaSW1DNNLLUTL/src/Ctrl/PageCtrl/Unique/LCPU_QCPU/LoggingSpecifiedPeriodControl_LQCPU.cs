/*
 * A settings page for one logging entry's specified-period condition. The user enters a device
 * name, a condition (ON/OFF for bit devices, "=" for word devices), a radix and a condition value.
 * EnterPage opens a change on the DataManager singleton, converts the stored device name and
 * copies the entry at _settingControl.SettingIndex onto the controls. LeavePage runs the required
 * checks, writes the controls back and calls Commit, so the two calls bracket each visit.
 * Validating and Validated handlers check the device name, enable or disable the dependent
 * controls and swap the condition choices when the device kind changes. The backup fields hold the
 * last accepted radix, value and per-kind condition so that rejected input can be restored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using LoggingSpecifiedPeriodData = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingTriggerData;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
	/// <summary>
	/// 指定期間ロギング条件設定画面を表すコントロールクラスです。
	/// </summary>
	public class LoggingSpecifiedPeriodControl_LQCPU : PageControl {
		#region Constructors

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public LoggingSpecifiedPeriodControl_LQCPU()
		{
			// このメソッドはデザイナ用です。変更しないでください。
			InitializeComponent();

			// アイテム名設定
			this.txtLoggingSpecifiedPeriodDeviceName.ItemName = Resources.LoggingSpecifiedPeriodControlTxtLoggingSpecifiedPeriodDeviceName;
			// Item names are set after InitializeComponent because the designer code assigns null
			// to ItemName on both text boxes.
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.ItemName = Resources.LoggingSpecifiedPeriodControlTxtLoggingSpecifiedPeriodDeviceConditionValue;
			// Set after InitializeComponent, so this limit overrides any value applied from the
			// resources.
			txtLoggingSpecifiedPeriodDeviceName.MaxLength = 32;
		}
		#endregion

		#region Methods
		/// <summary>
		/// フォーカスをセットする処理。
		/// </summary>
		public override void MoveFocus()
		{
			DataManager dataManager = DataManager.GetInstance();
			int settingIndex = this._settingControl.SettingIndex;
			// Focus moves to the device name only when an entry exists, its name is non-empty and
			// the project-level device check on that entry returns false.
			if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSpecifiedPeriodData != null
				&& dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSpecifiedPeriodData.StrDeviceName != ""
				&& !DataManager.CheckSpecifiedPeriodDeviceSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex])
				)
			{
				this.txtLoggingSpecifiedPeriodDeviceName.Focus();
			}
		}

		/// <summary>
		/// ページが表示されるときに呼び出されます。
		/// </summary>
		public override void EnterPage()
		{
			base.EnterPage();

			DataManager dataManager = DataManager.GetInstance();
			// Paired with dataManager.Commit in LeavePage, which runs only when the page is left
			// without cancellation or a failed required check.
			dataManager.StartChange();

			// 入力操作不要になったデバイス種類をDデバイスに変換
			this.ConvDeviceStart();

			// 設定データ→コントロール
			this.SetSettingDataToScreen();

			// 描画調整
			this.RedrawControls(null);

			// Loading values into the text boxes raises TextChanged, which calls DataChanged and
			// sets _isChanged, so the flag is cleared only after the screen is filled.
			this._isChanged = false;

			if(dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSpecifiedPeriodData != null
				&& dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSpecifiedPeriodData.StrDeviceName != "")
			{
				//フォーカスを当てる前に入力値をバリデーション
				this.txtLoggingSpecifiedPeriodDeviceName.Text = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSpecifiedPeriodData.StrDeviceName.ToString();
				// バリデーション前にバックアップ
				string prevDevice = this.txtLoggingSpecifiedPeriodDeviceName.Text;

				// A stored, non-empty name is put through the same format check used by
				// CheckRequired and the Validating handler, so an invalid saved name is caught as
				// soon as the page opens.
				if(!txtLoggingSpecifiedPeriodDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.SpecifiedPeriodDeviceNameError, GuiIconIdType.Error))
				{
					txtLoggingSpecifiedPeriodDeviceName.Text = prevDevice;
					return;
				}
			}
		}

		/// <summary>
		/// ページから切り替わるときに呼び出されます。
		/// </summary>
		/// <param name="isCanceled">true:キャンセル、false:キャンセルでない</param>
		/// <param name="isRequiredCheck">true:OKボタン押下中であり、必須チェックを実施する、false:必須チェックを実施しない。</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);
			// The base class may already have cancelled the switch; in that case nothing is
			// checked or saved.
			if(isCanceled)
			{
				return;
			}
			DataManager dataManager = DataManager.GetInstance();

			// 必須チェック
			if(isRequiredCheck && !this.CheckRequired(true))
			{
				// A failed required check with messages shown cancels the page switch, so the
				// setting data is neither written nor committed.
				isCanceled = true;
				return;
			}

			// コントロール→設定データ
			this.SetSettingDataToDataManager();

			// Called only after SetSettingDataToDataManager, so the values being committed are the
			// ones currently on screen.
			dataManager.Commit();
		}
		/// <summary>
		/// 指定期間ロギング設定の必須チェックを行います。
		/// </summary>
		/// <param name="bShowErrMsg">エラーメッセージを表示するかどうか</param>
		private bool CheckRequired(bool bShowErrMsg)
		{
#region デバイス名入力チェック
			//ロギングデータがONでないときはロギング条件分岐の方もチェックしない
			if(this.txtLoggingSpecifiedPeriodDeviceName.Enabled)
			{
				//エラー時は表示しても画面移動を止めたくない場合
				if(bShowErrMsg)
				{
					//書式チェック
					if(!this.txtLoggingSpecifiedPeriodDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.SpecifiedPeriodDeviceNameError, GuiIconIdType.Error))
					{
						// RollbackText returns the box to its last backed-up text before focus is
						// put back on it.
						this.txtLoggingSpecifiedPeriodDeviceName.RollbackText();
						this.txtLoggingSpecifiedPeriodDeviceName.Focus();
						return false;
					}
					// 小文字で入力された場合の考慮
					this.txtLoggingSpecifiedPeriodDeviceName.StringValue = this.txtLoggingSpecifiedPeriodDeviceName.StringValue.ToUpper();

					//デバイスの存在チェック
					DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);
					// The data type passed to GetDeviceEnd follows the device kind: BIT for bit
					// devices and WORD for everything else.
					DataType dataType = DataType.WORD;
					if(deviceType == DeviceType.BIT)
					{
						dataType = DataType.BIT;
					}

					// A null result for a range of one point is taken to mean that the name does
					// not address an existing device.
					if(DataManager.GetDeviceEnd(this.txtLoggingSpecifiedPeriodDeviceName.StringValue, dataType, 1) == null)
					{
						MessageBox.Show(Resources.SpecifiedPeriodDeviceNameError, Resources.MessageBoxCaption,
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						this.txtLoggingSpecifiedPeriodDeviceName.Focus();

						return false;
					}
				}
				else
				{
					// The silent path uses the no-argument overload, where any non-zero result
					// counts as a failure; nothing is shown, rolled back or focused.
					if(this.txtLoggingSpecifiedPeriodDeviceName.TextBoxValidating() != 0)
					{
						return false;
					}
					// 小文字で入力された場合の考慮
					this.txtLoggingSpecifiedPeriodDeviceName.StringValue = this.txtLoggingSpecifiedPeriodDeviceName.StringValue.ToUpper();

					//デバイスの存在チェック
					DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);
					DataType dataType = DataType.WORD;
					if(deviceType == DeviceType.BIT)
					{
						dataType = DataType.BIT;
					}

					if(DataManager.GetDeviceEnd(this.txtLoggingSpecifiedPeriodDeviceName.StringValue, dataType, 1) == null)
					{
						return false;
					}
				}
			}
#endregion
#region 条件分岐値 入力チェック
			// The value box is enabled only by RedrawControlDeviceChanging for a valid word
			// device, so bit devices and invalid names skip this whole check.
			if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled)
			{
				if(bShowErrMsg)
				{
					//書式チェック
					if(!this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
					{
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.Focus();
						return false;
					}

					//使用できる数値か
					if(!this.CheckDeviceCondition())
					{
						// On failure, CheckDeviceCondition has already shown its message and
						// restored the radix and text from the backups; the rollback then applies
						// the text box's own backup.
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.RollbackText();
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.Focus();
						return false;
					}
				}
				else
				{
					if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextBoxValidating() != 0)
					{
						return false;
					}

					//使用できる数値か
					if(!this.CheckDeviceCondition2())
					{
						// CheckDeviceCondition2 applies the same rules without messages or
						// restores, because this path serves CheckPageRequired.
						return false;
					}
				}
			}
#endregion
			return true;
		}
#region DataChanged
		/// <summary>
		/// 各コントロールのデータが変更された際に呼び出されるメソッドです。
		/// </summary>
		/// <param name="sender">変更されたコントロール</param>
		/// <param name="e">EventArgs</param>
		private void DataChanged(object sender, EventArgs e)
		{
			// Events raised while no owning settings control is attached, such as during designer
			// initialization, are ignored.
			if(this._settingControl == null)
				return;

			//指定期間デバイス名が入室直後と別コントロールフォーカスの場合のみ
			if(sender == this.txtLoggingSpecifiedPeriodDeviceName &&
				this.txtLoggingSpecifiedPeriodDeviceName.Enabled  )
			{
				//バリエーションチェック
				//デバイスを変更した場合はデバイス名のバリデートデータを行う
				//バリデートでエラーの場合はイベントが発生しないので
				this.txtLoggingSpecifiedPeriodDeviceName_Validated(sender, e);
			}

			//描画調整
			this.RedrawControls(sender);

			// EnterPage clears this flag after its own loading, so it stays set only for changes
			// made after the page is shown.
			this._isChanged = true;
		}

		/// <summary>
		/// 各コントロールの描画調整を行います。
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロール</param>
		private void RedrawControls(object sender)
		{
			//指定期間デバイス条件
			if((sender == null) ||
				(sender == this.cmbLoggingSpecifiedPeriodDeviceCondition))
				this.RedrawControlDeviceCondition(true);
		}

		/// <summary>
		/// 指定期間デバイス条件 の描画を調整します。
		/// </summary>
		/// <param name="isEnabled"></param>
		private void RedrawControlDeviceCondition(bool isEnabled)
		{
			//Validating時のRedrawからisEnabledが変被らない場合もあるのでコントロール名渡しでの動作が必要
			this.RedrawControlDeviceChanging(isEnabled);
		}

		/// <summary>
		/// 指定期間デバイス名の変化時処理を調整します。
		/// </summary>
		/// <param name="isEnabled"></param>
		private void RedrawControlDeviceChanging(bool isEnabled)
		{
			// Validating時のRedrawからisEnabledが変わらない場合もあるのでコントロール名渡しでの動作が必要
			this.txtLoggingSpecifiedPeriodDeviceName.Enabled = isEnabled;

			// isValidDeviceName is updated only in the Validated handler; until it is true, the
			// condition, radix and value controls stay disabled. A valid word device enables radix
			// and value, while a valid bit device disables both. A valid device of any other kind
			// leaves them as they were.
			if(isValidDeviceName)
			{
				this.cmbLoggingSpecifiedPeriodDeviceCondition.Enabled = isEnabled;

				DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);

				//====ビットデバイスの場合は入力コントロールを操作不可にする
				if(deviceType == DeviceType.WORD)
				{
					this.cmbLoggingSpecifiedPeriodDeviceRadix.Enabled = isEnabled;
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled = isEnabled;
				}
				else if(deviceType == DeviceType.BIT)
				{
					this.cmbLoggingSpecifiedPeriodDeviceRadix.Enabled = false;
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled = false;
				}
			}
			else
			{
				this.cmbLoggingSpecifiedPeriodDeviceCondition.Enabled = false;

				this.cmbLoggingSpecifiedPeriodDeviceRadix.Enabled = false;
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled = false;
			}
		}
#endregion

		/// <summary>
		/// デバイス一括置換実行時に呼出されます。
		/// </summary>
		public override void MenuReplaceDevicePreProcess()
		{
			// コントロール→設定データ
			this.SetSettingDataToDataManager();
		}

		/// <summary>
		/// デバイス一括置換実行後に呼出されます。
		/// </summary>
		public override void MenuRedraw()
		{
			// 設定データ→コントロール
			this.SetSettingDataToScreen();
		}

		#region ロギング設定値描画
		/// <summary>
		/// 設定情報データを画面コントロールに設定します。
		/// </summary>
		private void SetSettingDataToScreen()
		{
			DataManager dataManager = DataManager.GetInstance();
			int loggingIndex = this._settingControl.SettingIndex;

			LoggingSpecifiedPeriodData spd = dataManager.SettingData.LoggingSettingDataArray[loggingIndex].LoggingSpecifiedPeriodData;

			this.txtLoggingSpecifiedPeriodDeviceName.StringValue = spd.StrDeviceName;

			SortedList<int, string> dataMap = new SortedList<int, string>();
			// The condition choices depend on the device kind: BIT gives ON and OFF, WORD gives
			// "=", and any other kind leaves the list empty.
			DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);

			//ビットデバイスのとき は ON OFF
			dataMap = new SortedList<int, string>();
			if(deviceType == DeviceType.BIT)
			{
				dataMap.Add((int)ConditionalExpression.COND_EXP_ON, Resources.ConditionalExpressionOn);
				dataMap.Add((int)ConditionalExpression.COND_EXP_OFF, Resources.ConditionalExpressionOff);
			}
			//ワードデバイス のとき は ＝
			else if(deviceType == DeviceType.WORD)
			{
				dataMap.Add((int)ConditionalExpression.COND_EXP_EQUAL, Resources.ConditionalExpressionEqual2);
			}

			this.cmbLoggingSpecifiedPeriodDeviceCondition.DataMap = dataMap;
			// The stored expression is selected after the list is replaced, so it must be one of
			// the keys that were just added.
			this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue
				= (int)spd.DeviceConditionalExpression;

			dataMap = new SortedList<int, string>();
			dataMap.Add((int)PointType.POINT_DEC, Resources.PointTypeDecText);
			dataMap.Add((int)PointType.POINT_HEX, Resources.PointTypeHexText);
			this.cmbLoggingSpecifiedPeriodDeviceRadix.DataMap = dataMap;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue
				= (int)spd.CardinalNumber;

			this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = spd.StrConditionValue;

			//デバイス条件はどの番号も必ず存在する変数なのでValidatingメソッドは不要
			if(this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == (int)PointType.POINT_DEC)
			{
				// The limits fit the widest text in each radix: decimal "-32768" has 6 characters
				// and hex "FFFF" has 4.
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.MaxLength = 6;
			}
			else
			{
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.MaxLength = 4;
			}

			// The backups start from the loaded values, so the first rejected input is restored to
			// what was stored.
			this.deviceRadixBackup = this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
			this.deviceConditionBackup = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;
		}

		/// <summary>
		/// 指定期間ロギング条件設定情報を設定します。
		/// </summary>
		private void SetSettingDataToDataManager()
		{
			DataManager dataMng = DataManager.GetInstance();
			int loggingIndex = this._settingControl.SettingIndex;

			LoggingSpecifiedPeriodData loggingSpecifiedPeriodData = dataMng.SettingData.LoggingSettingDataArray[loggingIndex].LoggingSpecifiedPeriodData;

			// Each field is written into the object held in LoggingSettingDataArray; LeavePage
			// calls Commit afterwards.
			loggingSpecifiedPeriodData.StrDeviceName = this.txtLoggingSpecifiedPeriodDeviceName.StringValue;
			loggingSpecifiedPeriodData.DeviceConditionalExpression
				= (ConditionalExpression)(sbyte)this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
			loggingSpecifiedPeriodData.CardinalNumber
				= (PointType)(sbyte)this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
			loggingSpecifiedPeriodData.StrConditionValue = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;
		}

		#endregion
		/// <summary>
		/// While Ctrl is held (the high bit of GetKeyState), every key passes so that shortcuts
		/// keep working. Otherwise decimal mode accepts only digits, '-' and backspace, and hex
		/// mode accepts 0-9, a-f, A-F and backspace. Any other key is swallowed by setting Handled
		/// to true. Lowercase hex letters are uppercased later in validation.
		/// </summary>
		private void txtLoggingSpecifiedPeriodDeviceConditionValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			//[Ctrl]キーが押されているときはなにもしない ctrl z や ctrl c などが入力できるでしょ
			if((GetKeyState((int)Keys.ControlKey) & 0x8000) != 0) 
			{
				return;
			}

			if(this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == (int)PointType.POINT_DEC)
			{
				if(((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
				   ((e.KeyChar == '-')) ||
				   ((e.KeyChar == (char)8)))
				{
					e.Handled = false;
					return;
				}
				e.Handled = true;
			}
			else
			{
				if(((e.KeyChar >= '0') && (e.KeyChar <= '9')) ||
				   ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) ||
				   ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) ||
				   (e.KeyChar == (char)8))
				{
					e.Handled = false;
					return;
				}
				e.Handled = true;
			}
			return;
		}

		private void cmbLoggingSpecifiedPeriodDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
		{
			//選択したアイテムが現在表示されているアイテムと同じ場合は何もしない
			if(this.deviceRadixBackup == this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue)
			{
				// When the selection equals the last accepted radix, nothing is converted. This
				// also stops repeat handling when CheckDeviceCondition writes the backup radix
				// back into the combo.
				return;
			}

			//先にメッセージを上げておかないと誤った時回りまわってタブが変わってしまう
			if(deviceRadixBackup != 0)
			{
				//キャンセルは0を入れるしかない
				if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled)
				{
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue.ToUpper();
					// The value is checked against the old radix, the one it was typed in; if it
					// is invalid it is replaced with "0" so that the conversion below gets a
					// parseable value.
					if(!this.CheckDeviceCondition((PointType)(sbyte)this.deviceRadixBackup))
					{
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.Text = "0";
					}
				}
			}

			// An empty value is left empty rather than converted.
			if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue.Length > 0)
			{
				if(deviceRadixBackup == (int)PointType.POINT_DEC)
				{
					// Decimal to hex goes through Int16, for example "100" becomes "64" and "-1"
					// becomes "FFFF".
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = String.Format("{0:X}", Convert.ToInt16(this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue));
				}
				else
				{
					// Hex to decimal reads the text as a 16-bit two's-complement number, for
					// example "FFFF" becomes "-1" and "7FFF" becomes "32767".
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = String.Format("{0:d}", Convert.ToInt16(this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue, 16));
				}
			}

			// デバイス条件値をチェック
			if(this.CheckDeviceCondition())
			{
				// The converted text becomes the box's backup only when it passes the check, so a
				// later RollbackText returns to it.
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.BackupText();
			}

			if(this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == (int)PointType.POINT_DEC)
			{
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.MaxLength = 6;
			}
			else
			{
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.MaxLength = 4;
			}

			this._isChanged = true;
		}
		/// <summary>
		/// Checks the value under the current radix. An empty value or a disabled box is accepted
		/// as is. On any rejection it shows a CtrlError and restores both the radix combo and the
		/// text from the backups. On success it moves both backups to the current values.
		/// </summary>
		private bool CheckDeviceCondition()
		{
			//値取得
			string cond = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;
			//もしデバイス条件指定しない場合の値保持
			if(cond == "" || this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled == false)
			{
				this.deviceRadixBackup = this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
				this.deviceConditionBackup = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;

				return true;
			}

			//指定期間デバイス条件値を数値変換
			int intValue = 0;
			//10進数入力の時は数字をビットデバイス使用可数値であるか検査して
			if(cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == 1)
			{
				// Decimal text must parse as an int, so "12a" is rejected here, while "40000"
				// parses and is rejected by the range check below.
				if(!int.TryParse(cond, out intValue))
				{
					new CtrlError(GuiIconIdType.Error,
						CLASS_CODE,
						(ushort)0,
						Resources.TriggerDeviceConditionDecError).ShowMessageBox();

					//指定されていない場合は項目指定数値のcombboxの値を元に戻す
					cmbLoggingSpecifiedPeriodDeviceRadix.IntValue = this.deviceRadixBackup;
					txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.deviceConditionBackup;

					return false;
				}
			}
			//16進数入力のときは先ず数値に変換してWordDeviceが使えるか検査
			else if(cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == 2)
			{
				// More than four hex digits cannot fit in 16 bits, so such text is rejected before
				// any conversion is tried.
				if(cond.Length > 4)
				{
					new CtrlError(GuiIconIdType.Error,
						CLASS_CODE,
						(ushort)0,
						Resources.TriggerDeviceConditionHexError).ShowMessageBox();

					//指定されていない場合は項目指定数値のcombboxの値を元に戻す
					cmbLoggingSpecifiedPeriodDeviceRadix.IntValue = this.deviceRadixBackup;
					txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.deviceConditionBackup;

					return false;
				}

				try
				{
					// Base-16 conversion yields a two's-complement Int16, for example "8000" gives
					// -32768 and "FFFF" gives -1. Non-hex text throws and is handled below.
					intValue = Convert.ToInt16(cond, 16);
				}
				catch(Exception)
				{
					new CtrlError(GuiIconIdType.Error,
						CLASS_CODE,
						(ushort)0,
						Resources.TriggerDeviceConditionHexError).ShowMessageBox();

					//指定されていない場合は項目指定数値のcombboxの値を元に戻す
					cmbLoggingSpecifiedPeriodDeviceRadix.IntValue = this.deviceRadixBackup;
					txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.deviceConditionBackup;

					return false;
				}
			}

			//----以下は共通処理----
			//整数が-32768～32767の範囲でない時でなければならない
			if(intValue < -32768 || 32767 < intValue)
			{
				//16進数か10進数かを検査し、エラーメッセージの取得
				string errorString = Resources.TriggerDeviceConditionDecError;
				//16進数表示でのエラーの場合
				if(cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == 2)
				{
					// The message follows the radix: the hex message for radix value 2 and the
					// decimal message otherwise.
					errorString = Resources.TriggerDeviceConditionHexError;
				}

				new CtrlError(GuiIconIdType.Error,
					CLASS_CODE,
					(ushort)0,
					errorString).ShowMessageBox();

				//指定されていない場合は項目指定数値のcombboxの値を元に戻す
				cmbLoggingSpecifiedPeriodDeviceRadix.IntValue = deviceRadixBackup;
				txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = deviceConditionBackup;

				return false;
			}

			//deviceRadixの値と必要ならcondition(文字列)を更新する。
			this.deviceRadixBackup = this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
			// The backups move only after every check has passed, so they always hold the last
			// accepted pair.
			this.deviceConditionBackup = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;

			return true;
		}
		/// <summary>
		/// Same rules as CheckDeviceCondition, but it shows no message and restores nothing; it
		/// still updates the backups on success.
		/// </summary>
		private bool CheckDeviceCondition2()
		{
			//値取得
			string cond = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;
			//もしデバイス条件指定しない場合の値保持
			if(cond == "" || this.txtLoggingSpecifiedPeriodDeviceConditionValue.Enabled == false)
			{
				this.deviceRadixBackup = this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
				this.deviceConditionBackup = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;

				return true;
			}

			//指定期間デバイス条件値を数値変換
			int intValue = 0;
			//10進数入力の時は数字をビットデバイス使用可数値であるか検査して
			if(cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == 1)
			{
				if(!int.TryParse(cond, out intValue))
				{
					return false;
				}
			}
			//16進数入力のときは先ず数値に変換してWordDeviceが使えるか検査
			else if(cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == 2)
			{


				if(cond.Length > 4)
				{
					return false;
				}

				try
				{
					intValue = Convert.ToInt16(cond, 16);
				}
				catch(Exception)
				{
					return false;
				}
			}

			//----以下は共通処理----
			//整数が-32768～32767の範囲でない時でなければならない
			if(intValue < -32768 || 32767 < intValue)
			{
				return false;
			}

			//deviceRadixの値と必要ならcondition(文字列)を更新する。
			this.deviceRadixBackup = this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue;
			this.deviceConditionBackup = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue;

			return true;
		}

		/// <summary>
		/// detailBitDeviceConditionBackup変数の保持を行います。
		/// </summary>
		private void SetDeviceConditionBackup()
		{
			// The current choice is saved into the word backup when it is "=" and into the bit
			// backup otherwise, so each kind remembers its own last selection.
			if(this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue == (int)ConditionalExpression.COND_EXP_EQUAL)
			{
				//＝の時の処理
				this.detailWordDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
			}
			else
			{
				//ON または OFF の処理
				this.detailBitDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
			}
		}

		/// <summary>
		/// デバイスの種類に応じてデバイス条件(cmbLoggingSpecifiedPeriod)を更新します。
		/// </summary>
		private void ReSettingDetailDeviceCondition()
		{
			//ビットデバイスとワードデバイスを跨いだときのみ変更(入力が途中時の変更は検査しない)
			DeviceType newDevType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);
			// GetDeviceType infers the previous kind from the condition combo, so the list is
			// rebuilt only when the kind changes, for example when a word device is replaced by a
			// bit device.
			if(this.GetDeviceType() == newDevType)
			{
				return;
			}

			SortedList<int, string> dataMap = new SortedList<int, string>();
			// When the new kind is neither BIT nor WORD, the list stays empty and 0 is selected.
			int selectDeviceConditionIntValue = 0;

			//デバイスがビットデバイスのときは ON　OFF
			if(newDevType == DeviceType.BIT)
			{
				dataMap.Add((int)ConditionalExpression.COND_EXP_ON, Resources.ConditionalExpressionOn);
				dataMap.Add((int)ConditionalExpression.COND_EXP_OFF, Resources.ConditionalExpressionOff);

				//それぞれ処理変更においてもBackUpを取っておくことだけは忘れずに
				if(this.detailBitDeviceConditionBackup == 0)
				{
					//値がまだ更新されていない場合は必要値を代入
					selectDeviceConditionIntValue = (int)ConditionalExpression.COND_EXP_ON;
				}
				else
				{
					// A bit backup of 0 means no ON/OFF choice has been saved yet, so ON is used
					// instead.
					selectDeviceConditionIntValue = this.detailBitDeviceConditionBackup;
				}

				//下の部分でバックアップータを変更して変更した値を使わないように 順番は上で代入したあとで
				if(this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue == (int)ConditionalExpression.COND_EXP_EQUAL)
				{
					// The combo still shows the old kind's value, so it is saved into the matching
					// backup only after the value to restore has been read.
					this.detailWordDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
				}
				else
				{
					this.detailBitDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
				}
			}
			//ワードデバイスのときは ＝
			else if(newDevType == DeviceType.WORD)
			{
				dataMap.Add((int)ConditionalExpression.COND_EXP_EQUAL, Resources.ConditionalExpressionEqual2);

				//それぞれ処理変更においてもBackUpを取っておくことだけは忘れずに
				if(this.detailWordDeviceConditionBackup == 0)
				{
					//値がまだ更新されていない場合は必要値を代入
					selectDeviceConditionIntValue = (int)ConditionalExpression.COND_EXP_EQUAL;
				}
				else
				{
					selectDeviceConditionIntValue = this.detailWordDeviceConditionBackup;
				}

				//下の部分でバックアップータを変更して変更した値を使わないように 順番は上で代入したあとで
				if(this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue == (int)ConditionalExpression.COND_EXP_EQUAL)
				{
					this.detailWordDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
				}
				else
				{
					this.detailBitDeviceConditionBackup = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;
				}
			}

			//描画調整
			this.cmbLoggingSpecifiedPeriodDeviceCondition.DataMap = dataMap;
			// The map is replaced first so that the restored value exists in the new list.
			this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue = selectDeviceConditionIntValue;
		}

		/// <summary>
		/// デバイスの種類(Word⇔BIT)を取得します。
		/// </summary>
		/// <returns>指定期間デバイスの種類</returns>
		private DeviceType GetDeviceType()
		{
			// A disabled combo counts as DEVICE_NONE, and any value other than "=", ON or OFF does
			// too; both differ from BIT and WORD, so the choices are rebuilt.
			int condition = this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue;

			if(!this.cmbLoggingSpecifiedPeriodDeviceCondition.Enabled)
				return DeviceType.DEVICE_NONE;
			else if(condition == (int)ConditionalExpression.COND_EXP_EQUAL)
				return DeviceType.WORD;
			else if((condition == (int)ConditionalExpression.COND_EXP_ON) ||
				(condition == (int)ConditionalExpression.COND_EXP_OFF))
				return DeviceType.BIT;
			else
				return DeviceType.DEVICE_NONE;
		}

		/// <summary>
		/// Also called directly from DataChanged on every device-name change. The order matters:
		/// the validity flag is set first, then the redraw enables the controls, then the choices
		/// are rebuilt, and finally the new selection is backed up.
		/// </summary>
		private void txtLoggingSpecifiedPeriodDeviceName_Validated(object sender, EventArgs e)
		{
			if(sender == this.txtLoggingSpecifiedPeriodDeviceName)
			{
				//デバイス名からオブジェクトの表示状態設定
				this.isValidDeviceName = this.IsValidDeviceName(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);

				//デバイスを使用できるかの検査後描画調整
				this.RedrawControlDeviceChanging(true);

				//Word⇔Bitデバイスを跨いだ場合はデバイス条件(cmbLoggingSpecified)の設定を変更します。
				this.ReSettingDetailDeviceCondition();
				//Backup取得
				this.SetDeviceConditionBackup();
			}
		}

		/// <summary>
		/// 入力されているデバイスが正しいデバイスであるかを調べます。
		/// </summary>
		/// <param name="deviceName">デバイス名文字列</param>
		/// <returns>存在しているデバイスならばTrue</returns>
		private bool IsValidDeviceName(string deviceName)
		{
			bool ret = false;
			// A null or empty name counts as invalid without calling DataManager.CheckDevice.
			if(!string.IsNullOrEmpty(deviceName))
			{
				ret = !DataManager.CheckDevice(deviceName, DeviceCheckMode.Device).IsError;
			}
			return ret;
		}
		/// <summary>
		/// Skipped when this page is not on the selected tab, when focus has gone to the cancel
		/// button, and when the form is changing. With no active control it also skips when the
		/// back button or tree view has focus and the name is empty. It then checks the format,
		/// uppercases the name and checks that the device exists.
		/// </summary>
		private void txtLoggingSpecifiedPeriodDeviceName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//表示セル前のタブが選択されたままであれば
			if(!this._settingControl.TabControl.SelectedTab.Contains(this))
				return;

			//バリデーティングによる多重呼び出し防止用
			this._bleavePage = true;
			//いずれのコントロールもフォーカスが反応していない場合
			if(ActiveControl == null)
			{
				//キャンセルボタンを押下した場合は処理を抜ける
				if(((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtLoggingSpecifiedPeriodDeviceName))
					return;
				//デバイス名が入室直後でOK直かバックスペースキーでコントロール変更の場合に処理を抜ける
				if(((LoggingControl_LQCPU)this._settingControl).IsBackBtmFocused() && sender == this.txtLoggingSpecifiedPeriodDeviceName && this.txtLoggingSpecifiedPeriodDeviceName.Text.ToString() == "")
					return;

				//ツリービューを押下した場合は処理を抜ける
				if(((BaseForm)this.ParentForm).IsTreeViewFocused())
					if(this.txtLoggingSpecifiedPeriodDeviceName.Text.ToString() == "")
						return;
			}

			//呼び出し先で落ちるのでガード
			//フォームがチェンジフォームの場合スルー
			if(this.ParentForm is BaseForm &&
				((BaseForm)this.ParentForm).IsChangeForm())
				return;

			if(sender == this.txtLoggingSpecifiedPeriodDeviceName)
			{
				//文字列書式チェック↓
				if(!this.txtLoggingSpecifiedPeriodDeviceName.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Resources.SpecifiedPeriodDeviceNameError, GuiIconIdType.Error))
				{
					// Cancelling the event keeps focus in the name box, and _bleavePage is cleared
					// to mark the failure.
					e.Cancel = true;
					this._bleavePage = false;

					return;
				}
				// 小文字で入力された場合の考慮
				this.txtLoggingSpecifiedPeriodDeviceName.StringValue = this.txtLoggingSpecifiedPeriodDeviceName.StringValue.ToUpper();
				//デバイスとして正しいかの検査↓
				//デバイスの存在チェック
				DeviceType deviceType = DataManager.GetDeviceType(this.txtLoggingSpecifiedPeriodDeviceName.StringValue);
				DataType dataType = DataType.WORD;
				if(deviceType == DeviceType.BIT)
				{
					dataType = DataType.BIT;
				}

				if(DataManager.GetDeviceEnd(this.txtLoggingSpecifiedPeriodDeviceName.StringValue, dataType, 1) == null)
				{
					MessageBox.Show(Resources.SpecifiedPeriodDeviceNameError, Resources.MessageBoxCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					e.Cancel = true;
					this._bleavePage = false;

					return;
				}
			}
		}

		/// <summary>
		/// When focus moves to the condition combo, a bad value is replaced with "0" instead of
		/// blocking focus. When the text box itself is validated, a failed format or value check
		/// cancels the event, and a value failure also rolls the text back.
		/// </summary>
		private void txtLoggingSpceifiedPeriodDeviceConditionValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//バリデーティングによる多重呼び出し防止用
			this._bleavePage = true;
			//いずれのコントロールもフォーカスが反応していない場合
			if(ActiveControl == null)
			{
				//キャンセルボタンを押下した場合は処理を抜ける
				if(((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(this.txtLoggingSpecifiedPeriodDeviceConditionValue))
					return;
			}

			//フォームが存在するかをガード ↑でないと落ちる
			if(this.ParentForm is BaseForm &&
				((BaseForm)this.ParentForm).IsChangeForm())
				return;

			//デバイス条件
			//(WordDeviceのときは＝以外指定できないのでこの時はBitDeviceのときのみ)
			if(this.ActiveControl == this.cmbLoggingSpecifiedPeriodDeviceCondition)
			{
				// 小文字で入力された場合の考慮
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue.ToUpper();
				//書式エラーの場合
				if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextBoxValidating() != 0)
				{
					//0を代入
					this.txtLoggingSpecifiedPeriodDeviceConditionValue.Text = "0";
					return;
				}

				//指定期間デバイス条件値を10進数変換
				if(this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue == (int)PointType.POINT_DEC)
				{
					// For example, "40000" in decimal mode parses but lies outside the Int16
					// range, so it is replaced with "0".
					int intValue = 0;
					//10進数入力の時は数字をビットデバイス使用可数値であるか検査して
					if(!int.TryParse(this.txtLoggingSpecifiedPeriodDeviceConditionValue.Text, out intValue))
					{
						//0を代入
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.Text = "0";
						return;
					}

					//整数が-32768～32767の範囲でない時でなければならない
					if((short.MinValue > intValue) ||
						(short.MaxValue < intValue))
					{
						//0を代入
						this.txtLoggingSpecifiedPeriodDeviceConditionValue.Text = "0";
						return;
					}
				}
			}
			//数値入力テキストの場合
			else if(sender == this.txtLoggingSpecifiedPeriodDeviceConditionValue)
			{
				// 小文字で入力された場合の考慮
				this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue = this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue.ToUpper();
				//書式チェック
				this._bleavePage = this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error);
				//形式チェックに通った場合のみチェック開始
				if(this._bleavePage)
				{
					//使用できる数値であるか
					this._bleavePage = this.CheckDeviceCondition();
					//エラーだった場合は色々な設定
					if(!this._bleavePage)
					{
						// CheckDeviceCondition has already restored the backups; the rollback then
						// applies the text box's own backup text.
						e.Cancel = true;

						txtLoggingSpecifiedPeriodDeviceConditionValue.RollbackText();
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// 指定されているページが正しく指定されているかの検査を行います。
		/// </summary>
		/// <returns>正しく値が入っておりエラーが出ない場合はTrue</returns>
		public override bool CheckPageRequired()
		{
			// 必須チェック
			return this.CheckRequired(false);
		}

		/// <summary>
		/// 入力操作不要になったデバイス種類をDデバイスに変換
		/// </summary>
		private void ConvDeviceStart()
		{
			// Each link from the singleton down to the entry is checked for null; a missing one
			// leaves the stored name unchanged.
			DataManager dataManager = DataManager.GetInstance();
			if(dataManager == null)
				return;

			//Dataが最大まで定義されていなかった場合の対処
			if(dataManager.SettingData == null)
				return;
			if(dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
				return;
			if(dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSpecifiedPeriodData == null)
				return;

			// Runs before SetSettingDataToScreen in EnterPage, so the screen shows the name
			// returned by GetDeviceText.
			dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSpecifiedPeriodData.StrDeviceName = 
				DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSpecifiedPeriodData.StrDeviceName);
		}

		/// <summary>
		/// デバイス条件値の判定を行います。
		/// </summary>
		/// <returns>正しく入力されていればTrue</returns>
		private bool CheckDeviceCondition(PointType radixType)
		{
			//値が入力されていない的な場合は
			if(this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextBoxValidating() != 0)
			{
				// Used when the radix changes, with the radix the text was entered in. A non-zero
				// format result returns false without calling DataManager.
				return false;
			}

			//数値の正しさの検査(ラジックス含む)
			return DataManager.CheckDeviceCondition(this.txtLoggingSpecifiedPeriodDeviceConditionValue.StringValue, radixType);
		}

		#endregion

		#region Fields
		/// <summary>
		/// <para>キー操作を取得するメソッド</para>
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// 存在しているデバイスを入れているかを格納する変数
		/// </summary>
		private bool isValidDeviceName;
		
		/// <summary>
		/// デバイス条件、指定期間デバイス条件値の保持用変数(状態保持のため)
		/// </summary>
		private int deviceRadixBackup;
		/// <summary>
		/// Starts empty so that a rejected first value can be restored to an empty box.
		/// </summary>
		private string deviceConditionBackup = "";

		/// <summary>
		/// 0 means no choice saved yet; ReSettingDetailDeviceCondition then falls back to ON for
		/// bit devices and "=" for word devices.
		/// </summary>
		private int detailBitDeviceConditionBackup;
		private int detailWordDeviceConditionBackup;
		/// <summary>
		/// クラスコード。エラークラスで使用する。
		/// </summary>
		private const ushort CLASS_CODE = 0x50E;


		#endregion

		#region ComponentDesigner生成コード
		/// <summary>コンポーネント デザイナ変数</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both text boxes' TextChanged and the condition combo's SelectedIndexChanged go to
		/// DataChanged. The radix combo has its own handler, which converts the value text. The
		/// device name also has Validating and Validated handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(LoggingSpecifiedPeriodControl_LQCPU));
			this.lblLoggingSpecifiedPeriodTitle = new System.Windows.Forms.Label();
			this.grbSpecifiedPeriod = new System.Windows.Forms.GroupBox();
			this.cmbLoggingSpecifiedPeriodDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
			this.txtLoggingSpecifiedPeriodDeviceConditionValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
			this.cmbLoggingSpecifiedPeriodDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
			this.txtLoggingSpecifiedPeriodDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
			this.lblLoggingSpecifiedPeriodDeviceConditionValue = new System.Windows.Forms.Label();
			this.lblLoggingSpecifiedPeriodDeviceRadix = new System.Windows.Forms.Label();
			this.lblLoggingSpecifiedPeriodDeviceCondition = new System.Windows.Forms.Label();
			this.lblLoggingSpecifiedPeriodDeviceName = new System.Windows.Forms.Label();
			this.lblLoggingSpecifiedPeriodDescription = new System.Windows.Forms.Label();
			this.grbSpecifiedPeriod.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLoggingSpecifiedPeriodTitle
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodTitle, "lblLoggingSpecifiedPeriodTitle");
			this.lblLoggingSpecifiedPeriodTitle.Name = "lblLoggingSpecifiedPeriodTitle";
			// 
			// grbSpecifiedPeriod
			// 
			resources.ApplyResources(this.grbSpecifiedPeriod, "grbSpecifiedPeriod");
			this.grbSpecifiedPeriod.Controls.Add(this.cmbLoggingSpecifiedPeriodDeviceRadix);
			this.grbSpecifiedPeriod.Controls.Add(this.txtLoggingSpecifiedPeriodDeviceConditionValue);
			this.grbSpecifiedPeriod.Controls.Add(this.cmbLoggingSpecifiedPeriodDeviceCondition);
			this.grbSpecifiedPeriod.Controls.Add(this.txtLoggingSpecifiedPeriodDeviceName);
			this.grbSpecifiedPeriod.Controls.Add(this.lblLoggingSpecifiedPeriodDeviceConditionValue);
			this.grbSpecifiedPeriod.Controls.Add(this.lblLoggingSpecifiedPeriodDeviceRadix);
			this.grbSpecifiedPeriod.Controls.Add(this.lblLoggingSpecifiedPeriodDeviceCondition);
			this.grbSpecifiedPeriod.Controls.Add(this.lblLoggingSpecifiedPeriodDeviceName);
			this.grbSpecifiedPeriod.Name = "grbSpecifiedPeriod";
			this.grbSpecifiedPeriod.TabStop = false;
			// 
			// cmbLoggingSpecifiedPeriodDeviceRadix
			// 
			resources.ApplyResources(this.cmbLoggingSpecifiedPeriodDeviceRadix, "cmbLoggingSpecifiedPeriodDeviceRadix");
			this.cmbLoggingSpecifiedPeriodDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.FormattingEnabled = true;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.IntValue = 0;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.IsEscape = true;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.ItemName = null;
			this.cmbLoggingSpecifiedPeriodDeviceRadix.Name = "cmbLoggingSpecifiedPeriodDeviceRadix";
			this.cmbLoggingSpecifiedPeriodDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingSpecifiedPeriodDeviceRadix_SelectedIndexChanged);
			// 
			// txtLoggingSpecifiedPeriodDeviceConditionValue
			// 
			resources.ApplyResources(this.txtLoggingSpecifiedPeriodDeviceConditionValue, "txtLoggingSpecifiedPeriodDeviceConditionValue");
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.BaseWndPrcFlg = false;
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.InputKanaFlg = false;
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.IsRequired = true;
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.ItemName = null;
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.Name = "txtLoggingSpecifiedPeriodDeviceConditionValue";
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoggingSpecifiedPeriodDeviceConditionValue_KeyPress);
			this.txtLoggingSpecifiedPeriodDeviceConditionValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingSpceifiedPeriodDeviceConditionValue_Validating);
			// 
			// cmbLoggingSpecifiedPeriodDeviceCondition
			// 
			resources.ApplyResources(this.cmbLoggingSpecifiedPeriodDeviceCondition, "cmbLoggingSpecifiedPeriodDeviceCondition");
			this.cmbLoggingSpecifiedPeriodDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoggingSpecifiedPeriodDeviceCondition.FormattingEnabled = true;
			this.cmbLoggingSpecifiedPeriodDeviceCondition.IntValue = 0;
			this.cmbLoggingSpecifiedPeriodDeviceCondition.IsEscape = true;
			this.cmbLoggingSpecifiedPeriodDeviceCondition.ItemName = null;
			this.cmbLoggingSpecifiedPeriodDeviceCondition.Name = "cmbLoggingSpecifiedPeriodDeviceCondition";
			this.cmbLoggingSpecifiedPeriodDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtLoggingSpecifiedPeriodDeviceName
			// 
			resources.ApplyResources(this.txtLoggingSpecifiedPeriodDeviceName, "txtLoggingSpecifiedPeriodDeviceName");
			this.txtLoggingSpecifiedPeriodDeviceName.BaseWndPrcFlg = false;
			this.txtLoggingSpecifiedPeriodDeviceName.InputKanaFlg = false;
			this.txtLoggingSpecifiedPeriodDeviceName.IsAllowLocalDevice = false;
			this.txtLoggingSpecifiedPeriodDeviceName.IsRequired = true;
			this.txtLoggingSpecifiedPeriodDeviceName.ItemName = null;
			this.txtLoggingSpecifiedPeriodDeviceName.Name = "txtLoggingSpecifiedPeriodDeviceName";
			this.txtLoggingSpecifiedPeriodDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLoggingSpecifiedPeriodDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingSpecifiedPeriodDeviceName_Validating);
			this.txtLoggingSpecifiedPeriodDeviceName.Validated += new System.EventHandler(this.txtLoggingSpecifiedPeriodDeviceName_Validated);
			// 
			// lblLoggingSpecifiedPeriodDeviceConditionValue
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodDeviceConditionValue, "lblLoggingSpecifiedPeriodDeviceConditionValue");
			this.lblLoggingSpecifiedPeriodDeviceConditionValue.Name = "lblLoggingSpecifiedPeriodDeviceConditionValue";
			// 
			// lblLoggingSpecifiedPeriodDeviceRadix
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodDeviceRadix, "lblLoggingSpecifiedPeriodDeviceRadix");
			this.lblLoggingSpecifiedPeriodDeviceRadix.Name = "lblLoggingSpecifiedPeriodDeviceRadix";
			// 
			// lblLoggingSpecifiedPeriodDeviceCondition
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodDeviceCondition, "lblLoggingSpecifiedPeriodDeviceCondition");
			this.lblLoggingSpecifiedPeriodDeviceCondition.Name = "lblLoggingSpecifiedPeriodDeviceCondition";
			// 
			// lblLoggingSpecifiedPeriodDeviceName
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodDeviceName, "lblLoggingSpecifiedPeriodDeviceName");
			this.lblLoggingSpecifiedPeriodDeviceName.Name = "lblLoggingSpecifiedPeriodDeviceName";
			// 
			// lblLoggingSpecifiedPeriodDescription
			// 
			resources.ApplyResources(this.lblLoggingSpecifiedPeriodDescription, "lblLoggingSpecifiedPeriodDescription");
			this.lblLoggingSpecifiedPeriodDescription.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLoggingSpecifiedPeriodDescription.Name = "lblLoggingSpecifiedPeriodDescription";
			// 
			// LoggingSpecifiedPeriodControl_LQCPU
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblLoggingSpecifiedPeriodDescription);
			this.Controls.Add(this.grbSpecifiedPeriod);
			this.Controls.Add(this.lblLoggingSpecifiedPeriodTitle);
			this.Name = "LoggingSpecifiedPeriodControl_LQCPU";
			this.grbSpecifiedPeriod.ResumeLayout(false);
			this.grbSpecifiedPeriod.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblLoggingSpecifiedPeriodTitle;
		private System.Windows.Forms.GroupBox grbSpecifiedPeriod;
		private CustomComboBox cmbLoggingSpecifiedPeriodDeviceRadix;
		private CustomCharTextBox txtLoggingSpecifiedPeriodDeviceConditionValue;
		private CustomComboBox cmbLoggingSpecifiedPeriodDeviceCondition;
		private CustomDeviceDataLevelHighTextBox txtLoggingSpecifiedPeriodDeviceName;
		private Label lblLoggingSpecifiedPeriodDeviceConditionValue;
		private Label lblLoggingSpecifiedPeriodDeviceRadix;
		private Label lblLoggingSpecifiedPeriodDeviceCondition;
		private Label lblLoggingSpecifiedPeriodDeviceName;
		private Label lblLoggingSpecifiedPeriodDescription;
		#endregion
	}
}
