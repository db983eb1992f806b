#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.M2GCPU.Utils;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.ComData;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Appli.Utils;
using GalleRex.Elvivia.ManualViewer.Utils;
using Ctrl = GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Appli.Conversion;
using GalleRex.Elvivia.MotionLabelInputAssist;


#endregion

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    #region ViewModel

    #region class LoggingDataControl_M2GCPU

    public partial class LoggingDataControl_M2GCPU :
        PageControl,
        IAutoCompleteCallback,IInputAssistCallback
    {

        #region フィールド
        /// <summary>
        /// 列インデックス
        /// </summary>
        private enum ColumnIndex
        {
            /// <summary> No(仮想列) </summary>
            No,
            /// <summary> ラベル </summary>
            Label,

            /// <summary> デバイス(点数入力なし:開始) </summary>
            DeviceStart,

            /// <summary> デバイス(点数入力あり:終了) </summary>
            DeviceEnd,

            /// <summary> データ型 </summary>
            DataType,

            /// <summary> サイズ </summary>
            Size,

            /// <summary> データ点数 </summary>
            DataPoint,

            /// <summary> デバイス出力形式 </summary>
            OutputType,

            /// <summary> デバイス出力形式ボタン </summary>
            OutputTypeButton
        }
        #endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataControl_M2GCPU));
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
            this.btnInputAssistant = new System.Windows.Forms.Button();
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
            this.contextMenuBatchInsertSetting.Click += new System.EventHandler(this.contextMenuBatchInsertSetting_Click);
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
            this.grdLoggingData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLoggingData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdLoggingData.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingData.ExtendLastCol = true;
            this.grdLoggingData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdLoggingData.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData.Rows.Count = 1026;
            this.grdLoggingData.Rows.DefaultSize = 20;
            this.grdLoggingData.Rows.Fixed = 2;
            this.grdLoggingData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingData.SelectedRows")));
            this.grdLoggingData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdLoggingData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing;
            this.grdLoggingData.ShowCellLabels = true;
            this.grdLoggingData.StyleInfo = resources.GetString("grdLoggingData.StyleInfo");
            this.grdLoggingData.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterResizeColumn);
            this.grdLoggingData.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdLoggingData_BeforeScroll);
            this.grdLoggingData.SelChange += new System.EventHandler(this.grdLoggingData_SelChange);
            this.grdLoggingData.EnterCell += new System.EventHandler(this.grdLoggingData_EnterCell);
            this.grdLoggingData.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_BeforeEdit);
            this.grdLoggingData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_StartEdit);
            this.grdLoggingData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterEdit);
            this.grdLoggingData.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_LeaveEdit);
            this.grdLoggingData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdLoggingData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdLoggingData_ValidateEdit);
            this.grdLoggingData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdLoggingData.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.grdLoggingData_KeyDownEdit);
            this.grdLoggingData.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdLoggingData_KeyPressEdit);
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
            // btnInputAssistant
            // 
            resources.ApplyResources(this.btnInputAssistant, "btnInputAssistant");
            this.btnInputAssistant.Name = "btnInputAssistant";
            this.btnInputAssistant.UseVisualStyleBackColor = true;
            this.btnInputAssistant.Click += new System.EventHandler(this.btnInputAssistant_Click);
            // 
            // LoggingDataControl_M2GCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnInputAssistant);
            this.Controls.Add(this.txtTargetProgram);
            this.Controls.Add(this.lblTargetProgram);
            this.Controls.Add(this.lblLoggingDataTitle);
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.labelDescription);
            this.Name = "LoggingDataControl_M2GCPU";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Result codes for the input-assist call: success, or an exception raised while it ran.
        /// The enum is private, so only this class can produce or test these values. Success is the
        /// first member, so a default-initialized value of this type reads as success; any failure
        /// must be set explicitly to Result_Error_Exception. New codes should be appended after the
        /// existing members so the numeric value of each current code stays the same.
        /// </summary>
        private enum InputAssistError
        {
            /// <summary> 成功 </summary>
            Result_Error_Success,

            /// <summary> 例外発生 </summary>
            Result_Error_Exception,
        }
    }
    #endregion

    #endregion //ViewModel
}
