/*
 * Start condition of logging, stored as sbyte with values 0, 1 and 2. RUN, STARTINIT, STOP and
 * RunOrStop are aliases, so RunOrStop equals STOP.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ロギング動作の開始条件
    /// </summary>
    public enum LoggingMovementStart : sbyte
    {
        LoggingMovementStart_Exe = 0,
        LoggingMovementStart_InitComplete,
        LoggingMovementStart_Stop,
        RunOrStop = LoggingMovementStart_Stop,
        RUN = LoggingMovementStart_Exe,
        STARTINIT = LoggingMovementStart_InitComplete,
        STOP = LoggingMovementStart_Stop
    }
}
