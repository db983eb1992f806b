/*
 * Main application window: the constructor shows a splash form, stores the command-line arguments,
 * initialises the DataManager singleton and picks the project PLC series (RCPU, FX5 or LQCPU) from
 * a launcher argument or the registry, depending on EasySocket support and OS support. The Load
 * handler subscribes the window's tree, panel, toolbar and status-bar methods to AppManager
 * events, opens the Project screen, fills registry-derived strings and dialog filters, then reads
 * the ini file and redraws the recent-file list and title. Tree selections are turned into
 * AppManager.ChangeForm calls, guarded by isTreeLocked so that selections the code sets itself are
 * not handled again.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FormLayout;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FileStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.IO;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using System.Windows.Forms.VisualStyles;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmData.UnitFile;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class BaseForm : DialogForm
    {
        /// <summary>
        /// 入力中画面ダイアログの生成
        /// </summary>
        private OpeningForm m_OpeningForm = new OpeningForm();

        /// <summary>
        /// Created at construction, replaced by a fresh dialog in ShowProgressBar, and disposed and
        /// set to null in CloseProgressBar.
        /// </summary>
        private CtrlProgressDlg ProgressDlg = new CtrlProgressDlg();

        /// <summary>
        /// True while treeView_AfterSelect handles a selection; node selections made by code during
        /// that time return at once instead of switching screens again.
        /// </summary>
        public bool IsTreeLocked
        {
            get { return isTreeLocked; }
            set { isTreeLocked = value; }
        }

        public bool OnlinDigShowFlg
        {
            get { return m_OnlinDigShowFlg; }
            set { m_OnlinDigShowFlg = value; }
        }

        public bool IsErrSettingForProject
        {
            get { return isErrSettingForProject; }
            set { isErrSettingForProject = value; }
        }

        public bool IsDialogLockedFlg
        {
            get { return m_DialogLockedFlg; }
            set { m_DialogLockedFlg = value; }
        }

        // ExMemory
        private string m_nowDriveNameForICMem = "";
 
        private string m_BrowserDialogSavePath = "";

        WaitForm wf = new WaitForm();
        public BaseForm(string[] args)
        {
            //起動中ダイアログの表示
            this.m_OpeningForm.Show();
            // 表示した画面の再描画を行う
            this.m_OpeningForm.Refresh();
            // Kept as given; later steps read args[0] (GXW2 start) and args[1] (GXW3 start)
            // without checking the length, so those launch paths need enough arguments.
            m_OpenProject = args;

            try
            {
                // Any exception here is ignored, so startup continues without the AppUserModelID.
                SetCurrentProcessExplicitAppUserModelID("lcpulutil");
            }
            catch (Exception)
            {
            }

            DataManager dm = DataManager.GetInstance();
            // Reading this.Handle before InitializeComponent forces the window handle to be
            // created so it can be passed to the DataManager.
            dm.InitilizeDZ(this.Handle, ICodePage, "lcpulutil.exe");
            // EasySocket、GXW3のライブラリ選別に使用するPCシリーズ番号を取得する
            string pcSeries = string.Empty;

            // A GXW3 launch takes the series from args[1], converted by AppPCTypeTable; otherwise
            // it comes from the registry, where any read failure gives an empty string.
            if (IsGXW3LancherRun())
            {
                AppPCTypeTable type = new AppPCTypeTable();
                pcSeries = type.GetChangePcStringSeries(args[1]);
            }
            else
            {
                pcSeries = GetPLCSeriesString();
            }
            // Connection info is set once here with the startup series, and set again below once
            // the EasySocket series has been chosen.
            AppCnctManager.SetCnctInfo();
            InitializeComponent();

            //GXW2
            if (IsGXW2LancherRun())
            {
                StartupRunGXW2(dm, args);
            }

            //EasySocket対応のPCシリーズか確認する
            if (dm.ProjectData.ProjectFileData.IsSupportEasySocketW(pcSeries) || pcSeries == string.Empty)
            {
                // Reached when the series supports EasySocket or is empty. If the OS supports it,
                // FX5 names give FX5, while RCPU names and every other name, including empty, give
                // RCPUSeries. Without OS support the series drops to LQCPUSeries.
                if (AppProjectChecker.IsSupportOSForEasySockeW())
                {
                    //EasySocket接続機能を使用する
                    if (dm.ProjectData.ProjectFileData.IsRCPUSeriesName(pcSeries))
                    {
                        dm.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.RCPUSeries;
                    }
                    else if (dm.ProjectData.ProjectFileData.IsFX5CPUSeriesName(pcSeries))
                    {
                        dm.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.FX5;
                    }
                    else
                    {
                        dm.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.RCPUSeries;
                    }

                    // Called only after PCSeriesData is assigned, so it works from the series just
                    // chosen.
                    dm.ChangePcSeriese();

                    // Under GXW3 the result of building connection info through GXW3 is kept in
                    // GXW3CnctInfoSetFlg; other launches rebuild it through the normal path.
                    if (IsGXW3LancherRun())
                    {
                        //接続先情報をGXW3にて作成するか
                        GXW3CnctInfoSetFlg = AppCnctManager.SetCnctInfoGXW3();
                    }
                    else
                    {
                        AppCnctManager.SetCnctInfo();
                    }
                }
                else
                {
                    //EasySocket接続機能を使用しない
                    dm.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.LQCPUSeries;
                }
            }

            // Runs for every launch; a GXW2 start may already have called the two-argument
            // StartUseDNavi("LCPU", "L26-BT") before this.
            dm.StartUseDNavi();
        }
/// <summary>
/// GXW2シリーズが起動した場合の処理
/// </summary>
/// <param name="dm"></param>
/// <param name="args"></param>
        private void StartupRunGXW2(DataManager dm, string[] args)
        { 
            //引数文字列のパス区切り位置を取得
            int separatorIndex = args[0].LastIndexOf('\\');

            //引数文字列にパスの記載が無い場合、GXW2のバージョンを確認する
            if (separatorIndex == -1)
            {
                // Only reached when args[0] has no backslash, meaning the argument holds no path.
                // Only then is the installed GXW2 version read from the registry.
                int majorGXW2Version = 0;
                string minorGXW2Version = "";

                AppUtil.GetRegistryGXW2Version(out majorGXW2Version, out minorGXW2Version);

                int gxw2ver = 0;


                try
                {
                    // Parses the leading digits of the minor version: "95A" stops at index 2 and
                    // parses "95"; "94" is all digits and is parsed whole at its last index. An
                    // empty string skips the loop and leaves 0.
                    for (int i = 0; i < minorGXW2Version.Length; i++)
                    {
                        if (char.IsNumber(minorGXW2Version, i) == false)
                        {
                            gxw2ver = int.Parse(minorGXW2Version.Substring(0, i));
                            break;
                        }
                        else
                        {
                            if ((minorGXW2Version.Length - 1) == i)
                            {
                                gxw2ver = int.Parse(minorGXW2Version);
                            }
                        }
                    }
                }
                catch
                {
                     // A minor version starting with a non-digit, such as "A1", parses an empty
                     // substring and throws, as does a digit run too long for int; both fall back
                     // to the LCPU L26-BT start.
                     dm.StartUseDNavi("LCPU", "L26-BT");
                     return;
                }

                // Example: major 1 with minor "94" starts with LCPU L26-BT; major 1 with minor
                // "95", or any major of 2 or more, leaves the start to the constructor's plain
                // StartUseDNavi call.
                if (majorGXW2Version <= 1 && gxw2ver < 95)
                {
                    dm.StartUseDNavi("LCPU", "L26-BT");
                }
            }
        }

        /// <summary>
        /// レジストリに書かれているPCシリーズ文字列を取得
        /// </summary>
        /// <returns></returns>
        private string GetPLCSeriesString()
        {
            // Returns the series text stored under the user connect-data registry key, or an empty
            // string on any failure.
            RegistryKey regKey2 = null;
            string pcSeriesStr = string.Empty;
            try
            {
                try
                {
                    regKey2 = Registry.CurrentUser.OpenSubKey(Resources.UserConnectDataRegistry);
                    // A missing key makes OpenSubKey return null, so GetValue throws and the catch
                    // returns empty. A value that is not a string fails the cast the same way.
                    pcSeriesStr = (String)regKey2.GetValue(Resources.UserConnectDataRegistryValue);
                }
                catch
                {
                    // レジストリ読み込み失敗
                    return string.Empty;
                }

                if (regKey2 == null)
                {
                    // レジストリのシリーズ確認出来ず
                    return string.Empty;
                }

                // GetValue returns null when the value name is absent under an existing key.
                if (pcSeriesStr == null)
                {
                    return string.Empty;
                }

                return pcSeriesStr;
            }
            finally
            {
                // The finally block closes the key on every return path, including the early
                // returns inside the catch.
                if (regKey2 != null)
                {
                    regKey2.Close();
                }
            }
        }
        

        /// <summary>
        /// 基本功能画面「Onload」处理函数
        /// </summary>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            bool isChanged = false;

            // Builds the tree before the root node is expanded and selected; it is rebuilt again
            // below once the series parameters are set.
            ShowTreePanel();
            rootNode.Expand();
            treeView.SelectedNode = rootNode;
            // Lets other parts of the application redraw this window's tree, panels, toolbar and
            // status bar through AppManager events instead of holding a reference to the form.
            AppManager.GetInstance().ShowTree += new AppManager.ShowTreeEventHandler(ShowTreePanel);
            AppManager.GetInstance().ShowForm += new AppManager.ShowFormEventHandler(ShowSettingPanel);
            AppManager.GetInstance().ShowToolBar += new AppManager.ShowToolBarEventHandler(ShowToolBar);
            AppManager.GetInstance().ShowStatusBar += new AppManager.ShowStatusBarEventHandler(ShowStatusBar);
            AppManager.GetInstance().UpdateChanged += new AppManager.UpdateChangedEventHandler(UpdateChanged);
            AppManager.GetInstance().ExpandTree += new AppManager.ExpandTreeEventHandler(ExpandTree);
            AppManager.GetInstance().SetTreeRootName += new AppManager.SetTreeRootNameHandler(SetTreeRootName);
            AppManager.GetInstance().ShowTreePanel += new AppManager.ShowTreePanelHandler(ShowTreePanel);

            // Opens the Project screen first; the isChanged result is not read afterwards.
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isChanged);

            // The connect-route string is set before the first status-bar draw, which presumably
            // shows it.
            DZClientlibCommunication.SetStrConnectRoute();

            ShowStatusBar();

            // Registry-derived series and type strings are set before the parameters below, which
            // are built from the project's current PCTypeData and PCSeriesData.
            DZClientlibCommunication.SetStrProjectPLCSeriesReg();
            DZClientlibCommunication.SetStrProjectPLCTypeReg();
            DataManager dm = DataManager.GetInstance();
            dm.SetStrPCTypeParameter(dm.ProjectData.ProjectFileData.PCTypeData);
            SetPCSeriesParameter(dm.ProjectData.ProjectFileData.PCSeriesData);
            ShowTreePanel();

            //プロジェクトファイルストリームフィルタ
            this.saveFileDialog1.Filter = Resources.ProjectFileDialogFilter;
            // Both the save and open dialogs use the same project filter and default extension.
            this.saveFileDialog1.DefaultExt = Resources.ProjectFileDefaultExt;
            this.openFileDialog1.Filter = Resources.ProjectFileDialogFilter;
            this.openFileDialog1.DefaultExt = Resources.ProjectFileDefaultExt;

            // iniファイルの読み込み
            this.ReadIniFile();

            RedrawRecentFileList();
            RedrawBaseFormTitle();

            //ステータスパネル描画
            ShowStatusBar();

            //使用しないので非表示
            menuUnitFileReadForICMem.Visible = false;
            // The IC-memory read and write menu items and their separator are hidden.
            menuUnitFileWriteForICMem.Visible = false;
            toolStripSeparator10.Visible = false;

        }

        /// <summary>
        /// Resets the project to an empty one for the given series and returns the window to the
        /// Project screen.
        /// </summary>
        private void FormInitialize(ProjectPLCSeriesNo projectPLCSeriesNo)
        {
            DataManager dataManager = DataManager.GetInstance();
            dataManager.Initilize();
            dataManager.ProjectData.ProjectFileData.PCSeriesData = projectPLCSeriesNo;

            // プロジェクトファイルのコードページをPCシリーズに応じて下記のように設定する。
            //
            // EasySocket非対応シリーズ → Default.CodePage
            // EasySocket対応シリーズ → Unicode.CodePage
            if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW(projectPLCSeriesNo))
            {
                // EasySocket series store project files with the Unicode (UTF-16) code page; other
                // series use the system default code page.
                dataManager.ProjectFileHeaderData.ICodePage = Encoding.Unicode.CodePage;
            }
            else
            {
                dataManager.ProjectFileHeaderData.ICodePage = Encoding.Default.CodePage;
            }

            // ActiveFormTypeData is cleared to None before ChangeForm, so the change to Project
            // starts from no active screen.
            AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
            this.ShowTreePanel();
            //ツリーをいったん閉じて再展開
            rootNode.Collapse(false);
            // Collapse(false) also collapses every child node; Expand then opens only the root,
            // leaving the tree one level deep.
            rootNode.Expand();
            treeView.SelectedNode = rootNode;

            bool isChanged = false;

            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isChanged);
        }


        /// <summary>
        /// Builds a new marquee progress dialog each time, owned by the first open application
        /// form, so at least one form must be open.
        /// </summary>
        private void ShowProgressBar()
        {
            // プログレスバー表示
            ProgressDlg = new CtrlProgressDlg();
            ProgressDlg.Title = Resources.MessageBoxCaption;
            ProgressDlg.Message = Resources.FileBrowseListViewMsg;
            ProgressDlg.Style = ProgressBarStyle.Marquee;
            ProgressDlg.Show(Application.OpenForms[0], false);
        }

        /// <summary>
        /// A second call does nothing, because the field is null after the first.
        /// </summary>
        private void CloseProgressBar()
        {
            // プログレスバー消去
            if (ProgressDlg != null)
            {
                ProgressDlg.Dispose();
                ProgressDlg = null;
            }
        }



        #region
        /// <summary>
        /// ツリー更新処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a node switches screens through AppManager. A logging-setting child node
            // is handled inside the current logging screen where possible: with SettingTabIndex -1
            // it selects a grid row in the summary, otherwise it switches a tab in that setting's
            // editor.
            try
            {
                // Early return sits outside the inner try, so a locked call skips ShowToolBar and
                // does not reset the lock.
                if (this.isTreeLocked)
                {
                    return;
                }

                bool isCancel = false;
                this.isTreeLocked = true;
                TreeNode node = null;
                try
                {
                    FormTypeData formTypeData = ((CustomTreeNode)e.Node).FormTypeData;
                    if (formTypeData.FormType == FormType.LoggingSetting)
                    {
                        // ロギング設定の子ノードを選択した場合
                        DataManager dm = DataManager.GetInstance();
                        if (dm.ProjectData.ProjectFileData.IsRCPU())
                        {
                            // Example: node SettingIndex 2 with SettingTabIndex -1 while the RCPU
                            // summary is active only selects row 2 without focusing it; the
                            // finally block still unlocks the tree and refreshes the toolbar.
                            if ((activeForm is LoggingSummaryControl_RCPU) && (formTypeData.SettingTabIndex == -1))
                            {
                                activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, false);
                                return;
                            }
                            // The editor already shows this setting: only the tab changes. A node
                            // for the same setting with SettingTabIndex -1 does nothing here.
                            if ((activeForm is LoggingControl_RCPU) && (((LoggingControl_RCPU)activeForm).SettingIndex == formTypeData.SettingIndex))
                            {
                                // タブを切り替えて対象のアイテムを選択する
                                if (formTypeData.SettingTabIndex != -1)
                                {
                                    if (((LoggingControl_RCPU)activeForm).SetTabPage(formTypeData.SettingTabIndex))
                                    {
                                        AppManager.GetInstance().ActiveFormTypeData = formTypeData;
                                        this.treeView.Focus();
                                    }
                                    else
                                    {
                                        // タブ内の項目が存在しない為、ロギング設定に遷移しない
                                        node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                                        // The tab could not be shown, so the node for the current
                                        // screen is reselected in finally, and the tree is told to
                                        // ignore the focus change.
                                        this.treeView.BFocusDisregard = true;
                                    }
                                }
                                return;
                            }
                        }
                        else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            // Same handling as the RCPU branch, for the FX5CPU controls.
                            if ((activeForm is LoggingSummaryControl_FX5CPU) && (formTypeData.SettingTabIndex == -1))
                            {
                                activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, false);
                                return;
                            }
                            if ((activeForm is LoggingControl_FX5CPU) && (((LoggingControl_FX5CPU)activeForm).SettingIndex == formTypeData.SettingIndex))
                            {
                                // タブを切り替えて対象のアイテムを選択する
                                if (formTypeData.SettingTabIndex != -1)
                                {
                                    if (((LoggingControl_FX5CPU)activeForm).SetTabPage(formTypeData.SettingTabIndex))
                                    {
                                        AppManager.GetInstance().ActiveFormTypeData = formTypeData;
                                        this.treeView.Focus();
                                    }
                                    else
                                    {
                                        // タブ内の項目が存在しない為、ロギング設定に遷移しない
                                        node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                                        this.treeView.BFocusDisregard = true;
                                    }
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Same handling for any series other than RCPU or FX5CPU, using the
                            // LQCPU controls.
                            if ((activeForm is LoggingSummaryControl_LQCPU) && (formTypeData.SettingTabIndex == -1))
                            {
                                activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, false);
                                return;
                            }
                            if ((activeForm is LoggingControl_LQCPU) && (((LoggingControl_LQCPU)activeForm).SettingIndex == formTypeData.SettingIndex))
                            {
                                // タブを切り替えて対象のアイテムを選択する
                                if (formTypeData.SettingTabIndex != -1)
                                {
                                    if (((LoggingControl_LQCPU)activeForm).SetTabPage(formTypeData.SettingTabIndex))
                                    {
                                        AppManager.GetInstance().ActiveFormTypeData = formTypeData;
                                        this.treeView.Focus();
                                    }
                                    else
                                    {
                                        // タブ内の項目が存在しない為、ロギング設定に遷移しない
                                        node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                                        this.treeView.BFocusDisregard = true;
                                    }
                                }
                                return;
                            }
                        }
                        // 表示されている画面とは違うロギング設定の場合
                        if (formTypeData.SettingTabIndex == -1)
                        {
                            // A row node for a setting that is not on screen opens the logging
                            // summary; the row is selected after the switch below.
                            formTypeData = new FormTypeData(FormType.LoggingSummary);
                        }
                    }
                    AppManager.GetInstance().ChangeForm(formTypeData, ref isCancel);
                    if (isCancel)
                    {
                        // ChangeForm was cancelled, so the node for the screen still active is
                        // reselected in finally.
                        node = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                    }
                    else
                    {
                        if (((CustomTreeNode)e.Node).FormTypeData.FormType == FormType.LoggingSetting)
                        {
                            // 切り替え先画面が子ノードに対応したデフォルト画面の場合はフォーカスを再設定して、キーボード操作を可能とする
                            if (formTypeData.SettingTabIndex == -1)
                            {
                                // Passing true selects the row on the newly opened summary so it
                                // can be used from the keyboard.
                                activeForm.SelectGridRow(((CustomTreeNode)e.Node).FormTypeData.SettingIndex, true);
                            }
                            this.treeView.Focus();
                        }
                    }
                }
                finally
                {
                    if (node != null)
                    {
                        // Reselection happens while isTreeLocked is still true, so the AfterSelect
                        // event it raises returns at once.
                        treeView.SelectedNode = node;
                    }
                    this.isTreeLocked = false;
                    // Runs on every path through the inner try, including the early returns, so
                    // toolbar state follows the final selection.
                    ShowToolBar();
                }
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(0, 0);
                // 元の場所に復帰
                this.isTreeLocked = true;
                // After an AppException the tree is locked while the node for the still-active
                // screen is selected, so that selection is not handled as a new request.
                treeView.SelectedNode = this.GetNode(this.rootNode, AppManager.GetInstance().ActiveFormTypeData);
                this.isTreeLocked = false;
            }
        }

        /// <summary>
        /// ツリー領域の表示
        /// </summary>
        public void ShowTreePanel()
        {
            // Repaints the window before the wait cursor is set; the overload given null does the
            // actual tree build.
            this.Refresh();
            Cursor.Current = Cursors.WaitCursor;
            ShowTreePanel(null);
            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
