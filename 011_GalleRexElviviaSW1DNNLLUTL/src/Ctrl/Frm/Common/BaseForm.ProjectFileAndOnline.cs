/*
 * Implements the main form's project and online actions: opening, saving and closing projects,
 * saving and restoring window layout and recent files under the current user's registry key, and
 * launching the connection and diagnostics dialogs. Both open paths, the menu and the recent-file
 * list, share one save-before-replace prompt. Both then call openProjectProcedure, which loads the
 * file, resets the active screen to the project view and refreshes the title, recent list and
 * tree. ReadIniFile and WriteIniFile use the same registry names and the same 16-bit packing, and
 * WriteIniFile runs at the end of BaseForm_FormClosing. Two flags, m_DialogLockedFlg and
 * m_OnlinDigShowFlg, block re-entry into the open/save and connection/diagnostics handlers, and
 * each is cleared in a finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// ベース画面クラス
    /// </summary>
    public partial class BaseForm : DialogForm
	{
		/// <summary>
		/// プロジェクトファイルを開く処理を行う
		/// </summary>
		/// <returns>処理結果</returns>
		private ResultOpenFile openProjectProcedure(string filepath)
		{
			// The series is read from the path before the project is opened, so the OS support
			// check can reject a file without loading it.
			SettingFileBinOut sfbo = SettingFileBinOut.GetInstance();
			// ウエイトカーソル
			using (WaitCursol waitCursor = new WaitCursol(this))
			{
				// Only AppException is caught here; it is shown to the user and turned into
				// ERROR_OPEN_FAILURE, while any other exception passes to the caller after the
				// progress bar is closed.
				try
				{
					// The inner try/finally makes CloseProgressBar run on every exit, including
					// the early ERROR_OS_NOSUPPORT return and any exception.
					try
					{
						ShowProgressBar();
						bool isActiveForm = false;
						// PCシリーズを取得する
						ProjectPLCSeriesNo pc = sfbo.GetPLCSeriesForProjectFilePath( filepath );
						DataManager dm = DataManager.GetInstance();

						// 対応していないOSの場合はエラーとする
						if (dm.ProjectData.ProjectFileData.IsSupportEasySocketW(pc) && !AppProjectChecker.IsSupportOSForEasySockeW())
						{
							// Returned before ProjectFileOpen, so the current project, path and
							// title stay as they were.
							return ResultOpenFile.ERROR_OS_NOSUPPORT;
						}

						// プロジェクトファイルを開く
						sfbo.ProjectFileOpen(filepath);

						// レジストリから接続設定を読み込む
						if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
						{
							// Connection settings are read from the registry only for series where
							// IsRCPU_FX5CPU is true; menuConnection_Click writes them back with
							// SaveRegistryStartupData.
							dm.LoadRegistryStartupData(dm.ProjectData.ProjectFileData.PCSeriesData);
						}

						// From here the order matters: ProjectPath is set before
						// RedrawBaseFormTitle reads it, the active screen is reset to None before
						// ChangeForm switches to the project screen, and IsChanged is cleared only
						// after that switch, so the newly opened project starts out unmodified.
						AppCnctManager.SetCnctInfo();

						// プロジェクトを開くとき
						AppManager.GetInstance().ProjectPath = filepath;
						// ベース画面タイトルを書き直す処理
						RedrawBaseFormTitle();
						// 現在画面保持変数に「画面なし」を設定する
						AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.None);
						// 新規画面
						ShowTreePanel();
						// 子画面を変更する処理
						AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.Project), ref isActiveForm);
						// プロジェクト変更取り消し
						AppManager.GetInstance().IsChanged = false;
						// 最近使ったファイルリストに追加
						AppManager.GetInstance().AddRecentFile( filepath );
						// 最近使ったファイルリストを書き直す処理
						RedrawRecentFileList();
						// Collapse(false) also collapses every descendant, and Expand then opens
						// the root alone, so the tree shows only the first level under the root.
						rootNode.Collapse(false);
						rootNode.Expand();
						// TreeViewノード選択
						treeView.SelectedNode = rootNode;

						// The instance is fetched again after the open; the user-registration call
						// below uses the series and type read from the new file.
						dm = DataManager.GetInstance();
						// An undefined series or an empty type string means the file does not
						// fully identify its target, so the parameterless overload is used.
						if (dm.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.UNDEFINED ||
							dm.ProjectData.ProjectFileData.PCTypeData == "")
						{
							// ユーザー登録を開始する処理(不完全データ)
							dm.StartUseDNavi();
						}
						else
						{
							// ユーザー登録を開始する処理
							dm.StartUseDNavi(dm.ProjectData.ProjectFileData.GetPLCSeriesName(), dm.ProjectData.ProjectFileData.PCTypeData);
						}
					}
					finally
					{
						CloseProgressBar();
					}
				}
				catch (AppException e)
				{
					// The message is shown here, so callers only need to report ERROR_OS_NOSUPPORT
					// themselves.
					e.ShowMessageBox();
					return ResultOpenFile.ERROR_OPEN_FAILURE;
				}
			}
			// Reached only when no return or exception happened inside the block.
			return ResultOpenFile.SUCCESS;
		}

        /// <summary>
		/// [プロジェクトを開く]メニューを実行時に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void menuOpenProject_Click(object sender, EventArgs e)
        {
            // m_DialogLockedFlg keeps a second open or overwrite-save from starting while this
            // handler's dialogs are up; menuSaveProject_Click checks the same flag.
            if (m_DialogLockedFlg)               // ダイアログ二重起動抑止
            {
                return;
            }

            m_DialogLockedFlg = true;            // ダイアログ二重起動抑止

            // The finally clears the flag on every exit, including each early return below.
            try
            {
                // 現在アクティブな制御子がエラーの場合は動作しない
                if (CheckActiveControl() == false)
                {
                    return;
                }
                // Unsaved changes need a decision before the current project is replaced; with no
                // changes the file dialog opens at once.
                if (AppManager.GetInstance().IsChanged)
                {
                    //現在アクティブな画面フォームが概略説明ビューフォームの場合、表示中のフォームに影響を与えないようキャンセルする
                    FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                    // For the LoggingSetting screen, ChangeFormSummary runs first; a true flag
                    // from it stops the whole open without any save prompt.
                    if (formType == FormType.LoggingSetting)
                    {
                        var flag = false;
                        AppManager.GetInstance().ChangeFormSummary(ref flag, true);
                        if (flag)
                        {
                            return;
                        }
                    }
                    //プロジェクトを保存するかどうかを確認するメッセージボックス
                    CtrlError ce = new CtrlError(GuiIconIdType.QUESTION, 0, 0, Properties.Resources.EditingProjectSaveMassage);
                    // Cancel stops the open; No skips saving, so the current edits are dropped
                    // when the new file loads; Yes saves first.
                    DialogResult dlgResult = ce.ShowMessageBox(MessageBoxButtons.YesNoCancel);

                    // [キャンセル]？
                    if (dlgResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    // [はい]？
                    else if (dlgResult == DialogResult.Yes)
                    {
                        // プロジェクトを保存するかどうかを確認するメッセージボックスで「はい」の場合(後はなにもしない)
                        dlgResult = saveProjectProcedure(false);
                        // OK or Yes from saveProjectProcedure, and also No, let the open go on;
                        // any other result, such as the save dialog being closed, stops it.
                        if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
                        {
                            // 保存できた場合はそのまま続行する
                        }
                        else if (dlgResult == DialogResult.No)
                        {
                            // フォーカス戻さない
                        }
                        else
                        {
                            // [×]や[キャンセル]の場合は抜ける
                            return;
                        }
                    }
                }

                // ファイル選択ダイアログを開く
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // プロジェクトファイルを開く
                    ResultOpenFile ret = openProjectProcedure(openFileDialog1.FileName);
                    //		対応していないOSの場合は、エラーを表示する
                    if (ResultOpenFile.ERROR_OS_NOSUPPORT == ret)
                    {
                        // Only the unsupported-OS result is reported here; an open failure was
                        // already shown inside openProjectProcedure and goes on to the tree
                        // expansion and status bar refresh.
                        CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0, Properties.Resources.OpenProjectNoSupportOSErrMsg);
                        ce.ShowMessageBox();

                        return;
                    }

                    AllTreeNodeExpand(true);
                    ShowStatusBar();
                }
            }
            finally
            {
                m_DialogLockedFlg = false;        // ダイアログ二重起動抑止
            }
        }

        /// <summary>
        /// 最近使ったファイル実行時に動作する処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生データ</param>
        private void recentFile_Click(object sender, EventArgs e)
        {
            // 現在アクティブな制御子がエラーの場合は動作しない
            if (CheckActiveControl() == false)
            {
                return;
            }

            // Same save-before-replace flow as menuOpenProject_Click: the LoggingSetting summary
            // check, then the Yes/No/Cancel prompt, stopping on Cancel or on an unsuccessful save.
            if (AppManager.GetInstance().IsChanged)
            {
                //現在アクティブな画面フォームが概略説明ビューフォームの場合、表示中のフォームに影響を与えないようキャンセルする
                FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                if (formType == FormType.LoggingSetting)
                {
                    var flag = false;
                    AppManager.GetInstance().ChangeFormSummary(ref flag, true);
                    if (flag)
                    {
                        return;
                    }
                }
                //プロジェクトを保存するかどうかを確認するメッセージボックス
                CtrlError ce = new CtrlError(GuiIconIdType.QUESTION, 0, 0, Properties.Resources.EditingProjectSaveMassage);
                DialogResult dlgResult = ce.ShowMessageBox(MessageBoxButtons.YesNoCancel);

                // [キャンセル]？
                if (dlgResult == DialogResult.Cancel)
                {
                    return;
                }
                // [はい]？
                else if (dlgResult == DialogResult.Yes)
                {
                    // プロジェクトを保存するかどうかを確認するメッセージボックスで「はい」の場合(後はなにもしない)
                    dlgResult = saveProjectProcedure(false);
                    if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
                    {
                        // 保存できた場合はそのまま続行する
                    }
                    else if (dlgResult == DialogResult.No)
                    {
                        // フォーカス戻さない
                    }
                    else
                    {
                        // [×]や[キャンセル]の場合は抜ける
                        return;
                    }
                }
            }

            // The sender is one of the items built by RedrawRecentFileList, whose text holds the
            // path with every & doubled; Replace undoes that, so the shown text A&&B.prj opens
            // A&B.prj.
            string Path = ((ToolStripMenuItem)sender).Text;

            // プロジェクトファイルを開く				
            ResultOpenFile ret = openProjectProcedure(Path.Replace("&&", "&"));

            //		対応していないOSの場合は、エラーを表示する
            if (ResultOpenFile.ERROR_OS_NOSUPPORT == ret)
            {
                CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0, Properties.Resources.OpenProjectNoSupportOSErrMsg);
                ce.ShowMessageBox();

                return;
            }

            AllTreeNodeExpand(true);
        }

        /// <summary>
        /// [プロジェクトを上書き保存する]メニューを実行時に動作する処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生データ</param>
        private void menuSaveProject_Click(object sender, EventArgs e)
        {
            if (m_DialogLockedFlg)               // ダイアログ二重起動抑止
            {
                return;
            }

            m_DialogLockedFlg = true;            // ダイアログ二重起動抑止

            try
            {
                // 現在アクティブな制御子がエラーの場合は動作しない
                if (CheckActiveControl() == false)
                {
                    return;
                }

                //	2012/04/17 SH限定機能として「ログ取得設定」情報としての保存情報が不正等で作成できない場合は保存不可とする
                //	エラー情報を表示して処理を終了させる
                if (isErrSettingForProject)
                {
                    // エラーメッセージ[No.124_%1は保存できません。]を表示して、処理をリターンする。
                    CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0, Properties.Resources.CheckLoggingSettingSaveErrMsg);
                    // isErrSettingForProject blocks saving entirely; it is checked before
                    // saveProjectProcedure is called.
                    ce.ShowMessageBox();

                    return;
                }

                //保存ボタンまたは、[プロジェクトを上書き保存する]メニュー選択
                if (AppManager.GetInstance().IsChanged || string.IsNullOrEmpty(AppManager.GetInstance().ProjectPath))
                {
                    // Runs when there are unsaved changes or no project path at all. An unchanged
                    // project whose file has been removed from disk goes to save-as (true)
                    // instead. An unchanged project whose file still exists matches neither
                    // branch, so nothing is saved.
                    saveProjectProcedure(false);
                }
                //ファイルパスが既存で無ければ、[名前を付けて保存]処理に遷移する。
                else if (System.IO.File.Exists(AppManager.GetInstance().ProjectPath) == false)
                {
                    // 別名保存
                    saveProjectProcedure(true);
                }
            }
            finally
            {
                m_DialogLockedFlg = false;      // ダイアログ二重起動抑止
            }
        }

        /// <summary>
        /// [名前を付けて保存する]メニューを実行時に動作する処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生データ</param>
        private void menuSaveAsProject_Click(object sender, EventArgs e)
        {
            // 現在アクティブな制御子がエラーの場合は動作しない
            if (CheckActiveControl() == false)
            {
                return;
            }

            //	2012/04/17 SH限定機能として「ログ取得設定」情報としての保存情報が不正等で作成できない場合は保存不可とする
            //	エラー情報を表示して処理を終了させる
            if (isErrSettingForProject)
            {
                // エラーメッセージ[No.124_%1は保存できません。]を表示して、処理をリターンする。
                CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0, Properties.Resources.CheckLoggingSettingSaveErrMsg);
                ce.ShowMessageBox();
                return;
            }

            // Save-as runs whatever the values of IsChanged and ProjectPath, unlike the overwrite
            // handler.
            saveProjectProcedure(true);
        }

        /// <summary>
		/// ＧＸ２ＤＮＮ（メイン画面）が閉じられる直前に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no unsaved changes the form closes without a prompt. The cleanup after this
            // block (Terminate, clearing the active screen, WriteIniFile) runs only when the close
            // is not cancelled.
            if (AppManager.GetInstance().IsChanged)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    // A minimized window is restored first so the save prompt appears over a
                    // visible main window.
                    this.WindowState = FormWindowState.Normal;
                }

                //現在アクティブな画面フォームが概略説明ビューフォームの場合、表示中のフォームに影響を与えないようキャンセルする
                FormType formType = AppManager.GetInstance().ActiveFormTypeData.FormType;
                if (formType == FormType.LoggingSetting)
                {
                    var flag = false;
                    AppManager.GetInstance().ChangeFormSummary(ref flag, true);
                    if (flag)
                    {
                        // Setting e.Cancel keeps the application open; every abort path in this
                        // handler sets it before returning.
                        e.Cancel = true;
                        return;
                    }
                }

                //プロジェクトを保存するかどうかを確認するメッセージボックス
                DialogResult dlgResult = MessageBox.Show(this,
                    Properties.Resources.EditingProjectSaveMassage,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);

                // [キャンセル]？
                if (dlgResult == DialogResult.Cancel)
                {
                    // キャンセルのとき。
                    e.Cancel = true;
                    return;
                }
                // [はい]？
                else if (dlgResult == DialogResult.Yes)
                {
                    // プロジェクトを保存するかどうかを確認するメッセージボックスで「はい」の場合(後はなにもしない)
                    dlgResult = saveProjectProcedure(false);
                    // Only a successful save or No lets the close go on; any other save result
                    // cancels it.
                    if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
                    {
                        // 保存できた場合はそのまま続行する
                    }
                    else if (dlgResult == DialogResult.No)
                    {
                        // フォーカス戻さない
                    }
                    else
                    {
                        // キャンセルのとき。又は、[×]の場合は抜ける
                        e.Cancel = true;
                        return;
                    }
                }
            }

			// 使用しているアプリケーションを解除する処理
			DataManager.GetInstance().Terminate();

			// 現在画面保持変数に「画面なし」を設定する
			AppManager.GetInstance().ActiveFormTypeData = new FormTypeData( FormType.None );

            // iniファイル書き込み
            WriteIniFile();
        }

        /// <summary>
        /// Opens the unit file export form in its write mode by passing the Writre function value.
        /// </summary>
        private void menuExportUnitFile_Click(object sender, EventArgs e)
        {
            // ファイル書き込みフォーム
            ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc.Writre);
        }

        /// <summary>
		/// ｉｎｉファイル読み込みを行う
		/// </summary>
		private void ReadIniFile()
        {
            // ユーザーデータをレジストリに保存
            RegistryKey userDataKey = null;
            RegistryKey subKey = null;
            try
            {
                // CreateSubKey opens the key, or creates it when absent, so on a first run every
                // GetValue falls back to its default.
                userDataKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Properties.Resources.UserDataRegistry);
                //
                // 最大化
                //
                int windowState = (int)userDataKey.GetValue(Properties.Resources.UserDataFullScreenRegistryKey, 0);
                // The value is a FormWindowState number (0 normal, 1 minimized, 2 maximized). A
                // stored minimized state skips restoring the state, position, size and browse
                // path, though the recent files are still read. WriteIniFile stores the state as
                // it is at close, so closing while minimized leads here.
                if (windowState != 1)    // 1=最小化
                {
                    WindowState = (FormWindowState)windowState;
                    //
                    // ウィンドウ位置
                    //
                    int pos = (int)userDataKey.GetValue(Properties.Resources.UserDataScreenPosRegistryKey, 0);
                    // 0 means nothing was stored. Otherwise Point(int) takes X from the low 16
                    // bits and Y from the high 16 bits, matching how WriteIniFile packs (Y << 16)
                    // + X.
                    if (pos != 0)
                    {
                        Point location = new Point(pos);
                        Location = location;
                    }
                    //
                    // ウィンドウサイズ
                    //
                    int size = (int)userDataKey.GetValue(Properties.Resources.UserDataScreenSizeRegistryKey, 0);
                    if (size != 0)
                    {
                        // Width is the low 16 bits and height the high 16 bits; for example
                        // 39322400 = 600 * 65536 + 800 gives an 800 x 600 window.
                        Size windowSize = new Size((size & 0x0000ffff), (int)((size & 0xffff0000) >> 16));
                        Size = windowSize;
                    }
                    // 参照ダイアログ初期値
                    m_BrowserDialogSavePath = (string)userDataKey.GetValue(Properties.Resources.UserDataBrowserDialogSavePathRegistryKey, "");
                }

                // 最近使用したファイル
                subKey = userDataKey.CreateSubKey(Properties.Resources.UserDataRecentFileListRegistryKey);
                // Five recent-file slots are read from values named by the prefix plus an index
                // from 0 to 4; a missing value leaves null in that slot.
                for (int index = 0; index < 5; index++)
                {
                    string str = string.Format("{0}{1}", Properties.Resources.UserDataRecentFileListRegistryKey_Value, index);
                    AppManager.GetInstance().RecentFiles[index] = (string)subKey.GetValue(str);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a stored value of another type failing the int cast, is
                // only written to debug output. The remaining reads are skipped, so the form keeps
                // its current values for them.
                System.Diagnostics.Debug.Print(e.ToString());
            }
            finally
            {
                // Both keys are closed in finally whether or not reading succeeded.
                if (userDataKey != null) userDataKey.Close();
                if (subKey != null) subKey.Close();
            }
        }

        /// <summary>
        /// ｉｎｉファイル書き込みを行う
        /// </summary>
        private void WriteIniFile()
        {
            // ユーザーデータをレジストリに保存
            RegistryKey userDataKey = null;
            RegistryKey subKey = null;
            try
            {
                // The empty catch below swallows any exception while writing, so a registry
                // failure never escapes from BaseForm_FormClosing.
                userDataKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Properties.Resources.UserDataRegistry);
                Microsoft.Win32.RegistryValueKind dataTypeForDWord = Microsoft.Win32.RegistryValueKind.DWord;
                //
                // 最大化
                //
                UInt32 windowState = (UInt32)WindowState;   // アプリケーション最大化情報格納
                // Stored as a DWORD so that ReadIniFile's int cast reads it back.
                userDataKey.SetValue(Properties.Resources.UserDataFullScreenRegistryKey, windowState, dataTypeForDWord);
                //
                // ウィンドウ位置
                //
                Point location = this.Location;                 // アプリケーション座標情報格納
                // Packs the location into one DWORD, with Y in the high 16 bits and X in the low
                // 16 bits; for example X 100 and Y 50 give 50 * 65536 + 100 = 3276900.
                userDataKey.SetValue(Properties.Resources.UserDataScreenPosRegistryKey,
                    ((location.Y << 16) + (location.X)), dataTypeForDWord);
                //
                // ウィンドウサイズ
                //
                Size windowSize = this.Size;                    // アプリケーションサイズ情報格納
                // Same packing for the size, height high and width low, unpacked by ReadIniFile.
                userDataKey.SetValue(Properties.Resources.UserDataScreenSizeRegistryKey,
                    ((windowSize.Height << 16) + (windowSize.Width)), dataTypeForDWord);
                // 参照ダイアログ初期値
                userDataKey.SetValue(Properties.Resources.UserDataBrowserDialogSavePathRegistryKey,
                    m_BrowserDialogSavePath, Microsoft.Win32.RegistryValueKind.String);

                // 最近使用したファイル
                subKey = userDataKey.CreateSubKey(Properties.Resources.UserDataRecentFileListRegistryKey);
                for (int index = 0; index < 5; index++)
                {
                    string str = string.Format("{0}{1}", Properties.Resources.UserDataRecentFileListRegistryKey_Value, index);
                    string recentFile = AppManager.GetInstance().RecentFiles[index];
                    // Empty slots are written as empty strings so all five values exist;
                    // RedrawRecentFileList treats an empty entry as the end of the list.
                    if (recentFile == null)
                    {
                        recentFile = "";
                    }
                    subKey.SetValue(str, recentFile);
                }
            }
            catch
            {
            }
            finally
            {
                // The subkey is closed before its parent key.
                if (subKey != null) subKey.Close();
                if (userDataKey != null) userDataKey.Close();
            }
        }

        /// <summary>
		/// 最近使ったファイルを再描画する
		/// </summary>
		private void RedrawRecentFileList()
        {
            // The menu starts disabled and is enabled only once an entry is added, so an empty
            // list leaves it greyed out.
            menuRecentFile.Enabled = false;
            menuRecentFile.DropDownItems.Clear();

            for (int index = 0; index < 5; index++)
            {
                string recentFile = AppManager.GetInstance().RecentFiles[index];
                if (recentFile == null || recentFile.Length <= 0)
                {
                    // The list is read as packed from slot 0; the first null or empty slot ends it
                    // even if later slots hold paths.
                    break;
                }
                // Each & is doubled so the menu shows it literally instead of treating it as a
                // mnemonic marker; every item shares recentFile_Click, which reverses the
                // doubling.
                menuRecentFile.DropDownItems.Add(recentFile.Replace("&", "&&"), null, recentFile_Click);
                menuRecentFile.Enabled = true;
            }
        }

        /// <summary>
        /// ベース画面のタイトルを再描画する
        /// </summary>
        private void RedrawBaseFormTitle()
        {
            string projectPath = AppManager.GetInstance().ProjectPath;
            // Only null selects the untitled text; otherwise the path is reduced to its file name,
            // so no folder appears in the title.
            if (projectPath != null)
            {
                string fileName = Path.GetFileName(projectPath);
                this.Text = string.Format(Properties.Resources.BaseFormTitleFileFormat, fileName);
            }
            else
            {
                this.Text = Properties.Resources.BaseFormTitleNewText;
            }
        }

        /// <summary>
		///  [デバッグ]-[接続]メニューを実行時に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void menuConnection_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Series where IsRCPU_FX5CPU is true edit their connection settings through a
            // series-specific dialog and the registry, then return; all other series go through
            // DZClientlibCommunication further down.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                try
                {
                    // These nine locals are filled by GetCnctInfo through ref parameters and go
                    // back to SetCnctInfo, changed only where the dialog returns new values.
                    int unitTypeOut = 0;
                    int protocolTypeOut = 0;
                    string ipAddressOut = string.Empty;
                    int timeoutOut = 0;
                    UInt16 retryCountOut = 0;
                    int IONum_RCPU = 0;
                    int multiSetting_RCPU = 0;
                    int bfNum_RCPU = 0;
                    int multiset_RCPU = 0;

                    uint retValue = DataManager.GetInstance().GetCnctInfo(ref unitTypeOut, ref protocolTypeOut,
                                                                            ref ipAddressOut, ref IONum_RCPU, ref timeoutOut,
                                                                            ref retryCountOut, ref multiSetting_RCPU, ref bfNum_RCPU, ref multiset_RCPU);
                    // On failure no settings dialog is shown; only an error is reported.
                    if (retValue != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        string errStr = Properties.Resources.CannotExecuteMessage;

                        uint nErrorCode = DataManager.GetInstance().GetNaviErrorCode();
                        // If the code has no defined text, an exception naming the code in hex
                        // goes to ExceptionCatcher; code 0x1A2B, for example, gives "UnKnown
                        // ErrorCode : 0x1a2b", since Convert.ToString with base 16 writes
                        // lowercase digits.
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != DataManager.GetInstance().GetErrorMessageFromErrCode(nErrorCode, ref errStr))
                        {
                            //Errorcode not defined that. Show unknow errorcode {0}
                            var e1 = new System.Exception(string.Format("UnKnown ErrorCode : 0x" + Convert.ToString((long)(nErrorCode), 16)));
                            ExceptionCatcher ec = new ExceptionCatcher();
                            ec.DoException(e1);
                        }
                        else
                        {
                            // A code without text leaves errStr empty; the default message is shown then.
                            CtrlError ceCnct = new CtrlError(GuiIconIdType.ERROR, 0, 0, errStr.Length > 0 ? errStr : Properties.Resources.CannotExecuteMessage);
                            ceCnct.ShowMessageBox();
                        }
                        return;
                    }

                    bool updateForm = false;
                    // The RCPU dialog edits the I/O number and the multi setting, while bfNum_RCPU
                    // and multiset_RCPU keep the values read above.
                    if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())  // RCPU,RIOSEN,RIOCPU
                    {
                        using (Ctrl.Frm.Unique.RCPU.ConnectionSettingForm_RCPU connecSettingForm
                            = new Ctrl.Frm.Unique.RCPU.ConnectionSettingForm_RCPU(unitTypeOut, protocolTypeOut, ipAddressOut,
                                                        IONum_RCPU, timeoutOut, retryCountOut, multiSetting_RCPU))
                        {
                            connecSettingForm.StartPosition = FormStartPosition.CenterParent;
                            connecSettingForm.ShowDialog(this);
                            // Only OK copies the edited values back and marks the settings for
                            // saving; any other result leaves them as read.
                            if (connecSettingForm.DialogResult == DialogResult.OK)
                            {
                                updateForm = true;

                                unitTypeOut = connecSettingForm.UnitType;
                                protocolTypeOut = connecSettingForm.ProtcolType;
                                ipAddressOut = connecSettingForm.HostAddress;
                                IONum_RCPU = connecSettingForm.IONumber;
                                timeoutOut = connecSettingForm.Timeout;
                                retryCountOut = connecSettingForm.RetryCount;
                                multiSetting_RCPU = connecSettingForm.MultiSetting;
                            }
                        }
                    }
                    else
                    {
                        using (Ctrl.Frm.Unique.FX5CPU.ConnectionSettingForm_FX5CPU connecSettingForm
                            = new Ctrl.Frm.Unique.FX5CPU.ConnectionSettingForm_FX5CPU(unitTypeOut, protocolTypeOut, ipAddressOut,
                                                        timeoutOut, retryCountOut, bfNum_RCPU, multiset_RCPU))
                        {
                            connecSettingForm.StartPosition = FormStartPosition.CenterParent;
                            connecSettingForm.ShowDialog(this);

                            if (connecSettingForm.DialogResult == DialogResult.OK)
                            {
                                updateForm = true;

                                unitTypeOut = connecSettingForm.UnitType;
                                protocolTypeOut = connecSettingForm.ProtocolType;
                                ipAddressOut = connecSettingForm.HostAddress;
                                timeoutOut = connecSettingForm.Timeout;
                                retryCountOut = connecSettingForm.RetryCount;
                                // In the FX5CPU branch both of these are reset to 0 on OK, and
                                // IONum_RCPU and multiSetting_RCPU keep the values read above.
                                bfNum_RCPU = 0;
                                multiset_RCPU = 0;
                            }
                        }
                    }
                    
                    if (updateForm)
                    {
                        DataManager.GetInstance().SetCnctInfo(unitTypeOut, protocolTypeOut, ipAddressOut, IONum_RCPU,
                                                                timeoutOut, retryCountOut, multiSetting_RCPU, bfNum_RCPU, multiset_RCPU);

                        // Writes the settings to the registry for the current series, the
                        // counterpart of LoadRegistryStartupData in openProjectProcedure.
                        DataManager.GetInstance().SaveRegistryStartupData(DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData);

                        ShowStatusBar();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this branch is shown in a message box only when it has
                    // message text; the handler then returns either way.
                    if (!string.IsNullOrEmpty(ex.Message))
                    {
                        MessageBox.Show(this, ex.Message, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                return;
            }

            // 実行中の場合は動作しない
            if (m_OnlinDigShowFlg)
            {
                // m_OnlinDigShowFlg is shared with menuManagementTool_Click, so neither handler
                // starts while the other is still running.
                return;
            }
            m_OnlinDigShowFlg = true;

            try
            {
                // 現在アクティブな制御子がエラーの場合は動作しない
                if (CheckActiveControl() == false)
                {
                    return;
                }

                try
                {
                    // ウェイトカーソルの設定
                    Cursor.Current = Cursors.WaitCursor;

                    // When connectionInfo returns true, IsChanged is set so the user is later
                    // asked to save the project, and the status bar is refreshed.
                    DZClientlibCommunication cm = new DZClientlibCommunication();
                    // 切断と接続
                    if (cm.connectionInfo())
                    {
                        // プロジェクト変更を表示(再書き込みの促進)
                        AppManager.GetInstance().IsChanged = true;

                        // 状態バー情報の再表示
                        ShowStatusBar();
                    }
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox();
                }
                finally
                {
                    // The cursor is reset even if connectionInfo throws. Only AppException is
                    // shown; other exceptions pass on after both finally blocks have run.
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                m_OnlinDigShowFlg = false;
            }
        }

        /// <summary>
		/// [終了]メニューを実行時に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void menuExitApplication_Click(object sender, EventArgs e)
        {
            // 現在アクティブな制御子がエラーの場合は動作しない
            if (CheckActiveControl() == false)
            {
                return;
            }
            // 現在フォーカスの制御子がエラーの場合は動作しない
            if (activeForm != null)
            {
                // A CustomTextBox holding focus in the active child form is validated first, with
                // empty messages; a failed validation keeps the application open.
                if (activeForm.ActiveControl is CustomTextBox)
                {
                    CustomTextBox tb = (CustomTextBox)activeForm.ActiveControl;
                    if (!tb.TextBoxValidating("", GuiIconIdType.QUESTION, "",
                        GuiIconIdType.QUESTION, "", GuiIconIdType.QUESTION))
                    {
                        return;
                    }
                }
            }
            // Close raises BaseForm_FormClosing, which handles the save prompt and the cleanup.
            Close();
        }

        /// <summary>
		/// 読み出しボタン押下時の処理
		/// </summary>
		private void btnOnlineRead_Click(object sender, EventArgs e)
        {
            // 読み出し
            menuOnlineRead_Click(sender, e);
        }
        /// <summary>
        /// 書き込みボタン押下時の処理
        /// </summary>
        private void btnOnlineWrite_Click(object sender, EventArgs e)
        {
            //  書き込み
            menuOnlineWrite_Click(sender, e);
        }
        /// <summary>
        /// 削除ボタン押下時の処理
        /// </summary>
        private void btnOnlineDelete_Click(object sender, EventArgs e)
        {
            //  削除
            menuOnlineDelete_Click(sender, e);
        }

        /// <summary>
		/// 通信診断ボタン押下時の処理
		/// </summary>
		private void btnOnlineDiagnosis_Click(object sender, EventArgs e)
        {
            // The diagnosis button shares menuManagementTool_Click, including its
            // m_OnlinDigShowFlg guard.
            menuManagementTool_Click(sender, e);
        }

        /// <summary>
		/// ファイルブラウザー
		/// </summary>
		private void btnFileBrowser_Click(object sender, EventArgs e)
        {
            menuFileBrowser_Click(sender, e);
        }

        /// <summary>
        /// 読み出し(メニューから)
        /// </summary>
        private void menuOnlineRead_Click(object sender, EventArgs e)
        {
            // Read, write and delete all open the same online logging settings form and differ
            // only in the OPE_KIND passed.
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.READ);
        }
        /// <summary>
        /// 書き込み(メニューから)
        /// </summary>
        private void menuOnlineWrite_Click(object sender, EventArgs e)
        {
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.WRITE);
        }
        /// <summary>
        /// 削除(メニューから)
        /// </summary>
        private void menuOnlineDelete_Click(object sender, EventArgs e)
        {
            ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.DELETE);
        }

        /// <summary>
        /// [バージョン情報]メニューを実行時に動作する処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生データ</param>
        private void menuVersion_Click(object sender, EventArgs e)
        {
            // 現在アクティブな制御子がエラーの場合は動作しない
            if (CheckActiveControl() == false)
            {
                return;
            }

            using (VersionForm vf = new VersionForm())
            {
                // Shown modally and disposed by the using block once closed.
                vf.ShowDialog();
            }            
        }

        /// <summary>
		/// ベース画面メジャーＷＥＢページへ接続実行時に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void menuDrarevoWeb_Click(object sender, EventArgs e)
        {
            // 現在アクティブな制御子がエラーの場合は動作しない
            if (CheckActiveControl() == false)
            {
                return;
            }

            // The address is taken from the application resources.
            string strURL = Properties.Resources.UserURL;
            try
            {
                // The page is launched through iexplore explicitly (off Windows, where there is
                // none, through xdg-open, the desktop's browser opener). If it cannot start, a
                // Win32Exception shows the invalid address message.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    System.Diagnostics.Process.Start("xdg-open", strURL);
                }
                else
                {
                    System.Diagnostics.Process.Start("iexplore", strURL);
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Only Win32Exception is turned into the invalid-address message; other exceptions
                // from Process.Start are not caught here.
                CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0, Properties.Resources.OpenInvalidURLErrorMessage);
                ce.ShowMessageBox();
            }                    
        }

        /// <summary>
		/// [通信診断ツール]メニューを実行時に動作する処理
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント発生データ</param>
		private void menuManagementTool_Click(object sender, EventArgs e)
        {
            if (m_OnlinDigShowFlg)
            {
                return;
            }
            m_OnlinDigShowFlg = true;

            // Repaints the form before the connection settings are changed and the tool dialog
            // opens.
            this.Refresh();

            try
            {
                // 現在アクティブな制御子がエラーの場合は動作しない
                if (CheckActiveControl() == false)
                {
                    return;
                }

                // Created outside the inner try so the finally can always call
                // RollBackConnectSetting, including when ChangeConnectSettingIONumber fails and
                // the method returns early.
                var cnctinfo = new ResetConnectSettingValue();
                try
                {
                    // PCI_I/O番号を「先頭I/O」に設定する。
                    DataManager dm = DataManager.GetInstance();

                    // 接続機器情報を保持
                    cnctinfo.SetBeforeIONumber();

                    // 接続機器情報の設定を変更する。
                    if (cnctinfo.ChangeConnectSettingIONumber() == false)
                    {
                        return;
                    }

                    // 通信診断ツールを実行してWaitで抜けてくるまでの間、
                    // 接続先を保持する
                    using (OnlineLoggingOperationForm debugger = new OnlineLoggingOperationForm())
                    {
                        // The last-used connection target index is passed into the dialog. It is
                        // read back afterwards even when initialization fails and the dialog never
                        // shows, so the next run starts from it.
                        debugger.CmbIndexForInit = (DZClientlibCommunication.MemoryIndex)m_OnlineLoggingSettingsFormCmbIndex;

                        // 通信診断ツールの起動
                        if (debugger.InitOnlineLoggingOperationForm())
                        {
                            // When the main window is minimized the dialog is centred on the
                            // screen instead of taking its default position.
                            if (WindowState == FormWindowState.Minimized)
                            {
                                // 画面中央に表示する
                                debugger.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            }

                            debugger.ShowDialog(this);
                        }

                        // 実行した接続先を保持する
                        m_OnlineLoggingSettingsFormCmbIndex = (int)debugger.CmbIndexForInit;
                    }
                }
                catch (AppException e2)
                {
                    e2.ShowMessageBox();
                }
                finally
                {
                    // 接続機器情報の設定の変更を戻す。
                    cnctinfo.RollBackConnectSetting();

                    // The cursor is reset after the rollback, on success, on AppException and on
                    // the early return alike.
                    Cursor.Current = Cursors.Default;
                }
            }
            finally
            {
                this.m_OnlinDigShowFlg = false;
            }
        }
    }
}
