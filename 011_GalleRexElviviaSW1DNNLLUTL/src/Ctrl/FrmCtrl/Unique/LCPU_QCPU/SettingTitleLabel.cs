/*
 * A Label for the top of settings screens that paints its own background as a horizontal gradient
 * instead of a flat colour. The constructor sets a transparent BackColor. The OnPaintBackground
 * override then fills the whole client area with the gradient, and Label draws its text on top.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// 表題(設定画面の上部に表示されるラベル)
    /// </summary>
    class SettingTitleLabel:Label
    {
        /// <summary>
        /// コントロールのインスタンスを生成し、初期化を行います。
        /// </summary>
        public SettingTitleLabel()
        {
            //背景の透過
            this.BackColor = System.Drawing.Color.Transparent;
        }
        

        /// <summary>
        /// コントロールに背景を描画します。
        /// </summary>
        /// <param name="e">
        /// PaintEventArgs。
        /// </param>
        /// <remarks>
        /// このメソッドの動作は、<see cref="Control.OnPaintBackground(PaintEventArgs)"/> の説明を参照してください。
        /// </remarks>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The brush spans ClientRectangle, so the gradient runs from RoyalBlue at the left
            // edge to the system control colour at the right at any label width. The using block
            // disposes the GDI+ brush after each paint.
            using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(this.ClientRectangle,
                                                    Color.RoyalBlue,
                                                    SystemColors.Control,
                                                    LinearGradientMode.Horizontal))
            {
                // base.OnPaintBackground is not called, so this fill is the only background drawn.
                e.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle);
            }

        }
    }
}
