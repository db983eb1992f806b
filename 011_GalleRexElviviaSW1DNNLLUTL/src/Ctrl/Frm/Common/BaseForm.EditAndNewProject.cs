/*
 * Drives the main form's edit and project menus: replacing devices, enabling edit menu items,
 * saving the project file and creating a new project. Each handler reads shared state from the
 * AppManager and DataManager singletons. The active form type decides whether changes are marked
 * on the active form or on the whole project, and the project's CPU family decides which replace
 * dialog and summary control apply. Saving first forces the open text box and the active screen to
 * validate by switching to the summary view, writes the file through SettingFileBinOut, and then
 * switches back. Creating a project can call the save routine first, then reinitialises the form
 * and runs the series setup steps, rolling the series back on failure.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    // メインフォーム
    public partial class BaseForm : DialogForm
    {
        #region イベント処理
        //アクションパネルボタン押下
        private void menuReplaceDevice_Click(object sender, EventArgs e)
        {
            // A second click while the replace dialog is open is ignored. The flag is cleared in
            // the finally block, so every return inside the try, including a failed control check,
            // releases it.
            if (m_OnlinDigShowFlg)
            {
                return;
            }
            m_OnlinDigShowFlg = true;
            try
            {
                //コントロールの値チェック
                if (!CheckActiveControl())
                {
                    return;
                }
                // The replace dialog edits device data by default and only switches to logging
                // data when the logging setting editor is active. The setting index is read in
                // both cases.
                SettingType settingType = SettingType.Device;
                int settingIndex;   // ロギング設定編集画面で使用

                FormType activeFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                if (activeFormType == FormType.LoggingSetting)
                {
                    settingType = SettingType.Logging;
                }
                settingIndex = AppManager.GetInstance().ActiveFormTypeData.SettingIndex;

                // Runs before any replace dialog is built, so the active form can get ready before
                // the dialog reads its data.
                activeForm.MenuReplaceDevicePreProcess();

                DataManager dataManager = DataManager.GetInstance();

                // プロジェクトデータ：RCPU
                if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    // The last place chosen in the dialog's combo box is stored in
                    // m_DeviceReplaceFormCmbIndex and restored here, so the choice carries over
                    // between openings. It is written back after the dialog closes whether or not
                    // anything was replaced.
                    using (DeviceDataReplaceForm_RCPU form = new DeviceDataReplaceForm_RCPU(
                        activeForm))
                    {
                        form.CmbSettingPlace = (SettingPlace)m_DeviceReplaceFormCmbIndex;
                        form.SettingType = settingType;
                        form.SettingIndex = settingIndex;

                        form.ShowDialog(this);
                        // The form type is read again after the dialog closes. In the logging
                        // editor, only the active form is marked changed and redrawn; elsewhere,
                        // the project-wide change flag is set.
                        if (form.IsReplaced)
                        {
                            FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                            if (formType == FormType.LoggingSetting)
                            {
                                activeForm.IsChanged = true;
                                activeForm.MenuRedraw();
                            }
                            else
                            {
                                AppManager.GetInstance().IsChanged = true;
                            }
                        }
                        m_DeviceReplaceFormCmbIndex = (int)form.CmbSettingPlace;
                    }
                }
                // プロジェクトデータ：FX5CPU
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    // FX5CPU projects use the same RCPU replace dialog class, with handling
                    // identical to the RCPU branch.
                    using (DeviceDataReplaceForm_RCPU form = new DeviceDataReplaceForm_RCPU(
                        activeForm))
                    {
                        form.CmbSettingPlace = (SettingPlace)m_DeviceReplaceFormCmbIndex;
                        form.SettingType = settingType;
                        form.SettingIndex = settingIndex;

                        form.ShowDialog(this);
                        if (form.IsReplaced)
                        {
                            FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                            if (formType == FormType.LoggingSetting) 
                            {
                                activeForm.IsChanged = true;
                                activeForm.MenuRedraw();
                            }
                            else
                            {
                                AppManager.GetInstance().IsChanged = true;
                            }
                        }
                        m_DeviceReplaceFormCmbIndex = (int)form.CmbSettingPlace;
                    }
                }
                // プロジェクトデータ：LCPU、QCPU
                else
                {
                    // Any project that is neither RCPU nor FX5CPU takes this branch and gets the
                    // LCPU/QCPU dialog.
                    using (DeviceDataReplaceForm_LQCPU form = new DeviceDataReplaceForm_LQCPU(
                        activeForm))
                    {
                        form.CmbSettingPlace = (SettingPlace)m_DeviceReplaceFormCmbIndex;
                        form.SettingType = settingType;
                        form.SettingIndex = settingIndex;

                        form.ShowDialog(this);
                        if (form.IsReplaced)
                        {
                            FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                            if (formType == FormType.LoggingSetting)
                            {
                                activeForm.IsChanged = true;
                                activeForm.MenuRedraw();
                            }
                            else
                            {
                                AppManager.GetInstance().IsChanged = true;
                            }
                        }
                        m_DeviceReplaceFormCmbIndex = (int)form.CmbSettingPlace;
                    }
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        //編集メニューのドロップダウンオープニングイベントハンドラ
        private void menuEdit_DropDownOpening(object sender, EventArgs e)
        {
            //メニューの有効/無効判定
            menuDeleteItem.Enabled = IsMenuDeleteItemEnabled();
            // The delete and copy items are worked out before the null check, so they update even
            // when no screen is active. The items below keep their previous state when activeForm
            // is null.
            menuCopyItem.Enabled = IsMenuCopyItemEnabled();

            // プロジェクト新規作成で、PC/NWプロジェクト未接続でも編集可能にするためコントロールのnullチェックを追加
            if (activeForm == null)
            {
                return;
            }

            menuCopySetting.Enabled = activeForm.IsMenuCopySettingEnabled();
            menuPasteSetting.Enabled = activeForm.IsMenuPasteSettingEnabled();
            menuInsertSetting.Enabled = activeForm.IsMenuDeviceDataBatchSettingEnabled();
            menuCutSetting.Enabled = activeForm.IsMenuCutSettingEnabled();
            menuDeleteSetting.Enabled = activeForm.IsMenuDeleteSettingEnabled();
            menuPasteClipboardData.Enabled = activeForm.IsMenuPasteClipboardDataEnabled();
            menuInsertClipboardData.Enabled = activeForm.IsMenuInsertClipboardDataEnabled();
            menuUpSetting.Enabled = activeForm.IsMenuUpSettingEnabled();
            menuDownSetting.Enabled = activeForm.IsMenuDownSettingEnabled();
            menuCopyInsertSetting.Enabled = activeForm.IsMenuCopyInsertSettingEnabled();
            menuCutInsertSetting.Enabled = activeForm.IsMenuCutInsertSettingEnabled();
            // The replace item is enabled whenever a screen is active; the handler itself checks
            // the controls before opening the dialog.
            menuReplaceDevice.Enabled = true;
        }


        //「デバイスデータ全削除」メニューの有効/無効を返す
        private bool IsMenuDeleteItemEnabled()
        {
            // Returns true only if all of these hold: the selected tree node is a logging setting
            // with SettingTabIndex -1, the innermost focused control is the tree itself, and the
            // active screen is one of the three logging summary controls.
            CustomTreeNode node = (CustomTreeNode)this.treeView.SelectedNode;

            if (null == node)
            {
                return false;
            }
            
            bool ret = false;

            if (node.FormTypeData.FormType == FormType.LoggingSetting &&
                node.FormTypeData.SettingTabIndex == -1)
            {
                // Follows the ActiveControl chain through nested container controls until it
                // reaches a control that is not a container. For example, form to split container
                // to treeView stops at treeView. If the chain ends with no active control, the
                // loop stops on null and the comparison fails.
                Control control = this;
                while (control is ContainerControl)
                {
                    ContainerControl typeControl = (ContainerControl)control;
                    control = typeControl.ActiveControl;
                }
                if (control == treeView)
                {
                    if (activeForm is LoggingSummaryControl_LQCPU ||
                        activeForm is LoggingSummaryControl_RCPU ||
						activeForm is LoggingSummaryControl_FX5CPU)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        // 「デバイスデータコピーボタン」の有効無効を返す。
        // 現在選択中の形式名のFormTypeData.DeviceTypeがデバイスデータコピーに対応していたらtrueを返す。
        private bool IsMenuCopyItemEnabled()
        {
            // どのノードが選択されているかを取得する
            CustomTreeNode selectedNode = (CustomTreeNode)this.treeView.SelectedNode;

            // オペレーションメニューの「デバイスデータコピー」が有効なのはユーザがツリーを操作している間だけ。
            if (treeView.Focused)
            {
                // While the tree has focus, the result depends only on the selected node. A
                // logging setting node is allowed only if the active screen is the summary control
                // for the project's CPU family; every other node type returns false.
                if (null == selectedNode)
                {
                    return false;
                }
                DataManager dataManager = DataManager.GetInstance();

                if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    if (!(activeForm is LoggingSummaryControl_RCPU) && selectedNode.FormTypeData.FormType == FormType.LoggingSetting)
                    {
                        return false;
                    }
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    if (!(activeForm is LoggingSummaryControl_FX5CPU) && selectedNode.FormTypeData.FormType == FormType.LoggingSetting)
                    {
                        return false;
                    }
                }
                else
                {
                    if (!(activeForm is LoggingSummaryControl_LQCPU) && selectedNode.FormTypeData.FormType == FormType.LoggingSetting)
                    {
                        return false;
                    }
                }

                // ロギング設定編集(ロギング設定画面は除く)。
                if (selectedNode.FormTypeData.FormType == FormType.LoggingSetting)
                {
                    return true;
                }
                // デバイスコピー先でデバイスコピーしようとした場合、無効にする。
                return false;
            }

            // デバイスデータコピー可能な形式かどうか
            if (null == activeForm)
            {
                return false;
            }
            // When the tree is not focused, the active screen decides the result.
            return activeForm.IsMenuCopyItemEnabled();
        }

        // ボタンの有効無効を返す。
        private bool IsSettingInsertItemEnabled()
        {
            // This method and the four below return true unconditionally without checking any
            // state.
            return true;
        }

        // ボタンの有効無効を返す。
        private bool IsSettingCutItemEnabled()
        {
            return true;
        }

        // ボタンの有効無効を返す。
        private bool IsSettingCopyItemEnabled()
        {
            return true;
        }

        // ボタンの有効無効を返す。
        private bool IsSettingPasteItemEnabled()
        {
            return true;
        }

        // ボタンの有効無効を返す。
        private bool IsSettingDeleteItemEnabled()
        {
            return true;
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Each toolbar button forwards to its menu handler, so the button and the menu share
            // the same guards and checks.
            this.menuDeleteItem_Click(sender, e);
        }

        private void btnCopySetting_Click(object sender, EventArgs e)
        { 
            this.menuCopySetting_Click(sender, e);
        }

        private void btnPasteSetting_Click(object sender, EventArgs e)
        { 
            this.menuPasteSetting_Click(sender, e);
        }

        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            this.menuCreateProject_Click(sender, e);
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            this.menuOpenProject_Click(sender, e);
        }

        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            this.menuSaveProject_Click(sender, e);
        }

        //プロジェクトファイル保存プロシージャ
        private DialogResult saveProjectProcedure(bool bSaveAsFlg)
        {
            // Returns OK only when the file was written. Any exception other than AppException
            // ends up in the outer catch, which shows a warning box, clears the dialog's file name
            // and returns Cancel.
            try
            {
                FormTypeData oldActiveFormTypeData = null;

                try
                {
                    //ポップアップしているエディットボックスをバリデーションチェック
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        CustomTextBox textBox = (CustomTextBox)activeForm.ActiveControl;
                        if (false == textBox.TextBoxValidating("", GuiIconIdType.Warning,
                                                                "", GuiIconIdType.Warning,
                                                                "", GuiIconIdType.Warning))
                        {
                            return DialogResult.Cancel;
                        }
                    }

                    // プロジェクトが設定されているExcludeデバイスごと設定を保存しない
                    if (isErrSettingForProject == true)
                    {
                        // If the project is flagged with a setting error, saving is refused with
                        // an Important message and nothing is written.
                        new CtrlError(GuiIconIdType.Important,
                                      0, 0,
                                      Properties.Resources.CheckLoggingSettingSaveErrMsg).ShowMessageBox();
                        return DialogResult.Cancel;
                    }

                    // This form data is captured before switching away, so the finally block below
                    // can return to the same screen.
                    oldActiveFormTypeData = AppManager.GetInstance().ActiveFormTypeData;

                    // サマリ画面に切り替えて、エディットボックスをバリデーションチェック
                    bool isErrorHappend = false;
                    // Switching to FormType.None leaves the current screen so that its pending
                    // input is validated; any error reported there cancels the save. Early returns
                    // in this block happen before the save phase's try, so the finally block that
                    // switches back does not run for them.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.None), ref isErrorHappend);
                    if (isErrorHappend)
                    {
                        return DialogResult.Cancel;
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                    return DialogResult.Cancel;
                }

                try
                {
                    // プロジェクトにパス未設定ならダイアログを表示する
                    if (string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath) || bSaveAsFlg)
                    {
                        // The file dialog is shown for Save As or when the project has no path
                        // yet. Closing it with anything but OK returns Cancel.
                        DialogResult result = saveFileDialog1.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            SettingFileBinOut settingFileBinOut = SettingFileBinOut.GetInstance();
                            using (WaitCursol tempWaitCursol = new WaitCursol(this))
                            {
                                //プロジェクトファイルパスチェック
                                try
                                {
                                    // A false result from ChkReservWord rejects the chosen name
                                    // with an error message and returns Cancel.
                                    if (SettingFileBinOut.ChkReservWord(saveFileDialog1.FileName))
                                    {
                                        //拡張子付きファイル名が未完成だったら拡張子を付加する
                                        try
                                        {
                                            // Per the comment below, the expected extension is
                                            // .LMD. For example, "proj.txt" ends in ".txt", so it
                                            // becomes "proj.txt.LMD". A name without a dot makes
                                            // LastIndexOf return -1, Substring(-1) throws, and the
                                            // empty catch lets the save go ahead with the name
                                            // unchanged.
                                            int iLastDot = saveFileDialog1.FileName.LastIndexOf(Properties.Resources.DotPositionPath);
                                            string strChkExtensionWord = saveFileDialog1.FileName.Substring(iLastDot);
                                            if (strChkExtensionWord != Properties.Resources.ExtensionWordPath)
                                            {
                                                //.LMDが無い時は、.LMDを追加する
                                                saveFileDialog1.FileName = saveFileDialog1.FileName + Properties.Resources.ExtensionWordPath;
                                            }
                                            else if (saveFileDialog1.FileName.Substring(iLastDot - 1) == Properties.Resources.FileSaveRootPath + Properties.Resources.ExtensionWordPath)
                                            {
                                                //ドライブのルートディレクトリの時
                                                //ファイル名が無いのですり抜ける
                                                MessageBox.Show(this, Properties.Resources.NoFileNameMsg,
                                                    Properties.Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                // This case is a name that is only the extension at
                                                // a drive root, with no file name. It shows a
                                                // message and cancels without saving.
                                                return DialogResult.Cancel;
                                            }
                                        }
                                        catch (System.Exception)
                                        {
                                            //NONE：例外が起きたら、そのまま保存する
                                            //何もしない
                                        }

                                        // The file is written under the possibly adjusted name,
                                        // and the same adjusted name is then stored as the project
                                        // path and in the recent file list.
                                        settingFileBinOut.ProjectFileSave(saveFileDialog1.FileName);
                                    }
                                    else
                                    {
                                        // ユーザにファイル保存エラーを通知
                                        MessageBox.Show(this, Properties.Resources.SaveProjectFileErrorMessage2,
                                                        Properties.Resources.MessageBoxCaption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return DialogResult.Cancel;
                                    }
                                }
                                catch (AppException ex)
                                {
                                    ex.ShowMessageBox();
                                    return DialogResult.Cancel;
                                }
                            }

                            // These steps run only after a successful write. The path is stored
                            // before the title is redrawn so that the title shows the new name.
                            AppManager.GetInstance().ProjectPath = saveFileDialog1.FileName;
                            RedrawBaseFormTitle();
                            AppManager.GetInstance().IsChanged = false;
                            // 最近使用したファイルリストにプロジェクトファイル名を追加
                            AppManager.GetInstance().AddRecentFile(saveFileDialog1.FileName);
                            RedrawRecentFileList();
                        }
                        else
                        {
                            return DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        // With an existing path and no Save As, the file is overwritten without a
                        // dialog. The title and the recent file list stay as they are.
                        SettingFileBinOut settingFileBinOut = SettingFileBinOut.GetInstance();
                        using (WaitCursol tempWaitCursol = new WaitCursol(this))
                        {
                            try
                            {
                                settingFileBinOut.ProjectFileSave(AppManager.GetInstance().ProjectPath);
                            }
                            catch (AppException ex)
                            {
                                ex.ShowMessageBox();
                                return DialogResult.Cancel;
                            }
                        }
                        AppManager.GetInstance().IsChanged = false;
                    }
                }
                finally
                {
                    bool isErrorHappend = false;
                    // Runs once the save phase has started, whatever its outcome, and switches
                    // back to the screen that was active before the save.
                    AppManager.GetInstance().ChangeForm(oldActiveFormTypeData, ref isErrorHappend);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clears the file name so the next save dialog opens with an empty name.
                saveFileDialog1.FileName = "";
                return DialogResult.Cancel;
            }
            return DialogResult.OK;
        }

        // プロジェクト情報メニュー「プロジェクトの新規作成」のクリックハンドラ
        private void menuCreateProject_Click(object sender, EventArgs e)
        {
            // A separate lock from the replace dialog's flag prevents a second project dialog
            // opening while this one is shown. It is cleared in the finally block on every path.
            if (m_DialogLockedFlg)
            {//ダイアログ表示中のメニューロック
                return;
            }
            m_DialogLockedFlg = true;
            try
            {
                // isErrStart is shared by the summary switch and by the ShowEventForm calls that
                // restore the previous screen on cancel. The old form data is captured before any
                // checks, so those calls can restore it.
                bool isErrStart = false;
                GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail.FormTypeData oldActiveFormTypeData = 
                    AppManager.GetInstance().ActiveFormTypeData;

                // コントロールの値チェック
                if (!CheckActiveControl())
                {
                    return;
                }

                //プロジェクトが未保存だったら、プロジェクトセーブ確認ダイアログを表示する
                if (AppManager.GetInstance().IsChanged)
                {
                    //ポップアップしているエディットボックスをバリデーションチェック
                    if (activeForm != null && activeForm.ActiveControl is CustomTextBox)
                    {
                        // Unsaved changes go through the same text box validation as saving; if it
                        // fails, the new project is abandoned.
                        CustomTextBox textBox = (CustomTextBox)activeForm.ActiveControl;
                        if (false == textBox.TextBoxValidating("", GuiIconIdType.Warning,
                                                                "", GuiIconIdType.Warning,
                                                                "", GuiIconIdType.Warning))
                        {
                            return;
                        }
                    }

                    FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                    if (formType == FormType.LoggingSetting)
                    {
                        // The logging editor is switched to the summary view before the save
                        // prompt; an error during that switch aborts.
                        AppManager.GetInstance().ChangeFormSummary(ref isErrStart, true);
                        if (isErrStart)
                        {
                            return;
                        }
                    }

                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning,
                                      0, 0, Properties.Resources.EditingProjectSaveMassage);
                    // Yes saves to the existing path, or asks for one, through
                    // saveProjectProcedure. No continues without saving. Cancel, or a cancelled
                    // save, stops here.
                    System.Windows.Forms.DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        result = this.saveProjectProcedure(false);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                // プロジェクト新規作成ダイアログを表示する
                DataManager dataManager = DataManager.GetInstance();
                // プロジェクト作成失敗時にPCシリーズ、PCタイプを戻すために取得
                ProjectPLCSeriesNo oldProjectPCSeriesNo=  dataManager.ProjectData.ProjectFileData.PCSeriesData;
                // The old series and type are kept so they can be restored if the series setup
                // fails after the dialog has changed them.
                string oldProjectPCTypeData = dataManager.ProjectData.ProjectFileData.PCTypeData;
                using (ChagePLCSeriesForm projectDialog = new ChagePLCSeriesForm())
                {
                    projectDialog.FormType = ChagePLCSeriesFormType.New;
                    // 新規作成ダイアログのテキストをdisprj1080に従って変更する
                    projectDialog.Text = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DialogTextForCreateProject;

                    DialogResult result = projectDialog.ShowDialog(this);
                    // Repaints the main form after the dialog closes, before the long
                    // initialisation starts.
                    Refresh();
                    if (DialogResult.OK == result)
                    {
                        // EasySocketWをサポートしていないOSで、EasySocketWをサポートするPC設定を選択した場合、
                        // 警告を出してプロジェクト作成をキャンセルする。
                        if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW(projectDialog.ProjectPCSeriesNo) && 
                            ! AppProjectChecker.IsSupportOSForEasySockeW())
                        {
                            // Reached when the chosen series needs socket support that
                            // IsSupportOSForEasySockeW says the OS lacks. The previous screen is
                            // restored and creation stops before any project state is reset.
                            new CtrlError(GuiIconIdType.Important, 0, 0,
                                GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CreateProjectNoSupportOSErrMsg).ShowMessageBox();
                            AppManager.GetInstance().ShowEventForm(oldActiveFormTypeData, ref isErrStart);
                            return;
                        }

                        try
                        {
                            try
                            {
                                // The progress bar is closed by the finally block below, and is
                                // also closed early on the failure path so the error box is not
                                // hidden behind it.
                                ShowProgressBar();

                                //プロジェクトファイル名クリア
                                AppManager.GetInstance().ProjectPath = null;
                                // The path is cleared before the title is redrawn, so the title
                                // shows an unnamed project. FormInitialize then resets the form
                                // for the chosen series, and the change flag is cleared.
                                RedrawBaseFormTitle();
                                //プロジェクトアプリケーション情報初期化
                                FormInitialize(projectDialog.ProjectPCSeriesNo);
                                //プロジェクトセーブフラグクリア
                                AppManager.GetInstance().IsChanged = false;

                                // プロジェクトの新規作成ダイアログから受け取ったPCシリーズ、
                                // PCタイプでUtilBinPathを設定する。
                                uint ret = CreateNewProjectForSettingPLCParameter(projectDialog.ProjectPCSeriesNo);
                                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
                                {
                                    // On failure, the type parameter is set to the QCPU default
                                    // name and then to the LCPU default name, and the series and
                                    // type from before the dialog are restored. Creation still
                                    // goes on to the steps below.
                                    CtrlError createError = new CtrlError(GuiIconIdType.Important, 0, 0,
                                        Properties.Resources.CreateProjectErrMsg);
                                    CloseProgressBar();
                                    createError.ShowMessageBox();
                                    //UtilBinPathの設定失敗
                                    //PlcName/CPUNameをmfcutl1と同様のデフォルト値に復元する
                                    //(UtilBinPath以外は、ChagePLCSeries画面でOKしたときに用意されている)
                                    dataManager.SetStrPCTypeParameter(Properties.Resources.Default_CPUName_QCPU);
                                    dataManager.SetStrPCTypeParameter(Properties.Resources.Default_CPUName_LCPU);

                                    //プロジェクト新規作成が正常終了していないのでPCシリーズ、PCタイプは復元
                                    dataManager.ProjectData.ProjectFileData.PCSeriesData = oldProjectPCSeriesNo;
                                    dataManager.ProjectData.ProjectFileData.PCTypeData = oldProjectPCTypeData;
                                }

                                // ユーザイベント登録、監視データ数更新を行ったのでChangePcSeriese
                                dataManager.ChangePcSeriese();
                                // PC/NWプロジェクト情報を切断中にしておく
                                AppCnctManager.SetCnctInfo();

                                // ChangePcSeriese and SetCnctInfo above run on both success and
                                // failure, before the status bar and tree panel are shown.
                                ShowStatusBar();
                                ShowTreePanel();
                            }
                            finally
                            {
                                CloseProgressBar();
                            }
                        }
                        catch (AppException)
                        {
                            // An AppException during initialisation is not shown to the user; it
                            // is recorded through AddAssertInfo. The progress bar has already been
                            // closed by the inner finally block.
                            AssertInfo assertInfo = new AssertInfo(
                                                            "BaseForm",
                                                            "menuCreateProject_Click",
                                                            "DataManager and screen initialize.",
                                                            "initial error.");
                            DataManager.GetInstance().AddAssertInfo(assertInfo);
                        }
                    }
                    else
                    {
                        // Cancelling the new project dialog returns to the screen that was active
                        // before.
                        AppManager.GetInstance().ShowEventForm(oldActiveFormTypeData, ref isErrStart);
                    }
                }
            }
            finally
            {
                // Releases the dialog lock on every path, including early returns.
                m_DialogLockedFlg = false;
            }
        }

        /// <summary>
        /// Maps the series to its resource name; any value other than LCPU, RCPU or FX5CPU, such as
        /// QCPU, uses the QCPU name. The new series is set and applied before the four library
        /// calls. Each call's failure restores only PCSeriesData and returns that call's code, and
        /// the calls must run in the order shown.
        /// </summary>
        private uint CreateNewProjectForSettingPLCParameter(ProjectPLCSeriesNo ProjectPLCSeriesNo)
        {
            DataManager dataManager = DataManager.GetInstance();
            string strPCTypeParameter = "";
            string strPCSeriesParameter = "";
            switch (ProjectPLCSeriesNo)
            {
                case ProjectPLCSeriesNo.LCPU:
                    strPCSeriesParameter = Properties.Resources.LCPUSeriesName;
                    break;
                case ProjectPLCSeriesNo.RCPU:
                    strPCSeriesParameter = Properties.Resources.RCPUSeriesName;
                    break;
                case ProjectPLCSeriesNo.FX5CPU:
                    strPCSeriesParameter = Properties.Resources.FX5CPUSeriesName;
                    break;
                default:
                    strPCSeriesParameter = Properties.Resources.QCPUSeriesName;
                    break;
            }

            // GetIdentificationPLCSeries、StartUseDNavi、SetStrPCSeriesParameter、
            // SetStrPCTypeParameterを実行。
            ProjectPLCSeriesNo oldPCSerias = dataManager.ProjectData.ProjectFileData.PCSeriesData;
            dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo;
            dataManager.ChangePcSeriese();
            // PC/NWプロジェクト情報を切断中にしておく
            AppCnctManager.SetCnctInfo();

            // This initial value is always replaced by the result of the first call.
            uint err = CDZClientlibErr.DZCLILIB_SUCCESS;
            err = dataManager.GetIdentificationPLCSeries(strPCSeriesParameter, ref strPCTypeParameter);
            // RCPUだけは失敗する可能性が否定できないので特別にエラー値を見る
            if ("" == strPCTypeParameter && err != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                dataManager.ProjectData.ProjectFileData.PCSeriesData = oldPCSerias;
                return err;
            }

            err = dataManager.StartUseDNavi(strPCSeriesParameter, strPCTypeParameter);
            if (err != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                dataManager.ProjectData.ProjectFileData.PCSeriesData = oldPCSerias;
                return err;
            }

            err = dataManager.SetStrPCSeriesParameter(strPCSeriesParameter);
            if (err != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                dataManager.ProjectData.ProjectFileData.PCSeriesData = oldPCSerias;
                return err;
            }

            // SetStrPCTypeParameter実行後
            // DataManager.PCTypeParameterがDNaviBoardに設定した値になっている。
            // DNavi起動前に設定したPCTypeでは失敗することがあるのでここで再設定する。
            err = dataManager.SetStrPCTypeParameter(strPCTypeParameter);
            if (err != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                dataManager.ProjectData.ProjectFileData.PCSeriesData = oldPCSerias;
                return err;
            }

            // On success, both the series and the type found during identification are stored, and
            // err is DZCLILIB_SUCCESS at this point.
            dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo;
            dataManager.ProjectData.ProjectFileData.PCTypeData = strPCTypeParameter;
            return err;
		}
        #endregion  // イベント処理
    }  // public partial class BaseForm : DialogForm
}  // namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
