namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:OpeningForm
    /// 説明　:起動中ダイアログ（メイン画面が表示されるまで表示する）
    /// </summary>
    public partial class OpeningForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpeningForm()
        {
            InitializeComponent();
        }
    }
}
