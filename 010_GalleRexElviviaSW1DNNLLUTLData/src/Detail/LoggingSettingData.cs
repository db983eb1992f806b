/*
 * Aggregates one complete logging configuration: up to 128 device rows and the type, interval,
 * trigger, line-count, CSV, save-file and forwarding pages. Read-only string properties turn these
 * pages into short display texts and return empty text when a page is null. UsedProgramFileNames
 * gathers the program file behind each local device or label, and StrTargetProgram and
 * IsUsableProgramBlock build on it to keep one configuration to a single program file. Clone
 * deep-copies the arrays and pages, and Compare tests equality by serialising both configurations
 * and comparing the bytes.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 1つのロギング設定の設定データ
    /// </summary>
    [Serializable]
    public class LoggingSettingData : ICloneable
    {
        /// <summary>ロギング設定名</summary>
        public string StrLoggingName { get; set; } = "";

        /// <summary>文字列のコードページ(0：未設定)</summary>
        public int ICodePage { get; set; }

        /// <summary>ロギング対象デバイス(null：空き)</summary>
        public DeviceData[] DeviceDataArray { get; set; } = new DeviceData[DEVICE_MAX];

        /// <summary>各行のデバイスデータ番号(-1：空行)</summary>
        public int[] IDeviceDataIndexArray { get; set; } = NewIndexArray();

        /// <summary>複数のトリガ条件</summary>
        public LoggingTriggerData[] LoggingTriggerDataArray { get; set; } = new LoggingTriggerData[0];

        /// <summary>各行のトリガ条件番号</summary>
        public int[] ITriggerDataIndexArray { get; set; } = new int[0];

        /// <summary>ロギング種別</summary>
        public LoggingTypeData LoggingTypeData { get; set; } = new LoggingTypeData();

        /// <summary>ロギング間隔</summary>
        public LoggingIntervalData LoggingIntervalData { get; set; } = new LoggingIntervalData();

        /// <summary>トリガ条件</summary>
        public LoggingTriggerData LoggingTriggerData { get; set; } = new LoggingTriggerData();

        /// <summary>期間指定の条件</summary>
        public LoggingTriggerData LoggingSpecifiedPeriodData { get; set; }

        /// <summary>トリガ前後の行数</summary>
        public LoggingLineData LoggingLineData { get; set; } = new LoggingLineData();

        /// <summary>CSV出力</summary>
        public LoggingCsvData LoggingCsvData { get; set; } = new LoggingCsvData();

        /// <summary>保存ファイル</summary>
        public LoggingSaveData LoggingSaveData { get; set; } = new LoggingSaveData();

        /// <summary>転送設定</summary>
        public LoggingForwardSetting LoggingForwardSetting { get; set; } = new LoggingForwardSetting();

        /// <summary>拡張ロギングの保存ファイル名設定(読込み用)</summary>
        public ExtendSaveSetting cExtendSaveSetting { get; set; }

        /// <summary>拡張ロギングの転送設定(読込み用)</summary>
        public ExtendLoggingForwardSetting cExtendLoggingForwardSetting { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // MemberwiseClone copies scalars and string references first. Each array and page is
            // then replaced with a copy, so the clone can be edited without touching this
            // instance, and a null array or page stays null.
            LoggingSettingData clone = (LoggingSettingData)this.MemberwiseClone();
            // Each non-null device row is cloned individually and empty slots stay null. This
            // keeps the 128-slot layout and the row positions that IDeviceDataIndexArray refers
            // to.
            clone.DeviceDataArray = this.DeviceDataArray == null ? null : Array.ConvertAll(this.DeviceDataArray, d => d == null ? null : (DeviceData)d.Clone());
            clone.IDeviceDataIndexArray = this.IDeviceDataIndexArray == null ? null : (int[])this.IDeviceDataIndexArray.Clone();
            // Extra trigger conditions follow the same per-element pattern as the device rows,
            // keeping null entries in place.
            clone.LoggingTriggerDataArray = this.LoggingTriggerDataArray == null ? null : Array.ConvertAll(this.LoggingTriggerDataArray, d => d == null ? null : (LoggingTriggerData)d.Clone());
            clone.ITriggerDataIndexArray = this.ITriggerDataIndexArray == null ? null : (int[])this.ITriggerDataIndexArray.Clone();
            // The ?. operator yields null for a missing page, and casting null to the page type is
            // allowed, so absent pages stay absent.
            clone.LoggingTypeData = (LoggingTypeData)this.LoggingTypeData?.Clone();
            clone.LoggingIntervalData = (LoggingIntervalData)this.LoggingIntervalData?.Clone();
            clone.LoggingTriggerData = (LoggingTriggerData)this.LoggingTriggerData?.Clone();
            clone.LoggingSpecifiedPeriodData = (LoggingTriggerData)this.LoggingSpecifiedPeriodData?.Clone();
            clone.LoggingLineData = (LoggingLineData)this.LoggingLineData?.Clone();
            clone.LoggingCsvData = (LoggingCsvData)this.LoggingCsvData?.Clone();
            clone.LoggingSaveData = (LoggingSaveData)this.LoggingSaveData?.Clone();
            clone.LoggingForwardSetting = (LoggingForwardSetting)this.LoggingForwardSetting?.Clone();
            return clone;
        }

        /// <summary>ロギング設定の最大数</summary>
        public const int SETTING_MAX = 10;

        /// <summary>1つのロギング設定のデバイスデータ行数</summary>
        public const int DEVICE_MAX = 128;

        /// <summary>
        /// ロギング種別の表示文字列
        /// </summary>
        public string StrLoggingType
        {
            get { return this.LoggingTypeData == null ? "" : LoggingTypeData.GetLoggingTypeName(this.LoggingTypeData.LoggingType); }
        }

        /// <summary>保存ファイル形式の表示文字列</summary>
        public string StrLoggingFileType
        {
            get
            {
                if (this.LoggingTypeData == null) return "";
                // The three known file types get fixed labels; any other value falls back to the
                // enum member's name via ToString.
                switch (this.LoggingTypeData.FileType)
                {
                    case FileType.Csv: return "CSV";
                    case FileType.Binary: return "Binary";
                    case FileType.Unicode: return "Unicode text";
                    default: return this.LoggingTypeData.FileType.ToString();
                }
            }
        }

        /// <summary>保存先メモリの表示文字列</summary>
        public string StrMemoryType
        {
            get
            {
                if (this.LoggingTypeData == null) return "";
                switch (this.LoggingTypeData.MemoryType)
                {
                    case MemoryType.SDMemoryCard: return "SD memory card";
                    case MemoryType.FunctionMemory: return "Function memory";
                    case MemoryType.StandardRamFile: return "Standard RAM";
                    default: return this.LoggingTypeData.MemoryType.ToString();
                }
            }
        }

        /// <summary>対象プログラムの表示文字列(対象プログラム名、なければローカルデバイス・ラベルのプログラムファイル)</summary>
        public string StrTargetProgram
        {
            get
            {
                // Only the first name produced is returned, and because UsedProgramFileNames is a
                // lazy iterator the rest is never computed. That first name is TargetProgramName
                // when set, otherwise the program file of the first local device or label found;
                // if there is none, the text is empty.
                foreach (string programFileName in this.UsedProgramFileNames())
                {
                    return programFileName;
                }
                return "";
            }
        }

        /// <summary>収集間隔の表示文字列</summary>
        public string StrLoggingIntervalType
        {
            get
            {
                LoggingIntervalData d = this.LoggingIntervalData;
                if (d == null) return "";
                // Checks run in priority order: each scan, then interrupt, then time designation.
                // A setting with both BContinuous and BInterrupt therefore shows "Each scan", and
                // one with none of the three flags shows "Condition".
                if (d.BContinuous) return "Each scan";
                if (d.BInterrupt) return "Interrupt";
                // HighSpeed uses the millisecond field and every other interval type uses the
                // second field. For example, HighSpeed with IMilliSecond 10 gives "10 ms", while
                // another type with ISecond 5 gives "5 s".
                if (d.BTimeDesignation) return d.LoggingIntervalType == LoggingIntervalType.HighSpeed ? d.IMilliSecond + " ms" : d.ISecond + " s";
                return "Condition";
            }
        }

        /// <summary>トリガ条件の表示文字列(連続ロギングは空)</summary>
        public string StrLoggingTriggerType
        {
            get
            {
                LoggingTriggerData t = this.LoggingTriggerData;
                // Non-trigger logging types, and a missing trigger or type page, show empty text.
                if (t == null || this.LoggingTypeData == null || this.LoggingTypeData.LoggingType != LoggingType.Trigger) return "";
                if (t.BDeviceCondition) return t.StrDeviceName;
                if (t.BTriggerOperation) return "Operation";
                // Device condition takes precedence and shows the device name itself. A step
                // trigger with IStepNumber 200 shows "Step No. 200", and with no recognised flag
                // the text is empty.
                return t.BDeviceStepNo ? "Step No. " + t.IStepNumber : "";
            }
        }

        /// <summary>トリガ前の記録行数</summary>
        public string StrBeforeTrigger
        {
            get { return this.IsTriggerLines ? this.LoggingLineData.IBeforeTriggerRecordLineValue.ToString() : ""; }
        }

        /// <summary>トリガ後の記録行数</summary>
        public string StrAfterTirgger
        {
            get { return this.IsTriggerLines ? this.LoggingLineData.IAfterTriggerRecordLineValue.ToString() : ""; }
        }

        /// <summary>CSVへの日付出力</summary>
        public string StrCsvDateOutput
        {
            get { return this.LoggingCsvData == null ? "" : OnOff(this.LoggingCsvData.BDateOutput); }
        }

        /// <summary>CSVへのトリガ出力</summary>
        public string StrCsvTriggerOutput
        {
            get { return this.LoggingCsvData == null ? "" : OnOff(this.LoggingCsvData.BTriggerOutput); }
        }

        /// <summary>ファイル名への付加情報</summary>
        public string StrFileAdd
        {
            get
            {
                LoggingSaveData d = this.LoggingSaveData;
                if (d == null) return "";
                // Each part but the last carries a trailing space, so the parts join with single
                // spaces, and Trim removes the space left when Time is off. For example, Name and
                // Date give "Name Date", and no flags give empty text.
                string add = (d.BFileAddName ? "Name " : "") + (d.BFileAddDate ? "Date " : "") + (d.BFileAddTime ? "Time" : "");
                return add.Trim();
            }
        }

        /// <summary>保存ファイル数</summary>
        public string StrFileCount
        {
            get { return this.LoggingSaveData == null ? "" : this.LoggingSaveData.IFileCount.ToString(); }
        }

        /// <summary>ファイル切替えの大きさ(行数またはサイズ)</summary>
        public string StrFileSize
        {
            get
            {
                LoggingSaveData d = this.LoggingSaveData;
                if (d == null) return "";
                // Only FileChangeType.Line reports the line count; every other switch type reports
                // IFileSize in KB. For example, ILineSize 1000 gives "1000 lines" and IFileSize
                // 512 gives "512 KB".
                return d.FileChangeType == FileChangeType.Line ? d.ILineSize + " lines" : d.IFileSize + " KB";
            }
        }

        /// <summary>転送の有無</summary>
        public string StrBTransferEnable
        {
            get { return this.LoggingForwardSetting == null ? "" : OnOff(this.LoggingForwardSetting.BTransferEnable); }
        }

        /// <summary>トリガロギングで行数設定があるか</summary>
        private bool IsTriggerLines
        {
            // Requires both pages and a Trigger logging type, which lets the before/after line
            // properties dereference LoggingLineData without their own null check.
            get { return this.LoggingLineData != null && this.LoggingTypeData != null && this.LoggingTypeData.LoggingType == LoggingType.Trigger; }
        }

        /// <summary>有無の表示文字列</summary>
        private static string OnOff(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// 保存ファイル名(保存ページのファイル名)
        /// </summary>
        public string StrFileName
        {
            get { return this.LoggingSaveData == null ? "" : this.LoggingSaveData.StrFileName; }
        }

        /// <summary>
        /// 保存ファイル名の例(設定されたファイル名)
        /// </summary>
        public string StrSaveFileExample
        {
            // Returns the same value as StrFileName; no example name is built from the add-on
            // flags.
            get { return this.LoggingSaveData == null ? "" : this.LoggingSaveData.StrFileName; }
        }

        /// <summary>
        /// 全行空(-1)の番号配列を作る
        /// </summary>
        private static int[] NewIndexArray()
        {
            // Builds a DEVICE_MAX-long array matching DeviceDataArray, with -1 in every slot
            // meaning no row is assigned. A plain new int[] would point every row at device 0.
            int[] array = new int[DEVICE_MAX];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = -1;
            }
            return array;
        }

        /// <summary>
        /// ローカルデバイスを使っているか
        /// </summary>
        /// <returns>true：ローカルデバイスあり</returns>
        public bool HasLocalDevice()
        {
            // True if any non-null device row is local, or if the interval condition device or the
            // main trigger device is local. A null DeviceDataArray is treated as empty.
            return Array.Exists(this.DeviceDataArray ?? new DeviceData[0], d => d != null && d.IsLocalDevice())
                || (this.LoggingIntervalData != null && this.LoggingIntervalData.HasLocalDevice())
                || (this.LoggingTriggerData != null && this.LoggingTriggerData.HasLocalDevice());
        }

        /// <summary>
        /// 指定のプログラムブロックのラベルをこの設定で使えるか(1つの設定は1つのプログラムファイルのローカルデバイス・ラベルだけを使う)
        /// </summary>
        /// <param name="programBlockName">プログラムブロック名</param>
        /// <returns>true：使える</returns>
        public bool IsUsableProgramBlock(string programBlockName)
        {
            // The slash is appended so the block name has the "block/" form that
            // GetProgramFileNameOf expects, letting it resolve the block to its owning program
            // file.
            string programFileName = GetProgramFileNameOf(programBlockName + "/");
            foreach (string used in this.UsedProgramFileNames())
            {
                // Any used program file that differs, ignoring case, makes the block unusable. For
                // example, used names "MAIN" accept a block resolving to "main" but reject one
                // resolving to "SUB". With no target program and no resolvable names the loop is
                // empty and the block is accepted.
                if (!string.Equals(used, programFileName, StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>
        /// 対象プログラム名と、ローカルデバイス・ラベルが属するプログラムファイル名を使う部分ごとに列挙する
        /// </summary>
        private System.Collections.Generic.IEnumerable<string> UsedProgramFileNames()
        {
            // TargetProgramName is yielded as it is, without program-block resolution, and before
            // any device name is collected.
            if (this.LoggingTypeData != null && !string.IsNullOrEmpty(this.LoggingTypeData.TargetProgramName)) yield return this.LoggingTypeData.TargetProgramName;
            // Names are gathered first and resolved afterwards. The order is device rows (start
            // device, then label), extra trigger conditions, then the interval condition device,
            // main trigger device and save-switch device; duplicates are not removed.
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (DeviceData d in this.DeviceDataArray ?? new DeviceData[0])
            {
                if (d != null) names.AddRange(new string[] { d.StrDeviceStart, d.StrLabelName });
            }
            foreach (LoggingTriggerData t in this.LoggingTriggerDataArray ?? new LoggingTriggerData[0])
            {
                if (t != null) names.Add(t.StrDeviceName);
            }
            names.AddRange(new string[] { this.LoggingIntervalData?.StrExpressionDevice, this.LoggingTriggerData?.StrDeviceName, this.LoggingSaveData?.StrDeviceName });
            foreach (string name in names)
            {
                string programFileName = GetProgramFileNameOf(name);
                // Names for which GetProgramFileNameOf returns null contribute nothing to the
                // sequence.
                if (programFileName != null) yield return programFileName;
            }
        }

        /// <summary>
        /// "プログラムファイル名/#ローカルデバイス"、"プログラムブロック名/ラベル"が属するプログラムファイル名
        /// (ブロックは連携プロジェクトのプログラムブロック情報で引き、なければブロック名と同名のファイル。"/"がなければnull)
        /// </summary>
        /// <param name="name">デバイス名またはラベル名</param>
        /// <returns>プログラムファイル名</returns>
        internal static string GetProgramFileNameOf(string name)
        {
            string prefix = "";
            GXW3ProjectData.STGXW3PROGRAMFILEINFO info;
            // When DataManager.GetProgramFileName reports failure, null is returned; otherwise
            // prefix holds the program part it extracted.
            if (!DataManager.GetProgramFileName(name, ref prefix)) return null;
            // Local devices, and prefixes not found among the project's program blocks, return the
            // prefix itself; otherwise the block entry supplies the file name. The lookup key is
            // passed through DataManager.ToUpperHalfWidthOnly, so the dictionary must be keyed in
            // that normalised form.
            return DataManager.IsLocalDevice(name) || !DataManager.GetInstance().ProjectData.GXW3ProjectData.ProgramBlockDic.TryGetValue(DataManager.ToUpperHalfWidthOnly(prefix), out info) ? prefix : info.Name;
        }

        /// <summary>
        /// グローバルデバイス(ローカルでないデバイス)を使っているか
        /// </summary>
        /// <returns>true：グローバルデバイスあり</returns>
        public bool HasGlobalDevice()
        {
            // Rows with an empty start device are ignored, so they never count as global.
            return Array.Exists(this.DeviceDataArray ?? new DeviceData[0], d => d != null && !string.IsNullOrEmpty(d.StrDeviceStart) && !d.IsLocalDevice());
        }

        /// <summary>
        /// 設定内容(名前、デバイス、各ページの設定)が一致するか
        /// </summary>
        /// <param name="src">比較するデータ</param>
        /// <returns>true：一致</returns>
        public bool Compare(LoggingSettingData src)
        {
            // A null argument is never equal; the same reference still goes through serialisation
            // and compares equal.
            if (src == null)
            {
                return false;
            }
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream a = new System.IO.MemoryStream())
            using (System.IO.MemoryStream b = new System.IO.MemoryStream())
            {
                // Serialisation walks every field in the object graph, including arrays, nested
                // pages and the extended settings, so every type reached must be [Serializable].
                // The byte comparison then acts as a deep equality that also depends on array
                // order and on null versus empty values.
                formatter.Serialize(a, this);
                formatter.Serialize(b, src);
                return System.Linq.Enumerable.SequenceEqual(a.ToArray(), b.ToArray());
            }
        }
    }
}
