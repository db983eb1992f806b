/*
 * Stop condition of logging with two values, 0 and 1. Q_DEFAULT and USER both alias 0, and
 * MIGRATION aliases 1.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ロギング動作の停止条件
    /// </summary>
    public enum LoggingMovementStop : sbyte
    {
        LoggingMovementStop_User = 0,
        LoggingMovementStop_StatusMigration,
        Q_DEFAULT = LoggingMovementStop_User,
        USER = LoggingMovementStop_User,
        MIGRATION = LoggingMovementStop_StatusMigration
    }
}
