/*
 * Serializable exchange record for logging settings and their status as read from or written to
 * the CPU. Every per-setting array is sized to LoggingSettingData.SETTING_MAX and indexed by
 * setting position. The string arrays start out filled with empty strings rather than null. The
 * two SetWorkDevice methods take a status structure from the client library and record its drive
 * number. For each setting they then pass a state text to SetWorkDeviceIndividual, which fills the
 * name, kind, operation-status and error-code arrays at that index. The remaining arrays, such as
 * the settings and buffer capacities, are left untouched by these methods.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// CPUとやり取りするロギング設定・状態の情報
    /// </summary>
    [Serializable]
    public class DZClientlibCommunicationData
    {
        /// <summary>対象ドライブ</summary>
        public PLCDriveNo DriveNo { get; set; }

        /// <summary>ロギング設定ごとの設定有無</summary>
        public bool[] isLoggingSetting { get; set; } = new bool[LoggingSettingData.SETTING_MAX];

        /// <summary>共通設定(バッファ容量)があるか</summary>
        public bool isBuffer { get; set; }

        /// <summary>オートロギングか</summary>
        public bool isAutoLogging { get; set; }

        /// <summary>オートロギングが有効か</summary>
        public bool isAutoLoggingEnable { get; set; }

        /// <summary>設定が有効か</summary>
        public bool IsSettingEnable { get; set; }

        /// <summary>ロギング設定ごとの転送有無</summary>
        public bool[] isLoggingFtpSettingEnable { get; set; } = new bool[LoggingSettingData.SETTING_MAX];

        /// <summary>ロギング設定ごとの設定番号</summary>
        public int[] loggingSettingFileNum { get; set; } = new int[LoggingSettingData.SETTING_MAX];

        /// <summary>ロギング設定ごとの設定名</summary>
        public string[] loggingSettingFilename { get; set; } = NewStrings();

        /// <summary>ロギング設定ごとの種別</summary>
        public string[] loggingSettingKind { get; set; } = NewStrings();

        /// <summary>ロギング設定ごとの保存ファイル名</summary>
        public string[] loggingSettingSaveName { get; set; } = NewStrings();

        /// <summary>ロギング設定ごとの操作エラー</summary>
        public string[] loggingOperationError { get; set; } = NewStrings();

        /// <summary>ロギング設定ごとのエラーコード</summary>
        public string[] ErrorCode { get; set; } = NewStrings();

        /// <summary>オートスタートの設定</summary>
        public AutoStartData m_AutoStartData { get; set; } = new AutoStartData();

        /// <summary>ロギング設定</summary>
        public LoggingSettingData[] m_LoggingSettingData { get; set; } = new LoggingSettingData[LoggingSettingData.SETTING_MAX];

        /// <summary>バッファ容量</summary>
        public BufferCapacityData[] m_bufferCapacityDataArray { get; set; } = new BufferCapacityData[LoggingSettingData.SETTING_MAX];

        /// <summary>
        /// CPUの動作情報(No.65、L/Q)を取り込む: 状態は0:設定ファイルなし、1:停止中、2:実行中、3:一時停止中
        /// </summary>
        /// <param name="workDevice">動作情報</param>
        public void SetWorkDevice65(STWORKDEVICE_NO65 workDevice)
        {
            this.DriveNo = (PLCDriveNo)workDevice.cCommonData.wDriveNo;
            // Stops at the shorter of the structure's entries and SETTING_MAX, so extra entries
            // are ignored and slots with no entry keep their earlier values.
            for (int i = 0; i < workDevice.acIndividualData.Length && i < LoggingSettingData.SETTING_MAX; i++)
            {
                ushort status = workDevice.acIndividualData[i].wLoggingStatus;
                // Status 2 maps to the run text and 3 to the pause text; 0, 1 and any other value
                // all map to the stop text. The text comes from the resources and is null if the
                // key is missing.
                string state = status == 2 ? "OnlineLoggingOperationInfoRun" : status == 3 ? "OnlineLoggingOperationInfoPassStop" : "OnlineLoggingOperationInfoStop";
                this.SetWorkDeviceIndividual(i, status, workDevice.acIndividualData[i].strFileTitle, workDevice.acIndividualData[i].wLoggingType, Properties.Resources.ResourceManager.GetString(state));
            }
        }

        /// <summary>
        /// CPUの動作情報(No.85、R/FX5)を取り込む: 状態はその番号の状態文字列(LoggingStateString番号)で表す
        /// </summary>
        /// <param name="workDevice">動作情報</param>
        public void SetWorkDevice85(STWORKDEVICE_NO85 workDevice)
        {
            this.DriveNo = (PLCDriveNo)workDevice.cCommonData.wDriveNo;
            for (int i = 0; i < workDevice.acIndividualData.Length && i < LoggingSettingData.SETTING_MAX; i++)
            {
                ushort status = workDevice.acIndividualData[i].wLoggingStatus;
                // 0(設定ファイルなし)は停止中として表示する
                string state = Properties.Resources.ResourceManager.GetString("LoggingStateString" + status) ?? Properties.Resources.ResourceManager.GetString("LoggingStateString1");
                this.SetWorkDeviceIndividual(i, status, workDevice.acIndividualData[i].strFileTitle, workDevice.acIndividualData[i].wLoggingType, state);
            }
        }

        /// <summary>
        /// 動作情報の1設定分を取り込む: 設定ファイルのない設定(状態0)は名前と種別を空にする
        /// </summary>
        private void SetWorkDeviceIndividual(int index, ushort status, string fileTitle, ushort loggingType, string state)
        {
            // Status 0 blanks the name whatever the title is; a null title becomes an empty
            // string.
            this.loggingSettingFilename[index] = status == 0 ? "" : (fileTitle ?? "");
            // 種別は0:連続ロギング、1:トリガロギング
            this.loggingSettingKind[index] = status == 0 ? "" : LoggingTypeData.GetLoggingTypeName(loggingType == 1 ? LoggingType.Trigger : LoggingType.Always);
            this.loggingOperationError[index] = state;
            // The error code is cleared on every refresh, so a code from an earlier operation does
            // not survive the next status read.
            this.ErrorCode[index] = "";
        }

        /// <summary>
        /// ロギング設定数分の空文字列の配列を作る
        /// </summary>
        private static string[] NewStrings()
        {
            // Fills each slot with an empty string so the arrays never start with null entries.
            string[] strings = new string[LoggingSettingData.SETTING_MAX];
            for (int i = 0; i < strings.Length; i++)
            {
                strings[i] = "";
            }
            return strings;
        }
    }
}
