/*
 * Partial BaseForm code that handles the project tree, launches external helpers, and shows modal
 * online dialogs from menu commands. Many handlers first call CheckActiveControl so a half-edited
 * text box in the active form is validated before anything else runs. The online dialogs share the
 * m_OnlinDigShowFlg re-entry guard, which is cleared in an outer finally. They also swap the
 * connection I/O number through ResetConnectSettingValue and roll it back afterwards. Unit-file
 * and logging-setting dialogs switch AppManager's active form to FormType.None while open and
 * switch back to the saved FormTypeData on the way out. Remembered dialog state (save path, combo
 * index) lives in fields between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml.Schema;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.Start;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Setting.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Monitoring.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Monitoring.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Monitoring;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Setting;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Setting.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Setting.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.ManualViewer;
using System.Collections;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// ベースフォームクラス
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region 操作処理系

        /// <summary>
        /// SD/USBメモリ監視
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFileBrowser_Click(object sender, EventArgs e)
        {
            // Re-entry guard shared with ShowUnitFileExpoertForm and
            // ShowOnlineLoggingSettingsForm; a second click while any of these dialogs is being
            // prepared or shown returns at once. The flag is set only after this check, so this
            // early return leaves it untouched.
            if (m_OnlinDigShowFlg)
            {
                return;
            }
            m_OnlinDigShowFlg = true;

            // Control.Refresh repaints synchronously, so the main window is drawn before the
            // slower validation and dialog setup begin.
            Refresh();

            // The outer try exists only so that the finally below clears m_OnlinDigShowFlg on
            // every exit, including the early returns.
            try
            {
                //表示中のフォームの入力値チェック・更新
                if (!CheckActiveControl())
                {
                    return;
                }
                // Created before the inner try so the finally can always call
                // RollBackConnectSetting, even when ChangeConnectSettingIONumber fails.
                ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();
                try
                {
                    //オンライン実施中での操作のため、I/O番号更新
                    resetConnectSettingValue.SetBeforeIONumber();
                    bool ret = resetConnectSettingValue.ChangeConnectSettingIONumber();
                    if (!ret)
                    {
                        // A failed change still passes through the finally, so the rollback runs
                        // even here.
                        return;
                    }

                    //ファイルブラウザー画面オブジェクト生成
                    DataManager dataManager = DataManager.GetInstance();
                    // RCPUの場合は、続発異常データ(PCDToken)のタブ追加判定の為、別ダイアログを表示する。
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                    {
                        // RCPU projects get their own browser form; other CPU types use
                        // FileBrowseForm below, with the same save-path handshake.
                        using (FileBrowseForm_RCPU fileBrowseForm = new FileBrowseForm_RCPU())
                        {
                            // The last save path is handed in and read back after the dialog, so
                            // the folder the user chose persists across openings for the life of
                            // this form.
                            fileBrowseForm.SetBrowserDialogSavePath(m_BrowserDialogSavePath);
                            // When initialization fails, no dialog is shown and
                            // m_BrowserDialogSavePath keeps its previous value.
                            if (fileBrowseForm.InitOnlineFileBrowseForm(this))
                            {
                                //ウィンドウが最小化されているときはセンタリングで表示
                                if (WindowState == FormWindowState.Minimized)
                                {
                                    // A dialog owned by a minimized window would otherwise open at
                                    // a position tied to an owner that is not visible; centering
                                    // on the screen keeps it in view.
                                    fileBrowseForm.StartPosition = FormStartPosition.CenterScreen;
                                }
                                fileBrowseForm.ShowDialog(this);

                                m_BrowserDialogSavePath = fileBrowseForm.GetBrowserDialogSavePath();
                            }
                        }
                    }
                    else
                    {
                        using (FileBrowseForm fileBrowseForm = new FileBrowseForm())
                        {
                            fileBrowseForm.SetBrowserDialogSavePath(m_BrowserDialogSavePath);
                            if (fileBrowseForm.InitOnlineFileBrowseForm(this))
                            {
                                //ウィンドウが最小化されているときはセンタリングで表示
                                if (WindowState == FormWindowState.Minimized)
                                {
                                    fileBrowseForm.StartPosition = FormStartPosition.CenterScreen;
                                }
                                fileBrowseForm.ShowDialog(this);
                                m_BrowserDialogSavePath = fileBrowseForm.GetBrowserDialogSavePath();
                            }
                        }
                    }

                }
                catch (AppException ex)
                {
                    // AppException is reported to the user and swallowed; any other exception type
                    // propagates after both finally blocks have run.
                    ex.ShowMessageBox();
                }
                finally
                {
                    // Restores the I/O number saved by SetBeforeIONumber and resets any wait
                    // cursor a dialog may have left.
                    resetConnectSettingValue.RollBackConnectSetting();
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        #endregion 操作処理系

        #region 処理系

        /// <summary>
        /// ツリーコントロールのドラッグアンドドロップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            // DragEnter already refuses non-file data, but DragDrop checks again before casting to
            // string[].
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return;
            }

            // Brings this window to the front so the message boxes below appear over it rather
            // than behind the drag source.
            this.Activate();

            string[] flNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only one project can be opened at a time. Two or more files show an error, exactly
            // one is processed, and zero files fall through doing nothing.
            if (flNames.Length > 1)
            {
                MessageBox.Show(this, Resources.DragDropMultiFileErrorMassage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (flNames.Length == 1)
            {
                FileInfo flInfo = new FileInfo(flNames[0]);
                // Substring(1) drops the leading dot, so "plant.abc" yields "abc". The test uses
                // string != and is therefore case-sensitive. A file with no extension is rejected
                // by the Length check before Substring could run.
                if (flInfo.Extension.Length == 0 || flInfo.Extension.Substring(1) != Resources.ProjectFileDefaultExt)
                {
                    MessageBox.Show(this, Resources.NoProjectFileOpenErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Unsaved edits prompt Yes/No/Cancel. Cancel aborts the drop, No opens the dropped
                // file and discards the edits, and Yes saves first.
                if (AppManager.GetInstance().IsChanged)
                {
                    DialogResult result = MessageBox.Show(this, Resources.EditingProjectSaveMassage, Resources.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        //Pro保存処理へ
                        result = saveProjectProcedure(false);
                        // After a save attempt, OK or Yes means saved and No means proceed without
                        // saving. Only these three continue to the open below; any other result
                        // aborts.
                        if (result == DialogResult.OK || result == DialogResult.Yes)
                        {
                            // 保存できた場合はそのままプロジェクトを開く
                        }
                        else if (result != DialogResult.No)
                        {
                            return; //Cancel/読込ボタン無し/エラー等は中断
                        }
                    }
                }

                // Of the open results, only ERROR_OS_NOSUPPORT is handled here. Any other result,
                // success or not, falls through to expanding the tree.
                ResultOpenFile result2 = openProjectProcedure(flNames[0]);

                // 非対応OSチェック
                if (ResultOpenFile.ERROR_OS_NOSUPPORT == result2)
                {
                    // ファイルオープンを失敗した場合、エラーメッセージを表示して終了。
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.OpenProjectNoSupportOSErrMsg);
                    ctrlError.ShowMessageBox();
                    return;
                }

                // Expands every node of the tree after a project has been loaded from the drop.
                AllTreeNodeExpand(true);
            }
        }
        /// <summary>
        ///  ツリーコントロールのドラッグ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is the only effect offered, and only for file drops; any other data shows the
            // no-drop cursor, so DragDrop does not fire for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// BeforeCollapseイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Every tree node is assumed to be a CustomTreeNode; the cast throws for any other
            // TreeNode type.
            FormType node = ((CustomTreeNode)e.Node).FormTypeData.FormType;
            FormType current = AppManager.GetInstance().ActiveFormTypeData.FormType;

            // The project root can never be collapsed.
            if (node == FormType.Project)
            {
                e.Cancel = true;
            }
            else if (node == FormType.SystemMenu)
            {
                // The SystemMenu node stays expanded while the buffer capacity or auto-start form
                // is the active one, and can collapse while any other form is active.
                switch (current)
                {
                    case FormType.BufferCapacitySetting:
                    case FormType.SystemAutoStart:
                        //閉じない（キャンセル）
                        e.Cancel = true;
                        break;
                }
            }
            else if (node == FormType.LoggingSummary && current == FormType.LoggingSetting)
            {
                // The LoggingSummary node likewise cannot collapse while the logging setting form
                // is active.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユーザーズマニュアルを開く
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuOpenUsersManual_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                // A text value that fails validation blocks the manual from opening, leaving the
                // user on the invalid field.
                return;
            }

            // EマニュアルDLLのオブジェクトを生成する。
            ManualViewer.ManualViewer obj = new ManualViewer.ManualViewer();
            // E-manual.exeファイルパスを格納する変数
            string exePath = String.Empty;
            // EマニュアルDLLのメソッドGetFilePathを使用して、E-Manual.exeファイルパスを取得する。
            int iRes = obj.GetFilePath(ref exePath);
            // A return of 0 from GetFilePath means no executable path was found, and the user is
            // told the manual viewer is not installed.
            if (iRes == 0)
            {
                // 取得失敗
                // ////////////////////
                // メッセージ
                // E-MANUALの操作取扱説明書は、E-MANUALのインストール後に開くことができます。
                // /////////////////////
                MessageUtil.ShowInformationMessage(this, Resources.EMANUAL_NOT_INSTALLED);
            }
            else
            {
                // 取得成功
                // [オプション]設定画面の「表示言語」を使用して、表示言語を取得する。
                String languageType = AppManager.GetInstance().UICulture;
                // E-Manual.exeの画面起動ID
                String eManulaId = String.Empty;
                // CPU種類を特定して、画面起動IDを判定する。
                DataManager dataManager = DataManager.GetInstance();
                // The manual ID is chosen by CPU type: RCPU first, then FX5CPU, with LCPU/QCPU as
                // the fallback for every other project.
                if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    // [RCPU]Rシーケンサのマニュアルを開く。
                    eManulaId = Resources.E_MANUAL_ID_RCPU;
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    // [FX5CPU]FXシーケンサのマニュアルを開く。
                    eManulaId = Resources.E_MANUAL_ID_FX5CPU;
                }
                else
                {
                    // [LCPU/QCPU]QシーケンサLシーケンサのマニュアルを開く。
                    eManulaId = Resources.E_MANUAL_ID_QCPU_LCPU;
                }
                // The window handle and the UI culture name from the options setting are passed
                // along with the chosen ID. A return of 0 again means failure.
                iRes = obj.OpenEManual(exePath, this.Handle, languageType, eManulaId);
                if (0 == iRes)
                {
                    // ////////////////////
                    // メッセージ
                    // 手動起動に失敗しました。
                    // /////////////////////
                    MessageUtil.ShowInformationMessage(this, Resources.CannotExecuteMessage);
                }
            }
        }

        /// <summary>
        /// 「トレースデータビューア」のメニューをクリックしたときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuMLViewer_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                return;
            }

            // 「トレースデータビューア」をお使いの環境にインストールしているか
            String viewerPath = RegistryAccessor.GetViewerPath();
            // An empty registry value and a path whose file is missing are treated the same way:
            // the user is told the viewer is not installed.
            if (viewerPath.Length == 0 || !File.Exists(viewerPath))
            {
                // トレースデータビューアがインストールされていない場合はメッセージボックスを出して終了
                MessageBoxEx.Show(this, Resources.VIEWER_VIEWER_NOT_INSTALLED, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // トレースデータビューアを起動
            Process.Start(viewerPath);
        }
        #endregion 処理系


        #region 使われていないメソッド

        /// <summary>
        /// ツリーコントロール Paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        #region 非同期処理（DoWork、RunWorkerCompleted）
        /// <summary>
        /// 非同期処理にて処理を実行させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitControlWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// 非同期処理終了後に実行させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            wf.Close();
        }
        #endregion
        #region コンテキストメニュー  
        //コンテキストメニューOpeningイベント
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Right-clicking empty space clears the selection in treeView_MouseClick, so no node
            // is selected and the menu is suppressed.
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                e.Cancel = true;
                return;
            }

            // The menu is offered only for LoggingSetting nodes. Every other node type cancels the
            // opening.
            FormType nodeType = ((CustomTreeNode)node).FormTypeData.FormType;

            //ロギング設定で、削除メニュー、コピーメニュー使用可能
            if (nodeType == FormType.LoggingSetting)
            {
                // SettingTabIndex -1 marks the LoggingSetting node itself, not one of its tabs.
                // Only then are delete and copy available. The enabled states are recomputed at
                // each opening so they reflect the current data.
                if (((CustomTreeNode)node).FormTypeData.SettingTabIndex == -1)
                {
                    contextMenuDeleteItem.Enabled = IsMenuDeleteItemEnabled();
                    contextMenuCopyItem.Enabled = IsMenuCopyItemEnabled();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// コンテキストメニューの「削除」メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuDeleteItem_Click(object sender, EventArgs e)
        {
            // The enabled state is checked again at click time before delegating to the main menu
            // handler. The toolbar is then redrawn so its buttons match the changed data.
            if (IsMenuDeleteItemEnabled())
            {
                menuDeleteItem_Click(sender, e);
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニューの「挿入」メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuCopyItem_Click(object sender, EventArgs e)
        {
            // Same pattern as delete: recheck, delegate to menuCopyItem_Click, and redraw the
            // toolbar.
            if (IsMenuCopyItemEnabled())
            {
                menuCopyItem_Click(sender, e);
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// ロギング設定ノードのマウス右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button moves the selection. The node under the pointer becomes
            // selected, and contextMenuStrip_Opening reads that selection; a HitTest over empty
            // space sets it to null.
            if (e.Button == MouseButtons.Right)
            {
                TreeViewHitTestInfo info = this.treeView.HitTest(e.X, e.Y);
                this.treeView.SelectedNode = info.Node;
            }
        }
        

        #endregion

        #region その他
        /// <summary>
        /// 図柄の入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckActiveControl()
        {
            // With no active form, there is nothing to validate and the check passes.
            if (activeForm != null)
            {
                // ロギング設定画面(複数設定タブ)はチェックせずに終了する
                if (AppManager.GetInstance().ActiveFormTypeData.FormType == FormType.LoggingSetting)
                {
                    // The multi-tab logging setting form is always allowed through without
                    // validation.
                    return true;
                }

                CustomTextBox ctrl = null;
                Control c = null;
                // SettingControl exposes its own focused control through ActiveFormControl; other
                // forms use the standard ActiveControl.
                if (activeForm as SettingControl != null)
                {
                    c = ((SettingControl)activeForm).ActiveFormControl;
                }
                else
                {
                    c = activeForm.ActiveControl;
                }
                // Only CustomTextBox controls are validated. Any other focused control, or none,
                // passes.
                if (c != null && c as CustomTextBox != null)
                {
                    ctrl = (CustomTextBox)c;

                    // コメントTextBoxはチェック対象外
                    if (ctrl as CustomCsvCommentTextBox != null)
                    {
                        // Comment text boxes accept any text, so they skip validation.
                        return true;
                    }
                    else if ((ctrl.Parent as CustomFlexGrid) != null)
                    {
                        // A text box hosted in a CustomFlexGrid is a cell editor. For LCPU/QCPU
                        // projects on the buffer capacity form, the grid's own validation replaces
                        // TextBoxValidating.
                        DataManager dataManager = DataManager.GetInstance();
                        if (dataManager.ProjectData.ProjectFileData.IsLCPU_QCPU()
                            && activeForm as SystemBufferCapacityControl_LQCPU != null)
                        {
                            // On success, the editor's text is written into the grid cell at the
                            // grid's current Row/Col before returning, so the value is not lost
                            // when focus leaves. On failure, false is returned and the value stays
                            // in the editor.
                            if (((SystemBufferCapacityControl_LQCPU)activeForm).ChkGridValidateEdit())
                            {
                                ((CustomFlexGrid)ctrl.Parent).SetValue(((CustomFlexGrid)ctrl.Parent).Row, ((CustomFlexGrid)ctrl.Parent).Col, ctrl.Text);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                    // Grid editors on other forms or CPU types also end up here. All message texts
                    // are empty and all icon types are Error.
                    if (!(ctrl.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error)))
                    {
                        return false;
                    }
                }
            }
            // Reached by every path that did not fail validation.
            return true;
        }


        #endregion

        #region メッセージ監視関連
        /// <summary>
        /// Windowsメッセージを受信したときに起動されるメソッド
        /// </summary>
        /// <param name="m">受信したメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            //Windowsメッセージの種類に応じた処理を記述する
            const int WM_SYSCOMMAND = 0x0112;
            // Standard Win32 values for the system-command message and its minimize command.
            const int SC_MINIMIZE = 0xF020;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Only the minimize system command is intercepted; every other WM_SYSCOMMAND
                    // falls through to base handling.
                    switch (m.WParam.ToInt32())
                    {
                        case SC_MINIMIZE:
                            // The flag is raised before validation and stays true when validation
                            // passes. If validation fails, it is lowered and the message is
                            // swallowed, so the window does not minimize while a field holds an
                            // invalid value.
                            m_BeforeFormChangeFlg = true;
                            if (!CheckActiveControl())
                            {
                                m_BeforeFormChangeFlg = false;
                                return;
                            }                            
                            break;
                    }
                    break;
            }
            // 2重起動要求のWindowsメッセージをBaseFormが受けとった場合
            // 2重起動要求を無視するシーケンスへ誘導
            if (m.Msg == WM_DOBLEBOOT)
            {
                // A second-instance request is answered with this process's main window handle in
                // m.Result, and the message is not passed to base handling.
                m.Result = Process.GetCurrentProcess().MainWindowHandle;
                return;
            }
            // All other messages, and minimize commands whose validation passed, get the default
            // processing.
            base.WndProc(ref m);

        }
        #endregion

        #region 処理系

        /// <summary>
        /// 「切取」ボタンを押したときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void btnCutSetting_Click(object sender, EventArgs e)
        {
            // The toolbar cut button shares the menu's cut logic.
            menuCutSetting_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Excelクリップボードコードページ値の取得
        /// </summary>
        /// <returns>Excelのクリップボードコードページ値</returns>
        private int ICodePage
        {
            // The table is rebuilt on every get. Keys are LCIDs and values are code pages.
            get
            {
                // 言語毎のExcelのクリップボードコードページ値を定義する。
                SortedList<int, int> codePage = new SortedList<int, int>();
                codePage.Add(17, 932); //Value:Key LCIDvalue:CodePage
                codePage.Add(1041, 932); //Value:Key LCIDvalue:CodePage
                codePage.Add(127, 1252); //Value:Key LCIDvalue:CodePage
                // The lookup key comes from the UI culture name held by AppManager, converted to a
                // CultureInfo.
                CultureInfo uiLanguage = new CultureInfo(AppManager.GetInstance().UICulture);
                
                codePage.Add(9, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(3081, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(10249, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(4105, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(9225, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(6153, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(8201, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(5129, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(13321, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(7177, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(11273, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(2057, 1252); //Value:Key LCIDvalue:CodePage
                codePage.Add(1033, 1252); //Value:Key LCIDvalue:CodePage


                codePage.Add(2052, 936); //Value:Key LCIDvalue:CodePage
                // A worked trace: a UI culture whose LCID is 1041 returns 932, and LCID 1033
                // returns 1252. An LCID missing from the table makes the SortedList indexer throw
                // KeyNotFoundException.
                int code = codePage[uiLanguage.LCID];
                return code;
            }
        }

        /// <summary>
        /// ユニットリード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuReadUnitFile_Click(object sender, EventArgs e)
        {
            // The read menu delegates to the shared read/write form with the Read function.
            ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc.Read);  
        }

        /// <summary>
        /// ユニットファイルのオンラインリード・ライトフォームの表示
        /// </summary>
        /// <param name="Func"></param>
        public void ShowUnitFileExpoertForm( UnitFileExpoertForm.UnitFileExpoertFormFunc Func)
        {
            // Shares the re-entry guard with the file browser and the online logging dialog. The
            // flag is cleared only by the outer finally at the end.
            if (m_OnlinDigShowFlg)
            {
                return;
            }
            m_OnlinDigShowFlg = true;
            try
            {
                //表示中のフォームの入力値チェック・更新
                if (!CheckActiveControl())
                {
                    return;
                }
                bool resultFlg = false;
                // 一時的に入力ヘルパーの表示を抑止
                FormTypeData BackFormTypeData = AppManager.GetInstance().ActiveFormTypeData;
                try
                {
                    // Switching to FormType.None takes down the current form's input helper while
                    // the dialog runs. BackFormTypeData is saved first so it can be restored.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref resultFlg);
                    // When ChangeForm sets resultFlg, the operation stops. This exit and the one
                    // after an AppException happen before the restoring finally below, so no
                    // switch back is made.
                    if (resultFlg)
                    {
                        return;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return;
                }
                // ライトの場合はフォームエラーをメッセージ出力+操作をキャンセルして制御を戻す
                if (Func == UnitFileExpoertForm.UnitFileExpoertFormFunc.Writre)
                {
                    // A write is refused when the project has setting errors. The saved form is
                    // restored explicitly here, because this return is also outside the restoring
                    // finally.
                    if (isErrSettingForProject )
                    {
                        AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CheckLoggingSettingExportErrMsg);
                        ctrlError.ShowMessageBox();
                        return;
                    }
                }

                try
                {
                    // The current cursor is saved so it can be restored even if drive enumeration
                    // throws.
                    Cursor defferCursor = Cursor.Current;
                    List<string> driveList = new List<string>();
                    DriveInfo[] drives;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // ドライブ情報取得
                        drives  = DriveInfo.GetDrives();
                        foreach (DriveInfo De in drives)
                        {
                            // Network and fixed drives are excluded, and IsReady is tested before
                            // VolumeLabel is read in the body. This leaves removable-style media
                            // that currently hold a volume.
                            if (
                                (De.DriveType != DriveType.Network) &&
                                (De.DriveType != DriveType.Fixed) && De.IsReady
                               )
                            {
                                string deDriveLabel = De.VolumeLabel;
                                string deName = De.Name;

                                if (deDriveLabel == "")
                                {
                                    // Remove(2) keeps the first two characters of the root name,
                                    // so "E:\" becomes "E:". A drive labeled "DATA" becomes "E:"
                                    // plus the resource separator plus "DATA".
                                    driveList.Add(deName.Remove(2));
                                }
                                else
                                {
                                    driveList.Add(deName.Remove(2) + Resources.WhitespaceBetweenDriveAndVolumeMessage + deDriveLabel);
                                }

                            }
                        }
                        // Off Windows there are no drive letters: the folder that MEMORYCARD_DIR names stands in for a card.
                        string cardFolder = Environment.GetEnvironmentVariable("MEMORYCARD_DIR");
                        if (Path.DirectorySeparatorChar == '/' && Directory.Exists(cardFolder))
                        {
                            // The folder is added as a full path with trailing '/' characters
                            // trimmed. It joins the same list as the drive entries and goes to
                            // UnitFileExpoertForm.Initialize.
                            driveList.Add(Path.GetFullPath(cardFolder).TrimEnd('/'));
                        }

                    }
                    finally
                    {
                        Cursor.Current = defferCursor;
                    }
                    // ドライブが見つからない場合は、処理を抜ける。
                    if (driveList.Count == 0)
                    {
                        // An empty list shows a read-specific or write-specific message and
                        // returns. The finally still restores the saved form.
                        if (Func == UnitFileExpoertForm.UnitFileExpoertFormFunc.Read)
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CanReadDriveNotFoundMessage, "", "");
                            ctrlError.ShowMessageBox();
                        } else
                        {
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CanWriteDriveNotFoundMessage, "", "");
                            ctrlError.ShowMessageBox();

                        }

                        return;
                    }

                    using (UnitFileExpoertForm UnitFileExpoertForm = new UnitFileExpoertForm())
                    {                 
                        DataManager dataManager = DataManager.GetInstance();
                        // Called on the DataManager before the dialog is initialized.
                        dataManager.StartUseDNavi();
                        // 初期処理に失敗した場合は採取画面を表示せずに処理を抜ける。
                        if (UnitFileExpoertForm.Initialize(Func, driveList) == false)
                        {
                            return;
                        }
                        DialogResult dr = UnitFileExpoertForm.ShowDialog(this);
                        // リード処理を呼ばず、リードを中断した場合は、リードが行われた場合の処理は行わない。
                        if (dr == DialogResult.OK)
                        {
                            // リード成功時
                            if (UnitFileExpoertForm.IsRead && AppManager.GetInstance().IsChanged == false)
                            {
                                AppManager.GetInstance().IsChanged = true;
                                // ステータスをCommitする
                                if (dataManager.Status == DataManagerStatusType.CheckedOut)
                                {
                                    dataManager.Commit();
                                }
                            }

                            // The saved form is restored before the read-error message, so the
                            // message shows over the original form. The finally below restores it
                            // again.
                            AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                            if (isErrSettingForProject)
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CheckALLLoggingSettingReadErrMsg);
                                ctrlError.ShowMessageBox();                               
                            }
                        }

                    }
                }
                finally
                {
                    // リードでもライトでも、入力ヘルパーを表示して終了
                    AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                }
            }
            finally
            {
                // Clears the re-entry guard on every path that set it.
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// オンラインロギング設定フォームの表示
        /// </summary>
        /// <param name="Kind"></param>
        public void ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND Kind)
        {
            // Same re-entry guard as the file browser and the unit-file dialog.
            if (m_OnlinDigShowFlg)
            {
                return;
            }
            m_OnlinDigShowFlg = true;

            Refresh();

            try
            {
                //表示中のフォームの入力値チェック・更新
                if (!CheckActiveControl())
                {
                    return;
                }
                bool resultFlg = false;
                // 一時的に入力ヘルパーの表示を抑止
                FormTypeData BackFormTypeData = AppManager.GetInstance().ActiveFormTypeData;
                try
                {
                    // As in ShowUnitFileExpoertForm, the active form is switched to None while the
                    // dialog is open. The early exits below leave before the restoring finally.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref resultFlg);
                    if (resultFlg)
                    {
                        return;

                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return;
                }
                // 書き込みの場合はフォームエラーをメッセージ出力して、制御を戻す
                if (Kind == OnlineLoggingSettingsForm.OPE_KIND.WRITE)
                {
                    // A write is refused while the project has setting errors. The saved form is
                    // restored before the message is shown.
                    if (isErrSettingForProject)
                    {
                        AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                        CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CheckLoggingSettingWriteErrMsg);
                        ctrlError.ShowMessageBox();
                        return;
                    }
                }
                // オンラインダイアログに入った後は必ずRollBackConnectSettingを呼ばないといけないため、tryを使用
                ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();
                try
                {

                    //オンライン実施中または異常検出中での操作のため、I/O番号更新
                    resetConnectSettingValue.SetBeforeIONumber();
                    bool ret = resetConnectSettingValue.ChangeConnectSettingIONumber();
                    if (!ret)
                    {
                        return;
                    }

                    using (OnlineLoggingSettingsForm frm = new OnlineLoggingSettingsForm())
                    {
                        // The combo selection remembered from the previous opening is passed in as
                        // a MemoryIndex through a byte cast. For example, a stored 2 starts the
                        // dialog on memory index 2.
                        frm.CmbIndexForInit = (DZClientlibCommunication.MemoryIndex)(byte)m_OnlineLoggingSettingsFormCmbIndex;
                        bool isSuccess = true;
                        // The requested operation runs before the dialog is shown. An unmatched
                        // kind leaves isSuccess true and opens the dialog without any
                        // pre-operation.
                        switch (Kind)
                        {
                            case OnlineLoggingSettingsForm.OPE_KIND.READ:
                                isSuccess = frm.SettingRead();
                                break;
                            case OnlineLoggingSettingsForm.OPE_KIND.WRITE:
                                isSuccess = frm.SettingWrite();
                                break;
                            case OnlineLoggingSettingsForm.OPE_KIND.DELETE:
                                isSuccess = frm.SettingDelete();
                                break;
                            default:
                                break;
                        }
                        // A failed read, write or delete skips the dialog, but the combo index and
                        // change tracking below still run.
                        if (isSuccess)
                        {
                            //ウィンドウが最小化されているときはセンタリングで表示
                            if (WindowState == FormWindowState.Minimized)
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                            }
                            frm.ShowDialog(this);
                        }
                        // The combo choice is stored for the next opening, whether or not the
                        // dialog was shown.
                        m_OnlineLoggingSettingsFormCmbIndex = (byte)frm.CmbIndexForInit;
                        // リードでPRJを書き換えた場合のみ処理に入る
                        if (frm.IsRead && AppManager.GetInstance().IsChanged == false)
                        {
                            AppManager.GetInstance().IsChanged = true;
                            // ステータスをCommitする
                            DataManager dataManager = DataManager.GetInstance();
                            if (dataManager.Status == DataManagerStatusType.CheckedOut)
                            {
                                dataManager.Commit();
                            }
                        }

                        // リードでもライトでも、入力ヘルパーを表示して終了
                        AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                        if (isErrSettingForProject)
                        {
                            // The read-error message appears only after a successful read; write
                            // and delete never show it.
                            if (isSuccess && frm.IsRead)
                            {
                                CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.CheckALLLoggingSettingReadErrMsg);
                                ctrlError.ShowMessageBox();
                            }
                        }
                    }
                }
                catch (AppException ex)
                {
                    // An AppException from the operations is shown here, and the finally below
                    // still restores the I/O number and the form.
                    ex.ShowMessageBox();
                }

                finally
                {
                    //オンラインダイアログから抜けるときはかならずRollBackConnectSetting()を呼ぶ
                    //保存していたI/O番号をもとに戻す
                    resetConnectSettingValue.RollBackConnectSetting();
                    // Resets any wait cursor left behind by the online operations.
                    Cursor.Current = Cursors.Default;
                    // リードでもライトでも、入力ヘルパーを表示して終了
                    AppManager.GetInstance().ChangeForm(BackFormTypeData, ref resultFlg);
                }
            }
            finally
            {
                // Focus returns to the main form after the modal dialog closes, and the re-entry
                // guard is cleared.
                this.Focus();
                m_OnlinDigShowFlg = false;
            }
        }

        private void BaseForm_Resize(object sender, EventArgs e)
        {
            // Before any form is shown, there is nothing to lay out.
            if (activeForm == null)
            {
                return;
            }

            // WM_SETREDRAW 0 stops the active form from repainting while its controls are
            // repositioned, which avoids intermediate flicker. The finally turns redraw back on
            // with 1 and calls Refresh, because changes made while redraw was off are not painted
            // on their own.
            Program.SendMessage(activeForm.Handle, FormControl.WM_SETREDRAW, (IntPtr)0, (IntPtr)0);
            try
            {
                activeForm.SetControlPos();
                activeForm.SetControlPos();
            }
            finally
            {
                Program.SendMessage(activeForm.Handle, FormControl.WM_SETREDRAW, (IntPtr)1, (IntPtr)0);
                activeForm.Refresh();
            }
        }

        /// <summary>
        ///  ベースフォームのSplitContainer1のパネル2のサイズ取得
        /// </summary>
        /// <returns></returns>
        public Size GetSplitPane2Size()
        {
            // Gives the child form its usable area in panel 2. For example, 800x600 with only the
            // vertical scrollbar visible returns 793x600.
            Size rtnSize = new Size();
            rtnSize.Width = splitContainer1.Panel2.Width;
            rtnSize.Height = splitContainer1.Panel2.Height;
            if (splitContainer1.Panel2.VerticalScroll.Visible)
            {
                // スペースが変わる為、７引く。
                rtnSize.Width = rtnSize.Width - 7;
            }
            if (splitContainer1.Panel2.HorizontalScroll.Visible)
            {
                // スペースが変わる為、７引く。
                rtnSize.Height = rtnSize.Height - 7;
            }
            return rtnSize;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Moving the splitter changes panel 2's size, so the active form re-lays out its
            // controls.
            activeForm.SetControlPos();
        }

        /// <summary>
        /// 「上へ移動」ボタンを押したときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuUpSetting_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                return;
            }
            // After the active form moves the selected item up, ShowToolBar refreshes the toolbar
            // buttons for the new position.
            activeForm.MenuMoveUp();
            ShowToolBar();
        }

        /// <summary>
        /// 「下へ移動」ボタンを押したときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuDownSetting_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                return;
            }
            // Same sequence as moving up: validate, let the active form move the item down, then
            // refresh the toolbar.
            activeForm.MenuMoveDown();
            ShowToolBar();
        }

        /// <summary>
        /// 「挿入コピー」ボタンを押したときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                return;
            }
            // The copy-insert work is done by the active form; the toolbar is refreshed afterwards
            // because the item count and selection may change.
            activeForm.MenuCopyInsertSetting();
            ShowToolBar();
        }

        /// <summary>
        /// 「挿入切取」ボタンを押したときに実行する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">EventArgs</param>
        private void menuCutInsertSetting_Click(object sender, EventArgs e)
        {
            // 表示中のフォームの入力値チェック・更新
            if (!CheckActiveControl())
            {
                return;
            }
            // Cut-insert follows the same validate, act, refresh-toolbar order as the other
            // editing commands.
            activeForm.MenuCutInsertSetting();
            ShowToolBar();
        }
    }
}
