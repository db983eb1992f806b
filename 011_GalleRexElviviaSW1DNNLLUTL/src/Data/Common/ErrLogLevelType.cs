namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// エラーのログレベル(エラーコードのライブラリIDの位置に入る)
    /// </summary>
    public enum ErrLogLevelType : ushort
    {
        /// <summary>エラー</summary>
        LOGLEV_ERROR = 3,
    }
}
