using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// Logging line page of the LHCPU: the records before and after the trigger, on the same page as the M2GCPU.
    /// </summary>
    public class LoggingLineControl_LHCPU : LoggingLineControl_M2GCPU
    {
        /// <summary>
        /// Whether the focus left the input box for the setting control's cancel button.
        /// </summary>
        protected override bool IsCancelBtmFocused(Control ctrl)
        {
            return ((LoggingControl_LHCPU)_settingControl).IsCancelBtmFocused(ctrl);
        }
    }
}
