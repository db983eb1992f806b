namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// エラーに付けるログの機能分類とコード
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 機能分類
        /// </summary>
        public enum Facility : ushort
        {
            NONE = 0,
        }

        /// <summary>
        /// コード
        /// </summary>
        public enum Code : ushort
        {
            NONE = 0,
        }
    }
}
