/*
 * Shows an IPv4 address as four numeric boxes separated by dot labels. Key presses in each box are
 * limited to digits, backspace and Ctrl input, and a period moves to the next box, wrapping from
 * the fourth to the first. Each text change is checked against 0–255 and then passed on as
 * IPAddressChanged. The IPAddress property builds an address from the four texts through
 * NetworkUtil and writes one back by splitting on dots.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl
{
    /// <summary>
    /// IP アドレスコントロールのクラスです。
    /// </summary>
    public class IPAddressControl : UserControl
    {
        #region フィールド定義
        /// <summary>
        /// イベントハンドラを宣言
        /// </summary>
        private EventHandler _ipAddressChangedHandler;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The boxes hold the octets left to right; InitializeComponent places them at x = 0, 32,
        /// 64 and 96 with tab indexes 0, 2, 4 and 6, and the dot labels fill the odd indexes
        /// between them.
        /// </summary>
        private CustomConnectIPAddressTextBox_RCPU textBox_address1;
        private CustomConnectIPAddressTextBox_RCPU textBox_address2;
        private CustomConnectIPAddressTextBox_RCPU textBox_address3;
        private CustomConnectIPAddressTextBox_RCPU textBox_address4;
        private Label label1;
        private Label label2;
        private Label label3;
        #endregion

        #region イベント定義
        /// <summary>
        /// IPAddress プロパティの値が変更された場合に発生します。
        /// </summary>
        [Description("IPアドレスプロパティの値が変更された場合に発生します。")]
        [Category("カスタマイズ")]
        public event EventHandler IPAddressChanged
        {
            // Handlers are kept in the private delegate field that OnIPAddressChanged reads.
            add { _ipAddressChangedHandler = (EventHandler)Delegate.Combine(_ipAddressChangedHandler, value); }
            remove { _ipAddressChangedHandler = (EventHandler)Delegate.Remove(_ipAddressChangedHandler, value); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public IPAddressControl()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// IP アドレスを取得または設定します。
        /// </summary>
        public System.Net.IPAddress IPAddress
        {
            get
            {
                try
                {
                    // Any exception from NetworkUtil.GetIPAddress is swallowed and null is
                    // returned, so callers check for null.
                    return NetworkUtil.GetIPAddress(textBox_address1.Text, textBox_address2.Text, textBox_address3.Text, textBox_address4.Text);
                }
                catch (Exception)
                {
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    textBox_address1.Text = "";
                    textBox_address2.Text = "";
                    textBox_address3.Text = "";
                    textBox_address4.Text = "";
                    return;
                }
                string[] parts = value.ToString().Split('.');
                textBox_address1.Text = parts[0];
                textBox_address2.Text = parts[1];
                textBox_address3.Text = parts[2];
                textBox_address4.Text = parts[3];
            }
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// IP アドレスを文字列で返します。
        /// </summary>
        public override string ToString()
        {
            // Joins the raw box texts unchecked, so an empty box shows as a gap, for example
            // "192..0.1".
            return string.Format("{0}.{1}.{2}.{3}",
                textBox_address1.Text, textBox_address2.Text, textBox_address3.Text, textBox_address4.Text);
        }

        /// <summary>
        /// 読み取り専用への切り替えを行います。
        /// </summary>
        public void ChangeReadOnlyIPAddressControl()
        {
            // ReadOnly 化
            textBox_address1.ReadOnly = true;
            textBox_address2.ReadOnly = true;
            textBox_address3.ReadOnly = true;
            textBox_address4.ReadOnly = true;
            // バックカラー変更
            this.BackColor = SystemColors.Control;
            // The EnabledChanged handler sets colours from Enabled only, so toggling Enabled
            // afterwards replaces these colours while ReadOnly stays set.
            this.textBox_address1.BackColor = SystemColors.Control;
            this.textBox_address2.BackColor = SystemColors.Control;
            this.textBox_address3.BackColor = SystemColors.Control;
            this.textBox_address4.BackColor = SystemColors.Control;
            // ラベル BackColor(.)
            this.label1.BackColor = SystemColors.Control;
            this.label2.BackColor = SystemColors.Control;
            this.label3.BackColor = SystemColors.Control;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Shared by all four boxes: an empty box or a number from 0 to 255 is reported through
        /// IPAddressChanged, and anything else, such as "300" or text that fails to convert,
        /// becomes "255".
        /// </summary>
        private void textBox_address_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            if (textBox.Text.Length == 0)
            {
                OnIPAddressChanged(sender, e);
                return;
            }
            try
            {
                int value = Convert.ToInt32(textBox.Text);
                if (value >= 0 && value <= 255)
                {
                    OnIPAddressChanged(sender, e);
                    return;
                }
            }
            catch (Exception)
            {
            }
            // Setting the text re-enters this handler, which accepts 255 and raises the event, so
            // a rejected entry still ends in one notification.
            textBox.Text = "255";
        }

        /// <summary>
        /// The sender passed on is the individual text box, not this control.
        /// </summary>
        private void OnIPAddressChanged(object sender, EventArgs e)
        {
            EventHandler handler = _ipAddressChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void textBox_address1_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(sender, e, textBox_address2);
        }

        private void textBox_address2_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(sender, e, textBox_address3);
        }

        private void textBox_address3_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(sender, e, textBox_address4);
        }

        private void textBox_address4_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(sender, e, textBox_address1);
        }

        /// <summary>
        /// Ctrl held alone, or backspace, passes untouched; a period is swallowed and focuses
        /// nextTextBox with its text selected so typing replaces it; digits pass; every other
        /// character is swallowed.
        /// </summary>
        private void HandleKeyPress(object sender, KeyPressEventArgs e, TextBox nextTextBox)
        {
            // Ctrl 押下中とバックスペースはそのまま処理
            if (Control.ModifierKeys == Keys.Control || e.KeyChar == '\b')
            {
                return;
            }
            // ピリオドで次の入力欄へ移動
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                nextTextBox.Focus();
                nextTextBox.SelectionStart = 0;
                nextTextBox.SelectionLength = nextTextBox.Text.Length;
                return;
            }
            // 数字のみ入力可
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Gives every child and the control itself the Window colour when enabled or the Control
        /// colour when disabled, then repaints.
        /// </summary>
        private void IPAddressControl_EnabledChanged(object sender, EventArgs e)
        {
            Color color = this.Enabled ? SystemColors.Window : SystemColors.Control;
            foreach (Control control in this.Controls)
            {
                control.BackColor = color;
            }
            this.BackColor = color;
            this.Refresh();
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box gets MaxLength 3, no border, centred text and disabled IME; its KeyPress goes
        /// to its own handler and TextChanged to the shared one.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_address1 = new CustomConnectIPAddressTextBox_RCPU();
            this.textBox_address2 = new CustomConnectIPAddressTextBox_RCPU();
            this.textBox_address3 = new CustomConnectIPAddressTextBox_RCPU();
            this.textBox_address4 = new CustomConnectIPAddressTextBox_RCPU();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // textBox_address1
            // 
            this.textBox_address1.Anchor = AnchorStyles.None;
            this.textBox_address1.BackColor = SystemColors.Window;
            this.textBox_address1.BorderStyle = BorderStyle.None;
            this.textBox_address1.ImeMode = ImeMode.Disable;
            this.textBox_address1.Location = new Point(0, 0);
            this.textBox_address1.MaxLength = 3;
            this.textBox_address1.Name = "textBox_address1";
            this.textBox_address1.Size = new Size(24, 13);
            this.textBox_address1.TabIndex = 0;
            this.textBox_address1.TextAlign = HorizontalAlignment.Center;
            this.textBox_address1.KeyPress += new KeyPressEventHandler(this.textBox_address1_KeyPress);
            this.textBox_address1.TextChanged += new EventHandler(this.textBox_address_TextChanged);
            // 
            // textBox_address2
            // 
            this.textBox_address2.Anchor = AnchorStyles.None;
            this.textBox_address2.BackColor = SystemColors.Window;
            this.textBox_address2.BorderStyle = BorderStyle.None;
            this.textBox_address2.ImeMode = ImeMode.Disable;
            this.textBox_address2.Location = new Point(32, 0);
            this.textBox_address2.MaxLength = 3;
            this.textBox_address2.Name = "textBox_address2";
            this.textBox_address2.Size = new Size(24, 13);
            this.textBox_address2.TabIndex = 2;
            this.textBox_address2.TextAlign = HorizontalAlignment.Center;
            this.textBox_address2.KeyPress += new KeyPressEventHandler(this.textBox_address2_KeyPress);
            this.textBox_address2.TextChanged += new EventHandler(this.textBox_address_TextChanged);
            // 
            // textBox_address3
            // 
            this.textBox_address3.Anchor = AnchorStyles.None;
            this.textBox_address3.BackColor = SystemColors.Window;
            this.textBox_address3.BorderStyle = BorderStyle.None;
            this.textBox_address3.ImeMode = ImeMode.Disable;
            this.textBox_address3.Location = new Point(64, 0);
            this.textBox_address3.MaxLength = 3;
            this.textBox_address3.Name = "textBox_address3";
            this.textBox_address3.Size = new Size(24, 13);
            this.textBox_address3.TabIndex = 4;
            this.textBox_address3.TextAlign = HorizontalAlignment.Center;
            this.textBox_address3.KeyPress += new KeyPressEventHandler(this.textBox_address3_KeyPress);
            this.textBox_address3.TextChanged += new EventHandler(this.textBox_address_TextChanged);
            // 
            // textBox_address4
            // 
            this.textBox_address4.Anchor = AnchorStyles.None;
            this.textBox_address4.BackColor = SystemColors.Window;
            this.textBox_address4.BorderStyle = BorderStyle.None;
            this.textBox_address4.ImeMode = ImeMode.Disable;
            this.textBox_address4.Location = new Point(96, 0);
            this.textBox_address4.MaxLength = 3;
            this.textBox_address4.Name = "textBox_address4";
            this.textBox_address4.Size = new Size(24, 13);
            this.textBox_address4.TabIndex = 6;
            this.textBox_address4.TextAlign = HorizontalAlignment.Center;
            this.textBox_address4.KeyPress += new KeyPressEventHandler(this.textBox_address4_KeyPress);
            this.textBox_address4.TextChanged += new EventHandler(this.textBox_address_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.BackColor = SystemColors.Window;
            this.label1.Location = new Point(24, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(8, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.BackColor = SystemColors.Window;
            this.label2.Location = new Point(56, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(8, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = ".";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.BackColor = SystemColors.Window;
            this.label3.Location = new Point(88, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(8, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = ".";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // IPAddressControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_address4);
            this.Controls.Add(this.textBox_address3);
            this.Controls.Add(this.textBox_address2);
            this.Controls.Add(this.textBox_address1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = SystemColors.WindowText;
            this.Name = "IPAddressControl";
            this.Size = new Size(120, 12);
            this.EnabledChanged += new EventHandler(this.IPAddressControl_EnabledChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
