/*
 * Selects how recording starts by record count: None (0), Always (1) for continuous recording,
 * Trigger (2) for a set count, or LoggingFileTransportMode (3). All the other members are aliases
 * of Always or Trigger.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary> 
    /// 記録数による記録開始条件種別
    /// </summary>
    public enum LoggingType : sbyte
    {
        None = 0,  // なし
        Always, // 常時(継続記録) 
        Trigger, // トリガー記録(指定数)
        LoggingFileTransportMode = 3,
        /// <summary>
        /// Aliases group by value, not by how they read: Continuous and Cyclic give Trigger, while
        /// ConstantCollect gives Always. Because Enum.Parse is case-sensitive by default,
        /// "Interval" yields Always (1) but "INTERVAL" yields Trigger (2).
        /// </summary>
        ALWAYS = Always,
        CONSTANT_CYCLE_LOGGING_SETTING = Trigger,
        ConstantCollect = Always,
        Continuous = Trigger,
        Cyclic = Trigger,
        FULLTIME_MEASTYPE = Always,
        LoggingNormal = Always,
        LoggingTypeAlways = Always,
        PeriodicSampling = Always,
        TimeLogging = Always,
        Interval = Always,
        TriggerFirst = Always,
        SlowLog = Always,
        FileOut = Always,
        Defined = Always,
        Sequential = Trigger,
        TRIGGER = Trigger,
        TRIGGER_ = Trigger,
        SEQUENCE_HISTORY = Trigger,
        RecordMemory = Trigger,
        TriggerLogging = Trigger,
        TRIGGER_MEASTYPE = Trigger,
        LoggingTrigger = Trigger,
        LoggingTypeTrigger = Trigger,
        TriggeredLogging = Trigger,
        DeviceData = Trigger,
        Default = Trigger,
        INTERVAL = Trigger,
        Program = Trigger,
        DataRead = Trigger,
        SaveFile = Trigger,
        KIN = Trigger
    }
}
