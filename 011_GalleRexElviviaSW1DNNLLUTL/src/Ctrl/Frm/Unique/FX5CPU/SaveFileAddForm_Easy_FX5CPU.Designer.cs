namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    partial class SaveFileAddForm_Easy_FX5CPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileAddForm_Easy_FX5CPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFileAddName = new System.Windows.Forms.Label();
            this.chkFileAddName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileAddDate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.chkFileAddTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSaveFileExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.grpSaveFileNameDateType = new System.Windows.Forms.GroupBox();
            this.lblSaveFileNameDateTypeFileCreate = new System.Windows.Forms.Label();
            this.lblSaveFileNameDateTypeCondition = new System.Windows.Forms.Label();
            this.rdoSaveFileNameDateTypeFileCreate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoSaveFileNameDateTypeCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpSaveFileNameDateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblFileAddName
            // 
            resources.ApplyResources(this.lblFileAddName, "lblFileAddName");
            this.lblFileAddName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddName.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.lblFileAddName.Name = "lblFileAddName";
            // 
            // chkFileAddName
            // 
            resources.ApplyResources(this.chkFileAddName, "chkFileAddName");
            this.chkFileAddName.BoolValue = false;
            this.chkFileAddName.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.chkFileAddName.Name = "chkFileAddName";
            this.chkFileAddName.UseVisualStyleBackColor = true;
            this.chkFileAddName.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFileAddDate
            // 
            resources.ApplyResources(this.chkFileAddDate, "chkFileAddDate");
            this.chkFileAddDate.BoolValue = false;
            this.chkFileAddDate.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.chkFileAddDate.Name = "chkFileAddDate";
            this.chkFileAddDate.UseVisualStyleBackColor = true;
            this.chkFileAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFileAddTime
            // 
            resources.ApplyResources(this.chkFileAddTime, "chkFileAddTime");
            this.chkFileAddTime.BoolValue = false;
            this.chkFileAddTime.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.chkFileAddTime.Name = "chkFileAddTime";
            this.chkFileAddTime.UseVisualStyleBackColor = true;
            this.chkFileAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSaveFileExample
            // 
            resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
            this.lblSaveFileExample.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.lblSaveFileExample.Name = "lblSaveFileExample";
            // 
            // txtSaveFileExample
            // 
            resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
            this.txtSaveFileExample.BaseWndPrcFlg = false;
            this.txtSaveFileExample.InputKanaFlg = false;
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.StringValue = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.txtSaveFileExample.TabStop = false;
            // 
            // grpSaveFileNameDateType
            // 
            resources.ApplyResources(this.grpSaveFileNameDateType, "grpSaveFileNameDateType");
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Name = "grpSaveFileNameDateType";
            this.grpSaveFileNameDateType.TabStop = false;
            // 
            // lblSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeFileCreate, "lblSaveFileNameDateTypeFileCreate");
            this.lblSaveFileNameDateTypeFileCreate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeFileCreate.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.lblSaveFileNameDateTypeFileCreate.Name = "lblSaveFileNameDateTypeFileCreate";
            // 
            // lblSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeCondition, "lblSaveFileNameDateTypeCondition");
            this.lblSaveFileNameDateTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeCondition.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.lblSaveFileNameDateTypeCondition.Name = "lblSaveFileNameDateTypeCondition";
            // 
            // rdoSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeFileCreate, "rdoSaveFileNameDateTypeFileCreate");
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = false;
            this.rdoSaveFileNameDateTypeFileCreate.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.rdoSaveFileNameDateTypeFileCreate.Name = "rdoSaveFileNameDateTypeFileCreate";
            this.rdoSaveFileNameDateTypeFileCreate.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeFileCreate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeCondition, "rdoSaveFileNameDateTypeCondition");
            this.rdoSaveFileNameDateTypeCondition.BoolValue = false;
            this.rdoSaveFileNameDateTypeCondition.ImageKey = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OpenProjectNoSupportOSErrMsg;
            this.rdoSaveFileNameDateTypeCondition.Name = "rdoSaveFileNameDateTypeCondition";
            this.rdoSaveFileNameDateTypeCondition.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // SaveFileAddForm_Easy_FX5CPU
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpSaveFileNameDateType);
            this.Controls.Add(this.txtSaveFileExample);
            this.Controls.Add(this.lblSaveFileExample);
            this.Controls.Add(this.chkFileAddTime);
            this.Controls.Add(this.chkFileAddDate);
            this.Controls.Add(this.chkFileAddName);
            this.Controls.Add(this.lblFileAddName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileAddForm_Easy_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveFileAddForm_Easy_FX5CPU_FormClosing);
            this.Load += new System.EventHandler(this.SaveFileAddForm_Easy_FX5CPU_Load);
            this.grpSaveFileNameDateType.ResumeLayout(false);
            this.grpSaveFileNameDateType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblFileAddName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddDate;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddTime;
        private System.Windows.Forms.Label lblSaveFileExample;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtSaveFileExample;
        private System.Windows.Forms.GroupBox grpSaveFileNameDateType;
        private System.Windows.Forms.Label lblSaveFileNameDateTypeFileCreate;
        private System.Windows.Forms.Label lblSaveFileNameDateTypeCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeFileCreate;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeCondition;
    }
}
