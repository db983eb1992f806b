/*
 * A label whose background is painted as a left-to-right gradient from royal blue to the system
 * control colour, in place of the usual flat fill.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
    class SettingTitleLabel : Label
    {
        public SettingTitleLabel()
        {
            this.BackColor = Color.Transparent;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Skips painting when the control has zero width or height, because the gradient brush
            // cannot be built from an empty rectangle.
            if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0) return;
            using (System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(
            this.ClientRectangle,
            Color.RoyalBlue,
            SystemColors.Control,
            System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(gb, this.ClientRectangle);
            }
        }

    }
}
