namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    partial class BufferCapacityForm_LQCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BufferCapacityForm_LQCPU));
            this.grdBufferCapacity = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblBufferCapacitySubDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdBufferCapacity)).BeginInit();
            this.SuspendLayout();
            // 
            // grdBufferCapacity
            // 
            this.grdBufferCapacity.AccessibleDescription = null;
            this.grdBufferCapacity.AccessibleName = null;
            this.grdBufferCapacity.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdBufferCapacity.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdBufferCapacity.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdBufferCapacity, "grdBufferCapacity");
            this.grdBufferCapacity.BackColor = System.Drawing.Color.AliceBlue;
            this.grdBufferCapacity.BackgroundImage = null;
            this.grdBufferCapacity.ExtendLastCol = true;
            this.grdBufferCapacity.ItemName = null;
            this.grdBufferCapacity.Name = "grdBufferCapacity";
            this.grdBufferCapacity.Rows.Count = 12;
            this.grdBufferCapacity.Rows.DefaultSize = 16;
            this.grdBufferCapacity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdBufferCapacity.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdBufferCapacity.SelectedRows")));
            this.grdBufferCapacity.ShowCellLabels = true;
            this.grdBufferCapacity.StyleInfo = resources.GetString("grdBufferCapacity.StyleInfo");
            this.grdBufferCapacity.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdBufferCapacity.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdBufferCapacity_ValidateEdit);
            this.grdBufferCapacity.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdBufferCapacity_PreviewKeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblBufferCapacitySubDescription
            // 
            this.lblBufferCapacitySubDescription.AccessibleDescription = null;
            this.lblBufferCapacitySubDescription.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacitySubDescription, "lblBufferCapacitySubDescription");
            this.lblBufferCapacitySubDescription.CausesValidation = false;
            this.lblBufferCapacitySubDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblBufferCapacitySubDescription.Name = "lblBufferCapacitySubDescription";
            // 
            // BufferCapacityForm_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblBufferCapacitySubDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdBufferCapacity);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BufferCapacityForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdBufferCapacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdBufferCapacity;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblBufferCapacitySubDescription;
    }
}
