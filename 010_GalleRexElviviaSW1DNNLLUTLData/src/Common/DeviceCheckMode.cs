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
        User = NO_FLAG
    }
}
