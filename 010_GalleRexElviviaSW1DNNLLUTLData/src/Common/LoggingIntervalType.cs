/*
 * Picks one of two recording timings, HighSpeed (0) or Normal (1). Every other member is an alias:
 * the names from IntervalNormal through Interval parse to HighSpeed, and SECOND, Second and s
 * parse to Normal.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>記録タイミングの設定</summary>
    public enum LoggingIntervalType : sbyte
    {
        HighSpeed, // 項目毎(高速)
        Normal,    // 項目毎(標準)
        IntervalNormal = HighSpeed,
        DATETIME_ = HighSpeed,
        Fix = HighSpeed,
        MILLISECOND = HighSpeed,
        MilliSecond = HighSpeed,
        Milli = HighSpeed,
        ms = HighSpeed,
        BY_MILLI_SECONDS = HighSpeed,
        Interval = HighSpeed,
        SECOND = Normal,
        Second = Normal,
        s = Normal
    }
}
