using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 設定項目のツリー。
    /// 選択を戻した直後に BFocusDisregard を立てると、そのクリックが終わるまでマウスによる選択変更を無視する
    /// (クリック中に選択が元に戻らないようにする)。
    /// </summary>
    public class CustomTreeView : TreeView
    {
        /// <summary>
        /// 現在のクリックによる選択変更を無視するか
        /// </summary>
        public bool BFocusDisregard { get; set; }

        /// <summary>
        /// 無視中はマウスによる選択変更を取り消す
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (this.BFocusDisregard && e.Action == TreeViewAction.ByMouse)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// 新しいクリックでは無視を解除する
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.BFocusDisregard = false;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// クリックが終わったら無視を解除する
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.BFocusDisregard = false;
        }
    }
}
