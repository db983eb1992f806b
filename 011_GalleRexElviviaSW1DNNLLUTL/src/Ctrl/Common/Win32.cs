/*
 * Declares Windows message and system-command constants, and structs whose field order matches the
 * native POINT, RECT and WINDOWPLACEMENT layouts. That sequential layout is what lets
 * GetWindowPlacement fill the struct through P/Invoke, after the caller sets Length to the size of
 * the struct. FindExecutable is also imported and writes its result into a caller-supplied
 * StringBuilder. RectCoverter moves one RECT inside or to the centre of another: it converts both
 * to System.Drawing.Rectangle, shifts X and Y while keeping width and height, and converts the
 * result back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// Win32API呼出しの為に定義します
    /// </summary>
    public class Win32
    {
        // セッション終了を問い合わせるメッセージ
        public const int WM_QUERYENDSESSION = 0x0011;
        // システムコマンドのメッセージ
        public const int WM_SYSCOMMAND = 0x0112;
        // マウスのホイールが回転したときのメッセージ
        public const int WM_MOUSEWHEEL = 0x020A;
        // 貼り付けのメッセージ
        public const int WM_PASTE = 0x0302;
        // ウィンドウを閉じるシステムコマンド
        public const int SC_CLOSE = 0xF060;
   
        // 横と縦の位置情報を扱うための構造体
        public struct POINT
        {
            // 左からの距離
            public int X;
            // 上からの距離
            public int Y;
        }
        // 四角形の情報を扱うための構造体
        public struct RECT
        {
            // 枠線の左上の位置情報
            public int Left;
            public int Top;
            // 枠線の右下の位置情報
            public int Right;
            public int Bottom;
        }
        // ウィンドウの情報を扱うための構造体
        public struct WINDOWPLACEMENT
        {
            // 構造体の長さ
            public int Length;
            // 概ね0を設定する
            public int Flags;
            // 表示されているか
            public int ShowCmd;
            // 最小化時と最大化時の位置情報
            public POINT MinPosition;
            public POINT MaxPosition;
            // 通常時の位置情報
            public RECT NormalPosition;
        }
        /// <summary>
        /// ウィンドウの状態を取得する
        /// </summary>
        /// <param name="hwnd">ハンドル</param>
        /// <param name="windowPlacement">状態にアクセスする為の構造体</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hwnd, ref WINDOWPLACEMENT windowPlacement);

        // 関連付けの検索にかかわる API 関数
        [DllImport("shell32.dll")]
        public static extern int FindExecutable(string lpFile, string lpDirectory, System.Text.StringBuilder lpResult);

        /// <summary>
        /// 長方形に関するクラスのラッパー
        /// 四角形の大きさを調べるのに利用する
        /// </summary>
        public static class RectCoverter
        {
            /// <summary>
            /// 指定された領域に納まる様に、補正した四角形を返します。
            /// </summary>
            /// <param name="baseRect">収めたい領域</param>
            /// <param name="floatRect">収める四角形</param>
            /// <returns>補正後の四角形</returns>
            public static RECT ToInner(RECT baseRect, RECT floatRect)
            {
                // Rectangle has settable X and Y with fixed Width and Height, so every correction
                // below moves the rectangle without resizing it.
                Rectangle BaseRect = ToRectangle(baseRect);
                Rectangle FloatRect = ToRectangle(floatRect);
                // 上からはみ出していた場合
                if (FloatRect.Top < BaseRect.Top)
                {
                    // The top and left edges are clamped first. The bottom and right checks after
                    // them can still push the rectangle back past these edges when it is larger
                    // than the base.
                    FloatRect.Y = BaseRect.Top;
                }
                // 左からはみ出していた場合
                if (FloatRect.Left < BaseRect.Left)
                {
                    FloatRect.X = BaseRect.Left;
                }
                // 下からはみ出していた場合
                if (BaseRect.Bottom < FloatRect.Bottom)
                {
                    // For example, with a base from 0 to 100 and a 30-high rectangle at Y 90, the
                    // bottom is 120, which is greater than 100, so Y becomes 100 - 30 = 70.
                    FloatRect.Y = BaseRect.Bottom - FloatRect.Height;
                }
                // 右からはみ出していた場合
                if (BaseRect.Right < FloatRect.Right)
                {
                    FloatRect.X = BaseRect.Right - FloatRect.Width;
                }
                // 大きすぎる場合は中央に
                if (FloatRect.Top < BaseRect.Top)
                {
                    // This is reached only when the bottom clamp pushed Top above the base, which
                    // means the rectangle is taller than the base. For example, a base 100 high
                    // and a rectangle 150 high: Y goes from -10 to 0, then to -50, and finally to
                    // (100 - 150) / 2 = -25, so it overhangs by 25 on each side.
                    FloatRect.Y = BaseRect.Top + (BaseRect.Height - FloatRect.Height) / 2;
                }
                // 大きすぎる場合は中央に
                if (FloatRect.Left < BaseRect.Left)
                {
                    // The horizontal case mirrors the vertical one. A rectangle wider than the
                    // base is centred, with the excess split evenly and integer division
                    // truncating toward zero.
                    FloatRect.X = BaseRect.Left + (BaseRect.Width - FloatRect.Width) / 2;
                }
                return FromRectangle(FloatRect);
            }
            /// <summary>
            /// 指定された中央にフィットする様に、補正した四角形を返します。
            /// </summary>
            /// <param name="baseRect">中央に位置したい領域</param>
            /// <param name="floatRect">中央に位置させたい四角形</param>
            /// <returns></returns>
            public static RECT ToCenter(RECT baseRect, RECT floatRect)
            {
                Rectangle BaseRect = ToRectangle(baseRect);
                Rectangle FloatRect = ToRectangle(floatRect);
                // 中央に移動させた四角形
                Rectangle CenterRect = new Rectangle(BaseRect.Left + (BaseRect.Width - FloatRect.Width) / 2, BaseRect.Top + (BaseRect.Height - FloatRect.Height) / 2, FloatRect.Width, FloatRect.Height);
                // The centre uses integer division. For example, a base with Left 0 and Width 100
                // and a rectangle 41 wide gives X = (100 - 41) / 2 = 29. Size is kept even when
                // the result extends past the base.
                return FromRectangle(CenterRect);
            }
            /// <summary>
            /// Rectangle形式からRECT型構造体へ変換
            /// </summary>
            /// <param name="rect">Rectangle形式</param>
            /// <returns>RECT型構造体</returns>
            public static RECT FromRectangle(Rectangle rect)
            {
                // Rectangle.Right and Bottom are X + Width and Y + Height. A Rectangle at (10, 20)
                // of size 30 by 40 therefore becomes Left 10, Top 20, Right 40 and Bottom 60.
                RECT newRect;
                newRect.Left = rect.Left;
                newRect.Top = rect.Top;
                newRect.Right = rect.Right;
                newRect.Bottom = rect.Bottom;
                return newRect;
            }
            /// <summary>
            /// RECT型構造体からRectangle形式へ変換
            /// </summary>
            /// <param name="rect">RECT型構造体</param>
            /// <returns>Rectangle形式</returns>
            public static Rectangle ToRectangle(RECT rect)
            {
                Rectangle newRect = new Rectangle();
                newRect.X = rect.Left;
                newRect.Y = rect.Top;
                // Width and Height come from the differences between edges. A RECT whose Right is
                // less than its Left gives a negative Width, and that value is carried through
                // unchanged.
                newRect.Width = rect.Right - rect.Left;
                newRect.Height = rect.Bottom - rect.Top;
                return newRect;
            }
        }
    }
}
