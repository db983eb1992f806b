using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// Logging movement page of the LHCPU: when logging starts and stops, on the same page as the M2GCPU.
    /// </summary>
    public class LoggingMovementControl_LHCPU : LoggingMovementControl_M2GCPU
    {
    }
}
