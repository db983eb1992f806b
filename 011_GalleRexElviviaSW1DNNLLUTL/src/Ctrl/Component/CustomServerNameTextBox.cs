/*
 * Limits a server-name text box by refusing a fixed set of punctuation, in addition to whatever
 * CustomCharTextBox.KeyCheck refuses. InitializeComponent wires the KeyPress handler, which
 * applies KeyCheck to every typed character unless Ctrl is held.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// サーバー名テキストボックス。
    /// 文字入力チェックで入力を制御し、サーバー名として扱える文字列のみ設定可能にする。
    /// </summary>
    public class CustomServerNameTextBox : CustomCharTextBox
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// キーの状態取得API
        /// </summary>
        /// <param name="nVirtKey"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(Int32 nVirtKey);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribes the KeyPress handler; the constructor must call this, otherwise typed keys
        /// are not filtered.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CustomServerNameTextBox
            //
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomServerNameTextBox_KeyPress);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomServerNameTextBox()
            : base()
        {
            InitializeComponent();
        }

        #region パブリック関数

        /// <summary>
        /// 入力キーチェック
        /// </summary>
        /// <param name="c">チェック対象</param>
        /// <returns>チェック結果</returns>
        protected override bool KeyCheck(char c)
        {
            bool bRet = false;
            // Backspace is always accepted and / + * : < = > ? \ | are always refused without
            // consulting the base class; every other character gets the base decision.
            switch (c)
            {
                // バックスペース
                case (char)Keys.Back:
                    bRet = true;
                    break;
                // "/"
                case '/':
                    bRet = false;
                    break;
                // "+"
                case '+':
                    bRet = false;
                    break;
                // "*"
                case '*':
                    bRet = false;
                    break;
                // ":"
                case ':':
                    bRet = false;
                    break;
                //"<"
                case '<':
                    bRet = false;
                    break;
                //"="
                case '=':
                    bRet = false;
                    break;
                //">"
                case '>':
                    bRet = false;
                    break;
                //"?"
                case '?':
                    bRet = false;
                    break;
                //"\"
                case '\\':
                    bRet = false;
                    break;
                //"|"
                case '|':
                    bRet = false;
                    break;
                default:
                    // Example: 'a' reaches here and gets whatever base.KeyCheck returns, while ':'
                    // was already refused above.
                    bRet = base.KeyCheck(c);
                    break;
            }
            return bRet;
        }

        #endregion

        #region 内部クラス

        /// <summary>
        /// CustomTextBox_KeyPressイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomServerNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With Ctrl held, the character is left unhandled, so Ctrl combinations pass through
            // without KeyCheck.
            short ret = GetKeyState((int)Keys.ControlKey);

            if ((ret & 0x8000) != 0)
            {
                return;
            }

            // Setting Handled to true suppresses the character, so a refused key such as '?' never
            // reaches the text; accepted keys keep Handled false.
            e.Handled = !this.KeyCheck(e.KeyChar);
        }

        #endregion

    }

}
