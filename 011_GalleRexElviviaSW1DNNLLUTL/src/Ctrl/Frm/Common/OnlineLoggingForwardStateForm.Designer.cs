using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class OnlineLoggingForwardStateForm_LQRCPU : DialogForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingForwardStateForm_LQRCPU));
		this.btnClose = new System.Windows.Forms.Button();
		this.btnErrHistory = new System.Windows.Forms.Button();
		this.gbxForwardState = new System.Windows.Forms.GroupBox();
		this.grdForwardState = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
		this.gbxMonitorInfo = new System.Windows.Forms.GroupBox();
		this.moniterbox = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox();
		this.panel1 = new System.Windows.Forms.Panel();
		this.btnMonitorOperate = new System.Windows.Forms.Button();
		this.pictureStop = new System.Windows.Forms.PictureBox();
		this.txtMonitorOperation = new System.Windows.Forms.Label();
		this.gbxForwardState.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.grdForwardState).BeginInit();
		this.gbxMonitorInfo.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.moniterbox).BeginInit();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureStop).BeginInit();
		this.SuspendLayout();
		// btnClose
		resources.ApplyResources(this.btnClose, "btnClose");
		this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnClose.Name = "btnClose";
		this.btnClose.UseVisualStyleBackColor = true;
		// btnErrHistory
		resources.ApplyResources(this.btnErrHistory, "btnErrHistory");
		this.btnErrHistory.Name = "btnErrHistory";
		this.btnErrHistory.UseVisualStyleBackColor = true;
		this.btnErrHistory.Click += new System.EventHandler(this.btnErrHistory_Click);
		// gbxForwardState
		resources.ApplyResources(this.gbxForwardState, "gbxForwardState");
		this.gbxForwardState.Controls.Add(this.grdForwardState);
		this.gbxForwardState.Name = "gbxForwardState";
		this.gbxForwardState.TabStop = false;
		// grdForwardState
		resources.ApplyResources(this.grdForwardState, "grdForwardState");
		this.grdForwardState.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
		this.grdForwardState.AllowEditing = false;
		this.grdForwardState.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
		this.grdForwardState.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
		this.grdForwardState.ExtendLastCol = true;
		this.grdForwardState.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
		this.grdForwardState.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
		this.grdForwardState.ItemName = null;
		this.grdForwardState.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
		this.grdForwardState.Name = "grdForwardState";
		this.grdForwardState.Rows.Count = 11;
		this.grdForwardState.Rows.DefaultSize = 19;
		this.grdForwardState.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
		this.grdForwardState.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
		this.grdForwardState.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdForwardState.SelectedRows")));
		this.grdForwardState.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
		this.grdForwardState.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
		this.grdForwardState.ShowCellLabels = true;
		this.grdForwardState.StyleInfo = resources.GetString("grdForwardState.StyleInfo");
		this.grdForwardState.RowColChange += new System.EventHandler(this.grdForwardState_RowColChange);
		this.grdForwardState.Enter += new System.EventHandler(this.grdForwardState_Enter);
		this.grdForwardState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdForwardState_KeyDown);
		this.grdForwardState.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdForwardState_KeyUp);
		this.grdForwardState.Leave += new System.EventHandler(this.grdForwardState_Leave);
		this.grdForwardState.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdForwardState_MouseClick);
		// gbxMonitorInfo
		resources.ApplyResources(this.gbxMonitorInfo, "gbxMonitorInfo");
		this.gbxMonitorInfo.Controls.Add(this.moniterbox);
		this.gbxMonitorInfo.Controls.Add(this.panel1);
		this.gbxMonitorInfo.Controls.Add(this.pictureStop);
		this.gbxMonitorInfo.Controls.Add(this.txtMonitorOperation);
		this.gbxMonitorInfo.Name = "gbxMonitorInfo";
		this.gbxMonitorInfo.TabStop = false;
		// moniterbox
		resources.ApplyResources(this.moniterbox, "moniterbox");
		this.moniterbox.AnimeCount = 0;
		this.moniterbox.BmpMonitor = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpMonitor")));
		this.moniterbox.BmpStoped = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpStoped")));
		this.moniterbox.MaxFrame = -8;
		this.moniterbox.Name = "moniterbox";
		this.moniterbox.Stop = false;
		this.moniterbox.TabStop = false;
		// panel1
		resources.ApplyResources(this.panel1, "panel1");
		this.panel1.Controls.Add(this.btnMonitorOperate);
		this.panel1.Name = "panel1";
		// btnMonitorOperate
		resources.ApplyResources(this.btnMonitorOperate, "btnMonitorOperate");
		this.btnMonitorOperate.Name = "btnMonitorOperate";
		this.btnMonitorOperate.UseVisualStyleBackColor = true;
		this.btnMonitorOperate.Click += new System.EventHandler(this.btnMonitorOperate_Click);
		// pictureStop
		resources.ApplyResources(this.pictureStop, "pictureStop");
		this.pictureStop.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.PCDIAG_MONITOR_STOP;
		this.pictureStop.InitialImage = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.PCDIAG_MONITOR_STOP;
		this.pictureStop.Name = "pictureStop";
		this.pictureStop.TabStop = false;
		// txtMonitorOperation
		resources.ApplyResources(this.txtMonitorOperation, "txtMonitorOperation");
		this.txtMonitorOperation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.txtMonitorOperation.Name = "txtMonitorOperation";
		// OnlineLoggingForwardStateForm_LQRCPU
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.btnClose;
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.btnErrHistory);
		this.Controls.Add(this.gbxForwardState);
		this.Controls.Add(this.gbxMonitorInfo);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "OnlineLoggingForwardStateForm_LQRCPU";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineLoggingForwardStateForm_FormClosing);
		this.Shown += new System.EventHandler(this.OnlineLoggingForwardStateForm_Shown);
		this.gbxForwardState.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.grdForwardState).EndInit();
		this.gbxMonitorInfo.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.moniterbox).EndInit();
		this.panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.pictureStop).EndInit();
		this.ResumeLayout(false);
	}
        #region フィールド
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxMonitorInfo;
        private MonitorPictureBox moniterbox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnMonitorOperate;
        private System.Windows.Forms.PictureBox pictureStop;
        private System.Windows.Forms.Label txtMonitorOperation;
        private System.Windows.Forms.GroupBox gbxForwardState;
        private CustomFlexGrid grdForwardState;
        private System.Windows.Forms.Button btnErrHistory;
        private System.Windows.Forms.Button btnClose;
        #endregion
    }
}
