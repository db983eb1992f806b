/*
 * Label for a settings-menu title that paints its own background as a horizontal gradient, royal
 * blue at the left edge fading to the system control color at the right, under the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU
{
    /// <summary>
    /// 設定メニュー　タイトル(ラベル)クラス２
    /// </summary>
    internal class SettingTitleLabel2 : Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingTitleLabel2()
        {
            // The override below never calls the base background painting, so this color is not
            // painted there.
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// OnPaintBackgroundオーバーライド
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // タイトルの背景に青色のグラデーションにて表示を行う
            using (System.Drawing.Drawing2D.LinearGradientBrush gradient =  new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.RoyalBlue, SystemColors.Control, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                // The brush spans the client rectangle, so the fade stretches with the label's
                // width.
                e.Graphics.FillRectangle(gradient, this.ClientRectangle);
            }
        }
    }
}
