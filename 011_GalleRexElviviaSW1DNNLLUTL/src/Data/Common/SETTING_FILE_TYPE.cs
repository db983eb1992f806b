namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ユニット設定ファイル一覧の各項目のファイル種別
    /// </summary>
    public enum SETTING_FILE_TYPE
    {
        /// <summary>未使用の項目</summary>
        NODATA = 0,
        /// <summary>共通設定ファイル</summary>
        SYSTEMFILE = 1,
        /// <summary>ロギング設定ファイル</summary>
        LOGGINGFILE = 2,
    }
}
