namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    partial class OnlineLoggingOperationResultForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingOperationResultForm));
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle clmNoStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle clmLogginNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle clmLoggingKindStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle clmResultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupResult = new System.Windows.Forms.GroupBox();
            this.gridLoggingResult = new System.Windows.Forms.DataGridView();
            this.ClmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLogginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLoggingKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupError = new System.Windows.Forms.GroupBox();
            this.richTxtDisposal = new System.Windows.Forms.RichTextBox();
            this.richTxtContents = new System.Windows.Forms.RichTextBox();
            this.richTxtCode = new System.Windows.Forms.RichTextBox();
            this.lblDisposal = new System.Windows.Forms.Label();
            this.lblContents = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblLoggingResult = new System.Windows.Forms.Label();
            this.lblRefer = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoggingResult)).BeginInit();
            this.groupError.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupResult
            // 
            resources.ApplyResources(this.groupResult, "groupResult");
            this.groupResult.Controls.Add(this.gridLoggingResult);
            this.groupResult.Name = "groupResult";
            this.groupResult.TabStop = false;
            // 
            // gridLoggingResult
            // 
            this.gridLoggingResult.AllowUserToAddRows = false;
            this.gridLoggingResult.AllowUserToDeleteRows = false;
            this.gridLoggingResult.AllowUserToResizeColumns = false;
            this.gridLoggingResult.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(210, 221, 255);
            this.gridLoggingResult.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLoggingResult.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.gridLoggingResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridLoggingResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmNo,
            this.ClmLogginName,
            this.ClmLoggingKind,
            this.ClmResult});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(161, 184, 255);
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLoggingResult.DefaultCellStyle = defaultCellStyle;
            this.gridLoggingResult.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.gridLoggingResult, "gridLoggingResult");
            this.gridLoggingResult.MultiSelect = false;
            this.gridLoggingResult.Name = "gridLoggingResult";
            this.gridLoggingResult.ReadOnly = true;
            this.gridLoggingResult.RowHeadersVisible = false;
            this.gridLoggingResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridLoggingResult.RowTemplate.Height = 21;
            this.gridLoggingResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoggingResult.ShowCellErrors = false;
            this.gridLoggingResult.ShowCellToolTips = false;
            this.gridLoggingResult.ShowEditingIcon = false;
            this.gridLoggingResult.ShowRowErrors = false;
            this.gridLoggingResult.StandardTab = true;
            this.gridLoggingResult.SelectionChanged += new System.EventHandler(this.gridLoggingResult_SelectionChanged);
            // 
            // ClmNo
            // 
            this.ClmNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            clmNoStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmNo.DefaultCellStyle = clmNoStyle;
            resources.ApplyResources(this.ClmNo, "ClmNo");
            this.ClmNo.Name = "ClmNo";
            this.ClmNo.ReadOnly = true;
            this.ClmNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmLogginName
            // 
            clmLogginNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmLogginName.DefaultCellStyle = clmLogginNameStyle;
            resources.ApplyResources(this.ClmLogginName, "ClmLogginName");
            this.ClmLogginName.Name = "ClmLogginName";
            this.ClmLogginName.ReadOnly = true;
            this.ClmLogginName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmLogginName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmLoggingKind
            // 
            clmLoggingKindStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmLoggingKind.DefaultCellStyle = clmLoggingKindStyle;
            resources.ApplyResources(this.ClmLoggingKind, "ClmLoggingKind");
            this.ClmLoggingKind.Name = "ClmLoggingKind";
            this.ClmLoggingKind.ReadOnly = true;
            this.ClmLoggingKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmLoggingKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmResult
            // 
            clmResultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmResult.DefaultCellStyle = clmResultStyle;
            resources.ApplyResources(this.ClmResult, "ClmResult");
            this.ClmResult.Name = "ClmResult";
            this.ClmResult.ReadOnly = true;
            this.ClmResult.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupError
            // 
            this.groupError.Controls.Add(this.richTxtDisposal);
            this.groupError.Controls.Add(this.richTxtContents);
            this.groupError.Controls.Add(this.richTxtCode);
            this.groupError.Controls.Add(this.lblDisposal);
            this.groupError.Controls.Add(this.lblContents);
            this.groupError.Controls.Add(this.lblCode);
            resources.ApplyResources(this.groupError, "groupError");
            this.groupError.Name = "groupError";
            this.groupError.TabStop = false;
            // 
            // richTxtDisposal
            // 
            this.richTxtDisposal.BackColor = System.Drawing.SystemColors.Control;
            this.richTxtDisposal.DetectUrls = false;
            resources.ApplyResources(this.richTxtDisposal, "richTxtDisposal");
            this.richTxtDisposal.Name = "richTxtDisposal";
            this.richTxtDisposal.ReadOnly = true;
            this.richTxtDisposal.TabStop = false;
            // 
            // richTxtContents
            // 
            this.richTxtContents.DetectUrls = false;
            resources.ApplyResources(this.richTxtContents, "richTxtContents");
            this.richTxtContents.Name = "richTxtContents";
            this.richTxtContents.ReadOnly = true;
            this.richTxtContents.TabStop = false;
            // 
            // richTxtCode
            // 
            this.richTxtCode.DetectUrls = false;
            resources.ApplyResources(this.richTxtCode, "richTxtCode");
            this.richTxtCode.Name = "richTxtCode";
            this.richTxtCode.ReadOnly = true;
            this.richTxtCode.TabStop = false;
            // 
            // lblDisposal
            // 
            resources.ApplyResources(this.lblDisposal, "lblDisposal");
            this.lblDisposal.Name = "lblDisposal";
            // 
            // lblContents
            // 
            resources.ApplyResources(this.lblContents, "lblContents");
            this.lblContents.Name = "lblContents";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblLoggingResult
            // 
            resources.ApplyResources(this.lblLoggingResult, "lblLoggingResult");
            this.lblLoggingResult.Name = "lblLoggingResult";
            // 
            // lblRefer
            // 
            resources.ApplyResources(this.lblRefer, "lblRefer");
            this.lblRefer.Name = "lblRefer";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // OnlineLoggingOperationResultForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRefer);
            this.Controls.Add(this.lblLoggingResult);
            this.Controls.Add(this.groupError);
            this.Controls.Add(this.groupResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggingOperationResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.OnlineLoggingOperationResultForm_Shown);
            this.groupResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLoggingResult)).EndInit();
            this.groupError.ResumeLayout(false);
            this.groupError.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupResult;
        private System.Windows.Forms.GroupBox groupError;
        private System.Windows.Forms.Label lblDisposal;
        private System.Windows.Forms.Label lblContents;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblLoggingResult;
        private System.Windows.Forms.Label lblRefer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView gridLoggingResult;
        private System.Windows.Forms.RichTextBox richTxtDisposal;
        private System.Windows.Forms.RichTextBox richTxtContents;
        private System.Windows.Forms.RichTextBox richTxtCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmLogginName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmLoggingKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmResult;
    }
}
