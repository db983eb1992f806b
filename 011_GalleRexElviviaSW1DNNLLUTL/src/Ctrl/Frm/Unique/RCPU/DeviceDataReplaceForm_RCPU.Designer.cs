namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    partial class DeviceDataReplaceForm_RCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataReplaceForm_RCPU));
            this.lblSettingPlace = new System.Windows.Forms.Label();
            this.cmbSettingPlace = new System.Windows.Forms.ComboBox();
            this.grdReplace = new System.Windows.Forms.DataGridView();
            this.colDeviceOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdReplace)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSettingPlace
            // 
            resources.ApplyResources(this.lblSettingPlace, "lblSettingPlace");
            this.lblSettingPlace.Name = "lblSettingPlace";
            // 
            // cmbSettingPlace
            // 
            this.cmbSettingPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSettingPlace.FormattingEnabled = true;
            this.cmbSettingPlace.Items.AddRange(new object[] {
            resources.GetString("cmbSettingPlace.Items"),
            resources.GetString("cmbSettingPlace.Items1")});
            resources.ApplyResources(this.cmbSettingPlace, "cmbSettingPlace");
            this.cmbSettingPlace.Name = "cmbSettingPlace";
            // 
            // grdReplace
            // 
            this.grdReplace.AllowUserToAddRows = false;
            this.grdReplace.AllowUserToDeleteRows = false;
            this.grdReplace.AllowUserToResizeRows = false;
            this.grdReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeviceOld,
            this.colDeviceNew,
            this.colPoint});
            resources.ApplyResources(this.grdReplace, "grdReplace");
            this.grdReplace.Name = "grdReplace";
            this.grdReplace.RowHeadersWidth = 50;
            // 
            // colDeviceOld
            // 
            resources.ApplyResources(this.colDeviceOld, "colDeviceOld");
            this.colDeviceOld.MaxInputLength = 32;
            this.colDeviceOld.Name = "colDeviceOld";
            this.colDeviceOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDeviceNew
            // 
            resources.ApplyResources(this.colDeviceNew, "colDeviceNew");
            this.colDeviceNew.MaxInputLength = 32;
            this.colDeviceNew.Name = "colDeviceNew";
            this.colDeviceNew.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoint
            // 
            resources.ApplyResources(this.colPoint, "colPoint");
            this.colPoint.MaxInputLength = 6;
            this.colPoint.Name = "colPoint";
            this.colPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceDataReplaceForm_RCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.grdReplace);
            this.Controls.Add(this.cmbSettingPlace);
            this.Controls.Add(this.lblSettingPlace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataReplaceForm_RCPU";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.grdReplace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSettingPlace;
        private System.Windows.Forms.ComboBox cmbSettingPlace;
        private System.Windows.Forms.DataGridView grdReplace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoint;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnCancel;
    }
}
