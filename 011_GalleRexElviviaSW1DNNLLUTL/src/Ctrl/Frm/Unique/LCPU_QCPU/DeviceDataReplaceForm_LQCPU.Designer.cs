namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    partial class DeviceDataReplaceForm_LQCPU
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataReplaceForm_LQCPU));
            this.lblSettingPlace = new System.Windows.Forms.Label();
            this.cmbSettingPlace = new System.Windows.Forms.ComboBox();
            this.lblDeviceOld = new System.Windows.Forms.Label();
            this.txtDeviceOld = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.lblDeviceNew = new System.Windows.Forms.Label();
            this.txtDeviceNew = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSettingPlace
            // 
            resources.ApplyResources(this.lblSettingPlace, "lblSettingPlace");
            this.lblSettingPlace.Name = "lblSettingPlace";
            // 
            // cmbSettingPlace
            // 
            resources.ApplyResources(this.cmbSettingPlace, "cmbSettingPlace");
            this.cmbSettingPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSettingPlace.Items.AddRange(new object[] {
            resources.GetString("cmbSettingPlace.Items"),
            resources.GetString("cmbSettingPlace.Items1")});
            this.cmbSettingPlace.Name = "cmbSettingPlace";
            // 
            // lblDeviceOld
            // 
            resources.ApplyResources(this.lblDeviceOld, "lblDeviceOld");
            this.lblDeviceOld.Name = "lblDeviceOld";
            // 
            // txtDeviceOld
            // 
            resources.ApplyResources(this.txtDeviceOld, "txtDeviceOld");
            this.txtDeviceOld.IsRequired = true;
            this.txtDeviceOld.Name = "txtDeviceOld";
            // 
            // lblDeviceNew
            // 
            resources.ApplyResources(this.lblDeviceNew, "lblDeviceNew");
            this.lblDeviceNew.Name = "lblDeviceNew";
            // 
            // txtDeviceNew
            // 
            resources.ApplyResources(this.txtDeviceNew, "txtDeviceNew");
            this.txtDeviceNew.IsRequired = true;
            this.txtDeviceNew.Name = "txtDeviceNew";
            // 
            // btnReplace
            // 
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceDataReplaceForm_LQCPU
            // 
            this.AcceptButton = this.btnReplace;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.txtDeviceNew);
            this.Controls.Add(this.lblDeviceNew);
            this.Controls.Add(this.txtDeviceOld);
            this.Controls.Add(this.lblDeviceOld);
            this.Controls.Add(this.cmbSettingPlace);
            this.Controls.Add(this.lblSettingPlace);
            this.DialogAcceptButton = this.btnReplace;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataReplaceForm_LQCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeviceDataReplaceForm_LQCPU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSettingPlace;
        private System.Windows.Forms.ComboBox cmbSettingPlace;
        private System.Windows.Forms.Label lblDeviceOld;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtDeviceOld;
        private System.Windows.Forms.Label lblDeviceNew;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtDeviceNew;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnCancel;
    }
}
