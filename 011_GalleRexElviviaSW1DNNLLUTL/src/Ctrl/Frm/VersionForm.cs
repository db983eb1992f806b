/*
 * Shows an about dialog laid out from resources; on load it fills the version label with a minor
 * version and date string read through AppUtil.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using LCPULBinOut;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm {
    public class VersionForm : DialogForm {
        private IContainer components;
        private Label label_setupProcucts;
        private TextBox textBox_setupProducts;
        private Button button_ok;
        private Label lblStatic002;
        private PictureBox pictureBox_toolIcon;
        private Label lblVersion;
        private Label label_copyright;

        public VersionForm() {
            InitializeComponent();
        }

        private void VersionForm_Load(object sender, EventArgs e) {
            int    minorVer;
            string datetimeStr;
            // On a false return, lblVersion keeps the text that InitializeComponent applied from
            // resources.
            if (AppUtil.GetRegistryVersion(out minorVer, out datetimeStr)) {
                lblVersion.Text = String.Format(Resources.VersionFormMinorVersionFormat, minorVer, datetimeStr);
            }
        }

        protected override void Dispose(bool disposing) {
            // Only the explicit dispose path releases the designer components; the finalizer path
            // skips them.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button_ok returns DialogResult.Cancel and is also registered as the DialogCancelButton.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionForm));
            this.label_setupProcucts = new Label();
            this.textBox_setupProducts = new TextBox();
            this.button_ok = new Button();
            this.lblStatic002 = new Label();
            this.pictureBox_toolIcon = new PictureBox();
            this.lblVersion = new Label();
            this.label_copyright = new Label();
            ((ISupportInitialize)(this.pictureBox_toolIcon)).BeginInit();
            this.SuspendLayout();
            //
            // label_setupProcucts
            //
            this.label_setupProcucts.AccessibleDescription = null;
            this.label_setupProcucts.AccessibleName = null;
            resources.ApplyResources(this.label_setupProcucts, "label_setupProcucts");
            this.label_setupProcucts.Name = "label_setupProcucts";
            //
            // textBox_setupProducts
            //
            this.textBox_setupProducts.AccessibleDescription = null;
            this.textBox_setupProducts.AccessibleName = null;
            resources.ApplyResources(this.textBox_setupProducts, "textBox_setupProducts");
            this.textBox_setupProducts.BackgroundImage = null;
            this.textBox_setupProducts.Name = "textBox_setupProducts";
            this.textBox_setupProducts.ReadOnly = true;
            this.textBox_setupProducts.TabStop = false;
            //
            // button_ok
            //
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.DialogResult = DialogResult.Cancel;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            //
            // lblStatic002
            //
            this.lblStatic002.AccessibleDescription = null;
            this.lblStatic002.AccessibleName = null;
            resources.ApplyResources(this.lblStatic002, "lblStatic002");
            this.lblStatic002.Name = "lblStatic002";
            //
            // pictureBox_toolIcon
            //
            this.pictureBox_toolIcon.AccessibleDescription = null;
            this.pictureBox_toolIcon.AccessibleName = null;
            resources.ApplyResources(this.pictureBox_toolIcon, "pictureBox_toolIcon");
            this.pictureBox_toolIcon.BackgroundImage = null;
            this.pictureBox_toolIcon.ImageLocation = null;
            this.pictureBox_toolIcon.Name = "pictureBox_toolIcon";
            this.pictureBox_toolIcon.TabStop = false;
            //
            // lblVersion
            //
            this.lblVersion.AccessibleDescription = null;
            this.lblVersion.AccessibleName = null;
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            //
            // label_copyright
            //
            this.label_copyright.AccessibleDescription = null;
            this.label_copyright.AccessibleName = null;
            resources.ApplyResources(this.label_copyright, "label_copyright");
            this.label_copyright.Name = "label_copyright";
            //
            // VersionForm
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.label_copyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pictureBox_toolIcon);
            this.Controls.Add(this.lblStatic002);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_setupProducts);
            this.Controls.Add(this.label_setupProcucts);
            this.DialogCancelButton = this.button_ok;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.VersionForm_Load);
            ((ISupportInitialize)(this.pictureBox_toolIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
