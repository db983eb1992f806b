namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:WaitForm
    /// 説明　:処理中ダイアログ
    /// </summary>
    public partial class WaitForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
