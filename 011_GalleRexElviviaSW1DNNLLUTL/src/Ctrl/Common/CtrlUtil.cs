/*
 * Static helpers for form controls. One picks the output form for a data type, and the other
 * shifts a control by an offset. Neither keeps any state, and each runs in constant time with no
 * allocation beyond one Point, so they can be called often from any thread that owns the control.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.AppComponent;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Aggregate;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using System.Windows.Forms;
using Gui = GalleRex.Elvivia.SW1DNN_LLUTL.GuiComponents.Public;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Entity;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// コントロール関連の便利なメソッドを提供します。
    /// 実行中のスレッドにより 100 回以上呼び出される機能については、
    /// 実行に時間がかからないように、速度面はもちろんメソッドとして成立する範囲でリソース使用量の面でも配慮してください。
    /// </summary>
    internal class CtrlUtil
    {

        /// <summary>
        /// データ型に対応する出力形式を取得します。
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>出力形式</returns>
        public static OutputFormType GetOutputFormType(DataType dataType)
        {
            // Bool is the only type that maps to Bit. The six numeric types listed all map to
            // Number. Every other DataType member, such as a string type if one exists, falls
            // through to None.
            switch (dataType)
            {
                case DataType.Bool:
                    return OutputFormType.Bit;
                case DataType.DWord:
                case DataType.LDWord:
                case DataType.LWord:
                case DataType.Real:
                case DataType.UInt16:
                case DataType.UInt32:
                    return OutputFormType.Number;
                default:
                    return OutputFormType.None;
            }
        }

        /// <summary>
        /// コントロールを移動します。
        /// </summary>
        /// <param name="control">動かしたいコントロール</param>
        /// <param name="x">Xの移動量（正で右、負で左に動く）</param>
        /// <param name="y">Yの移動量（正で下、負で上に動く</param>
        public static void MoveCtrl( Control control, int x, int y )
        {
            // Location is a Point value, so it is replaced with a new Point rather than changed in
            // place. For example, a control at (10, 20) moved by (5, -3) ends up at (15, 17). A
            // null control throws NullReferenceException.
            control.Location = new System.Drawing.Point(control.Location.X + x, control.Location.Y + y);  
        }  


    }
}
