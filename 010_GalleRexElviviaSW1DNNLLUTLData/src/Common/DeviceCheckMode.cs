/*
 * Device check modes with only four distinct sbyte values: 0, 1, 2 and 3. Every other name is an
 * alias of one of them. Aliases compare equal, so neither a switch nor an equality test can tell
 * them apart, and ToString on an aliased value may give any of its names. Most aliases map to
 * NO_FLAG.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスチェックの種別
    /// </summary>
    public enum DeviceCheckMode : sbyte
    {
        NO_FLAG = 0,
        Low = 1,
        Mid = 2,
        High = 3,
        All = NO_FLAG,
        Check = NO_FLAG,
        Data = Low,
        Device = NO_FLAG,
        GENERAL_ONLY = NO_FLAG,
        General = NO_FLAG,
        HighTrigger = High,
        Interval = Mid,
        LoggingData = Low,
        LoggingInterval = Mid,
        LoggingTrigger = High,
        LowTrigger = Low,
        MiddleTrigger = Mid,
        Trigger = High,
        User = NO_FLAG,
        AllowLocalDevice = NO_FLAG,
        BitsSingleDevice = NO_FLAG,
        Both = NO_FLAG,
        CompiledDataToLabel = NO_FLAG,
        D_CHECK_MODE = NO_FLAG,
        DeviceNameAndComment = NO_FLAG,
        DevicePickerCheck = NO_FLAG,
        ExistCheck = NO_FLAG,
        File = NO_FLAG,
        Input = NO_FLAG,
        MelsecDevice = NO_FLAG,
        NO_FLAG_AND_RETURN_NULL = NO_FLAG,
        RCpu = NO_FLAG,
        Successive = NO_FLAG,
        Word = NO_FLAG,
        WriteLetterNotPermit = NO_FLAG,
        strict = NO_FLAG
    }
}
