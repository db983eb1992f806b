/*
 * Gives the version 8 and 9 converters fixed-size names for the global text helpers, plus short
 * forwards to the global block readers. Each GetStringN or SetStringN passes N as the byte count
 * of the field, and GetLoggingNameString reads the same 32 bytes as GetString32. Nothing is kept
 * here; every call goes straight to the global Module1.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// The helpers of the version 8 and 9 converters; text fields and the older blocks are handled
    /// by the global Module1.
    /// </summary>
    partial class Module1
    {
        internal static unsafe string GetLoggingNameString(sbyte* s) { return global::Module1.GetText(s, 32); }
        internal static unsafe string GetString11(sbyte* s) { return global::Module1.GetText(s, 11); }
        internal static unsafe string GetString32(sbyte* s) { return global::Module1.GetText(s, 32); }
        internal static unsafe string GetString64(sbyte* s) { return global::Module1.GetText(s, 64); }
        internal static unsafe string GetString120(sbyte* s) { return global::Module1.GetText(s, 120); }
        internal static unsafe string GetString512(sbyte* s) { return global::Module1.GetText(s, 512); }
        internal static unsafe void SetString11(sbyte* s, string t) { global::Module1.SetText(s, 11, t); }
        internal static unsafe void SetString32(sbyte* s, string t) { global::Module1.SetText(s, 32, t); }
        internal static unsafe void SetString64(sbyte* s, string t) { global::Module1.SetText(s, 64, t); }
        internal static unsafe void SetString120(sbyte* s, string t) { global::Module1.SetText(s, 120, t); }

        /// <summary>
        /// The version 1 and 5 readers also serve version 8, because _LOGGINGSETTINGDATASTRUCT_VER8
        /// embeds the version 1 interval, trigger, CSV and save blocks and the version 5 forward
        /// setting with its FTP data.
        /// </summary>
        internal static unsafe DeviceData GetDeviceDataV8(ProjectFileVer8._DEVICEDATASTRUCT_8* s) { return global::Module1.go(s); }
        internal static unsafe LoggingIntervalData GetLoggingIntervalDataV1(ProjectFileVer1._LOGGINGINTERVALDATASTRUCT* s) { return global::Module1.fk(s); }
        internal static unsafe LoggingTriggerData GetLoggingTriggerDataV1(ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT* s) { return global::Module1.fm(s); }
        internal static unsafe LoggingCsvData GetLoggingCsvDataV1(ProjectFileVer1._LOGGINGCSVDATASTRUCT* s) { return global::Module1.fq(s); }
        internal static unsafe LoggingSaveData GetLoggingSaveDataV1(ProjectFileVer1._LOGGINGSAVEDATASTRUCT* s) { return global::Module1.fs(s); }
        internal static unsafe FtpData GetFtpDataV5(ProjectFileVer5._FTPDATA* s) { return global::Module1.ConvertFtpData(s); }
    }
}
