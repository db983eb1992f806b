using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// 取出しエラー履歴画面
    /// </summary>
    partial class OnlineLoggingForwardHistoryForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingForwardHistoryForm));
            this.grdForwardHistory = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopySelRow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHisClear = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardHistory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // grdForwardHistory
            resources.ApplyResources(this.grdForwardHistory, "grdForwardHistory");
            this.grdForwardHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdForwardHistory.AllowEditing = false;
            this.grdForwardHistory.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdForwardHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdForwardHistory.AutoClipboard = true;
            this.grdForwardHistory.ContextMenuStrip = this.contextMenuStrip1;
            this.grdForwardHistory.ExtendLastCol = true;
            this.grdForwardHistory.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdForwardHistory.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdForwardHistory.ItemName = null;
            this.grdForwardHistory.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdForwardHistory.Name = "grdForwardHistory";
            this.grdForwardHistory.Rows.Count = 31;
            this.grdForwardHistory.Rows.DefaultSize = 16;
            this.grdForwardHistory.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdForwardHistory.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdForwardHistory.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdForwardHistory.SelectedRows")));
            this.grdForwardHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdForwardHistory.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.grdForwardHistory.ShowCellLabels = true;
            this.grdForwardHistory.StyleInfo = resources.GetString("grdForwardHistory.StyleInfo");
            this.grdForwardHistory.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.grdForwardHistory_BeforeSort);
            this.grdForwardHistory.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.grdForwardHistory_AfterSort);
            this.grdForwardHistory.RowColChange += new System.EventHandler(this.grdForwardHistory_RowColChange);
            this.grdForwardHistory.Enter += new System.EventHandler(this.grdForwardHistory_Enter);
            this.grdForwardHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdForwardHistory_KeyDown);
            this.grdForwardHistory.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdForwardHistory_KeyUp);
            this.grdForwardHistory.Leave += new System.EventHandler(this.grdForwardHistory_Leave);
            this.grdForwardHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdForwardHistory_MouseClick);
            // contextMenuStrip1
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopySelRow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // menuCopySelRow
            resources.ApplyResources(this.menuCopySelRow, "menuCopySelRow");
            this.menuCopySelRow.Name = "menuCopySelRow";
            this.menuCopySelRow.Click += new System.EventHandler(this.menuCopySelRow_Click);
            // btnClose
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // btnHisClear
            resources.ApplyResources(this.btnHisClear, "btnHisClear");
            this.btnHisClear.Name = "btnHisClear";
            this.btnHisClear.UseVisualStyleBackColor = true;
            this.btnHisClear.Click += new System.EventHandler(this.btnHisClear_Click);
            // btnUpdate
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // $this
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdForwardHistory);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnHisClear);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggingForwardHistoryForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.OnlineLoggingForwardHistoryForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grdForwardHistory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 取出しエラー履歴グリッド
        /// </summary>
        private CustomFlexGrid grdForwardHistory;
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// 取出しエラー履歴クリアボタン
        /// </summary>
        private System.Windows.Forms.Button btnHisClear;
        /// <summary>
        /// 更新ボタン
        /// </summary>
        private System.Windows.Forms.Button btnUpdate;
        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// 選択行コピー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuCopySelRow;


    }
}
