using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class BaseForm : DialogForm
    {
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
            this.menuChagePLCSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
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
            this.menuPasteClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCutInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsertClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeleteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuReplaceDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSwitchDisplayLanguage = new System.Windows.Forms.ToolStripMenuItem();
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
            this.menuUnitFileReadForICMem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUnitFileWriteForICMem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMLViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenUsersManual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrarevoWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersion = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripContainer1.AllowDrop = true;
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AllowDrop = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolBarStrip);
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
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
            this.treeView.AllowDrop = true;
            this.treeView.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.treeView, "treeView");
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
            this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuDeleteItem,
            this.contextMenuCopyItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuDeleteItem
            // 
            this.contextMenuDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            resources.ApplyResources(this.contextMenuDeleteItem, "contextMenuDeleteItem");
            this.contextMenuDeleteItem.Name = "contextMenuDeleteItem";
            this.contextMenuDeleteItem.Click += new System.EventHandler(this.contextMenuDeleteItem_Click);
            // 
            // contextMenuCopyItem
            // 
            this.contextMenuCopyItem.Name = "contextMenuCopyItem";
            resources.ApplyResources(this.contextMenuCopyItem, "contextMenuCopyItem");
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
            this.btnCreateProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCreateProject, "btnCreateProject");
            this.btnCreateProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_new;
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnOpenProject, "btnOpenProject");
            this.btnOpenProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_open;
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnSaveProject, "btnSaveProject");
            this.btnSaveProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_save;
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnCutSetting
            // 
            this.btnCutSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            resources.ApplyResources(this.btnCutSetting, "btnCutSetting");
            this.btnCutSetting.Name = "btnCutSetting";
            this.btnCutSetting.Click += new System.EventHandler(this.btnCutSetting_Click);
            // 
            // btnCopySetting
            // 
            this.btnCopySetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCopySetting, "btnCopySetting");
            this.btnCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.btnCopySetting.Name = "btnCopySetting";
            this.btnCopySetting.Click += new System.EventHandler(this.btnCopySetting_Click);
            // 
            // btnPasteSetting
            // 
            this.btnPasteSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnPasteSetting, "btnPasteSetting");
            this.btnPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.btnPasteSetting.Name = "btnPasteSetting";
            this.btnPasteSetting.Click += new System.EventHandler(this.btnPasteSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnOnlineWrite
            // 
            this.btnOnlineWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnOnlineWrite, "btnOnlineWrite");
            this.btnOnlineWrite.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_write;
            this.btnOnlineWrite.Name = "btnOnlineWrite";
            this.btnOnlineWrite.Click += new System.EventHandler(this.btnOnlineWrite_Click);
            // 
            // btnOnlineRead
            // 
            this.btnOnlineRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnOnlineRead, "btnOnlineRead");
            this.btnOnlineRead.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_read;
            this.btnOnlineRead.Name = "btnOnlineRead";
            this.btnOnlineRead.Click += new System.EventHandler(this.btnOnlineRead_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnOnlineDiagnosis
            // 
            this.btnOnlineDiagnosis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnOnlineDiagnosis, "btnOnlineDiagnosis");
            this.btnOnlineDiagnosis.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_State_Indication;
            this.btnOnlineDiagnosis.Name = "btnOnlineDiagnosis";
            this.btnOnlineDiagnosis.Click += new System.EventHandler(this.btnOnlineDiagnosis_Click);
            // 
            // btnFileBrowser
            // 
            this.btnFileBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnFileBrowser, "btnFileBrowser");
            this.btnFileBrowser.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_Operation;
            this.btnFileBrowser.Name = "btnFileBrowser";
            this.btnFileBrowser.Click += new System.EventHandler(this.btnFileBrowser_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProject,
            this.menuEdit,
            this.menuView,
            this.menuOnline,
            this.menuTool,
            this.menuHelp});
            resources.ApplyResources(this.menuStrip, "menuStrip");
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
            this.menuChagePLCSeries,
            this.toolStripSeparator9,
            this.menuReadUnitFile,
            this.menuExportUnitFile,
            this.toolStripMenuItem7,
            this.menuRecentFile,
            this.toolStripMenuItem6,
            this.menuExitApplication});
            this.menuProject.Name = "menuProject";
            resources.ApplyResources(this.menuProject, "menuProject");
            this.menuProject.DropDownOpening += new System.EventHandler(this.menuProject_DropDownOpening);
            // 
            // menuCreateProject
            // 
            this.menuCreateProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_new;
            resources.ApplyResources(this.menuCreateProject, "menuCreateProject");
            this.menuCreateProject.Name = "menuCreateProject";
            this.menuCreateProject.Click += new System.EventHandler(this.menuCreateProject_Click);
            // 
            // menuOpenProject
            // 
            this.menuOpenProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_open;
            resources.ApplyResources(this.menuOpenProject, "menuOpenProject");
            this.menuOpenProject.Name = "menuOpenProject";
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuSaveProject
            // 
            this.menuSaveProject.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_save;
            resources.ApplyResources(this.menuSaveProject, "menuSaveProject");
            this.menuSaveProject.Name = "menuSaveProject";
            this.menuSaveProject.Click += new System.EventHandler(this.menuSaveProject_Click);
            // 
            // menuSaveAsProject
            // 
            this.menuSaveAsProject.Name = "menuSaveAsProject";
            resources.ApplyResources(this.menuSaveAsProject, "menuSaveAsProject");
            this.menuSaveAsProject.Click += new System.EventHandler(this.menuSaveAsProject_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // menuChagePLCSeries
            // 
            this.menuChagePLCSeries.Name = "menuChagePLCSeries";
            resources.ApplyResources(this.menuChagePLCSeries, "menuChagePLCSeries");
            this.menuChagePLCSeries.Click += new System.EventHandler(this.menuChagePLCSeries_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // menuReadUnitFile
            // 
            this.menuReadUnitFile.Name = "menuReadUnitFile";
            resources.ApplyResources(this.menuReadUnitFile, "menuReadUnitFile");
            this.menuReadUnitFile.Click += new System.EventHandler(this.menuReadUnitFile_Click);
            // 
            // menuExportUnitFile
            // 
            this.menuExportUnitFile.Name = "menuExportUnitFile";
            resources.ApplyResources(this.menuExportUnitFile, "menuExportUnitFile");
            this.menuExportUnitFile.Click += new System.EventHandler(this.menuExportUnitFile_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // menuRecentFile
            // 
            resources.ApplyResources(this.menuRecentFile, "menuRecentFile");
            this.menuRecentFile.Name = "menuRecentFile";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // menuExitApplication
            // 
            this.menuExitApplication.Name = "menuExitApplication";
            resources.ApplyResources(this.menuExitApplication, "menuExitApplication");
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
            this.menuPasteClipboardData,
            this.toolStripSeparator7,
            this.menuCopyInsertSetting,
            this.menuCutInsertSetting,
            this.menuInsertClipboardData,
            this.menuDeleteSetting,
            this.toolStripMenuItem8,
            this.menuUpSetting,
            this.menuDownSetting,
            this.toolStripSeparator6,
            this.menuReplaceDevice});
            this.menuEdit.Name = "menuEdit";
            resources.ApplyResources(this.menuEdit, "menuEdit");
            this.menuEdit.DropDownOpening += new System.EventHandler(this.menuEdit_DropDownOpening);
            // 
            // menuDeleteItem
            // 
            this.menuDeleteItem.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_delete;
            resources.ApplyResources(this.menuDeleteItem, "menuDeleteItem");
            this.menuDeleteItem.Name = "menuDeleteItem";
            this.menuDeleteItem.Click += new System.EventHandler(this.menuDeleteItem_Click);
            // 
            // menuCopyItem
            // 
            this.menuCopyItem.Name = "menuCopyItem";
            resources.ApplyResources(this.menuCopyItem, "menuCopyItem");
            this.menuCopyItem.Click += new System.EventHandler(this.menuCopyItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // menuInsertSetting
            // 
            this.menuInsertSetting.Name = "menuInsertSetting";
            resources.ApplyResources(this.menuInsertSetting, "menuInsertSetting");
            this.menuInsertSetting.Click += new System.EventHandler(this.menuInsertSetting_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // menuCutSetting
            // 
            this.menuCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            resources.ApplyResources(this.menuCutSetting, "menuCutSetting");
            this.menuCutSetting.Name = "menuCutSetting";
            this.menuCutSetting.Click += new System.EventHandler(this.menuCutSetting_Click);
            // 
            // menuCopySetting
            // 
            this.menuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            resources.ApplyResources(this.menuCopySetting, "menuCopySetting");
            this.menuCopySetting.Name = "menuCopySetting";
            this.menuCopySetting.Click += new System.EventHandler(this.menuCopySetting_Click);
            // 
            // menuPasteSetting
            // 
            this.menuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            resources.ApplyResources(this.menuPasteSetting, "menuPasteSetting");
            this.menuPasteSetting.Name = "menuPasteSetting";
            this.menuPasteSetting.Click += new System.EventHandler(this.menuPasteSetting_Click);
            // 
            // menuPasteClipboardData
            // 
            this.menuPasteClipboardData.Name = "menuPasteClipboardData";
            resources.ApplyResources(this.menuPasteClipboardData, "menuPasteClipboardData");
            this.menuPasteClipboardData.Click += new System.EventHandler(this.menuPasteClipboardData_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // menuCopyInsertSetting
            // 
            this.menuCopyInsertSetting.Name = "menuCopyInsertSetting";
            resources.ApplyResources(this.menuCopyInsertSetting, "menuCopyInsertSetting");
            this.menuCopyInsertSetting.Click += new System.EventHandler(this.menuCopyInsertSetting_Click);
            // 
            // menuCutInsertSetting
            // 
            this.menuCutInsertSetting.Name = "menuCutInsertSetting";
            resources.ApplyResources(this.menuCutInsertSetting, "menuCutInsertSetting");
            this.menuCutInsertSetting.Click += new System.EventHandler(this.menuCutInsertSetting_Click);
            // 
            // menuInsertClipboardData
            // 
            this.menuInsertClipboardData.Name = "menuInsertClipboardData";
            resources.ApplyResources(this.menuInsertClipboardData, "menuInsertClipboardData");
            this.menuInsertClipboardData.Click += new System.EventHandler(this.menuInsertClipboardData_Click);
            // 
            // menuDeleteSetting
            // 
            this.menuDeleteSetting.Name = "menuDeleteSetting";
            resources.ApplyResources(this.menuDeleteSetting, "menuDeleteSetting");
            this.menuDeleteSetting.Click += new System.EventHandler(this.menuDeleteSetting_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // menuUpSetting
            // 
            this.menuUpSetting.Name = "menuUpSetting";
            resources.ApplyResources(this.menuUpSetting, "menuUpSetting");
            this.menuUpSetting.Click += new System.EventHandler(this.menuUpSetting_Click);
            // 
            // menuDownSetting
            // 
            this.menuDownSetting.Name = "menuDownSetting";
            resources.ApplyResources(this.menuDownSetting, "menuDownSetting");
            this.menuDownSetting.Click += new System.EventHandler(this.menuDownSetting_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // menuReplaceDevice
            // 
            this.menuReplaceDevice.Name = "menuReplaceDevice";
            resources.ApplyResources(this.menuReplaceDevice, "menuReplaceDevice");
            this.menuReplaceDevice.Click += new System.EventHandler(this.menuReplaceDevice_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSwitchDisplayLanguage});
            this.menuView.Name = "menuView";
            resources.ApplyResources(this.menuView, "menuView");
            // 
            // menuSwitchDisplayLanguage
            // 
            this.menuSwitchDisplayLanguage.Name = "menuSwitchDisplayLanguage";
            resources.ApplyResources(this.menuSwitchDisplayLanguage, "menuSwitchDisplayLanguage");
            this.menuSwitchDisplayLanguage.Click += new System.EventHandler(this.menuSwitchDisplayLanguage_Click);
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
            this.menuOnline.Name = "menuOnline";
            resources.ApplyResources(this.menuOnline, "menuOnline");
            this.menuOnline.DropDownOpening += new System.EventHandler(this.menuOnline_DropDownOpening);
            // 
            // menuConnection
            // 
            this.menuConnection.Name = "menuConnection";
            resources.ApplyResources(this.menuConnection, "menuConnection");
            this.menuConnection.Click += new System.EventHandler(this.menuConnection_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // menuOnlineRead
            // 
            this.menuOnlineRead.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_read;
            resources.ApplyResources(this.menuOnlineRead, "menuOnlineRead");
            this.menuOnlineRead.Name = "menuOnlineRead";
            this.menuOnlineRead.Click += new System.EventHandler(this.menuOnlineRead_Click);
            // 
            // menuOnlineWrite
            // 
            this.menuOnlineWrite.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_write1;
            resources.ApplyResources(this.menuOnlineWrite, "menuOnlineWrite");
            this.menuOnlineWrite.Name = "menuOnlineWrite";
            this.menuOnlineWrite.Click += new System.EventHandler(this.menuOnlineWrite_Click);
            // 
            // menuOnlineDelete
            // 
            this.menuOnlineDelete.Name = "menuOnlineDelete";
            resources.ApplyResources(this.menuOnlineDelete, "menuOnlineDelete");
            this.menuOnlineDelete.Click += new System.EventHandler(this.menuOnlineDelete_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // menuManagementTool
            // 
            this.menuManagementTool.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_State_Indication;
            resources.ApplyResources(this.menuManagementTool, "menuManagementTool");
            this.menuManagementTool.Name = "menuManagementTool";
            this.menuManagementTool.Click += new System.EventHandler(this.menuManagementTool_Click);
            // 
            // menuFileBrowser
            // 
            this.menuFileBrowser.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.log_Operation;
            resources.ApplyResources(this.menuFileBrowser, "menuFileBrowser");
            this.menuFileBrowser.Name = "menuFileBrowser";
            this.menuFileBrowser.Click += new System.EventHandler(this.menuFileBrowser_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // menuFtpForwardState
            // 
            this.menuFtpForwardState.Name = "menuFtpForwardState";
            resources.ApplyResources(this.menuFtpForwardState, "menuFtpForwardState");
            this.menuFtpForwardState.Click += new System.EventHandler(this.menuFtpForwardState_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUnitFileReadForICMem,
            this.menuUnitFileWriteForICMem,
            this.toolStripSeparator10,
            this.menuMLViewer});
            this.menuTool.Name = "menuTool";
            resources.ApplyResources(this.menuTool, "menuTool");
            // 
            // menuUnitFileReadForICMem
            // 
            this.menuUnitFileReadForICMem.Name = "menuUnitFileReadForICMem";
            resources.ApplyResources(this.menuUnitFileReadForICMem, "menuUnitFileReadForICMem");
            this.menuUnitFileReadForICMem.Click += new System.EventHandler(this.menuUnitFileReadForICMem_Click);
            // 
            // menuUnitFileWriteForICMem
            // 
            this.menuUnitFileWriteForICMem.Name = "menuUnitFileWriteForICMem";
            resources.ApplyResources(this.menuUnitFileWriteForICMem, "menuUnitFileWriteForICMem");
            this.menuUnitFileWriteForICMem.Click += new System.EventHandler(this.menuUnitFileWriteForICMem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // menuMLViewer
            // 
            this.menuMLViewer.Name = "menuMLViewer";
            resources.ApplyResources(this.menuMLViewer, "menuMLViewer");
            this.menuMLViewer.Click += new System.EventHandler(this.menuMLViewer_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenUsersManual,
            this.menuDrarevoWeb,
            this.menuVersion});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // menuOpenUsersManual
            // 
            this.menuOpenUsersManual.Name = "menuOpenUsersManual";
            resources.ApplyResources(this.menuOpenUsersManual, "menuOpenUsersManual");
            this.menuOpenUsersManual.Click += new System.EventHandler(this.menuOpenUsersManual_Click);
            // 
            // menuDrarevoWeb
            // 
            this.menuDrarevoWeb.Name = "menuDrarevoWeb";
            resources.ApplyResources(this.menuDrarevoWeb, "menuDrarevoWeb");
            this.menuDrarevoWeb.Click += new System.EventHandler(this.menuDrarevoWeb_Click);
            // 
            // menuVersion
            // 
            this.menuVersion.Name = "menuVersion";
            resources.ApplyResources(this.menuVersion, "menuVersion");
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarConnectionDirection,
            this.statusBarSettingCount});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusBarConnectionDirection
            // 
            this.statusBarConnectionDirection.Name = "statusBarConnectionDirection";
            resources.ApplyResources(this.statusBarConnectionDirection, "statusBarConnectionDirection");
            this.statusBarConnectionDirection.Spring = true;
            // 
            // statusBarSettingCount
            // 
            resources.ApplyResources(this.statusBarSettingCount, "statusBarSettingCount");
            this.statusBarSettingCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusBarSettingCount.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusBarSettingCount.Name = "statusBarSettingCount";
            // 
            // unitControlWorker
            // 
            this.unitControlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.unitControlWorker_DoWork);
            this.unitControlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.unitControlWorker_RunWorkerCompleted);
            // 
            // BaseForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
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
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyDown);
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
    }
}
