/*
 * Handles the menu and context-menu commands of a logging-settings grid: paste-insert, cut-insert,
 * bulk device entry, delete, copy, and moving rows up or down. It also sizes the grid columns and
 * refreshes the toolbar on focus changes. Each grid row maps through an int index array to a slot
 * in a DeviceData array, and -1 marks an empty row. Edits change both arrays of the selected
 * LoggingSettingData and write them back through DataManager. Inserts first take copies of both
 * arrays and put them back on any failure. Successful edits set _isChanged, then redraw the grid,
 * restore the selection and refresh the buttons and toolbar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using System.Linq;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
    {
        /// <summary>
        /// Inserts the device rows held on the clipboard above the first selected row, pushing the
        /// rows below down by the pasted count. If cut mode is set, the source rows are emptied
        /// first. On overflow, slot exhaustion or a total-record conflict, the setting's arrays are
        /// replaced with the pre-edit copies and an error is shown.
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            CopyDataInfo copyDataInfo = GetCopyDataInfoFromClipboardData();
            // Clipboard content that is missing, or is not a DeviceData list, stops the paste
            // before anything is changed.
            if (copyDataInfo == null ||
                copyDataInfo.CopyData is List<DeviceData> == false)
            {
                // 貼り付けデータ変換エラー
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, SW1DNN_LLUTL.Properties.Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }

            List<DeviceData> copyDeviceData = (List<DeviceData>)copyDataInfo.CopyData;

            DataManager dataManager = DataManager.GetInstance();

            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            // Each position in the index array is a zero-based grid row, and its value is a slot
            // in the device array or -1 for an empty row. Several rows can therefore be rearranged
            // while each DeviceData stays in its slot.
            int[] deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;

            // 保護対策用の変数(削除対策向けに退避)
            int[] deviceDataIndexArray_backup = new int[deviceDataIndexArray.Length];
            // Array.Copy makes shallow copies, so the backups hold the same DeviceData references
            // as before the edit. Every failure path assigns these backups back to the setting,
            // which also undoes the cut below.
            Array.Copy(deviceDataIndexArray, deviceDataIndexArray_backup, deviceDataIndexArray.Length);
            DeviceData[] deviceDataArray_backup = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, deviceDataArray_backup, deviceDataArray.Length);

            // 切り取り処理
            if (copyDeviceData.Count > 0 && isCutSetting)
            {
                // Cut mode empties every source row before the insert, so the moved rows leave
                // their old place. RowList holds grid rows, so Rows.Fixed is subtracted to get the
                // data row.
                for (int index = 0; index < copyDataInfo.RowList.Count; index++)
                {
                    // 切り取り（削除）処理

                    int rowIndex = (copyDataInfo.RowList[index] - this.grdLoggingData.Rows.Fixed);
                    int deviceDataIndex = deviceDataIndexArray[rowIndex];
                    if (deviceDataIndex != -1)
                    {
                        deviceDataArray[deviceDataIndex] = null;
                        deviceDataIndexArray[rowIndex] = -1;
 
                    }
                }
            }

            // 挿入
            int oldInsetLine = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
            int copyCount = 0;
            bool dataExistFlag = false;

            // The pasted block must fit below the insert row. For example, with 10 rows, inserting
            // 2 entries at row 9 gives 9+2 = 11 > 10, which is an overflow.
            if (oldInsetLine + copyDeviceData.Count > deviceDataIndexArray.Length)
            {
                dataExistFlag = true;
            }
            else
            {
                //copyCount分の終了行にデータが入ってないかをチェックする
                copyCount = copyDeviceData.Count;

                // Inserting pushes every row down by copyCount, so the last copyCount rows must be
                // empty or their data would fall off the end. For example, with 10 rows and 2
                // entries, rows 8 and 9 must both be -1.
                int StartCheckIndex = (deviceDataIndexArray.Length - copyCount);
                for (int index = StartCheckIndex; index < deviceDataIndexArray.Length; index++)
                {

                    if (deviceDataIndexArray[index] != -1)
                    {
                        dataExistFlag = true;
                        break;
                    }
                }

            }

            // The cut may already have emptied rows, so the setting gets the backups back before
            // the overflow message is shown.
            if (dataExistFlag)
            {
                // データあふれエラー
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = deviceDataIndexArray_backup;
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray_backup;
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, SW1DNN_LLUTL.Properties.Resources.DataInsertOverError_M2GCPU).ShowMessageBox();
                return;
            }

            //ここからペーストの処理
            copyCount = 0;
            // Counts the leading entries up to the first one flagged as erroneous, and null
            // entries count as rows. For example, [A, null, Err, B] gives copyCount 2, so only two
            // rows are opened.
            foreach (DeviceData dev in copyDeviceData)
            {
                if ((dev != null) && (dev.ErrorDataFlg == true))
                {
                    break;
                }
                
                copyCount += 1;
            }

            string message = string.Empty;
            try
            {
                // The wait cursor is reset in the finally block, and the error paths inside also
                // reset it before showing their message.
                ChangeCursolWait();

                if (copyCount > 0)
                {
                    var copy_DeviceDataArrayData = new List<DeviceData>();
                    var copy_IDeviceDataIndexArray = new List<int>();

                    int index2 = -1;
                    int fromDeviceDataIndex = 0;
                    // Lifts every row from the insert point to the end into two lists and empties
                    // those rows and their slots. The second loop then writes them back lower
                    // down.
                    for (int index = oldInsetLine; index < deviceDataIndexArray.Length; index++)
                    {
                        copy_IDeviceDataIndexArray.Add(deviceDataIndexArray[index]);
                        fromDeviceDataIndex = deviceDataIndexArray[index];
                        if (fromDeviceDataIndex == -1)
                        {
                            copy_DeviceDataArrayData.Add(null);
                        }
                        else
                        {
                            copy_DeviceDataArrayData.Add(deviceDataArray[fromDeviceDataIndex]);
                            deviceDataArray[fromDeviceDataIndex] = null;
                        }
                        deviceDataIndexArray[index] = -1;
                    }

                    index2 = 0;
                    // Writes the lifted rows back copyCount positions lower, and entries that
                    // would pass the end are dropped. The tail check above makes sure those
                    // dropped entries are empty. For example, inserting 2 at row 3 moves old row 3
                    // to row 5.
                    for (int index = oldInsetLine + copyCount; index < deviceDataIndexArray.Length; index++)
                    {
                        //元のファイル側の値が-1(空行)の場合は

                        if (copy_IDeviceDataIndexArray[index2] == -1)
                        {
                            fromDeviceDataIndex = deviceDataIndexArray[index];
                            if (fromDeviceDataIndex != -1)
                            {
                                deviceDataIndexArray[index] = -1;
                                deviceDataArray[fromDeviceDataIndex] = null;
                            }
                        }
                        else
                        {
                            // A shifted row keeps its original slot number and gets a clone of its
                            // data.
                            DeviceData devD = (DeviceData)copy_DeviceDataArrayData[index2].Clone();
                            fromDeviceDataIndex = copy_IDeviceDataIndexArray[index2];

                            deviceDataIndexArray[index] = fromDeviceDataIndex;
                            deviceDataArray[fromDeviceDataIndex] = devD;
                        }
                        index2 += 1;
                    }


                }

                // コピーしたデータを上書き
                for (int index = 0; index < copyDeviceData.Count; index++)
                {
                    // After the shift, the rows from oldInsetLine on are empty, so most entries
                    // here find -1 and need a new slot. Entries past copyCount stop at the error
                    // check below.
                    int deviceDataIndex = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[oldInsetLine + index];
                    // A slot number past the end of the device array is skipped rather than
                    // written.
                    if (deviceDataIndex >= deviceDataArray.Length)
                    {
                        continue;
                    }

                    // A null clipboard entry stands for an empty source row, so the target row is
                    // emptied and its slot cleared.
                    if (copyDeviceData[index] == null)
                    {
                        if (deviceDataIndex != -1)
                        {
                            deviceDataIndexArray[oldInsetLine + index] = -1;
                            deviceDataArray[deviceDataIndex] = null;
                        }
                    }
                    else
                    {
                        // The first flagged entry ends the paste. An error on the first entry
                        // gives the copy-error message, and a later one gives the interrupt
                        // message. The message is shown in the finally block, and the rows already
                        // written stay in place.
                        if (copyDeviceData[index].ErrorDataFlg)
                        {

                            if (index == 0)
                            {
                                //デバイスデータの途中で途切れている場合はメッセージ変更
                                message = SW1DNN_LLUTL.Properties.Resources.DeviceDataCopyErrorMessage;
                            }
                            else
                            {
                                //２点目以降エラーが表示されている場合はインターラプトメッセージ表示
                                message = SW1DNN_LLUTL.Properties.Resources.DeviceDataCopyInterruptMessage;
                            }
 
                            break;
                        }
                        // An empty row needs a free slot. CheckAddDeviceDataCount fills
                        // deviceDataIndex through ref, or reports that no more device data may be
                        // added, in which case every change is undone.
                        if (deviceDataIndex == -1)
                        {
                            AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.Logging, settingIndex, ref deviceDataIndex);

                            if (result.IsError)
                            {
                                BackCursolDefault();
                                result.ShowMessageBox(CLASS_CODE, 0);
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = deviceDataIndexArray_backup;
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray_backup;
                                     
                                return;
                            }
                        }
                        deviceDataIndexArray[oldInsetLine + index] = deviceDataIndex;
                        deviceDataArray[deviceDataIndex] = (DeviceData)copyDeviceData[index].Clone();
                    }

                    // Writes both arrays back after each entry, so the setting holds the current
                    // state before the record-count check reads it.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = deviceDataIndexArray;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                }



                //トータルレコード数のチェック
                LoggingSettingData logSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
                // The record count is the number of filled slots. It is checked against the
                // before-trigger plus after-trigger record lines, and a conflict undoes the whole
                // paste.
                int totalRecordCount = logSettingData.DeviceDataArray.Where(x => x != null).Count();

                LoggingLineData logLineData = logSettingData.LoggingLineData;
                int TotalRecordLine = logLineData.IBeforeTriggerRecordLineValue + logLineData.IAfterTriggerRecordLineValue;
                bool affectsTransfer = DataManager.isTotalRecordOverAffectFileTransfertRecordCount(TotalRecordLine, totalRecordCount);

                // The message is left for the finally block to show, and the backups are restored.
                // The grid is not redrawn on this path.
                if (affectsTransfer)
                {
                    message = SW1DNN_LLUTL.Properties.Resources.LoggingLineAffectTransferMsg;

                    logSettingData.IDeviceDataIndexArray = deviceDataIndexArray_backup;
                    logSettingData.DeviceDataArray = deviceDataArray_backup;

                    return;
                }


                // コピー内容を削除
                if (copyDeviceData.Count > 0 && isCutSetting)
                {
                    // After a cut-paste, the CopyDataInfo loses its data and cut mode is turned
                    // off.
                    for (int i = 0; i < copyDeviceData.Count; i++)
                    {
                        int rowIndex = i + this.grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(rowIndex))
                        {
                            copyDataInfo.CopyData = null;
                        }
                    }
                    copyDataInfo.CopyData = null;
                    isCutSetting = false;
                }

                // The grid is redrawn from the updated arrays before the selection is set, so the
                // selected rows refer to the new layout.
                RedrawGrid();
                _isChanged = true;

                // 範囲選択する
                List<int> selectedRows = new List<int>();
                // Selects one grid row per pasted entry, starting at the top selected row and
                // stopping at the first flagged entry. This gives the same count as copyCount.
                for (int i = 0; i < copyDeviceData.Count; i++)
                {
                    if ((copyDeviceData[i] != null) && (copyDeviceData[i].ErrorDataFlg == true))
                    {
                        break;
                    }

                    int rowIndex = i + this.grdLoggingData.SelectedTopRow;
                    selectedRows.Add(rowIndex);
                }
                this.grdLoggingData.SelectedRows = selectedRows;

                RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                // Runs on every exit from the try, including the early returns, so the cursor is
                // reset and any message set above is shown once.
                BackCursolDefault();

                if (string.IsNullOrEmpty(message) == false)
                {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message).ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// Moves a cut block to the row above the current selection. The rows between the source
        /// and the target shift by the block size to fill the gap, then the cut data is written
        /// into the opened rows. RowList[0] is taken as the top of a block of copyDeviceData.Count
        /// consecutive rows.
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            // Reads the cut data from AppManager rather than the clipboard.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<DeviceData> copyDeviceData = (List<DeviceData>)copyDataInfo.CopyData;

            // An empty cut list leaves the grid unchanged.
            if (copyDeviceData.Count == 0)
            {
                return;
            }

            int srcTopRow = -1;

            DataManager dataManager = DataManager.GetInstance();

            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            int[] deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;

            // 保護対策用の変数(削除対策向けに退避)
            int[] deviceDataIndexArray_backup = new int[deviceDataIndexArray.Length];
            Array.Copy(deviceDataIndexArray, deviceDataIndexArray_backup, deviceDataIndexArray.Length);
            DeviceData[] deviceDataArray_backup = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, deviceDataArray_backup, deviceDataArray.Length);

            //挿入元のインデックスを一時的に保存しておく
            srcTopRow = copyDataInfo.RowList[0] - this.grdLoggingData.Rows.Fixed;
            // srcTopRow (the cut block's top) and startRow (the insert target) are both zero-based
            // data rows. Which one is larger picks the shift direction below.
            int startRow = (this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed);

            try
            {
                ChangeCursolWait();

                int copyCount = copyDeviceData.Count;
                if (copyCount > 0)
                {
                    int swap_dest_start;
                    int swap_dest_end;
                    int swap_from_start;
                    int swap_from_end;

                    // Moving up: the rows from startRow to just above the block shift down by
                    // copyCount and cover the old block. For example, with the block at rows 6–7
                    // and startRow 2, rows 2–5 move to 4–7, leaving rows 2–3 open.
                    if (startRow <= srcTopRow)
                    {
                        swap_dest_start = startRow;
                        swap_dest_end = srcTopRow - 1;
                        swap_from_start = swap_dest_start + copyCount;
                        swap_from_end = swap_dest_end + copyCount;

                        //切り取り挿入先swapポイント
                        //   ／（startRow）startRow+1、startRow+2．．．swap_dest_end【srcTopRow-1】srcTopRow、srcTopRow+1…";
                        //copyCountのデータは失われている形
                        //   ／（startRow）（空白） （空白） 【swap_dest_start】 swap_dest_start+1 swap_dest_start+2 ．．．srcTopRow-1 (srcTopRow)… "　　

                    }
                    else
                    {
                        // Moving down: the rows after the block up to startRow-1 shift up by
                        // copyCount and cover the old block. For example, with the block at rows
                        // 2–3 and startRow 8, rows 4–7 move to 2–5, leaving rows 6–7 open. When
                        // startRow lies inside or just below the block, this range is empty and
                        // nothing shifts.
                        swap_dest_start = srcTopRow + copyCount;
                        swap_dest_end = startRow-1;
                        swap_from_start = swap_dest_start - copyCount;
                        swap_from_end = swap_dest_end - copyCount;

                        //切り取り挿入先swapポイント
                        //   ／（startRow）startRow+1、startRow+2．．．【swap_from_start】swap_dest_start+1 swap_dest_start+2,．．．swap_dest_end【srcTopRow-1】srcTopRow、srcTopRow+1…";
                        //copyCountのデータは失われている形
                        //   ／（startRow）（空白）（空白）．．．【swap_from_start】【swap_from_start+1】【swap_from_start+2】．．．swap_dest_end(swap_from_end)(srcTopRow-1)  (srcTopRow) srcTopRow+1 "　　
                    }

                    var swap_DeviceDataArrayData = new List<DeviceData>();
                    var swap_IDeviceDataIndexArray = new List<int>();

                    int index2 = -1;
                    int fromDeviceDataIndex = 0;
                    // Lifts the rows of the destination range and empties them and their slots.
                    // When swap_dest_start is past swap_dest_end, nothing is lifted.
                    for (int index = swap_dest_start; index <= swap_dest_end; index++)
                    {
                        swap_IDeviceDataIndexArray.Add(deviceDataIndexArray[index]);
                        fromDeviceDataIndex = deviceDataIndexArray[index];
                        if (fromDeviceDataIndex == -1)
                        {
                            swap_DeviceDataArrayData.Add(null);
                        }
                        else
                        {
                            swap_DeviceDataArrayData.Add(deviceDataArray[fromDeviceDataIndex]);
                            deviceDataArray[fromDeviceDataIndex] = null;
                        }
                        deviceDataIndexArray[index] = -1;
                    }

                    index2 = 0;
                    // Writes the lifted rows into the shifted range, keeping each one's slot
                    // number. Each saved entry matches the target row by position through index2.
                    for (int index = swap_from_start; index <= swap_from_end; index++)
                    {
                        //元のファイル側の値が-1(空行)の場合は

                        if (swap_IDeviceDataIndexArray[index2] == -1)
                        {
                            fromDeviceDataIndex = deviceDataIndexArray[index];
                            if (fromDeviceDataIndex != -1)
                            {
                                deviceDataIndexArray[index] = -1;
                                deviceDataArray[fromDeviceDataIndex] = null;
                            }
                        }
                        else
                        {
                            DeviceData devD = (DeviceData)swap_DeviceDataArrayData[index2].Clone();
                            fromDeviceDataIndex = swap_IDeviceDataIndexArray[index2];

                            // The target row may still point at a slot of the old block, so that
                            // slot is cleared before it is replaced. Otherwise the moved-away
                            // device data would stay in the array.
                            if (deviceDataIndexArray[index] != -1)
                            {
                                deviceDataArray[(deviceDataIndexArray[index])] = null;
                            }

                            deviceDataIndexArray[index] = fromDeviceDataIndex;
                            deviceDataArray[fromDeviceDataIndex] = devD;
                        }
                        index2 += 1;
                    }
                }

                // Moving down, the open rows end just above the original target. In the example
                // (block 2–3, target 8), startRow becomes 8-2 = 6. If the target is within
                // copyCount of the block, nothing shifted, so the block's own rows are rewritten.
                if (startRow > srcTopRow)
                {
                    //挿入先上が、挿入元より大きいとき（上の項目を移動させて、挿入する場合）
                    if ((startRow - srcTopRow) > copyCount)
                    {
                        //数分離れている場合は開始位置を直前にすることで、重ならないようにする。
                        //コピー数分はすでに移動しているので、コピー数分開始位置を戻す。
                        startRow = startRow - copyCount;
                    }
                    else
                    {
                        //挿入直前になっている場合は開始位置を移動しない
                        startRow = srcTopRow;
                    }
                }

                // コピーしたデータを上書き
                for (int index = 0; index < copyDeviceData.Count; index++)
                {
                    // Fills the copyCount rows from startRow with clones of the cut data. Null
                    // entries empty the row, and empty rows get a new slot.
                    int deviceDataIndex = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[startRow + index];
                    if (deviceDataIndex >= deviceDataArray.Length)
                    {
                        continue;
                    }

                    if (copyDeviceData[index] == null)
                    {
                        if (deviceDataIndex != -1)
                        {
                            deviceDataIndexArray[startRow + index] = -1;
                            deviceDataArray[deviceDataIndex] = null;
                        }
                    }
                    else
                    {
                        if (deviceDataIndex == -1)
                        {
                            // A failed slot allocation undoes both the shift and the writes by
                            // restoring the backups.
                            AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.Logging, settingIndex, ref deviceDataIndex);

                            if (result.IsError)
                            {
                                BackCursolDefault();
                                result.ShowMessageBox(CLASS_CODE, 0);
 
                                //削除しておいてエラーの場合は、もとに戻しておく
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = deviceDataIndexArray_backup;
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray_backup;

                                return;
                            }
                        }
                        deviceDataIndexArray[startRow + index] = deviceDataIndex;
                        deviceDataArray[deviceDataIndex] = (DeviceData)copyDeviceData[index].Clone();
                    }

                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = deviceDataIndexArray;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                }

                // コピー内容を削除
                if (copyDeviceData.Count > 0 && isCutSetting)
                {
                    // As in the paste, the CopyDataInfo data is cleared and cut mode ends.
                    for (int i = 0; i < copyDeviceData.Count; i++)
                    {
                        int rowIndex = i + this.grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(rowIndex))
                        {
                            copyDataInfo.CopyData = null;
                        }
                    }
                    copyDataInfo.CopyData = null;
                    isCutSetting = false;
                }

                RedrawGrid();
                _isChanged = true;

                // 挿入したデータを範囲選択する
                List<int> selectedRows = new List<int>();
                // Selects the inserted block, converting the data rows back to grid rows with
                // Rows.Fixed.
                for (int i = 0; i < copyDeviceData.Count; i++)
                {
                    int rowIndex = i + startRow + this.grdLoggingData.Rows.Fixed;
                    selectedRows.Add(rowIndex);
                }
                this.grdLoggingData.SelectedRows = selectedRows;

                RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                // Puts the cursor back whether the move finishes or returns early on an error.
                BackCursolDefault();
            }
        }

        /// <summary>
        /// Opens the bulk device-entry dialog for this setting and refreshes the grid if it returns
        /// OK. Returns at once without a BaseForm parent.
        /// </summary>
        public override void MenuDeviceDataBatchSetting()
        {
            BaseForm baseForm = this.ParentForm as BaseForm;
            if (baseForm == null)
            {
                return;
            }
            // OnlinDigShowFlg stops a second dialog while one is open. It is set before the try
            // and cleared in finally, even on the early return.
            if (baseForm.OnlinDigShowFlg == true)
            {
                return;
            }

            baseForm.OnlinDigShowFlg = true;
            try
            {
                if (!IsMenuDeviceDataBatchSettingEnabled())
                {
                    return;
                }

                // 範囲選択モードからバルクインポート時はフレキシブル内のデータを先に確定しておく
                if (this.grdLoggingData.Editor != null)
                {
                    grdLoggingData.Focus();
                }

                // The dialog gets the setting's point data and its type and index. On OK it is
                // assumed to have written the setting itself, so only a redraw and the changed
                // flag follow.
                using (DeviceDataBatchForm_RCPU frm = new DeviceDataBatchForm_RCPU(DataManager.GetSettingDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex)))
                {
                    frm.SettingType = this._settingControl.SettingType;
                    frm.SettingIndex = this._settingControl.SettingIndex;

                    if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        _isChanged = true;

                        RedrawGrid();

                        // 作成・更新されたデータを選択する
                        if (frm.LastDataLoggingIndex != -1)
                        {
                            // Selects the last row the dialog created or updated. -1 means there
                            // is none to select.
                            int rowIndex = frm.LastDataLoggingIndex + this.grdLoggingData.Rows.Fixed;

                            List<int> selectedRows = new List<int>();
                            selectedRows.Add(rowIndex);
                            grdLoggingData.SelectedRows = selectedRows;
                        }
                    }
                }
            }
            finally
            {
                ((BaseForm)this.ParentForm).OnlinDigShowFlg = false;
            }

        }

        /// <summary>
        /// Shares the grid's delete button handler after the same enable check.
        /// </summary>
        public override void MenuDeleteSetting()
        {
            if (!IsMenuDeleteSettingEnabled())
            {
                return;
            }
            btnDelete_Click(null, null);
        }

        public override void MenuRedraw()
        {
            RedrawGrid();
        }

        /// <summary>
        /// Delete is handled only when deletion is allowed, and other keys are ignored here.
        /// </summary>
        void grdLoggingData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (IsMenuDeleteSettingEnabled())
                {
                    btnDelete_Click(sender, e);
                    return;
                }
            }
        }

        /// <summary>
        /// Focuses the grid first, because the enable checks such as IsMenuUpSettingEnabled require
        /// the grid to be the active control.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.grdLoggingData.Focus();
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();

            this.contextMenuCutSetting.Enabled = this.IsMenuCutSettingEnabled();
            this.contextMenuBatchInsertSetting.Enabled = this.IsMenuDeviceDataBatchSettingEnabled();
            this.contextMenuCopyInsertSetting.Enabled = this.IsMenuCopyInsertSettingEnabled();


            this.contextMenuUpSetting.Enabled = this.IsMenuUpSettingEnabled();
            this.contextMenuDownSetting.Enabled = this.IsMenuDownSettingEnabled();

            this.contextMenuPasteClipboardData.Enabled = this.IsMenuPasteClipboardDataEnabled();
            this.contextMenuInsertClipboardData.Enabled = this.IsMenuInsertClipboardDataEnabled();
        }

        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();
            }
        }

        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// Depends on the isDelete field, not on IsMenuDeleteSettingEnabled, to decide whether to
        /// delete.
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (isDelete == true)
            {
                btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// デバイスデータの置換の前処理
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // 範囲選択モードから置換えの場合はフレキシブル内のデータが未確定のため先に確定しておく
            if (this.grdLoggingData.Editor != null)
            {
                grdLoggingData.Focus();
            }
        }

        void contextMenuBatchInsertSetting_Click(object sender, EventArgs e)
        {
            if (!IsMenuDeviceDataBatchSettingEnabled())
            {
                return;
            }

            this.MenuDeviceDataBatchSetting();
        }

        /// <summary>
        /// Puts the selected rows on the clipboard as a CopyDataInfo. The data list has one entry
        /// per selected row, with null for an empty row, and the selected grid row numbers are kept
        /// for a later cut-insert.
        /// </summary>
        private void CopySetting()
        {
            CopyDataInfo copyDataInfo = new CopyDataInfo();

            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdLoggingData.Name;
            List<DeviceData> copyDeviceData = new List<DeviceData>();
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
            List<int> rowList = this.grdLoggingData.SelectedRows;
            for (int i = 0; i < rowList.Count; i++)
            {
                // The selected row is used in order, and each row's DeviceData is added as the
                // object in its slot, not as a clone.
                int rowIndex = rowList[i] - this.grdLoggingData.Rows.Fixed;
                int deviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowIndex];
                if (deviceDataIndex == -1)
                {
                    copyDeviceData.Add(null);
                }
                else
                {
                    copyDeviceData.Add(deviceDataArray[deviceDataIndex]);
                }
            }
            copyDataInfo.CopyData = copyDeviceData;
            copyDataInfo.RowList = rowList;

            try
            {
                // Puts a text form, when one can be built, and the CopyDataInfo object on one
                // DataObject. Other applications can read the text, and the paste reads the object
                // back.
                string copyString = GetClipboardStringFromCopyDataInfo(copyDataInfo);
                DataObject dataObject = new DataObject();
                if (!string.IsNullOrEmpty(copyString))
                {
                    dataObject.SetData(copyString);
                }
                dataObject.SetData(copyDataInfo);
                // The second argument asks Windows to keep the data on the clipboard after this
                // application exits. A clipboard failure returns without refreshing the toolbar.
                Clipboard.SetDataObject(dataObject, true);
            }
            catch (System.Exception)
            {
                //クリップボードへの送信中にエラーが発生した場合は何もしない
                return;
            }
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
            AppManager.GetInstance().RedrawToolBar();
        }

        void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            if (!IsMenuCutSettingEnabled())
            {
                return;
            }

            MenuCutSetting();
        }

        /// <summary>
        /// The toolbar is refreshed here because the insert may change which commands are enabled.
        /// </summary>
        void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (!IsMenuCopyInsertSettingEnabled())
            {
                return;
            }
            MenuCopyInsertSetting();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Enabled only while the grid is focused and a row is selected. Row index 2 must not be in
        /// the selection.
        /// </summary>
        public override bool IsMenuUpSettingEnabled()
        {
            bool ret = false;
            if (ActiveControl == this.grdLoggingData)
            {
                List<int> rows = this.grdLoggingData.SelectedRows;
                ret = (rows.Count > 0 && !rows.Contains(2));
            }
            return ret;
        }

        /// <summary>
        /// The last grid row cannot move down, so selecting it disables the command.
        /// </summary>
        public override bool IsMenuDownSettingEnabled()
        {
            bool ret = false;
            if (ActiveControl == this.grdLoggingData)
            {
                List<int> rows = this.grdLoggingData.SelectedRows;
                ret = (rows.Count > 0 && !rows.Contains(this.grdLoggingData.Rows.Count - 1));
            }
            return ret;
        }

        /// <summary>
        /// 選択行を上に移動する。
        /// </summary>
        public override void MenuMoveUp()
        {   
            // Calls the base handler first, then swaps the rows through the context-menu handler.
            base.MenuMoveUp();

            contextMenuUpSetting_Click(null, null);
        }

        /// <summary>
        /// 選択行を下に移動する。
        /// </summary>
        public override void MenuMoveDown()
        {
            // Runs the base handler first, in the same order as MenuMoveUp.
            base.MenuMoveDown();

            //下に移動する
            contextMenuDownSetting_Click(null, null);
        }

        /// <summary>
        /// Moves the selected rows up one by swapping row indices only, so each DeviceData keeps
        /// its slot.
        /// </summary>
        void contextMenuUpSetting_Click(object sender, EventArgs e)
        {

            DataManager dataManager = DataManager.GetInstance();

            if (!IsMenuUpSettingEnabled())
            {
                return;
            }
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {
                return;
            }
            // Works in list order. For an ascending selection such as rows 4 and 5, it swaps 4
            // with 3 and then 5 with 4, so the block moves up together. The selection is shifted
            // to match.
            for (int i = 0; i < rowList.Count; i++)
            {
                int rowIndex = rowList[i] - this.grdLoggingData.Rows.Fixed;
                int[] deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                AppUtil.Swap<int>(ref deviceDataIndexArray[rowIndex], ref deviceDataIndexArray[rowIndex - 1]);
                rowList[i] = rowList[i] - 1;
            }
            // Any held cut or copy info is dropped, since its RowList refers to row positions that
            // have now changed.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            RedrawGrid();
            _isChanged = true;
            this.grdLoggingData.SelectedRows = rowList;
            this.RedrawButtons();
        }

        void contextMenuDownSetting_Click(object sender, EventArgs e)
        {   
            DataManager dataManager = DataManager.GetInstance();
           
            if (!IsMenuDownSettingEnabled())
            {   
                return;
            }
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {   //選択の行リストが0の場合は何もしない
                return;
            }
            // Works in reverse list order. For rows 4 and 5 it swaps 5 with 6 first, then 4 with
            // 5, so the block moves down together. Going forward would instead move row 4 down two
            // places.
            for (int i = rowList.Count - 1; i >= 0; i--)
            {
                int rowIndex = rowList[i] - this.grdLoggingData.Rows.Fixed;
                int[] deviceDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                AppUtil.Swap<int>(ref deviceDataIndexArray[rowIndex], ref deviceDataIndexArray[rowIndex + 1]);
                rowList[i] = rowList[i] + 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            RedrawGrid();
            _isChanged = true;
            this.grdLoggingData.SelectedRows = rowList;
            this.RedrawButtons();
        }

        /// <summary>コントロール座標を設定する
        /// </summary>
        /// <param name="size">コントロールサイズ</param>
        /// <returns>なし</returns>
        public override void SetControlPos(System.Drawing.Size size)
        {
            // The grid fills the control less 40 pixels of width and 90 of height. Columns 5, 6
            // and 8 get fixed widths, and the rest of the width is split between the text columns.
            this.Size = size;
            Size frm_Size = this.grdLoggingData.Size;
            frm_Size.Width = size.Width - 40;
            frm_Size.Height = size.Height - 90;
            this.grdLoggingData.Size = frm_Size;

            int BCountWidth = 44;
            int BOnWidth = 55;
            int WSWidth = 18;

            this.grdLoggingData.Cols[5].Width = BCountWidth;
            this.grdLoggingData.Cols[6].Width = BOnWidth;
            this.grdLoggingData.Cols[8].Width = WSWidth;

            int dataWidth = this.grdLoggingData.Cols[0].Width + BCountWidth + BOnWidth + WSWidth;
            // One fifth of the width left after column 0 and the fixed columns goes to each of
            // columns 1–4. For example, a 1000-pixel grid with a 40-pixel column 0 gives
            // (1000-157)/5 = 168.
            int nameWidth = (frm_Size.Width - dataWidth) / 5;

            this.grdLoggingData.Cols[1].Width = nameWidth;
            this.grdLoggingData.Cols[2].Width = nameWidth;
            this.grdLoggingData.Cols[3].Width = nameWidth;
            this.grdLoggingData.Cols[4].Width = nameWidth;
            // Column 7 takes whatever is left after the other columns, less 22 pixels. In the
            // example above, that is 1000-829-22 = 149.
            this.grdLoggingData.Cols[7].Width = (frm_Size.Width) - ((
                this.grdLoggingData.Cols[0].Width + //No
                this.grdLoggingData.Cols[1].Width + //Label
                this.grdLoggingData.Cols[2].Width + //デバイス
                this.grdLoggingData.Cols[3].Width + //DevComment
                this.grdLoggingData.Cols[4].Width + //Subcomment
                this.grdLoggingData.Cols[5].Width + //BitCount
                this.grdLoggingData.Cols[6].Width + //BitOn
                this.grdLoggingData.Cols[8].Width //WS
                 ) + 22); //余白

        }

        /// <summary>コントロールチェック
        /// </summary>
        /// <returns>コントロールの必須チェック結果（Boolean） OK：チェックOK　NG：チェックNG</returns>
        public override bool CheckPageRequired()
        {
            // The page passes when CheckRequired reports no error.
            return !CheckRequired().IsError;
        }

        /// <summary>
        /// The toolbar depends on the focused control, so it is refreshed on entry along with the
        /// grid buttons.
        /// </summary>
        private void grdLoggingData_Enter(object sender, EventArgs e)
        {
            //ツールバーの表示更新
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            //ボタン表示
            this.DispGridBtn();
        }

        private void grdLoggingData_Leave(object sender, EventArgs e)
        {
            //ツールバーの表示更新
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            } 

            // 離脱したらボタン表示
            this.DispGridBtn();

            // Hides any open autocomplete list once the grid loses focus.
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.HideAutoComplete();
            }
        }
    }
}
