/*
 * Filters typed characters so that only digits and backspace get into the text box, and reverts
 * any text that grows beyond MaxLength. The constructor runs InitializeComponent, which subscribes
 * the KeyPress handler. That handler reads the Ctrl key state through the User32 GetKeyState call
 * and skips the check while Ctrl is held. Otherwise it marks characters that KeyCheck rejects as
 * handled. The TextChanged override keeps backupChanged as the last accepted text to restore.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 拡張テキストボックス(IPアドレス専用)
    /// </summary>
    public class CustomIpAddressTextBox : CustomCharTextBox
    {
        #region コンポーネントデザイナ変数
        /// <summary>
        /// Designer container that stays null unless components are added, which is why Dispose
        /// checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region インポート
        /// <summary>
        /// 仮想キーの状態取得
        /// </summary>
        /// <param name="nVirtKey">仮想キーコード</param>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern private short GetKeyState(int nVirtKey);
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs in both the disposing and finalizer paths, so base-class
            // resources are released either way.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomIpAddressTextBox
            // 
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomIpAddressTextBox_KeyPress);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomIpAddressTextBox()
        {
            // Without this call the KeyPress handler is never subscribed and no character
            // filtering happens.
            InitializeComponent();
        }

        /// <summary>
        /// 文字チェックを行う処理です。
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <returns>True:入力可能、False:エラー</returns>
        protected override bool KeyCheck(char c)
        {
            bool result = true;

            // The character class matches a digit or backspace, so '7' returns true, while '.'
            // returns false and the KeyPress handler sets Handled to drop it.
            result = System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[0-9\b]");

            return result;
        }

        #region イベント
        /// <summary>
        /// KeyPressイベントが発生した場合の処理です。
        /// Ctrlキーが押されている場合は何もせず、それ以外の場合は
        /// KeyCheck関数で入力文字のチェックを行い、入力可能でない文字を無効にします。
        /// </summary>
        /// <param name="e">KeyPressイベントの情報。
        /// .Handled
        /// →True:入力文字を無効にする
        /// →False:入力文字を有効にする</param>
        /// <param name="sender">オブジェクト</param>
        private void CustomIpAddressTextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e
        )
        {
            // Ctrlキー入力の判定を行う
            short CtrlKey_State = GetKeyState(17);
            // Ctrlキー入力がある場合
            if (CtrlKey_State < 0)
            {
                // 何もせずに終了する
                return;
            }
            // 文字チェックを行い、エラーの場合は入力文字を無効にする
            e.Handled = !KeyCheck(e.KeyChar);
        }

        /// <summary>
        /// TextChangedイベントが発生した場合の処理です。
        /// IMEが無効でない場合、入力文字数が最大長を超えていれば変更前の文字列に戻します。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">TextChanged時の情報</param>
        public override void CustomTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            // With MaxLength 15, a change producing 16 characters restores backupChanged. A change
            // within the limit becomes the new backup. When ImeMode is Disable, nothing is checked
            // and the backup is left as it was.
            string strTextBox = this.Text;

            //---カスタムテキストボックス変更判定に使用-----------
            //ここから
            if (this.ImeMode != ImeMode.Disable)
            {
                //入力規制で多い場合は入力前の文字列に戻す
                if (strTextBox.Length > MaxLength)
                {
                    //変更前の文字列へ置き換え
                    strTextBox = backupChanged;
                }

                //テキスト更新
                Text = strTextBox;

                //変更前の文字列として保持
                backupChanged = strTextBox;
            }
            //ここまで
        }
        #endregion
    }
}
