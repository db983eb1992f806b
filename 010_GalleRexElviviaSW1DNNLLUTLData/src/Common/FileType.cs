/*
 * Names the output formats of record files as signed-byte values; by implicit numbering Csv is 0,
 * Binary is 1 and Unicode is 2.
 */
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
        Unicode,
        JSON = 3,
        LCSV = 4,
        LOG = 5,
        File = 6,
        LoggingMeasurementFileQ = 7,
        LOCAL = 8,
        CharacterStringFormat = 9,
        /// <summary>
        /// Each alias carries its target's value, so Enum.Parse of "Bin" gives Binary (1) and
        /// "CSVUnicode" gives Unicode (2).
        /// </summary>
        BINARY = Binary,
        Bin = Binary,
        BinaryFile = Binary,
        CSV = Csv,
        CSVUnicode = Unicode,
        UNICODE = Unicode,
        UniCode = Unicode
    }
}
