/*
 * QCPU version of the series checks: five of the base checks are overridden, and each passes the
 * logging setting data to a static DataManager check and returns that result as is. The logging
 * type and output checks, and SetAllSettingDataDefault, keep the base behavior.
 * GetPLCSeriesCheckObj returns this class for any project that is neither LCPU nor RCPU.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck
{
    /// <summary>
    /// PLCのシリーズの相違点での設定内容をチェックする
    /// （QCPUのシリーズに特化した処理）
    /// </summary>
    public  class PLCSeriesCheckToQCPU : PLCSeriesCheckBase
    {
        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定のインターバル設定情報の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public override DataManagerCheckResult CheckLoggingIntervalData(LoggingSettingData loggingSettingData)
        {
            // Interval settings are checked by DataManager.CheckIntervalSettingInfo.
            return DataManager.CheckIntervalSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定のトリガ設定情報の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public override DataManagerCheckResult CheckLoggingTriggerData(LoggingSettingData loggingSettingData)
        {
            // Trigger settings are checked through DataManager's trigger device check.
            return DataManager.CheckTriggerDeviceSettingInfo(loggingSettingData);
        }

		/// <summary>
		/// PLCのシリーズの相違点に基づくロギング設定全体部の整合性チェック
		/// </summary>
		/// <param name="loggingSettingData">ロギング設定データ</param>
		/// <returns>整合性チェック結果</returns>
		public override DataManagerCheckResult CheckLogginSettingDataArray(LoggingSettingData loggingSettingData)
        {
			// For QCPU, the whole-setting check is DataManager's device setting check.
			return DataManager.CheckDeviceSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定情報の一時データ保存の設定のチェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public override DataManagerCheckResult CheckLoggingSaveData(LoggingSettingData loggingSettingData)
        {  
			// The temporary save check maps to DataManager.CheckUserSettingInfo.
			return DataManager.CheckUserSettingInfo(loggingSettingData);
		}

		/// <summary>
		/// PLCのシリーズの相違点に基づく拡張ファイルレジスタのロギング設定の整合性チェック
		/// </summary>
		/// <param name="loggingSettingData">ロギング設定データ</param>
		/// <returns>整合性チェック結果</returns>
		public override DataManagerCheckResult CheckLoggingExtendLoggingForwardSettingData(LoggingSettingData loggingSettingData)
		{
			// The extended file register logging check maps to
			// DataManager.CheckExtendFileForwardSettingInfo.
			return DataManager.CheckExtendFileForwardSettingInfo(loggingSettingData);
		}
    }
}
