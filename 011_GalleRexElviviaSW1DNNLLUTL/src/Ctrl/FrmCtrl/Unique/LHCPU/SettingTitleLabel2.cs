/*
 * A Label whose background is painted as a horizontal gradient across the client area, running
 * from RoyalBlue at the left edge to the system control color at the right.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU
{
    /// <summary>
    /// タイトルラベルコントロール（SETTING）Server/Client/LH初期表示用
    /// </summary>
    class SettingTitleLabel2 : Label
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingTitleLabel2()
            : base()
        {
            this.BackColor = Color.Transparent; 
        }

        #endregion //コンストラクタ

        #region メソッド

        /// <summary>
        /// 画像描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The brush is disposed after each paint. The base background painting is never
            // called, so this gradient replaces it completely.
            using (LinearGradientBrush lgb = new LinearGradientBrush(this.ClientRectangle,
                    Color.RoyalBlue, SystemColors.Control, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(lgb, this.ClientRectangle);
            }
        }


        #endregion

    }
}
