using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    /// <summary>
    /// 進捗状況表示画面
    /// </summary>
    public partial class OnlineLoggignSettingProgress : Form
    {
        private bool m_bCancel;

        /// <summary>
        /// キャンセルありか
        /// </summary>
        public bool BCancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggignSettingProgress()
        {
            // デザイン生成
            this.InitializeComponent();
            // Title初期化
            this.Text = string.Empty;
            // Message初期化
            this.txtNowSetting.Text = string.Empty;
            // Progress関連初期化
            this.txtPersent.Text = string.Empty;
            this.txtCount.Text = string.Empty;
            this.pgbLogging.Maximum = 100;
            this.pgbLogging.Minimum = 0;
            this.pgbLogging.Value = 0;
            // Refresh
            this.Refresh();
            // 中断フラグ初期化
            this.m_bCancel = false;
        }

        /// <summary>
        /// オーナー設定
        /// </summary>
        /// <param name="f">オーナー</param>
        public void SetOwner(Form f)
        {
            this.Owner = f;
        }

        /// <summary>
        /// タイトル設定
        /// </summary>
        /// <param name="strTitle">タイトル</param>
        public void SetTitle(string strTitle)
        {
            this.Text = strTitle;
            // Refresh repaints at once, so the new text shows even while the caller keeps the UI
            // thread busy.
            this.Refresh();
        }

        /// <summary>
        /// メッセージ設定
        /// </summary>
        /// <param name="strMessage">メッセージ</param>
        public void SetMessage(string strMessage)
        {
            this.txtNowSetting.Text = strMessage;
            this.Refresh();
        }

        /// <summary>
        /// Progress値設定
        /// </summary>
        /// <param name="iValue">プログレス値</param>
        public void SetProgressValue(int iValue)
        {
            // Value must lie within Minimum..Maximum or ProgressBar throws. The label shows the
            // raw value with "%", so it reads as a percentage only while the range is the default
            // 0..100.
            this.pgbLogging.Value = iValue;
            this.txtPersent.Text = string.Format("{0}%", iValue);
            this.Refresh();
        }

        /// <summary>
        /// Progressメッセージ値設定
        /// </summary>
        /// <param name="strMessage">表示メッセージ</param>
        public void SetProgressText(string strMessage)
        {
            this.txtPersent.Text = strMessage;
            this.Refresh();
        }

        /// <summary>
        /// Progress最大値設定
        /// </summary>
        /// <param name="iValue">プログレス値</param>
        public void SetProgressMax(int iValue)
        {
            // If Maximum drops below Value, ProgressBar lowers Value to match.
            this.pgbLogging.Maximum = iValue;
        }

        /// <summary>
        /// Progress最小値設定
        /// </summary>
        /// <param name="iValue">プログレス値</param>
        public void SetProgressMin(int iValue)
        {
            this.pgbLogging.Minimum = iValue;
        }

        /// <summary>
        /// Progress表示スタイル設定
        /// </summary>
        /// <param name="style">表示スタイル</param>
        public void SetProgressStyle(ProgressBarStyle style)
        {
            // In Marquee style, Value is not drawn, though the percent label still updates.
            this.pgbLogging.Style = style;
        }

        /// <summary>
        /// 自身の終了
        /// </summary>
        public void formClose()
        {
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender">parameter</param>
        /// <param name="e">parameter</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button only raises the flag and never closes the form. The caller has to poll
            // BCancel, and nothing here clears it.
            this.m_bCancel = true;
        }

        /// <summary>
        /// キャンセル関連機能設定
        /// </summary>
        /// <param name="bVisible">見えるか</param>
        /// <param name="bEnable">有効か</param>
        public void SetCancelFunc(bool bVisible, bool bEnable)
        {
            this.btnCancel.Visible = bVisible;
            this.btnCancel.Enabled = bEnable;
        }

        /// <summary>
        /// ShowDialog時の, フォーム右上のAltF4閉じるボタン無効化
        /// </summary>
        /// <param name="m">メッセージ引数</param>
        protected override void WndProc(ref Message m)
        {
            // WM_SYSCOMMAND = 274
            // SC_CLOSE      = 61536
            if (m.Msg == 274 && m.WParam.ToInt32() == 61536)
            {
            }
            else
            {
                // WM_SYSCOMMAND with SC_CLOSE is dropped, so Alt+F4 and the system menu cannot
                // close the dialog. All other messages go to the base handler. formClose calls
                // Close directly and does not pass through this path, so it still works.
                base.WndProc(ref m);
            }
        }
    }
}
