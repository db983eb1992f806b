/*
 * Builds a batch of device-data entries from one start device, data type, size, count and
 * interval, and adds them to the logging setting picked by SettingType and SettingIndex. Load
 * opens a change session on the DataManager singleton. Closing with OK validates the input, checks
 * the first and last generated ranges and the point budget, writes each entry into a slot the
 * DataManager hands out, registers it for PLC logging, then commits. Closing with Cancel rolls the
 * session back. Between those, DataChanged routes every edit through RedrawControls to keep the
 * size box, format button, end-device preview and suggested interval consistent.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{

	/// <summary>
	/// デバイスデータ一括設定フォーム(RCPU用)
	/// </summary>
	public class DeviceDataBatchForm_RCPU : DialogForm
    {
		#region 定数

		/// <summary>一括計測の総数の初期値</summary>
		private const int TOTAL_INIT_VALUE = 2;

		/// <summary>一括計測の間隔の初期値</summary>
		private const int INTERVAL_INIT_VALUE = 1;

		/// <summary>一括計測の下限値（RCPU）</summary>
		private const int INTERVAL_MIN_RCPU = 1;

		/// <summary>一括計測の上限値（RCPU）</summary>
		private const int INTERVAL_MAX_RCPU = 268435455;

		/// <summary>
		/// 付加情報を出力するかどうかの初期値
		/// （PLC内ロギング機能用）
		/// </summary>
		private const bool ATTACH_INIT_VALUE = false;

		/// <summary>計測データポイント数の上限</summary>
		private const int MAX_POINT = 128;

		#endregion

		#region デザイナ変数

		/// <summary>
		/// Container handed to CustomComboBox in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblDeviceStart;
		private CustomCharTextBox txtDeviceEnd;
		private System.Windows.Forms.Label lblDeviceEnd;
		private System.Windows.Forms.Label lblDataType;
		private CustomCharTextBox txtOutputType;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblOutputType;
		private System.Windows.Forms.Button btnOutputType;
		private CustomDeviceDataLevelMidTextBox txtDeviceStart;
		private CustomIntegerTextBox txtSize;
		private CustomComboBox cmbDataType;
		private System.Windows.Forms.Label lblSizeRange;
		private System.Windows.Forms.GroupBox grpContinuous;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.Label lblTotal;
		private CustomIntegerTextBox txtInterval;
		private CustomIntegerTextBox txtTotal;
		private System.Windows.Forms.Label lblIntervalUnit;
		private System.Windows.Forms.Label lblTotalUnit;
		private System.Windows.Forms.Label lblDeviceHead;

		#endregion

		#region プライベート変数

		/// <summary>
		/// Stays -1 until SettingIndex is set; Load, RedrawControls and the format dialog then fall
		/// back to FileType.CSV, but the OK path indexes LoggingSettingDataArray with it directly,
		/// so it must be set before the dialog is shown.
		/// </summary>
		private int _settingIndex = -1;
		/// <summary>
		/// Output format being edited; each generated entry receives its own Clone of it, and the
		/// format dialog may replace it on OK.
		/// </summary>
		private OutputTypeData outputTypeData = new OutputTypeData();
		/// <summary>
		/// Set by DataChanged and by an accepted format dialog, cleared at the end of Load; when
		/// true, Cancel asks for confirmation before rolling back.
		/// </summary>
		private bool isChanged;
		/// <summary>
		/// Slot index of the last entry written on OK, exposed through LastDataLoggingIndex.
		/// </summary>
		private int _lastDataLoggingIndex = -1;
		private SettingType _settingType;
		/// <summary>
		/// Last data type selected other than values 0 and 1; restored when the start device
		/// switches to a Z or R device, and compared in RedrawControls to decide when to
		/// reinitialise the output format.
		/// </summary>
		private DataType wordDataTypeBk = DataType.Int;
		/// <summary>
		/// Last of the Z, R or TC device types seen, so the type switch in RedrawControls happens
		/// only on entering one of them and later edits keep the user's choice.
		/// </summary>
		private DeviceType deviceTypeBk;
		
		/// <summary>
		/// Points already used by other entries; subtracted from MAX_POINT both in the budget check
		/// and in the remaining count shown to the user.
		/// </summary>
		private int m_DevaicePointNum = 0;	// 計測データポイント数を登録（他のタブ）

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceDataBatchForm_RCPU(int DevaicePointNum)
		{

            // Must come first, because every control assigned below is created here.
            this.InitializeComponent();

            this.txtInterval.ItemName = Resources.DeviceDataBatchFormTxtIntervalItemName;
            this.txtTotal.ItemName = Resources.DeviceDataBatchFormTxtTotalItemName;
            this.cmbDataType.ItemName = Resources.DeviceDataBatchFormCmbDataTypeItemName;
            this.txtSize.ItemName = Resources.DeviceDataBatchFormTxtSizeItemName;
            this.txtDeviceStart.ItemName = Resources.DeviceDataBatchFormTxtDeviceStartItemName;
            this.txtOutputType.ItemName = Resources.DeviceDataBatchFormTxtOutputTypeItemName;
            this.txtDeviceEnd.ItemName = Resources.DeviceDataBatchFormTxtDeviceEndItemName;
			// Caps the start-device text at 32 characters.
			this.txtDeviceStart.MaxLength = 32;

			this.isCheckActiveTextBox = false;

			// Fixed for the life of the dialog; only the batch points are added to it when
			// checking against MAX_POINT.
			m_DevaicePointNum = DevaicePointNum;

			// A SortedList keeps the entries ordered by enum value, so the combo lists types in
			// enum order with NotUsed as an empty item; RedrawControls later swaps in a
			// device-specific map from GetDataTypeMap.
			SortedList<int, string> map = new SortedList<int,string>();
			map.Add((int)DataType.NotUsed, "");
			map.Add((int)DataType.Bit, Resources.DataTypeBitText);
			map.Add((int)DataType.Int, Resources.DataTypeIntText);
			map.Add((int)DataType.DInt, Resources.DataTypeDIntText);
			map.Add((int)DataType.Word, Resources.DataTypeWordText);
			map.Add((int)DataType.DWord, Resources.DataTypeDWordText);
			map.Add((int)DataType.Real, Resources.DataTypeRealText);
			map.Add((int)DataType.DReal, Resources.DataTypeDRealText);
			map.Add((int)DataType.String, Resources.DataTypeStringText);
            map.Add((int)DataType.Binary, Resources.DataTypeBinaryText);
			this.cmbDataType.DataMap = map;

			this.cmbDataType.IntValue = (int)DataType.NotUsed;

			// Runs after InitializeComponent so it overrides the designer's Max of 2108416 with
			// the RCPU range; MaxLength becomes 9, the digit count of 268435455.
			this.SetIntervalDefaultCount();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// デバイスデータ一括設定フォームロード
		/// </summary>
		private void DeviceDataBatchForm_Load(object sender, System.EventArgs e)
		{
			DataManager dataManager = DataManager.GetInstance();
			// Opens the change session that FormClosing ends with Commit on OK or Rollback on
			// Cancel.
			dataManager.StartChange();

			// A fresh DeviceData supplies the default start device, type, size and output format
			// shown in the dialog.
			DeviceData deviceData = new DeviceData();
			txtTotal.IntValue = TOTAL_INIT_VALUE;
			txtInterval.IntValue = INTERVAL_INIT_VALUE;
			txtDeviceStart.StringValue = deviceData.StrDeviceStart;
			cmbDataType.IntValue = (int)deviceData.DataType;
			txtSize.IntValue = deviceData.ISize;

			// The file type changes how the output format is rendered; CSV is used while no
			// setting index has been given.
			FileType fileType = FileType.CSV;
			if (_settingIndex >= 0)
			{
				fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
			}

			outputTypeData = deviceData.OutputTypeData;
			txtOutputType.Text = DataManager.GetOutputTypeData2(deviceData.DataType, outputTypeData, fileType);

			// A null sender makes RedrawControls refresh as if the data type had changed, which
			// also refreshes the end device and interval.
			RedrawControls(null);

			// Cleared last, so DataChanged calls raised by the initial assignments above do not
			// count as user edits.
			this.isChanged = false;
		}

        /// <summary>
        /// 間隔の入力範囲の設定
        /// </summary>
        private void SetIntervalDefaultCount()
        {
            this.lblIntervalUnit.Text = Resources.LBL_DeviceDataBatchIntervalForRCPU;
			this.txtInterval.Min = INTERVAL_MIN_RCPU;
			this.txtInterval.Max = INTERVAL_MAX_RCPU;
			this.txtInterval.MaxLength = INTERVAL_MAX_RCPU.ToString().Length;
        }

		/// <summary>
		/// デバイスデータ一括設定フォームクローズ
		/// </summary>
		private void DeviceDataBatchForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// OK path: any failed check sets e.Cancel so the dialog stays open with the user's
			// input.
			if (((Form)sender).DialogResult == DialogResult.OK)
			{
				// 必須チェック
				if (!this.CheckRequired())
				{
					e.Cancel = true;
					return;
				}

				// (1) 情報設定エリアのチェック
				DataManager dataManager = DataManager.GetInstance();

				List<DeviceData> deviceDataList = new List<DeviceData>();

				int total = txtTotal.IntValue;
				int interval = txtInterval.IntValue;

				// NotUsed cannot generate entries, so closing is refused before any device
				// arithmetic.
				if (cmbDataType.IntValue == (int)DataType.NotUsed)
				{
					MessageBox.Show(string.Format(Resources.NoInputTextErrorMessage, MAX_POINT, (MAX_POINT - m_DevaicePointNum)), Resources.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);

					e.Cancel = true;
					return;
				}

				// (1)-1 先頭デバイスの最終デバイスをチェック
				string strDeviceEnd;
				// Checks that the first entry's range (start plus the span of its type and size)
				// is a valid device range; strDeviceEnd is only an out value here.
				AppCheckResult acr = DataManager.CheckDeviceEnd(txtDeviceStart.StringValue, (DataType)cmbDataType.IntValue, txtSize.IntValue, out strDeviceEnd);
				if (acr.IsError)
				{
					acr.ShowMessageBox();
					e.Cancel = true;
					return;
				}

				// (1)-2 最終デバイスの最終デバイスをチェック
				string strNextDevice = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * (total - 1), DeviceCheckMode.Successive);
				acr = DataManager.CheckDeviceEnd(strNextDevice, (DataType)cmbDataType.IntValue, txtSize.IntValue, out strDeviceEnd);
				if (acr.IsError)
				{

					MessageBox.Show(Resources.BatchDeviceEndCheckErrorMessage, Resources.OnlineLoggingSettingMessagetitle, 
						MessageBoxButtons.OK,MessageBoxIcon.Information);
					e.Cancel = true;
					this.txtDeviceStart.Focus();
					return;
				}

				// (1)-2-1 一括計測先デバイス数チェック
				DeviceType tmpDevType = DataManager.GetDeviceType(txtDeviceStart.StringValue);
				// Points for the whole batch; for example 10 entries at 2 points each with 100
				// already used gives 120, which passes, while 4 points each gives 140 and is
				// refused with 28 reported as remaining.
				int iTotalPoint = total * DataManager.ConvertDataTypeToPoints2(tmpDevType, (DataType)cmbDataType.IntValue, txtSize.IntValue);
				if ((iTotalPoint + m_DevaicePointNum) > MAX_POINT)
				{
					MessageBox.Show(string.Format(Resources.BatchDeviceEndCheckErrMsgPoint_RCPU, MAX_POINT, (MAX_POINT - m_DevaicePointNum)), Resources.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);

					e.Cancel = true;
					return;
				}

				// (3)一括計測先デバイス計測
				for (int i=0; i < total; i++)
				{
					// Entry i starts interval*i devices after the first, so entries are evenly
					// spaced and entry 0 is the start itself.
					DeviceData deviceData = new DeviceData();

					deviceData.StrDeviceStart = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * i, DeviceCheckMode.Successive);
					deviceData.DataType = (DataType)cmbDataType.IntValue;
					deviceData.ISize = txtSize.IntValue;
					deviceData.OutputTypeData = (OutputTypeData)outputTypeData.Clone();

					// 一括作成した先頭デバイスの最終デバイスチェック
					AppCheckResult checkResult = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart,
					                                                             deviceData.DataType, deviceData.ISize, out strDeviceEnd);
					// Each generated range is checked again; nothing has been written to the
					// DataManager yet, so returning here needs no restore.
					if (checkResult.IsError) {
						checkResult.ShowMessageBox();
						e.Cancel = true;
						return;
					}
					deviceDataList.Add(deviceData);
				}

				//（4）デバイス計測データ追加前のデータを取得
				DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);

				// Snapshots of the entry array and the PLC index array, used to undo a batch that
				// fails partway through.
				DeviceData[] deviceDataArrayBase = new DeviceData[deviceDataArray.Length];
				Array.Copy(deviceDataArray, deviceDataArrayBase, deviceDataArray.Length);

				int[] deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].IDeviceDataIndexArray;
				int[] indexArrayBase = new int[deviceDataIndexArray.Length];
				Array.Copy(deviceDataIndexArray, indexArrayBase, deviceDataIndexArray.Length);

				//（5）デバイス計測データを追加する(一括分）
				for (int i = 0; i < deviceDataList.Count; i++)
				{
					int index = 0;
					// Asks the DataManager for a free slot, returned through index; an error means
					// the setting cannot take another entry.
					acr = DataManager.CheckAddDeviceDataCount(this._settingType, this._settingIndex, ref index);
					if (acr.IsError)
					{
						acr.ShowMessageBox();

						// Restores both snapshots, so entries already written in this loop are
						// removed before the dialog stays open.
						DataManager.SetDeviceDataArray(this._settingType, this._settingIndex, deviceDataArrayBase);
						dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].IDeviceDataIndexArray = indexArrayBase;

						e.Cancel = true;
						return;
					}

					// Fetched again after each slot request, so the entry goes into the array the
					// DataManager currently holds.
					deviceDataArray = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);

					deviceDataArray[index] = deviceDataList[i];

					//（6）PLC内ロギングデバイス計測データを追加する
					if (!this.SetLoggingDeviceData(index))
					{
						// Same undo as above when the PLC logging index list has no free position.
						DataManager.SetDeviceDataArray(this._settingType, this._settingIndex, deviceDataArrayBase);
						dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].IDeviceDataIndexArray = indexArrayBase;
						e.Cancel = true;
						return;
					}

					//（7）PLC内ロギング終了で遷移するフォームのHスクロールバー設定用
					_lastDataLoggingIndex = index;
				}

				//（8）データをコミットする
				dataManager.Commit();


			}
			else if (((Form)sender).DialogResult == DialogResult.Cancel)
			{
				// Confirmation is asked only when something was edited; with no edits Cancel rolls
				// back immediately.
				if (this.isChanged)
				{
					CtrlError ce = new CtrlError(GuiIconIdType.QUESTION, 0, 0,
					                                      Resources.DialogCancelConfirmMessage);
					DialogResult dr = ce.ShowMessageBox(MessageBoxButtons.YesNo);
					// Anything but Yes keeps the dialog open and returns the user to the field
					// they were editing.
					if (dr != DialogResult.Yes)
					{
						// NoボタンおよびClose
						if (m_InpuCtrl != null)
						{
							// The typed text is saved, the control is rolled back before Focus and
							// the saved text is then written back and fully selected, so the user
							// regains the field with their input intact.
							string val = "";
							if (m_InpuCtrl is CustomTextBox)
							{
								val = ((CustomTextBox)m_InpuCtrl).Text;
								((CustomTextBox)m_InpuCtrl).RollbackText();
							}

							m_InpuCtrl.Focus();

							if (m_InpuCtrl is CustomTextBox)
							{
								((CustomTextBox)m_InpuCtrl).Text = val;
								((CustomTextBox)m_InpuCtrl).Select(0, val.Length);
							}
						}

						e.Cancel = true;
						return;
					}
				}
				// Cleared before the rollback so a later close does not restore a stale control.
				m_InpuCtrl = null;

				DataManager dataManager = DataManager.GetInstance();
				// Ends the session opened in Load, discarding changes made through the DataManager
				// while the dialog was open.
				dataManager.Rollback();
			}

		}

        /// <summary>
        /// キャンセル時にフォーカスを外れた時のコントロールを設定
        /// </summary>
        Control m_InpuCtrl = null;

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns>
		/// 必須チェック結果
		/// </returns>
		private bool CheckRequired()
		{
			// Validates start device, size (only when enabled), total and interval in that order;
			// the first failure focuses its control and returns false.
			bool isValidate;

			isValidate = txtDeviceStart.TextBoxValidating(
				Resources.NoInputTextErrorMessage,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTopError,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTopError,
				GuiIconIdType.INFORMATION);
			if (!isValidate)
			{
				txtDeviceStart.Focus();
				return isValidate;
			}

			// Size is disabled for fixed-length types, where RedrawControls has already set it to
			// a valid 1.
			if (txtSize.Enabled)
			{
				isValidate = txtSize.TextBoxValidating(
					"",
					GuiIconIdType.INFORMATION,
					Resources.DataDeviceSizeError,
					GuiIconIdType.INFORMATION,
					Resources.DataDeviceSizeError,
					GuiIconIdType.INFORMATION);
				if (!isValidate) {
					txtSize.Focus();
					return isValidate;
				}
			}

			isValidate = txtTotal.TextBoxValidating(
				"",
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTotalRangeErrMsg,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTotalRangeErrMsg,
				GuiIconIdType.INFORMATION);
			if (!isValidate)
			{
				txtTotal.Focus();
				return isValidate;
			}

			isValidate = txtInterval.TextBoxValidating(
				"",
				GuiIconIdType.INFORMATION,
				string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max),
				GuiIconIdType.INFORMATION,
				string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max),
				GuiIconIdType.INFORMATION);
			if (!isValidate) {
				txtInterval.Focus();
			}

			return isValidate;
		}

		/// <summary>
		/// 変更された場合フォームの活動状態にするメソッド
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			// Single handler for all edit controls; the sender decides which parts of
			// RedrawControls run.
			this.RedrawControls(sender);

			this.isChanged = true;

		}

		/// <summary>
		/// コントロールの状態を更新する
		/// </summary>
		private void RedrawControls(object sender)
		{
			// The recursive call runs every block that matches the data-type combo; afterwards the
			// outer call matches no block because its sender is null.
			if (sender == null)
			{
				this.RedrawControls(this.cmbDataType);
			}

			// データ型
			if (sender == this.cmbDataType)
			{
				DataType type = (DataType)cmbDataType.IntValue;

				// Only String and Binary take a user size; for other types an invalid size is
				// forced to 1 and the box disabled.
				switch (type)
				{
					case DataType.String:
					case DataType.Binary:
						txtSize.Enabled = true;
						break;

					default:
						if (txtSize.TextBoxValidating() != 0)
						{
							txtSize.IntValue = 1;
						}
						txtSize.Enabled = false;
						break;
				}

				// 出力形式
				FileType fileType = FileType.CSV;
				if (_settingIndex >= 0)
				{
					fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
				}

				this.txtOutputType.Text = DataManager.GetOutputTypeData2(type, this.outputTypeData, fileType);

				// These types have no numeric format to edit, so the format button is disabled.
				switch (type)
				{
					case DataType.Bit:
					case DataType.NotUsed:
					case DataType.String:
					case DataType.Binary:
					case DataType.CPUTime:
						this.btnOutputType.Enabled = false;
						break;

					default:
						this.btnOutputType.Enabled = true;
						break;
				}

                // A change to a different type reinitialises the output format for that type and
                // redisplays it.
                if ((int)cmbDataType.IntValue != (int)wordDataTypeBk)
                {
                    DataManager.SetNumberOutputTypeInit2(this.outputTypeData, (DataType)cmbDataType.IntValue);
					this.txtOutputType.Text = DataManager.GetOutputTypeData2(type, this.outputTypeData, fileType);
				}

				// Values 0 and 1 are never remembered, so wordDataTypeBk keeps the last type other
				// than those.
				if ((int)cmbDataType.IntValue != 0 && (int)cmbDataType.IntValue != 1)
				{
					wordDataTypeBk = (DataType)cmbDataType.IntValue;
				}
			}

			// 最終デバイス
			if (sender == this.txtDeviceStart || sender == this.cmbDataType || sender == this.txtSize ||
				sender == this.txtTotal || sender == this.txtInterval)
			{
				// Preview of the batch end: the last entry starts interval*(total-1) devices on,
				// in Input mode, and GetDeviceEnd adds the span of the type and size.
				int interval = this.txtInterval.IntValue;
				int total = this.txtTotal.IntValue;

				string strEndDevice = DataManager.GetNextDevice(txtDeviceStart.StringValue, 
				                                                interval * (total - 1), DeviceCheckMode.Input);
				if (strEndDevice != null)
				{
					this.txtDeviceEnd.Text = DataManager.GetDeviceEnd(strEndDevice, (DataType)cmbDataType.IntValue, txtSize.IntValue);

					// ワード[32bit]、ワード[64bit]、浮動小数[32bit]、浮動小数[64bit]選択時の最終デバイスハイフン表示
					SortedList<int, string> _dataTypeMap = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
					// When the map for the start device has exactly two entries and the second is
					// not the Bit text, the preview is replaced by "-".
					if(_dataTypeMap.Count == 2 && (_dataTypeMap[_dataTypeMap.Keys[1]] != Resources.DataTypeBitText))
					{
						txtDeviceEnd.Text = "-";
					}
				}
				else
				{
					// Here strEndDevice is null, so the preview is cleared whenever the start
					// cannot be advanced.
					this.txtDeviceEnd.Text = strEndDevice;
				}
			}

			// 先頭デバイス
			if (sender == this.txtDeviceStart)
			{
				DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text); 
				if (deviceType != DeviceType.INVALID)
				{
					DataType dataType = (DataType)cmbDataType.IntValue;
					// Entering a Z or R device restores the remembered word type and entering TC
					// forces Bit; deviceTypeBk is only updated for these three types.
					if (deviceType == DeviceType.Z && this.deviceTypeBk != DeviceType.Z)
					{
						this.deviceTypeBk = deviceType;

						dataType = this.wordDataTypeBk;
					}
					if(deviceType == DeviceType.R && this.deviceTypeBk != DeviceType.R)
					{
						this.deviceTypeBk = deviceType;

						dataType = this.wordDataTypeBk;
					}
					if(deviceType == DeviceType.TC && this.deviceTypeBk != DeviceType.TC)
					{
						this.deviceTypeBk = deviceType;

						dataType = DataType.Bit;
					}
	
					// データ型
					SortedList<int, string> _dataTypeMap = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
					
					// データ型の変更
					this.cmbDataType.DataMap = _dataTypeMap;

					if (_dataTypeMap.ContainsKey((int)dataType))
					{ 
						this.cmbDataType.IntValue = (int)dataType;
					}
                    else if (_dataTypeMap.Keys.Count > 0)
                    {
                        this.cmbDataType.IntValue = _dataTypeMap.Keys[0];
                    }

				}
			}


			// 間隔デバイスの設定
			if (sender == this.txtDeviceStart || sender == this.cmbDataType || sender == this.txtSize)
            {
				// Suggests an interval equal to one entry's point count, so successive entries lie
				// next to each other.
				DataType dataType = (DataType)cmbDataType.IntValue;

				// 入力チェック※コントロール初期化も兼ねています
				if (dataType == DataType.NotUsed)
				{
					// Returning here ends RedrawControls, since this is its last block.
					return;
				}
				if (this.txtDeviceStart.Text == "")
				{
					return;
				}

				int size = this.txtSize.IntValue;

				int points = DataManager.GetDeviceDataPoints(this.txtDeviceStart.Text, dataType, size);
				if (points != 0)
                {
					DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text); 
					// On a Z device the point count is halved; for example 4 points gives an
					// interval of 2.
					if(deviceType == DeviceType.Z)
					{
						points /= 2;
					}

					// 間隔デバイスに登録
					this.txtInterval.IntValue = points;
                }
                //エラーの場合は表示の切り替えは無し
			}
		}

		/// <summary>
		/// 出力形式を選択するボタン
		/// </summary>
		private void btnOutputType_Click(object sender, EventArgs e)
		{
			// Only types whose format kind is Number open a dialog; other kinds do nothing.
			DataType dataType = (DataType)cmbDataType.IntValue;

			OutputFormType outputFormType = CtrlUtil.GetOutputFormType(dataType);

			if (outputFormType == OutputFormType.Number)
			{
				using (OutputTypeNumberForm_RCPU frm = new OutputTypeNumberForm_RCPU())
				{
					FileType fileType = FileType.CSV;
					if (_settingIndex >= 0)
					{
						fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
					}

					frm.FileType = fileType;
					frm.DeviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text);

					frm.SettingType = this._settingType;
					frm.SettingIndex = this._settingIndex;

					frm.DataType = (DataType)this.cmbDataType.IntValue;
					// The dialog gets the current format; on OK its returned format replaces this
					// one and the change flag is set.
					frm.OutputTypeData = this.outputTypeData;

					if (frm.ShowDialog() == DialogResult.OK)
					{
						// (1) 書式設定の変更有無のフラグを設定
						this.isChanged = true;

						// (2) 書式設定の編集＆表示
						this.outputTypeData = frm.OutputTypeData;
						this.txtOutputType.Text = DataManager.GetOutputTypeData2(dataType, this.outputTypeData, fileType);
					}

				}
			}
		}

		/// <summary>
		/// PLC内ロギングのデバイスデータを設定する
		/// </summary>
		/// <param name="deviceDataIndex">デバイス計測データインデックス</param>
		/// <returns>インデックスを登録する空きがなかった場合はfalse</returns>
		private bool SetLoggingDeviceData(int deviceDataIndex)
		{
			// Returns true without changes for anything but PLC logging; otherwise it stores the
			// entry's slot index in the next free position of IDeviceDataIndexArray, or shows the
			// error and returns false so the caller restores its snapshots.
			DataManager dataManager = DataManager.GetInstance();

			// PLC内ロギング設定以外は実行しない
			if (this._settingType != SettingType.PLCLogging)
			{
				return true;
			}
            int ArrayCount;
            AppCheckResult acr;

            //PLC内ロギング設定における最大デバイス設定可能数を超えた場合は、エラーメッセージを表示し、追加処理(配列 + 1)を行わない
            acr = DataManager.CheckAddLoggingDeviceDataCount(this._settingType, this._settingIndex, out ArrayCount);

            if (acr.IsError)
            {
                acr.ShowMessageBox();
                return false;
            }            

            dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].IDeviceDataIndexArray[ArrayCount] = deviceDataIndex;
            return true;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 設定タイプ
		/// </summary>
		public SettingType SettingType
		{
			set
			{
				// Write-only; read by FormClosing, RedrawControls, the format dialog and
				// SetLoggingDeviceData.
				this._settingType = value;
			}
		}

		/// <summary>
		/// 設定位置
		/// </summary>
		public int SettingIndex
		{
			set
			{
				this._settingIndex = value;
			}
		}

		/// <summary>
		/// 最後に設定されたデータロギングデバイスのインデックス
		/// </summary>
		public int LastDataLoggingIndex
		{
			get
			{
				// Still -1 if OK added nothing or the dialog was cancelled.
				return _lastDataLoggingIndex;
			}
		}

		#endregion

		private void txtDeviceStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// [キャンセル]が押される時は実行しない
			if (this.ActiveControl == this.btnCancel)
			{
				// When Cancel is gaining focus and Tab is not held (high bit 0x8000 clear, e.g.
				// Cancel was clicked), validation is skipped and the control is remembered for the
				// cancel-confirm path.
				short num = GetKeyState(0x09);				// TAB キー
				if ((num & 0x8000) == 0)
				{
					m_InpuCtrl = this.txtDeviceStart;
					return;
				}
			}

			bool isValidate;

			isValidate = txtDeviceStart.TextBoxValidating(
				Resources.NoInputTextErrorMessage,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTopError,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTopError,
				GuiIconIdType.INFORMATION);
			if (!isValidate)
			{
				e.Cancel = true;
			}

		}

		/// <summary>
		/// GetKeyState returns a short whose high bit is set while the given virtual key is down.
		/// </summary>
		[DllImport("user32")]
		private static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// SelectionChangeCommitted fires only for user selections; the size is reset to 1, and
		/// with a start device present the batch end is computed from the type's point count times
		/// (total-1) to warn about a type that does not fit.
		/// </summary>
		private void cmbDataType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			txtSize.IntValue = 1;

			// データ型の入力チェック
			string devicestart = this.txtDeviceStart.Text;
			if (devicestart.Length != 0)
			{
				int size = this.txtSize.IntValue;

				int points = DataManager.ConvertDataTypeToPoints((DataType)cmbDataType.IntValue, size);
				int totalNum = this.txtTotal.IntValue;
	
				string valEndDevice = DataManager.GetNextDevice(txtDeviceStart.StringValue, points * (totalNum - 1), DeviceCheckMode.Successive);
				if (valEndDevice == null)
				{

					if (string.IsNullOrEmpty(txtDeviceStart.StringValue) == false && (int)cmbDataType.IntValue != 0)
					{
						CtrlError ce = new CtrlError(GuiIconIdType.INFORMATION, 0, 0, Resources.DataDeviceTypeError);
						ce.ShowMessageBox();
					}
				}
				else if (DataManager.GetDeviceEnd(valEndDevice, (DataType)cmbDataType.IntValue, txtSize.IntValue) == null)
				{
					if (string.IsNullOrEmpty(txtDeviceStart.StringValue) == false && (int)cmbDataType.IntValue != 0)
					{
						CtrlError ce = new CtrlError(GuiIconIdType.INFORMATION, 0, 0, Resources.DataDeviceTypeError);
						ce.ShowMessageBox();
					}
				}
			}

		}

		private void txtSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// [キャンセル]が押される時は実行しない
			if (this.ActiveControl == this.btnCancel)
			{
				// Same Cancel bypass as for the start device.
				short num = GetKeyState(0x09);				// TAB キー
				if ((num & 0x8000) == 0)
				{
					m_InpuCtrl = this.txtSize;
					return;
				}
			}

			// When focus moves to the data-type combo, an invalid size is silently reset to 1
			// instead of showing an error.
			if (this.ActiveControl == this.cmbDataType)
			{
				if (txtSize.TextBoxValidating() != 0)
				{
					txtSize.IntValue = 1;
				}
			}
			else
			{
				bool isValidate;

				if (!(isValidate = txtSize.TextBoxValidating(
					"",
					GuiIconIdType.INFORMATION,
					Resources.DataDeviceSizeError,
					GuiIconIdType.INFORMATION,
					Resources.DataDeviceSizeError,
					GuiIconIdType.INFORMATION)))
				{
					e.Cancel = true;
				}
			}

		}

		private void txtTotal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// [キャンセル]が押される時は実行しない
			if (this.ActiveControl == this.btnCancel)
			{
				// Same Cancel bypass; otherwise total must pass its range check (designer range 2
				// to 128).
				short num = GetKeyState(0x09);				// TAB キー
				if ((num & 0x8000) == 0)
				{
					m_InpuCtrl = this.txtTotal;
					return;
				}
			}

			bool isValidate;
			isValidate = txtTotal.TextBoxValidating(
				"",
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTotalRangeErrMsg,
				GuiIconIdType.INFORMATION,
				Resources.DataDeviceTotalRangeErrMsg,
				GuiIconIdType.INFORMATION);
			if (!isValidate)
			{
				e.Cancel = true;
			}
		}

		private void txtInterval_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// [キャンセル]が押される時は実行しない
			if (this.ActiveControl == this.btnCancel)
			{
				// Same Cancel bypass; the error text shows the Min and Max set in
				// SetIntervalDefaultCount.
				short num = GetKeyState(0x09);				// TAB キー
				if ((num & 0x8000) == 0)
				{
					m_InpuCtrl = this.txtInterval;
					return;
				}
			}

			bool isValidate;

			isValidate = txtInterval.TextBoxValidating(
				"",
				GuiIconIdType.INFORMATION,
				string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max),
				GuiIconIdType.INFORMATION,
				string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max),
				GuiIconIdType.INFORMATION);
			if (!isValidate)
			{
				e.Cancel = true;
			}

		}

		private void txtSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			const char KEY_0 = '0';
			const char KEY_9 = '9';

			// Only digits and backspace are allowed; any other key is marked handled and not
			// inserted.
			if (e.KeyChar < KEY_0 || e.KeyChar > KEY_9)
			{
				if (e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}

		#region デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataBatchForm_RCPU));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblDeviceStart = new System.Windows.Forms.Label();
			this.lblDeviceEnd = new System.Windows.Forms.Label();
			this.lblDataType = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.lblOutputType = new System.Windows.Forms.Label();
			this.btnOutputType = new System.Windows.Forms.Button();
			this.lblSizeRange = new System.Windows.Forms.Label();
			this.grpContinuous = new System.Windows.Forms.GroupBox();
			this.lblIntervalUnit = new System.Windows.Forms.Label();
			this.lblTotalUnit = new System.Windows.Forms.Label();
			this.txtInterval = new CustomIntegerTextBox();
			this.txtTotal = new CustomIntegerTextBox();
			this.lblInterval = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.cmbDataType = new CustomComboBox(this.components);
			this.txtSize = new CustomIntegerTextBox();
			this.txtDeviceStart = new CustomDeviceDataLevelMidTextBox();
			this.txtOutputType = new CustomCharTextBox();
			this.txtDeviceEnd = new CustomCharTextBox();
			this.lblDeviceHead = new System.Windows.Forms.Label();
			this.grpContinuous.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
			this.btnOk.AccessibleName = null;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackgroundImage = null;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblDeviceStart
			// 
			this.lblDeviceStart.AccessibleDescription = null;
			this.lblDeviceStart.AccessibleName = null;
			resources.ApplyResources(this.lblDeviceStart, "lblDeviceStart");
			this.lblDeviceStart.Name = "lblDeviceStart";
			// 
			// lblDeviceEnd
			// 
			this.lblDeviceEnd.AccessibleDescription = null;
			this.lblDeviceEnd.AccessibleName = null;
			resources.ApplyResources(this.lblDeviceEnd, "lblDeviceEnd");
			this.lblDeviceEnd.Name = "lblDeviceEnd";
			// 
			// lblDataType
			// 
			this.lblDataType.AccessibleDescription = null;
			this.lblDataType.AccessibleName = null;
			resources.ApplyResources(this.lblDataType, "lblDataType");
			this.lblDataType.Name = "lblDataType";
			// 
			// lblSize
			// 
			this.lblSize.AccessibleDescription = null;
			this.lblSize.AccessibleName = null;
			resources.ApplyResources(this.lblSize, "lblSize");
			this.lblSize.Name = "lblSize";
			// 
			// lblOutputType
			// 
			this.lblOutputType.AccessibleDescription = null;
			this.lblOutputType.AccessibleName = null;
			resources.ApplyResources(this.lblOutputType, "lblOutputType");
			this.lblOutputType.Name = "lblOutputType";
			// 
			// btnOutputType
			// 
			this.btnOutputType.AccessibleDescription = null;
			this.btnOutputType.AccessibleName = null;
			resources.ApplyResources(this.btnOutputType, "btnOutputType");
			this.btnOutputType.BackgroundImage = null;
			this.btnOutputType.Name = "btnOutputType";
			this.btnOutputType.UseVisualStyleBackColor = true;
			this.btnOutputType.Click += new System.EventHandler(this.btnOutputType_Click);
			// 
			// lblSizeRange
			// 
			this.lblSizeRange.AccessibleDescription = null;
			this.lblSizeRange.AccessibleName = null;
			resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
			this.lblSizeRange.Name = "lblSizeRange";
			// 
			// grpContinuous
			// 
			this.grpContinuous.AccessibleDescription = null;
			this.grpContinuous.AccessibleName = null;
			resources.ApplyResources(this.grpContinuous, "grpContinuous");
			this.grpContinuous.BackgroundImage = null;
			this.grpContinuous.Controls.Add(this.lblIntervalUnit);
			this.grpContinuous.Controls.Add(this.lblTotalUnit);
			this.grpContinuous.Controls.Add(this.txtInterval);
			this.grpContinuous.Controls.Add(this.txtTotal);
			this.grpContinuous.Controls.Add(this.lblInterval);
			this.grpContinuous.Controls.Add(this.lblTotal);
			this.grpContinuous.Name = "grpContinuous";
			this.grpContinuous.TabStop = false;
			// 
			// lblIntervalUnit
			// 
			this.lblIntervalUnit.AccessibleDescription = null;
			this.lblIntervalUnit.AccessibleName = null;
			resources.ApplyResources(this.lblIntervalUnit, "lblIntervalUnit");
			this.lblIntervalUnit.Name = "lblIntervalUnit";
			// 
			// lblTotalUnit
			// 
			this.lblTotalUnit.AccessibleDescription = null;
			this.lblTotalUnit.AccessibleName = null;
			resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
			this.lblTotalUnit.Name = "lblTotalUnit";
			// 
			// txtInterval
			// 
			this.txtInterval.AccessibleDescription = null;
			this.txtInterval.AccessibleName = null;
			resources.ApplyResources(this.txtInterval, "txtInterval");
			this.txtInterval.BackgroundImage = null;
			this.txtInterval.BaseWndPrcFlg = false;
			this.txtInterval.InputKanaFlg = false;
			this.txtInterval.IntValue = 0;
			this.txtInterval.IsRequired = true;
			this.txtInterval.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtInterval.Max = 2108416;
			this.txtInterval.Min = 1;
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.StringValue = "";
			this.txtInterval.StrNumberCheckErrMsg = Resources.CodePageCheckMessage;
			this.txtInterval.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
			// 
			// txtTotal
			// 
			this.txtTotal.AccessibleDescription = null;
			this.txtTotal.AccessibleName = null;
			resources.ApplyResources(this.txtTotal, "txtTotal");
			this.txtTotal.BackgroundImage = null;
			this.txtTotal.BaseWndPrcFlg = false;
			this.txtTotal.InputKanaFlg = false;
			this.txtTotal.IntValue = 0;
			this.txtTotal.IsRequired = true;
			this.txtTotal.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtTotal.Max = 128;
			this.txtTotal.Min = 2;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.StringValue = "";
			this.txtTotal.StrNumberCheckErrMsg = Resources.CodePageCheckMessage;
			this.txtTotal.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtTotal_Validating);
			// 
			// lblInterval
			// 
			this.lblInterval.AccessibleDescription = null;
			this.lblInterval.AccessibleName = null;
			resources.ApplyResources(this.lblInterval, "lblInterval");
			this.lblInterval.Name = "lblInterval";
			// 
			// lblTotal
			// 
			this.lblTotal.AccessibleDescription = null;
			this.lblTotal.AccessibleName = null;
			resources.ApplyResources(this.lblTotal, "lblTotal");
			this.lblTotal.Name = "lblTotal";
			// 
			// cmbDataType
			// 
			this.cmbDataType.AccessibleDescription = null;
			this.cmbDataType.AccessibleName = null;
			resources.ApplyResources(this.cmbDataType, "cmbDataType");
			this.cmbDataType.BackgroundImage = null;
			this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataType.FormattingEnabled = true;
			this.cmbDataType.IntValue = 0;
			this.cmbDataType.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.cmbDataType.Name = "cmbDataType";
			this.cmbDataType.SelectionChangeCommitted += new System.EventHandler(this.cmbDataType_SelectionChangeCommitted);
			this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtSize
			// 
			this.txtSize.AccessibleDescription = null;
			this.txtSize.AccessibleName = null;
			resources.ApplyResources(this.txtSize, "txtSize");
			this.txtSize.BackgroundImage = null;
			this.txtSize.BaseWndPrcFlg = false;
			this.txtSize.InputKanaFlg = false;
			this.txtSize.IntValue = 0;
			this.txtSize.IsRequired = true;
			this.txtSize.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtSize.Max = 256;
			this.txtSize.Min = 1;
			this.txtSize.Name = "txtSize";
			this.txtSize.StringValue = "";
			this.txtSize.StrNumberCheckErrMsg = Resources.CodePageCheckMessage;
			this.txtSize.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSize_KeyPress);
			this.txtSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtSize_Validating);
			// 
			// txtDeviceStart
			// 
			this.txtDeviceStart.AccessibleDescription = null;
			this.txtDeviceStart.AccessibleName = null;
			resources.ApplyResources(this.txtDeviceStart, "txtDeviceStart");
			this.txtDeviceStart.BackgroundImage = null;
			this.txtDeviceStart.BaseWndPrcFlg = false;
			this.txtDeviceStart.InputKanaFlg = false;
			this.txtDeviceStart.IsRequired = true;
			this.txtDeviceStart.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtDeviceStart.Name = "txtDeviceStart";
			this.txtDeviceStart.StringValue = "";
			this.txtDeviceStart.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtDeviceStart.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceStart_Validating);
			// 
			// txtOutputType
			// 
			this.txtOutputType.AccessibleDescription = null;
			this.txtOutputType.AccessibleName = null;
			resources.ApplyResources(this.txtOutputType, "txtOutputType");
			this.txtOutputType.BackgroundImage = null;
			this.txtOutputType.BaseWndPrcFlg = false;
			this.txtOutputType.InputKanaFlg = false;
			this.txtOutputType.IsRequired = false;
			this.txtOutputType.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtOutputType.Name = "txtOutputType";
			this.txtOutputType.ReadOnly = true;
			this.txtOutputType.StringValue = "";
			this.txtOutputType.TabStop = false;
			// 
			// txtDeviceEnd
			// 
			this.txtDeviceEnd.AccessibleDescription = null;
			this.txtDeviceEnd.AccessibleName = null;
			resources.ApplyResources(this.txtDeviceEnd, "txtDeviceEnd");
			this.txtDeviceEnd.BackgroundImage = null;
			this.txtDeviceEnd.BaseWndPrcFlg = false;
			this.txtDeviceEnd.InputKanaFlg = false;
			this.txtDeviceEnd.IsRequired = false;
			this.txtDeviceEnd.ItemName = Resources.OnlineLoggingOperationMessage1;
			this.txtDeviceEnd.Name = "txtDeviceEnd";
			this.txtDeviceEnd.ReadOnly = true;
			this.txtDeviceEnd.StringValue = "";
			this.txtDeviceEnd.TabStop = false;
			// 
			// lblDeviceHead
			// 
			this.lblDeviceHead.AccessibleDescription = null;
			this.lblDeviceHead.AccessibleName = null;
			resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
			this.lblDeviceHead.Name = "lblDeviceHead";
			// 
			// DeviceDataBatchForm_RCPU
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.lblDeviceHead);
			this.Controls.Add(this.grpContinuous);
			this.Controls.Add(this.lblSizeRange);
			this.Controls.Add(this.cmbDataType);
			this.Controls.Add(this.txtSize);
			this.Controls.Add(this.txtDeviceStart);
			this.Controls.Add(this.btnOutputType);
			this.Controls.Add(this.lblOutputType);
			this.Controls.Add(this.txtOutputType);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.lblDataType);
			this.Controls.Add(this.txtDeviceEnd);
			this.Controls.Add(this.lblDeviceEnd);
			this.Controls.Add(this.lblDeviceStart);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeviceDataBatchForm_RCPU";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DeviceDataBatchForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataBatchForm_FormClosing);
			this.grpContinuous.ResumeLayout(false);
			this.grpContinuous.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

    }
}
