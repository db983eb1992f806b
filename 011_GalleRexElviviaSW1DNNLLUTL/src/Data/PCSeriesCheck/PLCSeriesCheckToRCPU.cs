using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck
{
    /// <summary>
    /// PLCのシリーズの相違点での設定内容をチェックする
    /// （RCPUのシリーズに特化した処理）
    /// </summary>
    public class PLCSeriesCheckToRCPU : PLCSeriesCheckBase
    {
        /// <summary>
        /// PLCシリーズ変更時のデータをデフォルトに戻す(全体)
        /// </summary>
        public override void SetAllSettingDataDefault(SettingData settingData, ProjectPLCSeriesNo beforePLCSeriesNo)
        {
            foreach (LoggingSettingData loggingSettingData in settingData.LoggingSettingDataArray)
            {
                if (loggingSettingData == null)
                {
                    continue;
                }
                // The R type page offers binary and Unicode files on the SD card or the function
                // memory; a value outside those takes the page's default (binary, SD card).
                LoggingTypeData typeData = loggingSettingData.LoggingTypeData;
                if (typeData.FileType != FileType.Binary && typeData.FileType != FileType.Unicode)
                {
                    typeData.FileType = FileType.Binary;
                }
                if (typeData.MemoryType != MemoryType.SDCard && typeData.MemoryType != MemoryType.FunctionMemory)
                {
                    typeData.MemoryType = MemoryType.SDCard;
                }
            }
        }

        /// <summary>
        /// ロギング設定のインターバル設定情報の整合性チェック
        /// </summary>
        public override DataManagerCheckResult CheckLoggingIntervalData(LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckIntervalSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ロギング設定のトリガ設定情報の整合性チェック
        /// </summary>
        public override DataManagerCheckResult CheckLoggingTriggerData(LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckTriggerDeviceSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ロギング設定全体部の整合性チェック
        /// </summary>
        public override DataManagerCheckResult CheckLogginSettingDataArray(LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckDeviceSettingInfo(loggingSettingData);
        }
    }
}
