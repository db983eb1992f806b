using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>ファイルタイプ</summary>
    public enum FileType : sbyte
    {
        /// <summary>csv形式</summary>
        Csv,
        /// <summary>バイナリ形式</summary>
        Binary,
        /// <summary>ユニコード形式</summary>
        Unicode
    }
}
