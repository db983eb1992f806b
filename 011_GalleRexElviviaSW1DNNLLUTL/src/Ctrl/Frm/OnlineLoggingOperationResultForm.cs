/*
 * Shows the per-slot outcome of an online logging operation in a read-only ten-row grid, and the
 * CPU error code, contents and disposal text for the selected configured slot. A caller creates
 * the form, calls setter with the communication data and the operation kind, then shows it. setter
 * fills the grid, keeps the data for the selection handler and records the first row whose result
 * is the error string. When the form is shown, that row is selected, which makes the selection
 * handler fill the three detail boxes.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    public class OnlineLoggingOperationResultForm : Form
    {
        /// <summary>
        /// The kind only picks which resource text setter puts in the header label; a value outside
        /// these three leaves the label unchanged.
        /// </summary>
        public enum OnlineLoggingOperationResultFormKind : sbyte
        {
            Execute,
            Stop,
            PassStop,
        }

        /// <summary>
        /// Index of the first row whose result equals the error string, or -1 when no row does; the
        /// Shown handler reads it.
        /// </summary>
        private int m_topErrRow = -1;
        /// <summary>
        /// Kept from setter so the selection handler can look up a row's flag and error code by its
        /// index.
        /// </summary>
        private DZClientlibCommunicationData rDZdata;

        public OnlineLoggingOperationResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the form, because the Shown and selection handlers rely on the
        /// fields it sets. Rows 0 to 9 index the data arrays, so each array must hold at least ten
        /// entries.
        /// </summary>
        public void setter(DZClientlibCommunicationData DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind Extern)
        {
            // Stored before any grid change that could raise the selection handler, which reads
            // this field.
            rDZdata = DZdata;
            // Clears the detail boxes, which the designer fills with a resource text.
            richTxtCode.Text = "";
            richTxtContents.Text = "";
            richTxtDisposal.Text = "";

            switch (Extern)
            {
                case OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Execute:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultActionError;
                    break;

                case OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Stop:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultStopError;
                    break;

                case OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.PassStop:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultPassStopError;
                    break;
            }

            gridLoggingResult.RowCount = 10;

            for (int i = 0; i < 10; i++)
            {
                // D2 pads the one-based slot number to two digits, e.g. i = 0 gives "01" and i = 9
                // gives "10".
                gridLoggingResult[0, i].Value = string.Format("{0,0:D2}", i + 1);

                if (DZdata.isLoggingSetting[i])
                {
                    // Passes 32 to StringUtil.subStringBytes to shorten the file name shown in the
                    // column.
                    gridLoggingResult[1, i].Value = StringUtil.subStringBytes(DZdata.loggingSettingFilename[i], 32);
                    gridLoggingResult[2, i].Value = DZdata.loggingSettingKind[i];
                    gridLoggingResult[3, i].Value = transformToResultWord(DZdata.loggingOperationError[i]);

                    // The -1 check keeps only the first match, e.g. errors at slots 3 and 7 leave
                    // m_topErrRow at 2.
                    if (m_topErrRow == -1 && Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr == DZdata.loggingOperationError[i])
                    {
                        m_topErrRow = i;
                    }
                }
                else
                {
                    gridLoggingResult[1, i].Value = "";
                    gridLoggingResult[2, i].Value = "";
                    // Unconfigured slots get blank name and kind and the not-executed text instead
                    // of a result.
                    gridLoggingResult[3, i].Value = Properties.Resources.OnlineLoggingOperationResultForm_NotExecutedStr;
                }
            }
        }

        /// <summary>
        /// Exactly the error string is kept; any other value, including an empty string, becomes
        /// the success text.
        /// </summary>
        private string transformToResultWord(string str)
        {
            if (str.Equals(Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr))
            {
                return Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr;
            }

            return Properties.Resources.OnlineLoggingOperationResultForm_SuccessDataStr;
        }

        /// <summary>
        /// Enter and Esc also reach this button, since it is both AcceptButton and CancelButton.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// MultiSelect is off with full-row selection, so the loop runs at most once; with no
        /// selected row it does not run and the boxes keep their last text.
        /// </summary>
        private void gridLoggingResult_SelectionChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridLoggingResult.SelectedRows)
            {
                if (rDZdata.isLoggingSetting[row.Index])
                {
                    CpuErrorInfo cpuErrorInfo = new CpuErrorInfo();
                    cpuErrorInfo.errorCode = rDZdata.ErrorCode[row.Index];
                    // The helper takes the info by ref, and all three boxes are read back from it
                    // afterward.
                    CpuErrorCodeUtil.getCpuErrorCode(ref cpuErrorInfo, Properties.Resources.CPUErrHelp);
                    richTxtCode.Text = cpuErrorInfo.errorCode;
                    richTxtContents.Text = cpuErrorInfo.contents;
                    richTxtDisposal.Text = cpuErrorInfo.desposal;
                }
                else
                {
                    richTxtCode.Text = "";
                    richTxtContents.Text = "";
                    richTxtDisposal.Text = "";
                }
            }
        }

        /// <summary>
        /// The detail boxes are not tab stops, so these keys give keyboard access to them; the key
        /// still goes on to base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Alt | Keys.C))
            {
                richTxtCode.Focus();
            }
            else if (keyData == (Keys.Alt | Keys.E))
            {
                richTxtContents.Focus();
            }
            else if (keyData == (Keys.Alt | Keys.N))
            {
                richTxtDisposal.Focus();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnlineLoggingOperationResultForm_Shown(object sender, EventArgs e)
        {
            if (m_topErrRow != -1)
            {
                // Selecting this row replaces any other selection and raises SelectionChanged,
                // which shows the details of the first error.
                gridLoggingResult.Rows[m_topErrRow].Selected = true;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingOperationResultForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupResult = new System.Windows.Forms.GroupBox();
            this.gridLoggingResult = new System.Windows.Forms.DataGridView();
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
            this.ClmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLogginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLoggingKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoggingResult)).BeginInit();
            this.groupError.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupResult
            // 
            resources.ApplyResources(this.groupResult, "groupResult");
            this.groupResult.BackgroundImage = null;
            this.groupResult.Controls.Add(this.gridLoggingResult);
            this.groupResult.Font = null;
            this.groupResult.Name = "groupResult";
            this.groupResult.TabStop = false;
            // 
            // gridLoggingResult
            // 
            resources.ApplyResources(this.gridLoggingResult, "gridLoggingResult");
            this.gridLoggingResult.AllowUserToAddRows = false;
            this.gridLoggingResult.AllowUserToDeleteRows = false;
            this.gridLoggingResult.AllowUserToResizeColumns = false;
            this.gridLoggingResult.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            this.gridLoggingResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridLoggingResult.BackgroundImage = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLoggingResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridLoggingResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridLoggingResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmNo,
            this.ClmLogginName,
            this.ClmLoggingKind,
            this.ClmResult});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLoggingResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridLoggingResult.EnableHeadersVisualStyles = false;
            this.gridLoggingResult.Font = null;
            this.gridLoggingResult.MultiSelect = false;
            this.gridLoggingResult.Name = "gridLoggingResult";
            this.gridLoggingResult.ReadOnly = true;
            this.gridLoggingResult.RowHeadersVisible = false;
            this.gridLoggingResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridLoggingResult.RowTemplate.Height = 18;
            this.gridLoggingResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoggingResult.ShowCellErrors = false;
            this.gridLoggingResult.ShowCellToolTips = false;
            this.gridLoggingResult.ShowEditingIcon = false;
            this.gridLoggingResult.ShowRowErrors = false;
            this.gridLoggingResult.StandardTab = true;
            this.gridLoggingResult.SelectionChanged += new System.EventHandler(this.gridLoggingResult_SelectionChanged);
            // 
            // groupError
            // 
            resources.ApplyResources(this.groupError, "groupError");
            this.groupError.BackgroundImage = null;
            this.groupError.Controls.Add(this.richTxtDisposal);
            this.groupError.Controls.Add(this.richTxtContents);
            this.groupError.Controls.Add(this.richTxtCode);
            this.groupError.Controls.Add(this.lblDisposal);
            this.groupError.Controls.Add(this.lblContents);
            this.groupError.Controls.Add(this.lblCode);
            this.groupError.Font = null;
            this.groupError.Name = "groupError";
            this.groupError.TabStop = false;
            // 
            // richTxtDisposal
            // 
            resources.ApplyResources(this.richTxtDisposal, "richTxtDisposal");
            this.richTxtDisposal.BackColor = System.Drawing.SystemColors.Control;
            this.richTxtDisposal.BackgroundImage = null;
            this.richTxtDisposal.DetectUrls = false;
            this.richTxtDisposal.Font = null;
            this.richTxtDisposal.Name = "richTxtDisposal";
            this.richTxtDisposal.ReadOnly = true;
            this.richTxtDisposal.TabStop = false;
            this.richTxtDisposal.Text = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            // 
            // richTxtContents
            // 
            resources.ApplyResources(this.richTxtContents, "richTxtContents");
            this.richTxtContents.BackgroundImage = null;
            this.richTxtContents.DetectUrls = false;
            this.richTxtContents.Font = null;
            this.richTxtContents.Name = "richTxtContents";
            this.richTxtContents.ReadOnly = true;
            this.richTxtContents.TabStop = false;
            this.richTxtContents.Text = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            // 
            // richTxtCode
            // 
            resources.ApplyResources(this.richTxtCode, "richTxtCode");
            this.richTxtCode.BackgroundImage = null;
            this.richTxtCode.DetectUrls = false;
            this.richTxtCode.Font = null;
            this.richTxtCode.Name = "richTxtCode";
            this.richTxtCode.ReadOnly = true;
            this.richTxtCode.TabStop = false;
            this.richTxtCode.Text = Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            // 
            // lblDisposal
            // 
            resources.ApplyResources(this.lblDisposal, "lblDisposal");
            this.lblDisposal.Font = null;
            this.lblDisposal.Name = "lblDisposal";
            // 
            // lblContents
            // 
            resources.ApplyResources(this.lblContents, "lblContents");
            this.lblContents.Font = null;
            this.lblContents.Name = "lblContents";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Font = null;
            this.lblCode.Name = "lblCode";
            // 
            // lblLoggingResult
            // 
            resources.ApplyResources(this.lblLoggingResult, "lblLoggingResult");
            this.lblLoggingResult.Font = null;
            this.lblLoggingResult.Name = "lblLoggingResult";
            // 
            // lblRefer
            // 
            resources.ApplyResources(this.lblRefer, "lblRefer");
            this.lblRefer.Font = null;
            this.lblRefer.Name = "lblRefer";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // ClmNo
            // 
            this.ClmNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmNo.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ClmNo, "ClmNo");
            this.ClmNo.Name = "ClmNo";
            this.ClmNo.ReadOnly = true;
            this.ClmNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmLogginName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmLogginName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ClmLogginName, "ClmLogginName");
            this.ClmLogginName.Name = "ClmLogginName";
            this.ClmLogginName.ReadOnly = true;
            this.ClmLogginName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmLogginName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmLoggingKind
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmLoggingKind.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ClmLoggingKind, "ClmLoggingKind");
            this.ClmLoggingKind.Name = "ClmLoggingKind";
            this.ClmLoggingKind.ReadOnly = true;
            this.ClmLoggingKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmLoggingKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmResult
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ClmResult.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ClmResult, "ClmResult");
            this.ClmResult.Name = "ClmResult";
            this.ClmResult.ReadOnly = true;
            this.ClmResult.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OnlineLoggingOperationResultForm
            // 
            this.AcceptButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRefer);
            this.Controls.Add(this.lblLoggingResult);
            this.Controls.Add(this.groupError);
            this.Controls.Add(this.groupResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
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

        #endregion Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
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
