namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU
{
    /// <summary>
    /// RCPU システムメニュー画面（説明文のみの画面で、L/QCPUと同じもの）
    /// </summary>
    public class SystemMenuControl_RCPU : SystemMenuControl_LQCPU
    {
    }
}
