/*
 * Inserts clipboard text into the logging-data grid as new rows and converts device lists between
 * clipboard text or objects and CopyDataInfo. MenuInsertClipboardData reads one name per line and
 * treats each as a device or, if the device check fails, as a label. It validates every name
 * before changing anything, then shifts the current setting's device index array down to make room
 * and writes the names into the Label or DeviceStart column. It also moves the row numbers held in
 * the application's CopyDataInfo past the inserted block. The helpers share the cursorBk field and
 * the logging setting chosen by _settingControl.SettingIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using C1.Win.C1FlexGrid;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    public partial class LoggingDataControl_M2GCPU : PageControl, Elvivia.LoggingToolAutoComplete.IAutoCompleteCallback, Elvivia.MotionLabelInputAssist.IInputAssistCallback
    {
        #region 関数

        /// <summary>
        /// 貼り付けメニューの処理
        /// </summary>
        public override void MenuInsertClipboardData()
        {
            // The outer finally restores the cursor on every early return below, including the
            // validation failures that leave the data untouched.
            try
            {
                ChangeCursolWait();

                // The check runs after the wait cursor is set, so a disabled menu still passes
                // through the finally that restores it.
                if (!IsMenuInsertClipboardDataEnabled())
                {
                    return;
                }
                //編集中の場合はイベント処理を完了させておく
                if (grdLoggingData.Editor != null)
                {
                    // Moving focus to the grid commits any open cell editor, so the value being
                    // typed is in the grid before rows are counted and shifted.
                    grdLoggingData.Focus();
                }
                List<int> selectedRowList = grdLoggingData.SelectedRows;
                if (0 == selectedRowList.Count)
                {
                    return;
                }
                // SelectedTopRow is a grid row number that includes the fixed header rows. The
                // code subtracts Rows.Fixed to turn it into an index for the setting arrays.
                int topRow = grdLoggingData.SelectedTopRow;
                // iDeviceDataIndexBk and deviceDataBk point to the setting's live arrays, and the
                // shift loop below edits iDeviceDataIndexBk in place. The Array.Copy results
                // (bkIDeviceDataIndexArray, bkDeviceDataArray) are the real snapshots used for
                // rollback.
                DataManager dataManager = DataManager.GetInstance();
                // 入力されている状態をバックアップを取る
                int[] iDeviceDataIndexBk = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].IDeviceDataIndexArray;
                DeviceData[] deviceDataBk = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].DeviceDataArray;
                int[] bkIDeviceDataIndexArray = new int[iDeviceDataIndexBk.Length];
                Array.Copy(iDeviceDataIndexBk, bkIDeviceDataIndexArray, iDeviceDataIndexBk.Length);
                DeviceData[] bkDeviceDataArray = new DeviceData[deviceDataBk.Length];
                Array.Copy(deviceDataBk, bkDeviceDataArray, deviceDataBk.Length);
                // Each entry is the first tab-separated field of one clipboard line, trimmed.
                // Blank lines inside the text stay in the list as empty strings.
                List<string> nameList = GetPasteStringsFromClipboardData();

                // 貼り付け可能数か
                if (topRow - grdLoggingData.Rows.Fixed + nameList.Count > iDeviceDataIndexBk.Length)
                {
                    // Checks that the pasted block fits below the first selected row. With
                    // Rows.Fixed = 2, a 10-entry array and topRow = 9, the start index is 7, so 3
                    // names fit (7 + 3 = 10) but 4 names fail (11 > 10).
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError_M2GCPU).ShowMessageBox();
                    return;
                }

                // 貼り付け可能数か
                for (int ii = iDeviceDataIndexBk.Length - 1; ii >= 0; ii--)
                {
                    // Walks back from the end to find the last used slot (-1 marks an empty slot).
                    // The loop breaks at the first used slot, so only that slot is tested. If
                    // every slot is empty, nothing is tested.
                    if (-1 == iDeviceDataIndexBk[ii])
                    {
                        continue;
                    }
                    // Shifting moves the last used entry down by nameList.Count, so it must still
                    // land inside the array. With length 10 and the last used index 7, pasting 2
                    // moves it to 9 (allowed), but pasting 3 gives 10 >= 10 and is refused.
                    if (ii + nameList.Count >= iDeviceDataIndexBk.Length)
                    {
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError_M2GCPU).ShowMessageBox();
                        return;
                    }
                    // Exactly one check runs, against the last used slot; earlier slots can only
                    // move to lower indexes.
                    break;
                }

                // isLabelList runs in step with nameList. Entry k says whether name k is written
                // to the Label column (true) or the DeviceStart column (false).
                List<bool> isLabelList = new List<bool>();
                // Holds the program file name of the first pasted local device that has one. Every
                // later pasted device must match it.
                string pasteProgramFileName = null;
                // One device text box is reused for every name. A non-zero result from
                // TextBoxValidating is what classes a name as a label.
                var devEditTextBox = new CustomDeviceDataLevelMidTextBox();
                devEditTextBox.IsAllowLocalDevice = true;
                devEditTextBox.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
                for (int ii = 0; ii < nameList.Count; ii++)
                {
                    var devname = nameList[ii];
                    devEditTextBox.StringValue = devname;
                    if (0 != devEditTextBox.TextBoxValidating())
                    {
                        //ラベル名とみなした場合
                        if (DataManager.GetInstance().GXW3ProjectConnected == false)
                        {
                            // Labels can only be pasted while a GXW3 project is connected, so the
                            // whole paste stops here otherwise.
                            MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (devname.Length > 256)
                        {
                            MessageBox.Show(Resources.TextBoxPastErrMsg2, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // A separate label box checks the name against label rules. When it fails
                        // it shows its own message, given by the error text arguments, and the
                        // paste is abandoned.
                        CustomLabelLevelMidTextBox labelEditTextBox = new CustomLabelLevelMidTextBox();
                        labelEditTextBox.MaxLength = 256;
                        labelEditTextBox.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
                        labelEditTextBox.StringValue = devname;
                        if (!labelEditTextBox.TextBoxValidating("", GuiIconIdType.None, Resources.DataLabelClipboardDataInsertError_RCPU, GuiIconIdType.Error, "", GuiIconIdType.None, Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Error))
                        {
                            return;
                        }
                        // A label written as block/name must name a program block the current
                        // setting may use (see CheckProgramBlockName).
                        if (!CheckProgramBlockName(devname))
                        {
                            MessageBox.Show(Resources.DataLabelClipboardDataInsertError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        isLabelList.Add(true);
                        continue;
                    }

                    //デバイスの場合
                    devname = devEditTextBox.StringValue;
                    // The device box may have rewritten the text while validating it. The value it
                    // holds is stored back, so the grid receives that form and not the raw
                    // clipboard text.
                    nameList[ii] = devname;
                    // Device names of 95 characters or more are refused. Labels, handled above,
                    // may be up to 256 characters.
                    if (devname.Length >= 95)
                    {
                        MessageBox.Show(Resources.TextBoxPastErrMsg2 , Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    
                    // Both program-file checks pass for devices that yield no program file name
                    // through DataManager.GetProgramFileName.
                    if (!IsValidProgramFileName(devname))
                    {
                        MessageBox.Show(Resources.LocalDeviceProgramNameError_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Rejects a device whose program file name conflicts with local devices
                    // already used by the interval, other grid rows, triggers, save or type
                    // settings.
                    if (!CheckProgramFileName(devname))
                    {
                        MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    string programFileName = string.Empty;
                    // Beyond the checks on existing settings, all pasted local devices must share
                    // one program file name, compared without regard to case. For example, two
                    // devices that resolve to PROG1 and prog1 are accepted together, while PROG1
                    // and PROG2 are refused.
                    if (DataManager.GetProgramFileName(devname, ref programFileName))
                    {
                        if (null == pasteProgramFileName)
                        {
                            pasteProgramFileName = programFileName;
                        }
                        else if (!string.Equals(pasteProgramFileName, programFileName, StringComparison.OrdinalIgnoreCase))
                        {
                            MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    isLabelList.Add(false);
                }
                // Makes a deep copy of the application's copy-source information so its row
                // numbers can be moved below. The copy is published only when the insert finishes.
                CopyDataInfo bkCopyDataInfo = new CopyDataInfo();
                CopyCopyDataInfo(AppManager.GetInstance().CopyDataInfo, bkCopyDataInfo);
                try
                {
                    // A second ChangeCursolWait overwrites cursorBk with the wait cursor.
                    // BackCursolDefault handles this by switching a saved wait cursor to Default.
                    ChangeCursolWait();

                    // Grid drawing and layout stay suspended while many cells are cleared and
                    // written, and the inner finally resumes them on every path.
                    grdLoggingData.Redraw = false;
                    grdLoggingData.SuspendLayout();
                    #region データベースを移動させる
                    // マルチロギング設定データベースを移動させる
                    for (int index = iDeviceDataIndexBk.Length - 1 - nameList.Count; index >= topRow - grdLoggingData.Rows.Fixed; index--)
                    {
                        // The loop runs from the bottom up, so each entry moves before the slot it
                        // moves into is overwritten. With count 2, length 10 and start index 3,
                        // entries 7..3 move to 9..5, and slots 3 and 4 end as -1.
                        iDeviceDataIndexBk[index + nameList.Count] = iDeviceDataIndexBk[index];
                        iDeviceDataIndexBk[index] = -1;
                        // 画面の表示をクリアする
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, (int)ColumnIndex.Label] = string.Empty;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, (int)ColumnIndex.DeviceStart] = string.Empty;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, 3] = string.Empty;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, (int)ColumnIndex.DataType] = 0;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, 5] = null;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, 6] = null;
                        grdLoggingData[index + grdLoggingData.Rows.Fixed, 7] = string.Empty;
                        // 画面の表示履歴をクリアする
                        deviceTypeBkArray[index] = DeviceType.None;
                        wordDataTypeBkArray[index] = DataType.WordValue;
                        dataTypeBkArray[index] = DataType.WordValue;
                        deviceStartBkArray[index] = "";
                        motionUnitBkArray[index] = 0;
                        positionDisplayBkArray[index] = "";
                        velocityDisplayBkArray[index] = "";
                    }
                    #endregion

                    #region データベースを貼り付ける
                    // マルチロギング設定データベースを貼り付ける
                    for (int i = topRow; i < topRow + nameList.Count; i++)
                    {
                        // The setting and its count of non-null DeviceDataArray entries are read
                        // again for every pasted row, as each write below goes through the grid
                        // cell.
                        var ls = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                        var dataUseRowCount = ls.DeviceDataArray.Where(x => null != x).Count();
                        var loggingLineData = ls.LoggingLineData;
                        // The test asks whether one more used row, with the current before- and
                        // after-trigger record counts, would go past the file transfer record
                        // limit.
                        if (DataManager.isTotalRecordOverAffectFileTransfertRecordCount((loggingLineData.IBeforeTriggerRecordLineValue + loggingLineData.IAfterTriggerRecordLineValue), (dataUseRowCount + 1)))
                        {
                            MessageBox.Show(Resources.LoggingLineAffectTransferMsg
                                                , Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Rollback puts the copied arrays back in place of the shifted ones
                            // and restores the old selection. The application's CopyDataInfo has
                            // not been replaced yet, so it keeps its old row numbers.
                            ls.IDeviceDataIndexArray = bkIDeviceDataIndexArray;
                            ls.DeviceDataArray = bkDeviceDataArray;
                            grdLoggingData.SelectedRows = selectedRowList;
                            RedrawGrid();
                            return;

                        }
                        // i - topRow turns grid row i back into its index in nameList and
                        // isLabelList.
                        if (true == isLabelList[i - topRow])
                        {
                            grdLoggingData[i, (int)ColumnIndex.Label] = nameList[i - topRow];
                        }
                        else
                        {
                            grdLoggingData[i, (int)ColumnIndex.DeviceStart] = nameList[i - topRow];
                        }
                    }
                    #endregion
                    // Copied rows at or after the insert point move down by the number of pasted
                    // rows. For example, with topRow 5, pasting 2 turns RowList [3, 5, 8] into [3,
                    // 7, 10].
                    for (int i = 0; i < bkCopyDataInfo.RowList.Count; i++)
                    {
                        if (topRow > bkCopyDataInfo.RowList[i])
                        {
                            continue;
                        }
                        bkCopyDataInfo.RowList[i] = bkCopyDataInfo.RowList[i] + nameList.Count;
                    }
                    AppManager.GetInstance().CopyDataInfo = bkCopyDataInfo;
                    grdLoggingData.ResumeLayout(true);
                    grdLoggingData.Redraw = true;
                    grdLoggingData.Invalidate();
                    this.RedrawGrid();
                    // The page is marked as changed only on this success path. Every early return
                    // leaves _isChanged as it was.
                    this._isChanged = true;
                    selectedRowList.Clear();

                    // The selection is set to the pasted block, topRow through topRow + count - 1.
                    for (int i = 0; i < nameList.Count; i++)
                    {
                        selectedRowList.Add(topRow + i);
                    }
                    grdLoggingData.SelectedRows = selectedRowList;
                    RedrawButtons();
                    AppManager.GetInstance().RedrawToolBar();
                }
                finally
                {
                    // This finally runs on the rollback path too, so the grid never stays
                    // suspended. On success, layout and redraw have already been resumed once
                    // above.
                    grdLoggingData.ResumeLayout(true);
                    grdLoggingData.Redraw = true;
                    grdLoggingData.Invalidate();
                    BackCursolDefault();
                }
            }
            finally
            {
                BackCursolDefault();
            }
        }

        /// <summary>
        /// 貼り付けメニューの有効・無効判定
        /// </summary>
        public override bool IsMenuInsertClipboardDataEnabled()
        {
            // Insert uses the same enable rule as the normal paste menu.
            if (!IsMenuPasteClipboardDataEnabled())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// クリップボード内データからデバイス名リストに格納するメソッド
        /// </summary>
        /// <returns>デバイス名リストを格納したList</returns>
        private List<string> GetPasteStringsFromClipboardData()
        {
            // Returns null when the clipboard has no text or when reading it throws. Otherwise it
            // returns one trimmed first field per line.
            List<string> nameList = new List<string>();
            try
            {
                string clipboardData = Clipboard.GetText();
                if (string.IsNullOrEmpty(clipboardData))
                {
                    return null;
                }
                List<string> lineList = new List<string>();
                // Splitting first on CRLF, then on CR, then on LF handles any mix of line endings.
                // For example, "X0\tA\r\nY1\n" becomes "X0\tA", "Y1" and "".
                lineList.AddRange(clipboardData.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                List<string> lineList1 = new List<string>();
                foreach (string line in lineList)
                {
                    lineList1.AddRange(line.Split(new string[] { "\r" }, StringSplitOptions.None));
                }
                List<string> lineList2 = new List<string>();
                foreach (string line in lineList1)
                {
                    lineList2.AddRange(line.Split(new string[] { "\n" }, StringSplitOptions.None));
                }
                for (int i = 0; i < lineList2.Count; i++)
                {
                    // Only one trailing empty line, left by a final line break, is dropped. Empty
                    // lines in the middle become empty names.
                    if (i == lineList2.Count - 1 && string.IsNullOrEmpty(lineList2[i]))
                    {
                        break;
                    }
                    //Excelからのアレンジ対応の為、タブが無い場合はそのまま貼り付けを行います。
                    nameList.Add(lineList2[i].Split(new string[] { "\t" }, StringSplitOptions.None)[0].Trim());
                }
            }
            catch (System.Exception)
            {
                return null;
            }
            return nameList;
        }

        /// <summary>
        /// CopyDataInfoのコピー
        /// </summary>
        public void CopyCopyDataInfo(CopyDataInfo sourceCopyDataInfo, CopyDataInfo destinationCopyDataInfo)
        {
            // If either argument is null, the method returns without copying anything.
            if (sourceCopyDataInfo == null || destinationCopyDataInfo == null)
            {
                destinationCopyDataInfo = null;
                return;
            }
            destinationCopyDataInfo.ClassName = sourceCopyDataInfo.ClassName;
            destinationCopyDataInfo.GridName = sourceCopyDataInfo.GridName;
            destinationCopyDataInfo.Col = sourceCopyDataInfo.Col;
            if (sourceCopyDataInfo.RowList != null)
            {
                // RowList gets a new list, so moving row numbers in the copy does not change the
                // source.
                destinationCopyDataInfo.RowList = new List<int>(sourceCopyDataInfo.RowList.ToArray());
            }
            if (sourceCopyDataInfo.CopyData != null)
            {
                List<DeviceData> destinationCopyData = new List<DeviceData>();
                // CopyData is cast to List<DeviceData>. Each entry is cloned and null entries stay
                // null, so row positions match the source.
                foreach (DeviceData deviceData in (List<DeviceData>)sourceCopyDataInfo.CopyData)
                {
                    if (deviceData != null)
                    {
                        destinationCopyData.Add((DeviceData)deviceData.Clone());
                    }
                    else
                    {
                        destinationCopyData.Add(null);
                    }
                }
                destinationCopyDataInfo.CopyData = destinationCopyData;
            }
        }

        /// <summary>
        /// カーソルを砂時計にする
        /// </summary>
        private void ChangeCursolWait()
        {
            // Saves the current cursor in cursorBk for BackCursolDefault; each call replaces the
            // saved value.
            cursorBk = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// カーソルを通常の矢印にする
        /// </summary>
        private void BackCursolDefault()
        {
            this.Cursor = cursorBk;
            // If the saved cursor was itself the wait cursor, as after nested ChangeCursolWait
            // calls, it is replaced by Default so the wait cursor does not stay.
            if (this.Cursor == Cursors.WaitCursor)
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// プログラムブロック名が正しいかのチェック
        /// </summary>
        /// <param name="labelName">チェックするデバイス名</param>
        /// <returns>true:OK  false:NG</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            // Only names containing "/" are checked. The text before the first slash is the block
            // name; for "Blk/Lbl" it is "Blk". Names without a slash, or a missing setting, pass.
            if (labelName.Contains("/"))
            {
                LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (null == settingData)
                {
                    return true;
                }
                return settingData.IsUsableProgramBlock(labelName.Split('/')[0]);
            }
            return true;
        }

        /// <summary>
        /// ローカルデバイスのファイル名が他の命令で利用されていないかのチェック
        /// </summary>
        /// <param name="deviceName">設定するデバイス名</param>
        /// <returns>true:OK  false:NG</returns>
        private bool CheckProgramFileName(string deviceName)
        {
            string fileName = string.Empty;
            // Devices that yield no program file name pass at once. Otherwise every area of the
            // setting that holds a local device must accept the same file name.
            if (DataManager.GetProgramFileName(deviceName, ref fileName))
            {
                LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (null == settingData)
                {
                    return true;
                }
                if (settingData.LoggingIntervalData.HasLocalDevice() && !settingData.LoggingIntervalData.IsUsedProgramFileName(fileName))
                {
                    return false;
                }
                // Scans every data row's device cell. Empty cells and the cell being edited are
                // skipped, so a device is not compared with the text it is replacing.
                for (int i = grdLoggingData.Rows.Fixed; i < grdLoggingData.Rows.Count; i++)
                {
                    object objDeviceName = grdLoggingData.GetValue(i, (int)ColumnIndex.DeviceStart);
                    if (objDeviceName == null || string.IsNullOrEmpty(objDeviceName.ToString()))
                    {
                        continue;
                    }
                    if (grdLoggingData.IsCellSelected(i, (int)ColumnIndex.DeviceStart) && grdLoggingData.Editor != null)
                    {
                        continue;
                    }
                    // A grid row maps to its data slot after subtracting the fixed rows. -1 means
                    // the row has no DeviceData to compare.
                    int dataIndex = settingData.IDeviceDataIndexArray[i - grdLoggingData.Rows.Fixed];
                    if (-1 != dataIndex && settingData.DeviceDataArray[dataIndex].IsLocalDevice() && !settingData.DeviceDataArray[dataIndex].IsUsedProgramFileName(fileName))
                    {
                        return false;
                    }
                }
                // Null trigger entries are skipped. Any trigger holding a local device with
                // another program file name fails the check.
                for (int i = 0; i < settingData.LoggingTriggerDataArray.Length; i++)
                {
                    if (null != settingData.LoggingTriggerDataArray[i] && settingData.LoggingTriggerDataArray[i].HasLocalDevice() && !settingData.LoggingTriggerDataArray[i].IsUsedProgramFileName(fileName))
                    {
                        return false;
                    }
                }
                if (settingData.LoggingSaveData.HasLocalDevice() && !settingData.LoggingSaveData.IsUsedProgramFileName(fileName))
                {
                    return false;
                }
                // A logging type with a target program name set also limits which program file
                // name local devices may use.
                if (!string.IsNullOrEmpty(settingData.LoggingTypeData.TargetProgramName) && !settingData.LoggingTypeData.IsUsedProgramFileName(fileName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ローカルデバイスのファイル名に利用できない文字列がないかのチェック
        /// </summary>
        /// <param name="deviceName">設定するデバイス名</param>
        /// <returns>true:OK  false:NG</returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            string fileName = string.Empty;
            // Returns true when the device yields no program file name. Otherwise it returns the
            // result of the file-name character check.
            return !DataManager.GetProgramFileName(deviceName, ref fileName) || DataManager.IsValidProgramFileName(fileName);
        }

        /// <summary>
        /// GXW3ラベルを取り込むかチェックメソッド
        /// </summary>
        /// <returns>true:取り込み済み false:未取り込み</returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            var dm = DataManager.GetInstance();

            // With no GXW3 project connected, or no setting at this index, there are no labels to
            // compare, so the check passes.
            if (!dm.GXW3ProjectConnected)
            {
                return true;
            }
            var ls = dm.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (null == ls)
            {
                return true;
            }
            // Rows are scanned from index 2 to the end of the grid.
            for (int i = 2; i < grdLoggingData.Rows.Count; i++)
            {
                string deviceName = string.Empty;
                DataType dt = default(DataType);
                if (grdLoggingData.IsCellSelected(i, (int)ColumnIndex.Label)
                    && grdLoggingData.Editor != null)
                {
                    // For the label cell being edited, the editor's text is checked and the data
                    // type keeps its default value. Other rows use the stored label and DataType
                    // cell.
                    deviceName = grdLoggingData.Editor.Text;
                }
                else
                {
                    deviceName = grdLoggingData.GetValue(i, (int)ColumnIndex.Label) as string;
                    dt = (DataType)grdLoggingData.GetValue(i, (int)ColumnIndex.DataType);
                }
                // Returns false at the first non-empty label that fails
                // DataManager.CheckConsistencyLabel in strict mode. Empty labels are not checked.
                if (!string.IsNullOrEmpty(deviceName) && !DataManager.CheckConsistencyLabel(ls, deviceName, dt, DeviceCheckMode.strict))
                {
                    return false;
                }
            }
            return true;
        }
        #region イベント処理

        /// <summary>
        /// セルの編集が始まる前
        /// </summary>
        private void grdLoggingData_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Blocks editing of any cell whose style has the same name as the disabled data-type
            // style.
            if (grdLoggingData.GetCellStyle(e.Row, e.Col) != null && grdLoggingData.GetCellStyle(e.Row, e.Col).Name == cellStyleDisabledDataType.Name)
            {
                e.Cancel = true;
                return;
            }
        }

        #endregion

        /// <summary>
        /// クリップボードからCopyDataInfoを生成する。
        /// </summary>
        /// <returns>CopyDataInfo</returns>
        private CopyDataInfo GetCopyDataInfoFromClipboardData()
        {
            try
            {
                CopyDataInfo copyDataInfo = null;
                // Returns null if the clipboard has no data object or if reading or converting it
                // throws.
                IDataObject dataO = Clipboard.GetDataObject();
                if (dataO == null)
                {
                    return null;
                }
                //システム内でのデバイスリスト、L⇔LCPUコピーの場合
                if (dataO.GetDataPresent(typeof(CopyDataInfo)))
                {
                    // A CopyDataInfo object put on the clipboard by this application is used as
                    // is. Otherwise the plain text is parsed into one.
                    copyDataInfo = dataO.GetData(typeof(CopyDataInfo)) as CopyDataInfo;
                }
                //外部からの値を取得の場合
                else
                {
                    copyDataInfo = ConvertClipboardStringToCopyDataInfo();
                }

                //コピーデータの貼り付け可能チェック
                if (copyDataInfo != null && copyDataInfo.CopyData is List<DeviceData>)
                {
                    // Entries that fail CheckDeviceData stay in the list but get ErrorDataFlg set,
                    // so their rows are kept.
                    foreach (DeviceData copyData in ((List<DeviceData>)copyDataInfo.CopyData))
                    {
                        if (!CheckDeviceData(copyData)) copyData.ErrorDataFlg = true;
                    }
                }

                return copyDataInfo;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// クリップボードから読み込んだ文字列からCopyDataInfoオブジェクトを生成する
        /// </summary>
        /// <returns>CopyDataInfo</returns>
        private CopyDataInfo ConvertClipboardStringToCopyDataInfo()
        {
            try
            {
                // Lines are split the same way as in GetPasteStringsFromClipboardData, and a
                // single trailing empty line is dropped.
                string clipboardData = Clipboard.GetText();
                if (string.IsNullOrEmpty(clipboardData))
                {
                    return null;
                }
                List<string> lineList = new List<string>();
                lineList.AddRange(clipboardData.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                List<string> lineList1 = new List<string>();
                foreach (string line in lineList)
                {
                    lineList1.AddRange(line.Split(new string[] { "\r" }, StringSplitOptions.None));
                }
                List<string> lineList2 = new List<string>();
                foreach (string line in lineList1)
                {
                    lineList2.AddRange(line.Split(new string[] { "\n" }, StringSplitOptions.None));
                }
                List<DeviceData> lcpuDeviceDataList = new List<DeviceData>();
                for (int i = 0; i < lineList2.Count; i++)
                {
                    if (i == lineList2.Count - 1 && string.IsNullOrEmpty(lineList2[i]))
                    {
                        break;
                    }
                    List<string> field = new List<string>();
                    field.AddRange(lineList2[i].Split(new string[] { "\t" }, StringSplitOptions.None));
                    bool isAllEmpty = true;
                    // Only the first five tab fields decide whether a line is blank, and only
                    // non-empty fields among them are trimmed. Fields after the fifth pass through
                    // unchanged.
                    for (int j = 0; j < field.Count; j++)
                    {
                        if (5 <= j)
                        {
                            break;
                        }
                        if (!string.IsNullOrEmpty(field[j]))
                        {
                            isAllEmpty = false;
                            field[j] = field[j].Trim();
                        }
                    }
                    if (isAllEmpty)
                    {
                        // A blank line adds a null entry so later rows keep their positions.
                        // GetClipboardStringFromCopyDataInfo writes null entries back out as blank
                        // lines.
                        lcpuDeviceDataList.Add(null);
                        continue;
                    }
                    DeviceData deviceData = new DeviceData();
                    // Fields are joined with commas for the parser; for example "D100", "" and
                    // "Word" become "D100,,Word".
                    deviceData.SetDeviceDataFromString_M2GCPU(string.Join(",", field));
                    lcpuDeviceDataList.Add(deviceData);
                }
                // The result names this control and its grid as the source, and RowList is not
                // set.
                return new CopyDataInfo()
                {
                    ClassName = Name,
                    GridName = grdLoggingData.Name,
                    CopyData = lcpuDeviceDataList
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// コピーデータをクリップボード貼り付け可能な文字列に変換する。
        /// </summary>
        /// <param name="copyDataInfo">コピーデータ情報</param>
        /// <returns>クリップボード貼り付け可能な文字列</returns>
        private string GetClipboardStringFromCopyDataInfo(CopyDataInfo copyDataInfo)
        {
            string copyData = string.Empty;
            List<string> lineList = new List<string>();
            // The text form of each device depends on the file type of the current logging
            // setting.
            FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.FileType;
            foreach (DeviceData deviceData in (List<DeviceData>)copyDataInfo.CopyData)
            {
                if (null == deviceData)
                {
                    // Null entries become empty lines so row gaps survive a copy and paste.
                    lineList.Add(string.Empty);
                }
                else
                {
                    lineList.Add(deviceData.GetStringFromDeviceData(fileType));
                }
            }
            // An empty list returns an empty string. Otherwise the lines are joined with CRLF and
            // no line break is added after the last one.
            if (0 < lineList.Count)
            {
                copyData = string.Join("\r\n", lineList.ToArray());
            }
            return copyData;
        }
        #endregion
    }
}
