/*
 * Handles user editing of the grid that lists logging devices for the current logging setting.
 * That setting is reached through the DataManager singleton and indexed by
 * _settingControl.SettingIndex. Grid rows map to device entries through IDeviceDataIndexArray: the
 * row minus the fixed row count is the slot, and -1 marks an empty slot. Mouse, key and cell
 * events filter input, set IME mode and column widths, and open the numeric output-format dialog,
 * writing its result into both the grid and the setting data. Pasting validates each clipboard
 * string as a device or a label, clears the target rows, writes the text into column 1 or 2 and
 * then calls RedrawGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using GalleRex.Elvivia.Library.Form;
using GalleRex.Elvivia.Library.XML;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.SystemSetting.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.SystemSetting.Gui;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility.MiscUtil;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
	/// <summary>
	/// [机　能  名] LoggingDataControlクラス
	/// [処理概要] ロギング機能の設定データ画面
	/// [注意　　] 
	/// </summary>
	public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback
	, IInputAssistCallback
	{
		/// <summary>
		/// デバイスの欄の文字列変換処理
		/// </summary>
		private void ConvDeviceStart()
		{
			// Returns quietly when the manager, the setting data or the current logging setting
			// entry is missing, so the conversion does nothing before data exists.
			DataManager dataManager = DataManager.GetInstance( );
			if ( dataManager == null )
			{
				return;
			}

			if ( dataManager.SettingData == null )
			{
				return;
			}

			if ( dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ] == null  )
			{
				return;
			}

			// Each non-null device entry of the current setting has its StrDeviceStart replaced by
			// the text DataManager.GetDeviceText returns for it; null slots are skipped.
			int deviceArrayLength = dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ].DeviceDataArray.Length;
			for ( int i = 0 ; i < deviceArrayLength ; i++ )
			{
				if ( dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ].DeviceDataArray[ i ] != null )
				{
					dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ].DeviceDataArray[ i ].StrDeviceStart = DataManager.GetDeviceText( dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ].DeviceDataArray[ i ].StrDeviceStart );
				}
			}
		}



		/// <summary>
		/// [Event process] KeyPress(Grid)
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void grdLoggingData_KeyPressEdit( object sender , C1.Win.C1FlexGrid.KeyPressEditEventArgs e )
		{
			// Column 5 holds the start device. Only digits '0' to '9' and backspace (char code 8)
			// get through, and setting Handled drops every other key, so typing 'A' or '-' leaves
			// the cell unchanged.
			if ( e.Col == 5 )
			{
				// 開始デバイス設定の場合

				if ( e.KeyChar < '0' || e.KeyChar > '9' )
				{
					// 数値以外を入力した場合
					if ( e.KeyChar != 8 )
					{
						// バックスペース以外を入力した場合
						e.Handled = true;		// 数値入力以外の場合入力を抑止する
					}
				}
			}
		}

		/// <summary>
		/// LeaveCell時のイベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void grdLoggingData_LeaveEdit( object sender , C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			// ToolBar状態更新
			AppManager.GetInstance().RedrawToolBar();

			// 候補入力ウィンドウを閉じる
			if (m_autoCompleteIF != null)
			{
				// The candidate window is closed whenever editing leaves a cell; the toolbar is
				// redrawn first so its state follows the ended edit.
				m_autoCompleteIF.HideAutoComplete();
			}
		}

		/// <summary>
		/// [Event process] MouseClick(Grid)
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void grdLoggingData_MouseClick( object sender , MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left )
			{
				int iMouseCol = this.grdLoggingData.MouseCol;
				int iMouseRow = this.grdLoggingData.MouseRow;

				// Column 8 holds the output-format button image set by DispGridBtn; clicks on
				// fixed header rows are ignored.
				if ( iMouseCol == 8 && iMouseRow >= this.grdLoggingData.Rows.Fixed )
				{
					// 出力形式ボタンを押された場合

					//ｻｲｽﾞｴﾗｰの場合はｴﾗｰﾒｯｾｰｼﾞ表示なし
					if ( this.bSizeErrFlg == true )
					{
						// A pending size error takes priority: focus returns to the start-device
						// cell of the row that failed validation, the flag is reset, and no dialog
						// opens for this click.
						this.grdLoggingData.Select( this.iValidatingRow , 5 );
						this.bSizeErrFlg = false;
						return;
					}

					DataManager dataManager = DataManager.GetInstance( );

					int settingIndex = this._settingControl.SettingIndex;
					// Converts the grid row to a zero-based slot in IDeviceDataIndexArray; for
					// example, with 2 fixed rows a click on grid row 5 reads slot 3.
					int rowNo = iMouseRow - this.grdLoggingData.Rows.Fixed;

					FileType fileType = dataManager.SettingData.LoggingSettingDataArray[ settingIndex ].LoggingTypeData.FileType;
					
					// 計測データファイルの場合は無効
					if ( FileType.LoggingMeasurementFileQ == fileType )
					{
						// For measurement data files the output format cannot be edited from here,
						// so the click does nothing.
						return;
					}
					
					// Column 4 stores the row's DataType, which decides whether a dialog opens,
					// the dialog's device type and the text shown in column 7.
					DataType dataType = ( DataType )this.grdLoggingData[ iMouseRow , 4 ];

					// LD設定設定インデックス特定
					int ldDataIndex = dataManager.SettingData.LoggingSettingDataArray[ settingIndex ].IDeviceDataIndexArray[ rowNo ];
					// A slot of -1 means no device is set on this row, so there is no
					// OutputTypeData to edit.
					if ( ldDataIndex == -1 )
					{
						return;
					}

					OutputTypeData outputTypeData =
						dataManager.SettingData.LoggingSettingDataArray[ settingIndex ].DeviceDataArray[ ldDataIndex ].OutputTypeData;

					// 出力形式数値型の場合は出力形式ダイアログを表示
					if ( CtrlUtil.GetOutputFormType ( dataType ) == OutputFormType.Number )
					{
						// Only numeric output forms open a dialog; the stored CopyDataInfo is
						// cleared first and the toolbar redrawn to match.
						AppManager.GetInstance().CopyDataInfo = null;
						// toolBar更新
						AppManager.GetInstance().RedrawToolBar();

						using ( OutputTypeNumberForm_RCPU frmOutputType = new OutputTypeNumberForm_RCPU( ) )
						{
							frmOutputType.FileType = dataManager.SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ].LoggingTypeData.FileType;

							frmOutputType.DeviceType = DataManager.GetDeviceTypeFromDataType( ( DataType )this.grdLoggingData[ iMouseRow , 4 ] );

							frmOutputType.SettingType = this._settingControl.SettingType;
							frmOutputType.SettingIndex = this._settingControl.SettingIndex;
                            frmOutputType.DataType = (DataType)this.grdLoggingData[iMouseRow, 4];
							frmOutputType.OutputTypeData = outputTypeData;

							// Changes are written only on OK: the page is marked changed, column 7
							// shows the text from GetOutputTypeData2, and the edited
							// OutputTypeData is stored back into the device entry. Cancel leaves
							// both untouched.
							if ( frmOutputType.ShowDialog( ) == DialogResult.OK )
							{
								this._isChanged = true;

								outputTypeData = frmOutputType.OutputTypeData;

								// 変更内容を反映するためGridに表示する
								this.grdLoggingData[ iMouseRow , 7 ] = DataManager.GetOutputTypeData2( dataType , outputTypeData , fileType );

								dataManager.SettingData.LoggingSettingDataArray[ settingIndex ].DeviceDataArray[ ldDataIndex ].OutputTypeData
									= outputTypeData;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// [Event process] AfterResizeColumn
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void grdLoggingData_AfterResizeColumn( object sender , C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			// グリッド幅
			int allColWidth = 0;

			// Sums every column width, fixed ones included, to find how much of the grid width is
			// unused.
			for ( int i = 0 ; this.grdLoggingData.Cols.Count > i ; i++ )
			{
				allColWidth += this.grdLoggingData.Cols[ i ].Width;
			}

			// グリッド幅とカラム合計幅の差分
			int MaxColWidthOffset = this.grdLoggingData.Width - allColWidth;

			// グリッドのスクロールバー分＋ｶﾗﾑの幅を調整
			if ( MaxColWidthOffset > 0 ) 
			{
				// Leftover width goes to column 7, less the column 8 width plus 5. For example, a
				// grid of 800 with columns totalling 700 and column 8 at 30 gives column 7 an
				// extra 100 - 35 = 65. A leftover smaller than that margin makes the addition
				// negative.
				this.grdLoggingData.Cols[ 7 ].Width += MaxColWidthOffset - ( this.grdLoggingData.Cols[ 8 ].Width + 5);
			}
		}

		private void grdLoggingData_EnterCell( object sender , EventArgs e )
		{
			int iMouseCol = this.grdLoggingData.Col;
			// Columns 1 and 2, the label and device name columns, leave IME under user control;
			// every other column disables IME.
			if ( ( 1 <= iMouseCol ) && ( iMouseCol <= 2 ) )
			{
				this.grdLoggingData.ImeMode = ImeMode.NoControl;
			}
			else 
			{
				this.grdLoggingData.ImeMode = ImeMode.Disable;
			}            
		}

		/// <summary>
		/// 出力形式ボタン一覧を表示する
		/// </summary>
		private void DispGridBtn()
		{
			// Sets the enabled-button image in column 8 of every row from row 2 to the last, so
			// rows 0 and 1 get no button.
			for( int rowCount = this.grdLoggingData.Rows.Count , rowNo = 2 ; rowNo < rowCount ; ++rowNo )
			{
				this.grdLoggingData.SetCellImage( rowNo , 8 , GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnableSel );
			}
		}

		#region KeyString変換

		#region 貼り付け
		/// <summary>
		/// [Event process] Click(MenuPasteClipboardData)
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void contextMenuPasteClipboardData_Click( object sender , EventArgs e )
		{
			// The context menu entry delegates to MenuPasteClipboardData, which runs its own
			// enable check.
			this.MenuPasteClipboardData( );
		}

		/// <summary>
		/// クリップボードの内容を選択行に上書き貼り付けする
		/// </summary>
		public override void MenuPasteClipboardData()
		{
			// The try/finally makes every early return below restore grid layout, redraw and the
			// default cursor.
			try
			{
				ChangeCursolWait();

				// Nothing happens unless IsMenuPasteClipboardDataEnabled passes its checks.
				if ( this.IsMenuPasteClipboardDataEnabled( ) == false ) return;

				if ( this.grdLoggingData.Editor != null )
				{
					// 編集中の場合、編集を終了させる
					this.grdLoggingData.Focus( );
				}

				List<int> selectedRows = this.grdLoggingData.SelectedRows;

				if ( selectedRows.Count == 0 )
				{
					return;
				}

				#region バックアップ・Undo情報生成

				DataManager dataManager = DataManager.GetInstance();

				int settingIndex = this._settingControl.SettingIndex;

				// Shallow copies of the index map and device array are the rollback point. The
				// originals are edited in place below, and if the record limit is hit, the
				// setting's arrays are swapped back to these copies. The DeviceData objects
				// themselves are shared, not cloned.
				int[] iDeviceDataIndexArrayLD = dataManager.SettingData.LoggingSettingDataArray[ settingIndex ].IDeviceDataIndexArray;
                DeviceData[] deviceDataArrayLD = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;

                int[] iDeviceDataIndexArrayLDBk = new int[iDeviceDataIndexArrayLD.Length];
                Array.Copy(iDeviceDataIndexArrayLD, iDeviceDataIndexArrayLDBk, iDeviceDataIndexArrayLD.Length);

                // ロギング用デバイス設定情報のコピー
                DeviceData[] deviceDataArrayLDBk = new DeviceData[deviceDataArrayLD.Length];
                Array.Copy(deviceDataArrayLD, deviceDataArrayLDBk, deviceDataArrayLD.Length);
				#endregion バックアップ・Undo情報生成

				List<string> pasteStrings;
				// Each string is one clipboard value, and each is checked and then pasted into one
				// row.
				pasteStrings = this.GetPasteStringsFromClipboardData();

				if ( pasteStrings.Count <= 0 )
				{
					// データが何もなかった
					return;
				}

				int beginRow = this.grdLoggingData.SelectedTopRow;

				// The paste covers whichever is larger, the clipboard count or the selected row
				// count, starting at the top selected row. For example, top row 4 with 5 rows
				// selected and 3 strings fills rows 4 to 8 with strings 0, 1, 2, 0, 1.
				int endRow = pasteStrings.Count > this.grdLoggingData.SelectedRows.Count
					? beginRow + pasteStrings.Count
					: beginRow + this.grdLoggingData.SelectedRows.Count;

				#region 既存データ上書き確認

				bool mustForceClear = false;
                for (int rowIndex = beginRow; rowIndex < endRow; rowIndex++)
				{
					// Scans the target rows for an existing device; rows past the end of the index
					// map are not scanned.
					if ( ( rowIndex - grdLoggingData.Rows.Fixed ) >= iDeviceDataIndexArrayLD.Length ) break;

                    // At the first occupied row the user confirms overwriting once. No abandons
                    // the paste with nothing changed; Yes sets mustForceClear and ends the scan.
                    if (iDeviceDataIndexArrayLD[rowIndex - grdLoggingData.Rows.Fixed] != -1)
					{
						grdLoggingData.Redraw = false;
						this.grdLoggingData.SuspendLayout();

						CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0,
							GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.SummaryPasteOverWriteMsg);
						if (ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}
						mustForceClear = true;
						break;
					}
				}
				#endregion 既存データ上書き確認

				// Rejects a paste that would run past the last slot; for example, 2 fixed rows and
				// 100 slots allow endRow up to 102.
				if ( ( endRow - this.grdLoggingData.Rows.Fixed ) > iDeviceDataIndexArrayLD.Length )
				{
					new CtrlError( GuiIconIdType.Information , CLASS_CODE , 0,
						GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DataPasteOverError_M2GCPU).ShowMessageBox();
					return;
				}

				#region 最大文字列チェック

				// 文字列の長さを判断するためテキストボックスインスタンス生成
				// ローカルデバイス許可有り
				List <bool> isLabelList = new List<bool>();
				string pasteProgramFileName = null;

				// A device text box with local devices allowed parses each string; a nonzero
				// TextBoxValidating result means the string is not a device and is handled as a
				// label.
				CustomDeviceDataLevelMidTextBox textBoxDevice = new CustomDeviceDataLevelMidTextBox();
				textBoxDevice.IsAllowLocalDevice = true;
                textBoxDevice.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;

				for ( int pasteStringsIndex = 0 ; pasteStringsIndex < pasteStrings.Count ; pasteStringsIndex++ )
				{
					string pasteString = pasteStrings[ pasteStringsIndex ];
					textBoxDevice.StringValue = pasteString;
					
					// デバイスとして解析できない場合はラベルとしてチェック
					if ( textBoxDevice.TextBoxValidating() != 0 )
					{
						// The label path needs GXW3ProjectConnected; without it the paste ends
						// with a message.
						if ( DataManager.GetInstance().GXW3ProjectConnected == false )
						{
							// プロジェクト未接続の場合は、エラーを表示して終了する
							MessageBox.Show( Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);
							return;
						}
						// ラベル名の場合の桁数チェック
						if ( pasteString.Length > 256 )
						{
							// Labels are limited to 256 characters and must then pass the label
							// text box validation and CheckProgramBlockName. Any failure shows a
							// message and ends the paste before any row changes.
							MessageBox.Show( Properties.Resources.TextBoxPastErrMsg2,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information );
							return ;
						}

						CustomLabelLevelMidTextBox textBoxLabelTemp = 
							new CustomLabelLevelMidTextBox();
						textBoxLabelTemp.MaxLength = 256;
						textBoxLabelTemp.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
						textBoxLabelTemp.StringValue = pasteString;

						if ( textBoxLabelTemp.TextBoxValidating(
							String.Empty,
							GuiIconIdType.None,
							Properties.Resources.DataLabelClipboardDataPasteError_RCPU,
							GuiIconIdType.Information,
							String.Empty,
							GuiIconIdType.None,
							Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU,
							GuiIconIdType.Information) == false )
						{
							return;
						}
						// プログラムブロック名射程チェック
						if ( !CheckProgramBlockName( pasteString ) )
						{
							MessageBox.Show( Properties.Resources.DataLabelClipboardDataPasteError_RCPU,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information );
							return;
						}
						
						isLabelList.Add( true );
					}
						// デバイスの場合の桁数チェック
					else 
					{
						// For a device, the text box's StringValue after validation replaces the
						// clipboard string, so that form is what gets length-checked (94
						// characters at most) and pasted.
						pasteString = textBoxDevice.StringValue;
						pasteStrings[ pasteStringsIndex ] = pasteString;

						if ( pasteString.Length > 94 )
						{
							MessageBox.Show( Properties.Resources.TextBoxPastErrMsg2,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information );
							return ;
						}

						// Device strings also need a program file name accepted by
						// IsValidProgramFileName.
						if (!IsValidProgramFileName(pasteString))
						{
							MessageBox.Show(Properties.Resources.LocalDeviceProgramNameError_RCPU,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);
							return;
						}

						// The pasted names must also use one program file between them.
						string programFileName = pasteProgramFileName;
						// programFileName starts as the name found so far. A device fails if
						// CheckProgramFileName rejects it, or if GetProgramFileName reports a name
						// that differs, ignoring case, from an earlier pasted device's name; names
						// A and a pass, A then B fails.
						if ( !CheckProgramFileName( pasteString )
							|| ( DataManager.GetProgramFileName( pasteString, ref programFileName ) && pasteProgramFileName != null
								&& !string.Equals( pasteProgramFileName, programFileName, StringComparison.OrdinalIgnoreCase ) ) )
						{
                            MessageBox.Show(Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
								Properties.Resources.MessageBoxCaption, 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information );
							return;
						}
						// Remembers the name for the next device. isLabelList stays parallel to
						// pasteStrings, so each string knows its target column.
						pasteProgramFileName = programFileName;
						isLabelList.Add( false );
					}
				}
				#endregion 最大文字列チェック

				// Copies the current CopyDataInfo before any row is cleared; the copy is stored
				// back at the end only when no overwrite was confirmed.
				CopyDataInfo undoCopyDataInfo = new CopyDataInfo();
				CopyCopyDataInfo( AppManager.GetInstance().CopyDataInfo , undoCopyDataInfo );
				ChangeCursolWait();
				// 見た目に関わる設定退避
				grdLoggingData.Redraw = false;
				// Redraw and layout stay off through the row loop; the finally block turns them
				// back on even on an early return.
				this.grdLoggingData.SuspendLayout();

				#region 設定値削除

				int clipboardIndex = 0;
				for ( int rowIndex = beginRow; rowIndex < endRow; rowIndex++ )
				{
					// clipboardIndex wraps to 0, so when there are fewer strings than rows the
					// strings repeat in order.
					if ( clipboardIndex >= pasteStrings.Count )
					{
						clipboardIndex = 0;
					}

					// An occupied row has its slot set to -1, its device entry nulled, grid
					// columns 1 to 7 blanked, and its per-row type, start, unit and display backup
					// arrays reset to defaults.
					int lDataIndex = iDeviceDataIndexArrayLD[ rowIndex - this.grdLoggingData.Rows.Fixed ];

					if ( lDataIndex != -1 ) // デバイスが入ってたら
					{
						// 取得した設定値を削除
						iDeviceDataIndexArrayLD[ rowIndex - this.grdLoggingData.Rows.Fixed ] = -1;
						deviceDataArrayLD[ lDataIndex ] = null;

						// 表示クリア
						this.grdLoggingData[ rowIndex , 1 ] = string.Empty;
						this.grdLoggingData[ rowIndex , 2 ] = string.Empty;
						this.grdLoggingData[ rowIndex , 3 ] = string.Empty;
						this.grdLoggingData[ rowIndex , 4 ] = 0;
						this.grdLoggingData[ rowIndex , 5 ] = null;
						this.grdLoggingData[ rowIndex , 6 ] = null;
						this.grdLoggingData[ rowIndex , 7 ] = string.Empty;

						// タイプ情報クリア
						deviceTypeBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = default( DeviceType );
                        wordDataTypeBkArray[rowIndex - this.grdLoggingData.Rows.Fixed] = DataType.Word;
						dataTypeBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = DataType.Word;

						deviceStartBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = "";
						motionUnitBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = 0;
						positionDisplayBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = "";
						velocityDisplayBkArray[ rowIndex - this.grdLoggingData.Rows.Fixed ] = "";
					}
					#endregion 設定値削除
					#region 貼り付け

					LoggingSettingData loggingSettingDataGXLD = DataManager.GetInstance().SettingData.LoggingSettingDataArray[ this._settingControl.SettingIndex ];

					// Before each row is written, the record rule is checked with one more device
					// than the non-null entries now present, against the before-trigger plus
					// after-trigger line total.
					int dataCountGXLD = loggingSettingDataGXLD.DeviceDataArray.Where( x => x != null ).Count( );
					LoggingLineData loggingLineDataGXLD = loggingSettingDataGXLD.LoggingLineData;
					if ( DataManager.isTotalRecordOverAffectFileTransfertRecordCount( 
						loggingLineDataGXLD.IBeforeTriggerRecordLineValue + loggingLineDataGXLD.IAfterTriggerRecordLineValue ,
						dataCountGXLD + 1) == true )
					{
						MessageBox.Show( Properties.Resources.LoggingLineAffectTransferMsg,
							Properties.Resources.MessageBoxCaption,
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk );

						// 設定情報を元に戻す
						loggingSettingDataGXLD.IDeviceDataIndexArray = iDeviceDataIndexArrayLDBk;
						// Rollback puts the backup arrays back into the setting, which restores
						// entries deleted earlier in this loop. It then restores the selection and
						// calls RedrawGrid; the CopyDataInfo copy is not stored.
						loggingSettingDataGXLD.DeviceDataArray = deviceDataArrayLDBk;
						this.grdLoggingData.SelectedRows = selectedRows;
						RedrawGrid();
						return;
					}

					// Labels go into column 1 and devices into column 2; only grid cells are
					// written here, not DeviceDataArray.
					if ( isLabelList[ clipboardIndex ] == true )
					{
						this.grdLoggingData[ rowIndex , 1 ] = pasteStrings[ clipboardIndex ];
					}
					else
					{
						this.grdLoggingData[ rowIndex , 2 ] = pasteStrings[ clipboardIndex ];
					}

					clipboardIndex++;
					#endregion 貼り付け
				}

				// After a confirmed overwrite the copied CopyDataInfo is not stored, so the
				// current value stays.
				if ( mustForceClear == false )
				{
					// RedoUndoリストへ追加
					AppManager.GetInstance().CopyDataInfo = undoCopyDataInfo;
				}
				
				// Layout and redraw are restored here, before RedrawGrid runs, as well as in
				// finally.
				this.grdLoggingData.ResumeLayout( true );
				// 見た目に関わる設定復帰
				this.grdLoggingData.Redraw = true;
				this.grdLoggingData.Invalidate( );

				RedrawGrid();

				// 選択列を保持
				grdLoggingData.SelectedRows = selectedRows;

				// 更新可
				this._isChanged = true;

				// ボタン表示更新
				this.RedrawButtons( );

				// The toolbar is redrawn last, after the buttons, so it reflects the pasted state.
				AppManager.GetInstance().RedrawToolBar();
			}
			finally
			{
				this.grdLoggingData.ResumeLayout( true );
				this.grdLoggingData.Redraw = true;
				this.grdLoggingData.Invalidate( );

				BackCursolDefault();
			}
		}

		/// <summary>
		/// 貼り付けメニュー押下可能可否を返す。
		/// 
		/// </summary>
		/// <returns>貼り付け可能ならばtrue</returns>
		public override bool IsMenuPasteClipboardDataEnabled()
		{
			// Paste is offered only while the grid is the active control.
			if ( this.ActiveControl != this.grdLoggingData )
			{
				//対象のタブが表示されていないときは
				//Menuに対する操作がキャッチされているのみなので
				//動作は何もしない
				return false;
			}

			if ( this.grdLoggingData.Editor != null )
			{
				// 編集中は貼り付け不可能
				return false;
			}

			// The selection must include column 1 or column 2; a selection covering only column 3
			// onward disables paste.
			if ( ! ((this.grdLoggingData.Selection.ContainsCol(1) ||
					this.grdLoggingData.Selection.ContainsCol(2))))
			{
				// ラベルかデバイス名の列を
				// 1列でも選択していない場合は貼り付け不可能
				return false;
			}

			// クリップボードの情報を取得
			List<string> pasteStrings;
			// Reads the clipboard on each query; a null or empty result disables paste.
			pasteStrings = this.GetPasteStringsFromClipboardData();

			if ((pasteStrings == null) || (pasteStrings.Count <= 0))
			{
				// クリップボードが空の場合は貼り付け不可
				return false;
			}

			return true;
		}
		#endregion

		#region 挿入
		/// <summary>
		/// [Event process] Click(MenuInsertClipboardData)
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void contextMenuInsertClipboardData_Click( object sender , EventArgs e )
		{
			// The insert menu entry delegates to MenuInsertClipboardData.
			this.MenuInsertClipboardData( );
		}
		#endregion 挿入

		#endregion
	}
}
