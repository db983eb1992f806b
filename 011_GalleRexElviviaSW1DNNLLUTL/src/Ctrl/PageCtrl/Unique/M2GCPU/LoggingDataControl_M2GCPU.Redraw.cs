using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

using C1.Win.C1FlexGrid;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;
using GalleRex.Elvivia.LoggingToolAutoComplete.Data;
using System.Text.RegularExpressions;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// データ一覧ページコントロール
    /// </summary>
    public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
    {
        /// <summary>
        /// データ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            CustomFlexGrid sndFlexGrid = (CustomFlexGrid)sender;
            //ラベル列の時のみ表示 // if label column only show
            if (sndFlexGrid.Col == 1)
            {
                int x = sndFlexGrid.Editor.Location.X;
                int y = sndFlexGrid.Editor.Location.Y + sndFlexGrid.Editor.Height;
                System.Drawing.Point pp = sndFlexGrid.PointToScreen(new System.Drawing.Point(x, y));

                #region AutoComplate

                DataManager dm = DataManager.GetInstance();

                if (m_autoCompleteIF != null && 
                    dm.GXW3ProjectID != null && 
                    dm.GXW3ProjectConnected &&
                    textEditCtrl.Focused && 
                    flg_AutoComplete == false)
                {
                    m_autoCompleteIF.ShowAutoComplete(dm.GXW3ProjectID, textEditCtrl.Text, pp, 100, this.ParentForm);
                }
                #endregion //AutoComplate
            }
            RedrawControls(sender);
            this._isChanged = true;
        }
        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            RedrawButtons();
        }
        /// <summary>
        /// ボタンの再描画
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dm = DataManager.GetInstance();
            if (dm == null || dm.SettingData == null || dm.SettingData.LoggingSettingDataArray == null ||
                dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
            {
                return;
            }
            int[] DeviceDataIndexArray = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            int indx = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
            List<int> lstRows = this.grdLoggingData.SelectedRows;
            
            isDelete = lstRows.Count > 0;
            for (int i = 0; i < lstRows.Count; i++)
            {
                indx = lstRows[i] - this.grdLoggingData.Rows.Fixed;
                if (indx < 0 || indx >= DeviceDataIndexArray.Length)
                {
                    isDelete = false;
                    break;
                }
            }
        }
        /// <summary>
        /// 再描画
        /// </summary>
        private void RedrawGrid()
        {
            this.isGridLocked = true;
            DataManager dm = DataManager.GetInstance();
            
            LoggingSettingData SettingData = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (SettingData == null)
                return;
            int[] DeviceDataIndexArray = SettingData.IDeviceDataIndexArray;
            for (int i = 0; i < DeviceDataIndexArray.Length; i++)
            {
                int ind = i + grdLoggingData.Rows.Fixed;
                int deviceDataIndex = DeviceDataIndexArray[i];
                string strNo = string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceDataNoFormat, i + 1);
                grdLoggingData.SetValue(ind, (int)ColumnIndex.No, strNo);
                if (deviceDataIndex == -1)
                {
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.Label, string.Empty);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.DeviceStart, string.Empty);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.DeviceEnd, string.Empty);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.DataType, DataType._NONE);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.Size, null);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.DataPoint, null);
                    grdLoggingData.SetValue(ind, (int)ColumnIndex.OutputType, string.Empty);
                    RedrawDeviceRow(ind);
                    this.deviceTypeBkArray[i] = DeviceType._NONE;
                    this.wordDataTypeBkArray[i] = DataType._WORD;
                    this.dataTypeBkArray[i] = DataType._WORD;
                    this.deviceStartBkArray[i] = "";
                    motionUnitBkArray[i] = 0;
                }
                else
                {
                    RedrawDeviceRow(ind);
                    DeviceData deviceData = dm.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[deviceDataIndex];
                    DeviceType iDeviceType = DataManager.GetDeviceType(deviceData.StrDeviceStart);
                    deviceTypeBkArray[i] = iDeviceType;

                    if ((DataType)((C1FlexGridBase)grdLoggingData)[ind, (int)ColumnIndex.DataType] != DataType._NONE &&
                        (DataType)((C1FlexGridBase)grdLoggingData)[ind, (int)ColumnIndex.DataType] != DataType._BIT)
                    {
                        wordDataTypeBkArray[i] = (DataType)((C1FlexGridBase)grdLoggingData)[ind, (int)ColumnIndex.DataType];
                    }
                    dataTypeBkArray[i] = (DataType)((C1FlexGridBase)grdLoggingData)[ind, (int)ColumnIndex.DataType];

                    deviceStartBkArray[i] = (string)((C1FlexGridBase)grdLoggingData)[ind, (int)ColumnIndex.DeviceStart];
                    motionUnitBkArray[i] = deviceData.IMotionUnit;
                    positionDisplayLabelBkArray[i] = deviceData.StrPositionDisplayLabel;
                    velocityDisplayLabelBkArray[i] = deviceData.StrVelocityDisplayLabel;
                    positionDisplayBkArray[i] = deviceData.StrPositionDisplay;
                    velocityDisplayBkArray[i] = deviceData.StrVelocityDisplay;
                }
            }
            this.isGridLocked = false;
            this.RedrawButtons();
        }

        #region Digit_Specification
        private bool IsDigitSpecification(string labelName)
        {
            return Regex.IsMatch(labelName, "^K[1-9]*", RegexOptions.IgnoreCase);
        }
        #endregion

        /// <summary>
        /// デバイスが持つデータ点数取得
        /// </summary>
        /// <param name="deviceData"></param>
        /// <returns>データ点数</returns>
        int GetDataPoint(DeviceData deviceData)
        {
            DeviceType devType = DataManager.GetDeviceTypeFromDataType(deviceData.DataType);
            return DataManager.ConvertDataTypeToPoints2(devType, deviceData.DataType, deviceData.ISize);
        }
        /// <summary>
        /// グリッドの選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_SelChange(object sender, EventArgs e)
        {
            if (this.grdLoggingData.Selection.LeftCol == 4 && iValidatingRow == this.grdLoggingData.Selection.BottomRow)
            {
              
                if (this.grdLoggingData[this.grdLoggingData.Selection.BottomRow, 5] != null)
                {
                    int ssize = (int)this.grdLoggingData[this.grdLoggingData.Selection.BottomRow, 5];
                    if (ssize < 1 || ssize > 256)
                    {
                        this.grdLoggingData[this.grdLoggingData.Selection.BottomRow, 5] = "1";
                        isettingSize = 1;
                    }
                }
                this.isSizeEmptyFlg = false;
            }
            else if (this.grdLoggingData[iValidatingRow, 5] != null)
            {
                if (this.isSizeEmptyFlg == true)
                {
                    this.grdLoggingData[iValidatingRow, 5] = null;
                    this.isSizeEmptyFlg = false;
                    MessageBox.Show(this, String.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlErrMsgEmpty, grdLoggingData.ItemName), Elvivia.SW1DNN_LLUTL.Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bSizeErrFlg = true;
                    this.grdLoggingData[iValidatingRow, 5] = isettingSize;
                    this.grdLoggingData.Select(iValidatingRow, 5);
                }

                if (iValidatingRow > 0)
                {
                    int ssize = (int)this.grdLoggingData[iValidatingRow , 5];
                    if (ssize < 1 || ssize > 256)
                    {
                        CtrlError ctrlErr = new CtrlError(GuiIconIdType.GUI_ICON_ID_TYPE_ERROR,
                          CLASS_CODE, 0, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataDeviceSizeError);
                        ctrlErr.ShowMessageBox();
                        bSizeErrFlg = true;
                        this.grdLoggingData[iValidatingRow, 5] = isettingSize;
                        this.grdLoggingData.Select(iValidatingRow, 5);
                    }
                    
                }
            }
            this.RedrawButtons();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteSetting(true);
        }

        /// <summary>
        /// グリッドのセル変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         void grdLoggingData_CellChanged(object sender, RowColEventArgs e)
        {
            if(isSizeEmptyFlg)
            {
                return;
            }
            if (this.ParentForm is BaseForm && ((BaseForm)ParentForm).IsChangeForm())
            {
                return;
            }

            if (this._settingControl == null)
            {
                return;
            }

            if (isGridLocked) 
            {
                return; 
            }


            int row = e.Row;
            int col = e.Col;
            DataManager dm = DataManager.GetInstance();
            SettingType iSettingType = this._settingControl.SettingType;
            int iSettingIndex = this._settingControl.SettingIndex;
            if (dm.SettingData.LoggingSettingDataArray[iSettingIndex] == null)
                return;
            //インデックスを指定し、DeviceDataを取得 // Designation index and get device data
            int rowindex = row - this.grdLoggingData.Rows.Fixed;
            int[] DeviceDataIndexArray = dm.SettingData.LoggingSettingDataArray[iSettingIndex].IDeviceDataIndexArray;
            if (rowindex < 0 || rowindex >= DeviceDataIndexArray.Length)
                return;
            int deviceDataIndex = DeviceDataIndexArray[rowindex];

            //ラベル名も、デバイス名も空なら、対応するDeviceDataを削除 // if both label name and device name are empty, delete corresponding DeviceData
            if (string.IsNullOrEmpty((string)grdLoggingData[row, (int)ColumnIndex.Label])
                && string.IsNullOrEmpty((string)grdLoggingData[row, (int)ColumnIndex.DeviceStart])) 
            {
                if (grdLoggingData[row, (int)ColumnIndex.DataType] == null ||
                    (DataType)grdLoggingData[row, (int)ColumnIndex.DataType] == DataType._NONE)
                {
                    if (deviceDataIndex != -1)
                    {
                        dm.SettingData.LoggingSettingDataArray[iSettingIndex].DeviceDataArray[deviceDataIndex] = null;
                        dm.SettingData.LoggingSettingDataArray[iSettingIndex].IDeviceDataIndexArray[rowindex] = -1;
                        this.isGridLocked = true;
                        RedrawDeviceRow(row);
                        this.isGridLocked = false;
                        this.deviceStartBkArray[rowindex] = "";
                        this.deviceTypeBkArray[rowindex] = DeviceType._NONE;
                        this.motionUnitBkArray[rowindex] = 0;
                        this.positionDisplayBkArray[rowindex] = "";
                        this.velocityDisplayBkArray[rowindex] = "";
                    }
                    return;
                }

            }
            DeviceData deviceData;
            //インデックスが-1、つまり設定がなければ 
            if (deviceDataIndex == -1)
            {
                //DeviceDataの数をチェックし、追加するインデックスを返す
                AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.SETTING_TYPE_READDATA, iSettingIndex, ref deviceDataIndex);
                if (result.IsError)
                {
                    result.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
                //インデックスを受け取り、新設する
                dm.SettingData.LoggingSettingDataArray[iSettingIndex].DeviceDataArray[deviceDataIndex] = new DeviceData();
                DeviceDataIndexArray[rowindex] = deviceDataIndex;
            }

            deviceData = dm.SettingData.LoggingSettingDataArray[iSettingIndex].DeviceDataArray[deviceDataIndex];

            if (deviceData == null)
                return;

            switch (col)
            {
                //ラベル名 // label name
                case (int)ColumnIndex.Label:
                    grdLoggingData[row, (int)ColumnIndex.Label] = (string)grdLoggingData[row, (int)ColumnIndex.Label] ?? string.Empty;
                    deviceData.StrLabelName = (string)grdLoggingData[row, (int)ColumnIndex.Label];

                    //ラベルからの設定の場合は、ラベル定義域から割り出した後、文字列と型を設定する // After getting setting from label, convert it to specified character string and type
                    string strDeviceStart = string.Empty;
                    DataType iDataType = DataType._NONE;
                    int iSize = 0;
                    AppCheckResult ckres = (AppCheckResult)DataManager.GetInstance().
                        GetLabelInfo((string)grdLoggingData[row, (int)ColumnIndex.Label], ref strDeviceStart, ref iDataType, ref iSize);
                    if (ckres.IsError == false)
                    {
                        if (deviceData.DataType == DataType._BIT || deviceData.DataType != DataType._NONE)
                        {
                            deviceData.OutputTypeData = new OutputTypeData();
                        }
                        deviceData.StrDeviceStart = strDeviceStart;
                        deviceData.DataType = iDataType;
                        DataManager.SetNumberOutputTypeInit2(deviceData.OutputTypeData, deviceData.DataType);
                        if (iDataType == DataType._STRING)
                        {
                            deviceData.ISize = iSize;
                        }

                        deviceData.IMotionUnit = this.motionUnitBkArray[rowindex];
                        deviceData.StrPositionDisplayLabel = this.positionDisplayLabelBkArray[rowindex];
                        deviceData.StrVelocityDisplayLabel = this.velocityDisplayLabelBkArray[rowindex];
                        deviceData.StrPositionDisplay = this.positionDisplayBkArray[rowindex];
                        deviceData.StrVelocityDisplay = this.velocityDisplayBkArray[rowindex];

                    }
                    if (string.IsNullOrEmpty(deviceData.StrLabelName))
                    {
                        deviceData = null;
                        dm.SettingData.LoggingSettingDataArray[iSettingIndex].IDeviceDataIndexArray[rowindex] = -1;
                        this.deviceStartBkArray[rowindex] = "";
                        this.deviceTypeBkArray[rowindex] = DeviceType._NONE;
                    }
                    break;
                //BIT,WORD指定時 - while specifiying BIT or WORD
                case (int)ColumnIndex.DeviceStart:
                    grdLoggingData[row, (int)ColumnIndex.DeviceStart] = (string)grdLoggingData[row, (int)ColumnIndex.DeviceStart] ?? string.Empty;
                    deviceData.StrDeviceStart = (string)grdLoggingData[row, (int)ColumnIndex.DeviceStart];

                    deviceData.StrDeviceStart = DataManager.ToUpperDevice(deviceData.StrDeviceStart);
                    DeviceType iNewDeviceType = DataManager.GetDeviceType(deviceData.StrDeviceStart);
                    DataType newDataType = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                    if (iNewDeviceType == DeviceType._BIT)
                    {
                        if (deviceTypeBkArray[rowindex] != DeviceType._BIT)
                        {
                            newDataType = DataType._BIT;
                        }
                    }
                    if (iNewDeviceType == DeviceType._WORD)
                    {
                        if (deviceTypeBkArray[rowindex] != DeviceType._WORD)
                        {
                            newDataType = this.wordDataTypeBkArray[rowindex];
                        }
                    }
                    if (iNewDeviceType == DeviceType._DOUBLE_WORD)
                    {
                        if (deviceTypeBkArray[rowindex] != DeviceType._DOUBLE_WORD)
                        {
                            newDataType = this.wordDataTypeBkArray[rowindex];
                        }
                    }

                    //デバイスが扱えない型なら、扱える型に置き換える
                    SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(deviceData.StrDeviceStart);
                    if (!dataTypeMap.ContainsKey((int)newDataType) && dataTypeMap.Keys.Count > 1)
                    {
                        newDataType = (DataType)dataTypeMap.Keys[1];
                    }
                    this.deviceStartBkArray[rowindex] = deviceData.StrDeviceStart;

                    //選ばれた文字列の種類で、Deviceの持つ種類が上書きされたら、Type引きなおし/詰め直し // if it is overwritten by selected character string type, fetch Type again / refill1
#if !USE_CHANGEDEVICE
                    if (iNewDeviceType != DeviceType._NONE)
                    {
                        DataType currentType = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                        //ビットデバイス - bit device
                        if (iNewDeviceType == DeviceType._BIT)
                        {
                            if (this.deviceTypeBkArray[rowindex] != DeviceType._BIT)
                            {
                                if ((DataType)grdLoggingData[row, (int)ColumnIndex.DataType] != DataType._NONE
                                && (DataType)grdLoggingData[row, (int)ColumnIndex.DataType] != DataType._BIT)
                                {
                                    this.wordDataTypeBkArray[rowindex] = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                                }

                                this.deviceTypeBkArray[rowindex] = iNewDeviceType;
                                currentType = DataType._BIT;
                                deviceData.DataType = DataType._BIT;
                            }
                        }
                        //ワードデバイス時 - word device
                        if (iNewDeviceType == DeviceType._WORD)
                        {
                            if (this.deviceTypeBkArray[rowindex] != DeviceType._WORD)
                            {
                                this.deviceTypeBkArray[rowindex] = iNewDeviceType;
                                if (DataManager.GetTimeCounterType(deviceData.StrDeviceStart))
                                {
                                    currentType = DataType._TIME_COUNTER_WORD;
                                    deviceData.DataType = DataType._TIME_COUNTER_WORD;
                                }
                                else
                                {
                                    currentType = wordDataTypeBkArray[rowindex];
                                    deviceData.DataType = wordDataTypeBkArray[rowindex];
                                }
                            }
                        }

                        //ダブルワードデバイス時 - double word device
                        if (iNewDeviceType == DeviceType._DOUBLE_WORD)
                        {
                            if (this.deviceTypeBkArray[rowindex] != DeviceType._DOUBLE_WORD)
                            {
                                this.deviceTypeBkArray[rowindex] = iNewDeviceType;
                                if (DataManager.GetTimeCounterType(deviceData.StrDeviceStart))
                                {
                                    currentType = DataType._TIME_COUNTER_DOUBLE_WORD;
                                    deviceData.DataType = DataType._TIME_COUNTER_DOUBLE_WORD;
                                }
                                else
                                {
                                    currentType = wordDataTypeBkArray[rowindex];
                                    deviceData.DataType = wordDataTypeBkArray[rowindex];
                                }
                            }
                        }
                        SetCellStyleDataType(row, deviceData.StrDeviceStart, currentType);
                        
                    }
#endif //USE_CHANGEDEVICE

                    break;
                //データ型指定時 - while specifiying data type
                case (int)ColumnIndex.DataType:
                    dataTypeBkArray[rowindex] = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                    deviceData.DataType = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                    if (DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize) == null && !string.IsNullOrEmpty(deviceData.StrDeviceStart) && (sbyte)deviceData.DataType != (int)DataType._NONE)
                    {
                        CtrlError ctrlErr = new CtrlError(GuiIconIdType.GUI_ICON_ID_TYPE_ERROR,
                         CLASS_CODE, 0, Elvivia.SW1DNN_LLUTL.Properties.Resources.DataDeviceTypeError);
                        ctrlErr.ShowMessageBox();
                    }
                    if (deviceData.DataType != wordDataTypeBkArray[rowindex])
                    {
                        DataManager.SetNumberOutputTypeInit2(deviceData.OutputTypeData, deviceData.DataType);
                    }
                    if ((int)deviceData.DataType != (int)DataType._NONE && (int)deviceData.DataType != (int)DataType._BIT)
                    {
                        wordDataTypeBkArray[rowindex] = (DataType)deviceData.DataType;
                    }
                    deviceData.ISize = 1;
                    isettingSize = 1;
                    break;
                case (int)ColumnIndex.Size:
                    if (grdLoggingData[row, (int)ColumnIndex.Size] != null)
                    {
                        int ssize = (int)grdLoggingData[row, (int)ColumnIndex.Size];
                        deviceData.ISize = ssize;
                    }
                    break;
                default:
                    return;
            }
            if((string)grdLoggingData[row, (int)ColumnIndex.Label] == "" && (string)grdLoggingData[row, (int)ColumnIndex.DeviceStart] == "")
            {
                this.grdLoggingData.SetCellStyle(row, (int)ColumnIndex.DataType, this.cellStyleDataType);
            }
            dm.SettingData.LoggingSettingDataArray[iSettingIndex].DeviceDataArray[deviceDataIndex] = deviceData;
            this.isGridLocked = true;
            RedrawDeviceRow(row);
            this.isGridLocked = false;
        }
    }
}
