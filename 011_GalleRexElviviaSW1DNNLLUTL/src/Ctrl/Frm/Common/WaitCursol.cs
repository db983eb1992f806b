/*
 * Switches a control and the current cursor to the wait cursor for the life of a using block.
 * Dispose restores them, even if the block throws.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:WaitCursol
    /// 説明　:using の間、画面のカーソルを待機カーソルにする
    /// </summary>
    public sealed class WaitCursol : IDisposable
    {
        private readonly Control m_Control;
        private readonly Cursor m_OldCursor;

        /// <summary>
        /// コンストラクタ（待機カーソルに切り替える）
        /// </summary>
        /// <param name="control">カーソルを切り替える画面</param>
        public WaitCursol(Control control)
        {
            m_Control = control;
            m_OldCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// 元のカーソルに戻す
        /// </summary>
        public void Dispose()
        {
            m_Control.Cursor = m_OldCursor;
            // Cursor.Current goes to Default, not to its value before construction.
            Cursor.Current = Cursors.Default;
        }
    }
}
