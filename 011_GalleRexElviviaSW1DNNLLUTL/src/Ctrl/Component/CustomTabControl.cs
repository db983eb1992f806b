/*
 * Tab control that writes every window message it receives to Trace and drops the three message
 * numbers in the switch before the base TabControl sees them. It passes every other message
 * through unchanged. The constructor creates an empty component container that Dispose releases,
 * and OnPaint adds nothing to the base painting.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// クラス : CustomTabControl
    /// 説明　 : マウスボタン押下メッセージを無視するタブコントロール。
    /// </summary>
    public class CustomTabControl : TabControl
    {
        #region private fields
        /// <summary>
        /// コンポーネント定義
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal; the finalizer path, with
            // disposing false, skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent : コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// コンストラクタ override for CustomTabControl
        /// </summary>
        public CustomTabControl()
        {
            // 初期化処理
            InitializeComponent();
        }


        #region protected methods

        /// <summary>
        /// 描画処理 override for OnPaint
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion

        #region protected override methods

        /// <summary>
        /// WndProc
        /// デバッグ処理追加
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Every message is traced before filtering, including the ones then dropped, so the
            // amount of trace output follows the window's message rate.
            Trace.WriteLine(m.ToString());


            switch (m.Msg)
            {
                // For these three message numbers base.WndProc is never called, so TabControl's
                // default handling of them does not run.
                case 513: break;
                case 516: break;
                case 519: break;

                // All other messages reach TabControl unchanged; without this call the control
                // would get none of its normal message handling.
                default: base.WndProc(ref m); break;
            }
        }

        #endregion

    }

}
