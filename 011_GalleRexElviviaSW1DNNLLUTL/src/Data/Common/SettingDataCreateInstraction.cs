using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 設定データ生成指示
    /// </summary>
    public struct SettingDataCreateInstraction
    {
        /// <summary>
        /// 設定データファイル名
        /// </summary>
        public string strFilePath;

        /// <summary>
        /// バッファ容量設定データを作成するか
        /// </summary>
        public bool isBuffer;

        /// <summary>
        /// システム自動起動設定情報入力時の、ポップアップの自動集録タブ選択を行うか(RCPUのみ)
        /// </summary>
        public bool isAutoLogging;

        /// <summary>
        /// 集録設定XX用設定データ ※XX:00～31
        /// </summary>
        public bool[] isLoggingSetting;
    }
}
