/*
 * Checks and derived values for the logging settings held by the DataManager singleton: counting
 * settings and finding free slots, sizing buffers and SD card use, catching duplicate names,
 * building example save file names and checking each setting's contents. Most methods read
 * GetInstance().SettingData.LoggingSettingDataArray, indexed by setting number, where a null entry
 * is an unused slot. Check methods return a DataManagerCheckResult that holds no error on success
 * or wraps one error object on failure. The ForProject methods turn these results into booleans
 * and treat a null setting as passing. CheckAllSettingInfoForProject runs the global checks first,
 * then each setting's checks, and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// データ管理クラス(設定の数、名前、保存ファイル、設定内容の確認)
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 1レコードに付く日時の大きさ(バイト)
        /// </summary>
        private const int RECORD_DATETIME_SIZE = 8;

        #region 設定の数

        /// <summary>
        /// 使われている設定の数
        /// </summary>
        private static int CountSettings()
        {
            // Counts every non-null slot in the whole array, not just the first max slots, so
            // CheckSettingCount can see settings stored past the series limit.
            int count = 0;
            foreach (LoggingSettingData data in GetInstance().SettingData.LoggingSettingDataArray)
            {
                if (data != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 設定の総数がシリーズの上限以内か
        /// </summary>
        public static AppCheckResult CheckSettingCount()
        {
            int max = GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            // The test is strictly greater, so exactly max settings passes.
            if (CountSettings() > max)
            {
                return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(0, 0), max));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 設定を1つ追加できるか確かめ、空いている格納番号を返す(上限に達していればエラー、番号は-1)
        /// </summary>
        public static AppCheckResult CheckAddSettingCount(SettingType settingType, out int index)
        {
            int max = GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            LoggingSettingData[] array = GetInstance().SettingData.LoggingSettingDataArray;
            // Only the first min(max, array.Length) slots are searched. On success the method
            // returns inside the loop before the increment, so index is the free slot. For
            // example, with max 4 and slots 0 to 2 filled, index is 3.
            for (index = 0; index < max && index < array.Length; index++)
            {
                if (array[index] == null)
                {
                    return new DataManagerCheckResult();
                }
            }
            // No free slot within the limit: index is set to -1 so callers cannot use a stale
            // value.
            index = -1;
            return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(0, 0), max));
        }

        /// <summary>
        /// デバイスデータを1つ追加できるか確かめ、空いている格納番号を返す
        /// </summary>
        public static AppCheckResult CheckAddDeviceDataCount(SettingType settingType, int settingIndex, ref int index)
        {
            DeviceData[] array = GetDeviceDataArray(settingType, settingIndex);
            // The row index array lists which device slots the display rows point to. It is used
            // below to keep a blank slot that a row still refers to.
            int[] ids = GetInstance().SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            // Free: nothing stored, or an empty row no row refers to.
            index = -1;
            // The index < 0 condition stops the loop at the first free slot, so the lowest free
            // number wins.
            for (int i = 0; i < array.Length && index < 0; i++)
            {
                // A slot counts as free if it is null, or if it is a non-label entry with no start
                // device that no row index refers to.
                if (array[i] == null || (!array[i].IsLabel() && string.IsNullOrEmpty(array[i].StrDeviceStart) && Array.IndexOf(ids, i) < 0))
                {
                    index = i;
                }
            }
            if (index < 0)
            {
                // The error reports the array length as the maximum because every slot is in use.
                return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(0, 0), array.Length));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ロギングのデバイスデータを1つ追加できるか確かめ、空いている格納番号を返す
        /// </summary>
        public static AppCheckResult CheckAddLoggingDeviceDataCount(SettingType settingType, int settingIndex, out int index)
        {
            // Starts from -1 so the ref call gets a defined value. The result is the same as
            // CheckAddDeviceDataCount.
            index = -1;
            return CheckAddDeviceDataCount(settingType, settingIndex, ref index);
        }

        /// <summary>
        /// トリガデータを1つ追加できるか確かめ、空いている格納番号を返す
        /// </summary>
        public static AppCheckResult CheckAddTriggerDataCount(SettingType settingType, int settingIndex, ref int index)
        {
            LoggingTriggerData[] array = GetInstance().SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerDataArray;
            // Array.IndexOf returns the first null slot, or -1 when the trigger array is full.
            index = Array.IndexOf(array, null);
            if (index < 0)
            {
                return new DataManagerCheckResult(new SettingMaxCheckError(new DataManagerErrorCode(0, 0), array.Length));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 各デバイスデータが、データ型の点数ぶんデバイス範囲に収まるか
        /// </summary>
        public static AppCheckResult CheckDeviceDataPoints(SettingType settingType, int settingIndex)
        {
            // The setting at settingIndex must be non-null, because CheckDeviceSettingInfo reads
            // its device array directly.
            return CheckDeviceSettingInfo(GetInstance().SettingData.LoggingSettingDataArray[settingIndex]);
        }

        /// <summary>
        /// 設定のデバイスデータ(格納番号順)
        /// </summary>
        public static DeviceData[] GetDeviceDataArray(SettingType settingType, int settingIndex)
        {
            return GetInstance().SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
        }

        /// <summary>
        /// 設定のデバイスデータを置き換える
        /// </summary>
        public static void SetDeviceDataArray(SettingType settingType, int settingIndex, DeviceData[] deviceDataArray)
        {
            GetInstance().SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
        }

        /// <summary>
        /// 設定の1レコードのワード数(表示順のデバイスデータの合計)
        /// </summary>
        public static int GetSettingDataPoints(SettingType settingType, int settingIndex)
        {
            int points = 0;
            // Sums over every stored device entry that has a start device, in storage order.
            // Whether a row index refers to the entry does not matter.
            foreach (DeviceData data in GetDeviceDataArray(settingType, settingIndex))
            {
                if (data != null && !string.IsNullOrEmpty(data.StrDeviceStart))
                {
                    // Each entry adds the point count that ConvertDataTypeToPoints gives for its
                    // data type and size.
                    points += ConvertDataTypeToPoints(data.DataType, data.ISize);
                }
            }
            return points;
        }

        /// <summary>
        /// 設定の表示名("番号: 設定名")
        /// </summary>
        public static string GetSettingDataTitle(SettingType settingType, int settingIndex)
        {
            LoggingSettingData data = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            // The number is 1-based: index 0 shows as 1. An empty slot shows an empty name.
            return string.Format(Properties.Resources.SettingDataTitleFormat, settingIndex + 1, data == null ? "" : data.StrLoggingName);
        }

        /// <summary>
        /// 設定の整理: 表示順の索引から外れたデバイスデータを消し、索引を前に詰める
        /// </summary>
        public static void OptimizeSettingData(SettingType settingType, int settingIndex)
        {
            LoggingSettingData data = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            if (data == null)
            {
                return;
            }
            DeviceData[] devices = data.DeviceDataArray;
            int[] indexes = data.IDeviceDataIndexArray;
            // Marks the device slots that are kept. Any slot still unmarked after the first loop
            // is cleared.
            bool[] used = new bool[devices.Length];
            int next = 0;
            // Compacts the row indexes in place, keeping their order. For example, indexes
            // {2,-1,0,5} with valid devices only at 0 and 2 become {2,0,-1,-1}, and slots 1 and 3
            // are set to null.
            for (int row = 0; row < indexes.Length; row++)
            {
                int id = indexes[row];
                // A row is kept only if its index is in range and points to a non-null device with
                // a start device. Rows with -1, out-of-range or blank targets are dropped.
                if (id >= 0 && id < devices.Length && devices[id] != null && !string.IsNullOrEmpty(devices[id].StrDeviceStart))
                {
                    used[id] = true;
                    indexes[next++] = id;
                }
            }
            // Rows past the compacted ones are filled with -1, the value treated as "no device".
            for (int row = next; row < indexes.Length; row++)
            {
                indexes[row] = -1;
            }
            for (int id = 0; id < devices.Length; id++)
            {
                if (!used[id])
                {
                    devices[id] = null;
                }
            }
        }

        /// <summary>
        /// 設定の整理(M2GCPU): 通常の整理と同じ
        /// </summary>
        public static void OptimizeSettingData_M2GCPU(SettingType settingType, int settingIndex)
        {
            OptimizeSettingData(settingType, settingIndex);
        }

        #endregion

        #region 容量

        /// <summary>
        /// 1レコードのバイト数(日時とデバイスデータ)。文字コードがUnicodeなら文字数分を2倍にする
        /// </summary>
        private static int GetRecordSize(SettingType settingType, int settingIndex, bool unicode)
        {
            // Each record is the 8-byte date and time plus 2 bytes per data point. The Unicode
            // case doubles the whole record, date and time included.
            int size = RECORD_DATETIME_SIZE + GetSettingDataPoints(settingType, settingIndex) * 2;
            return unicode ? size * 2 : size;
        }

        /// <summary>
        /// 設定に要るバッファ容量(Kバイト): トリガ前後の行数ぶんのレコード(最低1行)
        /// </summary>
        public static int GetTotalBufferCapacityValue(SettingType settingType, int settingIndex)
        {
            return GetBufferCapacity(settingType, settingIndex, false);
        }

        /// <summary>
        /// 設定に要るバッファ容量(Kバイト、Unicodeテキスト出力)
        /// </summary>
        public static int GetTotalBufferCapacityValue_Unicode(SettingType settingType, int settingIndex)
        {
            return GetBufferCapacity(settingType, settingIndex, true);
        }

        private static int GetBufferCapacity(SettingType settingType, int settingIndex, bool unicode)
        {
            LoggingLineData line = GetInstance().SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData;
            // At least one line is counted, so a setting with zero lines before and after the
            // trigger still needs one record.
            int lines = Math.Max(1, line.IBeforeTriggerRecordLineValue + line.IAfterTriggerRecordLineValue);
            // The multiplication is done in long so that many lines times a large record does not
            // overflow int.
            long bytes = (long)GetRecordSize(settingType, settingIndex, unicode) * lines;
            // Rounds up to whole kilobytes. For example, 10 points without Unicode gives 28 bytes
            // per record; 100 lines give 2800 bytes, which rounds up to 3 KB. With Unicode, 5600
            // bytes gives 6 KB.
            return (int)((bytes + 1023) / 1024);
        }

        /// <summary>
        /// 要るバッファ容量が設定のバッファ容量を超えるか(L/Q)
        /// </summary>
        public static bool IsBufferCapacityRequiredOver(SettingType settingType, int settingIndex)
        {
            int current = GetInstance().SettingData.SystemSettingData.BufferCapacityDataArray[settingIndex].iBufferCapacity;
            // Compares the non-Unicode requirement with the capacity stored for the same index.
            // Only a strictly larger requirement counts as over.
            return GetTotalBufferCapacityValue(settingType, settingIndex) > current;
        }

        /// <summary>
        /// 保存ファイルが使うSDカード容量(Kバイト): ファイルサイズ×ファイル数。ファイルの上限がなければ-1
        /// </summary>
        public static int GetSDCapacityValue(int settingIndex)
        {
            LoggingSaveData save = GetInstance().SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;
            // A file size or file count of zero or less means the number of files has no limit, so
            // the -1 result marks "no fixed size".
            if (save.IFileSize <= 0 || save.IFileCount <= 0)
            {
                return -1;
            }
            return save.IFileSize * save.IFileCount;
        }

        /// <summary>
        /// トリガ前後のレコード数の合計がファイル転送できるレコード数を超えるか
        /// </summary>
        public static bool isTotalRecordOverAffectFileTransfertRecordCount(int totalRecord, int transferRecordCount)
        {
            // Equal counts do not count as over.
            return totalRecord > transferRecordCount;
        }

        #endregion

        #region 名前の重複

        /// <summary>
        /// 同じ設定名の設定が他にあるか(あればエラー)
        /// </summary>
        public static AppCheckResult CheckSettingNameDuplicate(SettingType settingType)
        {
            // Checks setting names across all slots without regard to case.
            return CheckDuplicate(delegate (LoggingSettingData data) { return data.StrLoggingName; },
                new SettingNameDuplicateCheckError(new DataManagerErrorCode(0, 0)));
        }

        /// <summary>
        /// 同じ保存ファイル名の設定が他にあるか(あればエラー)
        /// </summary>
        public static AppCheckResult CheckSaveDataFileNameDuplicate(SettingType settingType)
        {
            // Every non-null setting must have a LoggingSaveData, because the delegate reads its
            // file name directly.
            return CheckDuplicate(delegate (LoggingSettingData data) { return data.LoggingSaveData.StrFileName; },
                new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(0, 0)));
        }

        private static AppCheckResult CheckDuplicate(Func<LoggingSettingData, string> name, AppError error)
        {
            // Case-insensitive, so "Log1" and "LOG1" count as duplicates.
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (LoggingSettingData data in GetInstance().SettingData.LoggingSettingDataArray)
            {
                // Null and empty names are skipped, so several blank names never clash.
                // HashSet.Add returns false on the second occurrence, which ends the check with
                // the given error.
                if (data != null && !string.IsNullOrEmpty(name(data)) && !names.Add(name(data)))
                {
                    return new DataManagerCheckResult(error);
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 他の設定と重ならない設定名(重なれば"名前(n)")
        /// </summary>
        public static string GetSettingNameNotDuplicate(SettingType settingType, string name)
        {
            List<string> names = new List<string>();
            foreach (LoggingSettingData data in GetInstance().SettingData.LoggingSettingDataArray)
            {
                if (data != null)
                {
                    // The list includes every setting, so a name that is already in use, even by
                    // the setting being renamed, gets a "(n)" suffix.
                    names.Add(data.StrLoggingName);
                }
            }
            return GetStringNotDuplicate(names.ToArray(), name, int.MaxValue, false);
        }

        /// <summary>
        /// 他の設定と重ならない保存ファイル名(対象の設定自身は除く)
        /// </summary>
        public static string GetSaveDataFileNameNotDuplicate(SettingType settingType, string fileName, LoggingSettingData target)
        {
            List<string> names = new List<string>();
            foreach (LoggingSettingData data in GetInstance().SettingData.LoggingSettingDataArray)
            {
                // The target is excluded by reference, so a setting keeps its own file name
                // instead of clashing with itself.
                if (data != null && !object.ReferenceEquals(data, target))
                {
                    names.Add(data.LoggingSaveData.StrFileName);
                }
            }
            // Compared without regard to case and with no length limit.
            return GetStringNotDuplicate(names.ToArray(), fileName, int.MaxValue, false);
        }

        /// <summary>
        /// 一覧と重ならない文字列: 重なれば末尾に"(n)"を付け、最大長(バイト)に収まるよう元の文字列を縮める
        /// </summary>
        /// <param name="bSameLS">大文字小文字を区別するか</param>
        public static string GetStringNotDuplicate(string[] names, string name, int maxLength, bool bSameLS)
        {
            StringComparison comparison = bSameLS ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // Null list entries never match. The comparison is ordinal, with case ignored when
            // bSameLS is false.
            Func<string, bool> exists = delegate (string candidate)
            {
                return Array.Exists(names, delegate (string n) { return n != null && string.Equals(n, candidate, comparison); });
            };
            // A null name is treated as empty, and empty is returned as-is if no entry in the list
            // is empty.
            string baseName = name ?? "";
            if (!exists(baseName))
            {
                return baseName;
            }
            // Tries "(1)", "(2)" and so on until a free candidate is found. For example, with "A"
            // and "A(1)" taken, the result is "A(2)".
            for (int n = 1; ; n++)
            {
                string suffix = "(" + n + ")";
                string head = baseName;
                // Characters are cut from the end of the base until the candidate fits maxLength
                // in Encoding.Default bytes. For example, "ABCDE" with limit 6 becomes "ABC(1)".
                while (head.Length > 0 && Encoding.Default.GetByteCount(head + suffix) > maxLength)
                {
                    head = head.Substring(0, head.Length - 1);
                }
                if (!exists(head + suffix))
                {
                    return head + suffix;
                }
            }
        }

        /// <summary>
        /// 一覧と重ならない文字列(文字種の指定は名前の使える文字に従う)
        /// </summary>
        public static string GetStringNotDuplicate(string[] names, string name, int maxLength, bool bSameLS, bool bFullWidth, bool bKana, bool bSymbol)
        {
            // Passes only the first four arguments on, so the result is the same as the
            // four-argument overload.
            return GetStringNotDuplicate(names, name, maxLength, bSameLS);
        }

        /// <summary>
        /// 一覧と大文字小文字を区別せずに重ならない文字列
        /// </summary>
        public static string GetStringNotDuplicateSameLS(string[] names, string name, int maxLength, bool bFullWidth)
        {
            // Always compares without regard to case.
            return GetStringNotDuplicate(names, name, maxLength, false);
        }

        /// <summary>
        /// 一覧と大文字小文字を区別せずに重ならない文字列
        /// </summary>
        public static string GetStringNotDuplicateSameLS(string[] names, string name, int maxLength, bool bFullWidth, bool bKana, bool bSymbol)
        {
            return GetStringNotDuplicate(names, name, maxLength, false);
        }

        #endregion

        #region 保存ファイル名の例

        /// <summary>
        /// 保存ファイル名の例: 設定名、日付、時刻、連番を付けた名前(書式設定時は書式を今の日時で展開)
        /// </summary>
        public static string GetSaveFileExample(SettingType settingType, int settingIndex, string fileName, bool bAddName, bool bAddDate, bool bAddTime)
        {
            LoggingSettingData data = GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            // In user-format mode the date format is expanded and the sequence number is appended.
            // fileName and the flags do not change the result in this mode.
            if (data != null && data.LoggingSaveData.SaveFileSettingType == SaveFileSettingType.UserSetting)
            {
                return GetDateTimeExample(data.LoggingSaveData.strSaveFileFormat) + "_00000001";
            }
            StringBuilder example = new StringBuilder(fileName ?? "");
            // DateTime.Now is read once, so the date and time parts come from the same instant.
            DateTime now = DateTime.Now;
            if (bAddName && data != null)
            {
                // The setting name is added only if the slot holds a setting. For example, "LOG"
                // with name "A" and the time flag gives "LOG_A_" + HHmmss + "_00000001".
                example.Append("_").Append(data.StrLoggingName);
            }
            if (bAddDate)
            {
                example.Append("_").Append(now.ToString("yyyyMMdd"));
            }
            if (bAddTime)
            {
                example.Append("_").Append(now.ToString("HHmmss"));
            }
            return example.Append("_00000001").ToString();
        }

        /// <summary>
        /// 保存フォルダ名の例: 日付、時刻
        /// </summary>
        public static string GetSaveFolderExample(bool bAddDate, bool bAddTime)
        {
            DateTime now = DateTime.Now;
            string date = bAddDate ? now.ToString("yyyyMMdd") : "";
            string time = bAddTime ? now.ToString("HHmmss") : "";
            // The underscore goes in only when both parts are present. With both flags false the
            // result is empty.
            return date + (bAddDate && bAddTime ? "_" : "") + time;
        }

        /// <summary>
        /// 日時書式(YYYY,YY,MM,DD,ddd,hh,mm,sss(ミリ秒),ss と"..."の固定文字)を今の日時で展開した例
        /// </summary>
        public static string GetDateTimeExample(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return "";
            }
            // Token order matters: longer tokens come first ("YYYY" before "YY", "sss" before
            // "ss") so a prefix cannot match first. "hh" maps to 24-hour time, "mm" to minutes and
            // "sss" to milliseconds.
            string[,] keys = { { "YYYY", "yyyy" }, { "YY", "yy" }, { "MM", "MM" }, { "DD", "dd" }, { "ddd", "ddd" }, { "hh", "HH" }, { "mm", "mm" }, { "sss", "fff" }, { "ss", "ss" } };
            DateTime now = DateTime.Now;
            StringBuilder result = new StringBuilder();
            int pos = 0;
            while (pos < format.Length)
            {
                if (format[pos] == '"')
                {
                    // A quote with no closing quote takes the rest of the format as literal text.
                    int close = format.IndexOf('"', pos + 1);
                    close = close < 0 ? format.Length : close;
                    result.Append(format.Substring(pos + 1, close - pos - 1));
                    pos = close + 1;
                    continue;
                }
                bool matched = false;
                for (int k = 0; k < keys.GetLength(0) && !matched; k++)
                {
                    // Ordinal comparison at the current position, so "MM" (month) and "mm"
                    // (minute) stay distinct.
                    if (string.CompareOrdinal(format, pos, keys[k, 0], 0, keys[k, 0].Length) == 0)
                    {
                        // Uses the invariant culture so that day names and digits do not depend on
                        // the machine's culture.
                        result.Append(now.ToString(keys[k, 1], System.Globalization.CultureInfo.InvariantCulture));
                        pos += keys[k, 0].Length;
                        matched = true;
                    }
                }
                if (!matched)
                {
                    // Any character that is not a token, such as "_" or "-", is copied unchanged.
                    result.Append(format[pos++]);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// 保存ファイル名の書式チェック: 日時の記号以外の英数字は"..."で囲む、"は対にする、ファイル名に使えない文字なし(空は簡易設定)
        /// </summary>
        public static DataManagerCheckResult CheckSaveFileNameFormat(string format)
        {
            // An empty format passes because it means the simple setting is used.
            if (string.IsNullOrEmpty(format))
            {
                return new DataManagerCheckResult();
            }
            // Split returns one more part than there are quotes, so an even part count means an
            // odd number of quotes. For example, "A" with a leading quote only splits into 2 parts
            // and fails.
            if (format.Split('"').Length % 2 == 0)
            {
                return new DataManagerCheckResult(new SaveFileNameFormatCheckQuotationConsistencyError(new DataManagerErrorCode(0, 0)));
            }
            // These characters cannot be used in file names, whether they are quoted or not.
            if (format.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '<', '>', '|' }) >= 0)
            {
                return new DataManagerCheckResult(new SaveFileNameFormatCheckError(new DataManagerErrorCode(0, 0)));
            }
            // Quoted text is removed first and date tokens next. Any letter or digit left over was
            // outside quotes and is reported as a quotation error.
            string rest = Regex.Replace(format, "\"[^\"]*\"", "");
            rest = Regex.Replace(rest, "YYYY|YY|MM|DD|ddd|hh|mm|ss", "");
            if (Regex.IsMatch(rest, @"[\p{L}\p{N}]"))
            {
                return new DataManagerCheckResult(new SaveFileNameFormatCheckQuotationError(new DataManagerErrorCode(0, 0)));
            }
            return new DataManagerCheckResult();
        }

        #endregion

        #region 設定内容の確認

        /// <summary>
        /// 収集条件(周期)の確認: 条件式のデバイスが正しいか
        /// </summary>
        public static DataManagerCheckResult CheckIntervalSettingInfo(LoggingSettingData data)
        {
            // data must be non-null because its interval data is read directly. CheckDevice
            // decides whether the expression device is valid.
            return CheckDevice(data.LoggingIntervalData.StrExpressionDevice, DeviceCheckMode.NO_FLAG);
        }

        /// <summary>
        /// トリガ条件の確認: トリガのデバイスが正しいか
        /// </summary>
        public static DataManagerCheckResult CheckTriggerDeviceSettingInfo(LoggingSettingData data)
        {
            return CheckDevice(data.LoggingTriggerData.StrDeviceName, DeviceCheckMode.NO_FLAG);
        }

        /// <summary>
        /// デバイスデータの確認: 各デバイスがデータ型の点数ぶん範囲に収まるか
        /// </summary>
        public static DataManagerCheckResult CheckDeviceSettingInfo(LoggingSettingData data)
        {
            // Stops at the first entry whose start device plus the points for its data type and
            // size goes beyond the device range. Null and blank entries are skipped.
            foreach (DeviceData device in data.DeviceDataArray)
            {
                string deviceEnd;
                if (device != null && !string.IsNullOrEmpty(device.StrDeviceStart) && CheckDeviceEnd(device.StrDeviceStart, device.DataType, device.ISize, out deviceEnd).IsError)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ロギング種別の確認: 保存先のファイル種別が設定されているか
        /// </summary>
        public static DataManagerCheckResult CheckTypeSettingInfo(LoggingSettingData data)
        {
            // Fails for any value that is not a named FileType member, such as an out-of-range
            // number read from a file.
            if (!Enum.IsDefined(typeof(FileType), data.LoggingTypeData.FileType))
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 保存ファイルの確認: 書式指定なら書式、ファイル切替えのデバイスが正しいか
        /// </summary>
        public static DataManagerCheckResult CheckUserSettingInfo(LoggingSettingData data)
        {
            LoggingSaveData save = data.LoggingSaveData;
            // The format is checked only in user-format mode. A format error is returned before
            // the file-switch device is checked.
            if (save.SaveFileSettingType == SaveFileSettingType.UserSetting)
            {
                DataManagerCheckResult result = CheckSaveFileNameFormat(save.strSaveFileFormat);
                if (result.IsError)
                {
                    return result;
                }
            }
            return CheckDevice(save.StrDeviceName, DeviceCheckMode.NO_FLAG);
        }

        /// <summary>
        /// 拡張ファイルレジスタ転送設定の確認: 拡張転送(0x1/0x2)はファイル転送が有効な設定にだけ付けられる
        /// </summary>
        public static DataManagerCheckResult CheckExtendFileForwardSettingInfo(LoggingSettingData data)
        {
            LoggingForwardSetting forward = data.LoggingForwardSetting;
            // The setting fails if any extended bits are set while file transfer is off, or if
            // bits other than 0x1 and 0x2 are set. For example, 0x3 with transfer on passes, and
            // 0x4 fails.
            if (forward != null && forward.BExtendForwardSetting != 0 && (!forward.BTransferEnable || (forward.BExtendForwardSetting & ~0x3) != 0))
            {
                return new DataManagerCheckResult(new DataManagerError(new DataManagerErrorCode(0, 0), Properties.Resources.ExtendForwardSettingErrorMessage));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// プロジェクト保存時の収集条件の確認
        /// </summary>
        public static bool CheckIntervalSettingInfoForProject(LoggingSettingData data)
        {
            return data == null || !CheckIntervalSettingInfo(data).IsError;
        }

        /// <summary>
        /// プロジェクト保存時のトリガ条件の確認
        /// </summary>
        public static bool CheckTriggerDeviceSettingInfoForProject(LoggingSettingData data)
        {
            return data == null || !CheckTriggerDeviceSettingInfo(data).IsError;
        }

        /// <summary>
        /// プロジェクト保存時の期間指定デバイスの確認
        /// </summary>
        public static bool CheckSpecifiedPeriodDeviceSettingInfoForProject(LoggingSettingData data)
        {
            // A setting with no specified-period data passes, because there is no device to check.
            return data == null || data.LoggingSpecifiedPeriodData == null || !CheckDevice(data.LoggingSpecifiedPeriodData.StrDeviceName, DeviceCheckMode.NO_FLAG).IsError;
        }

        /// <summary>
        /// 全設定の確認(書込み前): 設定数、名前の重複、各設定の内容
        /// </summary>
        public static bool CheckAllSettingInfoForProject()
        {
            // The count and duplicate checks cover all settings together, so they run once before
            // the per-setting loop.
            if (CheckSettingCount().IsError || CheckSettingNameDuplicate(SettingType.Logging).IsError || CheckSaveDataFileNameDuplicate(SettingType.Logging).IsError)
            {
                return false;
            }
            foreach (LoggingSettingData data in GetInstance().SettingData.LoggingSettingDataArray)
            {
                // Within each setting, the checks run in this order and stop at the first failure
                // through short-circuit evaluation.
                if (data != null && (!CheckIntervalSettingInfoForProject(data) || !CheckTriggerDeviceSettingInfoForProject(data)
                    || CheckDeviceSettingInfo(data).IsError || !CheckSaveSettingInfoForProject(data)))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
