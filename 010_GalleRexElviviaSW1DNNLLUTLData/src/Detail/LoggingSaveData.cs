/*
 * Holds how logging output files are named and rotated. It covers the file name and prefix, and
 * which parts (serial number, date, time, device value) are added to file and folder names. It
 * also covers when to switch files (by line count, size or a device condition) and how many files
 * to keep. LoggingSettingData clones it, formats its counts and switch size for display, and reads
 * its switch-condition device when collecting program files. A serial number is added to names by
 * default, and the added device value defaults to Word type.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 保存ファイルの設定データ
    /// </summary>
    [Serializable]
    public class LoggingSaveData : ICloneable
    {
        /// <summary>保存ファイル名</summary>
        public string StrFileName { get; set; } = "";

        /// <summary>保存ファイル名の接頭文字列</summary>
        public string StrSaveFilePrefix { get; set; } = "";

        /// <summary>ファイル名に連番を付加</summary>
        public bool BFileAddName { get; set; } = true;

        /// <summary>ファイル名に日付を付加</summary>
        public bool BFileAddDate { get; set; }

        /// <summary>ファイル名に時刻を付加</summary>
        public bool BFileAddTime { get; set; }

        /// <summary>フォルダ名に日付を付加</summary>
        public bool BFolderAddDate { get; set; }

        /// <summary>フォルダ名に時刻を付加</summary>
        public bool BFolderAddTime { get; set; }

        /// <summary>ファイル名にデバイス値を付加</summary>
        public bool BFileAddDeviceValue { get; set; }

        /// <summary>ファイル名に付加するデバイス</summary>
        public string StrFileAddDeviceValue { get; set; } = "";

        /// <summary>ファイル名に付加するデバイスのデータ型</summary>
        public DataType FileAddDeviceDataType { get; set; } = DataType.Word;

        /// <summary>ファイル名に付加するデバイス値の桁数</summary>
        public int IFileAddDigit { get; set; }

        /// <summary>ファイル名に付加する日時の種別</summary>
        public SaveFileNameDateType SaveFileNameDateType { get; set; }

        /// <summary>ファイル切替えの条件</summary>
        public FileChangeType FileChangeType { get; set; }

        /// <summary>切替え行数</summary>
        public int ILineSize { get; set; }

        /// <summary>切替えファイルサイズ</summary>
        public int IFileSize { get; set; }

        /// <summary>保存ファイル数</summary>
        public int IFileCount { get; set; }

        /// <summary>保存ファイル数超過時の動作</summary>
        public FileExcessType FileExcessType { get; set; }

        /// <summary>ファイル名の設定方法</summary>
        public SaveFileSettingType BFormatSettingEnable { get; set; }

        /// <summary>ユーザ設定のファイル名書式</summary>
        public string strSaveFileFormat { get; set; } = "";

        /// <summary>ファイル切替え条件のデバイス</summary>
        public string StrDeviceName { get; set; } = "";

        /// <summary>ファイル切替え条件の条件式</summary>
        public ConditionalExpression2 DeviceConditionalExpression2 { get; set; } = ConditionalExpression2.Equal;

        /// <summary>ファイル切替え条件値の基数</summary>
        public PointType CardinalNumber { get; set; }

        /// <summary>ファイル切替え条件デバイスのデータ型</summary>
        public DataType DataType { get; set; } = DataType.Bit;

        /// <summary>ファイル切替え条件値</summary>
        public string StrConditionValue { get; set; } = "";

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // This is a shallow copy; the string members can be shared because strings are
            // immutable.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// ファイル名の設定方法(BFormatSettingEnableと同じ値)
        /// </summary>
        public SaveFileSettingType SaveFileSettingType
        {
            // Alias for BFormatSettingEnable with no storage of its own, so reading or writing
            // either name affects the same value.
            get { return this.BFormatSettingEnable; }
            set { this.BFormatSettingEnable = value; }
        }

        /// <summary>
        /// 指定のプログラムファイル名をファイル切替え条件が使っているか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：使用している</returns>
        public bool IsUsedProgramFileName(string programFileName)
        {
            // Matches by text prefix rather than through a program-block lookup. With
            // programFileName "MAIN", "main/#D0" matches ignoring case, while "MAIN2/#D0" and a
            // bare "MAIN" do not, because the slash must follow the name. A null StrDeviceName is
            // read as empty, and a null or empty programFileName gives false.
            return !string.IsNullOrEmpty(programFileName) && (this.StrDeviceName ?? "").StartsWith(programFileName + "/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// ファイル切替え条件にローカルデバイスを使っているか
        /// </summary>
        /// <returns>true：ローカルデバイスあり</returns>
        public bool HasLocalDevice()
        {
            // Only the file-switch condition device is checked, not StrFileAddDeviceValue.
            return DataManager.IsLocalDevice(this.StrDeviceName);
        }
    }
}
