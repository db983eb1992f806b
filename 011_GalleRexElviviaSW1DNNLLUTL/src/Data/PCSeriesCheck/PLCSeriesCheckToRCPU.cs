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
