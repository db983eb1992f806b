/*
 * Runs the main window of a settings editor. A tree on the left lists the project, the logging
 * settings with their tab pages, and the system settings, and the right panel hosts one settings
 * control at a time. Tree clicks, menus, toolbar buttons and AppManager events all go through
 * AppManager.ChangeForm, which reaches ShowSettingPanel and swaps the hosted control. Three flags
 * guard against re-entry: isTreeLocked while the tree is rebuilt or reselected in code,
 * m_OnlinDigShowFlg while a tool dialog is open, and m_DialogLockedFlg while a file is opened or
 * saved. Window geometry, the recent-file list and the browse path are read from the current-user
 * registry at load and written back on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System.Diagnostics;
using Microsoft.Win32;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
	/// <summary>
	/// ベースとなるウィンドウのクラス
	/// </summary>
	public class BaseForm : DialogForm
	{
		///--------------------------------------------
        public class ManualFileSorter : System.Collections.IComparer 
        {
            /// <summary>
            /// Sorts longest strings first. When the lengths differ it returns sy.Length -
            /// sx.Length, so x = "ab" and y = "abcd" give 2 and x sorts after y. Equal lengths fall
            /// back to y.CompareTo(x), which gives descending order. Both arguments are cast to
            /// String, so another type throws InvalidCastException, and a null throws when its
            /// Length is read.
            /// </summary>
            public int Compare(Object x, Object y)
            {
                String sx = (String)x;
                String sy = (String)y;
                if ( sy.Length == sx.Length)
                {
                    return sy.CompareTo(sx);
                }
                else
                {
                    return sy.Length - sx.Length;
                }
            }
        }
        ///--------------------------------------------

        /// <summary>
        /// 多重起動防止遷移メッセージを取得
        /// </summary>
        public static uint WM_DOBLEBOOT =
            RegisterWindowMessage("LCPULUtil多重起動");
        /// <summary>
        /// RegisterWindowMessage returns the same message id to every process that registers the
        /// same string. A second instance and this window therefore agree on WM_DOBLEBOOT, which
        /// the static initializer sets once per process and WndProc answers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, because components owns the
        /// ContextMenuStrip and ImageList created with it. The base form then releases everything
        /// else.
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
        /// Builds the layout. A tool strip container holds the toolbar and a split container whose
        /// fixed left panel holds the tree and whose right panel hosts the active settings control;
        /// the menu strip, status bar, file dialogs and background worker are added as well.
        /// Localized text and sizes come from the resource manager, and each menu item and button
        /// Click is wired to a handler in this class. Layout is suspended for the whole build and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTreeView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewIcon = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.toolBarStrip = new System.Windows.Forms.ToolStrip();
            this.btnCreateProject = new System.Windows.Forms.ToolStripButton();
            this.btnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.btnSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCutSetting = new System.Windows.Forms.ToolStripButton();
            this.btnCopySetting = new System.Windows.Forms.ToolStripButton();
            this.btnPasteSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOnlineWrite = new System.Windows.Forms.ToolStripButton();
            this.btnOnlineRead = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOnlineDiagnosis = new System.Windows.Forms.ToolStripButton();
            this.btnFileBrowser = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreateProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAsProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReadUnitFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportUnitFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRecentFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExitApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCutInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReplaceDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOnlineRead = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnlineWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnlineDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuManagementTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFtpForwardState = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMLViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrarevoWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenUsersManual = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarConnectionDirection = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarSettingCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.unitControlWorker = new System.ComponentModel.BackgroundWorker();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.toolBarStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.AllowDrop = true;
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.AllowDrop = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolBarStrip);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.AllowDrop = true;
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.TabStop = false;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.AllowDrop = true;
            this.treeView.ContextMenuStrip = this.contextMenuStrip;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.treeViewIcon;
            this.treeView.Name = "treeView";
            this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.treeView_PreviewKeyDown);
            this.treeView.Leave += new System.EventHandler(this.treeView_Leave);
            this.treeView.DragEnter += new DragEventHandler(this.treeView_DragEnter);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuDeleteItem,
            this.contextMenuCopyItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuDeleteItem
            // 
            resources.ApplyResources(this.contextMenuDeleteItem, "contextMenuDeleteItem");
            this.contextMenuDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            this.contextMenuDeleteItem.Name = "contextMenuDeleteItem";
            this.contextMenuDeleteItem.ShortcutKeyDisplayString = null;
            this.contextMenuDeleteItem.Click += new System.EventHandler(this.contextMenuDeleteItem_Click);
            // 
            // contextMenuCopyItem
            // 
            resources.ApplyResources(this.contextMenuCopyItem, "contextMenuCopyItem");
            this.contextMenuCopyItem.Name = "contextMenuCopyItem";
            this.contextMenuCopyItem.ShortcutKeyDisplayString = null;
            this.contextMenuCopyItem.Click += new System.EventHandler(this.contextMenuCopyItem_Click);
            // 
            // treeViewIcon
            // 
            this.treeViewIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewIcon.ImageStream")));
            this.treeViewIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewIcon.Images.SetKeyName(0, "log_0090.ico");
            this.treeViewIcon.Images.SetKeyName(1, "log_0100.ico");
            this.treeViewIcon.Images.SetKeyName(2, "log_0130.ico");
            this.treeViewIcon.Images.SetKeyName(3, "log_0110.ico");
            this.treeViewIcon.Images.SetKeyName(4, "log_0120.ico");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // toolBarStrip
            // 
            resources.ApplyResources(this.toolBarStrip, "toolBarStrip");
            this.toolBarStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateProject,
            this.btnOpenProject,
            this.btnSaveProject,
            this.toolStripSeparator1,
            this.btnDeleteItem,
            this.toolStripSeparator2,
            this.btnCutSetting,
            this.btnCopySetting,
            this.btnPasteSetting,
            this.toolStripSeparator3,
            this.btnOnlineWrite,
            this.btnOnlineRead,
            this.toolStripSeparator4,
            this.btnOnlineDiagnosis,
            this.btnFileBrowser});
            this.toolBarStrip.Name = "toolBarStrip";
            // 
            // btnCreateProject
            // 
            resources.ApplyResources(this.btnCreateProject, "btnCreateProject");
            this.btnCreateProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_new;
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
            // 
            // btnOpenProject
            // 
            resources.ApplyResources(this.btnOpenProject, "btnOpenProject");
            this.btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_open;
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnSaveProject
            // 
            resources.ApplyResources(this.btnSaveProject, "btnSaveProject");
            this.btnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_save;
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnDeleteItem
            // 
            resources.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnCutSetting
            // 
            resources.ApplyResources(this.btnCutSetting, "btnCutSetting");
            this.btnCutSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            this.btnCutSetting.Name = "btnCutSetting";
            this.btnCutSetting.Click += new System.EventHandler(this.btnCutSetting_Click);
            // 
            // btnCopySetting
            // 
            resources.ApplyResources(this.btnCopySetting, "btnCopySetting");
            this.btnCopySetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.btnCopySetting.Name = "btnCopySetting";
            this.btnCopySetting.Click += new System.EventHandler(this.btnCopySetting_Click);
            // 
            // btnPasteSetting
            // 
            resources.ApplyResources(this.btnPasteSetting, "btnPasteSetting");
            this.btnPasteSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.btnPasteSetting.Name = "btnPasteSetting";
            this.btnPasteSetting.Click += new System.EventHandler(this.btnPasteSetting_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // btnOnlineWrite
            // 
            resources.ApplyResources(this.btnOnlineWrite, "btnOnlineWrite");
            this.btnOnlineWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineWrite.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_write;
            this.btnOnlineWrite.Name = "btnOnlineWrite";
            this.btnOnlineWrite.Click += new System.EventHandler(this.btnOnlineWrite_Click);
            // 
            // btnOnlineRead
            // 
            resources.ApplyResources(this.btnOnlineRead, "btnOnlineRead");
            this.btnOnlineRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineRead.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_read;
            this.btnOnlineRead.Name = "btnOnlineRead";
            this.btnOnlineRead.Click += new System.EventHandler(this.btnOnlineRead_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // btnOnlineDiagnosis
            // 
            resources.ApplyResources(this.btnOnlineDiagnosis, "btnOnlineDiagnosis");
            this.btnOnlineDiagnosis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnlineDiagnosis.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_State_Indication;
            this.btnOnlineDiagnosis.Name = "btnOnlineDiagnosis";
            this.btnOnlineDiagnosis.Click += new System.EventHandler(this.btnOnlineDiagnosis_Click);
            // 
            // btnFileBrowser
            // 
            resources.ApplyResources(this.btnFileBrowser, "btnFileBrowser");
            this.btnFileBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFileBrowser.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_Operation;
            this.btnFileBrowser.Name = "btnFileBrowser";
            this.btnFileBrowser.Click += new System.EventHandler(this.btnFileBrowser_Click);
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProject,
            this.menuEdit,
            this.menuOnline,
            this.menuTool,
            this.menuHelp});
            this.menuStrip.Name = "menuStrip";
            // 
            // menuProject
            // 
            this.menuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCreateProject,
            this.menuOpenProject,
            this.menuSaveProject,
            this.menuSaveAsProject,
            this.toolStripMenuItem1,
            this.menuReadUnitFile,
            this.menuExportUnitFile,
            this.toolStripMenuItem7,
            this.menuRecentFile,
            this.toolStripMenuItem6,
            this.menuExitApplication});
            resources.ApplyResources(this.menuProject, "menuProject");
            this.menuProject.Name = "menuProject";
            this.menuProject.ShortcutKeyDisplayString = null;
            // 
            // menuCreateProject
            // 
            resources.ApplyResources(this.menuCreateProject, "menuCreateProject");
            this.menuCreateProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_new;
            this.menuCreateProject.Name = "menuCreateProject";
            this.menuCreateProject.ShortcutKeyDisplayString = null;
            this.menuCreateProject.Click += new System.EventHandler(this.menuCreateProject_Click);
            // 
            // menuOpenProject
            // 
            resources.ApplyResources(this.menuOpenProject, "menuOpenProject");
            this.menuOpenProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_open;
            this.menuOpenProject.Name = "menuOpenProject";
            this.menuOpenProject.ShortcutKeyDisplayString = null;
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuSaveProject
            // 
            resources.ApplyResources(this.menuSaveProject, "menuSaveProject");
            this.menuSaveProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_save;
            this.menuSaveProject.Name = "menuSaveProject";
            this.menuSaveProject.ShortcutKeyDisplayString = null;
            this.menuSaveProject.Click += new System.EventHandler(this.menuSaveProject_Click);
            // 
            // menuSaveAsProject
            // 
            resources.ApplyResources(this.menuSaveAsProject, "menuSaveAsProject");
            this.menuSaveAsProject.Name = "menuSaveAsProject";
            this.menuSaveAsProject.ShortcutKeyDisplayString = null;
            this.menuSaveAsProject.Click += new System.EventHandler(this.menuSaveAsProject_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // menuReadUnitFile
            // 
            resources.ApplyResources(this.menuReadUnitFile, "menuReadUnitFile");
            this.menuReadUnitFile.Name = "menuReadUnitFile";
            this.menuReadUnitFile.ShortcutKeyDisplayString = null;
            this.menuReadUnitFile.Click += new System.EventHandler(this.menuReadUnitFile_Click);
            // 
            // menuExportUnitFile
            // 
            resources.ApplyResources(this.menuExportUnitFile, "menuExportUnitFile");
            this.menuExportUnitFile.Name = "menuExportUnitFile";
            this.menuExportUnitFile.ShortcutKeyDisplayString = null;
            this.menuExportUnitFile.Click += new System.EventHandler(this.menuExportUnitFile_Click);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // menuRecentFile
            // 
            resources.ApplyResources(this.menuRecentFile, "menuRecentFile");
            this.menuRecentFile.Name = "menuRecentFile";
            this.menuRecentFile.ShortcutKeyDisplayString = null;
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // menuExitApplication
            // 
            resources.ApplyResources(this.menuExitApplication, "menuExitApplication");
            this.menuExitApplication.Name = "menuExitApplication";
            this.menuExitApplication.ShortcutKeyDisplayString = null;
            this.menuExitApplication.Click += new System.EventHandler(this.menuExitApplication_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDeleteItem,
            this.menuCopyItem,
            this.toolStripMenuItem2,
            this.menuInsertSetting,
            this.toolStripSeparator5,
            this.menuCutSetting,
            this.menuCopySetting,
            this.menuPasteSetting,
            this.toolStripSeparator7,
            this.menuCopyInsertSetting,
            this.menuCutInsertSetting,
            this.menuDeleteSetting,
            this.toolStripMenuItem8,
            this.menuUpSetting,
            this.menuDownSetting,
            this.toolStripSeparator6,
            this.menuReplaceDevice});
            resources.ApplyResources(this.menuEdit, "menuEdit");
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.ShortcutKeyDisplayString = null;
            this.menuEdit.DropDownOpening += new System.EventHandler(this.menuEdit_DropDownOpening);
            // 
            // menuDeleteItem
            // 
            resources.ApplyResources(this.menuDeleteItem, "menuDeleteItem");
            this.menuDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            this.menuDeleteItem.Name = "menuDeleteItem";
            this.menuDeleteItem.ShortcutKeyDisplayString = null;
            this.menuDeleteItem.Click += new System.EventHandler(this.menuDeleteItem_Click);
            // 
            // menuCopyItem
            // 
            resources.ApplyResources(this.menuCopyItem, "menuCopyItem");
            this.menuCopyItem.Name = "menuCopyItem";
            this.menuCopyItem.ShortcutKeyDisplayString = null;
            this.menuCopyItem.Click += new System.EventHandler(this.menuCopyItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // menuInsertSetting
            // 
            resources.ApplyResources(this.menuInsertSetting, "menuInsertSetting");
            this.menuInsertSetting.Name = "menuInsertSetting";
            this.menuInsertSetting.ShortcutKeyDisplayString = null;
            this.menuInsertSetting.Click += new System.EventHandler(this.menuInsertSetting_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // menuCutSetting
            // 
            resources.ApplyResources(this.menuCutSetting, "menuCutSetting");
            this.menuCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            this.menuCutSetting.Name = "menuCutSetting";
            this.menuCutSetting.ShortcutKeyDisplayString = null;
            this.menuCutSetting.Click += new System.EventHandler(this.menuCutSetting_Click);
            // 
            // menuCopySetting
            // 
            resources.ApplyResources(this.menuCopySetting, "menuCopySetting");
            this.menuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.menuCopySetting.Name = "menuCopySetting";
            this.menuCopySetting.ShortcutKeyDisplayString = null;
            this.menuCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
            // 
            // menuPasteSetting
            // 
            resources.ApplyResources(this.menuPasteSetting, "menuPasteSetting");
            this.menuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.menuPasteSetting.Name = "menuPasteSetting";
            this.menuPasteSetting.ShortcutKeyDisplayString = null;
            this.menuPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // menuCopyInsertSetting
            // 
            resources.ApplyResources(this.menuCopyInsertSetting, "menuCopyInsertSetting");
            this.menuCopyInsertSetting.Name = "menuCopyInsertSetting";
            this.menuCopyInsertSetting.ShortcutKeyDisplayString = null;
            this.menuCopyInsertSetting.Click += new System.EventHandler(this.menuCopyInsertSetting_Click);
            // 
            // menuCutInsertSetting
            // 
            resources.ApplyResources(this.menuCutInsertSetting, "menuCutInsertSetting");
            this.menuCutInsertSetting.Name = "menuCutInsertSetting";
            this.menuCutInsertSetting.ShortcutKeyDisplayString = null;
            this.menuCutInsertSetting.Click += new System.EventHandler(this.menuCutInsertSetting_Click);
            // 
            // menuDeleteSetting
            // 
            resources.ApplyResources(this.menuDeleteSetting, "menuDeleteSetting");
            this.menuDeleteSetting.Name = "menuDeleteSetting";
            this.menuDeleteSetting.ShortcutKeyDisplayString = null;
            this.menuDeleteSetting.Click += new System.EventHandler(this.menuDeleteSetting_Click);
            // 
            // toolStripMenuItem8
            // 
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // menuUpSetting
            // 
            resources.ApplyResources(this.menuUpSetting, "menuUpSetting");
            this.menuUpSetting.Name = "menuUpSetting";
            this.menuUpSetting.ShortcutKeyDisplayString = null;
            this.menuUpSetting.Click += new System.EventHandler(this.menuUpSetting_Click);
            // 
            // menuDownSetting
            // 
            resources.ApplyResources(this.menuDownSetting, "menuDownSetting");
            this.menuDownSetting.Name = "menuDownSetting";
            this.menuDownSetting.ShortcutKeyDisplayString = null;
            this.menuDownSetting.Click += new System.EventHandler(this.menuDownSetting_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // menuReplaceDevice
            // 
            resources.ApplyResources(this.menuReplaceDevice, "menuReplaceDevice");
            this.menuReplaceDevice.Name = "menuReplaceDevice";
            this.menuReplaceDevice.ShortcutKeyDisplayString = null;
            this.menuReplaceDevice.Click += new System.EventHandler(this.menuReplaceDevice_Click);
            // 
            // menuOnline
            // 
            this.menuOnline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConnection,
            this.toolStripMenuItem3,
            this.menuOnlineRead,
            this.menuOnlineWrite,
            this.menuOnlineDelete,
            this.toolStripMenuItem4,
            this.menuManagementTool,
            this.menuFileBrowser,
            this.toolStripSeparator8,
            this.menuFtpForwardState});
            resources.ApplyResources(this.menuOnline, "menuOnline");
            this.menuOnline.Name = "menuOnline";
            this.menuOnline.ShortcutKeyDisplayString = null;
            // 
            // menuConnection
            // 
            resources.ApplyResources(this.menuConnection, "menuConnection");
            this.menuConnection.Name = "menuConnection";
            this.menuConnection.ShortcutKeyDisplayString = null;
            this.menuConnection.Click += new System.EventHandler(this.menuConnection_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // menuOnlineRead
            // 
            resources.ApplyResources(this.menuOnlineRead, "menuOnlineRead");
            this.menuOnlineRead.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_read;
            this.menuOnlineRead.Name = "menuOnlineRead";
            this.menuOnlineRead.ShortcutKeyDisplayString = null;
            this.menuOnlineRead.Click += new System.EventHandler(this.menuOnlineRead_Click);
            // 
            // menuOnlineWrite
            // 
            resources.ApplyResources(this.menuOnlineWrite, "menuOnlineWrite");
            this.menuOnlineWrite.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_write1;
            this.menuOnlineWrite.Name = "menuOnlineWrite";
            this.menuOnlineWrite.ShortcutKeyDisplayString = null;
            this.menuOnlineWrite.Click += new System.EventHandler(this.menuOnlineWrite_Click);
            // 
            // menuOnlineDelete
            // 
            resources.ApplyResources(this.menuOnlineDelete, "menuOnlineDelete");
            this.menuOnlineDelete.Name = "menuOnlineDelete";
            this.menuOnlineDelete.ShortcutKeyDisplayString = null;
            this.menuOnlineDelete.Click += new System.EventHandler(this.menuOnlineDelete_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // menuManagementTool
            // 
            resources.ApplyResources(this.menuManagementTool, "menuManagementTool");
            this.menuManagementTool.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_State_Indication;
            this.menuManagementTool.Name = "menuManagementTool";
            this.menuManagementTool.ShortcutKeyDisplayString = null;
            this.menuManagementTool.Click += new System.EventHandler(this.menuManagementTool_Click);
            // 
            // menuFileBrowser
            // 
            resources.ApplyResources(this.menuFileBrowser, "menuFileBrowser");
            this.menuFileBrowser.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_Operation;
            this.menuFileBrowser.Name = "menuFileBrowser";
            this.menuFileBrowser.ShortcutKeyDisplayString = null;
            this.menuFileBrowser.Click += new System.EventHandler(this.menuFileBrowser_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // menuFtpForwardState
            // 
            resources.ApplyResources(this.menuFtpForwardState, "menuFtpForwardState");
            this.menuFtpForwardState.Name = "menuFtpForwardState";
            this.menuFtpForwardState.ShortcutKeyDisplayString = null;
            this.menuFtpForwardState.Click += new System.EventHandler(this.menuFtpForwardState_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMLViewer});
            resources.ApplyResources(this.menuTool, "menuTool");
            this.menuTool.Name = "menuTool";
            this.menuTool.ShortcutKeyDisplayString = null;
            // 
            // menuMLViewer
            // 
            resources.ApplyResources(this.menuMLViewer, "menuMLViewer");
            this.menuMLViewer.Name = "menuMLViewer";
            this.menuMLViewer.ShortcutKeyDisplayString = null;
            this.menuMLViewer.Click += new System.EventHandler(this.menuMLViewer_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVersion,
            this.menuDrarevoWeb,
            this.menuOpenUsersManual});
            resources.ApplyResources(this.menuHelp, "menuHelp");
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.ShortcutKeyDisplayString = null;
            // 
            // menuVersion
            // 
            resources.ApplyResources(this.menuVersion, "menuVersion");
            this.menuVersion.Name = "menuVersion";
            this.menuVersion.ShortcutKeyDisplayString = null;
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // menuDrarevoWeb
            // 
            resources.ApplyResources(this.menuDrarevoWeb, "menuDrarevoWeb");
            this.menuDrarevoWeb.Name = "menuDrarevoWeb";
            this.menuDrarevoWeb.ShortcutKeyDisplayString = null;
            this.menuDrarevoWeb.Click += new System.EventHandler(this.menuDrarevoWeb_Click);
            // 
            // menuOpenUsersManual
            // 
            resources.ApplyResources(this.menuOpenUsersManual, "menuOpenUsersManual");
            this.menuOpenUsersManual.Name = "menuOpenUsersManual";
            this.menuOpenUsersManual.ShortcutKeyDisplayString = null;
            this.menuOpenUsersManual.Click += new System.EventHandler(this.menuOpenUsersManual_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarConnectionDirection,
            this.statusBarSettingCount});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusBarConnectionDirection
            // 
            resources.ApplyResources(this.statusBarConnectionDirection, "statusBarConnectionDirection");
            this.statusBarConnectionDirection.Name = "statusBarConnectionDirection";
            this.statusBarConnectionDirection.Spring = true;
            // 
            // statusBarSettingCount
            // 
            resources.ApplyResources(this.statusBarSettingCount, "statusBarSettingCount");
            this.statusBarSettingCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusBarSettingCount.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusBarSettingCount.Name = "statusBarSettingCount";
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // unitControlWorker
            // 
            this.unitControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.unitControlWorker_DoWork);
            this.unitControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.unitControlWorker_RunWorkerCompleted);
            // 
            // BaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "BaseForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.Shown += new System.EventHandler(this.BaseForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.Resize += new System.EventHandler(this.BaseForm_Resize);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.toolBarStrip.ResumeLayout(false);
            this.toolBarStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Owns the components that were created with it, namely the context menu and the tree icon
        /// list, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuProject;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTreeView treeView;
        private System.Windows.Forms.ToolStrip toolBarStrip;
        private System.Windows.Forms.ToolStripButton btnCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOnline;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripButton btnOpenProject;
        private System.Windows.Forms.ToolStripButton btnSaveProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnOnlineRead;
        private System.Windows.Forms.ToolStripButton btnOnlineWrite;
        private System.Windows.Forms.ImageList treeViewIcon;
        private System.Windows.Forms.ToolStripMenuItem menuVersion;
        private System.Windows.Forms.ToolStripMenuItem menuCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAsProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuExitApplication;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem menuCopyItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuConnection;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineWrite;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineRead;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuDrarevoWeb;
        private System.Windows.Forms.ToolStripStatusLabel statusBarSettingCount;
        private System.Windows.Forms.ToolStripStatusLabel statusBarConnectionDirection;
        private System.Windows.Forms.ToolStripMenuItem menuRecentFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuExportUnitFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripButton btnDeleteItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton btnPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuManagementTool;
        private System.Windows.Forms.ToolStripMenuItem menuReplaceDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem menuOpenUsersManual;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuMLViewer;
        private System.ComponentModel.BackgroundWorker unitControlWorker;
        private System.Windows.Forms.ToolStripButton btnOnlineDiagnosis;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyItem;
        private System.Windows.Forms.ToolStripMenuItem menuInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem menuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteSetting;
        private System.Windows.Forms.ToolStripButton btnCutSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuReadUnitFile;
        private System.Windows.Forms.ToolStripMenuItem menuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDownSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuCopyInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem menuCutInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuFtpForwardState;

        /// <summary>
        /// 表示中の設定画面
        /// </summary>
        private FormControl activeForm;

        /// <summary>
        /// ツリーのルートノード
        /// </summary>
        private TreeNode rootNode;

        /// <summary>
        /// Re-entry guard for the tree. While it is true, treeView_AfterSelect ignores selection
        /// changes and ShowTreePanel returns at once. Code that sets SelectedNode itself raises
        /// this flag first so that AfterSelect does not switch screens.
        /// </summary>
        private bool isTreeLocked;
        /// <summary>
        /// Remembered combo index. It is shared by the diagnosis dialog and the online settings
        /// dialog: both pass it in through CmbIndexForInit and store the dialog's value back
        /// through a byte cast.
        /// </summary>
        private int m_OnlineLoggingSettingsFormCmbIndex;
        /// <summary>
        /// Combo index of the device replace dialog, kept between openings so the dialog reopens on
        /// the last chosen place.
        /// </summary>
        private int m_DeviceReplaceFormCmbIndex;
        /// <summary>
        /// Busy flag for the tool dialogs (replace, connection, diagnosis, file browser, unit file,
        /// online settings, FTP state). Each of those handlers returns at once while it is set and
        /// clears it in a finally block.
        /// </summary>
        private bool m_OnlinDigShowFlg;
        /// <summary>
        /// Busy flag shared only by the open and save menu handlers, so a second click cannot start
        /// another file dialog while one is running.
        /// </summary>
        private bool m_DialogLockedFlg;

        /// <summary>
        /// ツリー情報保護フラグ
        /// </summary>
		public bool IsTreeLocked
		{
			// Public so that other code can suppress treeView_AfterSelect while it changes the
			// tree selection.
			get { return this.isTreeLocked; }
			set { this.isTreeLocked = value; }
        }
 
        /// <summary>
        /// オンライン情報表示フラグ
        /// </summary>
        public bool OnlinDigShowFlg
        {
            // Exposes the tool-dialog busy flag so other code can check for, or hold off, a second
            // modal tool dialog.
            get { return m_OnlinDigShowFlg; }
            set { m_OnlinDigShowFlg = value; }
        }

        /// <summary>
        /// 別ダイアログオープンフラグ
        /// </summary>
        public bool IsDialogLockedFlg
        {
            // Exposes the open and save busy flag checked by menuOpenProject_Click and
            // menuSaveProject_Click.
            get { return m_DialogLockedFlg; }
            set { m_DialogLockedFlg = value; }
        }


 
        /// <summary>
        /// Splash window shown by the constructor and closed in BaseForm_Shown.
        /// </summary>
        OpeningForm m_OpeningForm = new OpeningForm();
        /// <summary>
        /// Raw command-line arguments, kept from the constructor until BaseForm_Shown decides
        /// whether to open one of them as a project.
        /// </summary>
        private String[] m_OpenProject;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseForm(String[] args)
        {

            // The opening form is shown and painted before the slow initialisation below, because
            // nothing else is drawn until the constructor returns.
            m_OpeningForm.Show();
            m_OpeningForm.Refresh();

            // Reading this.Handle on the next line forces the window handle to exist before
            // InitializeComponent runs, so InitilizeDZ receives a real handle. ICodePage is
            // evaluated in the same call and throws if the UI culture's LCID is missing from its
            // table.
            DataManager dataManager = DataManager.GetInstance();
            // DZ関連の初期化
            IntPtr intPtr = this.Handle;
            String location = "lcpulutil.exe";    // 実行ファイル名
            dataManager.InitilizeDZ(intPtr, ICodePage, location);           
            
            // デザイナサポート用処理 メソッド呼び出し
            this.InitializeComponent();

            // コマンド引数で渡されたファイルをオープンする。
            if( args.Length >0 )
            {
                // Only the first argument sets the launch flag. If args[0] has no backslash, the
                // flag is 1 and args[0] is passed on; if it has one, the flag is 0 with an empty
                // string. All arguments are kept for BaseForm_Shown, which opens a file only in
                // the backslash case.
                int startPos = args[0].LastIndexOf('\\');
                m_OpenProject = args;
                if (startPos == -1)
                {//--GX2LAUNCH起動あり
                    dataManager.SetGX2bootFlg(1 /* GX2起動あり*/, args[0]);
                }
                else
                {//--GX2LAUNCH起動なし
                    dataManager.SetGX2bootFlg(0 /* GX2起動なし*/, "");
                }
            }else{
                //GX2LAUNCH起動なし
                dataManager.SetGX2bootFlg(0 /* GX2起動なし*/,"");
            }
        /**
			 *	@file	機能説明：DNaviの使用開始	
             *	@brief	戻り値：なし	
			 */	
            dataManager.StartUseDNavi();
            

        }

        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        ///<param name="e">イベント引数</param>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            // The tree is built and its root is selected before any AppManager event is
            // subscribed, so the first rebuild does not depend on those handlers.
            bool isCanceled = false;
            this.ShowTreePanel();
            this.rootNode.Expand();
            this.treeView.SelectedNode = this.rootNode;

            // Routes AppManager's UI requests to this form: ShowForm goes to ShowSettingPanel, and
            // the tree, toolbar, status bar, change-flag, expand and root-name requests go to the
            // methods below. The first ChangeForm to the project screen comes after all the
            // subscriptions.
            AppManager.GetInstance().ShowTree +=
                new AppManager.ShowTreeEventHandler(ShowTreePanel);
            AppManager.GetInstance().ShowForm +=
                new AppManager.ShowFormEventHandler(ShowSettingPanel);
            AppManager.GetInstance().ShowToolBar +=
                new AppManager.ShowToolBarEventHandler(this.ShowToolBar);
            AppManager.GetInstance().ShowStatusBar +=
                new AppManager.ShowStatusBarEventHandler(this.ShowStatusBar);
            AppManager.GetInstance().UpdateChanged +=
                new AppManager.UpdateChangedEventHandler(UpdateChanged);
            AppManager.GetInstance().ExpandTree +=
                new AppManager.ExpandTreeEventHandler(ExpandTree);
            AppManager.GetInstance().SetTreeRootName +=
                new AppManager.SetTreeRootNameHandler(SetTreeRootName);
            AppManager.GetInstance().ShowTreePanel += new AppManager.ShowTreePanelHandler(ShowTreePanel);
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isCanceled);
        /**
			 *	@file	機能説明： LCPU用接続経路の取得	
             *	@brief	戻り値：なし	
			 */	
            DZClientlibCommunication.SetStrConnectRoute();

            // The status bar and tree are refreshed again once the project screen is active and
            // the connection route has been fetched.
            this.ShowStatusBar();
            this.ShowTreePanel();

            // Both file dialogs use the same project filter and default extension, so save and
            // open agree on the file type.
            this.saveFileDialog1.Filter =
                Resources.ProjectFileDialogFilter;
            this.saveFileDialog1.DefaultExt =
                Resources.ProjectFileDefaultExt;
            this.openFileDialog1.Filter =
                Resources.ProjectFileDialogFilter;
            this.openFileDialog1.DefaultExt =
                Resources.ProjectFileDefaultExt;

            // Registry values restore the window geometry and the recent files before the recent
            // menu and the title are drawn from them.
            this.ReadIniFile();
            this.RedrawRecentFileList();

            this.RedrawBaseFormTitle();

            //プロパティ設定
            if (Resources.IsMenuDrarevoWebVisible == "false")
            {
                // The web menu item is hidden only when the resource string is exactly "false";
                // any other value leaves it visible.
                menuDrarevoWeb.Visible = false;
            }
        }

        /// <summary>
        /// 基本画面を初期化する。
        /// </summary>
        private void FormInitialize()
        {
            // Resets all project data, then sets ActiveFormTypeData to None. ShowSettingPanel
            // calls LeaveForm only when the active type is not None, so the following ChangeForm
            // skips the old screen's leave logic, and the data being thrown away gets no
            // unsaved-change check.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.Initilize();
            // 画面の状態
            AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
            // 画面の初期化
            this.ShowTreePanel();
            // Collapse(false) followed by Expand leaves only the root's direct children showing in
            // the rebuilt tree.
            this.rootNode.Collapse(false);
            this.rootNode.Expand();
            this.treeView.SelectedNode = this.rootNode;
            // システム情報を表示
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isCanceled);

        }
        /// <summary>
        /// ツリー表示パネルのアイテムが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selection handler for the tree, which turns a clicked node into a screen change.
            // Setting node clicks are special-cased so that the summary grid or the open setting's
            // tab page follows the tree without recreating the control.
            try
            {
                // Selections made by code under the lock (rebuilds, reverts, syncing) end here,
                // which stops this handler from recursing into itself.
                if (this.isTreeLocked)
                {
                    return;
                }
                bool isCanceled = false;
                // The lock also makes ShowTreePanel return at once if AppManager asks for a tree
                // rebuild while this selection is being handled.
                this.isTreeLocked = true;
                TreeNode selectNode = null;
                try
                {
                    // A setting node with SettingTabIndex -1 is the setting itself; its children
                    // carry tab indexes 0 and up.
                    FormTypeData formTypeDataSelect =
                        ((CustomTreeNode)e.Node).FormTypeData;
                    if (formTypeDataSelect.FormType == FormType.LoggingSetting)
                    {
                        // While the summary is shown, clicking a setting node only moves the grid
                        // row, and the summary control is kept.
                        if(activeForm is LoggingSummaryControl && formTypeDataSelect.SettingTabIndex == -1)
                        {
                            this.activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, false);
                            return;
                        }
                        // Clicking a tab node of the setting that is already open switches tabs in
                        // place instead of rebuilding the LoggingControl.
                        if(activeForm is LoggingControl == true && ((SettingControl)this.activeForm).SettingIndex == formTypeDataSelect.SettingIndex)
                        {
                            if (formTypeDataSelect.SettingTabIndex != -1)
                            {
                                // If SetTabPage refuses the switch, the tree is sent back to the
                                // node of the current ActiveFormTypeData. BFocusDisregard is set
                                // on the tree in that case so the focus step after the revert is
                                // skipped.
                                bool result = ((LoggingControl)this.activeForm).SetTabPage(formTypeDataSelect.SettingTabIndex);

                                if (result)
                                {
                                    AppManager.GetInstance().ActiveFormTypeData = formTypeDataSelect ;
                                    treeView.Focus();
                                }
                                else
                                {
                                    // Only the node is looked up here; the finally block applies
                                    // it after the method returns.
                                    selectNode = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);
                                    treeView.BFocusDisregard  = true;
                                }
                            }
                            return;
                        }
                        // A setting node opened from any other screen shows the summary instead;
                        // the chosen row is then selected below with the second argument true.
                        if (formTypeDataSelect.SettingTabIndex == -1)
                        {
                            formTypeDataSelect = new FormTypeData(FormType.LoggingSummary);
                        }
                    }
                    // ChangeForm reports through isCanceled when the current screen refuses to be
                    // left, for example because of a failed validation.
                    AppManager.GetInstance().ChangeForm(formTypeDataSelect, ref isCanceled);


                    // On cancel the tree goes back to the node of the screen that stayed active,
                    // so the tree and the panel keep matching.
                    if (isCanceled)
                    {
                        selectNode = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);
                        return;
                    }
                    // The node's own type is checked here, because formTypeDataSelect may already
                    // have been replaced by the summary type.
                    if (((CustomTreeNode)e.Node).FormTypeData.FormType == FormType.LoggingSetting)
                    {
                        if(formTypeDataSelect.SettingTabIndex == -1)
                        {
                            this.activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, true);
                        }
                        treeView.Focus();
                    }
                }
                finally
                {
                    // The finally block runs on every return above: it applies any revert while
                    // the tree is still locked, then unlocks and refreshes the toolbar.
                    if (selectNode != null)
                    {
                        treeView.SelectedNode = selectNode;
                    }
                    // The lock is cleared before ShowToolBar because the toolbar state depends on
                    // the final selection.
                    this.isTreeLocked = false;
                    this.ShowToolBar();
                }
            }
            catch (AppException ex)
            {
                //エラー表示
                ex.ShowMessageBox();

                //旧状態を復元
                this.isTreeLocked = true;
                // After an AppException the previous screen's node is reselected under the lock,
                // so the tree matches the unchanged panel. The lock is released after the catch.
                this.treeView.SelectedNode = GetNode(
                    this.rootNode,
                    AppManager.GetInstance().ActiveFormTypeData);
            }
            this.isTreeLocked = false;

        }

        /// <summary>
        /// ツリー表示パネルを表示する。
        /// </summary>
        public void ShowTreePanel()
        {
            // Rebuilds the tree and keeps the current selection where it still exists.
            this.ShowTreePanel(null);
        }

        /// <summary>
        /// Rebuilds the whole tree from DataManager's setting array and keeps which nodes were
        /// expanded. It then reselects the node given by formTypeDataDisp, or else the node that
        /// was selected before, or else the active screen's node, or else the root. All of this
        /// runs under isTreeLocked, so none of these selections switches screens.
        /// </summary>
        public void ShowTreePanel(FormTypeData formTypeDataDisp)
        {
            // A call made during another rebuild or selection change does nothing, so a tree
            // rebuild requested from inside AfterSelect is skipped.
            if (this.isTreeLocked)
            {
                return;
            }
            this.isTreeLocked = true;

            // Defaults to the project node when nothing is selected yet, as on the first build.
            FormTypeData formTypeDataBefore = new FormTypeData(FormType.Project);
            TreeNode nodeSelected = this.treeView.SelectedNode;
            if (nodeSelected != null)
            {
                formTypeDataBefore = ((CustomTreeNode)nodeSelected).FormTypeData;
            }

            try
            {
                // 再描画抑止
                Program.SendMessage(
                    treeView.Handle, Program.WM_SETREDRAW,
                    (IntPtr)0, (IntPtr)0);

                // Only these thirteen node identities are checked for expansion: project, system
                // menu, summary, and setting nodes 0 to 9 with the default tab index. Tab nodes
                // have no children, so they never need restoring.
                List<FormTypeData> formTypeList = new List<FormTypeData>();
                formTypeList.Add(new FormTypeData(FormType.Project));
                formTypeList.Add(new FormTypeData(FormType.SystemMenu));
                formTypeList.Add(new FormTypeData(FormType.LoggingSummary));
                for (int i = 0; i < 10; i++)
                {
                    formTypeList.Add(new FormTypeData(FormType.LoggingSetting, i));
                }

                // ノードが展開されているかチェックする
                List<FormTypeData> expandList = new List<FormTypeData>();

                // Expansion must be read from the old nodes before Nodes.Clear, because the new
                // nodes are separate objects.
                foreach (FormTypeData f in formTypeList)
                {
                    TreeNode n = GetNode(this.rootNode,f);
                    if (n != null)
                    {
                        if (n.IsExpanded)
                        {
                          
                            expandList.Add(f);
                        }
                    }
                }

                
                DataManager dataManager = DataManager.GetInstance();

                // Drawing stays suspended by WM_SETREDRAW until the finally block, so the clear
                // and the rebuild show up as one repaint.
                this.treeView.Nodes.Clear();
                TreeNode nodeRoot = new CustomTreeNode(
                    "LCPU",
                    (int)TreeViewImageIndex.Project,
                    (int)TreeViewImageIndex.Project,
                    new FormTypeData(FormType.Project));
                this.treeView.Nodes.Add(nodeRoot);
                {
                    TreeNode nodeLogging = new CustomTreeNode(
                        Resources.LoggingSettingText,
                        (int)TreeViewImageIndex.Logging,
                        (int)TreeViewImageIndex.Logging,
                        new FormTypeData(FormType.LoggingSummary));
                    nodeRoot.Nodes.Add(nodeLogging);

                    // Null slots in the setting array are skipped. A node's SettingIndex is its
                    // array index, so gaps in the array keep their numbering.
                    LoggingSettingData[] loggingSettingDataArray = dataManager.SettingData.LoggingSettingDataArray;
                    for (int i = 0; i < loggingSettingDataArray.Length; i++)
                    {
                        // Titles come from DataManager.GetSettingDataTitle by type and index, not
                        // from the node order.
                        if (loggingSettingDataArray[i] != null)
                        {
                            String settingName =
                                    DataManager.GetSettingDataTitle(SettingType.Logging, i);
                            TreeNode nodeLoggingSetting = new CustomTreeNode(
                                settingName,
                                (int)TreeViewImageIndex.Logging,
                                (int)TreeViewImageIndex.Logging,
                                new FormTypeData(FormType.LoggingSetting, i));
                            nodeLogging.Nodes.Add(nodeLoggingSetting);

                            // A setting that is new and open in the LoggingControl gets no tab
                            // child nodes; every other setting gets the full tab list.
                            if (this.activeForm is LoggingControl && ((SettingControl)this.activeForm).SettingIndex == i && ((SettingControl)this.activeForm).IsNew == true)
                            {
                            }
                            else
                            {
                                // tabindex numbers the children in order. A setting that is not
                                // Continuous gets tabs 0 to 7 (eight children). A Continuous one
                                // inserts two more after the third, so the CSV tab becomes 5 and
                                // the last child 9. treeView_AfterSelect passes these numbers to
                                // SetTabPage.
                                int tabindex = 0;

                                // ログ操作
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameType,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                // 基本
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameInterval,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                // 対象デバイス
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameData,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));

                                // トリガ志向
                                if (loggingSettingDataArray[i].LoggingTypeData.LoggingType == LoggingType.Continuous)
                                {
                                    nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                        Resources.LoggingControlTabNameTrigger,
                                        (int)TreeViewImageIndex.Logging,
                                        (int)TreeViewImageIndex.Logging,
                                        new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                    // 注視イベント対象デバイス
                                    nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                        Resources.LoggingControlTabNameLine,
                                        (int)TreeViewImageIndex.Logging,
                                        (int)TreeViewImageIndex.Logging,
                                        new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                }

                                // CSV保存設定
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameCsv,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                //　PC保存
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameSave,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                //保存先追加
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                                                   Resources.LoggingControlTabNameForward,
                                                                   (int)TreeViewImageIndex.Logging,
                                                                   (int)TreeViewImageIndex.Logging,
                                                                   new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                // 一時格納領域
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameMovement,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));
                                // データ取得完了通知
                                nodeLoggingSetting.Nodes.Add(new CustomTreeNode(
                                    Resources.LoggingControlTabNameComplete,
                                    (int)TreeViewImageIndex.Logging,
                                    (int)TreeViewImageIndex.Logging,
                                    new FormTypeData(FormType.LoggingSetting, i, tabindex++)));

                            }
                        }
                    }

                    // The system branch always has exactly two fixed children, auto start and
                    // buffer capacity, whatever the data holds.
                    TreeNode nodeSystem = new CustomTreeNode(
                        Resources.SystemSettingText,
                        (int)TreeViewImageIndex.Folder,
                        (int)TreeViewImageIndex.Folder,
                        new FormTypeData(FormType.SystemMenu));
                    nodeRoot.Nodes.Add(nodeSystem);
                    {
                        TreeNode nodeAutoStart = new CustomTreeNode(
                            Resources.AutoStartSettingText,
                            (int)TreeViewImageIndex.AutoStart,
                            (int)TreeViewImageIndex.AutoStart,
                            new FormTypeData(FormType.SystemAutoStart));
                        nodeSystem.Nodes.Add(nodeAutoStart);

                        TreeNode nodeCapacity = new CustomTreeNode(
                            Resources.BufferCapacitySettingText,
                            (int)TreeViewImageIndex.Capacity,
                            (int)TreeViewImageIndex.Capacity,
                            new FormTypeData(FormType.BufferCapacitySetting));
                        nodeSystem.Nodes.Add(nodeCapacity);
                    }


                    // rootNode is swapped only after the new tree is complete, so GetNode lookups
                    // before this point still search the old tree.
                    this.rootNode = nodeRoot;

                    // Nodes that were expanded are expanded again by identity. An identity that no
                    // longer exists, such as a deleted setting, is skipped.
                    foreach (FormTypeData f in expandList)
                    {
                        TreeNode n = GetNode(this.rootNode, f);
                        if (n != null)
                        {
                            n.Expand();
                        }
                    }
                }
              
            }
            finally
            {
                // 再描画抑止を解除する
                Program.SendMessage(
                    treeView.Handle, Program.WM_SETREDRAW,
                    (IntPtr)1, (IntPtr)0);
            }
            // An explicit target wins. Otherwise the previously selected identity is tried, then
            // the active screen; if both are gone the root is selected.
            if (formTypeDataDisp != null)
            {
                nodeSelected = GetNode(this.rootNode, formTypeDataDisp);
            }
            else
            {
                nodeSelected = GetNode(this.rootNode, formTypeDataBefore);
            }
            if (nodeSelected == null)
            {
                nodeSelected = GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
            }
            if (nodeSelected != null)
            {
               this.treeView.SelectedNode = nodeSelected;
            }
            else
            {
                this.treeView.SelectedNode = this.rootNode;
            }
            // Unlocked only on this normal path. The selection changes above happen while the lock
            // is held, so they do not trigger a screen change.
            this.isTreeLocked = false;
        }


        /// <summary>
        /// ツリー表示パネルの該当ノードのテキストを設定する。
        /// </summary>
        public void SetTreeRootName(String text)
        {
            // Renames only the current root node. ShowTreePanel creates a new root with its fixed
            // caption, so the name lasts only until the next rebuild.
            this.rootNode.Text = text;
        }


        /// <summary>
        /// 設定表示パネルを表示する。
        /// </summary>
        /// <param name="formTypeBefore"></param>
        /// <param name="formTypeAfter"></param>
        public void ShowSettingPanel(FormTypeData formTypeBefore, FormTypeData formTypeAfter, ref bool isCanceled)
        {
            // m_BeforeFormChangeFlg is true for the whole switch and is read from outside through
            // IsChangeForm; the finally block clears it on every path.
            m_BeforeFormChangeFlg = true;
            try
            {
                // LeaveForm on the current control can veto the switch. It is skipped when the
                // active type is None, which FormInitialize and openProjectProcedure use to drop a
                // screen without checks.
                if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.None)
                {
                    activeForm.LeaveForm(ref isCanceled);
                    if (isCanceled)
                    {
                        return;
                    }
                }

                // For FormType.None, newForm stays null: the old control stays in the panel and
                // activeForm is unchanged, even though the switch counts as done.
                FormControl newForm = null;
                switch (formTypeAfter.FormType)
                {
                case FormType.None:
                    break;
                case FormType.Project:
                    newForm = new ProjectControl();
                    break;
                case FormType.LoggingSummary:
                    newForm = new LoggingSummaryControl();
                    // Coming from a setting screen, the summary receives that setting's index as
                    // InitSettingIndex.
                    if (formTypeBefore.FormType == FormType.LoggingSetting)
                    {
                        ((LoggingSummaryControl)newForm).InitSettingIndex = formTypeBefore.SettingIndex;
                    }
                    break;
                case FormType.SystemMenu:
                    newForm = new SystemMenuControl();
                    break;
                case FormType.SystemAutoStart:
                    newForm = new SystemAutoStartControl();
                    break;
                case FormType.BufferCapacitySetting:
                    newForm = new SystemBufferCapacityControl();
                    break;
                case FormType.LoggingSetting:
                    // LoggingControl needs SettingIndex before it is added to the panel, because
                    // EnterForm below runs against that setting.
                    newForm = new LoggingControl();
                    ((SettingControl)newForm).SettingIndex = formTypeAfter.SettingIndex;
                    break;
                }
                // The tree is synced to the new screen under the lock; it is skipped when the tree
                // is already locked, as inside treeView_AfterSelect.
                TreeNode node = GetNode(this.rootNode, formTypeAfter);
                if (node != null && !this.isTreeLocked)
                {
                    this.isTreeLocked = true;
                    node.TreeView.SelectedNode = node;
                    this.isTreeLocked = false;
                }
                // Old controls are disposed before being removed, so their handles are released
                // instead of lingering in the panel.
                if (newForm != null)
                {
                    foreach (Control c in splitContainer1.Panel2.Controls)
                    {
                        c.Dispose();
                    }
                    splitContainer1.Panel2.Controls.Clear();
                    // activeForm is replaced before the control is added, so anything that calls
                    // back into this form during Add or EnterForm already sees the new screen.
                    this.activeForm = newForm;
                    splitContainer1.Panel2.Controls.Add(newForm);
                    
                    // The starting tab is set before EnterForm, so entry logic runs on the
                    // requested tab; a value of -1 comes from a setting node.
                    if (formTypeAfter.FormType == FormType.LoggingSetting)
                    {
                        ((LoggingControl)this.activeForm).SetInitPage(formTypeAfter.SettingTabIndex);
                    }
                    // EnterForm and then ActiveControlBackupText complete the switch. The backup
                    // records the focused control's text after entry.
                    this.activeForm.EnterForm();
                    this.activeForm.ActiveControlBackupText();
                }
            }
            finally
            {
                m_BeforeFormChangeFlg = false;
            }
        }

        /// <summary>
        /// ツールバーを表示する。
        /// </summary>
        private void ShowToolBar()
        {
            // The delete button depends on tree focus and selection; the other buttons ask
            // activeForm. activeForm must already be set, because the calls below are not
            // null-checked.
            this.btnDeleteItem.Enabled = this.IsMenuDeleteItemEnabled();
            this.btnCopySetting.Enabled = this.activeForm.IsMenuCopySettingEnabled();
            this.btnPasteSetting.Enabled = this.activeForm.IsMenuPasteSettingEnabled();
            this.btnCutSetting.Enabled = this.activeForm.IsMenuCutSettingEnabled();
            // The Edit menu copies the button states, so the menu and toolbar cannot disagree on
            // cut, copy and paste.
            this.menuCopySetting.Enabled = this.btnCopySetting.Enabled ;
            this.menuPasteSetting.Enabled = this.btnPasteSetting.Enabled;
            this.menuCutSetting.Enabled = this.btnCutSetting.Enabled ;
            this.menuDeleteSetting.Enabled = this.activeForm.IsMenuDeleteSettingEnabled();
            this.menuUpSetting.Enabled = this.activeForm.IsMenuUpSettingEnabled();
            this.menuDownSetting.Enabled = this.activeForm.IsMenuDownSettingEnabled();
            this.menuCopyInsertSetting.Enabled = this.activeForm.IsMenuCopyInsertSettingEnabled();
            this.menuCutInsertSetting.Enabled = this.activeForm.IsMenuCutInsertSettingEnabled();
        }

        /// <summary>
        /// ステータスバーを表示する。
        /// </summary>
        private void ShowStatusBar()
        {
            // StartUseDNavi and SetStrConnectRoute run first so that StrConnectRoute is refreshed
            // before it is copied into the status bar.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartUseDNavi();

            DZClientlibCommunication.SetStrConnectRoute();
            this.statusBarConnectionDirection.Text =
                dataManager.AttachedData.ConnectSettingData.StrConnectRoute;
            this.statusBarSettingCount.Text =
                dataManager.SettingData.StrSettingCount;
        }

        /// <summary>
        /// 設定画面の変更状態をアプリケーションに反映する。
        /// </summary>
        private void UpdateChanged()
        {
            // Only ever raises the application-wide change flag; saving or loading clears it
            // elsewhere.
            if (this.activeForm != null && this.activeForm.IsChanged)
            {
                AppManager.GetInstance().IsChanged = true;
            }
        }

        /// <summary>
        /// ツリー表示パネルのノードを展開する。
        /// </summary>
        private void ExpandTree()
        {
            // The tree is rebuilt first because the node to expand may only exist after the
            // rebuild, for example a new setting.
            this.ShowTreePanel();

            TreeNode node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
            if (node != null)
            {
                node.Expand();
            }
        }


        /// <summary>
        /// True while ShowSettingPanel runs and during close validation in WndProc; read through
        /// IsChangeForm.
        /// </summary>
        private bool m_BeforeFormChangeFlg = false;


        /// <summary>
        /// 指定した書式の選択ノードを返す。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="formTypeData"></param>
        /// <returns></returns>
        private TreeNode GetNode(TreeNode node, FormTypeData formTypeData)
        {
            // Depth-first, pre-order search. It returns the first node whose FormType,
            // SettingIndex and SettingTabIndex all equal the target, or null. Every node is cast
            // to CustomTreeNode, so the tree must hold only those.
            if (node == null)
            {
                return null;
            }
            // All three fields must match. (LoggingSetting, 2, -1) finds setting 2 itself, and
            // (LoggingSetting, 2, 3) finds its fourth tab child.
            if (((CustomTreeNode)node).FormTypeData.FormType == formTypeData.FormType &&
                ((CustomTreeNode)node).FormTypeData.SettingIndex == formTypeData.SettingIndex &&
                ((CustomTreeNode)node).FormTypeData.SettingTabIndex == formTypeData.SettingTabIndex)
            {
                    return node;
            }
            // Children are searched in order, and the first hit in a subtree ends the search.
            foreach (TreeNode n in node.Nodes)
            {
                TreeNode n2 = GetNode(n, formTypeData);
                if (n2 != null)
                {
                    return n2;
                }
            }

            return null;
                   
        }
 
        /// <summary>
        /// 選択項目を削除する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDeleteItem_Click(object sender, EventArgs e)
        {
            // Deletes the selected setting through the summary screen after a confirmation.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Assumes a node is selected. Only setting indexes 0 to 9 pass the range check;
            // anything else does nothing.
            int settingIndex = ((CustomTreeNode)this.treeView.SelectedNode).FormTypeData.SettingIndex;
            if (0 <= settingIndex && settingIndex < 10)
            {
                // Nothing is changed unless the user answers Yes.
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Question,
                    0, 0, Resources.DeleteItemConfirmMessage);
                DialogResult result = ctrlError.ShowMessageBox(
                    this, MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return;
                }

                bool isCanceled = false;
                // IsIgnoreChangedConfirm is set on a setting control before it is left, so the
                // switch to the summary below goes ahead without its change confirmation.
                if (this.activeForm is SettingControl)
                {
                    ((SettingControl)activeForm).IsIgnoreChangedConfirm = true;
                }
                // Deleting works only from the summary, so the screen is switched there first; if
                // it did not end up on the summary, nothing is deleted.
                AppManager.GetInstance().ChangeFormSummary(ref isCanceled, false);
                if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.LoggingSummary)
                {
                    return;
                }
                ((LoggingSummaryControl)activeForm).MenuDeleteItem(settingIndex);
                // The toolbar is refreshed because deleting changes which buttons apply.
                this.ShowToolBar();
            }
        }

        /// <summary>
        /// 選択項目をコピーする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCopyItem_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // The form type is saved for rollback. It is always LoggingSummary once the next check
            // passes.
            FormType activeFormTypeBackup = AppManager.GetInstance().ActiveFormTypeData.FormType;
            if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.LoggingSummary)
            {
                return;
            }

            // When the tree has focus, the grid selection is first narrowed to the tree's node, so
            // the copy follows the tree rather than an earlier grid selection.
            if (treeView.Focused)
            {
                CustomTreeNode treeNode = (CustomTreeNode)treeView.SelectedNode;
                ((LoggingSummaryControl)activeForm).SelectGridRow(treeNode.FormTypeData.SettingIndex, false);
            }
            bool isCanceled = false;
            DataManager dataManager = DataManager.GetInstance();
            // All copies run in one DataManager change. Any failure rolls them all back, and only
            // full success commits.
            dataManager.StartChange();
            int copyCount = 0;
            List<int> selectIndexs = ((LoggingSummaryControl)activeForm).GetGridSelectRowIndexs();
            // With an empty selection the loop does nothing, and copyCount stays 0 for the screen
            // change after the commit.
            foreach(int targetIndex in selectIndexs)
            {
                AppCheckResult appCheckResult;
                // CheckAddSettingCount gives the slot for the next copy through copyCount, or an
                // error when no slot is free; the clone is stored at that slot.
                appCheckResult = DataManager.CheckAddSettingCount(SettingType.Logging, out copyCount);
                if (appCheckResult.IsError)
                {
                    appCheckResult.ShowMessageBox();
                    dataManager.Rollback();
                    isCanceled = false;
                    AppManager.GetInstance().ChangeForm(
                        new FormTypeData(activeFormTypeBackup ,targetIndex), ref isCanceled);
                    return;
                }

                // The clone gets a file name and a setting name that do not clash with existing
                // ones before it is placed in the array.
                LoggingSettingData settingData = (LoggingSettingData)dataManager.SettingData.LoggingSettingDataArray[targetIndex].Clone();
                String oldFileName = settingData.LoggingSaveData.StrFileName;
                settingData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, oldFileName, settingData);
                String oldName = settingData.StrLoggingName;
                settingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, oldName);
                dataManager.SettingData.LoggingSettingDataArray[copyCount] = settingData;
                
                // The count check is repeated after each placement, so the first copy that breaks
                // the limit stops the run, and the rollback also removes the copies made before
                // it.
                if (this.CheckCopyItemConsistency() == false)
                {
                    dataManager.Rollback();
                    isCanceled = false;
                    AppManager.GetInstance().ChangeForm(
                        new FormTypeData(activeFormTypeBackup ,targetIndex), ref isCanceled);
                    return;
                }
            }
            // Reached only when every selected row was copied.
            dataManager.Commit();

            AppManager.GetInstance().IsChanged = true;

            // The screen is reopened with the last copy's slot, and the tree is rebuilt so the new
            // settings appear.
            FormTypeData formTypeData = new FormTypeData(activeFormTypeBackup, copyCount);
            isCanceled = false;
            AppManager.GetInstance().ChangeForm(formTypeData, ref isCanceled);

            this.ShowTreePanel(formTypeData);
            this.ShowToolBar();
        }
        /// <summary>
        ///  アイテムコピー時の設定数チェック
        /// </summary>
        /// <returns>設定数が上限を超えたと判定した場合は false</returns>
        private bool CheckCopyItemConsistency()
        {
            DataManager dataManager = DataManager.GetInstance();
            AppCheckResult appCheckResult;

            // Checks the total setting count after a copy has been placed; on an error the message
            // is shown and false is returned so the caller rolls back.
            appCheckResult = DataManager.CheckSettingCount();
            if (appCheckResult.IsError)
            {
                //エラー表示
                appCheckResult.ShowMessageBox();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択項目をコピーする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCopySetting_Click(object sender, EventArgs e)
        {
            // Like every edit command below, it first validates the focused input through
            // CheckActiveControl, then lets the active control act, then refreshes the toolbar.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.activeForm.MenuCopySetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// 選択項目を貼り付ける。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuPasteSetting_Click(object sender, EventArgs e)
        {
            // Paste is carried out by the active control; afterwards the toolbar is recomputed.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.activeForm.MenuPasteSetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// 選択項目に挿入を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuInsertSetting_Click(object sender, EventArgs e)
        {
            // Insert uses the active control's MenuDeviceDataBatchSetting.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.activeForm.MenuDeviceDataBatchSetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// 選択項目を切り取る。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCutSetting_Click(object sender, EventArgs e)
        {
            // Cut is carried out by the active control; the toolbar is then refreshed because
            // paste may now be available.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.activeForm.MenuCutSetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// 選択項目を削除する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDeleteSetting_Click(object sender, EventArgs e)
        {
            // Deletes rows inside the active control; this is not the tree-level delete done by
            // menuDeleteItem_Click.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.activeForm.MenuDeleteSetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// デバイス置換を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuReplaceDevice_Click(object sender, EventArgs e)
        {
            // Shares the tool-dialog busy flag, so it cannot open while another tool dialog is up.
            if (m_OnlinDigShowFlg == true)
            {
                return;
            }

            // The flag is set before validation and cleared in finally, so a failed check also
            // releases it.
            m_OnlinDigShowFlg = true;
            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                // SettingType stays as its zero value unless a logging setting screen is active.
                SettingType settingType = 0;
                FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                if (activeFormType == FormType.LoggingSetting)
                {
                    settingType = SettingType.Logging;
                }
                int selectIndex = AppManager.GetInstance().ActiveFormTypeData.SettingIndex;

                // The active control is told before the dialog opens, so it can prepare its data
                // for replacement.
                this.activeForm.MenuReplaceDevicePreProcess();
                using (DeviceDataReplaceForm dialog = new DeviceDataReplaceForm())
                {
                    // The dialog starts on the place chosen last time; the choice is stored back
                    // after it closes, whether or not anything was replaced.
                    dialog.CmbSettingPlace = (SettingPlace)m_DeviceReplaceFormCmbIndex;
                    dialog.SettingType = settingType;
                    dialog.SettingIndex = selectIndex;
                    dialog.ShowDialog(this);

                    // A replacement made on a setting screen marks that control as changed and
                    // redraws it; on other screens it marks the whole application as changed.
                    if (dialog.IsReplaced)
                    {
                        FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                        if (formType == FormType.LoggingSetting)
                        {
                            this.activeForm.IsChanged = true;
                            this.activeForm.MenuRedraw();
                        }
                        else
                        {
                            AppManager.GetInstance().IsChanged = true;
                        }
                    }

                    m_DeviceReplaceFormCmbIndex = (int)dialog.CmbSettingPlace;
                }
            }
            finally
            {
                // Released on every path, including exceptions.
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// メニューが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuEdit_DropDownOpening(object sender, EventArgs e)
        {
            // Enable states are worked out each time the menu opens, and BaseForm_Shown calls this
            // with nulls to set the initial states.
            this.menuDeleteItem.Enabled = this.IsMenuDeleteItemEnabled();
            this.menuCopyItem.Enabled = this.IsMenuCopyItemEnabled();
            // The two item-level entries above do not depend on activeForm; the rest need it, so
            // they keep their previous state while it is null.
            if (activeForm == null)
            {
                return;
            }
            this.menuCopySetting.Enabled = this.activeForm.IsMenuCopySettingEnabled();
            this.menuPasteSetting.Enabled = this.activeForm.IsMenuPasteSettingEnabled();
            this.menuInsertSetting.Enabled = this.activeForm.IsMenuDeviceDataBatchSettingEnabled();
            this.menuCutSetting.Enabled = this.activeForm.IsMenuCutSettingEnabled();
            this.menuDeleteSetting.Enabled = this.activeForm.IsMenuDeleteSettingEnabled();
            this.menuUpSetting.Enabled = this.activeForm.IsMenuUpSettingEnabled();
            this.menuDownSetting.Enabled = this.activeForm.IsMenuDownSettingEnabled();
            this.menuCopyInsertSetting.Enabled = this.activeForm.IsMenuCopyInsertSettingEnabled();
            this.menuCutInsertSetting.Enabled = this.activeForm.IsMenuCutInsertSettingEnabled();
            // Device replace is always offered once a screen is active.
            this.menuReplaceDevice.Enabled = true;
        }

        /// <summary>
        /// 削除項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsMenuDeleteItemEnabled()
        {
            // True only when a setting node itself (tab -1) is selected, the tree holds the
            // innermost focus, and the summary is shown.
            CustomTreeNode treeNode = (CustomTreeNode)this.treeView.SelectedNode;
            if (treeNode == null)
            {
                return false;
            }
            bool isDeletable = false;
            if (treeNode.FormTypeData.FormType == FormType.LoggingSetting && treeNode.FormTypeData.SettingTabIndex == -1)
            {
                // Follows ActiveControl through nested ContainerControls to the innermost focused
                // control; a plain focus test on the form would stop at the split container.
                Control activeControl = this;
                while (activeControl is ContainerControl)
                {
                    activeControl = ((ContainerControl)activeControl).ActiveControl;
                }
                if (activeControl == this.treeView && this.activeForm is LoggingSummaryControl)
                {
                    isDeletable = true;
                }
            }
            return isDeletable;
        }

        /// <summary>
        /// コピー項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsMenuCopyItemEnabled()
        {
            CustomTreeNode treeNode = (CustomTreeNode)this.treeView.SelectedNode;
            // With the tree focused, the answer comes from the selected node; otherwise the active
            // control decides.
            if (treeView.Focused)
            {
                if (treeNode == null)
                {
                    return false;
                }
                // A setting node of any tab qualifies only while the summary is shown; other node
                // types never qualify.
                if (this.activeForm is LoggingSummaryControl == false && 
                    treeNode.FormTypeData.FormType == FormType.LoggingSetting)
                {
                    return false;
                }
                else if(treeNode.FormTypeData.FormType == FormType.LoggingSetting)
                {
                    return true;
                }
                return false;
            }
            else
            {
                // Without an active screen nothing can be copied.
                if (this.activeForm == null)
                {
                    return false;
                }
                else
                {
                    return this.activeForm.IsMenuCopyItemEnabled();
                }
            }
        }
        
        /// <summary>
        /// 挿入項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsSettingInsertItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// 切り取り項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsSettingCutItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// コピー項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsSettingCopyItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// 貼り付け項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsSettingPasteItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// 削除項目が選択できる状態かを判定する。
        /// </summary>
        /// <returns></returns>
        private bool IsSettingDeleteItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// メニューの選択項目を削除するボタンが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // The toolbar button calls the menu handler, so both paths share the same checks.
            this.menuDeleteItem_Click(sender, e);
        }

        /// <summary>
        /// メニューの選択項目をコピーするボタンが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopySetting_Click(object sender, EventArgs e)
        {
            // Same copy path as the menu item.
            this.menuCopySetting_Click(sender, e);
        }

        /// <summary>
        /// メニューの選択項目に貼り付けボタンが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPasteSetting_Click(object sender, EventArgs e)
        {
            // Same paste path as the menu item.
            this.menuPasteSetting_Click(sender, e);
        }

        /// <summary>
        /// 新規作成ボタンを選択した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            // Same new-project path, including the save prompt.
            this.menuCreateProject_Click(sender, e);
        }

        /// <summary>
        /// ファイルを開くボタンを選択した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            // Same open path, including the busy flag.
            this.menuOpenProject_Click(sender, e);
        }

        /// <summary>
        /// ファイルを保存ボタンを選択した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            // Same save path, including the busy flag.
            this.menuSaveProject_Click(sender, e);
        }

        /// <summary>
        /// プロジェクトの保存を行う処理
        /// </summary>
        /// <param name="bSaveAsFlg">名前を付けて保存の場合はTRUE</param>
        /// <returns></returns>
        private DialogResult saveProjectProcedure(bool bSaveAsFlg)
        {
            // Returns only OK or Cancel. A validation failure, a refused screen change, a dialog
            // cancel, a reserved name, a missing file name or any exception gives Cancel.
            try
            {
                FormTypeData formTypeDataBak = null;
                bool isCanceled = false;
                try
                {
                    // The focused text box is validated before anything else. A failure returns
                    // before the screen switch, so the restore below is not needed.
                    if (this.activeForm != null)
                    {
                        if (this.activeForm.ActiveControl is CustomTextBox)
                        {
                            CustomTextBox textBox = (CustomTextBox)this.activeForm.ActiveControl;
                            if (textBox.TextBoxValidating(
                                 "",
                                 GuiIconIdType.Question,
                                 "",
                                 GuiIconIdType.Question,
                                 "",
                                 GuiIconIdType.Question) == false)
                            {
                                // バリデーションチェックNGの場合
                                return DialogResult.Cancel;
                            }
                        }
                    }

                    // The active screen is saved so the finally block can reopen it after the
                    // save.
                    formTypeDataBak = AppManager.GetInstance().ActiveFormTypeData;

                    // Switching to None makes the current control go through LeaveForm before the
                    // data is written; if it refuses, nothing is saved.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isCanceled);
                    if (isCanceled)
                    {
                        return DialogResult.Cancel;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return DialogResult.Cancel;
                }


                // ファイル名を取得してファイルに保存する
                try
                {
                    // The dialog is used when there is no path yet or when Save As was requested;
                    // otherwise the current path is overwritten without asking.
                    if(string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath)|| bSaveAsFlg)
                    {
                        // 保存ダイアログを表示
                        DialogResult dialogResult = saveFileDialog1.ShowDialog();
                        if(dialogResult == DialogResult.OK)
                        {
                            SettingFileBinOut witeProBinFile = SettingFileBinOut.GetInstance();
                            using (WaitCursol waitCursol = new WaitCursol(this))
                            {
                                try
                                { 
                                    // ChkReservWord returns true when the name is allowed; false
                                    // shows the reserved-word message and saves nothing.
                                    if (SettingFileBinOut.ChkReservWord(saveFileDialog1.FileName))
                                    {
                                        /**
                                        * @file	機能説明：システム予約語使用不許可チェック
                                        * @brief	戻り値：bool		"true”:禁止語句未使用
                                        *                           "false”:禁止語句使用
                                        * @brief	引数：filePath		ファイル名ストリーム
                                        */
                                        // ファイル拡張子の追加
                                        try
                                        {
                                            // The text from the last Resources.DotPositionPath to
                                            // the end is the extension. Any exception in this
                                            // block is swallowed and the name is then used
                                            // unchanged.
                                            int extensionPosition = saveFileDialog1.FileName.LastIndexOf(
                                                Resources.DotPositionPath);
                                            String strExtensionWord = saveFileDialog1.FileName.Substring(
                                                extensionPosition);
                                            // A different extension gets ExtensionWordPath
                                            // appended. A name that is only FileSaveRootPath
                                            // followed by the extension counts as having no file
                                            // name and is refused.
                                            if (strExtensionWord != Resources.ExtensionWordPath)
                                            {
                                                // For example, a name ending in another extension
                                                // keeps it and gets ExtensionWordPath added after
                                                // it.
                                                saveFileDialog1.FileName =
                                                    saveFileDialog1.FileName + Resources.ExtensionWordPath;
                                            }
                                            else if (saveFileDialog1.FileName.Substring(extensionPosition - 1) ==
                                                (Resources.FileSaveRootPath + Resources.ExtensionWordPath))
                                            {
                                                // ファイル名が無い場合は、注意喚起メッセージ表示
                                                MessageBox.Show(
                                                    this,
                                                    Resources.NoFileNameMsg,
                                                    Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                                return DialogResult.Cancel;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        // プロジェクトファイル保存
                                        witeProBinFile.ProjectFileSave(
                                            saveFileDialog1.FileName);
                                    }
                                    else
                                    {
                                        // 予約語使用時のメッセージ表示
                                        MessageBox.Show(
                                        this,
                                        Resources.SaveProjectFileErrorMessage2,
                                        Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                        return DialogResult.Cancel;
                                    }
                                }
                                catch (AppException ex)
                                {
                                    ex.ShowMessageBox();
                                    return DialogResult.Cancel;
                                }
                            }
                            // The path, title, change flag and recent list change only after
                            // ProjectFileSave has returned without throwing.
                            AppManager.GetInstance().ProjectPath = saveFileDialog1.FileName;
                            this.RedrawBaseFormTitle();
                            AppManager.GetInstance().IsChanged = false;
                            AppManager.GetInstance().AddRecentFile(
                                saveFileDialog1.FileName);
                            this.RedrawRecentFileList();
                         }
                        else
                        {   //プロジェクト保存キャンセル押下
                            return DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        // 現在のプロジェクトパスに保存する
                        SettingFileBinOut saveProBinFile = SettingFileBinOut.GetInstance();
                        using (WaitCursol waitCursol = new WaitCursol(this))
                        {
                            try
                            {
                                // プロジェクトファイル保存
                                saveProBinFile.ProjectFileSave(AppManager.GetInstance().ProjectPath);
                            }
                            catch (AppException ex)
                            {
                                ex.ShowMessageBox();
                                return DialogResult.Cancel;
                            }
                        }

                        // 未変更状態にする
                        AppManager.GetInstance().IsChanged = false;
                    }
                }
                finally
                {
                    // The finally block always reopens the saved screen, even after a cancel or an
                    // error in the save step, so the panel is never left at None.
                    isCanceled = false;
                    AppManager.GetInstance().ChangeForm(formTypeDataBak, ref isCanceled);
                }

                
            }
            catch (Exception exception)
            {
                // 予期せぬエラーのメッセージ表示
                MessageBox.Show(
                    this, exception.Message,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                // ファイル保存ダイアログのファイル名開放指示
                this.saveFileDialog1.FileName = "";
                // FileName is cleared so the next Save dialog does not offer the name that failed.
                return DialogResult.Cancel;
            }
           
            return DialogResult.OK;
        }

        /// <summary>
        /// 新規作成を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCreateProject_Click(object sender, EventArgs e)
        {
            // Starts a new empty project and first offers to save unsaved changes.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Without unsaved changes it goes straight to the reset.
            if (AppManager.GetInstance().IsChanged)
            {
                if (activeForm != null)
                {
                    // A text box on a setting screen is validated here because CheckActiveControl
                    // returns early on setting screens.
                    if (activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox textBox = (CustomTextBox)activeForm.ActiveControl;
                        if (textBox.TextBoxValidating(
                                "",
                                GuiIconIdType.Question,
                                "",
                                GuiIconIdType.Question,
                                "",
                                GuiIconIdType.Question) == false)
                        {
                            // バリデーションチェックNGの場合
                            return;
                        }
                    }
                }


                FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;

                // A setting screen is left for the summary first, so its own change handling runs
                // before the save question.
                if (activeFormType == FormType.LoggingSetting)
                {
                    bool isCanceled = false;
                    AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
                    if (isCanceled)
                    {
                        return;
                    }
                }

                // Yes saves first, No discards, and Cancel keeps the current project.
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Question,
                    0, 0, Resources.EditingProjectSaveMassage);
                DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return;
                }

                // The reset goes ahead only when the save returned OK; a cancelled or failed save
                // keeps the project.
                if (result == DialogResult.Yes)
                {
                    result = this.saveProjectProcedure(false);
                
                    if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                    {
                        // 保存できた場合は新規作成へ進む
                    }
                    else if ((result == DialogResult.No))
                    {
                        // 保存せずに新規作成へ進む
                    }
                    else
                    {
                        return;
                    }
                }

            }

            // The reset clears the path before FormInitialize, so the title shows the new-project
            // text.
            try
            {
                AppManager.GetInstance().ProjectPath = null;
                this.RedrawBaseFormTitle();
                this.FormInitialize();
                AppManager.GetInstance().IsChanged = false;
                this.AllTreeNodeExpand(true);
                //--リードライト中に設定項目一覧でﾌｧｲﾙ作成てｫﾙﾀﾞへディレクトリを作成する3300_3300発生と思われるため新規作成でＤＮａｖｉ使用開始を行う
                DataManager dataManager = DataManager.GetInstance();
                // StartUseDNavi is started again for the fresh project.
                dataManager.StartUseDNavi();
            }
            catch (AppException)
            {
                // An AppException during the reset is logged through AddAssertInfo instead of
                // being shown.
                AssertInfo assertInfo = new AssertInfo("BaseForm", "menuCreateProject_Click", "DataManager and screen initialize.", "initial error.");
                DataManager.GetInstance().AddAssertInfo(assertInfo);
            }
        }

        /// <summary>
        /// 指定ファイルをロードする
        /// </summary>
        /// <param name="filePath">ロード対象のファイルパス</param>
        private void openProjectProcedure(String filePath)
        {
            // Loads a project file and rebuilds all views from it; on an AppException only a
            // message is shown and the current state is kept.
            SettingFileBinOut fileBinOut = SettingFileBinOut.GetInstance();

            using (WaitCursol waitCursol = new WaitCursol(this))
            {
                try
                {
                    bool isCanceled = false;
                    // If ProjectFileOpen throws, the steps below are skipped, so the path, title
                    // and recent list stay as they were.
                    fileBinOut.ProjectFileOpen(filePath);

                    AppManager.GetInstance().ProjectPath = filePath;
                    this.RedrawBaseFormTitle();

                    // Setting ActiveFormTypeData to None before ChangeForm skips LeaveForm on the
                    // screen that showed the old data.
                    AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
                    this.ShowTreePanel();
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isCanceled);
                    AppManager.GetInstance().IsChanged = false;
                    AppManager.GetInstance().AddRecentFile(filePath);
                    this.RedrawRecentFileList();

                    // As in FormInitialize, this leaves only the root's direct children showing
                    // and the root selected.
                    this.rootNode.Collapse(false);
                    this.rootNode.Expand();
                    this.treeView.SelectedNode = this.rootNode;
                    DataManager dataManager = DataManager.GetInstance();
                    dataManager.StartUseDNavi();

                }
                catch (AppException ex)
                {
                    // The error is reported here and the method returns normally, so callers
                    // cannot tell failure from success.
                    ex.ShowMessageBox();
                    return;
                }
            }
        }

        /// <summary>
        /// メニューのファイルを開くが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOpenProject_Click(object sender, EventArgs e)
        {
            // The busy flag blocks a second open or save from starting while this one runs.
            if (m_DialogLockedFlg)
            {
                return;
            }
            m_DialogLockedFlg = true;

            try
            {
             
                if (this.CheckActiveControl() == false)
                {
                    return;
                }
                // Same save-before-discard sequence as menuCreateProject_Click: leave a setting
                // screen, ask, and save on Yes.
                if (AppManager.GetInstance().IsChanged)
                {
                    FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;

                    if (activeFormType == FormType.LoggingSetting)
                    {
                        bool isCanceled = false;
                        AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
                        if (isCanceled)
                        {
                            return;
                        }
                    }

                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Question,
                        0, 0, Resources.EditingProjectSaveMassage);
                    DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Only an OK result from the save lets the open continue.
                    if (result == DialogResult.Yes)
                    {
                        result = this.saveProjectProcedure(false);

                        if (result == DialogResult.OK || result == DialogResult.Yes)
                        {
                            // 保存できた場合はファイルを開く
                        }
                        else if (result == DialogResult.No)
                        {
                            // 保存せずにファイルを開く
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            
                // Cancelling the open dialog leaves the project unchanged, even after a save
                // above.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.openProjectProcedure(openFileDialog1.FileName);
                    this.AllTreeNodeExpand(true);
                }
            }
            finally
            {
                m_DialogLockedFlg = false;
            }
        }

        /// <summary>
        /// 最近開いたプロジェクトがクリックされた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recentFile_Click(object sender, EventArgs e)
        {
            // Opens an entry of the recent-files menu. It does not check the open and save busy
            // flag.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            if (AppManager.GetInstance().IsChanged)
            {
                FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;

                if (activeFormType == FormType.LoggingSetting)
                {
                    bool isCanceled = false;
                    AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
                    if (isCanceled)
                    {
                        return;
                    }
                }
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Question,
                    0, 0, Resources.EditingProjectSaveMassage);
                DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel)
                {
                    return;
                }

                if (result == DialogResult.Yes)
                {
                    result = this.saveProjectProcedure(false);

                    if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                    {
                        // 保存できた場合は選択されたプロジェクトを開く
                    }
                    else if ((result == DialogResult.No))
                    {
                        // 保存せずに選択されたプロジェクトを開く
                    }
                    else
                    {
                        return;
                    }
                }

            }


            // The menu text doubles each ampersand, so it is converted back: "C:\R&&D\a" becomes
            // "C:\R&D\a".
            String filePath = ((ToolStripMenuItem)sender).Text;
            this.openProjectProcedure(filePath.Replace("&&", "&"));
            this.AllTreeNodeExpand(true);
        }

        /// <summary>
        /// メニューのファイルを保存ボタンが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSaveProject_Click(object sender, EventArgs e)
        {
            // Shares the busy flag with menuOpenProject_Click.
            if (m_DialogLockedFlg)
            {
                return;
            }
            m_DialogLockedFlg = true;

            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                // Saves when there are changes or no file yet. An unchanged project whose file
                // exists is not written again.
                if (AppManager.GetInstance().IsChanged ||
                    string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath))
                {
                    this.saveProjectProcedure(false);
                }
                else
                {
                    // An unchanged project whose file has vanished is saved through the Save As
                    // dialog.
                    if (File.Exists(AppManager.GetInstance().ProjectPath) == false)
                    {
                        this.saveProjectProcedure(true);
                    }
                }
            }
            finally
            {
                m_DialogLockedFlg = false;
            }
        }

        /// <summary>
        /// メニューの名前を付けて保存が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSaveAsProject_Click(object sender, EventArgs e)
        {
            // Always shows the save dialog, even when a path is known.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            this.saveProjectProcedure(true);
            
        }

        /// <summary>
        /// FormClosing時イベント
        /// </summary>
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only unsaved changes trigger the prompt; otherwise the form closes straight away.
            if (AppManager.GetInstance().IsChanged)
            {
                // ウィンドウが最小化されている場合は、通常に戻します。
                if (this.WindowState == FormWindowState.Minimized)
                {
                    // A minimized window is restored so the prompt can be seen. This also means
                    // the restored state, not Minimized, is written to the registry.
                    this.WindowState = FormWindowState.Normal;
                }

                FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;

                // Cancelling the move from a setting screen to the summary cancels the close.
                if (activeFormType == FormType.LoggingSetting)
                {
                    bool isCanceled = false;
                    AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
                    if (isCanceled)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                DialogResult result = MessageBox.Show(this, Resources.EditingProjectSaveMassage, Resources.MessageBoxCaption, MessageBoxButtons.YesNoCancel,MessageBoxIcon.Exclamation);

                // Yes saves, and the close goes ahead only when the save returns OK; No closes
                // without saving.
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (result == DialogResult.Yes)
                {
                    result = this.saveProjectProcedure(false);

                    if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                    {
                        // 保存できた場合は終了する
                    }
                    else if (result == DialogResult.No)
                    {
                        // 保存せずに終了する
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Shutdown order: DataManager.Terminate, then ActiveFormTypeData set to None, then the
            // registry write.
            DataManager.GetInstance().Terminate();

            AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
            WriteIniFile();
        }

        /// <summary>
        /// ユニット情報エクスポートが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuExportUnitFile_Click(object sender, EventArgs e)
        {
            // Opens the unit file dialog in its write direction.
            ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc.Writre);
        }

        /// <summary>
        /// ウィンドウサイズなどの情報を読み込む。
        /// </summary>
        private void ReadIniFile()
        {
            // Restores window state, position, size, the browse path and up to five recent files.
            // The first exception, for example a value of the wrong type, silently ends the read.
            RegistryKey UData = null;
            RegistryKey RecentFile = null;
            try
            {
                // CreateSubKey opens the key, or creates it when it is missing, so a first run
                // reads the defaults.
                UData = Registry.CurrentUser.CreateSubKey(Resources.UserDataRegistry);
                // The stored window state decides whether geometry is restored; a missing value
                // reads as 0, which is Normal.
                int uDataFullScreen = (int)UData.GetValue(Resources.UserDataFullScreenRegistryKey, 0);

                // 1 is FormWindowState.Minimized. A window saved minimized skips the state,
                // position, size and browse path, and opens with its designer defaults.
                if (uDataFullScreen != 1)
                {
                    this.WindowState = (FormWindowState)uDataFullScreen;
                    uDataFullScreen = (int)UData.GetValue(Resources.UserDataScreenPosRegistryKey , 0);
                    if (uDataFullScreen != 0)
                    {
                        // Point(int) takes X from the low 16 bits and Y from the high 16 bits, the
                        // reverse of the (Y << 16) + X packing in WriteIniFile.
                        this.Location = new Point(uDataFullScreen);
                    }
                    uDataFullScreen = (int)UData.GetValue(Resources.UserDataScreenSizeRegistryKey, 0);
                    if (uDataFullScreen != 0)
                    {
                        // Width is the low 16 bits and height the high 16. A stored value of
                        // 39322400 (600 << 16 plus 800) gives an 800 by 600 window; 0 keeps the
                        // designer size.
                        this.Size = new Size((uDataFullScreen & 0x0000ffff),(int)((uDataFullScreen & 0xffff0000L) >> 16));
                    }

                    m_BrowserDialogSavePath = (String)UData.GetValue(
                        Resources.UserDataBrowserDialogSavePathRegistryKey, "");
                }

                // The recent list sits in a subkey. Value names are the resource prefix followed
                // by 0 to 4, and a missing value leaves that slot null.
                RecentFile = UData.CreateSubKey(Resources.UserDataRecentFileListRegistryKey);

                // Exactly five slots are read, matching the five written by WriteIniFile and drawn
                // by RedrawRecentFileList.
                for (int i = 0; i < 5; i++)
                {
                    String item = String.Format(
                        "{0}{1}",
                        Resources.UserDataRecentFileListRegistryKey_Value,i);

                    AppManager.GetInstance().RecentFiles[i] =
                        (String)RecentFile.GetValue(item);
                }

            }
            catch (System.Exception )
            {
            }
            finally
            {
                // Both keys are closed on every path, including after an exception.
                if (UData != null)
                {
                    UData.Close();
                }
                if (RecentFile != null)
                {
                    RecentFile.Close();
                }

            }
        }

        /// <summary>
        /// レジストリにデータを保存する。
        /// </summary>
        private void WriteIniFile()
        {
            RegistryKey UData = null;
            RegistryKey RecentFile = null;

            try
            {
                // Any exception stops the write silently, and values after that point keep their
                // old registry contents.
                UData = Registry.CurrentUser.CreateSubKey(Resources.UserDataRegistry);

                // The WindowState enum is stored as a DWORD: 0 Normal, 1 Minimized, 2 Maximized.
                uint st = (uint)this.WindowState;
                UData.SetValue(Resources.UserDataFullScreenRegistryKey,
                               st, RegistryValueKind.DWord);

                Point p = this.Location;
                // Location packed as (Y << 16) + X. For X = 100 and Y = 50 that is 3276900, which
                // ReadIniFile unpacks with Point(int).
                UData.SetValue(Resources.UserDataScreenPosRegistryKey,
                               ((p.Y << 16) + p.X), RegistryValueKind.DWord);

                Size s = this.Size;
                // Size is packed the same way, with height in the high 16 bits and width in the
                // low 16.
                UData.SetValue(Resources.UserDataScreenSizeRegistryKey,
                               (s.Height << 16) + s.Width, RegistryValueKind.DWord);

                // 参照ダイアログのパスを保存
                UData.SetValue(Resources.UserDataBrowserDialogSavePathRegistryKey,
                            (String)m_BrowserDialogSavePath, RegistryValueKind.String);


                RecentFile = UData.CreateSubKey(Resources.UserDataRecentFileListRegistryKey);

                for (int i = 0; i < 5; i++)
                {
                    String item = String.Format(
                        "{0}{1}",
                        Resources.UserDataRecentFileListRegistryKey_Value, i);

 
                    // Empty slots are written as empty strings, which RedrawRecentFileList treats
                    // as the end of the list.
                    String strValue = AppManager.GetInstance().RecentFiles[i];
                    if (strValue == null)
                    {
                        strValue = "";
                    }

                    RecentFile.SetValue(item, strValue);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (RecentFile != null)
                {
                    RecentFile.Close();
                }
                if (UData != null)
                {
                    UData.Close();
                }
            }        
        }

        

        /// <summary>
        /// 最近開いたプロジェクトを再描画する。
        /// </summary>
        private void RedrawRecentFileList()
        {
            // The menu starts disabled and is enabled only if at least one entry is added.
            this.menuRecentFile.Enabled = false;

            this.menuRecentFile.DropDownItems.Clear();
            for (int i = 0; i < 5; i++)
            {
                String fileName = AppManager.GetInstance().RecentFiles[i];
                // The list stops at the first empty slot, so entries after a gap are not shown.
                if (fileName == null || fileName.Length <= 0)
                {
                    break;
                }
                // Each ampersand is doubled so the tool strip shows it literally instead of as a
                // mnemonic; recentFile_Click reverses this.
                this.menuRecentFile.DropDownItems.Add(fileName.Replace("&","&&"),
                    null, new EventHandler(recentFile_Click));
                this.menuRecentFile.Enabled = true;
            }
        }

        /// <summary>
        /// ベースフォームのタイトルバーを再描画する
        /// </summary>
        private void RedrawBaseFormTitle()
        {
            String currentFilePath = AppManager.GetInstance().ProjectPath;
            // A null path shows the new-project title; otherwise only the file name, without
            // folders, goes into the title format.
            if (currentFilePath != null)
            {
                String fileName = Path.GetFileName(currentFilePath);
                this.Text = String.Format(Resources.BaseFormTitleFileFormat, fileName);
            }
            else
            {
                this.Text = Resources.BaseFormTitleNewText;
            }
        }

        /// <summary>
        /// ＰＬＣとの接続経路を設定する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuConnection_Click(object sender, EventArgs e)
        {
            // Shares the tool-dialog busy flag.
            if (m_OnlinDigShowFlg)
            {
                return;
            }

            m_OnlinDigShowFlg = true;

            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                try
                {
                    // A wait cursor is shown while the connection dialog is prepared, and the
                    // inner finally restores the default cursor.
                    Cursor.Current = Cursors.WaitCursor;

                    /**
			            *	@file	機能説明：DNaviの使用開始	
                        *	@brief	戻り値：なし	
			            */	
                    DataManager dataManager = DataManager.GetInstance();
                    dataManager.StartUseDNavi();
                    /**
			            *	@file	機能表：Wizard画面の入出力値
                        *	@brief	戻り値：bool			戻り値	false	失敗	
                        *									　true	成功	
			            */	
                    DZClientlibCommunication communcation = new DZClientlibCommunication();
                    // connectionInfo returns true when a connection was set; that marks the
                    // project as changed and refreshes the tree and the status route.
                    if (communcation.connectionInfo())
                    {

                        AppManager.GetInstance().IsChanged = true;

                        this.ShowTreePanel();
                        this.ShowStatusBar();
                    }
                }
                catch (AppException ex)
                {
                    //エラー表示
                    ex.ShowMessageBox();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// アプリケーション終了処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuExitApplication_Click(object sender, EventArgs e)
        {
            // Validation runs twice: CheckActiveControl, then the focused text box, because
            // CheckActiveControl returns early on setting screens.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // A failed check keeps the application open.
            if (activeForm != null)
            {
                if (activeForm.ActiveControl is CustomTextBox)
                {
                    CustomTextBox textBox = (CustomTextBox)activeForm.ActiveControl;
                    if (textBox.TextBoxValidating(
                            "",
                            GuiIconIdType.Question,
                            "",
                            GuiIconIdType.Question,
                            "",
                            GuiIconIdType.Question) == false)
                    {
                        // バリデーションチェックNGの場合
                        return;
                    }
                }
            }
            // Close raises BaseForm_FormClosing, which handles the save prompt and the registry
            // write.
            this.Close();
        }

        /// <summary>
        /// オンライン読出ボタンが選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineRead_Click(object sender, EventArgs e)
        {
            // The toolbar read button uses the menu handler and therefore the same busy flag.
            this.menuOnlineRead_Click(sender, e);
        }

        /// <summary>
        /// オンライン書き込みボタンが選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineWrite_Click(object sender, EventArgs e)
        {
            // Same write path as the menu item.
            this.menuOnlineWrite_Click(sender, e);
        }


        /// <summary>
        /// オンライン消去ボタンが選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineDelete_Click(object sender, EventArgs e)
        {
            // Same delete path as the menu item.
            this.menuOnlineDelete_Click(sender, e);
        }

        /// <summary>
        /// オンライン診断ボタンが選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineDiagnosis_Click(object sender, EventArgs e)
        {
            // The diagnosis button opens the management tool.
            this.menuManagementTool_Click(sender, e);
        }

        /// <summary>
        /// オンラインファイル操作ボタンが選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileBrowser_Click(object sender, EventArgs e)
        {
            // Same file browser path as the menu item.
            this.menuFileBrowser_Click(sender, e);
        }
        /// <summary>
        /// メニューのオンライン読出が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOnlineRead_Click(object sender, EventArgs e)
        {
            // READ, WRITE and DELETE differ only in the operation called in
            // ShowOnlineLoggingSettingsForm.
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.READ);
       }

        /// <summary>
        /// メニューのオンライン書込が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOnlineWrite_Click(object sender, EventArgs e)
        {
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.WRITE);
        }

        /// <summary>
        /// メニューのオンライン消去が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOnlineDelete_Click(object sender, EventArgs e)
        {
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.DELETE);
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuVersion_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }

            // Modal version dialog, disposed when it closes.
            using (VersionForm versionFrom = new VersionForm())
            {
                versionFrom.ShowDialog();
            }
        }
        /// <summary>
        /// Drarevoｗｅｂ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDrarevoWeb_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }

            using (DrarevowebForm drarevoForm = new DrarevowebForm())
            {
                // Only OK starts the external browser with the URL the dialog collected.
                DialogResult dr = drarevoForm.ShowDialog();

                // DialogResult.OK以外の場合何もしない
                if (dr == DialogResult.OK)
                {
                    // 遷移先URLを開く
                    try
                    {
                        // Process.Start throws Win32Exception when the executable cannot be
                        // started; that becomes an information message.
                        Process.Start("iexplore", drarevoForm.strURL);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Information,
                            0, 0, Resources.OpenInvalidURLErrorMessage);
                        ctrlError.ShowMessageBox();
                    }
                }

            }
        }

        /// <summary>
        /// オンライン診断が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuManagementTool_Click(object sender, EventArgs e)
        {
            // Shares the tool-dialog busy flag.
            if (m_OnlinDigShowFlg)
            {
                return;
            }

            m_OnlinDigShowFlg = true;

            // Refresh repaints the main window before the modal dialog's setup, which can take a
            // while.
            this.Refresh();

            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                try
                {
                    DataManager dataManager = DataManager.GetInstance();
                    using (OnlineLoggingOperationForm dialog = new OnlineLoggingOperationForm())
                    {
                        // The dialog starts on the combo index remembered from the last time
                        // either online dialog was used.
                        dialog.CmbIndexForInit = (DZClientlibCommunication.MemoryIndex)m_OnlineLoggingSettingsFormCmbIndex;
                        // The title combines the dialog's own text with the current connection
                        // route.
                        dialog.Text = string.Format(Resources.ConectDlgTitleFormat, dialog.Text, dataManager.AttachedData.ConnectSettingData.StrConnectRoute);
                        // The dialog is shown only if its initialisation succeeds; the combo index
                        // is still stored back afterwards.
                        if (dialog.InitOnlineLoggingOperationForm())
                        {
                            // When the owner is minimized, the dialog is centred on the screen
                            // instead of placed relative to the owner.
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                dialog.StartPosition = FormStartPosition.CenterScreen;
                            }
                            dialog.ShowDialog(this);
                        }
                        // Stored back through a byte cast, as in ShowOnlineLoggingSettingsForm.
                        m_OnlineLoggingSettingsFormCmbIndex = (byte)dialog.CmbIndexForInit;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }


        /// <summary>
        /// オンラインファイル操作が選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFileBrowser_Click(object sender, EventArgs e)
        {
            // Shares the tool-dialog busy flag.
            if (m_OnlinDigShowFlg)
            {
                return;
            }

            m_OnlinDigShowFlg = true;
            this.Refresh();
            
            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                try
                {
                    using (FileBrowseForm dialogFileBrowse = new FileBrowseForm())
                    {
                        // The browse path comes from the registry through ReadIniFile and is
                        // handed to the dialog before it opens.
                        dialogFileBrowse.SetBrowserDialogSavePath(m_BrowserDialogSavePath);
                        DataManager dataManager = DataManager.GetInstance();
                        dialogFileBrowse.Text = String.Format(
                            Resources.ConectDlgTitleFormat,
                            dialogFileBrowse.Text,
                            dataManager.AttachedData.ConnectSettingData.StrConnectRoute);
                        // InitOnlineFileBrowseForm receives this form; if it fails, no dialog is
                        // shown and the path is kept.
                        if (dialogFileBrowse.InitOnlineFileBrowseForm(this))
                        {
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                dialogFileBrowse.StartPosition =
                                    FormStartPosition.CenterScreen;
                            }
                            dialogFileBrowse.ShowDialog(this);
                            // The browse path changes only after the dialog was shown, and
                            // WriteIniFile saves it on close.
                            m_BrowserDialogSavePath =
                                dialogFileBrowse.GetBrowserDialogSavePath();
                        }
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// ドラッグアンドドロップ処理
        /// </summary>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            // イベント発生元(ツリーコントロール)がファイルを含んでいない場合

            if (e.Data.GetDataPresent(DataFormats.FileDrop,false) == false)
            {
                return;
            }

            // The window is activated first so the following message boxes appear in front.
            Activate();


            // Several files are refused; zero files do nothing.
            String[] fileList = (String[])e.Data.GetData(DataFormats.FileDrop,false);
            if (fileList.Length > 1)
            {
                // ドラッグ・アンド・ドロップされたファイル名が複数の場合、警告ポップアップ表示
                MessageBox.Show(this,
                    Resources.DragDropMultiFileErrorMassage,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            else if (fileList.Length == 1)
            {
                FileInfo targetFile = new FileInfo(
                    fileList[0]);

                // Extension includes its dot, so Substring(1) strips it: "C:\a\b.xyz" gives "xyz",
                // compared case-sensitively with ProjectFileDefaultExt. A file without an
                // extension is refused.
                if (targetFile.Extension.Length < 1 ||
                    targetFile.Extension.Substring(1) != Resources.ProjectFileDefaultExt)
                {
                    // ファイルタイプが「プロジェクトファイル」以外の場合
                    // エラーポップアップ表示

                    MessageBox.Show(this, Resources.NoProjectFileOpenErrMsg,
                        Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return;
                }
                // Unsaved changes are handled as in the menus: Cancel stops, Yes saves and goes on
                // only on OK, and No discards.
                if (AppManager.GetInstance().IsChanged)
                {
                    DialogResult result = MessageBox.Show(this, Resources.EditingProjectSaveMassage,
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (result == DialogResult.Yes)
                    {
                        result = this.saveProjectProcedure(false);

                        if (result == DialogResult.OK || result == DialogResult.Yes)
                        {
                            // 保存できた場合はファイルを開く
                        }
                        else if (result == DialogResult.No)
                        {
                            // 保存せずにファイルを開く
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // The project is opened and the tree expanded as after the Open menu.
                this.openProjectProcedure(fileList[0]);
                this.AllTreeNodeExpand(true);
            }
        }

        /// <summary>
        /// ドラッグアンドドロップ処理
        /// </summary>
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Offering Copy for file drops is what lets the DragDrop event fire; anything else
            // shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ツリーをクリック時に
        /// ルート直下のノードをクリックした場合は折りたたみ処理を行わない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Keeps the branch of the active screen visible by refusing collapses that would hide
            // it.
            FormType type = ((CustomTreeNode)e.Node).FormTypeData.FormType;
            FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;
            // The root can never be collapsed.
            if (type == FormType.Project)
            {
                e.Cancel = true;
            }
            else if (type == FormType.SystemMenu)
            {
                // The system branch stays open while auto start or buffer capacity is shown.
                switch (activeFormType)
                {
                case FormType.SystemAutoStart:
                case FormType.BufferCapacitySetting:
                    e.Cancel = true;
                    break;
                }
            }
            // The summary branch stays open while a setting screen is shown.
            if (type == FormType.LoggingSummary && activeFormType == FormType.LoggingSetting)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 操作説明書メニュー選択
        /// </summary>
        private void menuOpenUsersManual_Click(object sender, EventArgs e)
        {
         

            // Opens the manual with the program registered for its extension, after checking each
            // part of the path.
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // An empty file name from the registry means no manual is installed.
            String manualFileName = RegistryAccessor.GetManualFileName();
            if (manualFileName == String.Empty)
            {
                MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                return;
            }

            // The folder is the registry path with "Manual" appended; a missing folder gives the
            // same message as a missing name.
            String manualFilePath = RegistryAccessor.GetManualFilePath() + "Manual" ;
            if (!Directory.Exists(manualFilePath))
            {
                MessageUtil.ShowInformationMessage(this, Resources.VIEWER_MANUAL_FILE_NONE);
                return;
            }

            // The full path is the folder, then Resources.ManualPath, then the file name; a
            // missing file shows its full path in the message.
            String fullPath = manualFilePath + Resources.ManualPath + manualFileName;
            
             
            if (!File.Exists(fullPath))
            {
                MessageUtil.ShowInformationMessage(
                    this, String.Format(Resources.ManualFileNotFoundMsg, fullPath));
                return;
            }

            // 関連付けされたアプリケーションの有無を調べる
            // 関連付けされていなかったら Win32.FindExecutable は 32 以下を返す
            StringBuilder lpResult = new StringBuilder(255);
            // Only the result of the association check is used; lpResult is only a buffer for it.
            int iResult = Win32.FindExecutable(fullPath, null, lpResult);
            if (iResult <= 32)
            {
                String extension = Path.GetExtension(fullPath);
                // The extension without its dot, upper-cased, goes into the message: ".pdf"
                // becomes "PDF".
                extension = extension.Substring(1).ToUpper();
                String strMessage = String.Format(Resources.VIEWER_MANUAL_OPEN_APP_NONE, extension);
                MessageUtil.ShowInformationMessage(this, strMessage);
                return;
            }

            // Starting the document path hands it to the registered program.
            System.Diagnostics.Process.Start(fullPath);
        }

        /// <summary>
        /// ＭＬビューワメニュー選択
        /// </summary>
        private void menuMLViewer_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // An empty or missing viewer path shows the not-installed message; otherwise the
            // viewer is started as a separate process.
            String viewerPath = RegistryAccessor.GetViewerPath();
            if (viewerPath.Length == 0 || !System.IO.File.Exists(viewerPath))
            {
                MessageBoxEx.Show(this, Resources.VIEWER_VIEWER_NOT_INSTALLED, Resources.HSDL_UTL_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Process.Start(viewerPath);
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// ユニット制御画面続表示直前の待ち処理
        /// </summary>
        private void unitControlWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// ユニット制御画面続表示直前の待ち処理終了
        /// </summary>
        private void unitControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the wait form field when the worker finishes.
            wf.Close();
        }


        /// <summary>
        /// Wait form created with this form and closed by unitControlWorker_RunWorkerCompleted.
        /// </summary>
        private WaitForm wf = new WaitForm();

        /// <summary>
        /// 参照ディレクトリ指定用ダイアログのパス
        /// </summary>
        private String m_BrowserDialogSavePath = "";

        /// <summary>
        /// コンテキストメニュー開く前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Opening is cancelled when nothing is selected.
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                e.Cancel = true;
                return;
            }

            FormType type = ((CustomTreeNode)node).FormTypeData.FormType;

            // The menu appears only for a setting node itself; tab nodes and all other types
            // cancel it.
            if (type == FormType.LoggingSetting)
            {
                if (((CustomTreeNode)node).FormTypeData.SettingTabIndex == -1)
                {
                    // Both items are recomputed here because tree focus and the shown screen can
                    // change between openings.
                    contextMenuDeleteItem.Enabled = IsMenuDeleteItemEnabled();
                    contextMenuCopyItem.Enabled = IsMenuCopyItemEnabled();
                }
                else
                {
                    e.Cancel = true;    
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// コンテキストメニュー削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuDeleteItem_Click(object sender, EventArgs e)
        {
            // The check is repeated at click time, then the same delete path as the Edit menu
            // runs.
            if (IsMenuDeleteItemEnabled())
            {
                menuDeleteItem_Click(sender, e);

                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニューコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuCopyItem_Click(object sender, EventArgs e)
        {
            // Same copy path as the Edit menu, then a toolbar redraw through AppManager.
            if (IsMenuCopyItemEnabled())
            {
                menuCopyItem_Click(sender, e);

                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// ツリー選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the pointer, which goes through
            // treeView_AfterSelect like a left click; empty space gives a null node and clears the
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeViewHitTestInfo hitInfo = this.treeView.HitTest(e.X, e.Y);
                this.treeView.SelectedNode = hitInfo.Node;
            }
        }

        /// <summary>
        /// アクティブコントロールチェック
        /// </summary>
        /// <returns>エラーの場合、false、正常の場合、true</returns>
        private bool CheckActiveControl()
        {
            // Returns false only when the focused text box fails its validation; no screen, no
            // text box, or a setting screen gives true.
            if (activeForm != null)
            {
                // Setting screens skip validation here. Callers that must validate them, such as
                // save or exit, check the focused text box themselves.
                if (AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting)
                {
                    // ログ設定中はツールバーからの操作で入力チェックを実行しない
                    return true;
                }

                Control activeControl = null;
                // A SettingControl reports its focused input through ActiveFormControl; other
                // screens use the standard ActiveControl.
                if (activeForm is SettingControl)
                {
                    activeControl = ((SettingControl)this.activeForm).ActiveFormControl;
                }
                else
                {
                    activeControl = activeForm.ActiveControl;
                }

                if (activeControl != null &&
                    activeControl is CustomTextBox )
                {
                    CustomTextBox textBox = (CustomTextBox)activeControl;
                    // CSV comment text boxes are always accepted here.
                    if (textBox is CustomCsvCommentTextBox)
                    {
                        // CSVコメント処理はチェック処理が特殊なため処理対象外
                        return true;
                    }

                    // A text box editing a grid cell on the buffer capacity screen is checked by
                    // ChkGridValidateEdit, and on success its text is written into the grid's
                    // current row and column.
                    if (textBox.Parent is CustomFlexGrid && activeForm is SystemBufferCapacityControl)
                    {
                        if (this.activeForm is SystemBufferCapacityControl)
                        {
                            SystemBufferCapacityControl control = (SystemBufferCapacityControl)this.activeForm;
                            // A rejected edit returns false and leaves the cell unchanged.
                            if (control.ChkGridValidateEdit())
                            {
                                ((CustomFlexGrid)textBox.Parent).SetValue(((CustomFlexGrid)textBox.Parent).Row, ((CustomFlexGrid)textBox.Parent).Col, textBox.Text);
                                return true;
                            }
                        }
                        return false;
                    }

                    // Any other text box runs its own validation with empty message texts.
                    if (textBox.TextBoxValidating(
                        "",
                        GuiIconIdType.Question,
                        "",
                        GuiIconIdType.Question,
                        "",
                        GuiIconIdType.Question) == false)
                    {
                        // バリデーションチェックNGの場合
                        return false;
                    }

                   
                }
            }
            return true;
        }

        /// <summary>
        /// Windows上から呼ばれるメソッドをオーバーライドし判定を作成
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The system close command (close button, Alt+F4) is intercepted so that an input
            // failing validation keeps the window open.
            if (m.Msg == Program.WM_SYSCOMMAND)
            {
                // The flag is raised while validating, so IsChangeForm reports true to code that
                // runs during the check.
                if (m.WParam.ToInt32() == Program.SC_CLOSE)
                {
                    m_BeforeFormChangeFlg = true;

                    // On failure the message is swallowed and base.WndProc never sees it, so no
                    // close happens.
                    if (this.CheckActiveControl() == false)
                    {
                        m_BeforeFormChangeFlg = false;
                        return;
                    }
                }
            }
            // The registered message is answered with this process's main window handle, so the
            // sender can find the running window; the base class never sees it.
            if (m.Msg == WM_DOBLEBOOT)
            {
                // 自プロセスのウィンドウハンドルを返送
                m.Result = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                return;
            }

            // Everything else, including a validated close, goes to the standard handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 切り出しボタンが押されたときのメソッド
        /// </summary>
        private void btnCutSetting_Click(object sender, EventArgs e)
        {
            // Same cut path as the menu item.
            this.menuCutSetting_Click(sender, e);
        }

        /// <summary>
        /// CodePageを取得します。
        /// </summary>
        private int ICodePage
        {
            // Maps the UI culture's LCID to an ANSI code page: the Japanese LCIDs give 932, the
            // invariant and English variants give 1252, and 0x0804 gives 936. "ja-JP" gives LCID
            // 0x0411 and so 932; "en-US" gives 0x0409 and so 1252. The table is rebuilt on each
            // read.
            get
            {
                // コードテーブルを定義
                SortedList<int, int> codePageMap = new SortedList<int, int>();
                { // 日本語コードページ 932 を利用する言語
                    codePageMap.Add(0x11, 932);	// LangID 0x11 : 日本語
                    codePageMap.Add(0x0411, 932);	// LangID 0x0411 : 日本語
                }
                { // 西ヨーロッパコードページ 1252 を利用する言語
                    codePageMap.Add(0x7F, 1252);	// LangID 0x7F : インバリアント
                    codePageMap.Add(0x9, 1252);	// LangID 0x9 : 英語
                    codePageMap.Add(0x0C09, 1252);	// LangID 0x0C09 : オーストラリア
                    codePageMap.Add(0x2809, 1252);	// LangID 0x2809 : ベリーズ
                    codePageMap.Add(0x1009, 1252);	// LangID 0x1009 : カナダ
                    codePageMap.Add(0x2409, 1252);	// LangID 0x2409 : カリブ海
                    codePageMap.Add(0x1809, 1252);	// LangID 0x1809 : アイルランド
                    codePageMap.Add(0x2009, 1252);	// LangID 0x2009 : ジャマイカ
                    codePageMap.Add(0x1409, 1252);	// LangID 0x1409 : ニュージーランド
                    codePageMap.Add(0x3409, 1252);	// LangID 0x3409 : フィリピン
                    codePageMap.Add(0x1C09, 1252);	// LangID 0x1C09 : 南アフリカ
                    codePageMap.Add(0x2C09, 1252);	// LangID 0x2C09 : トリニダード・トバゴ
                    codePageMap.Add(0x0809, 1252);	// LangID 0x0809 : 英国
                    codePageMap.Add(0x0409, 1252);	// LangID 0x0409 : 米国
                }
                { // 簡易中国語 - PRC,SG を利用する言語
                    codePageMap.Add(0x0804, 936);	// LangID 0x0804 : 中国
                }
                CultureInfo ci = new CultureInfo(AppManager.GetInstance().UICulture);

                // Any LCID not in the table makes the SortedList indexer throw
                // KeyNotFoundException, which the constructor does not catch.
                int resCodePage = codePageMap[ci.LCID];

                return resCodePage;
            }
        }

        /// <summary>
        /// ユニット情報インポートが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuReadUnitFile_Click(object sender, EventArgs e)
        {
            // Same dialog as export, in its read direction.
            ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc.Read);
        }

        /// <summary>
        /// ユニット情報インポート/エクスポート画面の表示
        /// </summary>
        /// <param name="Func">読込書込機能の識別用</param>
        public void ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc Func)
        {
            // Shares the tool-dialog busy flag.
            if (m_OnlinDigShowFlg)
            {
                return;
            }

            m_OnlinDigShowFlg = true;
            
            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                // 表示中の画面を一旦閉じる
                bool isCanceled = false;
                // The active screen is saved so the finally block can reopen it after the dialog.
                FormTypeData formTypeDataBak = AppManager.GetInstance().ActiveFormTypeData;
                try
                {
                    // Switching to None runs LeaveForm on the current screen; a refusal or an
                    // AppException ends the command before anything else happens.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isCanceled);
                    if (isCanceled)
                    {
                        return;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return;
                }
                
                try
                {
                    // アクセス可能なドライブの一覧を取得する
                    Cursor currentCursor = Cursor.Current;

                    List<String> listCanAccessDrive = new List<String>();
        
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                        foreach (System.IO.DriveInfo d in drives)
                        {
                            // Network, fixed and not-ready drives are skipped, which leaves ready
                            // local drives of other types such as removable or optical.
                            if (d.DriveType == System.IO.DriveType.Network || 
                                d.DriveType == System.IO.DriveType.Fixed ||
                                !d.IsReady)
                            {
                                continue;
                            }
                            
                            String drive = d.VolumeLabel;
                            String driveName = d.Name;
                            // d.Name is like "E:\", and Remove(2) keeps "E:". A volume label is
                            // appended after a resource separator, so a drive labelled "DATA"
                            // becomes "E:", the separator, then "DATA".
                            if (drive == "")
                            {
                                listCanAccessDrive.Add(driveName.Remove(2));
                            }
                            else
                            {
                                listCanAccessDrive.Add(driveName.Remove(2) + Resources.WhitespaceBetweenDriveAndVolumeMessage + drive);
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = currentCursor;
                    }
                    // 対象とできるドライブがなければエラー
                    if (listCanAccessDrive.Count == 0)
                    {
                        // With no usable drive, the read or write message is shown and the restore
                        // in the outer finally still runs.
                        if (Func == UnitFileExpoertForm.UnitFileExpoertFormFunc.Read)
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Information,
                                0, 0, Resources.CanReadDriveNotFoundMessage, "", "");
                            ctrlError.ShowMessageBox();
                        }
                        else
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Information,
                                0, 0, Resources.CanWriteDriveNotFoundMessage, "", "");
                            ctrlError.ShowMessageBox();
                        }
                        return;
                    }

                    using (UnitFileExpoertForm unitFileExpoertForm = new UnitFileExpoertForm())
                    {
                        /**
                        *	@file	機能説明：DNaviの使用開始	
                        *	@brief	戻り値：なし	
                        */
                        DataManager dataManager = DataManager.GetInstance();
                        // ユニット情報エクスポート開始
                        dataManager.StartUseDNavi();
                        // The dialog is shown only if Initialize accepts the direction and drive
                        // list.
                        if (unitFileExpoertForm.Initialize(Func, listCanAccessDrive))
                        {
                            unitFileExpoertForm.ShowDialog(this);
                            // A read into an unchanged project marks it as changed and commits an
                            // open DataManager edit; if the project was already changed, neither
                            // happens.
                            if (unitFileExpoertForm.IsRead && !AppManager.GetInstance().IsChanged)
                            {
                                AppManager.GetInstance().IsChanged = true;
                                if (dataManager.Status == DataManagerStatusType.Editing)
                                {
                                    dataManager.Commit();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The saved screen is reopened on every path after the switch to None,
                    // including errors.
                    AppManager.GetInstance().ChangeForm(formTypeDataBak, ref isCanceled);
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// オンラインログ関連設定読出し/書込み/削除画面の表示
        /// </summary>
        /// <param name="Kind">読出し/書込み/削除の識別用</param>
        public void ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND Kind)
        {
            // Shares the tool-dialog busy flag.
            if (m_OnlinDigShowFlg)
            {
                return;
            }

            m_OnlinDigShowFlg = true;
            // The main window is repainted before the slow setup that follows.
            this.Refresh();
            
            try
            {
                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                // 表示中の画面を一旦閉じる
                bool isCanceled = false;
                // The same leave-and-restore steps as ShowUnitFileExpoertForm.
                FormTypeData formTypeDataBak = AppManager.GetInstance().ActiveFormTypeData;
                try
                {
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isCanceled);
                    if (isCanceled)
                    {
                        return;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return;
                }

                try
                {
                    using (OnlineLoggingSettingsForm dialogOnlineLoggingSettings = new OnlineLoggingSettingsForm())
                    {
                        // The dialog starts on the combo index shared with the diagnosis dialog.
                        dialogOnlineLoggingSettings.CmbIndexForInit = (DZClientlibCommunication.MemoryIndex)m_OnlineLoggingSettingsFormCmbIndex;

                        bool bShowDlg = true;

                        // 操作種別ごとの処理
                        switch (Kind)
                        {
                            // 読出し
                            case OnlineLoggingSettingsForm.OPE_KIND.READ:
                                // Each operation runs before the dialog and says whether the
                                // dialog should be shown at all; an unknown Kind leaves it true.
                                bShowDlg = dialogOnlineLoggingSettings.SettingRead();
                                break;
                            //書込み
                            case OnlineLoggingSettingsForm.OPE_KIND.WRITE:
                                bShowDlg = dialogOnlineLoggingSettings.SettingWrite();
                                break;
                            //削除
                            case OnlineLoggingSettingsForm.OPE_KIND.DELETE:
                                bShowDlg = dialogOnlineLoggingSettings.SettingDelete();
                                break;
                        }
                        // When the owner is minimized, the dialog is centred on the screen.
                        if (bShowDlg)
                        {
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                dialogOnlineLoggingSettings.StartPosition = FormStartPosition.CenterScreen;
                            }
                            dialogOnlineLoggingSettings.ShowDialog(this);
                        }
                        // The combo index is stored back whether or not the dialog was shown.
                        m_OnlineLoggingSettingsFormCmbIndex = (byte)dialogOnlineLoggingSettings.CmbIndexForInit;

                        // A read marks an unchanged project as changed and commits an open edit;
                        // the tree is then rebuilt to show the settings that were read.
                        if (dialogOnlineLoggingSettings.IsRead && !AppManager.GetInstance().IsChanged)
                        {
                            AppManager.GetInstance().IsChanged = true;
                            DataManager dataManager = DataManager.GetInstance();
                            if (dataManager.Status == DataManagerStatusType.Editing)
                            {
                                dataManager.Commit();
                            }
                        }
                    }

                    // ツリーの表示更新
                    ShowTreePanel();
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;

                    // The saved screen is reopened even after an AppException; the tree rebuild is
                    // skipped in that case.
                    AppManager.GetInstance().ChangeForm(formTypeDataBak, ref isCanceled);
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// ウィンドウサイズ変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseForm_Resize(object sender, EventArgs e)
        {
            // Nothing is laid out before the first screen exists.
            if (activeForm == null)
            {
                return;
            }
            // Drawing of the hosted control is suspended during the two layout passes and restored
            // in finally, followed by one Refresh.
            Program.SendMessage(activeForm.Handle, Program.WM_SETREDRAW, (IntPtr)0, (IntPtr)0);
            try
            {
                //コントロールの位置を設定し直す
                activeForm.SetControlPos();
                //コントロールの位置を設定し直す(スクロールバーの影響を取るため)
                activeForm.SetControlPos();
            }
            finally
            {
                Program.SendMessage(activeForm.Handle,
                    Program.WM_SETREDRAW, (IntPtr)1, (IntPtr)0);
                activeForm.Refresh();
            }
        }

   /// <summary>
        /// SplitContainerPane2のサイズを取得
        /// </summary>
        /// <returns></returns>
        public Size GetSplitPane2Size()
        {
            // Usable size of the right panel: 7 is subtracted from the width when the vertical
            // scroll bar is visible and 7 from the height when the horizontal one is. For example,
            // 600 by 400 with both bars gives 593 by 393.
            Size sz = new Size();

            //サイズ
            sz.Width = splitContainer1.Panel2.Width;
            sz.Height = splitContainer1.Panel2.Height;

            //スクロールバーが表示されていたら、スクロールバー幅を引く
            if (splitContainer1.Panel2.VerticalScroll.Visible)
                sz.Width -= 7;
            if (splitContainer1.Panel2.HorizontalScroll.Visible)
                sz.Height -= 7;

            return sz;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The hosted control re-lays itself out after the splitter moves. activeForm must be
            // set, because it is not null-checked.
            activeForm.SetControlPos();
        }

        /// <summary>
        /// 1つ前の設定を選択するイベント
        /// </summary>
        private void menuUpSetting_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Moves the selected setting row up inside the active control, then refreshes the
            // toolbar.
            this.activeForm.MenuMoveUp();
            this.ShowToolBar();
        }

        /// <summary>
        /// 1つ後の設定を選択するイベント
        /// </summary>
        private void menuDownSetting_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Moves the selected setting row down inside the active control, then refreshes the
            // toolbar.
            this.activeForm.MenuMoveDown();
            this.ShowToolBar();
        }

        /// <summary>
        /// 挿入コピーを行うイベント
        /// </summary>
        private void menuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Insert-copy is carried out by the active control.
            this.activeForm.MenuCopyInsertSetting();
            this.ShowToolBar();
        }
        /// <summary>
        /// 挿入切り取りを行うイベント
        /// </summary>
        private void menuCutInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Insert-cut is carried out by the active control.
            this.activeForm.MenuCutInsertSetting();
            this.ShowToolBar();
        }

        /// <summary>
        /// 画面表示時の処理
        /// </summary>
        private void BaseForm_Shown(object sender, EventArgs e)
        {
            // The splash closes once the main window is visible.
            m_OpeningForm.Close();

            // コマンド引数で渡されたファイルをオープンする。
            if (m_OpenProject != null)
            {
                // Only a single argument containing a backslash is opened; a single argument
                // without one, which set the launch flag in the constructor, is ignored here.
                if (m_OpenProject.Length == 1)
                {
                    // ファイルパスにパス区切りが含まれる場合
                    if (m_OpenProject[0].LastIndexOf('\\') != -1)
                    {
                        // The extension is the text after the last dot: "C:\p\x.abc" gives "abc".
                        // No dot, or a different extension, leads to the not-a-project message.
                        int pos = m_OpenProject[0].LastIndexOf('.');
                        String targetFileName = "";
                        if (pos != -1)
                        {
                            // The comparison is exact and case-sensitive against
                            // ProjectFileDefaultExt.
                            string fileExtension = (m_OpenProject[0].Substring(pos + 1));
                            if (fileExtension == Resources.ProjectFileDefaultExt)
                            {
                                targetFileName = m_OpenProject[0];
                            }

                        }
                        if (targetFileName == "")
                        {
                            MessageBox.Show(this, Resources.NoProjectFileOpenErrMsg,
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                        }
                        else
                        {
                            this.openProjectProcedure(targetFileName);
                        }
                    }
                }
                else if (m_OpenProject.Length > 1)
                {
                    // 渡されたファイル名が複数の場合、警告ポップアップ表示
                    MessageBox.Show(this,
                        Resources.DragDropMultiFileErrorMassage,
                        Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }

            // Called with nulls to set the Edit menu's initial enable states before the user opens
            // it.
            this.menuEdit_DropDownOpening(null, null);

            // The tree is expanded and focused so the first keyboard input goes to it.
            this.AllTreeNodeExpand(true);
            this.treeView.Focus();
        }

        /// <summary>
        /// すべてのツリーの展開を行う
        /// </summary>
        /// <param name="ExpandFlg">展開：true、非展開：false</param>
        public void AllTreeNodeExpand(bool ExpandFlg)
        {
            // Does nothing before the tree is built.
            if (this.rootNode != null)
            {
                if (ExpandFlg)
                {
                    // ExpandAll opens everything, then each setting under the summary is collapsed
                    // again, so the settings are listed but their tab nodes stay hidden.
                    this.rootNode.ExpandAll();
                    TreeNode n = GetNode(this.rootNode, new FormTypeData(FormType.LoggingSummary));
                    if (n != null)
                    {
                        TreeNodeCollection nc = n.Nodes;

                        foreach (TreeNode nc1 in nc)
                        {
                            nc1.Collapse();
                        }
                    }

                }
                else
                {
                    // Collapsing the root goes through treeView_BeforeCollapse, which cancels it
                    // for the project node.
                    this.rootNode.Collapse();
                }
            }
        }

        /// <summary>
        /// インターフェース呼出し用 カットメニュー有効状態
        /// </summary>
        public bool IsMenuCutSettingEnable()
        {
            // Report the enable states last set by ShowToolBar or menuEdit_DropDownOpening;
            // nothing is recomputed here.
            return menuCutSetting.Enabled;
        }

        /// <summary>
        /// インターフェース呼出し用 コピーメニュー有効状態
        /// </summary>
        public bool IsMenuCopySettingEnable()
        {
            return menuCopySetting.Enabled;
        }

        /// <summary>
        /// インターフェース呼出し用 貼り付けメニュー有効状態
        /// </summary>
        public bool IsMenuPastSettingEnable()
        {
            return menuPasteSetting.Enabled;
        }

        /// <summary>
        /// インターフェース呼出し用 ツールバー再描画
        /// </summary>
        public void InterfaceShowToolBar()
        {
            // Lets other code refresh the toolbar, because ShowToolBar itself is private.
            this.ShowToolBar();
        }

        /// <summary>
        /// ツリーの選択項目を変更する
        /// </summary>
        /// <param name="Indek">移動先のツリーインデックス</param>
        public void SetTreeSelect(int Indek)
        {

            // Selects the tree node of a setting index without switching screens; it does nothing
            // while the tree is locked.
            if (this.isTreeLocked)
            {
                return;
            }
            
            try
            {
                bool find = false;


                // The type-only GetNode finds the first setting node (the summary's first child);
                // NextNode then walks its siblings until one carries the wanted SettingIndex.
                for (CustomTreeNode n = (CustomTreeNode)GetNode(
                    this.rootNode, FormType.LoggingSetting); n != null; n = (CustomTreeNode)n.NextNode)
                {
                    if (n.FormTypeData.SettingIndex == Indek)
                    {
                        // The selection is set under the lock, so treeView_AfterSelect does not
                        // open the setting.
                        this.isTreeLocked = true;
                        this.treeView.SelectedNode = n;
                        this.isTreeLocked = false;
                        find = true;
                        break;
                    }
                }

                // An index with no node falls back to the summary node, also under the lock.
                if (!find)
                {
                    this.isTreeLocked = true;
                    this.treeView.SelectedNode = (CustomTreeNode)GetNode(
                        this.rootNode, FormType.LoggingSummary);
                    this.isTreeLocked = false;
                }
            }
            catch (Exception)
            {
            }
           
        }

        /// <summary>
        /// 指定した画面種別のノードを返す。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static TreeNode GetNode(TreeNode node, FormType type)
        {
            // Type-only search of node's descendants (node itself is never tested): at each level
            // the first child of the type wins, and otherwise its subtree is searched before the
            // next sibling.
            TreeNode ret = null;

            TreeNodeCollection nodeCollection = node.Nodes;

            // Children are taken in tree order, so a match higher up wins over one deeper in an
            // earlier sibling only if it comes earlier in that order.
            foreach (TreeNode n in nodeCollection)
            {
                if (((CustomTreeNode)n).FormTypeData.FormType == type)
                {
                    ret = n;
                    break;
                }
                else
                {
                    // A null from a subtree moves the search on to the next sibling; null overall
                    // means no match.
                    ret = GetNode(n, type);
                    if (ret != null)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// フォーム切り替え中判定関数
        /// </summary>
        /// <returns></returns>
        public bool IsChangeForm() 
        {
            // True while ShowSettingPanel is switching screens or WndProc is validating a close.
            return m_BeforeFormChangeFlg;
        }

    
        /// <summary>
        /// ツリーの選択項目をタブ項目に合わせて変更する
        /// </summary>
        /// <param name="formtypedata">移動先の画面情報</param>
        public void SetTreeSelectDealWithTabItem(FormTypeData formtypedata)
        {
            // Keeps the tree in step with a tab change made inside the control.
            if (this.isTreeLocked)
            {
                return;
            }

            try
            {
                // The exact node is looked up by type, index and tab index; if it is missing,
                // nothing changes.
                CustomTreeNode node = (CustomTreeNode)this.GetNode(this.rootNode,
                    formtypedata);
                if (node != null)
                {
                    // Selecting under the lock stops treeView_AfterSelect from recreating the
                    // control that just changed tab.
                    this.isTreeLocked = true;
                    this.treeView.SelectedNode = node;
                    this.isTreeLocked = false;
                    // ActiveFormTypeData is updated directly, because no ChangeForm runs for a tab
                    // switch.
                    AppManager.GetInstance().ActiveFormTypeData = formtypedata ;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns a new FormTypeData with the selected node's three fields, or null when nothing
        /// is selected, so callers cannot change the node's own data.
        /// </summary>
        public FormTypeData GetTreeSelectItem()
        {
            FormTypeData ret = null;
            if ( treeView.SelectedNode != null  )
            {
                FormTypeData temp = ((CustomTreeNode)treeView.SelectedNode).FormTypeData;
                ret = new FormTypeData(temp.FormType,temp.SettingIndex,temp.SettingTabIndex);
            }
            return ret;
        }


        /// <summary>
        /// オンラインログ情報操作（ＦＴＰ転送）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFtpForwardState_Click(object sender, EventArgs e)
        {
            
            // The busy check and validation come before the flag is set, so a failed validation
            // never leaves the flag set.
            if (this.m_OnlinDigShowFlg)
            {
                return; 
            }

            if (this.CheckActiveControl() == false)
            {
                return;
            }

            m_OnlinDigShowFlg = true;
            
            try
            {
                try
                {
                    // The window state is captured before InitForm; if the window is minimized
                    // when InitForm returns, that state is put back with a 10 ms pause before the
                    // dialog opens.
                    FormWindowState orgState = this.WindowState;
                    using (OnlineLoggingForwardStateForm form = new OnlineLoggingForwardStateForm())
                    {
                        //ボタン選択
                        if (form.InitForm(this))
                        {
                            // The dialog is shown only when InitForm succeeds.
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                this.WindowState = orgState;
                                System.Threading.Thread.Sleep(10);
                            }
                            // Modal to this form; the busy flag stays set until it closes.
                            form.ShowDialog(this);
                        }
                        form.Dispose();
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }


            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }
        /// <summary>
        /// The toolbar depends on whether the tree holds focus (delete item), so it is refreshed
        /// when focus enters the tree.
        /// </summary>
        private void treeView_Enter(object sender, EventArgs e)
        {
            this.ShowToolBar();
        }

        /// <summary>
        /// And refreshed again when focus leaves the tree.
        /// </summary>
        private void treeView_Leave(object sender, EventArgs e)
        {
            this.ShowToolBar();
            
        }

        private void treeView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Delete key in the tree runs the same delete as the menu, but only when the
            // delete item would be enabled.
            if (e.KeyCode == Keys.Delete && IsMenuDeleteItemEnabled())
            {
                this.menuDeleteItem_Click(null, null);
            }
        }
    }
}
