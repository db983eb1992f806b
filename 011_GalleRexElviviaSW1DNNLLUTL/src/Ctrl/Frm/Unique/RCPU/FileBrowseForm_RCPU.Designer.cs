namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    partial class FileBrowseForm_RCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowseForm_RCPU));
            this.btnClose = new System.Windows.Forms.Button();
            this.lsvFile = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblStatic001 = new System.Windows.Forms.Label();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnParentDirectory = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomBrowserAdressTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblMemory = new System.Windows.Forms.Label();
            this.cboMemory = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lsvFile
            // 
            this.lsvFile.AllowDrop = true;
            resources.ApplyResources(this.lsvFile, "lsvFile");
            this.lsvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderSize,
            this.columnHeaderDateTime});
            this.lsvFile.Name = "lsvFile";
            this.lsvFile.OwnerDraw = true;
            this.lsvFile.SmallImageList = this.imageList1;
            this.lsvFile.UseCompatibleStateImageBehavior = false;
            this.lsvFile.View = System.Windows.Forms.View.Details;
            this.lsvFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvFile_ColumnClick);
            this.lsvFile.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lsvFile_DrawColumnHeader);
            this.lsvFile.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lsvFile_DrawItem);
            this.lsvFile.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lsvFile_DrawSubItem);
            this.lsvFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvFile_ItemDrag);
            this.lsvFile.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lsvFile_GiveFeedback);
            this.lsvFile.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lsvFile_QueryContinueDrag);
            this.lsvFile.DoubleClick += new System.EventHandler(this.lsvFile_DoubleClick);
            this.lsvFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvFile_KeyDown);
            this.lsvFile.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lsvFile_PreviewKeyDown);
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderSize
            // 
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            // 
            // columnHeaderDateTime
            // 
            resources.ApplyResources(this.columnHeaderDateTime, "columnHeaderDateTime");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder1.gif");
            this.imageList1.Images.SetKeyName(1, "cfg.ico");
            this.imageList1.Images.SetKeyName(2, "csv.ico");
            this.imageList1.Images.SetKeyName(3, "bin.ico");
            this.imageList1.Images.SetKeyName(4, "etc.ico");
            this.imageList1.Images.SetKeyName(5, "system.ico");
            this.imageList1.Images.SetKeyName(6, "evt.ico");
            // 
            // lblStatic001
            // 
            resources.ApplyResources(this.lblStatic001, "lblStatic001");
            this.lblStatic001.Name = "lblStatic001";
            // 
            // btnMove
            // 
            resources.ApplyResources(this.btnMove, "btnMove");
            this.btnMove.Name = "btnMove";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnParentDirectory
            // 
            resources.ApplyResources(this.btnParentDirectory, "btnParentDirectory");
            this.btnParentDirectory.Name = "btnParentDirectory";
            this.btnParentDirectory.UseVisualStyleBackColor = true;
            this.btnParentDirectory.Click += new System.EventHandler(this.btnParentDirectory_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.ImageList = this.imageList2;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "upload.ico");
            this.imageList2.Images.SetKeyName(1, "download.ico");
            this.imageList2.Images.SetKeyName(2, "delete.ico");
            this.imageList2.Images.SetKeyName(3, "rename.ico");
            this.imageList2.Images.SetKeyName(4, "directory.ico");
            this.imageList2.Images.SetKeyName(5, "direct.png");
            this.imageList2.Images.SetKeyName(6, "upload.png");
            this.imageList2.Images.SetKeyName(7, "download.png");
            this.imageList2.Images.SetKeyName(8, "delete.png");
            this.imageList2.Images.SetKeyName(9, "rename.png");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ImageList = this.imageList2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BaseWndPrcFlg = false;
            this.txtAddress.InputKanaFlg = false;
            this.txtAddress.IsRequired = false;
            this.txtAddress.ItemName = null;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            this.txtAddress.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtAddress_PreviewKeyDown);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // lblMemory
            // 
            resources.ApplyResources(this.lblMemory, "lblMemory");
            this.lblMemory.Name = "lblMemory";
            // 
            // cboMemory
            // 
            this.cboMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMemory.FormattingEnabled = true;
            resources.ApplyResources(this.cboMemory, "cboMemory");
            this.cboMemory.Name = "cboMemory";
            this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);
            // 
            // FileBrowseForm_RCPU
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cboMemory);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnParentDirectory);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.lblMemory);
            this.Controls.Add(this.lblStatic001);
            this.Controls.Add(this.lsvFile);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileBrowseForm_RCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileBrowseForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileBrowseForm_FormClosed);
            this.Load += new System.EventHandler(this.FileBrowseForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView lsvFile;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblStatic001;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnParentDirectory;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnUpdate;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomBrowserAdressTextBox txtAddress;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblMemory;
        private System.Windows.Forms.ComboBox cboMemory;
    }
}
