/*
 * Implements a file browser for the memory of a connected RCPU unit. It lists the folders and
 * files on the drive chosen in cboMemory (SD memory card or data memory), moves between folders,
 * downloads selected files to the PC through a save dialog or by dragging, and deletes files or
 * folders on the unit. InitOnlineFileBrowseForm acquires the communication cab, picks a drive that
 * has a LOGGING directory and draws the first listing. Every navigation runs Redraw, then
 * ListView_Display, then GetFileListForUnit, and only a successful listing updates m_strDispPath,
 * the current directory that download, delete, drag and the Up button build unit paths from.
 * Dragging stages downloads in a hidden temporary folder under m_strPcTempPath, which is rebuilt
 * for each drag and deleted when the form closes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    #region クラス定義

    /// <summary>
    /// ファイル閲覧ウィンドウ（RCPU用）クラスです。
    /// </summary>
    /// <remarks>
    /// ファイル閲覧ウィンドウを実現するクラスです。
    /// </remarks>
    public partial class FileBrowseForm_RCPU : DialogForm
    {

        #region　 変数

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// 表示中のプログレスダイアログ
        /// </remarks>
        private CtrlProgressDlg m_ProgressDlg;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// 通信クラス
        /// </remarks>
        private DZClientlibCommunication dzClient;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// 画面に表示しているパス
        /// </remarks>
        private string m_strDispPath = Properties.Resources.FileBrowseSDDefaultPath;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// WaitFormクラス
        /// </remarks>
        private WaitForm waitForm = new WaitForm();

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// 保存ボタンの有効/無効フラグ
        /// </remarks>
        private bool m_btnSaveFlg = true;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// プログレスバーのクラス
        /// </remarks>
        private CtrlProgressDlg ProgressDlg = new CtrlProgressDlg();

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// 操作対象PCの一時保存先
        /// </remarks>
        private string m_strPcTempPath = "";

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// ドロップ処理結果
        /// </remarks>
        private uint m_DropResult = CDZClientlibErr.DZCLILIB_SUCCESS;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// ドラッグ中のドロップエフェクト
        /// </remarks>
        private DragDropEffects dragDropEffects;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// ドラッグ中のファイル名
        /// </remarks>
        private string[] m_strUnitFile;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// ドロップが実行されたかのフラグ
        /// </remarks>
        private bool m_bDoDropFlg;

        /// <summary>
        /// 内部変数
        /// </summary>
        /// <remarks>
        /// ListViewItemのソートクラス
        /// </remarks>
        private FileListViewColumnSorter sorter;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// ファイル閲覧ウィンドウ（RCPU用）クラスのコンストラクタです。
        /// </summary>
        /// <remarks>
        /// 初期化処理を実行します。
        /// </remarks>
        public FileBrowseForm_RCPU()
        {
            // The designer code wires every event handler here, including
            // cboMemory_SelectedIndexChanged, so the handler is detached further down while the
            // combo box is filled.
            InitializeComponent();
            //アドレス欄の最大文字数を設定
            this.txtAddress.MaxLength = 150;

            // 保存ボタンの有効/無効フラグを初期化する
            m_btnSaveFlg = true;

            // Held outside the try so the finally block can close the registry key whether the
            // lookup succeeds or throws.
            RegistryKey parentWinformKey = null;
            try
            {
                //テンポラリパスの取得
                m_strPcTempPath = Path.GetTempPath();
                // Path.GetTempPath returns a path even when that folder is missing, so the folder
                // is checked for existence and an install folder from the registry is used
                // instead.
                DirectoryInfo dir = new DirectoryInfo(m_strPcTempPath);
                if (dir.Exists == false)
                {
                    // OpenSubKey returns null when the key is absent, and the GetValue call on the
                    // next line then throws; the catch below turns that case into the drive C
                    // fallback. If the value itself is missing, GetValue returns the current
                    // directory passed as its default.
                    parentWinformKey = Registry.LocalMachine.OpenSubKey(Resources.CurrentVersionRegistry);
                    string strInstalldir = (string)parentWinformKey.GetValue(Resources.CurrentVersionInstallPathRegistryKey, Directory.GetCurrentDirectory());
                    m_strPcTempPath = strInstalldir;
                }
                // Any trailing backslash is trimmed before the two resource segments are appended,
                // so the separator between the base and the root segment appears once. For
                // example, a base of "C:\Temp\" becomes "C:\Temp" before the segments are added.
                m_strPcTempPath = m_strPcTempPath.TrimEnd('\\') + Resources.FileBrowsePcRootPath + Resources.FileBrowseSaveTemp;
            }
            catch (Exception)
            {
                // Any exception while the base folder is being resolved falls back to a fixed base
                // on drive C with the same two resource segments appended.
                m_strPcTempPath = "C:" + Resources.FileBrowsePcRootPath + Resources.FileBrowseSaveTemp;
            }
            finally
            {
                if (parentWinformKey != null)
                {
                    parentWinformKey.Close();
                }
            }
            // Only reached when the base and both segments are empty; the current working
            // directory is then used as the base.
            if (m_strPcTempPath.Length == 0)
            {
                m_strPcTempPath = Directory.GetCurrentDirectory() + Resources.FileBrowsePcRootPath + Resources.FileBrowseSaveTemp;
            }
            // The staging folder is created up front and marked hidden. Failure only shows a
            // message and construction continues, so later drag operations retry the creation in
            // lsvFile_ItemDrag.
            try
            {
                DirectoryInfo di = new DirectoryInfo(m_strPcTempPath);
                di.Create();
                di.Attributes |= System.IO.FileAttributes.Hidden;   //フォルダを隠しにする
            }
            catch (Exception)
            {
                //エラー発生時処理
                MessageBox.Show(this, Resources.FileBrowseErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // コンボボックス取得
            this.cboMemory.SelectedIndexChanged -= new System.EventHandler(this.cboMemory_SelectedIndexChanged);
            // The list binds PLCDriveNo keys to display names, which makes cboMemory.SelectedValue
            // a PLCDriveNo. Every unit call in this form casts SelectedValue to that type, so each
            // new entry must use the same key type.
            List<KeyValuePair<PLCDriveNo, string>> objItems = new List<KeyValuePair<PLCDriveNo, string>>();
            objItems.Add(new KeyValuePair<PLCDriveNo, string>(PLCDriveNo.MemoryCard3, Resources.FileBrowseSDMemoryCard));
            objItems.Add(new KeyValuePair<PLCDriveNo, string>(PLCDriveNo.DataMemory, Resources.FileBrowseDataMemory));
            this.cboMemory.DataSource = objItems;
            this.cboMemory.ValueMember = "Key";        // ValueMemberは"キー"にバインド
            this.cboMemory.DisplayMember = "Value";   // DisplayMemberは"テキスト"にバインド
            // The handler is attached only after binding. Setting DataSource can move the
            // selection to the first entry, and the handler would then query the unit and redraw
            // the list.
            this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);
        }

        /// <summary>
        /// 読み込み時処理です。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        /// <remarks>
        /// 初期化処理を実行します。
        /// </remarks>
        private void FileBrowseForm_Load(object sender, EventArgs e)
        {
            //アドレス欄の初期値を設定
            this.txtAddress.Text = Resources.FileBrowseSDDefaultPath;

            // The DataManager instance fetched here is not used further in Load.
            DataManager dm = DataManager.GetInstance();

            //通信クラス
            this.dzClient = new DZClientlibCommunication();
            //リストビュー用ソートクラス
            this.sorter = new FileListViewColumnSorter();
            // デフォルトはカラム0、昇順
            this.sorter.Column = 0;
            // The default sort is the first column (the name) in ascending order.
            // lsvFile_ColumnClick changes the column and the order later.
            this.sorter.Order = SortOrder.Ascending;

            //リストビューにソートクラスを設定
            lsvFile.ListViewItemSorter = this.sorter;
        }

        /// <summary>
        /// オンラインファイルブラウザ初期化処理。
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool InitOnlineFileBrowseForm(Form owner)
        {
            //通信Cabの取得
            DataManager dm = DataManager.GetInstance();
            // A failure to obtain the cab shows the navi error and returns false before any
            // progress dialog is opened, so the caller gets no listing.
            uint ret = dm.StartUseCab();
            if (ret != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                dm.ShowNaviErrorMessage();
                return false;
            }

            // Opens the marquee dialog owned by the caller's form. ProgressDlgOpen does nothing
            // while one exists, so the later call from ListView_Display reuses this dialog and its
            // finally block closes it.
            ProgressDlgOpen(owner);

            uint errResult = DataManager.IsLoggingDir();
            // DataManager.IsLoggingDir reports whether the SD card drive can be found. When the
            // drive is missing, the flow falls back to data memory; otherwise it tries the SD card
            // first and falls back only if LOGGING is absent there.
            if (errResult == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)//SDメモリーカードの設定が不正
            {
                ProgressDlgClose();

                //SDメモリーカード　未挿入・未初期化のエラー
                CtrlError obWinError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.NotInstalledSDMemoryCardMsgReferDataMemory);
                obWinError.ShowMessageBox();
                // The progress dialog is closed before each error box and reopened afterwards. The
                // later listing call therefore still finds an open dialog to reuse and close.
                ProgressDlgOpen(owner);

                //データメモリを選択
                // コンボボックス取得
                this.cboMemory.SelectedIndexChanged -= new System.EventHandler(this.cboMemory_SelectedIndexChanged);
                // The selection is changed with the handler detached, so
                // cboMemory_SelectedIndexChanged does not redraw at this point. ExistsLoggingDir
                // reads SelectedValue, so this line decides which drive the following check lists.
                this.cboMemory.SelectedValue = PLCDriveNo.DataMemory;
                this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);

                //LOGGINGの存在チェック
                if (!ExistsLoggingDir())//ロギングが存在しない場合
                {
                    // With no LOGGING directory on data memory either, the method returns false,
                    // and the form is left without a listing.
                    obWinError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.FileBrowseNotFoundDirectoryMessage);
                    ProgressDlgClose();
                    obWinError.ShowMessageBox();
                    return false;
                }
            }
            else
            {
                //SDメモリーカードを選択
                // コンボボックス取得
                this.cboMemory.SelectedIndexChanged -= new System.EventHandler(this.cboMemory_SelectedIndexChanged);
                // SD card is selected first in the normal case. The handler is again detached so
                // the selection change does not trigger a redraw before the LOGGING check.
                this.cboMemory.SelectedValue = PLCDriveNo.MemoryCard3;
                this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);

                //LOGGINGの存在チェック
                if (!ExistsLoggingDir())
                {
                    // From here, the data memory fallback repeats the steps of the drive-not-found
                    // branch, but shows a different message that says the SD card lacks a LOGGING
                    // directory.
                    ProgressDlgClose();

                    //SDメモリーカードのLOGGINGディレクトリが存在しないエラーダイアログの表示
                    CtrlError obWinError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.NotExistLoggingDirectoryMsgReferDataMemory);
                    obWinError.ShowMessageBox();
                    // Reopened before the second check, so the dialog is still open for the next
                    // listing, just as in the branch above.
                    ProgressDlgOpen(owner);

                    //データメモリを選択
                    // コンボボックス取得
                    this.cboMemory.SelectedIndexChanged -= new System.EventHandler(this.cboMemory_SelectedIndexChanged);
                    this.cboMemory.SelectedValue = PLCDriveNo.DataMemory;
                    this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);

                    //LOGGINGの存在チェック
                    if (!ExistsLoggingDir())
                    {
                        obWinError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.FileBrowseNotFoundDirectoryMessage);
                        ProgressDlgClose();
                        obWinError.ShowMessageBox();
                        return false;
                    }
                }
            }

            // Draws the initial listing at m_strDispPath, which starts as the default path
            // resource. Redraw closes the progress dialog opened earlier in this method.
            Redraw(m_strDispPath);

            return true;
        }

        /// <summary>
        /// ルートにLOGGINGディレクトリが存在するかを調べます。
        /// </summary>
        /// <returns>存在する場合はtrue</returns>
        private bool ExistsLoggingDir()
        {
            // Lists the root of the drive selected in cboMemory. A failed listing counts the same
            // as a missing directory, so callers cannot tell a communication error from an absent
            // LOGGING folder.
            FileDirectoryInfo[] unitFileInfoArray = new FileDirectoryInfo[0];
            uint retConst = GetFileListForUnit("\\", ref unitFileInfoArray);
            if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                return false;   //存在しなかった。
            }

            bool existLoggingDirFlag = false;
            // Only entries whose attribute includes the DIRECTORY flag are checked, so a plain
            // file named LOGGING does not count.
            for (int i = 0; i < unitFileInfoArray.Length; i++)
            {
                if ((unitFileInfoArray[i].Attributes & UnitFileAttributes.DIRECTORY) == UnitFileAttributes.DIRECTORY)
                {
                    #region ディレクトリ情報取得

                    // The name is compared after ToUpper, so "logging" or "Logging" also matches.
                    // The loop stops at the first match.
                    if (unitFileInfoArray[i].Name.ToUpper() == "LOGGING") {                        
                        existLoggingDirFlag = true;
                        break;
                    }

                    #endregion
                }
            }

            return existLoggingDirFlag;
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// ダイアログのタイトルを設定します。
        /// </summary>
        /// <param name="dm">データ管理オブジェクトのインスタンス。</param>
        /// <remarks>
        /// ダイアログのタイトルを設定します。
        /// </remarks>
        private void SetDialogTitle(DataManager dm)
        {
            // The route string comes from the shared connection settings and is placed in
            // parentheses in the title.
            string routeStr = dm.AttachedData.ConnectSettingData.StrConnectRoute;

            ResetConnectSettingValue rcsVal = new ResetConnectSettingValue();
            
            CommunicationEnum.SelectCPUABIONumber currentIONumber = ResetConnectSettingValue.GetABIONumber(
                  ResetConnectSettingValue.AfterIONumber);

            // The title gets a fourth part naming the A or B system when the current I/O number is
            // one of those two. Any other value gives the three-part form, for example "<dialog
            // text> - <series>(<route>)".
            if (currentIONumber == CommunicationEnum.SelectCPUABIONumber.A_SYSTEM)
            {
                this.Text = string.Format("{0} - {1}({2})({3})", Resources.FileBrowseFormDialogText, Resources.RCPUSeriesName, routeStr, Resources.Systempath_A);
            }
            else if (currentIONumber == CommunicationEnum.SelectCPUABIONumber.B_SYSTEM)
            {
                this.Text = string.Format("{0} - {1}({2})({3})", Resources.FileBrowseFormDialogText, Resources.RCPUSeriesName, routeStr, Resources.Systempath_B);
            }
            else
            {
                // Used for every I/O number other than A_SYSTEM and B_SYSTEM.
                this.Text = string.Format("{0} - {1}({2})", Resources.FileBrowseFormDialogText, Resources.RCPUSeriesName, routeStr);
            }
        }

        /// <summary>
        /// FormClosingイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        /// <remarks>
        /// FormClosingイベント発生時にWaitFormを解放し、テンポラリフォルダを削除します。
        /// </remarks>
        private void FileBrowseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // wait form 解放
            waitForm.Dispose();

            // テンポラリファイルの削除
            try
            {
                // Deletes the whole staging folder, including files left from a drag that never
                // finished. Errors, such as a file still held open by another process, are ignored
                // so that closing goes ahead.
                DirectoryInfo di = new DirectoryInfo(this.m_strPcTempPath);
                if (di.Exists)
                {
                    di.Delete(true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closedイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void FileBrowseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 「閉じる」ボタン押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        /// <remarks>
        /// 「閉じる」ボタン押下時の処理を実行します。
        /// </remarks>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// プログレスバーを表示する
        /// </summary>
        /// <param name="owner">展開するウインドウ</param>
        private void ProgressDlgOpen(Form owner)
        {
            // Keeps at most one dialog in m_ProgressDlg. A second call while one is open is
            // ignored, which lets nested callers such as InitOnlineFileBrowseForm and
            // ListView_Display share a single dialog.
            if (m_ProgressDlg == null)
            {
                //プログレスダイアログの表示
                m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title = Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                // Marquee style, because the listing calls give no progress count.
                m_ProgressDlg.Show(owner, true, false);
            }
        }

        /// <summary>
        /// プログレスバーを閉じる
        /// </summary>
        private void ProgressDlgClose()
        {
            // Clears the field so the next ProgressDlgOpen creates a fresh dialog. Refresh and
            // Focus then repaint the form and return input to it once the dialog is gone.
            if (m_ProgressDlg != null)
            {
                m_ProgressDlg.Dispose();
                m_ProgressDlg.Close();
                m_ProgressDlg = null;

                Refresh();
                Focus();
            }
        }

        /// <summary>
        /// リストビューを更新する
        /// </summary>
        /// <param name="strPath">リストビューの更新先パス</param>
        private void Redraw(string strPath)
        {
            // Each redraw first acquires the cab and checks the CPU I/O selection. On either
            // failure it closes any progress dialog, because ListView_Display, which would
            // normally close it, is not reached.
            DataManager dm = DataManager.GetInstance();

            // CabCmdで使用する通信Cabの取得        
            uint ret = dm.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                ProgressDlgClose();
                DataManager.GetInstance().ShowNaviErrorMessage();
                return;
            }

            ResetConnectSettingValue rcsVal = new ResetConnectSettingValue();
            // When the selected CPU I/O number has changed since the browser opened, the listing
            // is refused and the form is closed and disposed. Callers continue after Redraw
            // returns, so code after a Redraw call may run on a closed form.
            bool rslt = rcsVal.IsChangedSelectCPUIONumber();

            if (rslt)
            {
                ProgressDlgClose();
                MessageBox.Show(this, Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }

            // The title is refreshed only after a successful listing. A failed listing keeps the
            // old title and the old m_strDispPath.
            uint retConst = ListView_Display(strPath);
            if (retConst == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                this.SetDialogTitle(dm);
            }

            // ルートディレクトリであれば「上へ」ボタンは無効化する
            if (string.Compare(m_strDispPath, "/", true) == 0)
            {
                // This check reads m_strDispPath, which only a successful listing updates. After a
                // failed navigation, the button state therefore follows the directory that is
                // still shown.
                btnParentDirectory.Enabled = false;
            }
            else
            {
                btnParentDirectory.Enabled = true;
            }
        }

        /// <summary>
        /// リストビューを更新する
        /// </summary>
        /// <param name="strPath">リストビューの更新先パス</param>
        private uint ListView_Display(string strPath)
        {
            // Opens the progress dialog only if none is open yet. The inner finally block always
            // closes it, whether the listing succeeds or throws.
            ProgressDlgOpen(this);            
            uint retConst = CDZClientlibErr.DZCLILIB_SUCCESS;

            try
            {
                try
                {
                    FileDirectoryInfo[] unitFileInfoArray = new FileDirectoryInfo[0];
                    //ファイルリストの取得
                    // 連続するスラッシュを一つに置換
                    Regex reg = new Regex("[/]{2,}");
                    // Collapses runs of slashes typed in the address box. For example,
                    // "//LOGGING///A" becomes "/LOGGING/A", and that cleaned form is what gets
                    // stored in m_strDispPath on success.
                    strPath = reg.Replace(strPath, "/");

                    // The library expects the PC separator resource instead of the display root
                    // resource, so the path is translated only for this call. The stored display
                    // path keeps its original separators.
                    retConst = GetFileListForUnit(strPath.Replace(Resources.FileBrowseRootPath, Resources.FileBrowsePcRootPath), ref unitFileInfoArray);
                    if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        //エラー
                        throw new DZClientlibCommunicationException();
                    }

                    // Cleared only after a successful fetch, so a failed navigation leaves the
                    // previous items on screen.
                    lsvFile.Items.Clear();
                    if (unitFileInfoArray != null)
                    {
                        //ソート
                        for (int num1 = 0; num1 < unitFileInfoArray.Length - 1; num1++)
                        {
                            // Exchange sort by string.Compare, which is culture-sensitive: each
                            // later name that sorts before position num1 is swapped into it. This
                            // fixes the insertion order within the folder group and the file
                            // group.
                            for (int num2 = num1 + 1; num2 < unitFileInfoArray.Length; num2++)
                            {
                                if (string.Compare(unitFileInfoArray[num1].Name, unitFileInfoArray[num2].Name) > 0)
                                {
                                    FileDirectoryInfo fileInfoBuffer = unitFileInfoArray[num1];
                                    unitFileInfoArray[num1] = unitFileInfoArray[num2];
                                    unitFileInfoArray[num2] = fileInfoBuffer;
                                }
                            }
                        }

                        // Two passes add every directory first and then every file, each in the
                        // name order from above. ImageIndex 0 (the folder icon) is how the rest of
                        // this form tells a directory row apart from a file row.
                        for (int i = 0; i < unitFileInfoArray.Length; i++)
                        {
                            if ((unitFileInfoArray[i].Attributes & UnitFileAttributes.DIRECTORY) == UnitFileAttributes.DIRECTORY)
                            {
                                #region ディレクトリ情報

                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Text = unitFileInfoArray[i].Name;
                                // Icon 0 is the folder image. Double-click, download, delete, drag
                                // and Enter handling all test ImageIndex == 0 to detect
                                // directories, so files must never receive this index.
                                lvItem.ImageIndex = 0;
                                lvItem.SubItems.Add(string.Empty);

                                //更新日時を表示（カルチャー情報を再取得）
                                CultureInfo.CurrentCulture.ClearCachedData();
                                // Cached culture data is cleared so a change to the system's
                                // regional date format shows up without restarting. The format is
                                // the short date pattern and the short time pattern joined by a
                                // space.
                                CultureInfo ObjCultureInfo = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.ToString()); //システムからカルチャー情報を取得
                                string sFormatDateTime = string.Format("{0} {1}", ObjCultureInfo.DateTimeFormat.ShortDatePattern, ObjCultureInfo.DateTimeFormat.ShortTimePattern);
                                lvItem.SubItems.Add(unitFileInfoArray[i].LastWriteTime.ToString(sFormatDateTime));

                                lvItem.Tag = unitFileInfoArray[i];
                                lsvFile.Items.Add(lvItem);
                                #endregion
                            }
                        }
                        // The second pass adds non-directory entries. Their size column is
                        // formatted through a resource format string, while directories get an
                        // empty size cell.
                        for (int i = 0; i < unitFileInfoArray.Length; i++)
                        {
                            if ((unitFileInfoArray[i].Attributes & UnitFileAttributes.DIRECTORY) != UnitFileAttributes.DIRECTORY)
                            {
                                #region ファイル情報

                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Text = unitFileInfoArray[i].Name;

                                #region Listview用アイコン選択
                                // 拡張子に応じたアイコンをセットする
                                String extName = System.IO.Path.GetExtension(unitFileInfoArray[i].Name).ToUpper();
                                DataManager dm = DataManager.GetInstance();
                                // Maps the upper-cased extension to the designer's image list:
                                // .LIS and .LCS get index 1, .CSV index 2, .BIN index 3, and .QLG
                                // and every other extension index 4. Index 0 is kept for folders.
                                switch (extName)
                                {
                                    case ".QLG":
                                        {
                                            lvItem.ImageIndex = 4;
                                            break;
                                        }
                                    case ".LIS":
                                        {
                                            lvItem.ImageIndex = 1;
                                            break;
                                        }
                                    case ".LCS":
                                        {
                                            lvItem.ImageIndex = 1;
                                            break;
                                        }
                                    case ".CSV":
                                        {
                                            lvItem.ImageIndex = 2;
                                            break;
                                        }
                                    case ".BIN":
                                        {
                                            lvItem.ImageIndex = 3;
                                            break;
                                        }
                                    default:
                                        {
                                            lvItem.ImageIndex = 4;
                                            break;
                                        }
                                }
                                #endregion

                                // The size comes from the entry's length, formatted with the
                                // FormatDecToStringText resource pattern.
                                lvItem.SubItems.Add(
                                    string.Format(Resources.FormatDecToStringText, unitFileInfoArray[i].Length));

                                //更新日時を表示（カルチャー情報を再取得）
                                CultureInfo.CurrentCulture.ClearCachedData();
                                CultureInfo ObjCultureInfo = CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.ToString()); //システムからカルチャー情報を取得
                                string sFormatDateTime = string.Format("{0} {1}", ObjCultureInfo.DateTimeFormat.ShortDatePattern, ObjCultureInfo.DateTimeFormat.ShortTimePattern);
                                lvItem.SubItems.Add(unitFileInfoArray[i].LastWriteTime.ToString(sFormatDateTime));


                                lvItem.Tag = unitFileInfoArray[i];
                                lsvFile.Items.Add(lvItem);

                                #endregion
                            }
                        }
                    }

                    // Only a successful listing reaches this point, so m_strDispPath always names
                    // a directory that was last read from the unit. The address box is overwritten
                    // with the cleaned path.
                    m_strDispPath = strPath;
                    txtAddress.Text = m_strDispPath;

                    // Falls back to the default path resource in the address box when the stored
                    // path is empty. m_strDispPath itself keeps the empty value.
                    if (txtAddress.Text == string.Empty)
                    {
                        txtAddress.Text = Resources.FileBrowseSDDefaultPath;
                    }
                }
                finally
                {
                    // Runs before the catch below, so the progress dialog is gone before any error
                    // box appears.
                    ProgressDlgClose();
                }
            }
            catch (DZClientlibCommunicationException)
            {
                // retConst was set before the exception was thrown, so these branches choose the
                // message from the code the library returned: file not found, drive not found,
                // logging in progress, out of memory, or a general navi error.
                if (retConst == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                {
                    MessageBox.Show(this, Resources.FileBrowseUpdateErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (retConst == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                {
                    MessageBox.Show(this, Resources.FailToGetDirectoryInfoMessage + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (retConst == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE ||
                    retConst == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE)
                {
                    MessageBox.Show(this, Resources.FailToGetDirectoryInfoMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (retConst == CDZClientlibErr.DZCLILIB_MEMORYALLOCERR)
                {
                    MessageBox.Show(this, Resources.CannotOperateUtilBecauseOfNoMemoryMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Allocation failure ends the whole process right after the message, so
                    // nothing after this branch runs.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else if (retConst == CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR)
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
            }
            // Returns the library code, so Redraw can update the title only on success.
            return retConst;
        }

        /// <summary>
        /// リストビューで発生したキーダウンイベントを処理する。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void lsvFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete and F5 reuse the button handlers, so keyboard and button paths share the same
            // validation and confirmation.
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    #region デリートキー
                    btnDelete_Click(sender, e);
                    break;
                #endregion
                case Keys.F5:
                    #region F5キー
                    btnUpdate_Click(sender, e);
                    break;
                #endregion
            }
        }

        /// <summary>
        /// リストビューがダブルクリックされた場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void lsvFile_DoubleClick(object sender, EventArgs e)
        {
            // The cursor is restored in finally because the early returns inside the try would
            // otherwise leave the wait cursor showing.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string moveFileDir = string.Empty;
                ListView.SelectedListViewItemCollection fileItemCol = lsvFile.SelectedItems;
                // Moves only when the selection is exactly one directory. A second selected item
                // makes moveFileDir non-empty and returns, and a selected file returns through the
                // ImageIndex check.
                foreach (ListViewItem lvItem in fileItemCol)
                {
                    if (moveFileDir != string.Empty)
                    {
                        return;
                    }

                    // Any non-folder icon means a file was double-clicked, which does nothing
                    // here; downloads go through the Save button or a drag.
                    if (lvItem.ImageIndex != 0)
                    {
                        return;
                    }

                    // The trailing '/' is trimmed first, so the separator resource is not doubled.
                    // For example, a current path of "/LOGGING/" and item "A" give "/LOGGING" +
                    // separator + "A".
                    moveFileDir = m_strDispPath.TrimEnd('/') + Resources.FileBrowseSDPathSeparator + lvItem.Text;
                }

                if (moveFileDir == string.Empty)
                {
                    return;
                }

                Redraw(moveFileDir);
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// アドレス欄でキー入力が発生した場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the address box acts like the Move button. This works only because
            // txtAddress_PreviewKeyDown marks Return as an input key.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    #region リターンキー
                    btnMove_Click(sender, e);
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// アドレス欄でPreviewKeyDownイベント（IsInputKeyプロパティを判定するイベント）発生時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        /// <remarks>
        /// IsInputKeyプロパティにtrueを設定し、キー押し下げイベントの中で、より正確なキー入力を実現しています。
        /// </remarks>
        private void txtAddress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Without IsInputKey, Return would be handled as a dialog key and would press the
            // form's AcceptButton, which the designer sets to btnDownload, instead of reaching
            // txtAddress_KeyDown.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    #region リターンキー

                    // IsInputKeyプロパティにTrueを設定して、キー押し下げイベント（KeyDownイベント）で
                    // リターンキーを確実に受け取ることができるようにする
                    e.IsInputKey = true;
                    break;

                    #endregion
            }
        }

        /// <summary>
        /// 移動ボタンが押された場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void btnMove_Click(object sender, EventArgs e)
        {
            // An empty address box navigates to the default path resource rather than asking the
            // unit for an empty path.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            string moveFileDir;
            // The text is passed through unchanged; ListView_Display collapses repeated slashes
            // and stores the cleaned result.
            if (txtAddress.Text == "")
            {
                moveFileDir = Resources.FileBrowseSDDefaultPath;

            }
            else
            {
                moveFileDir = txtAddress.Text;
            }
            Redraw(moveFileDir);

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// 更新ボタンが押された場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Reloads the current directory in place, which also picks up files added or removed
            // on the unit since the last listing.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (m_strDispPath != null)
            {
                Redraw(m_strDispPath);
                Cursor.Current = currentCursor;
            }
            else
            {
                MessageBox.Show(this, Resources.FileBrowseUpdateErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 上へボタンが押された場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void btnParentDirectory_Click(object sender, EventArgs e)
        {
            // The root test compares with "/" literally, just as Redraw does when it disables this
            // button.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (m_strDispPath == "/")
            {
                return;
            }

            // Path.GetDirectoryName is a Windows path method, and on .NET Framework it returns the
            // parent with backslashes. For example, "/LOGGING/A" gives "\LOGGING", so the PC
            // separator is swapped back to the SD separator on the next line before Redraw.
            string upDir = Path.GetDirectoryName(m_strDispPath);

            if (upDir != null)
            {
                // A null parent (no directory part) shows the update error instead of navigating.
                upDir = upDir.Replace(Resources.FileBrowsePcPathSeparator, Resources.FileBrowseSDPathSeparator);
                Redraw(upDir);
            }
            else
            {
                MessageBox.Show(this, Resources.FileBrowseUpdateErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// 保存ボタンが押された場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // 保存ボタンが無効になった場合はフォルダを開かない。
            if (!(this.m_btnSaveFlg))
            {
                // Consumes the flag set by lsvFile_PreviewKeyDown. Enter on a single selected
                // folder navigates there and then also presses the AcceptButton, which is this
                // button; that one click is skipped and the flag is re-armed for the next press.
                this.m_btnSaveFlg = true;
                return;
            }

            DataManager dm = DataManager.GetInstance();

            // CabCmdで使用する通信Cabの取得
            uint ret = dm.StartUseCab();
            // The cab and the CPU I/O selection are checked before any dialog opens and again
            // before the download itself, because the user can wait in the save dialog for any
            // length of time.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
                return;
            }

            ResetConnectSettingValue rcsVal = new ResetConnectSettingValue();
            // A changed I/O selection closes and disposes the form, just as in Redraw.
            bool rslt = rcsVal.IsChangedSelectCPUIONumber();

            if (rslt)
            {
                MessageBox.Show(this, Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DialogResult diaRslt;
            List<string> arrayList = new List<string>(0);
            ListView.SelectedListViewItemCollection fileItemCol = lsvFile.SelectedItems;
            // A selected folder anywhere in the selection aborts the whole download with a
            // message. The names collected here are the unit-side names shown in the list.
            foreach (ListViewItem lvItem in fileItemCol)
            {
                if (lvItem.ImageIndex == 0)
                {
                    //ディレクトリはダウンロード対象外
                    CtrlError ObjCtrlError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.FileBrowseSelectDirectoryMessage);
                    ObjCtrlError.ShowMessageBox();
                    return;
                }
                arrayList.Add(lvItem.Text);
            }

            // Enter with nothing selected reaches this point through the AcceptButton and shows
            // the no-file message.
            int count = arrayList.Count;
            if (count == 0)
            {
                //未選択
                CtrlError ObjCtrlError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.FileBrowseSelectNoFileMessage);
                ObjCtrlError.ShowMessageBox();
                return;
            }

            string[] unitFile = new string[count];
            arrayList.CopyTo(unitFile);
            Cursor.Current = currentCursor;

            string pcFile;
            try
            {
                // One file opens a save dialog so it can be renamed on the PC. Several files open
                // a folder picker and keep their unit names.
                if (count == 1)
                {
                    //１件保存
                    saveFileDialog1.FileName = System.IO.Path.GetFileName(arrayList[0]);

                    String extName = System.IO.Path.GetExtension(arrayList[0]).ToUpper();
                    // Picks the save dialog's filter by extension: .BIN selects filter 2, .CSV
                    // filter 3, and anything else filter 1, out of the filter list defined in the
                    // resources.
                    switch (extName)
                    {
                        case ".BIN":
                            {
                                saveFileDialog1.FilterIndex = 2;
                                break;
                            }
                        case ".CSV":
                            {
                                saveFileDialog1.FilterIndex = 3;
                                break;
                            }
                        default:
                            {
                                saveFileDialog1.FilterIndex = 1;
                                break;
                            }
                    }

                    // The dialog result decides below whether the download goes ahead; Cancel
                    // returns without contacting the unit.
                    diaRslt = saveFileDialog1.ShowDialog();
                }
                else
                {
                    //複数ファイルの保存
                    diaRslt = folderBrowserDialog1.ShowDialog();
                }

                if (diaRslt == DialogResult.OK)
                {
                    //出力先ファイル
                    if (count == 1)
                    {
                        //選択が1つ
                        pcFile = saveFileDialog1.FileName;

                        //予約名チェック
                        if (!SettingFileBinOut.ChkReservWord(pcFile))
                        {
                            MessageBox.Show(this, Resources.SaveProjectFileErrorMessage2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Splits the chosen PC path into a folder and a file name. For example,
                        // "C:\out\data.csv" has its last backslash at index 6, so fileNameIndex is
                        // 7, unitFile[0] becomes "data.csv" and pcFile becomes "C:\out\". The unit
                        // source name in arrayList stays unchanged, so a file can be saved under a
                        // new name.
                        int fileNameIndex = pcFile.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                        unitFile[0] = pcFile.Substring(fileNameIndex);
                        string defaultDir = pcFile.Remove(fileNameIndex);
                        folderBrowserDialog1.SelectedPath = defaultDir;
                        pcFile = defaultDir;
                    }
                    else
                    {
                        //選択が複数
                        pcFile = folderBrowserDialog1.SelectedPath + Resources.FileBrowsePcRootPath;

                        // Only the first name that already exists prompts. Yes breaks out of the
                        // loop and overwrites all selected files without further questions, while
                        // No cancels the whole download.
                        foreach (string strPopFile in unitFile)
                        {
                            //存在するファイルかチェック
                            if (File.Exists(pcFile + strPopFile))
                            {
                                //上書き確認メッセージを表示
                                if (MessageBox.Show(this, Resources.FileBrowseFormOverwriteMsg, Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    // Leaves the check loop, so later existing files are
                                    // overwritten without their own prompt.
                                    break;
                                }
                                return;
                            }
                        }
                        //保存先を次回の初期ディレクトリに設定する
                        saveFileDialog1.InitialDirectory = folderBrowserDialog1.SelectedPath;
                    }
                }
                else
                {
                    //キャンセル
                    return;
                }

                #region ダウンロード開始・結果表示
                //通信Cabの再取得
                ret = dm.StartUseCab();
                // Second cab and I/O check after the dialogs, so the transfer uses a cab that is
                // valid now.
                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                    return;
                }

                rslt = rcsVal.IsChangedSelectCPUIONumber();

                if (rslt)
                {
                    MessageBox.Show(this, Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    this.Dispose();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                DZClientlibCommunication dzClient = new DZClientlibCommunication();

                //Unit側のファイル名(ファイルブラウザで見えてるまま)
                string unitPath = m_strDispPath.TrimEnd('/') + Resources.FileBrowseRootPath;
                // The unit folder is the displayed path with exactly one trailing root separator.
                // The display separator is then swapped for the PC separator that the library
                // expects, the same translation ListView_Display uses.
                unitPath = unitPath.Replace(Resources.FileBrowseRootPath, Resources.FileBrowsePcRootPath);    //ファイルブラウザの表示システムと異なる
                //メモリ選択コンボボックスの取得
                PLCDriveNo plcDriveNo = (PLCDriveNo)cboMemory.SelectedValue;
                // Source names (arrayList) and destination names (unitFile) are passed as parallel
                // arrays; they differ only when a single file was renamed in the save dialog. The
                // drive comes from the combo box, so it matches the drive the list was read from.
                uint retConst = dzClient.LoadFileFromPLC(unitPath, arrayList.ToArray(), pcFile, unitFile, plcDriveNo);
                if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    if (retConst == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || retConst == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE)
                    {
                        MessageBox.Show(this, Resources.FileBrowseFormErrMsgLogExe + Resources.FileBrowseSaveMsgErr, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                    {
                        MessageBox.Show(this, Resources.FileBrowseSaveMsgErr + "\n" + Resources.FileBrowseErrorFileNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                    {
                        MessageBox.Show(this, Resources.FileBrowseSaveMsgErr + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_USERCANCEL)
                    {
                        //キャンセルボタン押下
                    }
                    else
                    {
                        // ファイルが大きすぎる
                        uint nativeCode = DataManager.GetInstance().GetNaviErrorCode();
                        // Only the low 16 bits of the native code are compared, so the same detail
                        // code matches whatever is in the upper bits.
                        switch (nativeCode & 0xFFFF)
                        {
                            case 0x413A:   // 大きすぎるエラー
                            case 0x41D1:   // 大きすぎるエラー
                                MessageBox.Show(this, Resources.FileBrowseFormErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                break;
                            case 0x4123:  //Unit側のSDメモリーが未挿入か未フォーマットの場合
                                MessageBox.Show(this, Resources.FileBrowseSaveMsgErr + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                break;
                            default:
                                // Unrecognized codes are thrown and caught below, which shows the
                                // general navi error message.
                                throw new DZClientlibCommunicationException(Resources.FileBrowseSaveMsgErr);
                        }
                    }
                }
                #endregion
            }
            catch (DZClientlibCommunicationException)
            {
                // Also reached by the default case of the native-code switch above.
                DataManager.GetInstance().ShowNaviErrorMessage();
            }
            catch (Exception ex)
            {
                // Any other exception, such as a file-system error, shows its message, and the
                // remembered file name is cleared so the next save dialog starts blank.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                saveFileDialog1.FileName = "";
            }

            this.Focus();
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// 削除ボタンが押された場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Holds the unit paths of the items to delete. The first loop below only validates; it
            // never adds to this list.
            ArrayList arrayList = new ArrayList();
            bool folderDeleteFlag = false;
            //UNIT上のディレクトリ
            string deleteFileDir = m_strDispPath.TrimEnd('/') + Resources.FileBrowseRootPath;

            ListView.SelectedListViewItemCollection fileItemCol = lsvFile.SelectedItems;
            foreach (ListViewItem lvItem in fileItemCol)
            {
                DataManager itemDm = DataManager.GetInstance();
                // For the RemoteI series, folders cannot be deleted at all. Any selected folder
                // stops the whole operation, and files pass on to the second loop.
                if (itemDm.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.RemoteI)
                    {
                    #region ディレクトリ選択規制
                    // A file on this series is allowed, so the check moves on to the next selected
                    // item.
                    if (lvItem.ImageIndex != 0)
                    {
                        continue;
                    }
                    else
                    {
                        //フォルダが選択された場合
                        //エラーメッセージ
                        CtrlError obWinError = new CtrlError(
                            GuiIconIdType.Exclamation
                            , 0x00
                            , 0
                            , Resources.FileBrowseSelectDirectoryMessageForLCPU);
                        obWinError.ShowMessageBox();
                        return;
                    }
                    #endregion
                }
                else
                {
                    #region ディレクトリの削除条件
                    // On other series, a folder is refused when it is SAVE_LOAD at the root, when
                    // the current directory lies under SAVE_LOAD, when it is LOGGING at the root,
                    // or when it is the settings folder at the root. Each refusal returns before
                    // anything is deleted.
                    if (lvItem.ImageIndex == 0)
                    {
                        // ディレクトリが削除対象の場合
                        if ((m_strDispPath == Resources.FileBrowseRootPath) &&
                            (lvItem.Text == Resources.FileBrowseSaveLoadDefaltPath))
                        {
                            // エラーダイアログを表示
                            CtrlError obWinError = new CtrlError(
                                GuiIconIdType.Exclamation
                                , 0x00
                                , 0
                                , Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                            obWinError.ShowMessageBox();

                            // 処理中断
                            return;
                        }

                        //SAVE_LOAD配下を削除させないための処理
                        string comparsionParentDirectory;
                        // The current directory plus one root separator is matched by prefix
                        // against root + SAVE_LOAD + root, so any depth under SAVE_LOAD matches,
                        // while a sibling whose name only starts with SAVE_LOAD does not.
                        comparsionParentDirectory = m_strDispPath + Resources.FileBrowseRootPath;
                        if (comparsionParentDirectory.StartsWith(Resources.FileBrowseRootPath + Resources.FileBrowseSaveLoadDefaltPath + Resources.FileBrowseRootPath) == true)
                        {
                            //エラーメッセージ
                            CtrlError obWinError = new CtrlError(
                                GuiIconIdType.Exclamation
                                , 0x00
                                , 0
                                , Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                            obWinError.ShowMessageBox();
                            return;
                        }

                        // LOGGINGの削除禁止
                        if (m_strDispPath == Resources.FileBrowseRootPath &&
                            Resources.FileBrowseRootPath + lvItem.Text == Resources.FileBrowseSDDefaultPath)
                        {
                            // LOGGING is detected by joining the root and the item name and
                            // comparing with the default path resource, rather than by comparing
                            // the name alone.
                            CtrlError ObjCtrlError = new CtrlError(
                                GuiIconIdType.Exclamation
                                , 0x00
                                , 0
                                , Resources.FileBrowseSelectLOGGINGDirectoryMessage);
                            ObjCtrlError.ShowMessageBox();
                            return;
                        }

                        // 設定ファイルフォルダの削除禁止
                        if ((m_strDispPath == Resources.FileBrowseRootPath) &&
                            (lvItem.Text == Resources.SettingFilePathUnit_RCPU))
                        {
                            //エラーメッセージ
                            CtrlError obWinError = new CtrlError(
                                GuiIconIdType.Exclamation
                                , 0x00
                                , 0
                                , Resources.FileBrowseSelectLOGGINGDirectoryMessage);
                            obWinError.ShowMessageBox();

                            // 処理中断
                            return;
                        }

                        //フォルダ削除確認のフラグを立てる
                        folderDeleteFlag = true;
                    }
                    #endregion
                }
            }

            // The second loop repeats the SAVE_LOAD check for files as well, and builds the unit
            // path of each item. Items are added in selection order, which the deletion loop later
            // relies on through IndexOf.
            foreach (ListViewItem lvItem in fileItemCol)
            {
                //SAVE_LOAD配下を削除させないための処理
                string comparsionParentDirectory = m_strDispPath + Resources.FileBrowseRootPath;
                if (comparsionParentDirectory.StartsWith(Resources.FileBrowseRootPath + Resources.FileBrowseSaveLoadDefaltPath + Resources.FileBrowseRootPath))
                {
                    //エラーメッセージ
                    CtrlError obWinError = new CtrlError(
                        GuiIconIdType.Exclamation
                        , 0x00
                        , 0
                        , Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                    obWinError.ShowMessageBox();
                    return;
                }

                //設定ファイルフォルダ内の設定ファイルは削除禁止
                string settingDirectory = Resources.SettingFilePathUnit_RCPU;
                // Slashes are stripped before the comparison with the settings folder name, so the
                // rule applies only while that folder is the current directory.
                if (deleteFileDir.Replace("/", "") == settingDirectory)
                {
                    int Flg;
                    // Only names with a dot are checked. The text from the last dot, including the
                    // dot, is compared with the two protected setting-file suffixes, so a name
                    // without an extension is never blocked.
                    Flg = lvItem.Text.LastIndexOf('.');
                    if (Flg != (-1))
                    {
                        if ( ( lvItem.Text.Substring(Flg) == Resources.LoggingSettingName_RCPU) ||( lvItem.Text.Substring(Flg) == Resources.SettingFileUnit_SYSTEMFILEname_RCPU_SUBSTRING))
                        {
                        //エラーメッセージ
                        CtrlError obWinError = new CtrlError(
                            GuiIconIdType.Exclamation
                            , 0x00
                            , 0
                            , Resources.FileBrowseSelectSettingFileMessage);
                        obWinError.ShowMessageBox();
                        return;
                        }
                    }
                }

                // The unit path is the current directory with one trailing root separator,
                // followed by the displayed name.
                string deleteFileName = deleteFileDir + lvItem.Text;
                arrayList.Add(deleteFileName);
            }


            // Reached with an empty selection, for example when the Delete key is pressed with
            // nothing selected.
            if (arrayList.Count == 0)
            {
                //エラーメッセージ
                CtrlError obWinError = new CtrlError(
                    GuiIconIdType.Exclamation
                    , 0x00
                    , 0
                    , Resources.FileBrowseSelectNoFileMessage);
                obWinError.ShowMessageBox();
                return;
            }
            string[] delFile = (string[])arrayList.ToArray(typeof(string));

            // 確認メッセージ            
            string summyDeleteMessage = string.Empty;
            // Two or more items get the plural prompt whatever their kinds. A single folder gets
            // the folder prompt, and a single file gets the plain prompt.
            if (arrayList.Count >= 2)
            {
                summyDeleteMessage = Resources.FileBrowseDeletePluralItemsMessage;
            }
            else if (folderDeleteFlag)
            {
                summyDeleteMessage = Resources.FileBrowseDeleteDirectryConfirmMessage;
            }
            else
            {
                summyDeleteMessage = Resources.FileBrowseDeleteConfirmMessage;
            }

            CtrlError ctlErr = new CtrlError(
                GuiIconIdType.Caution,
                0x00,
                0,
                summyDeleteMessage);
            // Only an explicit No cancels here; any other result goes on to delete.
            DialogResult ret = ctlErr.ShowMessageBox(this
                , MessageBoxButtons.YesNo);

            // キャンセルの場合はリターン
            if (ret == DialogResult.No)
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();

            // CabCmdで使用する通信Cabの取得
            uint cabret = dm.StartUseCab();
            // The cab and the I/O selection are checked after the confirmation, right before the
            // unit is changed.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != cabret)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
                return;
            }

            ResetConnectSettingValue rcsVal = new ResetConnectSettingValue();
            bool rslt = rcsVal.IsChangedSelectCPUIONumber();

            if (rslt)
            {
                MessageBox.Show(this, Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }

            try
            {
                //Unitに対するファイルパスに変換
                for (int loop = 0; loop < delFile.Length; loop++)
                {
                    // Each unit path is translated to the PC separator form expected by the
                    // library, in place, so indices still line up with fileItemCol.
                    delFile[loop] = delFile[loop].Replace(Resources.FileBrowseRootPath, Resources.FileBrowsePcRootPath);
                }

                DZClientlibCommunication dzClient = new DZClientlibCommunication();
                uint retConst = CDZClientlibErr.DZCLILIB_SUCCESS;
                bool isFolderDelete = false;
                uint nativeError = 0;

                //表示ダイアログの設定
                CtrlProgressDlg _progressDlgLcp = new CtrlProgressDlg();

                //タイトルの設定
                _progressDlgLcp.Title = Resources.FileBrowseDeleteTitle;
                // The progress dialog is owned by the application's first open form rather than
                // this dialog.
                _progressDlgLcp.Show(Application.OpenForms[0], true);

                foreach (ListViewItem lvItem in fileItemCol)
                {
                    // delFile was built from fileItemCol in the same order, so the item's index in
                    // the selection finds its unit path. After each item the bar is set to (index
                    // + 1) * 100 / Count; for three items that gives 33, 66 and 100.
                    int index = fileItemCol.IndexOf(lvItem);
                    _progressDlgLcp.Message = delFile[index];
                    if (lvItem.ImageIndex == 0)
                    {
                        // ディレクトリのとき
                        isFolderDelete = true;

                        // メモリ上のディレクトリ(に保存されているファイル)削除
                        PLCDriveNo plcDriveNo = (PLCDriveNo)cboMemory.SelectedValue;
                        // A folder is removed in three steps: DeleteAllFroPLC for its contents,
                        // DeleteAfterFroPLC with the progress dialog, and DeleteLastFroPLC, which
                        // reports a native error code. A failure or a cancel at any step ends the
                        // loop.
                        retConst = dzClient.DeleteAllFroPLC(delFile[index], fileItemCol, plcDriveNo);
                        if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            break;
                        }

                        // メモリ上のディレクトリ削除
                        retConst = dzClient.DeleteAfterFroPLC(_progressDlgLcp);
                        // The dialog's cancel state is also checked here, so a cancel during the
                        // middle step skips the final one.
                        if ((retConst != CDZClientlibErr.DZCLILIB_SUCCESS) || _progressDlgLcp.GetCansel())
                        {
                            break;
                        }
                        // A non-zero nativeError stops the loop even when the return code is
                        // success. The switch below uses it to choose the message.
                        retConst = dzClient.DeleteLastFroPLC(ref nativeError);
                        if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS || nativeError != 0)
                        {
                            break;
                        }

                        // プログレスバー表示
                        _progressDlgLcp.Value = (index + 1) * 100 / fileItemCol.Count;
                        // The short pause lets the dialog repaint and a cancel click register
                        // before the next item starts.
                        System.Threading.Thread.Sleep(100);     // スレッドを100m秒間停止する
                        if (_progressDlgLcp.GetCansel())
                        {
                            break;
                        }
                    }
                    else
                    {
                        // ファイルのとき
                        isFolderDelete = false;

                        // メモリ上のファイル削除
                        PLCDriveNo plcDriveNo = (PLCDriveNo)cboMemory.SelectedValue;
                        retConst = dzClient.DeleteFileFroPLC(delFile[index], plcDriveNo);
                        if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            break;
                        }

                        // プログレスバー表示
                        _progressDlgLcp.Value = (index + 1) * 100 / fileItemCol.Count;
                        System.Threading.Thread.Sleep(100);     // スレッドを100m秒間停止する
                        if (_progressDlgLcp.GetCansel())
                        {
                            break;
                        }
                    }
                }
                //プログレスバー
                //表示をクローズする。
                if (_progressDlgLcp != null)
                {
                    // Closed before any result message, so errors are not shown behind the
                    // progress dialog.
                    _progressDlgLcp.Dispose();
                    _progressDlgLcp.Close();
                    _progressDlgLcp = null;
                }

                #region ファイル(群)削除完了  
                // 削除結果 → エラー判別、リストビュー更新
                if (isFolderDelete)
                {
                    // フォルダ削除後
                    if (retConst != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                    else
                    {
                        // isFolderDelete holds the kind of the last item processed, which chooses
                        // between this folder-result branch and the file-result branch. Only a
                        // native error of 0 refreshes the list.
                        switch (nativeError)
                        {
                            case 0:
                                Redraw(m_strDispPath);
                                break;
                            // This code is labelled in the code as "directory not empty"; it gets
                            // a fixed message instead of a lookup.
                            case 0x41D8:
                                // ディレクトリが空でない
                                MessageBox.Show(this, Resources.FailToDeleteDirectryMessage + "\n" + Resources.FileBrowseDeleteMsgErr, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                break;

                            default:
                                // The native error is combined with a fixed offset to form the
                                // code passed to GetErrorMessageFromErrCode. When that lookup
                                // fails or returns empty text, the general navi error is shown
                                // instead.
                                uint forNativeErr = nativeError + 0x010A0000u;
                                string deleteErrMessage = "";
                                uint errRet = DataManager.GetInstance().GetErrorMessageFromErrCode(forNativeErr, ref deleteErrMessage);

                                if ((errRet == CDZClientlibErr.DZCLILIB_SUCCESS) && (deleteErrMessage != ""))
                                {
                                    MessageBox.Show(this, deleteErrMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }
                                else
                                {
                                    DataManager.GetInstance().ShowNaviErrorMessage();
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // ファイル削除後
                    if (retConst == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // The list is refreshed after success and after a user cancel, so files
                        // already deleted before the cancel disappear from view.
                        Redraw(m_strDispPath);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || retConst == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE)
                    {
                        MessageBox.Show(this, Resources.FailToDeleteFileMessage + "\n" + Resources.FileBrowseDeleteMsgErr, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                    {
                        MessageBox.Show(this, Resources.FailToDeleteFileMessage3 + "\n" + Resources.FileBrowseErrorFileNotFound2, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                    {
                        MessageBox.Show(this, Resources.FailToDeleteFileMessage + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (retConst == CDZClientlibErr.DNaviZERO_USERCANCEL)
                    {
                        //キャンセルボタン押下
                        Redraw(m_strDispPath);
                    }
                    else
                    {
                        // ファイルが大きすぎる
                        uint nativeCode = DataManager.GetInstance().GetNaviErrorCode();
                        // The low 16 bits of the navi error code pick the message: the two size
                        // codes, the read-only code and the missing-SD code. Anything else is
                        // thrown and shown as the general navi error.
                        switch (nativeCode & 0xFFFF)
                        {
                            case 0x413A:   // 大きすぎるエラー
                            case 0x41D1:   // 大きすぎるエラー
                                MessageBox.Show(this, Resources.FileBrowseFormErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                break;
                            case 0x41DF:  //読み込み専用のため削除できません
                                MessageBox.Show(this, Resources.FailToDeleteFileMessage + "\n" + Resources.FileBrowseDeleteMsgErrWriteProtect, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                break;
                            case 0x4123:  //Unit側のSDメモリーが未挿入か未フォーマットの場合
                                MessageBox.Show(this, Resources.FailToDeleteFileMessage + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                                break;
                            default:
                                // Caught by the handler below, which shows the general navi error.
                                throw new DZClientlibCommunicationException(Resources.FailToDeleteFileMessage);
                        }
                    }
                }
                #endregion
            }
            catch (DZClientlibCommunicationException)
            {
                // Focus and cursor are restored on every path that reaches the end, including
                // after this handler.
                DataManager.GetInstance().ShowNaviErrorMessage();

            }
            this.Focus();
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// リストビューのドラッグ開始処理を行います。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        private void lsvFile_ItemDrag(object sender, ItemDragEventArgs e)
        {

            // Right-button drags are ignored; only left-button drags stage files for a drop.
            if (e.Button == MouseButtons.Right)
            {
                System.Diagnostics.Trace.WriteLine("lsvFile-ItemDrag right cancel click");
                return;
            }

            //TEMP領域を消去
            try
            {
                // The staging folder is emptied before each drag. A file still present after the
                // drop can then only come from this drag, which the check after DoDragDrop relies
                // on.
                DirectoryInfo tempDir = new DirectoryInfo(this.m_strPcTempPath);
                if (tempDir.Exists)
                {
                    tempDir.Delete(true);
                }
            }
            catch (Exception)
            {
            }

            //TEMP領域を作成
            try
            {
                // When the staging folder cannot be recreated, the drag is silently dropped.
                DirectoryInfo di = new DirectoryInfo(this.m_strPcTempPath);
                di.Create();
                di.Attributes |= System.IO.FileAttributes.Hidden;   //フォルダを隠しにする
            }
            catch (Exception)
            {
                return;
            }

            ArrayList arrayList = new ArrayList();
            ArrayList arrayListTemp = new ArrayList();
            //選択したファイル数
            ListView.SelectedListViewItemCollection fileItemCol = lsvFile.SelectedItems;

            // Computed once per drag; it is not used further in this method, since
            // QueryContinueDrag builds its own unit path.
            string UnitDispPath = m_strDispPath.TrimEnd('/');
            foreach (ListViewItem lvItem in fileItemCol)
            {
                // Folders cannot be dragged. One selected folder cancels the whole drag with a
                // message before any file is staged.
                if (lvItem.ImageIndex == 0)
                {
                    //エラーメッセージ
                    CtrlError obWinError = new CtrlError(
                        GuiIconIdType.Exclamation
                        , 0x00
                        , 0
                        , Resources.FileBrowseSelectDirectoryMessage);
                    obWinError.ShowMessageBox();
                    return;
                }

                //選択したファイル名を配列に追加
                string fileName = m_strPcTempPath + Resources.FileBrowsePcRootPath + lvItem.Text;
                // arrayList holds the unit names for the later download, and arrayListTemp holds
                // the matching paths in the staging folder that the drop target receives.
                arrayList.Add(lvItem.Text);
                arrayListTemp.Add(fileName);
            }
            int count = arrayList.Count;
            if (count == 0)
            {
                //未選択
                return;
            }
            // Saved in a field because the download happens in lsvFile_QueryContinueDrag, which
            // runs while DoDragDrop is still on the stack.
            m_strUnitFile = (string[])arrayList.ToArray(typeof(string));
            string[] WFile = new string[count];
            WFile = (string[])arrayListTemp.ToArray(typeof(string));

            // Both results are reset before every drag, so the checks after DoDragDrop only see
            // values set by this drag's drop.
            m_DropResult = CDZClientlibErr.DZCLILIB_SUCCESS;
            m_bDoDropFlg = false;
            // The FileDrop data lists staging paths that do not exist yet. QueryContinueDrag
            // downloads the files into them at the moment of the drop, before the target reads
            // them.
            DataObject dt = new DataObject(DataFormats.FileDrop, WFile);
            // Only Move is offered, so a successful drop makes the target take the staged files
            // out of the folder. DoDragDrop blocks until the drag ends.
            lsvFile.DoDragDrop(dt, DragDropEffects.Move);

            this.Focus();

            // m_bDoDropFlg is set only when a drop with the Move effect reached the download, so a
            // drag cancelled with Esc or released outside a target shows nothing here.
            if (m_bDoDropFlg)
            {
                if (m_DropResult == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    for (int i = 0; i < WFile.Length; i++)
                    {
                        // After a successful move, every staged file should have been taken away.
                        // Any file still present means the target did not accept it, and the save
                        // error is shown.
                        if (File.Exists(WFile[i]))
                        {
                            MessageBox.Show(this, Resources.FileBrowseSaveMsgDragErr, Resources.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    return;
                }
                else if (m_DropResult == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || m_DropResult == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE)
                {
                    MessageBox.Show(this, Resources.FileBrowseSaveMsgErr, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (m_DropResult == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                {
                    MessageBox.Show(this, Resources.FileBrowseDrugMsgErr + "\n" + Resources.FileBrowseErrorFileNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                else if (m_DropResult == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                {
                    MessageBox.Show(this, Resources.FileBrowseDrugMsgErr + "\n" + Resources.FileBrowseErrorDriveNotFound, Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                else if (m_DropResult == CDZClientlibErr.DNaviZERO_USERCANCEL)
                {
                    //キャンセルボタン押下
                    return;
                }
                else if (m_DropResult == 0xFFFFFFFF)
                {
                    // 0xFFFFFFFF is the value QueryContinueDrag stores when the download throws.
                    // It gets the generic save error.
                    MessageBox.Show(this, Resources.FileBrowseSaveMsgErr, Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //ファイルが大きすぎるエラーなど
                    string errMsg = "";
                    // Only the drive-missing and the two size codes get a specific text. Any other
                    // low 16-bit code leaves errMsg empty and falls back to the general navi
                    // error.
                    uint nativeCode = DataManager.GetInstance().GetNaviErrorCode();
                    switch (nativeCode & 0xFFFF)
                    {
                        case 0x4123:  //Unit側のSDメモリーが未挿入か未フォーマットの場合
                            errMsg = Resources.FileBrowseDrugMsgErr + "\n" + Resources.FileBrowseErrorDriveNotFound;
                            break;
                        case 0x413A:   // 大きすぎるエラー
                        case 0x41D1:   // 大きすぎるエラー
                            errMsg = Resources.FileBrowseFormErrMsg2;
                            break;
                        default:
                            break;
                    }
                    if (errMsg == "")
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                    else
                    {
                        MessageBox.Show(this, errMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// ProcessCmdKey メソッド
        /// ウィンドウのメッセージを処理します。
        /// </summary>
        /// <param name="msg">
        /// ウィンドウのメッセージ。
        /// </param>
        /// <param name="keyData">
        /// Keys 列挙子の値の 1 つ。
        /// ユーザー入力を処理するプロパティです。
        /// </param>
        /// <returns>
        /// true メッセージを処理した場合。 それ以外の場合は false。
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt shortcuts only move the focus to a control and never run its action. The key is
            // still passed to the base class, so mnemonic handling there still applies.
            switch (keyData)
            {
                // ALT + I => アドレス欄
                case Keys.Alt | Keys.I:
                    txtAddress.Focus();
                    break;
                // ALT + M => 移動ボタン
                case Keys.Alt | Keys.M:
                    btnMove.Focus();
                    break;
                // ALT + U => 上へボタン
                case Keys.Alt | Keys.U:
                    btnParentDirectory.Focus();
                    break;
                // ALT + R => 更新ボタン
                case Keys.Alt | Keys.R:
                    btnUpdate.Focus();
                    break;
                // ALT + D => 削除ボタン
                case Keys.Alt | Keys.D:
                    btnDelete.Focus();
                    break;
                // ALT + S => 保存ボタン
                case Keys.Alt | Keys.S:
                    btnDownload.Focus();
                    break;
            }
            // The base result is returned in every case, including after a shortcut above changed
            // the focus.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        ///  QueryContinueDrag イベントハンドラ
        ///  ドラッグアンドドロップ操作中に、操作を継続するかを判定します。
        /// </summary>
        /// <param name="sender">
        /// イベントの送信者。
        /// </param>
        /// <param name="e">
        /// イベント引数。
        /// </param>
        private void lsvFile_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {

            // ドロップされた場合
            if (e.Action == DragAction.Drop)
            {
                System.Diagnostics.Trace.WriteLine("lsvFile-QueryContinueDrag-Drop");

                // dragDropEffects holds the effect from the last GiveFeedback call. A drop over a
                // target that did not accept Move is cancelled, so no download is started.
                if ((dragDropEffects & DragDropEffects.Move) != DragDropEffects.Move)
                {
                    e.Action = DragAction.Cancel;
                    return;
                }

                // m_strUnitFile is set by lsvFile_ItemDrag before DoDragDrop, and only when at
                // least one file is selected.
                if (m_strUnitFile.Length > 0)
                {
                    #region ダウンロード
                    m_bDoDropFlg = true;
                    DZClientlibCommunication dzClient = new DZClientlibCommunication();

                    //Unit上のファイル名
                    string unitPath = m_strDispPath.TrimEnd('/') + Resources.FileBrowseRootPath;
                    unitPath = unitPath.Replace(Resources.FileBrowseRootPath, Resources.FileBrowsePcRootPath);
                    try
                    {
                        PLCDriveNo plcDriveNo = (PLCDriveNo)cboMemory.SelectedValue;
                        // Downloads into the staging folder under the unit names, so the file
                        // paths handed to the drop target exist when it reads them. Setting
                        // m_bDoDropFlg before the call makes ItemDrag report the result even when
                        // it is an error.
                        m_DropResult = dzClient.LoadFileFromPLC(unitPath, m_strUnitFile, m_strPcTempPath + Resources.FileBrowsePcRootPath, m_strUnitFile, plcDriveNo);
                        if (m_DropResult != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            e.Action = DragAction.Cancel;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // Setting this value leaves e.Action as Drop. lsvFile_ItemDrag shows the
                        // save error for it afterwards.
                        m_DropResult = 0xFFFFFFFF;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// ファイル通信ライブラリのエラーコードをエラーメッセージのリソース文字列に変換する
        /// </summary>
        /// <param name="errorCodeEnum"></param>
        /// <returns></returns>
        private string UmceErrorCode2ErrorMessage(DZClientlibCommunicationErrorCodeEnum errorCodeEnum)
        {
            // Maps each library error code to its own message resource. Any code not listed falls
            // to the unknown-error text.
            string errorMessage;
            switch (errorCodeEnum)
            {
                case DZClientlibCommunicationErrorCodeEnum.GENERAL_ERROR:
                    errorMessage = Resources.UmceGeneralErrorMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.TIMEOUT:
                    errorMessage = Resources.UmceTimeoutMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.IO_ERROR:
                    errorMessage = Resources.UmceIoErrorMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.INVALID_USER:
                    errorMessage = Resources.UmceInvalidUserMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.INVALID_PASSWORD:
                    errorMessage = Resources.UmceInvalidPasswordMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_OVER:
                    errorMessage = Resources.UmceConnectOverMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NOT_FOUND:
                    errorMessage = Resources.UmceUnitNotFoundMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.MANY_UNIT_FOUND:
                    errorMessage = Resources.UmceManyUnitFoundMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_ALREADY:
                    errorMessage = Resources.UmceConnectAlreadyMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_REFUSED:
                    errorMessage = Resources.UmceConnectRefusedMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_UNIT_ERROR:
                    errorMessage = Resources.UmceConnectUnitErrorMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.DISCONNECTED:
                    errorMessage = Resources.UmceDisconnectedMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.ABORTED_BY_PEER:
                    errorMessage = Resources.UmceAbortedByPeerMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.INVALID_REQUEST:
                    errorMessage = Resources.UmceInvalidRequestMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.INVALID_RESPONSE:
                    errorMessage = Resources.UmceInvalidResponseMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NO_MEMORY:
                    errorMessage = Resources.UmceUnitNoMemoryMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_FOUND:
                    errorMessage = Resources.UmceUnitFileNotFoundMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_PATH_TOO_LONG:
                    errorMessage = Resources.UmceUnitPathTooLongMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_BAD_PATHNAME:
                    errorMessage = Resources.UmceUnitBadPathnameMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_IS_NOT_DIR:
                    errorMessage = Resources.UmceUnitIsNotDirMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_OPENED:
                    errorMessage = Resources.UmceUnitFileNotOpenedMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_ACCESS_DENIED:
                    errorMessage = Resources.UmceUnitFileAcccessDeniedMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_IO_ERROR:
                    errorMessage = Resources.UmceUnitFileIoErrorMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_DISABLE:
                    errorMessage = Resources.UmceUnitDiskDisableMessage;
                    break;
                // Catches every enum value not named above.
                default:
                    errorMessage = Resources.UmceUnknownErrorMessage;
                    break;
            }

            return errorMessage;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// GiveFeedback イベントハンドラ
        /// コントロールがフィードバックをどのように表示するかを決定するために、ドラッグアンドドロップ操作中に発生します。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void lsvFile_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Keeps the last effect the target reported during the drag, because QueryContinueDrag
            // cannot read it from its own arguments.
            dragDropEffects = e.Effect;
        }

        /// <summary>
        /// ColumnClick イベントハンドラです。
        /// リストビューの列がクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">イベントの送信者。</param>
        /// <param name="e">イベント引数。</param>
        /// <remarks>
        /// リストビューの列ヘッダがクリックされたときに、
        /// 列ヘッダの情報を条件にソートします。
        /// </remarks>
        private void lsvFile_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // クリックされた列が、以前とは違う場合
            if (e.Column != sorter.Column)
            {
                // メンバ変数のカラムを今回クリックされた列に変更
                sorter.Column = e.Column;
                // ソート順を設定(昇順)
                sorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {   // 以前とクリックされた列が同じだったら、
                // Clicking the same column again flips the order. For example, name ascending
                // becomes descending and then ascending again, while a new column always starts
                // ascending.
                if (sorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    sorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    sorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            // ソートを実行
            lsvFile.Sort();
        }

        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        /// <param name="umcex"></param>
        private void showErrorMessage(DZClientlibCommunicationException umcex)
        {
            // Combines the text from UmceErrorCode2ErrorMessage with a second line that depends on
            // the code group: a download-failure hint, a close-the-browser hint, or a separate
            // text for UNIT_IS_NOT_DIR.
            string errorMessage = "";
            switch (umcex.ErrorCode)
            {
                case DZClientlibCommunicationErrorCodeEnum.UNIT_IS_NOT_DIR:
                    errorMessage = Resources.FileBrowseOpenFileMessage;
                    break;
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NOT_FOUND:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_FOUND:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_PATH_TOO_LONG:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_BAD_PATHNAME:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_OPENED:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_ACCESS_DENIED:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_IO_ERROR:
                // These path, file and disk codes add the download-failure text after one line
                // break.
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_FULL:
                    errorMessage = string.Format("{0}\r\n{1}"
                        , UmceErrorCode2ErrorMessage(umcex.ErrorCode)
                        , Resources.FailToDownloadFileMessage);
                    break;
                // A disabled disk uses a blank line before the close-the-browser text, while the
                // default case uses a single line break.
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_DISABLE:
                    errorMessage = string.Format("{0}\r\n\r\n{1}"
                        , UmceErrorCode2ErrorMessage(umcex.ErrorCode)
                        , Resources.PleaseCloseFileBrowserMessage);
                    break;
                default:
                    errorMessage = string.Format("{0}\r\n{1}"
                        , UmceErrorCode2ErrorMessage(umcex.ErrorCode)
                        , Resources.PleaseCloseFileBrowserMessage);
                    break;
            }

            // Shown with this form as owner, unlike the other CtrlError boxes in this form.
            CtrlError obWinError = new CtrlError(GuiIconIdType.Exclamation
                            , 0x00
                            , 0
                            , errorMessage);
            obWinError.ShowMessageBox(this);
        }

        /// <summary>
        /// PLCからファイル一覧を取得。(引数はファイルパス)
        /// </summary>
        /// <param name="Path">一覧取得対象のパス</param>
        /// <param name="unitFileInfoArray">FileDirectoryInfo[]</param>
        /// <returns>CDZClientlibErr</returns>
        private uint GetFileListForUnit(string Path, ref FileDirectoryInfo[] unitFileInfoArray)
        {
            // Works through three steps, each only if the one before succeeded: the PLC type
            // check, the drive selection, and the file-list fetch. The code of the first failing
            // step is returned and the array is left unchanged.
            uint retConst = CDZClientlibErr.DZCLILIB_SUCCESS;

            //対象のCPUかどうか調べる。
            retConst = DataManager.CheckPLCType();

            if (retConst == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // Falls back to the SD card when the combo box has no value yet, for example
                // before its data source is bound.
                PLCDriveNo plcDriveNo = PLCDriveNo.MemoryCard3;
                if (cboMemory.SelectedValue != null)
                {
                    //メモリ選択コンボボックスの取得
                    plcDriveNo = (PLCDriveNo)cboMemory.SelectedValue;
                }
                // The drive is set for every listing from the current combo value, so the listing
                // always comes from the drive that is displayed.
                retConst = DataManager.GetInstance().SetDriveData(plcDriveNo);
                if (retConst == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    //FileList取得
                    DZClientlib.DZStruct.STFILELIST_LLUTIL[] fileListArray = new DZClientlib.DZStruct.STFILELIST_LLUTIL[0];
                    // maxItem is passed by reference with an initial value of 1000, and the
                    // library may update it. It is compared with the kept count after the loop.
                    int maxItem = 1000;
                    //UNITのロングファイル名取得に対応したメソッドを使用する。
                    retConst = DataManager.GetAllFileListForLFN(Path, ref fileListArray, ref maxItem);
                    if (retConst == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        int listNum = fileListArray.Length;
                        // The array is first sized to the full raw count. Skipped entries leave
                        // unused slots at the end, which the resize after the loop removes.
                        Array.Resize(ref unitFileInfoArray, listNum);
                        int cnt = 0;
                        for (int i = 0; i < listNum; i++)
                        {
                            UnitFileAttributes unitFileAttribute = (UnitFileAttributes)fileListArray[i].cAttribute;

                            // Only these exact attribute bytes are kept. A combination not listed,
                            // such as read-only plus archive, skips the entry, and the hidden and
                            // system cases are dropped by the checks below.
                            switch ((byte)unitFileAttribute)
                            {
                                case 0x00:  // 通常
                                    unitFileAttribute = UnitFileAttributes.NORMAL;
                                    break;
                                case 0x01:  // 読み取り専用
                                    unitFileAttribute = UnitFileAttributes.READONLY;
                                    break;
                                case 0x02:  // 隠し
                                    unitFileAttribute = UnitFileAttributes.HIDDEN;
                                    break;
                                case 0x04:  // システム
                                    unitFileAttribute = UnitFileAttributes.SYSTEM;
                                    break;
                                case 0x10:  // ディレクトリ
                                    unitFileAttribute = UnitFileAttributes.DIRECTORY;
                                    break;
                                case 0x20:  // アーカイブ
                                    unitFileAttribute = UnitFileAttributes.ARCHIVE;
                                    break;
                                case 0x30:  // ディレクトリ＋アーカイブ
                                    unitFileAttribute = UnitFileAttributes.DIRECTORY | UnitFileAttributes.ARCHIVE;
                                    break;
                                default:      //取得対象外とする。
                                    continue;
                            }
                            #region 隠しフォルダ対応
                            //隠しフォルダ、ファイルは表示しない。
                            if ((unitFileAttribute & UnitFileAttributes.HIDDEN) == UnitFileAttributes.HIDDEN)
                            {
                                // Hidden entries never reach the list, so they cannot be
                                // navigated, downloaded or deleted from this form.
                                continue;
                            }
                            #region システムファイル対応
                            //システムファイルは表示しない。
                            if ((unitFileAttribute & UnitFileAttributes.SYSTEM) == UnitFileAttributes.SYSTEM)
                            {
                                continue;
                            }
                            #endregion
                            #endregion

                            //ロングファイル名が存在しない。
                            string fileName = null;
                            // Without a long name, the padded short name is rebuilt. Folders lose
                            // trailing spaces and dots, and files are rejoined around the last
                            // dot.
                            if (fileListArray[i].szLongFileName.Length == 0)
                            {
                                if ((unitFileAttribute & UnitFileAttributes.DIRECTORY) == UnitFileAttributes.DIRECTORY)
                                {
                                    char[] Dir = fileListArray[i].szFileName.ToCharArray();
                                    // Entries whose short name starts with '.' (the "." and ".."
                                    // entries) are skipped so the list shows no self or parent
                                    // links.
                                    if (Dir[0] == '.')
                                    {
                                        //.または..は表示しない。
                                        continue;
                                    }
                                    // Trims trailing padding: for example, "DATA" padded with
                                    // spaces and a dot becomes "DATA".
                                    char[] trimChars = { ' ', '.' };
                                    fileName = fileListArray[i].szFileName.TrimEnd(trimChars);
                                }
                                else
                                {
                                    //XXXXXXXX   .ext　→　XXXXXXXX.ext
                                    int fileNameIndex = fileListArray[i].szFileName.LastIndexOf('.');
                                    // Splits at the last dot. For example, "DATA    .CSV" gives
                                    // "DATA    " and ".CSV", which join to "DATA.CSV" after the
                                    // name part is trimmed.
                                    string fileMeiBuff = fileListArray[i].szFileName.Remove(fileNameIndex);
                                    string extentionBuff = fileListArray[i].szFileName.Substring(fileNameIndex);
                                    // An extension part of only the dot and spaces means no
                                    // extension, so only the trimmed base name is kept.
                                    if (extentionBuff.TrimEnd(' ') == ".")    //拡張子がない場合
                                    {
                                        fileName = fileMeiBuff.TrimEnd(' ');
                                    }
                                    else
                                    {
                                        // The extension part is appended as it was stored, without
                                        // trimming.
                                        fileName = fileMeiBuff.TrimEnd(' ') + fileListArray[i].szFileName.Substring(fileNameIndex);    //XXXXXXXX   .ext　  to  XXXXXXXX.ext
                                    }
                                }

                            }
                            else
                            {
                                //ロングファイル名が存在する。
                                fileName = fileListArray[i].szLongFileName;
                            }

                            //更新日時の取得
                            DateTime LastWriteTime = new DateTime((int)((fileListArray[i].wLastDay >> 9) + 1980), (int)((fileListArray[i].wLastDay >> 5) & 0x0f), (int)(fileListArray[i].wLastDay & 0x1f), (int)(fileListArray[i].wLastTime >> 11), (int)((fileListArray[i].wLastTime >> 5) & 0x3f), (int)((fileListArray[i].wLastTime & 0x1f) * 2));

                            // The timestamp above uses the FAT packed format: the date holds years
                            // since 1980 in its top seven bits, the month in bits 5–8 and the day
                            // in the low five bits. The time holds hours, minutes, and seconds
                            // halved, so a stored 15 in the low bits means 30 seconds.
                            unitFileInfoArray[cnt++] = new FileDirectoryInfo(fileName, fileListArray[i].lFileSize, LastWriteTime, unitFileAttribute);
                        }
                        // Drops the unused slots left by skipped entries so callers see only kept
                        // entries. The array stays at full length when the kept count equals
                        // maxItem.
                        if (cnt != maxItem)
                        {
                            Array.Resize(ref unitFileInfoArray, cnt);
                        }
                    }
                }
            }
            return retConst;
        }

        /// <summary>
        /// Handles Enter before the AcceptButton: with exactly one folder selected, it opens that
        /// folder and makes the following btnDownload_Click skip once.
        /// </summary>
        private void lsvFile_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Return is handled. Other keys reach lsvFile_KeyDown as usual.
            if (e.KeyCode == Keys.Return)
            {
                //ディレクトリが1件選択されている場合は移動し、
                //保存ボタン（AcceptButton）の処理を抑止する。
                ListView.SelectedListViewItemCollection currentList = lsvFile.SelectedItems;
                // A single folder counts only when its icon index is 0. Several items, or a single
                // file, leave Enter to trigger the download through the AcceptButton.
                if ((currentList.Count == 1) && (currentList[0].ImageIndex == 0))
                {
                    lsvFile_DoubleClick(null, null);
                    this.m_btnSaveFlg = false;
                }
            }
        }

        /// <summary>
        /// Sets one folder as both the folder picker's selection and the save dialog's start
        /// folder, so the next download opens there.
        /// </summary>
        public void SetBrowserDialogSavePath(string Path)
        {
            folderBrowserDialog1.SelectedPath = Path;
            saveFileDialog1.InitialDirectory = Path;
        }
        /// <summary>
        /// Returns the folder picker's current selection, which btnDownload_Click updates after
        /// every successful save choice.
        /// </summary>
        public string GetBrowserDialogSavePath()
        {
            return folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The designer turns on OwnerDraw for lsvFile. These three handlers hand header, item and
        /// subitem painting back to the default drawing.
        /// </summary>
        private void lsvFile_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lsvFile_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lsvFile_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        #endregion

        /// <summary>
        /// Runs when the user changes the drive. It checks the SD card when that is chosen, then
        /// always resets to the default path and redraws.
        /// </summary>
        private void cboMemory_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //SDメモリーカードを選択した場合、SDメモリーカードの状態を確認する
            if ((PLCDriveNo)cboMemory.SelectedValue == PLCDriveNo.MemoryCard3)
            {
                // Only choosing the SD card triggers this check. A missing drive shows the message
                // and switches the selection to data memory without running this handler again.
                uint errResult = DataManager.IsLoggingDir();
                if (errResult == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)//SDメモリーカードの設定が不正
                {
                    //SDメモリーカード　未挿入・未初期化のエラー
                    CtrlError obWinError = new CtrlError(GuiIconIdType.Exclamation, 0x00, 0, Resources.NotInstalledSDMemoryCardMsgReferDataMemory);
                    obWinError.ShowMessageBox();

                    //データメモリを選択
                    // コンボボックス取得
                    this.cboMemory.SelectedIndexChanged -= new System.EventHandler(this.cboMemory_SelectedIndexChanged);
                    // The handler is detached so the programmatic switch does not start a second
                    // redraw.
                    this.cboMemory.SelectedValue = PLCDriveNo.DataMemory;
                    this.cboMemory.SelectedIndexChanged += new System.EventHandler(this.cboMemory_SelectedIndexChanged);
                }
            }

            //アドレス欄の初期値を設定
            this.txtAddress.Text = Resources.FileBrowseSDDefaultPath;
            // The path is reset because the old folder may not exist on the other drive. The
            // listing then starts again from the default path.
            m_strDispPath = Resources.FileBrowseSDDefaultPath;

            if (m_strDispPath != null)
            {
                // Redraw handles its own cab and I/O checks. On failure, the path and address set
                // here stay, while the list keeps the previous drive's items.
                Redraw(m_strDispPath);
                Cursor.Current = currentCursor;
            }
            else
            {
                MessageBox.Show(this, Resources.FileBrowseUpdateErrMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
#endregion
