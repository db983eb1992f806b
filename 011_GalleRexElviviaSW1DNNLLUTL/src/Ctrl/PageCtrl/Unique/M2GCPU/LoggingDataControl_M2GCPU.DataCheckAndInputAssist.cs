/*
 * Checks and edits the logging-data rows of the current logging setting, and connects this page to
 * an auto-complete controller and an input-assist form. CheckDeviceData runs a chain of checks and
 * returns false at the first failure. Several of these checks also write back into the DeviceData:
 * device start, data type, size and the binary output type. So a check call can change the data it
 * checks. Input-assist results arrive through InputAssistDecided, which may clear the row with
 * DeleteSetting(false), writes the label and type through the grid editors, and then moves the
 * selection to the next empty row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
	/// <summary>
	/// ログデータ設定ページのコントロールクラス(M2GCPU用)。
	/// </summary>
	public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
	{
		#region メソッド

		#region データ操作関連

		/// <summary>
		/// 選択行の設定情報を削除する
		/// </summary>
		/// <param name="isShowMessage">メッセージ表示のON/OFF状態</param>
		private void DeleteSetting(bool isShowMessage)
		{
			// isGridLocked is set here and reset to false on every exit path, including both early
			// returns below.
			this.isGridLocked = true;

			// SelectedRows holds grid row numbers that count the fixed header rows. Subtracting
			// Rows.Fixed gives the index into IDeviceDataIndexArray; for example, with 1 fixed
			// row, grid row 3 maps to index 2.
			List<Int32> selectedRows = this.grdLoggingData.SelectedRows;

			SettingType settingType = this._settingControl.SettingType;
			int settingIndex = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();

			int deleteCount = 0;
			// The first pass only counts rows whose index entry is not -1. A selection made up
			// only of empty rows therefore deletes nothing and asks for no confirmation.
			for (int i = 0; i < selectedRows.Count; ++i)
			{
				int romIndex = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
				if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[romIndex] != -1)
				{
					deleteCount++;
				}
			}
			if (deleteCount == 0)
			{
				// When called with isShowMessage false, as InputAssistDecided does, an all-empty
				// selection returns silently.
				if (isShowMessage)
				{
					DeleteDataNoneError err = new DeleteDataNoneError(CLASS_CODE, (UInt16)0);
					err.ShowMessageBox();
				}
				this.isGridLocked = false;
				return;
			}
			if (isShowMessage)
			{
				DialogResult result = new CtrlError(
					GuiIconIdType.Question,
					CLASS_CODE,
					(UInt16)0,
					Properties.Resources.DeleteDataConfirmMessage
					).ShowMessageBox(this, MessageBoxButtons.YesNo);
				if (result != DialogResult.Yes)
				{
					this.isGridLocked = false;
					return;
				}
			}

			// The second pass marks each slot empty with -1 and nulls the DeviceDataArray entry it
			// pointed to, so no index is left referring to removed data.
			for (int i = 0; i < selectedRows.Count; ++i)
			{
				int romIndex = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
				int dataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[romIndex];
				if (dataIndex != -1)
				{
					dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[romIndex] = -1;
					dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex] = null;
				}
			}

			// Copy info is cleared after a delete and the toolbar is redrawn. The page is flagged
			// as changed only when at least one row was actually deleted.
			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();
			this._isChanged = true;

			this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
			this.isGridLocked = false;
			this.RedrawGrid();
		}

		/// <summary>
		/// デバイスデータのチェックを行います。
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckDeviceData(DeviceData deviceData)
		{
			// A null entry is an unset row and counts as valid.
			if (deviceData == null)
			{
				return true;
			}
			// A label is checked by name only, and CheckLabelName fills in its device start, type
			// and size from the label info. A plain device instead goes through the device-name,
			// data-type and size checks, in that order. Both kinds then go through the output-type
			// check, which reads the DataType set or checked here.
			if (deviceData.IsLabel())
			{
				//名称が未設定の場合のチェックを行う
				if (CheckLabelName(deviceData) == false)
				{
					return false;
				}
			}
			else
			{
				if (CheckDeviceName(deviceData) == false)
				{
					return false;
				}
				if (CheckDataType(deviceData) == false)
				{
					return false;
				}
				if (CheckSize(deviceData) == false)
				{
					return false;
				}
			}
			if (CheckOutputTypeData(deviceData) == false)
			{
				return false;
			}
			
			//Digitチェック
			if ((deviceData.OutputTypeData.IDigit < 0)
				|| (deviceData.OutputTypeData.IDigit > 14))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// ラベルのチェックを行います
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckLabelName(DeviceData deviceData)
		{
			// A temporary label text box runs the grid editor's validation on the stored name,
			// with LABEL_MAX_LEN as its limit. Here TextBoxValidating returns a bool, true on
			// success.
			CustomLabelLevelMidTextBox csLabel = new CustomLabelLevelMidTextBox();
			csLabel.MaxLength = DataDefine.LABEL_MAX_LEN;
			csLabel.ItemName = Properties.Resources.ResourceManager.GetString("LoggingDataControlGrdLoggingDataLabelEditorItemName");
			csLabel.StringValue = deviceData.StrLabelName;
			if (!csLabel.TextBoxValidating())
			{
				return false;
			}

			//文字・桁数チェック
			AppCheckResult check = DataManager.CheckLabel(deviceData.StrLabelName, DeviceCheckMode.File);
			if (check.IsError)
			{
				return false;
			}

			//プログラム名ブロック重複チェック
			if (!CheckProgramBlockName(deviceData.StrLabelName))
			{
				return false;
			}

			string devStart = string.Empty;
			DataType type = DataType.None;
			int size = 0;
			// On success, the label's start device and type are copied into deviceData so later
			// checks see them. Size is copied only for strings, so other types keep their existing
			// ISize.
			AppCheckResult res = DataManager.GetInstance().GetLabelInfo(deviceData.StrLabelName, ref devStart, ref type, ref size);
			if (!res.IsError)
			{
				//ラベルのデバイス情報登録
				deviceData.StrDeviceStart = devStart;
				deviceData.DataType = type;

				//文字列時のみ文字長の設定
				if (type == DataType.String)
				{
					deviceData.ISize = size;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// デバイスのチェックを行います
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckDeviceName(DeviceData deviceData)
		{
			// Local devices are allowed and the length limit is 94. In this text box
			// TextBoxValidating returns an int, and any nonzero value is a failure.
			CustomDeviceDataLevelMidTextBox csDevice = new CustomDeviceDataLevelMidTextBox();
			csDevice.IsAllowLocalDevice = true;
			csDevice.MaxLength = 94;
			csDevice.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
			csDevice.StringValue = deviceData.StrDeviceStart;
			if (csDevice.TextBoxValidating() != 0)
			{
				return false;
			}

			// Both program-file-name checks must pass for the device name to be accepted.
			if (!IsValidProgramFileName(deviceData.StrDeviceStart))
			{
				return false;
			}

			if (!CheckProgramFileName(deviceData.StrDeviceStart))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// データタイプのチェックを行います
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckDataType(DeviceData deviceData)
		{
			// The map starts empty. If the device is none of bit, word or dword, no data type is
			// in it and the check fails.
			SortedList<sbyte, string> dataMap = new SortedList<sbyte, string>();

			DeviceInfo deviceInfo = null;
			DataManager.GetDeviceInfo(deviceData.StrDeviceStart, out deviceInfo);

			if (deviceInfo.DeviceType == DeviceType.BitDevice)
			{
				dataMap = (SortedList<sbyte, string>)cellStyleDataTypeBit.DataMap;
			}
			else if (deviceInfo.DeviceType == DeviceType.WordDevice)
			{
				// For word devices the digit count picks the map. For example, 8 gives the integer
				// map, 24 gives the double-integer map, and 0 or 18 falls through to the plain
				// word map.
				if (4 <= deviceInfo.IDeviceDegit && deviceInfo.IDeviceDegit <= 16)
				{
					dataMap = (SortedList<sbyte, string>)cellStyleDataTypeDegitInt.DataMap;
				}
				else if (20 <= deviceInfo.IDeviceDegit && deviceInfo.IDeviceDegit <= 32)
				{
					dataMap = (SortedList<sbyte, string>)cellStyleDataTypeDegitDInt.DataMap;
				}
				else
				{
					dataMap = (SortedList<sbyte, string>)cellStyleDataTypeWord.DataMap;
				}
			}
			else if (deviceInfo.DeviceType == DeviceType.DwordDevice)
			{
				dataMap = (SortedList<sbyte, string>)cellStyleDataTypeDWord.DataMap;
			}

			// DataType is cast to sbyte to match the map's key type.
			if (!dataMap.ContainsKey((sbyte)deviceData.DataType))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 文字長のチェックを行います
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckSize(DeviceData deviceData)
		{
			//文字列･課金データ時のみ文字長の入力チェックを行う
			if ((deviceData.DataType == DataType.String)
				|| (deviceData.DataType == DataType.BillingData))
			{
				// String and billing data need a size from 1 to 256. Every other type is forced to
				// size 1, which changes the stored data.
				if ((deviceData.ISize < 1) || (deviceData.ISize > 256))
				{
					return false;
				}
			}
			else
			{
				deviceData.ISize = 1;
			}

			//Global,ﾌｧｲﾙ指定時のみ終了デバイスの取得を行う
			//ただし、デバイスを"GXW3プロジェクト"で指定し、デバイス未設定の場合はNonを指定可能とする(機能強化)
			string devend = DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize);
			// A null end device is an error only when a start device is set and the type is not
			// None. An empty start device or a None type passes.
			if (devend == null)
			{
				if (!string.IsNullOrEmpty(deviceData.StrDeviceStart) && (deviceData.DataType != DataType.None))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 数値出力型式のチェックを行います
		/// </summary>
		/// <param name="deviceData">デバイスデータ情報</param>
		/// <returns>データに不備がある場合にfalseを返します</returns>
		private bool CheckOutputTypeData(DeviceData deviceData)
		{
			//データタイプ「文字列」、「課金データ」、「ビット」を除く場合は、チェックしない
			if ((deviceData.DataType != DataType.String)
				&& (deviceData.DataType != DataType.BillingData)
				&& (deviceData.DataType != DataType.Circuit)
				&& (deviceData.DataType != DataType.Bit))
			{
				//ファイルタイプ取得
				FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
				//ファイルタイプが「バイナリ」の時
				if (fileType == FileType.Binary)
				{
					//データタイプが「WORD[符号付き]」、「DWORD[符号付き]」、「FLOAT(单精度)」、「FLOAT(倍精度)」の時
					if (deviceData.DataType == DataType.WordSign
						|| deviceData.DataType == DataType.DwordSign
						|| deviceData.DataType == DataType.Real
						|| deviceData.DataType == DataType.LongReal)
					{
						//ファイルタイプが「バイナリ」の時、BIN出力型式は
						// WORD[符号付き]/[符号なし]、DWORD[符号付き]/[符号なし]、FLOAT(单精度)、FLOAT(倍精度)だけしか選択してはならない
						if ((deviceData.OutputTypeData.NumberBinOutputType != DataType.WordSign)			// Word[Signed] 
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.DwordSign)		// Dword[Signed] 
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.WordNonSign)		// Word[Unsigned]
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.DwordNonSign)		// Dword[Unsigned] 
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.Real)				// Float(Single-precision)
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.LongReal))		// Float(Double-precision) 
						{
							// In binary files, signed and floating types must use one of the six
							// listed BIN output types. Anything else, None included, fails.
							return false;
						}
					}
					//データタイプが「WORD[符号なし]」、「DWORD[符号なし]」の時
					else if (deviceData.DataType == DataType.WordNonSign
						|| deviceData.DataType == DataType.DwordNonSign)
					{
						// Unsigned types accept the same six BIN output types as signed ones.
						if ((deviceData.OutputTypeData.NumberBinOutputType != DataType.WordSign)			// Word[Signed]
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.DwordSign)		// Dword[Signed] 
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.WordNonSign)		// Word[Unsigned]
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.DwordNonSign)		// Dword[Unsigned] 
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.Real)				// Float(Single-precision)
							&& (deviceData.OutputTypeData.NumberBinOutputType != DataType.LongReal))		// Float(Double-precision) 
						{
							return false;
						}
					}
					else
					{
						// Any other numeric data type is rejected for binary files.
						return false;
					}
				}
				//ファイルタイプが「バイナリ」以外の時
				else
				{
					//データタイプが「NONE」の時
					if (deviceData.OutputTypeData.NumberBinOutputType == DataType.None)
					{
						// For non-binary files, a BIN output type of None fails before the CSV
						// type is looked at.
						return false;
					}

					//データタイプが「WORD[符号付き]」、「DWORD[符号付き]」、「FLOAT(单精度)」、「FLOAT(倍精度)」の時
					if (deviceData.DataType == DataType.WordSign
						|| deviceData.DataType == DataType.DwordSign
						|| deviceData.DataType == DataType.Real
						|| deviceData.DataType == DataType.LongReal)
					{
						//ファイルタイプが「バイナリ」以外の時、データタイプが次のいずれかの時
						// WORD[符号付き]、 DWORD[符号付き]又は FLOAT(单精度)/FLOAT(倍精度)の場合は
						// CSV出力型式は「10進数(整数)」、「10進数(符号付き)」、「16進数」だけしか選択し、「10進数(浮動小数点)」を選択してはならない
						if ((deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.DecimalInteger)
							&& (deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.DecimalSign)
							&& (deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.Hex))
						{
							// Signed and floating types accept decimal integer, signed decimal or
							// hex CSV output. Float CSV output fails for them.
							return false;
						}
					}
					//データタイプが「WORD[符号なし]」、「DWORD[符号なし]」の時
					else if (deviceData.DataType == DataType.WordNonSign
						|| deviceData.DataType == DataType.DwordNonSign)
					{
						//データタイプが次のいずれかの場合は
						// CSV出力型式は「10進数(整数)」、「10進数(符号付き)」、「10進数(浮動小数点)」、「16進数」だけしか選択してはならない
						if ((deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.DecimalInteger)
							&& (deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.DecimalSign)
							&& (deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.Float)
							&& (deviceData.OutputTypeData.NumberCsvOutputType != NumberCsvOutputType.Hex))
						{
							// Unsigned types also accept Float CSV output, in addition to the
							// three above.
							return false;
						}
					}
					else
					{
						// Any other numeric data type is rejected for non-binary files.
						return false;
					}
				}
			}
			else
			{
				//データタイプが「文字列」、「課金データ」、「ビット」の時
				//BIN出力：2byteは固定
				deviceData.OutputTypeData.NumberBinOutputType = DataType.WordSign;
			}

			// This is reached when every branch passed. It is also reached for string, billing,
			// circuit and bit types, whose BIN output type has just been forced to WordSign.
			return true;
		}

		#endregion

		#region 入力支援用追加メソッド

		/// <summary>
		/// オートコンプリート機能を初期化します。
		/// </summary>
		private void InitializeAutoComplete()
		{
			// コントローラの初期化
			if (m_autoCompleteIF == null)
			{
				// The controller is created once and reused, so repeat calls do nothing. The other
				// handlers check m_autoCompleteIF for null, so they do nothing before this runs.
				m_autoCompleteIF = new AutoCompleteController(this);
			}
		}

		/// <summary>
		/// オートコンプリートの候補を選択した時の処理を行います.
		/// </summary>
		/// <param name="item">オートコンプリートの情報</param>
		public void AutoCompleteDecided(AutoCompleteDecidedEventArgs item)
		{
			// flg_AutoComplete is true only while the edit text below is being replaced.
			flg_AutoComplete = true;
			this.Focus();
			int startIndex = 0;
			string editBuffer;
			int lastIndex;

			editBuffer = textEditCtrl.Text;
			// Only the text after the last '/' is replaced. For example, "abc/de" with item "def"
			// gives startIndex 4 and "abc/def". A '/' at position 0 is not greater than 0, so "/x"
			// becomes just the item name.
			lastIndex = editBuffer.LastIndexOfAny(new char[] { '/' });
			if (lastIndex > 0)
			{
				startIndex = lastIndex + 1;
			}
			else
			{
				startIndex = 0;
			}
			//オートコンプリートで補完した文字を入力する
			textEditCtrl.Text = textEditCtrl.Text.Substring(0, startIndex) + item.ItemName;
			// After the flag is cleared, the caret is moved to the end of the new text.
			flg_AutoComplete = false;
			// カーソルを文字列の最後に移動
			textEditCtrl.SelectionStart = textEditCtrl.TextLength;
		}


		/// <summary>
		/// オートコンプリートのキー操作の処理を行います。
		/// </summary>
		/// <param name="sender">他のオブジェクトから送信されたとき、メッセージを送信 したオブジェクトへのハンドルが格納されます</param>
		/// <param name="e">イベントデータが格納されます</param>
		private void grdLoggingData_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
		{
			//設定データ編集時の入力支援(オートコンプリート機能)用
			if (e.Col == 1)
			{
				// オートコンプリートのキー操作処理
				if (m_autoCompleteIF != null)
				{
					// Only column 1, the label column, is handled. A key the controller consumes
					// is marked Handled so the grid does not process it as well.
					if (m_autoCompleteIF.AutoCompleteKeyDown(e.KeyCode))
					{
						e.Handled = true;
					}
				}
			}
		}


		/// <summary>
		/// グリッドビューでフォーカス移動やスクロールする前に発生する処理を行います
		/// マウス操作では以下の4種類の操作に対応します
		///	 ・セルクリックによるフォーカス変更
		///	 ・セルダブルクリックによるスクロール位置変更
		///	 ・グリッド空白箇所のダブルクリックによるセル編集の中断
		///	 ・スクロールバー操作
		/// </summary>
		/// <param name="sender">他のオブジェクトから送信されたとき、メッセージを送信 したオブジェクトへのハンドルが格納されます</param>
		/// <param name="e">イベントデータが格納されます</param>
		private void grdLoggingData_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// 自動入力が表示されている場合、それを非表示化する
			if (m_autoCompleteIF != null)
			{
				// Any open candidate list is hidden before the grid scrolls or moves focus.
				m_autoCompleteIF.HideAutoComplete();
			}
		}

		/// <summary>
		/// オーナー描画するキーが押された時の処理を行います。
		/// </summary>
		/// <param name="msg">System.Windows.Forms.Message の値。Windows メッセージを表します。</param>
		/// <param name="keyData">System.Windows.Forms.Keys の値。処理する Keys を 表します。</param>
		/// <returns>キーが処理された場合は true。それ以外の場合は false。 </returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Tabキーが押された時はオートコンプリートの候補を選択する
			if (m_autoCompleteIF != null && m_autoCompleteIF.AutoCompleteIsVisible())
			{
				// While the list is visible, Tab picks the current candidate and is consumed.
				// Every other command key returns false without reaching the base class.
				if (Keys.Tab == keyData)
				{
					// オートコンプリートで選択された現在の行を決定
					m_autoCompleteIF.DecideCurrentRow();
					return true;
				}
				else
				{
					return false;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// 入力支援(インプットアシスト)ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベントクラスのインスタンス</param>
		private void btnInputAssistant_Click(object sender, EventArgs e)
		{
			DataManager dataManager = DataManager.GetInstance();

			if (m_inputAssistForm == null)
			{
				// The form is created once with the controller model name and reused on later
				// clicks.
				m_inputAssistForm = new InputAssistForm(this, dataManager.ProjectData.ProjectFileData.GetM2GControllerModelName());
			}
			int ret = 0;
			int cpuType = 0;
			int unitType = 0;
			string ipAddress = "";
			int port = 0;
			int timeout = 0;
			ushort networkNo = 0;
			int stationNo = 0;
			int moduleIONo = 0;
			int moduleStationNo = 0;
			int destinationIONo = 0;
			int repeaterNetworkNo = 0;
			int repeaterStationNo = 0;
			int cpuNo = 0;

			// All connection fields are filled here. The timeout passed to the form is the
			// constant INPUTASSIST_TIMEOUT_MIN, not this value.
			dataManager.GetCnctInfo(ref cpuType, ref unitType, ref ipAddress, ref port, ref timeout,
				ref networkNo, ref stationNo, ref moduleIONo, ref moduleStationNo, ref destinationIONo,
				ref repeaterNetworkNo, ref repeaterStationNo, ref cpuNo);
					
			// The button toggles the form: it shows it if hidden and hides it if visible.
			if (m_inputAssistForm.Visible != true)
			{
				try
				{
					// The initial text is the first tab-separated field of the grid's Clip. The
					// form is placed using this control's display area in screen coordinates.
					ret = m_inputAssistForm.ShowInputAssist(dataManager.GXW3ProjectID,
															cpuType,
															unitType,
															ipAddress,
															port,
															AppDefine.INPUTASSIST_TIMEOUT_MIN, // LLT's timeout value is different from SW1DNC-MNETM-O's timeout value
															networkNo,
															stationNo,
															moduleIONo,
															moduleStationNo,
															destinationIONo,
															grdLoggingData.Clip.Split('\t')[0],
															RectangleToScreen(DisplayRectangle));
				}
				catch (Exception)
				{
					// Any exception is turned into the DLL error code, so the failure message
					// below is shown.
					ret = InputAssistForm.INPUTASSIST_E_PVD_DLL;
				}
				if (ret != (int)InputAssistErrorStatus.Success)
				{
					CtrlError error = new CtrlError(
						GuiIconIdType.Failure,
						(UInt16)0,
						(UInt16)0,
						Properties.Resources.ResourceManager.GetString("INPUTASSIST_MSG_PVD_ERR")
						);
						error.ShowMessageBox();
				}
			}
			else
			{
				m_inputAssistForm.HideInputAssist();
			}
		
			// _isChanged is set on every click, whether the form was shown or hidden.
			this._isChanged = true;
		}

		/// <summary>
		/// インプットアシスト(各アプリ用)処理
		/// </summary>
		/// <param name="item">インプットアシストの情報</param>
		public void InputAssistDecided(InputAssistEventArgs item)
		{
			//選択行が1行の場合のみ処理する
			if (this.grdLoggingData.SelectedRows.Count == 1)
			{
				// intRow is the zero-based data index of the single selected row, used to store
				// the motion unit and display labels and devices.
				int intRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
				this.motionUnitBkArray[intRow] = this.ConvertMotionUnit(item.Data.MotionUnit);
				this.positionDisplayLabelBkArray[intRow] = item.Data.UnitPositionDisplayLabel;
				this.velocityDisplayLabelBkArray[intRow] = item.Data.UnitVelocityDisplayLabel;
				this.positionDisplayBkArray[intRow] = item.Data.UnitPositionDisplayDevice;
				this.velocityDisplayBkArray[intRow] = item.Data.UnitVelocityDisplayDevice;
				
				// The grid row is saved first. Pending edits are then finished so the cell values
				// read next are current.
				int tmpRow = this.grdLoggingData.SelectedTopRow;
				this.grdLoggingData.FinishEditing();
				//ラベルまたはデータタイプが設定済みの場合
				if (this.grdLoggingData[tmpRow, 1].ToString() != ""
					|| this.grdLoggingData[tmpRow, 4].ToString() != "")
				{
					//現在の行の情報を削除 (データ未設定の行なら空のエラーが出ないようにする)
					this.DeleteSetting(false);
				}
				// ラベル列の編集を開始
				this.grdLoggingData.StartEditing(tmpRow, 1);
				(this.grdLoggingData.GetCellStyle(tmpRow, 1).Editor as CustomLabelLevelMidTextBox).StringValue
					= item.Data.DataName;
				// The label is written through the column-1 editor, so the editor's validation
				// runs on FinishEditing. The type in column 4 is written only if the label is
				// accepted, and the selection moves only if both are accepted.
				if (this.grdLoggingData.FinishEditing())
				{
					this.grdLoggingData.StartEditing(tmpRow, 4);
					this.grdLoggingData[tmpRow, 4] = item.Data.Type;
					if (this.grdLoggingData.FinishEditing())
					{
						// The selection moves to the next empty row, searched as GetNextNoDataRow
						// describes.
						this.grdLoggingData.Select(this.GetNextNoDataRow(this.grdLoggingData.SelectedTopRow), 1);
					}
				}
			}
		}

		/// <summary>
		/// MotionUnitの整数値を変換
		/// </summary>
		/// <param name="strMotionUnit">インプットアシスト値から取得したMotionUnit</param>
		private int ConvertMotionUnit(string strMotionUnit)
		{
			// Each known unit name maps to 1 through 5. Any other string, null included, gives 0.
			int intMotionUnit = 0;
			switch (strMotionUnit)
			{
				case "POSITION":
					intMotionUnit = 1;
					break;
				case "VELOCITY":
					intMotionUnit = 2;
					break;
				case "ACCELERATION":
					intMotionUnit = 3;
					break;
				case "JERK":
					intMotionUnit = 4;
					break;
				case "TORQUE":
					intMotionUnit = 5;
					break;
				default:
					intMotionUnit = 0;
					break;
			}
			return intMotionUnit;
		}

		/// <summary>
		/// 未設定の行数を返却
		/// </summary>
		/// <param name="curtRow">現在の行</param>
		private int GetNextNoDataRow(Int32 curtRow)
		{
			// rowNum equal to curtRow means "not found yet". A row counts as empty when columns 1
			// and 2 are both null or empty.
			int rowNum = curtRow;

			// 現在の行から探す
			for (int cnt = curtRow + 1; cnt < this.grdLoggingData.Rows.Count; ++cnt)
			{
				// 未設定の行数を返却
				if (String.IsNullOrEmpty((string)this.grdLoggingData.Rows[cnt][1])
					&& String.IsNullOrEmpty((string)this.grdLoggingData.Rows[cnt][2]))
				{
					rowNum = cnt;
					break;
				}
			}
			// 見つからなかったら先頭から現在の行まで
			if (rowNum == curtRow)
			{
				// If nothing is found after the current row, the search wraps around from the
				// first non-fixed row up to just before it. For example, with 1 fixed row, current
				// row 8 and every row after it filled, an empty row 3 is returned. If no row is
				// empty, curtRow itself is returned.
				for (int cnt = this.grdLoggingData.Rows.Fixed; cnt < curtRow; ++cnt)
				{
					// 未設定の行数を返却
					if (String.IsNullOrEmpty((string)this.grdLoggingData.Rows[cnt][1])
						&& String.IsNullOrEmpty((string)this.grdLoggingData.Rows[cnt][2]))
					{
						rowNum = cnt;
						break;
					}
				}
			}
			// 見つからなかったら指定された行数を返す

			return rowNum;
		}

		#endregion

		#region Dispose/Designer
		/// <summary>
		/// リソースを破棄します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合は true。それ以外の場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose, before the base class
			// disposes.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#endregion
	}
}
