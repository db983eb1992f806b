/*
 * Serializable bundle of a project comment, the system settings and a fixed-size array of logging
 * settings in which null slots are unused. Clone copies both nested parts deeply, and
 * StrSettingCount compares how many slots are in use with the limit for the project's series.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトの全設定データ(確定データ・作業データ)
    /// </summary>
    [Serializable]
    public class SettingData : ICloneable
    {
        /// <summary>プロジェクトコメント</summary>
        public string StrComment { get; set; } = "";

        /// <summary>システム設定</summary>
        public SystemSettingData SystemSettingData { get; set; } = new SystemSettingData();

        /// <summary>ロギング設定(未使用はnull)</summary>
        public LoggingSettingData[] LoggingSettingDataArray { get; set; } = new LoggingSettingData[LoggingSettingData.SETTING_MAX];

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            SettingData clone = (SettingData)this.MemberwiseClone();
            clone.SystemSettingData = (SystemSettingData)this.SystemSettingData?.Clone();
            // Each non-null slot is cloned and null slots stay null, so the copy keeps the same
            // length and slot positions.
            clone.LoggingSettingDataArray = this.LoggingSettingDataArray == null ? null : Array.ConvertAll(this.LoggingSettingDataArray, d => d == null ? null : (LoggingSettingData)d.Clone());
            return clone;
        }

        /// <summary>
        /// 設定数表示(使用中のロギング設定数/最大数)
        /// </summary>
        public string StrSettingCount
        {
            get
            {
                // A null array counts as empty. For example, three non-null slots in an FX5CPU
                // project give "3/4": the denominator comes from the current DataManager project,
                // not from this array's length.
                LoggingSettingData[] array = this.LoggingSettingDataArray ?? new LoggingSettingData[0];
                // The count of settings the project's series holds (four for FX5CPU).
                return string.Format("{0}/{1}", Array.FindAll(array, d => d != null).Length, DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount());
            }
        }
    }
}
