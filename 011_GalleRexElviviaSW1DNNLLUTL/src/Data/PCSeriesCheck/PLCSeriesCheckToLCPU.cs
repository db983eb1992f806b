/*
 * Checks logging setting data for the LCPU series. Each of the three overrides passes the logging
 * setting data unchanged to a static DataManager check and returns that result as is, adding no
 * LCPU-specific rules. The interval check goes to CheckIntervalSettingInfo, the trigger check to
 * CheckTriggerDeviceSettingInfo, and CheckLogginSettingDataArray to CheckDeviceSettingInfo.
 */
using System.Windows.Forms;


using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck
{
    /// <summary>
    /// LCPU用データチェッククラス
    /// </summary>
    public class PLCSeriesCheckToLCPU : PLCSeriesCheckBase
    {
		/// <summary>
		/// PLCSeriesCheckToLCPUｸﾗｽｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public PLCSeriesCheckToLCPU()
		{
		}

		/// <summary>
		/// ｲﾝﾀｰﾊﾞﾙ設定ﾃﾞｰﾀのﾁｪｯｸを行う
		/// </summary>
		/// <param name="loggingSettingData">ﾁｪｯｸを行うﾛｷﾞﾝｸﾞ設定ﾃﾞｰﾀ</param>
		/// <returns>チェック結果</returns> 
        public override DataManagerCheckResult CheckLoggingIntervalData(Detail.LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckIntervalSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ﾄﾘｶﾞｰ設定・ﾄﾘｶﾞｰ条件ﾃﾞｰﾀのﾁｪｯｸを行う
        /// </summary>
        /// <param name="loggingSettingData">ﾁｪｯｸを行うﾛｷﾞﾝｸﾞ設定ﾃﾞｰﾀ</param>
        /// <returns>チェック結果</returns> 
        public override DataManagerCheckResult CheckLoggingTriggerData(Detail.LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckTriggerDeviceSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ﾛｷﾞﾝｸﾞ設定ﾃﾞｰﾀのﾁｪｯｸを行う
        /// </summary>
        /// <param name="loggingSettingData">ﾁｪｯｸを行うﾛｷﾞﾝｸﾞ設定ﾃﾞｰﾀ</param>
        /// <returns>チェック結果</returns> 
        public override DataManagerCheckResult CheckLogginSettingDataArray(Detail.LoggingSettingData loggingSettingData)
        {
            return DataManager.CheckDeviceSettingInfo(loggingSettingData);
        }
    }
}
