namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingDataControl_RCPU
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataControl_RCPU));
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblLoggingDataTitle = new System.Windows.Forms.Label();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuInsertClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuBatchInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.grdLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.lblTargetProgram = new System.Windows.Forms.Label();
            this.txtTargetProgram = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // lblLoggingDataTitle
            // 
            resources.ApplyResources(this.lblLoggingDataTitle, "lblLoggingDataTitle");
            this.lblLoggingDataTitle.Name = "lblLoggingDataTitle";
            // 
            // contextMenuDelete
            // 
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // contextMenuUpSetting
            // 
            resources.ApplyResources(this.contextMenuUpSetting, "contextMenuUpSetting");
            this.contextMenuUpSetting.Name = "contextMenuUpSetting";
            this.contextMenuUpSetting.Click += new System.EventHandler(this.contextMenuUpSetting_Click);
            // 
            // contextMenuInsertClipboardData
            // 
            resources.ApplyResources(this.contextMenuInsertClipboardData, "contextMenuInsertClipboardData");
            this.contextMenuInsertClipboardData.Name = "contextMenuInsertClipboardData";
            this.contextMenuInsertClipboardData.Click += new System.EventHandler(this.contextMenuInsertClipboardData_Click);
            // 
            // contextMenuDownSetting
            // 
            resources.ApplyResources(this.contextMenuDownSetting, "contextMenuDownSetting");
            this.contextMenuDownSetting.Name = "contextMenuDownSetting";
            this.contextMenuDownSetting.Click += new System.EventHandler(this.contextMenuDownSetting_Click);
            // 
            // contextMenuBatchInsertSetting
            // 
            resources.ApplyResources(this.contextMenuBatchInsertSetting, "contextMenuBatchInsertSetting");
            this.contextMenuBatchInsertSetting.Name = "contextMenuBatchInsertSetting";
            // 
            // contextMenuCopyInsertSetting
            // 
            resources.ApplyResources(this.contextMenuCopyInsertSetting, "contextMenuCopyInsertSetting");
            this.contextMenuCopyInsertSetting.Name = "contextMenuCopyInsertSetting";
            this.contextMenuCopyInsertSetting.Click += new System.EventHandler(this.contextMenuCopyInsertSetting_Click);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuBatchInsertSetting,
            this.toolStripSeparator1,
            this.contextMenuCutSetting,
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.contextMenuPasteClipboardData,
            this.toolStripSeparator,
            this.contextMenuCopyInsertSetting,
            this.contextMenuInsertClipboardData,
            this.contextMenuDelete,
            this.toolStripSeparator2,
            this.contextMenuUpSetting,
            this.contextMenuDownSetting});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuCutSetting
            // 
            resources.ApplyResources(this.contextMenuCutSetting, "contextMenuCutSetting");
            this.contextMenuCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            this.contextMenuCutSetting.Name = "contextMenuCutSetting";
            this.contextMenuCutSetting.Click += new System.EventHandler(this.contextMenuCutSetting_Click);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // contextMenuPasteClipboardData
            // 
            resources.ApplyResources(this.contextMenuPasteClipboardData, "contextMenuPasteClipboardData");
            this.contextMenuPasteClipboardData.Name = "contextMenuPasteClipboardData";
            this.contextMenuPasteClipboardData.Click += new System.EventHandler(this.contextMenuPasteClipboardData_Click);
            // 
            // toolStripSeparator
            // 
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // grdLoggingData
            // 
            resources.ApplyResources(this.grdLoggingData, "grdLoggingData");
            this.grdLoggingData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.grdLoggingData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdLoggingData.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingData.ExtendLastCol = true;
            this.grdLoggingData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdLoggingData.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData.Rows.Count = 130;
            this.grdLoggingData.Rows.DefaultSize = 20;
            this.grdLoggingData.Rows.Fixed = 2;
            this.grdLoggingData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingData.SelectedRows")));
            this.grdLoggingData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdLoggingData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.EditorFocused;
            this.grdLoggingData.ShowCellLabels = true;
            this.grdLoggingData.StyleInfo = resources.GetString("grdLoggingData.StyleInfo");
            this.grdLoggingData.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterResizeColumn);
            this.grdLoggingData.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdLoggingData_BeforeScroll);
            this.grdLoggingData.SelChange += new System.EventHandler(this.grdLoggingData_SelChange);
            this.grdLoggingData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_StartEdit);
            this.grdLoggingData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterEdit);
            this.grdLoggingData.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_LeaveEdit);
            this.grdLoggingData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdLoggingData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdLoggingData_ValidateEdit);
            this.grdLoggingData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdLoggingData.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.grdLoggingData_KeyDownEdit);
            this.grdLoggingData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_CellChanged);
            this.grdLoggingData.Enter += new System.EventHandler(this.grdLoggingData_Enter);
            this.grdLoggingData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingData_KeyDown);
            this.grdLoggingData.Leave += new System.EventHandler(this.grdLoggingData_Leave);
            this.grdLoggingData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdLoggingData_MouseClick);
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelDescription.Name = "labelDescription";
            // 
            // lblTargetProgram
            // 
            resources.ApplyResources(this.lblTargetProgram, "lblTargetProgram");
            this.lblTargetProgram.Name = "lblTargetProgram";
            // 
            // txtTargetProgram
            // 
            resources.ApplyResources(this.txtTargetProgram, "txtTargetProgram");
            this.txtTargetProgram.Name = "txtTargetProgram";
            this.txtTargetProgram.ReadOnly = true;
            this.txtTargetProgram.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtTargetProgram);
            this.Controls.Add(this.lblTargetProgram);
            this.Controls.Add(this.lblLoggingDataTitle);
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.labelDescription);
            this.Name = "LoggingDataControl_RCPU";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label lblLoggingDataTitle;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem contextMenuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuInsertClipboardData;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuBatchInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyInsertSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteClipboardData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private Component.CustomFlexGrid grdLoggingData;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label lblTargetProgram;
        private System.Windows.Forms.TextBox txtTargetProgram;

    }
}
