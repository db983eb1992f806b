/*
 * Tells which easy-setting screen to call: None (0), Logging (1) or Device (2). Every member from
 * Trigger to SETTING_TYPE_READDATA is another name for Logging, and Unknown is another name for
 * None.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// かんたん設定の呼出しタイプ
    /// </summary>
    public enum SettingType : sbyte
    {
        // None
        None = 0,

        // 記録
        Logging = 1,
        Trigger = Logging,
        TRIGER = Logging,
        COMMON = Logging,
        Device = 2,
        File = Logging,
        FileNameSetting = Logging,
        LCPU_LOGGING_SELECT = Logging,
        LOGGING = Logging,
        LOGGING_SETTING = Logging,
        LoggingFile = Logging,
        LoggingSetting = Logging,
        NEW_SETTING = Logging,
        NORMAL = Logging,
        PLCLogging = Logging,
        SETTING_TYPE_READDATA = Logging,
        Unknown = None
    }
}
