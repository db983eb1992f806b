/*
 * Edits the device-data grid of one logging setting: the output-format button, redrawing a single
 * row from the setting model, and the copy, cut and paste menu commands. Grid rows map to the
 * model through IDeviceDataIndexArray, where each row's entry is a slot in DeviceDataArray, or -1
 * for an empty row. Every method reads or writes through that mapping for the setting selected by
 * _settingControl.SettingIndex. RedrawDeviceRow fills one row's values and edit states, and calls
 * SetCellStyleDataType and SetCellStyleOutputTypeData to do so. The Is...Enabled methods gate the
 * menu commands, and each command checks its gate again before acting; the isCutSetting flag
 * decides whether a paste moves data or copies it. MenuPasteSetting backs up both model arrays
 * first and restores them whenever the paste is refused or rejected.
 */
#region File-level Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Window;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;

using DataMode = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.DataMode;
using AppManager = GalleRex.Elvivia.SW1DNN_LLUTL.AppManager;

#endregion

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    #region LoggingDataControl_M2GCPU

    public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
    {
        #region event

        #region grdDeviceData_CellButtonClick
        /// <summary>
        /// Display the output format setting dialog if clicked the value on the [Output Format] column.
        /// </summary>
        private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e)
        {
            // While bSizeErrFlg is set, the click is consumed: selection returns to column 5 of
            // the row in iValidatingRow, and the flag is cleared so that the next click is handled
            // normally.
            if (bSizeErrFlg == true)
            {
                grdLoggingData.Select(iValidatingRow, 5);
                bSizeErrFlg = false;
                return;
            }

            DataManager mgr = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            // Grid rows start after the fixed header rows, so subtracting Rows.Fixed gives the
            // index into IDeviceDataIndexArray; with one fixed row, grid row 3 maps to index 2.
            int physicalIndex = e.Row - grdLoggingData.Rows.Fixed;
            // The data type comes from the grid cell rather than the model, so it reflects what
            // the row currently shows.
            DataType newDataType = (DataType)grdLoggingData[e.Row, (int)ColumnIndex.DataType];
            switch (e.Col)
            {
                case (int)ColumnIndex.OutputTypeButton:
                    FileType tmp_fileType = mgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.FileType;
                    // Output format is not edited for LCSV files; RedrawDeviceRow also disables
                    // the column for that file type.
                    if (FileType.LCSV == tmp_fileType)
                    {
                        return;
                    }

                    int deviceDataIndex = mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[physicalIndex];
                    // -1 marks an empty row that has no DeviceData slot, so there is nothing to
                    // format.
                    if (deviceDataIndex == -1)
                    {
                        return;
                    }
                    OutputTypeData outputTypeData = mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[deviceDataIndex].OutputTypeData;
                    // Only data types whose output form is Number open the dialog; other types
                    // fall through to break with no action.
                    if (CtrlUtil.GetOutputFormType(newDataType) == OutputFormType.Number)
                    {
                        string strDeviceStart = (string)grdLoggingData[e.Row, (int)ColumnIndex.DeviceStart];
                        int iSize = 0;
                        if (grdLoggingData[e.Row, (int)ColumnIndex.Size] != null)
                        {
                            iSize = (int)grdLoggingData[e.Row, (int)ColumnIndex.Size];
                        }
                        string deviceName;
                        // The device range is checked only when a start device is entered. It uses
                        // the row's current data type and size, with size 0 when the size cell is
                        // blank, so the dialog is not opened for a range that does not fit.
                        if (strDeviceStart != string.Empty && DataManager.CheckDeviceEnd(strDeviceStart, newDataType, iSize, out deviceName).IsError)
                        {
                            new CtrlError(GuiIconIdType.Caution, (ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR, 0, Resources.DataDeviceTypeError).ShowMessageBox();

                            grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                            grdLoggingData.Select(e.Row, (int)ColumnIndex.OutputType);

                            // Cancelling the event stops the click after the caution message,
                            // leaving the cursor on the output-format cell.
                            e.Cancel = true;
                            return;
                        }

                        // Pending copy data held by AppManager is dropped and the toolbar redrawn
                        // before the modal dialog opens.
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();

                        // The dialog gets the file type, the device type derived from the data
                        // type, the setting and the current OutputTypeData, and is disposed when
                        // the block ends.
                        using (OutputTypeNumberForm_RCPU frm = new OutputTypeNumberForm_RCPU())
                        {
                            frm.FileType = mgr.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                            frm.DeviceType = DataManager.GetDeviceTypeFromDataType((DataType)grdLoggingData[e.Row, (int)ColumnIndex.DataType]);
                            frm.SettingType = this._settingControl.SettingType;
                            frm.SettingIndex = this._settingControl.SettingIndex;
                            frm.DataType = (DataType)grdLoggingData[e.Row, (int)ColumnIndex.DataType];
                            frm.OutputTypeData = outputTypeData;

                            // Only OK commits. The edited OutputTypeData goes to the grid text,
                            // formatted by GetOutputTypeData2 for the current file type, and to
                            // the model slot, and _isChanged marks the page as modified; Cancel
                            // leaves both unchanged.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                _isChanged = true;
                                outputTypeData = frm.OutputTypeData;
                                grdLoggingData[e.Row, (int)ColumnIndex.OutputType] = DataManager.GetOutputTypeData2(newDataType, outputTypeData, tmp_fileType);
                                mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[deviceDataIndex].OutputTypeData = outputTypeData;
                            }
                        }
                    }
                    break;
                // Button clicks in other columns are ignored.
                default:
                    break;
            }
        }
        #endregion

        #endregion

        #region private method

        #region RedrawDeviceRow
        /// <summary>
        /// Redraw the device data of specified row.
        /// </summary>
        /// <param name="row"></param>
        private void RedrawDeviceRow(int row)
        {
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            // With no setting at this index there is nothing to draw.
            if (setting == null)
            {
                return;
            }

            int physicalIndex = row - grdLoggingData.Rows.Fixed;
            Int32[] IDeviceDataIndexArray = setting.IDeviceDataIndexArray;
            // Row numbers outside the model are ignored; for example, a fixed header row gives a
            // negative index.
            if (physicalIndex < 0 || physicalIndex >= IDeviceDataIndexArray.Length)
            {
                return;
            }

            // An empty row (-1) is drawn from a fresh DeviceData, so the same steps below write
            // its blank values.
            DeviceData deviceData = new DeviceData();
            int deviceDataIndex = IDeviceDataIndexArray[physicalIndex];
            if (deviceDataIndex != -1)
            {
                deviceData = setting.DeviceDataArray[deviceDataIndex];
            }
            grdLoggingData.SetValue(row, (int)ColumnIndex.Label, deviceData.StrLabelName);

            // Set the Device name and Device End value.
            if (!deviceData.IsAutoAssignmentDevice())
            {
                // For a manually assigned device, the stored start device is shown and the end
                // device is derived from it.
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, deviceData.StrDeviceStart);

                CellStyle cellstyle = grdLoggingData.GetCellStyle(row, (int)ColumnIndex.DataType);

                // A digit-specified start device shows "-" as its end; otherwise GetDeviceEnd
                // computes the end from the start, the data type and the size.
                if (deviceData.StrDeviceStart != string.Empty && IsDigitSpecification(deviceData.StrDeviceStart))
                {
                    grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, "-");
                }
                else
                {
                    grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize));
                }
            }
            else
            {
                // Auto-assigned devices show an empty start and end.
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, string.Empty);
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, string.Empty);
            }

            // This runs after DeviceEnd is written because SetCellStyleDataType may replace it
            // with "-". Empty rows get the default cellStyleDataType.
            if (deviceDataIndex != -1)
            {            
                SetCellStyleDataType(row, deviceData.StrDeviceStart, deviceData.DataType);
            }
            else
            {
                grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataType);
            }

            // Set the editable mode for Device Name, Device Start and Detailed Settings.
            if (!string.IsNullOrEmpty(deviceData.StrLabelName))
            {
                // A label and a start device exclude each other. With a label the start cell is
                // locked, and the data-type list switches to the disabled style, replacing the
                // style chosen just above.
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Label, true);
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.DeviceStart, false);
                grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDisabledDataType);
            }
            else if (!string.IsNullOrEmpty(deviceData.StrDeviceStart))
            {
                // A start device without a label locks the label cell.
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Label, false);
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.DeviceStart, true);
            }
            else
            {
                // A row with neither a label nor a start device leaves both cells editable.
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Label, true);
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.DeviceStart, true);
            }

            if (deviceDataIndex != -1)
            {
                switch (deviceData.DataType)
                {
                    // Ascii always shows its size, which is editable only when there is no label.
                    // DecimalString with a label blanks and locks the size. Every other type, and
                    // every empty row, has no size.
                    case DataType.Ascii:
                        if (!String.IsNullOrEmpty(deviceData.StrLabelName))
                        {
                            grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, false);
                            grdLoggingData.SetValue(row, (int)ColumnIndex.Size, deviceData.ISize);
                        }
                        else
                        {
                            grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, true);
                            grdLoggingData.SetValue(row, (int)ColumnIndex.Size, deviceData.ISize);
                        }
                        break;
                    case DataType.DecimalString:
                        if (!String.IsNullOrEmpty(deviceData.StrLabelName))
                        {
                            grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, false);
                            grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
                        }
                        else
                        {
                            grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, true);
                            grdLoggingData.SetValue(row, (int)ColumnIndex.Size, deviceData.ISize);
                        }
                        break;
                    default:
                        grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, false);
                        grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
                        break;
                }
            }
            else
            {
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.Size, false);
                grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
            }

            // The data point is shown only for real rows whose data type is known; other rows get
            // a blank cell.
            int tmp_iDataPoint = GetDataPoint(deviceData);

            if (deviceDataIndex != -1 && deviceData.DataType != DataType.Unknown)
                grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, tmp_iDataPoint);
            else
                grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, null);

            // Output format applies only to data types whose output form is not None.
            if (CtrlUtil.GetOutputFormType(deviceData.DataType) != OutputFormType.None)
            {
                OutputTypeData outputTypeData = setting.DeviceDataArray[deviceDataIndex].OutputTypeData;
                FileType fileType = setting.LoggingTypeData.FileType;
                // Set the edit mode for [Output Format].
                if (FileType.LCSV == fileType)
                {
                    // For LCSV the column is always locked, and only Bit rows show formatted text.
                    grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
                    string outputFormatText = DataType.Bit == deviceData.DataType ? DataManager.GetOutputTypeData2(deviceData.DataType, outputTypeData, fileType) : string.Empty;;
                    grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, outputFormatText);
                }
                else
                {
                    // For other file types the column is editable unless the type is Bit, and it
                    // shows the text from GetOutputTypeData2.
                    SetCellStyleOutputTypeData(row, deviceData.DataType);
                    grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, DataManager.GetOutputTypeData2(deviceData.DataType, outputTypeData, fileType));
                }
            }
            else
            {
                // Types without an output form get a locked, empty cell.
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
                grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, "");
            }
        }
        #endregion

        #region SetCellStyleDataType
        /// <summary>
        /// Chooses the data-type dropdown style for a row from the device's type and digit count,
        /// then forces the cell value to be one of that style's choices.
        /// </summary>
        private void SetCellStyleDataType(int row, string device, DataType dataType)
        {
            DeviceInfo deviceInfo;
            // The device string is parsed into DeviceInfo; the returned status is not checked.
            DataManager.GetDeviceInfo(device, out deviceInfo);

            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataTypeBit);
            }
            else if (deviceInfo.DeviceType == DeviceType.Word)
            {
                // Word devices with digit counts 4 to 16 or 20 to 32 use the digit styles and get
                // "-" as end device when a start is present. For example, 8 selects
                // cellStyleDataTypeDegitInt, 24 selects cellStyleDataTypeDegitDInt, and 18 falls
                // back to cellStyleDataTypeWord.
                if (deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16)
                {
                    grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataTypeDegitInt);

                    string tmp_strDeviceStart = (string)grdLoggingData.GetValue(row, (int)ColumnIndex.DeviceStart);
                    if (tmp_strDeviceStart != null && tmp_strDeviceStart != "")
                    {
                        grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, "-");
                    }

                }
                else if (deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32)
                {
                    grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataTypeDegitDInt);

                    string tmp_strDeviceStart = (string)grdLoggingData.GetValue(row, (int)ColumnIndex.DeviceStart);
                    if (tmp_strDeviceStart != null && tmp_strDeviceStart != "")
                    {
                        grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, "-");
                    }
                }
                else
                {
                    grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataTypeWord);
                }
            }
            else if (deviceInfo.DeviceType == DeviceType.DWord)
            {
                // Device types other than Bit, Word and DWord leave the existing style in place.
                grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, cellStyleDataTypeDWord);
            }

            // Defect No.238
            CellStyle cs = grdLoggingData.GetCellStyle(row, (int)ColumnIndex.DataType);

            if (cs != null)
            {
                // The style's DataMap is read as a SortedList keyed by the SByte value of
                // DataType. A requested type that is in the list is kept; otherwise the lowest key
                // is written, so the cell never holds a value its dropdown cannot show.
                SortedList<SByte, string> dataMap = cs.DataMap as SortedList<SByte, string>;
                if (dataMap.ContainsKey((SByte)dataType))
                {
                    grdLoggingData[row, (int)ColumnIndex.DataType] = (int)((SByte)dataType);
                }
                else if (dataMap.Keys.Count > 0)
                {
                     grdLoggingData[row, (int)ColumnIndex.DataType] = dataMap.Keys[0];
                }
            }

            return;
        }
        #endregion

        #region SetCellStyleOutputTypeData
        /// <summary>
        /// Bit rows have no editable output format; every other type enables the column.
        /// </summary>
        private void SetCellStyleOutputTypeData(int row, DataType datatype)
        {
            // Set the edit mode for [Output Format].
            if (datatype == DataType.Bit)
            {
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
            }
            else
            {
                grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, true);
            }
                
            return;
        }
        #endregion

        #endregion

        #region protected override methods

        #region IsMenuCopySettingEnabled
        /// <summary>
        /// Enable the copy menu while the grid is active and not being edited.
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy is available only while the grid has focus and no cell editor is open.
            if (this.ActiveControl == grdLoggingData && grdLoggingData.Editor == null)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region IsMenuPasteSettingEnabled
        /// <summary>
        /// Enable the paste menu while the grid is active, not being edited and the clipboard holds data.
        /// </summary>
        public override bool IsMenuPasteSettingEnabled()
        {
            try
            {
                // Focus and editor are checked before the clipboard is read.
                if (this.ActiveControl != grdLoggingData)
                {
                    return false;
                }

                if (grdLoggingData.Editor != null)
                {
                    return false;
                }

                IDataObject obj = Clipboard.GetDataObject();

                if (obj == null)
                {
                    return false;
                }
                else if (!obj.GetDataPresent(typeof(CopyDataInfo)) && String.IsNullOrEmpty(Clipboard.GetText()))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception while reading the clipboard disables paste instead of escaping
                // from the menu-state check.
                return false;
            }

            return true;
        }
        #endregion

        #region IsMenuCutSettingEnabled
        /// <summary>
        /// Enable the cut menu while the grid is active and not being edited.
        /// </summary>
        public override bool IsMenuCutSettingEnabled()
        {
            // Cut uses the same focus and editor conditions as copy.
            if (this.ActiveControl == grdLoggingData && grdLoggingData.Editor == null)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region IsMenuDeviceDataBatchSettingEnabled
        /// <summary>
        /// Enable the "Batch Setting for Device Data" menu.
        /// </summary>
        public override bool IsMenuDeviceDataBatchSettingEnabled()
        {
            // Batch setting is always available on this page.
            return true;
        }
        #endregion

        #region IsMenuDeleteSettingEnabled
        /// <summary>
        /// check value
        /// </summary>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // isDelete is maintained elsewhere in the class. Unlike copy and cut, an open editor
            // does not block delete.
            if (!isDelete)
            {
                return false;
            }
            if (this.ActiveControl == grdLoggingData)
            {
                return true;
            }

            return false;
        }
        #endregion

        // Defect No. 238
        #region IsMenuCopyInsertSettingEnabled
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // Copy-insert and cut-insert share the paste conditions and are split by isCutSetting,
            // so at most one of them is enabled at a time.
            if (!IsMenuPasteSettingEnabled())
            {
                return false;
            }

            if (isCutSetting)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region IsMenuCutInsertSettingEnabled
        public override bool IsMenuCutInsertSettingEnabled()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return false;
            }

            // Cut-insert requires a pending cut.
            if (!isCutSetting)
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Defect No. 758
        /// </summary>
        public override void MenuCopySetting()
        {
            // The enabled state is checked again, so the command does nothing when invoked while
            // unavailable. After copying, isCutSetting is cleared so that the next paste copies
            // instead of moving.
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }

            // Copy
            CopySetting();
            // Defect No.238
            isCutSetting = false;
        }

        /// <summary>
        /// Defect No. 758
        /// </summary>
        public override void MenuPasteSetting()
        {
            // Paste repeats its enabled check before touching the model.
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            // After the end of editing, put the focus.
            if (grdLoggingData.Editor != null)
            {
                grdLoggingData.Focus();
            }

            DataManager mgr = DataManager.GetInstance();

            SettingType settingType = _settingControl.SettingType;
            int settingIndex = _settingControl.SettingIndex;

            // These are the live model arrays, and writes through them change the setting
            // directly.
            Int32[] IDeviceDataIndexArray = mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] DeviceDataArray = mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;

            // Create the backup.
            Int32[] IDeviceDataIndexArray_backup = new Int32[IDeviceDataIndexArray.Length];
            // The backups are separate arrays holding the same slot contents. Assigning them back
            // to the setting undoes both the cut pre-deletion and any pasted slots, because
            // pasting replaces slots and does not modify DeviceData objects.
            System.Array.Copy(IDeviceDataIndexArray, IDeviceDataIndexArray_backup, IDeviceDataIndexArray.Length);
            DeviceData[] DeviceDataArray_backup = new DeviceData[DeviceDataArray.Length];
            System.Array.Copy(DeviceDataArray, DeviceDataArray_backup, DeviceDataArray.Length);

            CopyDataInfo info = GetCopyDataInfoFromClipboardData();

            // Clipboard content that is not a device-data list, including plain text, is rejected
            // with the copy-error message.
            if (info == null || !(info.CopyData is List<DeviceData>))
            {
                new CtrlError(GuiIconIdType.Caution, (ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR, 0, Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }

            List<DeviceData> copyData = (List<DeviceData>)info.CopyData;

            List<Int32> lTargetRows = grdLoggingData.SelectedRows;

            if (lTargetRows.Count == 0)
            {
                return;
            }

            bool isCheckSerialRows = true;

            // isCheckSerialRows stays true only when each selected row is exactly one after the
            // previous one; 4,5,6 passes, 4,6,7 fails, and a single row passes.
            for (int i = 1; i < lTargetRows.Count; i++)
            { 
                if (lTargetRows[i] - lTargetRows[i - 1] != 1)
                {
                    isCheckSerialRows = false;
                    break;
                }
            }

            // if exceeded the last row, do not execute.
            if (copyData.Count > 0 && (grdLoggingData.SelectedTopRow - grdLoggingData.Rows.Fixed + copyData.Count) > IDeviceDataIndexArray.Length)
            {
                // With one fixed row, 100 slots, top selected row 99 (index 98) and 3 copied rows,
                // 98 + 3 = 101 > 100, so the paste is refused before anything changes.
                new CtrlError(GuiIconIdType.Caution, (ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR, 0, Resources.DataPasteOverError_M2GCPU).ShowMessageBox();
                return;
            }

            // For a cut, the source rows are emptied before the overwrite check, so targets that
            // overlap the source are not counted as data about to be overwritten.
            if (copyData.Count > 0 && isCutSetting)
            {
                    // Delete the copy source in advance
                    for (int i = 0; i < info.RowList.Count; i++)
                    {
                        // RowList holds grid row numbers, which are converted to model indexes the
                        // same way as the target rows.
                        int tmp_idx = info.RowList[i] - grdLoggingData.Rows.Fixed;
                        int tmp_dataIndex = IDeviceDataIndexArray[tmp_idx];

                        if (tmp_dataIndex > -1)
                        {
                            DeviceDataArray[tmp_dataIndex] = null;
                            IDeviceDataIndexArray[tmp_idx] = -1;
                        }
                    }
            }

            int tmp_tmp_physicalTopRow = grdLoggingData.Rows.Fixed;
            // Iteration count: a cut pastes exactly the copied rows. A consecutive selection
            // covers whichever is larger, the copy or the selection; 2 copied rows over 5 selected
            // rows gives 5. Any other selection pastes once per selected row.
            int tmp_tmp_counter = isCutSetting ? copyData.Count : isCheckSerialRows ? Math.Max(copyData.Count, lTargetRows.Count) : lTargetRows.Count;

            for (int i = 0; i < tmp_tmp_counter; i++)
            {
                // For a cut or a consecutive selection, targets run downward from the first
                // selected row; otherwise each selected row is used in order.
                int tmp_tmp_target_Row_idx = ((isCutSetting | isCheckSerialRows) ? lTargetRows[0] + i : lTargetRows[i]) - tmp_tmp_physicalTopRow;

                // Targets past the last model row are skipped.
                if (tmp_tmp_target_Row_idx < IDeviceDataIndexArray.Length)
                {
                    int tmp_tmp_dataIndex = IDeviceDataIndexArray[tmp_tmp_target_Row_idx];

                    if (tmp_tmp_dataIndex != -1)
                    {
                        // The first occupied target triggers a single Yes/No prompt for the whole
                        // paste. No restores the backups, which also undoes the cut pre-deletion,
                        // and stops; Yes leaves the loop without asking again.
                        if (new CtrlError(GuiIconIdType.Warning, (ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR, 0, Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = IDeviceDataIndexArray_backup;
                            mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = DeviceDataArray_backup;
                            return;
                        }

                        break;
                    }
                }
            }

            string message = string.Empty;

            try
            {
                // The wait cursor is restored in finally, including on the early returns.
                ChangeCursolWait();

                List<Int32> lNewTargetRows = new List<Int32>();

                for (int i = 0; i < tmp_tmp_counter; i++)
                {
                    // lNewTargetRows records each target row and becomes the new selection after a
                    // successful paste.
                    lNewTargetRows.Add(((isCutSetting | isCheckSerialRows) ? lTargetRows[0] + i : lTargetRows[i]));
                    int tmp_tmp_target_Row_idx = lNewTargetRows[i] - tmp_tmp_physicalTopRow;

                    if (tmp_tmp_target_Row_idx < IDeviceDataIndexArray.Length)
                    {
                        int tmp_tmp_dataIndex = mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[tmp_tmp_target_Row_idx];

                        // -1 passes this check, so empty targets continue to the branches below.
                        if (tmp_tmp_dataIndex < DeviceDataArray.Length)
                        {
                            // A null entry in the copy data is a copied empty row, so the target
                            // is emptied too. i % copyData.Count cycles the copied rows; 2 rows
                            // over 5 targets paste A, B, A, B, A.
                            if (copyData[i % copyData.Count] == null)
                            {
                                if (tmp_tmp_dataIndex != -1)
                                {
                                    IDeviceDataIndexArray[tmp_tmp_target_Row_idx] = -1;
                                    DeviceDataArray[tmp_tmp_dataIndex] = null;
                                }
                            }
                            else
                            {
                                // if the copy source contain error data, do not execute
                                if (copyData[i % copyData.Count].ErrorDataFlg)
                                {
                                    // A source row flagged ErrorDataFlg stops the paste and is
                                    // dropped from the new selection. As the first row, nothing
                                    // has been written and the copy-error message is queued;
                                    // later, the rows already written stay and the interrupt
                                    // message is queued. Both messages are shown in finally.
                                    lNewTargetRows.RemoveAt(lNewTargetRows.Count - 1);

                                    if (i == 0)
                                    {
                                        message = Resources.DeviceDataCopyErrorMessage;
                                        break;
                                    }
                                    else
                                    {
                                        message = Resources.DeviceDataCopyInterruptMessage;
                                        break;
                                    }
                                }

                                // An empty target needs a new slot. CheckAddDeviceDataCount either
                                // reports an error or leaves in the ref argument the slot index
                                // written below.
                                if (tmp_tmp_dataIndex == -1)
                                {
                                    // Target row is Empty. Check register.
                                    AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.NORMAL, settingIndex, ref tmp_tmp_dataIndex);

                                    if (result.IsError)
                                    {
                                        // The cursor is restored before the message box. On this
                                        // error the whole paste, including the cut pre-deletion,
                                        // is rolled back.
                                        BackCursolDefault();
                                        result.ShowMessageBox((ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR);

                                        mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = IDeviceDataIndexArray_backup;
                                        mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = DeviceDataArray_backup;
                                        return;
                                    }
                                }

                                IDeviceDataIndexArray[tmp_tmp_target_Row_idx] = tmp_tmp_dataIndex;
                                // A clone is stored so that the pasted row shares no object with
                                // the copy data, which can be pasted again.
                                DeviceDataArray[tmp_tmp_dataIndex] = (DeviceData)copyData[i % copyData.Count].Clone();
                            }

                            // The arrays are written back to the setting after each row, keeping
                            // the model pointed at the edited arrays.
                            mgr.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = IDeviceDataIndexArray;
                            mgr.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = DeviceDataArray;
                        }
                    }
                }

                LoggingSettingData setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
                // Only occupied slots count as devices.
                int deviceCount = setting.DeviceDataArray.Where(x => x != null).Count();
                LoggingLineData lineData = setting.LoggingLineData;

                // The before-trigger and after-trigger line counts are checked together with the
                // new device count against the file-transfer limit. If the limit is affected, the
                // whole paste is undone, the message is shown from finally, and the grid is not
                // redrawn because the model is back in its earlier state.
                if (DataManager.isTotalRecordOverAffectFileTransfertRecordCount(
                    lineData.IBeforeTriggerRecordLineValue + lineData.IAfterTriggerRecordLineValue, deviceCount))
                {
                    message = Properties.Resources.LoggingLineAffectTransferMsg;
                    setting.IDeviceDataIndexArray = IDeviceDataIndexArray_backup;
                    setting.DeviceDataArray = DeviceDataArray_backup;
                    return;
                }

                // The selection moves to the rows actually pasted, without a row that failed on
                // error data.
                grdLoggingData.SelectedRows = lNewTargetRows;

                // If any of the copyData.Count rows starting at the new top row is a source row,
                // the copy data is discarded.
                for (int i = 0; i < copyData.Count; i++)
                {
                    int tmp_tmp_target_Row = i + grdLoggingData.SelectedTopRow;

                    if (info.RowList.Contains(tmp_tmp_target_Row))
                    {
                        info.CopyData = null;
                        break;
                    }
                }

                // if it is Cut, the Copy data is Clear.
                if (isCutSetting)
                {
                    // A cut can be pasted only once.
                    info.CopyData = null;
                }
                // The next paste is treated as a copy unless another cut sets the flag again.
                isCutSetting = false;

                // The full grid is redrawn, and the page is then marked changed and its buttons
                // and toolbar refreshed.
                RedrawGrid();

                _isChanged = true;
                RedrawButtons();

                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                BackCursolDefault();

                // Defect No. 850
                if (!string.IsNullOrEmpty(message))
                {
                    // A queued message is shown only after the cursor is back to normal, for both
                    // the error-data break and the transfer-limit rollback.
                    new CtrlError(GuiIconIdType.Caution, (ushort)ErrorCode.ERR_CTRL_LABEL_DEVICEERROR, 0, message).ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// Defect No. 758
        /// </summary>
        public override void MenuCutSetting()
        {
            // Cut copies the selection, then removes it through DeleteSetting.
            if (!IsMenuCutSettingEnabled())
            {
                return;
            }

            // Copy
            CopySetting();
            // Delete
            DeleteSetting(false);
        }

        #endregion
    }
    #endregion
}
