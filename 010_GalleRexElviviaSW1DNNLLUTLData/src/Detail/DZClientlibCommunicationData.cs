using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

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

        /// <summary>ロギング設定があるか</summary>
        public bool isLoggingSetting { get; set; }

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
        /// ロギング設定数分の空文字列の配列を作る
        /// </summary>
        private static string[] NewStrings()
        {
            string[] strings = new string[LoggingSettingData.SETTING_MAX];
            for (int i = 0; i < strings.Length; i++)
            {
                strings[i] = "";
            }
            return strings;
        }
    }
}
