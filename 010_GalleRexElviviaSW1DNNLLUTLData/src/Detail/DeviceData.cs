/*
 * Serializable settings for one row of logged devices: label, start device, data type, point
 * count, output format and motion display fields. The predicates classify the row by which of
 * label and device are filled in. GetStringFromDeviceData writes six tab-separated fields, and
 * SetDeviceDataFromString reads the same field order back. The comma-separated variant feeds that
 * same reader. Clone copies the output format separately, so edits to a copy do not reach the
 * original.
 */
using System;
using System.Collections.Generic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ロギング対象デバイス(1行分)の設定データ
    /// </summary>
    [Serializable]
    public class DeviceData : ICloneable
    {
        /// <summary>ラベル名</summary>
        public string StrLabelName { get; set; } = "";

        /// <summary>先頭デバイス</summary>
        public string StrDeviceStart { get; set; } = "";

        /// <summary>データ型</summary>
        public DataType DataType { get; set; } = DataType.None;

        /// <summary>サイズ(点数)</summary>
        public int ISize { get; set; } = 1;

        /// <summary>出力形式</summary>
        public OutputTypeData OutputTypeData { get; set; } = new OutputTypeData();

        /// <summary>読込み時にエラーとなったデータか</summary>
        public bool ErrorDataFlg { get; set; }

        /// <summary>モーションユニット番号</summary>
        public int IMotionUnit { get; set; }

        /// <summary>位置表示デバイス</summary>
        public string StrPositionDisplay { get; set; } = "";

        /// <summary>位置表示ラベル</summary>
        public string StrPositionDisplayLabel { get; set; } = "";

        /// <summary>速度表示デバイス</summary>
        public string StrVelocityDisplay { get; set; } = "";

        /// <summary>速度表示ラベル</summary>
        public string StrVelocityDisplayLabel { get; set; } = "";

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            DeviceData clone = (DeviceData)this.MemberwiseClone();
            // MemberwiseClone shares the OutputTypeData reference, so it is replaced by its own
            // clone; a null one stays null.
            clone.OutputTypeData = this.OutputTypeData == null ? null : (OutputTypeData)this.OutputTypeData.Clone();
            return clone;
        }

        /// <summary>
        /// ラベルで指定した行か
        /// </summary>
        /// <returns>true：ラベル指定</returns>
        public bool IsLabel()
        {
            return !string.IsNullOrEmpty(this.StrLabelName);
        }

        /// <summary>
        /// デバイスを自動割付け(ラベルのみ指定)した行か
        /// </summary>
        /// <returns>true：自動割付け</returns>
        public bool IsAutoAssignmentDevice()
        {
            // True only for a row with a label and no start device; a row with neither is not
            // counted as automatic.
            return this.IsLabel() && string.IsNullOrEmpty(this.StrDeviceStart);
        }

        /// <summary>
        /// ローカルデバイスか
        /// </summary>
        /// <returns>true：ローカルデバイス</returns>
        public bool IsLocalDevice()
        {
            return DataManager.IsLocalDevice(this.StrDeviceStart);
        }

        /// <summary>
        /// 指定のプログラムファイル名のローカルデバイス・ラベルを使っているか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：使用している</returns>
        public bool IsUsedProgramFileName(string programFileName)
        {
            // The program file name is taken from the device and, only when that yields null, from
            // the label; the match ignores case. A null or empty argument always returns false.
            return !string.IsNullOrEmpty(programFileName) && string.Equals(LoggingSettingData.GetProgramFileNameOf(this.StrDeviceStart) ?? LoggingSettingData.GetProgramFileNameOf(this.StrLabelName), programFileName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 1行分の文字列(タブ区切り：ラベル、デバイス、データ型、サイズ、出力形式、小数部桁数)にする
        /// </summary>
        /// <param name="fileType">保存ファイル形式</param>
        /// <returns>タブ区切り文字列</returns>
        public string GetStringFromDeviceData(FileType fileType)
        {
            // A null output format is written using the values of a fresh OutputTypeData.
            OutputTypeData output = this.OutputTypeData ?? new OutputTypeData();
            // The fifth field holds the binary output type when fileType is Binary and the CSV
            // output type otherwise, written as its integer value. For example, an empty label
            // gives a row that starts with a tab.
            return string.Join("\t", new string[] { this.StrLabelName, this.StrDeviceStart, ((int)this.DataType).ToString(), this.ISize.ToString(),
                ((int)(fileType == FileType.Binary ? (sbyte)output.NumberBinOutputType : (sbyte)output.NumberCsvOutputType)).ToString(), output.IDigit.ToString() });
        }

        /// <summary>
        /// GetStringFromDeviceDataの形式の各欄から値を設定する(数値にならない欄は初期値のまま)
        /// </summary>
        /// <param name="fields">各欄の文字列</param>
        /// <param name="csvOutput">出力形式をCSVの数値出力形式として読むか</param>
        public void SetDeviceDataFromString(IList<string> fields, bool csvOutput)
        {
            int value;
            // Missing label or device fields become empty strings rather than keeping their old
            // values, unlike the numeric fields.
            this.StrLabelName = fields.Count > 0 ? fields[0] : "";
            this.StrDeviceStart = fields.Count > 1 ? fields[1] : "";
            // Fields are read by position. A missing or non-integer field keeps its current value,
            // and an integer outside the enum's named values is still cast without a check.
            if (fields.Count > 2 && int.TryParse(fields[2], out value)) { this.DataType = (DataType)value; }
            if (fields.Count > 3 && int.TryParse(fields[3], out value)) { this.ISize = value; }
            if (fields.Count > 4 && int.TryParse(fields[4], out value))
            {
                // csvOutput must match the fileType used when writing, or the fifth field is
                // stored in the other output type.
                if (csvOutput) { this.OutputTypeData.NumberCsvOutputType = (NumberCsvOutputType)value; }
                else { this.OutputTypeData.NumberBinOutputType = (DataType)value; }
            }
            if (fields.Count > 5 && int.TryParse(fields[5], out value)) { this.OutputTypeData.IDigit = value; }
        }

        /// <summary>
        /// GetStringFromDeviceDataの形式のCSV1行分から値を設定する
        /// </summary>
        /// <param name="line">CSV1行分(カンマ区切り)</param>
        public void SetDeviceDataFromString_M2GCPU(string line)
        {
            // Splits on every comma, so a comma inside a label also splits it. A null line gives a
            // single empty field, which clears label and device and leaves the rest unchanged.
            this.SetDeviceDataFromString((line ?? "").Split(','), true);
        }
    }
}
