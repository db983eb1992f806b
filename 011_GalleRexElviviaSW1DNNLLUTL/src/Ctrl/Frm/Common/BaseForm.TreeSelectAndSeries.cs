/*
 * Decides what the main form does once it first appears, keeps its tree view selection in step
 * with tabs and logging settings, and runs several menu commands that open modal dialogs. The
 * startup arguments in m_OpenProject decide whether a project is opened or an information message
 * is shown, and the tree is then expanded and focused. Two flags, m_OnlinDigShowFlg and
 * m_DialogLockedFlg, stop a command from opening its dialog while another guarded dialog is
 * showing. isTreeLocked keeps selection made in code from re-entering the selection methods.
 * Commands that change project data first move AppManager to FormType.None and later return to the
 * form that was active. Warning CS0108, about members hiding inherited ones without new, stays off
 * until the restore at the end.
 */
#pragma warning disable CS0108
// For easy porting, Warning CS0108 was temporarily excluded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU_RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

using System.Diagnostics;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// メインフォーム内のツリー等を表示するクラス
    /// メニュー及びコマンド処理
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region 他のプログラムから送られるメッセージの登録
        /// <summary>
        /// RegisterWindowMessage gives the same message id to every process that registers the same
        /// string, so this static value lets separately running instances recognise one message; it
        /// is computed once, when the class is first used.
        /// </summary>
        public static uint WM_DOBLEBOOT = RegisterWindowMessage("LCPULUtil多重起動");
        #endregion

        /// <summary>
        /// プロジェクトファイルを開いた結果
        /// </summary>
        private enum ResultOpenFile : int
        {
            /// <summary>
            /// Result codes of openProjectProcedure; BaseForm_Shown reacts only to
            /// ERROR_OS_NOSUPPORT, so SUCCESS and ERROR_OPEN_FAILURE both fall through to the
            /// normal tree setup.
            /// </summary>
            SUCCESS = 0,
            ERROR_OS_NOSUPPORT = 1,
            ERROR_OPEN_FAILURE = 2,
        }

        /// <summary>
        /// フォーム表示時の処理
        /// </summary>
        private void BaseForm_Shown(object sender, EventArgs e)
        {
            // The opening form is closed first, whatever the arguments, so it is gone before any
            // message box below appears.
            m_OpeningForm.Close();

            // When m_OpenProject is null, every argument branch is skipped and only the menu
            // refresh, tree expansion and focus steps at the end run.
            if (m_OpenProject != null)
            {
                if (m_OpenProject.Length == 1)
                {
                    // A single argument is only treated as a file when it contains a path separator
                    // (a backslash, or the system's own), so a bare name with no folder is ignored
                    // without any message.
                    if (m_OpenProject[0].LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar }) != -1)
                    {
                        // The extension is whatever follows the last dot in the whole string,
                        // compared case-sensitively with ProjectFileDefaultExt; for
                        // C:\work\log.ext the text "ext" is compared, while for C:\v1.2\log the
                        // tail "2\log" never matches, so the message below is shown.
                        int ext_point_num = m_OpenProject[0].LastIndexOf('.');
                        string checkPath = "";

                        if (ext_point_num != -1)
                        {
                            string ext = m_OpenProject[0].Substring(ext_point_num + 1);

                            if (ext.Equals(Resources.ProjectFileDefaultExt))
                            {
                                checkPath = m_OpenProject[0];
                            }
                        }

                        // checkPath stays empty when there is no dot or the extension differs;
                        // either way the user only gets an information box, and startup carries on
                        // with no project opened.
                        if (checkPath == "")
                        {
                            //ドラックアンドドロップなどで、windowOS起動引数で、プロジェクトファイル名が指定されていない場合。
                            MessageBox.Show((IWin32Window)this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoProjectFileOpenErrMsg, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ResultOpenFile result = this.openProjectProcedure(checkPath);
                            // Only the unsupported-OS result is handled: a new L series project is
                            // created instead, and the method returns before the menu refresh,
                            // expansion and focus steps at its end.
                            if (ResultOpenFile.ERROR_OS_NOSUPPORT == result)
                            {
                                //OSが対応していない。

                                CtrlError err = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                    Resources.OpenProjectNoSupportOSErrMsg);
                                err.ShowMessageBox();

                                uint ret = CreateNewProjectForSettingPLCParameter(ProjectPLCSeriesNo.ProjectPLCSeriesToL);
                                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
                                {
                                    // The failure code is written in lower-case hex without
                                    // padding, so 31 gives "FailureCreateProject : 0x1f", and it
                                    // is handed to ExceptionCatcher rather than thrown.
                                    Exception exc = new Exception(string.Format("FailureCreateProject : 0x{0}", Convert.ToString(ret, 16)));

                                    ExceptionCatcher exCatch = new ExceptionCatcher();
                                    exCatch.DoException(exc);
                                }

                                return;
                            }
                        }
                    }
                }
                else if (IsGXW3LancherRun())
                {
                    if (!GXW3CnctInfoSetFlg) //通信状態情報が設定されていない
                    {
                        MessageBox.Show((IWin32Window)this,
                                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NotLancherStartNoSupportCnctInfoMessage,
                                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (m_OpenProject.Length > 1 && !IsGXW2LancherRun())
                {
                    //複数のプロジェクトがドラッグアンドドロップされた場合（GXW2ランチャーの3引数起動は除く）
                    //※Ｇｘ３や、二重起動では、m_OpenProject.Lengthが、3となることがあるので、気をつけろ
                    MessageBox.Show((IWin32Window)this, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DragDropMultiFileErrorMassage, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // 初回表示時に時にEnableが切り替わっていないので、ここで切り替える。
            menuEdit_DropDownOpening(null, null);

            // ツリーノードを全展開 / 全収縮する
            AllTreeNodeExpand(true);

            // Focus goes to the tree last, after menuEdit_DropDownOpening has been called with
            // null arguments to set the menu Enabled states and the tree has been expanded.
            treeView.Focus();
        }

        /// <summary>
        /// ツリーノードの全展開 / 全収縮を行います
        /// </summary>
        /// <param name="ExpandFlg">true:全展開　false:全収縮</param>
        public void AllTreeNodeExpand(bool ExpandFlg)
        {
            // Does nothing while rootNode is still null.
            if (rootNode != null)
            {
                if (ExpandFlg == true)
                {
                    // 全展開する
                    rootNode.ExpandAll();
                    // After the whole tree is opened, each child of the LoggingSummary node is
                    // collapsed again, so the summary shows its entries while their own sub-nodes
                    // stay hidden; if that node is not found, only the full expansion remains.
                    TreeNode node = GetNode(rootNode, new FormTypeData(FormType.LoggingSummary));
                    if (node != null)
                    {
                        TreeNodeCollection nodeCollection = node.Nodes;
                        foreach (TreeNode tNode in nodeCollection)
                        {
                            tNode.Collapse();
                        }
                    }
                }
                else
                {
                    rootNode.Collapse();
                }
            }
        }

        /// <summary>
        /// 形状データ読込メニュー項目の有効状態を返す
        /// </summary>
        /// <returns>形状データ読込メニュー項目の有効状態</returns>
        public bool IsMenuCutSettingEnable()
        {
            // IsMenuCutSettingEnable, IsMenuCopySettingEnable and IsMenuPastSettingEnable read the
            // current Enabled state of menuCutSetting, menuCopySetting and menuPasteSetting, so
            // each answer is only as current as the last code that set those items.
            return (menuCutSetting.Enabled);
        }

        /// <summary>
        /// 形状データ書込メニュー項目の有効状態を返す
        /// </summary>
        /// <returns>形状データ書込メニュー項目の有効状態</returns>
        public bool IsMenuCopySettingEnable()
        {
            return (menuCopySetting.Enabled);
        }
        /// <summary>
        /// 時刻セットメニュー項目の有効状態を返す
        /// </summary>
        /// <returns>時刻セットメニュー項目の有効状態</returns>
        public bool IsMenuPastSettingEnable()
        {
            return (menuPasteSetting.Enabled);
        }

        /// <summary>
        /// ツールバー表示
        /// </summary>
        public void InterfaceShowToolBar()
        {
            ShowToolBar();
        }

        /// <summary>
        /// ログ設定のツリーを選択する
        /// </summary>
        /// <param name="Indek"></param>
        public void SetTreeSelect(int Indek)
        {
            // While isTreeLocked is set, a selection made by this form is in progress; returning
            // here keeps the SelectedNode change below from running this method again through a
            // selection handler that calls back into it.
            if (isTreeLocked == true)
            {
                return;
            }

            try
            {
                bool FindFlg = false;
                // Starts at the first LoggingSetting node found depth-first and walks its
                // following siblings through NextNode; casting a null NextNode yields null and
                // ends the loop. Every sibling is compared by SettingIndex, whatever its FormType,
                // so with indexes 0, 1, 2 and Indek 1 the walk stops at the second node.
                for (CustomTreeNode node = (CustomTreeNode)GetNode(rootNode, FormType.LoggingSetting);
                        node != null; node = (CustomTreeNode)node.NextNode)
                {
                    if (node.FormTypeData.SettingIndex == Indek)
                    {
                        // The lock is held only around the assignment, so selection events raised
                        // by it are ignored by the guard at the top of this method and of
                        // SetTreeSelectDealWithTabItem.
                        isTreeLocked = true;
                        treeView.SelectedNode = node;
                        isTreeLocked = false;
                        FindFlg = true;
                        break;
                    }
                }

                // When no sibling has the index, the LoggingSummary node is selected instead; if
                // that node is also absent, GetNode returns null and the selection is cleared.
                if (FindFlg == false)
                {
                    isTreeLocked = true;
                    treeView.SelectedNode = (CustomTreeNode)GetNode(rootNode, FormType.LoggingSummary);
                    isTreeLocked = false;
                }
            }
            catch (Exception e)
            {
                // Any exception is only written to the debug output, including the
                // NullReferenceException GetNode throws when rootNode is null; in that case the
                // selection is left as it was.
                Debug.WriteLine(e.StackTrace);
                // 処理なし
            }
        }

        /// <summary>
        /// ツリーから特定のノードを検索する。
        /// </summary>
        /// <param name="node">検索するツリー</param>
        /// <param name="type">ノードタイプ</param>
        /// <returns>検索したノード（ツリーが存在しない場合はnull）</returns>
        private static TreeNode GetNode(TreeNode node, FormType type)
        {
            // Depth-first, pre-order search: each child is tested before its own subtree, and the
            // first match ends the search, so with duplicates the first node in display order
            // wins. node must not be null, and every child is cast to CustomTreeNode, so any other
            // node type raises InvalidCastException. Returns null when nothing in the subtree
            // matches, or when there are no children.
            TreeNode ChildNode = null;

            TreeNodeCollection Collection = node.Nodes;

            foreach (TreeNode ChildTreeNode in Collection)
            {
                if (((CustomTreeNode)ChildTreeNode).FormTypeData.FormType == type)
                {
                    ChildNode = ChildTreeNode;
                    break;
                }

                ChildNode = GetNode(ChildTreeNode, type);
                if (ChildNode != null)
                {
                    break;
                }

            }
            return ChildNode;
        }

        /// <summary>
        /// フォームの変更可能の変更状態を返す。
        /// </summary>
        /// <returns>true：変更可能　false：変更不可</returns>
        public bool IsChangeForm()
        {
            return m_BeforeFormChangeFlg;
        }

        /// <summary>
        /// タブアイテムに対応するTreeNodeを選択する。
        /// </summary>
        /// <param name="formtypedata">検索対象</param>
        public void SetTreeSelectDealWithTabItem(FormTypeData formtypedata)
        {
            if (isTreeLocked == true)
            {
                return;
            }

            try
            {
                // The node is looked up through the FormTypeData overload of GetNode.
                // ActiveFormTypeData is updated only when a node is found, so an unknown tab
                // leaves both the selection and the active form data unchanged.
                TreeNode ChildNode = GetNode(rootNode, formtypedata);
                if (ChildNode != null)
                {
                    isTreeLocked = true;
                    treeView.SelectedNode = ChildNode;
                    isTreeLocked = false;
                    AppManager.GetInstance().ActiveFormTypeData = formtypedata;
                }
            }
            catch (Exception e)
            {
                // As in SetTreeSelect, failures only reach the debug output.
                Debug.WriteLine(e.StackTrace);
                // 処理なし
            }

        }

        /// <summary>
        /// ツリーで選択している選択情報を取得する。
        /// </summary>
        /// <returns>FormTypeDataクラス</returns>
        public FormTypeData GetTreeSelectItem()
        {
            FormTypeData formtypedata = null;

            // With no selection, null is returned. Otherwise a new FormTypeData is built from
            // FormType, SettingIndex and SettingTabIndex, so the caller never holds the instance
            // stored on the tree node.
            if (treeView.SelectedNode != null)
            {
                FormTypeData node = ((CustomTreeNode)treeView.SelectedNode).FormTypeData;
                formtypedata = new FormTypeData(node.FormType, node.SettingIndex, node.SettingTabIndex);
            }

            return formtypedata;
        }

        /// <summary>
        /// CPUロギングフォワード転送状態メニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFtpForwardState_Click(object sender, EventArgs e)
        {
            // m_OnlinDigShowFlg is checked before CheckActiveControl but set only after that check
            // passes, so a refused check leaves the flag untouched; once the flag is set, the
            // finally block clears it on every exit.
            if (m_OnlinDigShowFlg)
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
                FormWindowState preForm = this.WindowState;
                try
                {
                    using (OnlineLoggingForwardStateForm_LQRCPU dlg = new OnlineLoggingForwardStateForm_LQRCPU())
                    {
                        //戻りは必要ない
                        if (dlg.InitForm(this) == true)
                        {
                            // If the main window is minimised, it is restored to its earlier
                            // state, with a 10 ms pause, before the modal dialog opens with this
                            // form as owner. When InitForm returns false, the dialog is not shown
                            // at all.
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                this.WindowState = preForm;
                                System.Threading.Thread.Sleep(10);
                            }
                            dlg.ShowDialog(this);
                        }
                        dlg.Dispose();
                    }
                }
                catch (AppException exc)
                {
                    // Only AppException becomes a message box; other exceptions propagate, but the
                    // finally below still resets the cursor and the flag.
                    exc.ShowMessageBox();
                }
            }
            finally
            {
                // 通信後はカーソルが砂時計になっていたりするのでデフォルトに戻しておきます。
                Cursor.Current = Cursors.Default;
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// Enter and Leave both call ShowToolBar, so the toolbar is redrawn each time focus moves
        /// into or out of the tree.
        /// </summary>
        private void treeView_Enter(object sender, EventArgs e)
        {
            this.ShowToolBar();
        }

        private void treeView_Leave(object sender, EventArgs e)
        {
            this.ShowToolBar();
        }

        /// <summary>
        /// Delete is caught in PreviewKeyDown, before the tree handles the key, and acts only when
        /// IsMenuDeleteItemEnabled allows it, so the key and the menu item follow one enable rule.
        /// </summary>
        private void treeView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Deleteキーが押された場合
            if (e.KeyCode == Keys.Delete && this.IsMenuDeleteItemEnabled() == true)
            {
                menuDeleteItem_Click(null, null);
            }
        }

        /// <summary>
        /// PLCシリーズ変更メニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuChagePLCSeries_Click(object sender, EventArgs e)
        {
            // Refresh repaints the form at once, before the guard and any blocking dialog or data
            // work below.
            this.Refresh();
            if (m_DialogLockedFlg)
            {
                return;
            }

            try
            {
                // The flag is set inside the try, so the finally clears it on every return below,
                // including the early ones after a failed active-control check or a cancelled form
                // change.
                m_DialogLockedFlg = true;
                bool cancelled = false;

                // The active form is remembered before the switch to FormType.None, so it can be
                // shown again afterwards through ShowEventForm or ChangeForm.
                FormTypeData activeFormtypeData = AppManager.GetInstance().ActiveFormTypeData;

                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                try
                {
                    Cursor.Current = Cursors.WaitCursor;


                    // Moving to FormType.None leaves the current form before the series dialog
                    // opens; if that change is cancelled, the command ends.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref cancelled);
                    if (cancelled)
                    {
                        return;
                    }

                    Cursor.Current = Cursors.Default;
                }
                catch (AppException exc)
                {
                    exc.ShowMessageBox();
                    return;
                }

                // PLCシリーズが変更前の処理
                DataManager dataManager = DataManager.GetInstance();
                // The series and CPU type are saved now so they can be written back if creating
                // the new project fails.
                ProjectPLCSeriesNo PrevProjectPCSeriesNo = dataManager.ProjectData.ProjectFileData.PCSeriesData;
                string prevPCType = dataManager.ProjectData.ProjectFileData.PCTypeData;

                using (ChagePLCSeriesForm plcSeriesForm = new ChagePLCSeriesForm())
                {
                    plcSeriesForm.FormType = ChagePLCSeriesFormType.Change;
                    plcSeriesForm.Text = Resources.DialogTextForPLCSerieseChange;
                    ProjectPLCSeriesNo nowProjectPCSeriesNo = PrevProjectPCSeriesNo;
                    DialogResult ret = plcSeriesForm.ShowDialog(this);
                    this.Refresh();
                    if (ret == DialogResult.OK)
                    {
                        // 変更前のPLCと同じ場合は何もしない
                        if (nowProjectPCSeriesNo == plcSeriesForm.ProjectPCSeriesNo)
                        {
                            // Choosing the series already in use changes no data; the remembered
                            // form is simply shown again.
                            AppManager.GetInstance().ShowEventForm(activeFormtypeData, ref cancelled);
                            return;
                        }

                        // プロジェクトをRCPUにする場合は確認メッセージを出力する。
                        if (plcSeriesForm.ProjectPCSeriesNo == ProjectPLCSeriesNo.ProjectPLCSeriesToR)
                        {
                            // Switching to the R series needs a Yes on a warning box; answering No
                            // ends the command here.
                            CtrlError error = new CtrlError(GuiIconIdType.Warning, 0, 0,
                                                    Resources.ChangeRSeriesProjectConfirmMessage);

                            DialogResult result = error.ShowMessageBox(this, MessageBoxButtons.YesNo);

                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }

                        try
                        {
                            // PCシリーズが変更されたときの処理
                            try
                            {
                                this.ShowProgressBar();
                                // バックアップをとる
                                SettingData backupSettingData = dataManager.SettingData;
                                // The three data objects are captured before Initilize so they can
                                // be assigned back after CreateNewProjectForSettingPLCParameter
                                // has built data for the chosen series. StartChange comes before
                                // these changes and Commit after them.
                                ProjectFileHeaderData backupProjectFileHeaderData = dataManager.ProjectFileHeaderData;
                                AttachedData backupAttachedData = dataManager.AttachedData;

                                // 下層の初期化
                                dataManager.Initilize();
                                dataManager.StartChange();
                                // データを作成する
                                uint ret2 = this.CreateNewProjectForSettingPLCParameter(plcSeriesForm.ProjectPCSeriesNo);

                                // On failure, the progress bar is closed before the error box, and
                                // the earlier series and CPU type values are written back before
                                // the return.
                                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret2)
                                {
                                    //失敗
                                    CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                    Resources.ChangeProjectPLCSeriesErrMsg);
                                    CloseProgressBar();
                                    error.ShowMessageBox();

                                    // 初期化したままにしておくと後続の動作がおかしくなるので、
                                    // 初期化前に戻しておきます。
                                    dataManager.SetStrPCTypeParameter(Resources.Default_CPUName_QCPU);
                                    dataManager.SetStrPCTypeParameter(Resources.Default_CPUName_LCPU);
                                    dataManager.ProjectData.ProjectFileData.PCSeriesData = PrevProjectPCSeriesNo;
                                    dataManager.ProjectData.ProjectFileData.PCTypeData = prevPCType;

                                    return;
                                }

                                // バックアップ領域から、復旧します。
                                // PLC機種、PCそのもの機種以外が戻ります。
                                dataManager.SettingData = backupSettingData;
                                dataManager.AttachedData = backupAttachedData;
                                dataManager.ProjectFileHeaderData = backupProjectFileHeaderData;

                                // 初期値補正を行います
                                PLCSeriesCheckBase pcseriesUtiliry = PLCSeriesCheckBase.GetPLCSeriesCheckObj();
                                SettingData settingData = dataManager.SettingData;
                                // The restored settings are passed with PrevProjectPCSeriesNo, the
                                // series they were made for, to the series check object for
                                // default correction, before Commit saves the result.
                                pcseriesUtiliry.SetAllSettingDataDefault(settingData, PrevProjectPCSeriesNo);

                                dataManager.Commit();

                                // IsChanged marks the project as modified once the new series has
                                // been committed.
                                AppManager.GetInstance().IsChanged = true;
                            }
                            finally
                            {
                                this.CloseProgressBar();
                            }

                            // After the progress bar has closed, the remembered form is reopened,
                            // and one of two messages reports whether isErrSettingForProject is
                            // set; both messages use the error icon.
                            AppManager.GetInstance().ChangeForm(activeFormtypeData, ref cancelled);
                            if (this.isErrSettingForProject == true)
                            {
                                //作成されているロギングのエラー設定のメッセージ
                                CtrlError Error1 = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                    Resources.CheckALLLoggingSettingErrMsg);
                                Error1.ShowMessageBox();
                            }
                            else
                            {
                                //作成されているロギングのエラー設定のメッセージ
                                CtrlError Error1 = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                    Resources.CheckALLLoggingSettingOKMsg);
                                Error1.ShowMessageBox();
                            }

                        }
                        catch (AppException)
                        {
                            // An AppException from the change or from the form switch is not shown
                            // to the user; an AssertInfo entry is added to DataManager instead,
                            // and the finally still clears the lock.
                            AssertInfo assertInfo = new AssertInfo("BaseForm", "menuCreateProject_Click",
                                                                    "DataManager and screen initialize.",
                                                                    "initial error.");

                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                        }

                    }
                    else
                    {
                        // Cancelling the series dialog just shows the remembered form again.
                        AppManager.GetInstance().ShowEventForm(activeFormtypeData, ref cancelled);
                    }
                }
            }
            finally
            {
                // Focus returns to the tree and the lock clears on every exit, early returns
                // included.
                this.treeView.Focus();
                m_DialogLockedFlg = false;
            }

        }

        /// <summary>
        /// メモリカードからユニットファイルを読み出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuUnitFileReadForICMem_Click(object sender, EventArgs e)
        {
            // The Read and Write menu items share ShowUnitFileForICMemForm and differ only in the
            // function value they pass.
            ShowUnitFileForICMemForm(UnitFileExportForICMemForm_LQCPU.UnitFileExportForICMemFormFunc.Read);
        }

        /// <summary>
        /// メモリカードにユニットファイルを書き込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuUnitFileWriteForICMem_Click(object sender, EventArgs e)
        {
            ShowUnitFileForICMemForm(UnitFileExportForICMemForm_LQCPU.UnitFileExportForICMemFormFunc.Write);
        }

        /// <summary>
        /// ユニットメモリ用のユニットファイルを管理するフォームを表示する
        /// </summary>
        /// <param name="Func"></param>
        public void ShowUnitFileForICMemForm(UnitFileExportForICMemForm_LQCPU.UnitFileExportForICMemFormFunc Func)
        {
            try
            {
                // m_OnlinDigShowFlg is shared with menuFtpForwardState_Click, so at most one of
                // those dialogs is opened at a time; the outer finally clears the flag when the
                // method leaves.
                if (m_OnlinDigShowFlg)
                {
                    return;
                }
                m_OnlinDigShowFlg = true;

                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                bool cancelled = false;
                FormTypeData activeFormtypeData = AppManager.GetInstance().ActiveFormTypeData;

                try
                {
                    // As in the series change, the current form is left first; a cancel or an
                    // AppException ends the command before the inner try, so its finally does not
                    // run on those paths.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref cancelled);
                    if (cancelled)
                    {
                        return;
                    }
                }
                catch (AppException exc)
                {
                    exc.ShowMessageBox();
                    return;
                }

                try
                {
                    DataManager dataManager = DataManager.GetInstance();

                    //ＰＣとＰＬＣの機器チェック

                    //ＰＣシリーズ
                    if (dataManager.ProjectData.ProjectFileData.PCSeriesData != ProjectPLCSeriesNo.ProjectPLCSeriesToQ)
                    {
                        // Only Q series projects may use this dialog; any other series gets an
                        // error and returns, and the inner finally still reopens the remembered
                        // form.
                        CtrlError Error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                Resources.CheckProjectExportErrMsg);
                        Error.ShowMessageBox();
                        return;
                    }


                    // A project with setting errors may still read from the card, but writing is
                    // refused; the remembered form is reopened before the message appears.
                    if (this.isErrSettingForProject == true && Func == UnitFileExportForICMemForm_LQCPU.UnitFileExportForICMemFormFunc.Write)
                    {
                        AppManager.GetInstance().ChangeForm(activeFormtypeData, ref cancelled);
                        //作成されているロギングのエラー設定のメッセージ
                        CtrlError Error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                            Resources.CheckLoggingSettingForICMemFormErrMsg);
                        Error.ShowMessageBox();
                        return;
                    }

                    //書き込み、読み出しフォームを表示

                    using (UnitFileExportForICMemForm_LQCPU dlg = new UnitFileExportForICMemForm_LQCPU())
                    {
                        DataManager dm = DataManager.GetInstance();   // インスタンスを取得

                        dm.StartUseDNavi();

                        //戻りは必要ない
                        if (dlg.Initialize(Func) == true)
                        {
                            // The drive name and memory index from the last use are passed in, and
                            // they are read back after the dialog closes whatever its result, so
                            // the next opening starts from the last choice.
                            dlg.StNowDriveNameForICMem = m_nowDriveNameForICMem;

                            dlg.m_nowTargetMemoryIndex = m_nowTargetMemoryForICMem;

                            this.Refresh();

                            // ドライブ選択用画面を表示
                            DialogResult ret = dlg.ShowDialog(this);

                            m_nowDriveNameForICMem = dlg.StNowDriveNameForICMem;

                            m_nowTargetMemoryForICMem = dlg.m_nowTargetMemoryIndex;

                            // OKで閉じられた時だけはコミットする
                            if (ret == DialogResult.OK)
                            {
                                // 選択したドライブ情報を読み込む
                                if (dlg.IsRead == true && AppManager.GetInstance().IsChanged == false)  //「読編集データを変更しました」フラグが立つようにしました。
                                {
                                    // After an OK read, the project is marked changed only if it
                                    // was not already, and DataManager commits only when its
                                    // Status is Changed; when IsChanged was already true, neither
                                    // step runs.
                                    AppManager.GetInstance().IsChanged = true;

                                    if (dm.Status == DataManagerStatusType.Changed)
                                    {
                                        dm.Commit();
                                    }

                                }

                                // After an OK close, for reads and writes alike, setting errors
                                // produce a further message.
                                if (this.isErrSettingForProject == true)
                                {
                                    //作成されているロギングのエラー設定のメッセージ
                                    CtrlError Error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                                        Resources.CheckALLLoggingSettingReadErrMsg);
                                    Error.ShowMessageBox();
                                }
                            }
                        }
                    }
                }
                finally
                {
                    this.treeView.Focus();
                    // Whatever happened inside, focus goes back to the tree and the remembered
                    // form is reopened.
                    AppManager.GetInstance().ChangeForm(activeFormtypeData, ref cancelled);
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// Orders strings longest first and, at equal length, in descending String.CompareTo order;
        /// for example {"ab", "abc", "ac"} sorts to "abc", "ac", "ab". Both arguments are cast to
        /// String, so any other type throws InvalidCastException, and a null argument throws when
        /// its Length is read.
        /// </summary>
        public class ManualFileSorter : IComparer
        {
            #region IComparer メンバ

            public int Compare(Object x, Object y)
            {
                String xStExePath = (String)x;
                String yStExePath = (String)y;

                if (yStExePath.Length == xStExePath.Length)
                {
                    return yStExePath.CompareTo(xStExePath);
                }
                else
                {
                    // The result is y's length minus x's, so a positive value, which puts x after
                    // y, comes when y is longer.
                    return yStExePath.Length - xStExePath.Length;
                }
            }
            #endregion
        }

        /// <summary>
        /// プロジェクトメニューが開かれた時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuProject_DropDownOpening(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            //RCPU or FX5 の時は無効
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                // The series change item is disabled whenever the project reports IsRCPU_FX5CPU
                // and enabled otherwise, re-checked each time the Project menu opens.
                menuChagePLCSeries.Enabled = false;
            }
            else
            {
                menuChagePLCSeries.Enabled = true;
            }
        }

        /// <summary>
        /// オンラインメニューが開かれた時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOnline_DropDownOpening(object sender, System.EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            //FX5 の時は無効
            if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                // Likewise, the forward state item is enabled each time the Online menu opens,
                // unless the project reports IsFX5CPU.
                menuFtpForwardState.Enabled = false;
            }
            else
            {
                menuFtpForwardState.Enabled = true;
            }
        }

        /// <summary>
        /// 表示言語を切り替えるメニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSwitchDisplayLanguage_Click(object sender, EventArgs e)
        {
            if (m_DialogLockedFlg)
            {
                return;
            }
            try
            {
                // This uses the same lock as the series change, so the two dialogs are never
                // opened together; the dialog result is not used.
                m_DialogLockedFlg = true;

                FormTypeData activeFormtypeData = AppManager.GetInstance().ActiveFormTypeData;

                if (this.CheckActiveControl() == false)
                {
                    return;
                }

                using (SwitchDisplayLanguageForm swichDisplayLanguageForm = new SwitchDisplayLanguageForm())
                {
                    // CenterParent places the dialog over this form, because ShowDialog is given
                    // this form as owner.
                    swichDisplayLanguageForm.StartPosition = FormStartPosition.CenterParent;
                    DialogResult ret = swichDisplayLanguageForm.ShowDialog(this);
                }
            }
            finally
            {
                m_DialogLockedFlg = false;
            }
        }

        /// <summary>
        /// ツリーにフォーカスが当たっているかを返す。
        /// </summary>
        /// <returns>true：フォーカスがある　false：フォーカスがない</returns>
        public bool IsTreeViewFocused()
        {
            return this.treeView.Focused;
        }

        /// <summary>
        /// 貼り付けメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuPasteClipboardData_Click(object sender, System.EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            // Paste and insert pass straight to activeForm once CheckActiveControl succeeds, and
            // the toolbar is then refreshed.
            activeForm.MenuPasteClipboardData();
            this.ShowToolBar();
        }
        /// <summary>
        /// 挿入メニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuInsertClipboardData_Click(object sender, System.EventArgs e)
        {
            if (this.CheckActiveControl() == false)
            {
                return;
            }
            activeForm.MenuInsertClipboardData();
            this.ShowToolBar();
        }

        /// <summary>
        /// 起動引数が GXW2のランチャーから起動された場合に、真を返す。
        /// </summary>
        /// <returns></returns>
        private bool IsGXW2LancherRun()
        {
            // Needs exactly three startup arguments, the third equal to a fixed identifier.
            // m_OpenProject is read without a null check, so callers must make sure it is set, as
            // BaseForm_Shown does.
            if (m_OpenProject.Length == 3)
            {
                if (m_OpenProject[2] == @"SWnDN-GPPW2")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 起動引数が GXW3のランチャーから起動された場合に、真を返す。
        /// </summary>
        /// <returns></returns>
        private bool IsGXW3LancherRun()
        {
            // Needs exactly four arguments: the first, second and fourth non-empty, the third
            // equal to its identifier, and Program.checkProcessFlg false. With four arguments and
            // an empty second one, this returns false, and BaseForm_Shown then shows the
            // several-files message.
            if (m_OpenProject.Length == 4)
            {
                if (!String.IsNullOrEmpty(m_OpenProject[0]) && !String.IsNullOrEmpty(m_OpenProject[1]) && !String.IsNullOrEmpty(m_OpenProject[3]))
                {
                    if (m_OpenProject[2] == @"SWnDN-GPPW3" && !Program.checkProcessFlg)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// フォームのキーダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press that reaches the form re-reads the active form's paste state into
            // menuPasteClipboardData.Enabled, so the item matches that form at the moment of the
            // key.
            menuPasteClipboardData.Enabled = activeForm.IsMenuPasteClipboardDataEnabled();
        }
    }
}
#pragma warning restore CS0108
