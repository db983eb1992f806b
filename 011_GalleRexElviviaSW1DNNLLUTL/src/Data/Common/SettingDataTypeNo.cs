namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトファイルの設定情報テーブルに書く領域の種類
    /// </summary>
    public enum SettingDataTypeNo
    {
        /// <summary>プロジェクトのコメント</summary>
        COMMENT = 1,
        /// <summary>共通設定</summary>
        SYSTEM = 2,
        /// <summary>ロギング設定(1設定ずつ)</summary>
        LOGGING = 3,
        /// <summary>接続設定</summary>
        CONNECTION = 4,
    }
}
