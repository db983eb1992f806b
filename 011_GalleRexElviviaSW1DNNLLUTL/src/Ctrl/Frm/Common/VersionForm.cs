using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// ツールのバージョンを表示するフォーム
    /// </summary>
    public class VersionForm :
        DialogForm
    {
        private System.ComponentModel.IContainer components;
        private Label label_setupProcucts;
        private TextBox textBox_setupProducts;
        /// <summary>
        /// Its DialogResult is Cancel, so a click closes the dialog shown with ShowDialog and
        /// returns Cancel.
        /// </summary>
        private Button button_ok;
        private Label lblStatic002;
        private PictureBox pictureBox_toolIcon;
        private Label lblVersion;
        private Label label_copyright;

        /// <summary>
		/// コンストラクタ
        /// </summary>
        public VersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every control is configured and added, so it runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionForm));
            this.label_setupProcucts = new Label();
            this.textBox_setupProducts = new TextBox();
            this.button_ok = new Button();
            this.lblStatic002 = new Label();
            this.pictureBox_toolIcon = new PictureBox();
            this.lblVersion = new Label();
            this.label_copyright = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_toolIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label_setupProcucts
            // 
            resources.ApplyResources(this.label_setupProcucts, "label_setupProcucts");
            this.label_setupProcucts.Name = "label_setupProcucts";
            // 
            // textBox_setupProducts
            // 
            resources.ApplyResources(this.textBox_setupProducts, "textBox_setupProducts");
            this.textBox_setupProducts.Name = "textBox_setupProducts";
            this.textBox_setupProducts.ReadOnly = true;
            this.textBox_setupProducts.TabStop = false;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = DialogResult.Cancel;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // lblStatic002
            // 
            resources.ApplyResources(this.lblStatic002, "lblStatic002");
            this.lblStatic002.Name = "lblStatic002";
            // 
            // pictureBox_toolIcon
            // 
            resources.ApplyResources(this.pictureBox_toolIcon, "pictureBox_toolIcon");
            this.pictureBox_toolIcon.Name = "pictureBox_toolIcon";
            this.pictureBox_toolIcon.TabStop = false;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // label_copyright
            // 
            resources.ApplyResources(this.label_copyright, "label_copyright");
            this.label_copyright.Name = "label_copyright";
            // 
            // VersionForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_copyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pictureBox_toolIcon);
            this.Controls.Add(this.lblStatic002);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_setupProducts);
            this.Controls.Add(this.label_setupProcucts);
            this.DialogCancelButton = this.button_ok;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.VersionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_toolIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// バージョンフォーム.フォームロード
        /// </summary>
        /// <param name ="sender">フォームロードの送り主</param>
        /// <param name ="e">フォームロードのイベント引数</param>
        private void VersionForm_Load(object sender, System.EventArgs e)
        {
        	int formNum;
        	string minorVersion;
        	// If the lookup fails, lblVersion keeps the text applied from resources.
        	if (AppUtil.GetRegistryVersion(out formNum,out minorVersion))
        	{
        		// The resource format receives formNum as argument 0 and minorVersion as argument
        		// 1.
        		lblVersion.Text = String.Format(Properties.Resources.VersionFormMinorVersionFormat,formNum,minorVersion);
        	}
        }
    }
}
