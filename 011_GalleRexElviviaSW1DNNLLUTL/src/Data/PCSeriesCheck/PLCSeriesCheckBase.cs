/*
 * Base for logging-setting checks that differ between CPU series. A static factory picks the
 * subclass for the current project's series, and callers then use the virtual checks through this
 * type. Every base check returns a new DataManagerCheckResult in its default state and
 * SetAllSettingDataDefault does nothing, so a subclass overrides only the checks and defaults that
 * differ for its series.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck
{
    /// <summary>
    /// PLCのシリーズの相違点での設定内容をチェックするクラス基底
    /// （相違点ごとに実装するため、インスタンス化するにはこのクラスを継承すること）
    /// </summary>
    public class PLCSeriesCheckBase
    {
        /// <summary>
        /// PLCのシリーズの相違点での設定内容をチェックするクラスのインスタンスを返却
        /// </summary>
        /// <returns>このクラスを継承したインスタンス</returns>
        public static PLCSeriesCheckBase GetPLCSeriesCheckObj()
        {
            // The CPU series is read from the DataManager singleton at call time, so the object
            // returned matches the project loaded at that moment.
            DataManager dataManager = DataManager.GetInstance();

            // LCPU is tested before RCPU; a project that is neither gets the QCPU checks, so this
            // factory never returns the base type itself.
            if (dataManager.ProjectData.ProjectFileData.IsLCPU() == true)
            {
                return new PLCSeriesCheckToLCPU();
            }
            else if (dataManager.ProjectData.ProjectFileData.IsRCPU() == true)
            {
                return new PLCSeriesCheckToRCPU();
            }
            else
            {
                return new PLCSeriesCheckToQCPU();
            }

        }

        /// <summary>
        /// PCのシリーズに対する設定データを規定値で初期化する
        /// </summary>
        /// <param name="settingData">設定データ</param>
        /// <param name="beforePLCSeriesNo">変更前PCのシリーズ</param>
        public virtual void SetAllSettingDataDefault(SettingData settingData, ProjectPLCSeriesNo beforePLCSeriesNo)
        {
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定全体部の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLogginSettingDataArray(LoggingSettingData loggingSettingData)
        {
            // Default for the whole-setting check; a new result object is created on each call.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定のロギングタイプ設定情報の整合性チェック
        /// </summary>
        public virtual DataManagerCheckResult CheckLoggingTypeData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU keeps this default, so for QCPU projects the logging type data
            // gets no series-specific check.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定のインターバル設定情報の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLoggingIntervalData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU overrides this with DataManager's interval check.
            return new DataManagerCheckResult();
        }


        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定のトリガ設定情報の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLoggingTriggerData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU overrides this with DataManager's trigger device check.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定の個別に指定する出力ファイルに対する制約
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLoggingOutputData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU keeps this default, so for QCPU projects the output file
            // settings get no series-specific check.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づくロギング設定情報の一時データ保存の設定のチェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLoggingSaveData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU overrides this with DataManager's user setting check.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// PLCのシリーズの相違点に基づく拡張ファイルレジスタのロギング設定の整合性チェック
        /// </summary>
        /// <param name="loggingSettingData">ロギング設定データ</param>
        /// <returns>整合性チェック結果</returns>
        public virtual DataManagerCheckResult CheckLoggingExtendLoggingForwardSettingData(LoggingSettingData loggingSettingData)
        {
            // PLCSeriesCheckToQCPU overrides this with DataManager's extended file forward check.
            return new DataManagerCheckResult();
        }
    }
}
