#region Imports
using System;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Projects;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.Threading;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
#endregion

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    partial class OnlineLoggingOperationForm
	{
        #region 全体
        private static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            // User32 on Windows; where it is missing, the window's own WndProc (see Program.SendMessage).
            return Program.SendMessage(hWnd, Msg, wParam, lParam);
        }

        /// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingOperationForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbxMonitorInfo = new System.Windows.Forms.GroupBox();
            this.moniterbox = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMonitorOperate = new System.Windows.Forms.Button();
            this.pictureStop = new System.Windows.Forms.PictureBox();
            this.txtMonitorOperation = new System.Windows.Forms.Label();
            this.txtTargetMemory = new System.Windows.Forms.Label();
            this.cmbTargetMemory = new System.Windows.Forms.ComboBox();
            this.txtWarning1 = new System.Windows.Forms.Label();
            this.txtWarning2 = new System.Windows.Forms.Label();
            this.gbxOperationInfomation = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpDate = new System.Windows.Forms.Button();
            this.grdLoggingInfoData = new System.Windows.Forms.DataGridView();
            this.Target = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoggingDataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoggingKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoggingInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnError = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAllSelectCansel = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.txtLCPUData = new System.Windows.Forms.Label();
            this.icoLCPUData = new System.Windows.Forms.PictureBox();
            this.gbxLoggingOperetion = new System.Windows.Forms.GroupBox();
            this.btnLogPssStop = new System.Windows.Forms.Button();
            this.btnLoggingStop = new System.Windows.Forms.Button();
            this.btnLoggingExecution = new System.Windows.Forms.Button();
            this.txtOperationMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.timeMonitoring = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSDEmpty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxMonitorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moniterbox)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStop)).BeginInit();
            this.gbxOperationInfomation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingInfoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoLCPUData)).BeginInit();
            this.gbxLoggingOperetion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxMonitorInfo
            // 
            resources.ApplyResources(this.gbxMonitorInfo, "gbxMonitorInfo");
            this.gbxMonitorInfo.Controls.Add(this.moniterbox);
            this.gbxMonitorInfo.Controls.Add(this.panel1);
            this.gbxMonitorInfo.Controls.Add(this.pictureStop);
            this.gbxMonitorInfo.Controls.Add(this.txtMonitorOperation);
            this.gbxMonitorInfo.Name = "gbxMonitorInfo";
            this.gbxMonitorInfo.TabStop = false;
            // 
            // moniterbox
            // 
            resources.ApplyResources(this.moniterbox, "moniterbox");
            this.moniterbox.AnimeCount = 0;
            this.moniterbox.BmpMonitor = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpMonitor")));
            this.moniterbox.BmpStoped = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpStoped")));
            this.moniterbox.MaxFrame = -8;
            this.moniterbox.Name = "moniterbox";
            this.moniterbox.Stop = false;
            this.moniterbox.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnMonitorOperate);
            this.panel1.Name = "panel1";
            // 
            // btnMonitorOperate
            // 
            resources.ApplyResources(this.btnMonitorOperate, "btnMonitorOperate");
            this.btnMonitorOperate.Name = "btnMonitorOperate";
            this.btnMonitorOperate.UseVisualStyleBackColor = true;
            this.btnMonitorOperate.Click += new System.EventHandler(this.btnMonitorOperate_Click);
            // 
            // pictureStop
            // 
            resources.ApplyResources(this.pictureStop, "pictureStop");
            this.pictureStop.Name = "pictureStop";
            this.pictureStop.TabStop = false;
            // 
            // txtMonitorOperation
            // 
            resources.ApplyResources(this.txtMonitorOperation, "txtMonitorOperation");
            this.txtMonitorOperation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtMonitorOperation.Name = "txtMonitorOperation";
            // 
            // txtTargetMemory
            // 
            resources.ApplyResources(this.txtTargetMemory, "txtTargetMemory");
            this.txtTargetMemory.Name = "txtTargetMemory";
            // 
            // cmbTargetMemory
            // 
            resources.ApplyResources(this.cmbTargetMemory, "cmbTargetMemory");
            this.cmbTargetMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetMemory.FormattingEnabled = true;
            this.cmbTargetMemory.Name = "cmbTargetMemory";
            this.cmbTargetMemory.SelectedIndexChanged += new System.EventHandler(this.cmbTargetMemory_SelectedIndexChanged);
            // 
            // txtWarning1
            // 
            resources.ApplyResources(this.txtWarning1, "txtWarning1");
            this.txtWarning1.Name = "txtWarning1";
            // 
            // txtWarning2
            // 
            resources.ApplyResources(this.txtWarning2, "txtWarning2");
            this.txtWarning2.Name = "txtWarning2";
            // 
            // gbxOperationInfomation
            // 
            resources.ApplyResources(this.gbxOperationInfomation, "gbxOperationInfomation");
            this.gbxOperationInfomation.Controls.Add(this.label1);
            this.gbxOperationInfomation.Controls.Add(this.btnUpDate);
            this.gbxOperationInfomation.Controls.Add(this.grdLoggingInfoData);
            this.gbxOperationInfomation.Controls.Add(this.btnAllSelectCansel);
            this.gbxOperationInfomation.Controls.Add(this.txtWarning1);
            this.gbxOperationInfomation.Controls.Add(this.txtWarning2);
            this.gbxOperationInfomation.Controls.Add(this.btnAllSelect);
            this.gbxOperationInfomation.Controls.Add(this.txtLCPUData);
            this.gbxOperationInfomation.Controls.Add(this.cmbTargetMemory);
            this.gbxOperationInfomation.Controls.Add(this.icoLCPUData);
            this.gbxOperationInfomation.Controls.Add(this.txtTargetMemory);
            this.gbxOperationInfomation.Name = "gbxOperationInfomation";
            this.gbxOperationInfomation.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnUpDate
            // 
            resources.ApplyResources(this.btnUpDate, "btnUpDate");
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.UseVisualStyleBackColor = true;
            this.btnUpDate.Click += new System.EventHandler(this.btnUpDate_Click);
            // 
            // grdLoggingInfoData
            // 
            this.grdLoggingInfoData.AllowUserToAddRows = false;
            this.grdLoggingInfoData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.grdLoggingInfoData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grdLoggingInfoData, "grdLoggingInfoData");
            this.grdLoggingInfoData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdLoggingInfoData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdLoggingInfoData.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdLoggingInfoData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdLoggingInfoData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdLoggingInfoData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdLoggingInfoData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLoggingInfoData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Target,
            this.Num,
            this.LoggingDataName,
            this.LoggingKind,
            this.LoggingInfo,
            this.btnError});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdLoggingInfoData.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdLoggingInfoData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdLoggingInfoData.EnableHeadersVisualStyles = false;
            this.grdLoggingInfoData.MultiSelect = false;
            this.grdLoggingInfoData.Name = "grdLoggingInfoData";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdLoggingInfoData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdLoggingInfoData.RowHeadersVisible = false;
            this.grdLoggingInfoData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdLoggingInfoData.RowTemplate.Height = 21;
            this.grdLoggingInfoData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.grdLoggingInfoData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdLoggingInfoData.StandardTab = true;
            this.grdLoggingInfoData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingInfoData_KeyDown);
            this.grdLoggingInfoData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdLoggingInfoData_CellContentClick);
            // 
            // Target
            // 
            this.Target.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Target.Frozen = true;
            resources.ApplyResources(this.Target, "Target");
            this.Target.Name = "Target";
            this.Target.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Num
            // 
            this.Num.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Num, "Num");
            this.Num.Name = "Num";
            this.Num.ReadOnly = true;
            this.Num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoggingDataName
            // 
            this.LoggingDataName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.LoggingDataName, "LoggingDataName");
            this.LoggingDataName.Name = "LoggingDataName";
            this.LoggingDataName.ReadOnly = true;
            this.LoggingDataName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LoggingDataName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoggingKind
            // 
            this.LoggingKind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.LoggingKind, "LoggingKind");
            this.LoggingKind.Name = "LoggingKind";
            this.LoggingKind.ReadOnly = true;
            this.LoggingKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LoggingKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoggingInfo
            // 
            this.LoggingInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.LoggingInfo, "LoggingInfo");
            this.LoggingInfo.Name = "LoggingInfo";
            this.LoggingInfo.ReadOnly = true;
            this.LoggingInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LoggingInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnError
            // 
            this.btnError.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.btnError, "btnError");
            this.btnError.Name = "btnError";
            this.btnError.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnError.Text = "...";
            // 
            // btnAllSelectCansel
            // 
            resources.ApplyResources(this.btnAllSelectCansel, "btnAllSelectCansel");
            this.btnAllSelectCansel.Name = "btnAllSelectCansel";
            this.btnAllSelectCansel.UseVisualStyleBackColor = true;
            this.btnAllSelectCansel.Click += new System.EventHandler(this.btnAllSelectCansel_Click);
            // 
            // btnAllSelect
            // 
            resources.ApplyResources(this.btnAllSelect, "btnAllSelect");
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // txtLCPUData
            // 
            resources.ApplyResources(this.txtLCPUData, "txtLCPUData");
            this.txtLCPUData.Name = "txtLCPUData";
            // 
            // icoLCPUData
            // 
            resources.ApplyResources(this.icoLCPUData, "icoLCPUData");
            this.icoLCPUData.Name = "icoLCPUData";
            this.icoLCPUData.TabStop = false;
            // 
            // gbxLoggingOperetion
            // 
            resources.ApplyResources(this.gbxLoggingOperetion, "gbxLoggingOperetion");
            this.gbxLoggingOperetion.Controls.Add(this.btnLogPssStop);
            this.gbxLoggingOperetion.Controls.Add(this.btnLoggingStop);
            this.gbxLoggingOperetion.Controls.Add(this.btnLoggingExecution);
            this.gbxLoggingOperetion.Controls.Add(this.txtOperationMessage);
            this.gbxLoggingOperetion.Name = "gbxLoggingOperetion";
            this.gbxLoggingOperetion.TabStop = false;
            // 
            // btnLogPssStop
            // 
            resources.ApplyResources(this.btnLogPssStop, "btnLogPssStop");
            this.btnLogPssStop.Name = "btnLogPssStop";
            this.btnLogPssStop.UseVisualStyleBackColor = true;
            this.btnLogPssStop.Click += new System.EventHandler(this.btnLogPssStop_Click);
            // 
            // btnLoggingStop
            // 
            resources.ApplyResources(this.btnLoggingStop, "btnLoggingStop");
            this.btnLoggingStop.Name = "btnLoggingStop";
            this.btnLoggingStop.UseVisualStyleBackColor = true;
            this.btnLoggingStop.Click += new System.EventHandler(this.btnLoggingStop_Click);
            // 
            // btnLoggingExecution
            // 
            resources.ApplyResources(this.btnLoggingExecution, "btnLoggingExecution");
            this.btnLoggingExecution.Name = "btnLoggingExecution";
            this.btnLoggingExecution.UseVisualStyleBackColor = true;
            this.btnLoggingExecution.Click += new System.EventHandler(this.btnLoggingExecution_Click);
            // 
            // txtOperationMessage
            // 
            resources.ApplyResources(this.txtOperationMessage, "txtOperationMessage");
            this.txtOperationMessage.ForeColor = System.Drawing.Color.CadetBlue;
            this.txtOperationMessage.Name = "txtOperationMessage";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timeMonitoring
            // 
            this.timeMonitoring.Interval = 5000;
            this.timeMonitoring.Tick += new System.EventHandler(this.timeMonitoring_Tick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtSDEmpty);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtSDEmpty
            // 
            resources.ApplyResources(this.txtSDEmpty, "txtSDEmpty");
            this.txtSDEmpty.Name = "txtSDEmpty";
            this.txtSDEmpty.ReadOnly = true;
            this.txtSDEmpty.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // OnlineLoggingOperationForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxLoggingOperetion);
            this.Controls.Add(this.gbxOperationInfomation);
            this.Controls.Add(this.gbxMonitorInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggingOperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnlineLoggingOperationForm_Load);
            this.Shown += new System.EventHandler(this.OnlineLoggingOperationForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineLoggingOperationForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineLoggingOperationForm_FormClosing);
            this.gbxMonitorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moniterbox)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureStop)).EndInit();
            this.gbxOperationInfomation.ResumeLayout(false);
            this.gbxOperationInfomation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingInfoData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icoLCPUData)).EndInit();
            this.gbxLoggingOperetion.ResumeLayout(false);
            this.gbxLoggingOperetion.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxMonitorInfo;
        private System.Windows.Forms.Button btnMonitorOperate;
        private System.Windows.Forms.Label txtTargetMemory;
        private System.Windows.Forms.ComboBox cmbTargetMemory;
        private System.Windows.Forms.Label txtWarning1;
        private System.Windows.Forms.Label txtWarning2;
        private System.Windows.Forms.GroupBox gbxOperationInfomation;
        private System.Windows.Forms.PictureBox icoLCPUData;
        private System.Windows.Forms.DataGridView grdLoggingInfoData;
        private System.Windows.Forms.Button btnAllSelectCansel;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Label txtLCPUData;
        private System.Windows.Forms.GroupBox gbxLoggingOperetion;
        private System.Windows.Forms.Button btnLoggingStop;
        private System.Windows.Forms.Label txtOperationMessage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label txtMonitorOperation;
        private System.Windows.Forms.Timer timeMonitoring;
        private System.Windows.Forms.Button btnLogPssStop;
        private System.Windows.Forms.Button btnLoggingExecution;
        private System.Windows.Forms.PictureBox pictureStop;
        private System.Windows.Forms.Button btnUpDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSDEmpty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox moniterbox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Target;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoggingDataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoggingKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoggingInfo;
        private System.Windows.Forms.DataGridViewButtonColumn btnError;

        #region メンバ
        #region メンバ変数
        /// <summary>
        /// ターゲットメモリの初期インデックス
        /// </summary>
        internal DZClientlibCommunication.MemoryIndex CmbIndexForInit
        {
            get
            {
                if (this.cmbTargetMemory.SelectedIndex != -1)
                {
                    m_CmbIndexForInit = (DZClientlibCommunication.MemoryIndex)this.cmbTargetMemory.SelectedIndex;
                }
                return m_CmbIndexForInit;
            }
            set
            {
                m_CmbIndexForInit = value;
            }
        }

        private string[] ErrorCode = new string[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
        private bool[] isSettings = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

        private bool[] m_isNoSetting = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
        private bool[] m_PassStopFlg = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
        private bool[] m_FinishStopFlg = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
        private PLCDriveNo eNowTargetMemory = PLCDriveNo.PLCDRIVE_NO_UNKNOWN;

        // モニタ更新用マネージャ
        private OnlineMonitorManager m_cMonitorManager = new OnlineMonitorManager();
        private bool m_EndThreadRe = true;
        #endregion

        #endregion
        #endregion
    }
}
