/*
 * Draws a label whose background is a horizontal gradient from royal blue to the system control
 * color, painted beneath its text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU
{
    internal class SettingTitleLabel2 : Label
    {
        public SettingTitleLabel2()
        {
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background painting is not called, so this gradient alone fills the client
            // area on each repaint.
            using (var brush = new LinearGradientBrush(this.ClientRectangle, Color.RoyalBlue, SystemColors.Control, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
