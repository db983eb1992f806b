using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ロギング種別の設定データ
    /// </summary>
    [Serializable]
    public class LoggingTypeData : ICloneable
    {
        /// <summary>ロギング種別(連続/トリガ)</summary>
        public LoggingType LoggingType { get; set; } = LoggingType.Always;

        /// <summary>保存ファイル形式</summary>
        public FileType FileType { get; set; }

        /// <summary>保存先メモリ</summary>
        public MemoryType MemoryType { get; set; }

        /// <summary>ロギング対象の指定方法</summary>
        public LoggingTargetType LoggingTargetType { get; set; }

        /// <summary>対象プログラム名</summary>
        public string TargetProgramName { get; set; } = "";

        /// <summary>ラベルで指定するか</summary>
        public bool BSpecifyLabel { get; set; }

        /// <summary>
        /// ロギング種別の表示名
        /// </summary>
        /// <param name="loggingType">ロギング種別</param>
        /// <returns>表示名</returns>
        public static string GetLoggingTypeName(LoggingType loggingType)
        {
            // Any value other than Trigger, including the default Always, gets the continuous
            // name.
            return loggingType == LoggingType.Trigger ? "Trigger logging" : "Continuous logging";
        }

        /// <summary>
        /// 指定のプログラムファイルが対象プログラムか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：対象プログラム</returns>
        public bool IsUsedProgramFileName(string programFileName)
        {
            // A null or empty name never matches, and case is ignored. Unlike the trigger data,
            // only TargetProgramName is compared; no name is derived from a device.
            return !string.IsNullOrEmpty(programFileName) && string.Equals(this.TargetProgramName, programFileName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Shallow copy: every property is copied as is, including the TargetProgramName
            // string, which is immutable.
            return this.MemberwiseClone();
        }
    }
}
