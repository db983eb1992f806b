namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ユニットファイルの拡張機能フラグ(どの拡張データを持つか)
    /// </summary>
    public enum ExtendFunction : short
    {
        /// <summary>転送設定</summary>
        Transfer = 1,
        /// <summary>ファイル保存形式</summary>
        FileType = 2
    }
}
