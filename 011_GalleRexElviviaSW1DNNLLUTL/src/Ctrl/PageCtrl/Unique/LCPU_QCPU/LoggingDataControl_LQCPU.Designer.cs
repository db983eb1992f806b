namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    partial class LoggingDataControl_LQCPU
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataControl_LQCPU));
            this.lblLoggingDataTitle = new System.Windows.Forms.Label();
            this.grdLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoggingDataTitle
            // 
            resources.ApplyResources(this.lblLoggingDataTitle, "lblLoggingDataTitle");
            this.lblLoggingDataTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingDataTitle.Name = "lblLoggingDataTitle";
            // 
            // grdLoggingData
            // 
            resources.ApplyResources(this.grdLoggingData, "grdLoggingData");
            this.grdLoggingData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdLoggingData.Cols.Count = 5;
            this.grdLoggingData.Cols.Fixed = 1;
            this.grdLoggingData.Rows.Count = 2;
            this.grdLoggingData.Rows.Fixed = 1;
            this.grdLoggingData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData[0, 0] = resources.GetString("grdLoggingData.ColNo");
            this.grdLoggingData[0, 1] = resources.GetString("grdLoggingData.ColDevice");
            this.grdLoggingData[0, 2] = resources.GetString("grdLoggingData.ColDataType");
            this.grdLoggingData[0, 3] = resources.GetString("grdLoggingData.ColSize");
            this.grdLoggingData[0, 4] = resources.GetString("grdLoggingData.ColOutputType");
            this.grdLoggingData.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_BeforeEdit);
            this.grdLoggingData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterEdit);
            this.grdLoggingData.DoubleClick += new System.EventHandler(this.grdLoggingData_DoubleClick);
            // 
            // LoggingDataControl_LQCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.lblLoggingDataTitle);
            this.Name = "LoggingDataControl_LQCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLoggingDataTitle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdLoggingData;
    }
}
