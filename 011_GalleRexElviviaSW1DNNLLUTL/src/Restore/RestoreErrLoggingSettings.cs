/*
 * Adjusts a logging setting in place. RestoreDeviceData drops bit-type device records that have no
 * start device, for two PLC series. RestoreCSVData fills in a default file comment when comment
 * output is off. Both take the setting by ref, return early when the setting or the sub-object
 * they need is null, and modify the same object they were given.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Restore
{
    /// <summary>
    /// インプレス回収クラス　ロギング設定の回収作業処理を行います。
    /// </summary>
    class RestoreErrLoggingSettings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RestoreErrLoggingSettings()
        {
        }

        /// <summary>
        /// デバイスデータの入力された為に不要な領域を削除する。
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        internal void RestoreDeviceData(ref Data.Detail.LoggingSettingData loggingSettingData)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Records are removed only for the AnUCPUUSB and QCPUQ series; for every other series
            // the setting is left untouched.
            if ((dataManager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.AnUCPUUSB) ||
                (dataManager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.QCPUQ))
            {
                Data.Detail.LoggingSettingData loggingSettingDataTemp = loggingSettingData;
                if (loggingSettingDataTemp == null || loggingSettingDataTemp.DeviceDataArray == null)
                {
                    return;
                }

                Data.Detail.DeviceData[] deviceDataArrayTemp = loggingSettingDataTemp.DeviceDataArray;
                int[] iDeviceDataIndexArrayTemp = loggingSettingDataTemp.IDeviceDataIndexArray;

                // Both arrays are indexed up to 127, so each must hold at least 128 entries or the
                // loop throws IndexOutOfRangeException.
                for (int intRcdIndex = 0; intRcdIndex < 128; intRcdIndex++)
                {
                    if (deviceDataArrayTemp[intRcdIndex] != null)
                    {
                        if ((deviceDataArrayTemp[intRcdIndex].StrDeviceStart.ToString() == string.Empty) &&
                            (deviceDataArrayTemp[intRcdIndex].DataType == Data.Common.DataType.Bit))
                        {
                            // Finds the slot in the index array that points at this record, clears
                            // both the record and that slot (set to -1), and stops at the first
                            // match. Example: record 5 is a bit with no start device and slot 2
                            // holds 5, so record 5 becomes null and slot 2 becomes -1. A record
                            // that no slot points to is kept.
                            for (int intIndexAdder = 0; intIndexAdder < 128; intIndexAdder++)
                            {
                                if (iDeviceDataIndexArrayTemp[intIndexAdder] == intRcdIndex)
                                {
                                    deviceDataArrayTemp[intRcdIndex] = null;
                                    iDeviceDataIndexArrayTemp[intIndexAdder] = -1;
                                    break;
                                }
                            }
                        }
                    }
                }
                loggingSettingData = loggingSettingDataTemp;
            }
        }

        /// <summary>
        /// CSV格納データの不要な領域を削除する。
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <param name="Index">ロギング設定データのインデックス</param>
        internal void RestoreCSVData(ref Data.Detail.LoggingSettingData loggingSettingData, int Index)
        {
            DataManager dataManager = DataManager.GetInstance();

            Data.Detail.LoggingSettingData loggingSettingDataTemp = loggingSettingData;
            if (loggingSettingDataTemp == null || loggingSettingDataTemp.LoggingCsvData == null)
            {
                return;
            }

            Data.Detail.LoggingCsvData loggingCsvDataTemp = loggingSettingDataTemp.LoggingCsvData;

            // ファイルコメント中身設定
            if (!loggingCsvDataTemp.BFileCommentOutput)
            {
                // Index is zero-based, so the first setting (Index 0) is formatted with 1.
                loggingSettingDataTemp.LoggingCsvData.StrFileComment =
                    string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat, Index + 1);
            }

            loggingSettingData = loggingSettingDataTemp;
        }
    }
}
