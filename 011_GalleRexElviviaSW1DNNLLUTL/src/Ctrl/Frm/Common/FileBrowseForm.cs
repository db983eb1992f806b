/*
 * Lets the user browse the SD memory card of a connected unit: it lists folders and files, moves
 * between folders, downloads files to the PC by button or by drag-and-drop, and deletes files or
 * folders. Every listing goes through Redraw, which checks the connection and the selected CPU I/O
 * number and then calls ListView_Display. ListView_Display fetches entries through
 * GetFileListForUnit, fills the list view and records the shown folder in m_strDispPath, from
 * which navigation, download, delete and drag build their unit paths. Download and delete re-run
 * StartUseCab and the I/O-number check before touching the unit; when the selection has changed
 * they close and dispose the form, as Redraw does. Drag-out offers paths inside a hidden temporary
 * folder and downloads into that folder only at the moment of the drop; the folder is emptied at
 * each drag start and deleted when the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Parts;

using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using DZStruct = GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common {
    /// <summary>
    /// ファイルブラウザー画面クラス
    /// </summary>
    public class FileBrowseForm : DialogForm {

        /// <summary>
        /// The unit folder currently listed. ListView_Display assigns it only after a listing
        /// succeeds, so a failed move leaves the previous folder here, and later refreshes,
        /// downloads and deletes keep working on that folder.
        /// </summary>
        private string m_strDispPath = Properties.Resources.FileBrowseSDDefaultPath;    // 実際に表示している親ディレクトリパスを保存する変数
        /// <summary>
        /// Disposed in FileBrowseForm_FormClosing.
        /// </summary>
        private WaitForm waitForm = new WaitForm();

        /// <summary>
        /// lsvFile_PreviewKeyDown sets this to false when Enter opens a folder. btnDownload is the
        /// form's AcceptButton, so the same Enter press can also reach btnDownload_Click, which
        /// sees false, resets it to true and returns without downloading.
        /// </summary>
        private bool m_btnSaveFlg = true;   // enterで保存ボタンを不許可にするフラグ
        /// <summary>
        /// A progress dialog object separate from m_ProgressDlg; ProgressDlgOpen and
        /// ProgressDlgClose work only on m_ProgressDlg.
        /// </summary>
        private CtrlProgressDlg ProgressDlg = new CtrlProgressDlg();

        /// <summary>
        /// ドラッグ＆ドロップで書き込む際に作用する一時ファイルの保存フォルダパス
        /// </summary>
        private string m_strPcTempPath = "";
        /// <summary>
        /// ドラッグ＆ドロップ中にダウンロードしたファイル群のファイル名の配列を保存する変数
        /// </summary>
        private string[] m_strUnitFile;
        /// <summary>
        /// ドラッグ＆ドロップ中に相手側に移動したか判断するフラグ
        /// </summary>
        private bool m_bDoDropFlg = false;
        /// <summary>
        /// ドラッグ＆ドロップ中の実行結果として、UMCの結果を保存する変数
        /// </summary>
        private uint m_DropResult = CDZClientlibErr.DZCLILIB_SUCCESS;
        /// <summary>
        /// 一覧のソート用の情報を保持するオブジェクト
        /// </summary>
        private FileListViewColumnSorter sorter = null;

        /// <summary>
        /// リソースの破棄
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the designer container made in InitializeComponent is disposed here; the
            // progress dialogs are closed by their own helpers.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowseForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.lsvFile = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblStatic001 = new System.Windows.Forms.Label();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnParentDirectory = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtAddress = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomBrowserAdressTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lsvFile.AccessibleDescription = null;
            this.lsvFile.AccessibleName = null;
            resources.ApplyResources(this.lsvFile, "lsvFile");
            this.lsvFile.AllowDrop = true;
            this.lsvFile.BackgroundImage = null;
            this.lsvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderSize,
            this.columnHeaderDateTime});
            this.lsvFile.Name = "lsvFile";
            this.lsvFile.OwnerDraw = true;
            this.lsvFile.SmallImageList = this.imageList1;
            this.lsvFile.UseCompatibleStateImageBehavior = false;
            this.lsvFile.View = System.Windows.Forms.View.Details;
            this.lsvFile.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lsvFile_QueryContinueDrag);
            this.lsvFile.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lsvFile_DrawColumnHeader);
            this.lsvFile.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lsvFile_DrawItem);
            this.lsvFile.DoubleClick += new System.EventHandler(this.lsvFile_DoubleClick);
            this.lsvFile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvFile_ColumnClick);
            this.lsvFile.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lsvFile_PreviewKeyDown);
            this.lsvFile.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lsvFile_GiveFeedback);
            this.lsvFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvFile_KeyDown);
            this.lsvFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvFile_ItemDrag);
            this.lsvFile.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lsvFile_DrawSubItem);
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            resources.ApplyResources(this.columnHeaderDateTime, "columnHeaderDateTime");
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder1.gif");
            this.imageList1.Images.SetKeyName(1, "cfg.ico");
            this.imageList1.Images.SetKeyName(2, "csv.ico");
            this.imageList1.Images.SetKeyName(3, "bin.ico");
            this.imageList1.Images.SetKeyName(4, "etc.ico");
            this.imageList1.Images.SetKeyName(5, "system.ico");
            this.imageList1.Images.SetKeyName(6, "evt.ico");
            this.lblStatic001.AccessibleDescription = null;
            this.lblStatic001.AccessibleName = null;
            resources.ApplyResources(this.lblStatic001, "lblStatic001");
            this.lblStatic001.Name = "lblStatic001";
            this.btnMove.AccessibleDescription = null;
            this.btnMove.AccessibleName = null;
            resources.ApplyResources(this.btnMove, "btnMove");
            this.btnMove.BackgroundImage = null;
            this.btnMove.Name = "btnMove";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            this.btnParentDirectory.AccessibleDescription = null;
            this.btnParentDirectory.AccessibleName = null;
            resources.ApplyResources(this.btnParentDirectory, "btnParentDirectory");
            this.btnParentDirectory.BackgroundImage = null;
            this.btnParentDirectory.Name = "btnParentDirectory";
            this.btnParentDirectory.UseVisualStyleBackColor = true;
            this.btnParentDirectory.Click += new System.EventHandler(this.btnParentDirectory_Click);
            this.btnDownload.AccessibleDescription = null;
            this.btnDownload.AccessibleName = null;
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.BackgroundImage = null;
            this.btnDownload.ImageList = this.imageList2;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "upload.ico");
            this.imageList2.Images.SetKeyName(1, "download.ico");
            this.imageList2.Images.SetKeyName(2, "delete.ico");
            this.imageList2.Images.SetKeyName(3, "rename.ico");
            this.imageList2.Images.SetKeyName(4, "directory.ico");
            this.imageList2.Images.SetKeyName(5, "direct.png");
            this.imageList2.Images.SetKeyName(6, "upload.png");
            this.imageList2.Images.SetKeyName(7, "download.png");
            this.imageList2.Images.SetKeyName(8, "delete.png");
            this.imageList2.Images.SetKeyName(9, "rename.png");
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.ImageList = this.imageList2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.btnUpdate.AccessibleDescription = null;
            this.btnUpdate.AccessibleName = null;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackgroundImage = null;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.txtAddress.AccessibleDescription = null;
            this.txtAddress.AccessibleName = null;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BackgroundImage = null;
            this.txtAddress.InputKanaFlg = false;
            this.txtAddress.IsRequired = false;
            this.txtAddress.ItemName = null;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.StringValue = "";
            this.txtAddress.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtAddress_PreviewKeyDown);
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            this.AcceptButton = this.btnDownload;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnParentDirectory);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.lblStatic001);
            this.Controls.Add(this.lsvFile);
            this.Controls.Add(this.btnClose);
            this.DialogCancelButton = this.btnClose;
            this.DoubleBuffered = true;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileBrowseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FileBrowseForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileBrowseForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileBrowseForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView lsvFile;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        /// <summary>
        /// Supplies the list view's small icons, and its order fixes what each ImageIndex means.
        /// The code tests ImageIndex == 0 everywhere to tell a folder from a file, so the folder
        /// image must stay at index 0; indexes 1 to 4 are the cfg, csv, bin and etc icons chosen in
        /// ListView_Display.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblStatic001;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnParentDirectory;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnUpdate;
        private CustomBrowserAdressTextBox txtAddress;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// The progress dialog shown while a listing is fetched. A non-null value means one is
        /// open, which lets ProgressDlgOpen skip opening a second one.
        /// </summary>
        private CtrlProgressDlg m_ProgressDlg = null;
        /// <summary>
        /// Created in FileBrowseForm_Load; the download, delete and drop handlers each create their
        /// own DZClientlibCommunication instead of using this one.
        /// </summary>
        private DZClientlibCommunication dzClient;

        /// <summary>
        /// Draging Effect
        /// </summary>
        private DragDropEffects dragDropEffects = 0;

        #region Constructor

        /// <summary>
        /// Builds the controls and then picks and creates the hidden temporary folder used by
        /// drag-and-drop; a failure to create it only shows a message.
        /// </summary>
        public FileBrowseForm() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Limits what can be typed into the address bar to 150 characters.
            this.txtAddress.MaxLength = 150;
            m_btnSaveFlg = true;
            Microsoft.Win32.RegistryKey rkSoftware = null;

            //保存用テンポラリパス設定
            try {
                // Starts from the user's temp folder. If that folder is missing, an install path
                // is read from the machine registry instead, with the current working directory as
                // the default when the value is absent.
                this.m_strPcTempPath = System.IO.Path.GetTempPath();
                DirectoryInfo SDi = new DirectoryInfo(this.m_strPcTempPath);
                if (!SDi.Exists) {
                    rkSoftware = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Properties.Resources.CurrentVersionRegistry);
                    string path = (string)rkSoftware.GetValue(Properties.Resources.CurrentVersionInstallPathRegistryKey, System.IO.Directory.GetCurrentDirectory());
                    this.m_strPcTempPath = path;
                }
                // Trailing backslashes are trimmed before the PC root separator and the temp
                // folder name are appended, so a base of "C:\Temp\" or "C:\Temp" gives the same
                // result.
                this.m_strPcTempPath = this.m_strPcTempPath.TrimEnd(new char[] { '\\' }) + Properties.Resources.FileBrowsePcRootPath + Properties.Resources.FileBrowseSaveTemp;
            } catch (System.Exception) {
                // Any exception in the steps above, such as a registry key that cannot be opened,
                // falls back to the same folder names on drive C:.
                this.m_strPcTempPath = "C:" + Properties.Resources.FileBrowsePcRootPath + Properties.Resources.FileBrowseSaveTemp;
            } finally {
                // The registry handle is closed whether or not the lookup succeeded.
                if (rkSoftware != null) {
                    rkSoftware.Close();
                }
            }
            // Last fallback, based on the current working directory, for an empty result.
            if (this.m_strPcTempPath.Length == 0) {
                this.m_strPcTempPath = System.IO.Directory.GetCurrentDirectory() + Properties.Resources.FileBrowsePcRootPath + Properties.Resources.FileBrowseSaveTemp;
            }

            //ディレクトリのアクセス権限エラーによる例外処理
            try {
                // DirectoryInfo.Create does nothing when the folder already exists. The Hidden
                // attribute keeps the downloaded temporary files out of normal view.
                DirectoryInfo Di = new DirectoryInfo(this.m_strPcTempPath);
                Di.Create();
                Di.Attributes |= FileAttributes.Hidden;
            } catch (System.Exception) {
                // On failure the path is kept anyway. lsvFile_ItemDrag deletes and recreates the
                // folder itself before each drag, so it tries again there.
                MessageBox.Show(this, Properties.Resources.FileBrowseErrMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Mathod
        #region 初期化関連
        /// <summary>
        /// ロード時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileBrowseForm_Load(object sender, EventArgs e) {
            // The address bar starts at the default SD path, the same value m_strDispPath holds
            // before the first listing.
            this.txtAddress.Text = Properties.Resources.FileBrowseSDDefaultPath;
            // DataManagerを取得しておく
            DataManager dm = DataManager.GetInstance();

            //OnLineブラウザダイアログ
            dzClient = new DZClientlibCommunication();

            //一覧表示用の初期化
            this.sorter = new FileListViewColumnSorter();
            // Column 0 is the name column. lsvFile_ColumnClick changes this same sorter object, so
            // the sort state lasts across refreshes.
            this.sorter.Column = 0;
            this.sorter.Order = System.Windows.Forms.SortOrder.Ascending;
            this.lsvFile.ListViewItemSorter = this.sorter;
        }
        #endregion

        #region GetterSetter

        /// <summary>
        /// Public entry that prepares the first listing. It returns false, after showing a message,
        /// when the connection cannot be started or the logging drive or folder is missing. It
        /// returns true once a listing has been attempted, even if that listing reported an error
        /// itself.
        /// </summary>
        public bool InitOnlineFileBrowseForm(System.Windows.Forms.Form owner) {
            //接続状態の確認
            DataManager dm = DataManager.GetInstance();
            // The connection is checked before any progress dialog exists, so a failure here has
            // nothing to close.
            UInt32 ret = dm.StartUseCab();

            if (ret != CDZClientlibErr.DZCLILIB_SUCCESS) {
                dm.ShowNaviErrorMessage();
                return false;
            }
            // The progress dialog is owned by the caller's form. ListView_Display later finds it
            // already open, reuses it and closes it in its finally block.
            ProgressDlgOpen(owner);

            //ロギングフォルダの確認
            UInt32 retDir = DataManager.IsLoggingDir();
            // A missing drive and a missing logging folder are reported differently. Both close
            // the progress dialog first, so the message box appears with no progress dialog open.
            if (retDir == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR) {
                CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseNotFoundDriveMessage);

                ProgressDlgClose();
                cError.ShowMessageBox();
                return false;
            }
            if (retDir == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR) {
                CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseNotFoundDirectoryMessage);

                ProgressDlgClose();
                cError.ShowMessageBox();
                return false;
            }

            // m_strDispPath still holds its initial default SD path here, so the first listing is
            // of that folder.
            Redraw(this.m_strDispPath);

            return true;
        }

        /// <summary>
        /// Dialog Title Setter
        /// ファイルブラウザのTitleバーにConnect Route名を表示する
        /// </summary>
        /// <param name="dm"></param>
        private void SetDialogTitle(DataManager dm) {
            // Builds the title as "dialog text - series(route)". R-series projects with the A or B
            // system selected get a fourth part, for example "Text - Series(Route)(SystemA)".
            string strRoute = dm.AttachedData.ConnectSettingData.StrConnectRoute;

            if (dm.ProjectData.ProjectFileData.IsLCPU()) {
                this.Text = String.Format("{0} - {1}({2})",
                                          Properties.Resources.FileBrowseFormDialogText,
                                          Properties.Resources.LCPUSeriesName,
                                          strRoute
                                          );
            } else if (dm.ProjectData.ProjectFileData.IsRCPU()) {
                ResetConnectSettingValue resetconnect = new ResetConnectSettingValue();
                // The A/B choice comes from the static AfterIONumber mapped through GetABIONumber;
                // any other value leaves the system part out of the title.
                CommunicationEnum.SelectCPUABIONumber ionumber = ResetConnectSettingValue.GetABIONumber(ResetConnectSettingValue.AfterIONumber);
                if (ionumber == CommunicationEnum.SelectCPUABIONumber.A_SYSTEM) {
                    this.Text = String.Format("{0} - {1}({2})({3})",
                                               Properties.Resources.FileBrowseFormDialogText,
                                               Properties.Resources.RCPUSeriesName,
                                               strRoute,
                                               Properties.Resources.Systempath_A
                                               );
                } else if (ionumber == CommunicationEnum.SelectCPUABIONumber.B_SYSTEM) {
                    this.Text = String.Format("{0} - {1}({2})({3})",
                                               Properties.Resources.FileBrowseFormDialogText,
                                               Properties.Resources.RCPUSeriesName,
                                               strRoute,
                                               Properties.Resources.Systempath_B
                                               );
                } else {
                    this.Text = String.Format("{0} - {1}({2})",
                                   Properties.Resources.FileBrowseFormDialogText,
                                   Properties.Resources.RCPUSeriesName,
                                   strRoute
                                   );
                }
            } else if (dm.ProjectData.ProjectFileData.IsFX5CPU()) {
                this.Text = String.Format("{0} - {1}({2})",
                                          Properties.Resources.FileBrowseFormDialogText,
                                          Properties.Resources.FX5CPUSeriesName,
                                          strRoute
                                          );
            } else {    // QCPUの場合
                // Every project that is not L, R or FX5 lands here and uses the Q-series name.
                this.Text = String.Format("{0} - {1}({2})",
                                          Properties.Resources.FileBrowseFormDialogText,
                                          Properties.Resources.QCPUSeriesConnectSettingName,
                                          strRoute
                                          );
            }
        }

        #endregion

        #region イベント関連

        /// <summary>
        /// Runs on every close, including the close-and-dispose done when the I/O number changes.
        /// </summary>
        private void FileBrowseForm_FormClosing(object sender, FormClosingEventArgs e) {

            waitForm.Dispose();

            //テンポラリパスのファイルを削除する
            try {
                // The recursive delete removes the temp folder and any files left from drags.
                // Errors such as locked files are ignored, so closing goes on regardless.
                DirectoryInfo Di = new DirectoryInfo(this.m_strPcTempPath);
                if (Di.Exists) {
                    Di.Delete(true);
                }
            } catch (System.Exception) {
            }
        }
        private void FileBrowseForm_FormClosed(object sender, FormClosedEventArgs e) {
        }

        /// <summary>
        /// Close button clicked
        /// </summary>
        private void btnClose_Click(Object sender, EventArgs e) {
            // btnClose is also the DialogCancelButton and has DialogResult Cancel, so Escape
            // reaches the same close path.
            this.Close();
        }

        #endregion

        #region ProgressDlg関連

        /// <summary>
        /// Opens a dialog only when none is open. This lets nested callers such as
        /// InitOnlineFileBrowseForm and then ListView_Display share one dialog, and one
        /// ProgressDlgClose ends it.
        /// </summary>
        private void ProgressDlgOpen(System.Windows.Forms.Form owner) {
            if (this.m_ProgressDlg == null) {
                this.m_ProgressDlg = new CtrlProgressDlg();
                this.m_ProgressDlg.Title = Properties.Resources.MessageBoxCaption;
                this.m_ProgressDlg.Message = Properties.Resources.FileBrowseListViewMsg;
                // A marquee bar shows activity without a percentage, because the listing call
                // reports no progress.
                this.m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                this.m_ProgressDlg.Show(owner, true, false);
            }
        }

        /// <summary>
        /// 画面が再表示
        /// </summary>
        private void ProgressDlgClose() {
            // Does nothing when no dialog is open. After closing, it repaints this form and gives
            // it focus, and the null reset lets the next ProgressDlgOpen create a fresh dialog.
            if (this.m_ProgressDlg != null) {
                this.m_ProgressDlg.Dispose();
                this.m_ProgressDlg.Close();
                this.m_ProgressDlg = null;
                this.Refresh();
                this.Focus();
            }
        }
        #endregion

        #region 一覧を創るメソッド

        /// <summary>ファイルブラウザを再描画する処理を行ないます
        /// 
        /// </summary>
        /// <param name="strPath">
        /// 再表示させるカレントパス
        /// </param>;
        private void Redraw(String strPath) {
            //接続状態の確認
            DataManager dm = DataManager.GetInstance();

            // Each redraw re-checks the connection first. On failure it closes any progress dialog
            // the caller opened before showing the error, and the list is left unchanged.
            UInt32 ret = dm.StartUseCab();

            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret) {
                ProgressDlgClose();
                DataManager.GetInstance().ShowNaviErrorMessage();
                return;
            }

            // When the selected CPU I/O number differs from the one used at connection, the form
            // closes and disposes itself and no listing runs.
            ResetConnectSettingValue resetconnect = new ResetConnectSettingValue();
            bool bIsChanged = false;
            bIsChanged = resetconnect.IsChangedSelectCPUIONumber();
            if (bIsChanged) {
                ProgressDlgClose();
                MessageBox.Show(this, Properties.Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }
            // The title is refreshed only after a successful listing, so a failed one keeps the
            // previous title.
            UInt32 retError = ListView_Display(strPath);
            if (retError == CDZClientlibErr.DZCLILIB_SUCCESS) {
                this.SetDialogTitle(dm);
            }

            //ルートを表示している場合は親フォルダボタンを無効にする
            if (string.Compare(m_strDispPath, "/", true) == 0) {
                // The comparison above is case-insensitive against "/" and uses m_strDispPath,
                // which changes only on success. After a failed move the button therefore still
                // matches the folder on screen.
                this.btnParentDirectory.Enabled = false;
            } else {
                this.btnParentDirectory.Enabled = true;
            }
        }

        /// <summary>
        /// データー一覧
        /// </summary>
        /// <param name="strPath"></param>
        private UInt32 ListView_Display(String strPath) {
            // Reuses a progress dialog the caller already opened. The inner finally closes it
            // before the outer catch shows any message.
            ProgressDlgOpen(this);
            UInt32 ret = CDZClientlibErr.DZCLILIB_SUCCESS;

            try {
                try {
                    // Starts as an empty array so GetFileListForUnit gets a non-null reference; it
                    // resizes the array on success.
                    FileDirectoryInfo[] unitFileInfoArray = new FileDirectoryInfo[0];
                    // Collapses every run of two or more slashes into one, for example
                    // "/LOG//DATA///" becomes "/LOG/DATA/". The collapsed value is also what gets
                    // stored as the shown path.
                    Regex rex = new Regex("[/]{2,}");

                    /* ファイルブラウザからスラッシュがたくさん含まれる
                     * カレントフォルダの文字列が返却される現象を抑止するための処理 */
                    strPath = rex.Replace(strPath, "/");

                    /*ファイルブラウザはリモートのデバイス情報をダウロードした処理*/
                    ret = GetFileListForUnit(strPath.Replace(Properties.Resources.FileBrowseRootPath, Properties.Resources.FileBrowsePcRootPath), ref unitFileInfoArray);
                    // A failure becomes an exception so control skips the list clearing and the
                    // path update and goes straight to the catch, which picks a message from ret.
                    // The list keeps its previous contents.
                    if (ret != CDZClientlibErr.DZCLILIB_SUCCESS) {
                        throw new DZClientlibCommunicationException();
                    }

                    /**リモートディレクトリ情報を一覧に表示する**/
                    //リストビューのクリア
                    this.lsvFile.Items.Clear();


                    //ディレクトリ名順にソート
                    if (unitFileInfoArray != null) {
                        // Exchange sort by Name using culture-aware String.Compare. For [c, a, b]:
                        // pass i=0 swaps c and a to give [a, c, b], and pass i=1 swaps c and b to
                        // give [a, b, c].
                        int i, j;
                        FileDirectoryInfo tmp_u;

                        for (i = 0; i < unitFileInfoArray.Length - 1; i++) {
                            for (j = i + 1; j < unitFileInfoArray.Length; j++) {
                                if (String.Compare(unitFileInfoArray[i].Name, unitFileInfoArray[j].Name) > 0) {
                                    tmp_u = unitFileInfoArray[i];
                                    unitFileInfoArray[i] = unitFileInfoArray[j];
                                    unitFileInfoArray[j] = tmp_u;
                                }
                            }
                        }

                        //フォルダを一覧表示させる
                        for (int u = 0; u < unitFileInfoArray.Length; u++) {
                            // Folders are added in this first pass and files in the second, so
                            // folders come before files in insertion order.
                            if ((unitFileInfoArray[u].Attributes & UnitFileAttributes.DIRECTORY) == UnitFileAttributes.DIRECTORY) {
                                ListViewItem item = new ListViewItem();

                                item.Text = unitFileInfoArray[u].Name;
                                // Index 0 is the folder marker that the download, delete, drag and
                                // Enter handlers test.
                                item.ImageIndex = 0;        //フォルダアイコンをセットします。
                                // Folders get an empty size column.
                                item.SubItems.Add(string.Empty);

                                //日時のフォーマット
                                System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
                                // Cached culture data is cleared and the culture is looked up by
                                // its name. Its short date and short time patterns are then joined
                                // with a space; for en-US that gives "M/d/yyyy h:mm tt".
                                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());
                                String strFormatString = String.Format("{0} {1}", ci.DateTimeFormat.ShortDatePattern, ci.DateTimeFormat.ShortTimePattern);
                                item.SubItems.Add(unitFileInfoArray[u].LastWriteTime.ToString(strFormatString));

                                // The FileDirectoryInfo travels in Tag, so each item keeps its raw
                                // size, time and attributes and not only the display strings.
                                item.Tag = unitFileInfoArray[u];

                                this.lsvFile.Items.Add(item);
                            }
                        }
                        //ファイルを一覧表示させる
                        for (int o = 0; o < unitFileInfoArray.Length; o++) {
                            if ((unitFileInfoArray[o].Attributes & UnitFileAttributes.DIRECTORY) != UnitFileAttributes.DIRECTORY) {
                                ListViewItem item = new ListViewItem();

                                item.Text = unitFileInfoArray[o].Name;

                                // The extension is upper-cased, so ".csv" and ".CSV" pick the same
                                // icon.
                                string strExtension = Path.GetExtension(unitFileInfoArray[o].Name).ToUpper();
                                switch (strExtension) {
                                    // .QLG gets the etc icon (4) on R or FX5 projects and the cfg
                                    // icon (1) otherwise. .LIS and .LCS work the other way round:
                                    // cfg on R or FX5, etc elsewhere.
                                    case ".QLG": {
                                            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                            {
                                                item.ImageIndex = 4;
                                                break;
                                            }
                                            else
                                            {
                                                item.ImageIndex = 1;
                                                break;

                                            }
                                        }

                                    case ".LIS": {
                                            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                            {
                                                item.ImageIndex = 1;
                                                break;
                                            }
                                            else
                                            {
                                                item.ImageIndex = 4;

                                            }
                                            break;
                                        }
                                    case ".LCS":
                                        {
                                            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                            {
                                                item.ImageIndex = 1;
                                                break;
                                            }
                                            else
                                            {
                                                item.ImageIndex = 4;
                                                break;
                                            }
                                        }
                                    // CSV files use index 2 (csv.ico) and BIN files index 3
                                    // (bin.ico); every other extension falls to the default, index
                                    // 4 (etc.ico).
                                    case ".CSV": {
                                            item.ImageIndex = 2;
                                            break;
                                        }
                                    case ".BIN": {
                                            item.ImageIndex = 3;
                                            break;
                                        }
                                    default: {
                                            item.ImageIndex = 4;
                                            break;
                                        }
                                }
                                // The size column is the byte length formatted with a resource
                                // pattern. Folders skip this step and keep the empty cell added
                                // above.
                                item.SubItems.Add(string.Format(Properties.Resources.FormatDecToStringText, unitFileInfoArray[o].Length));

                                //日時のフォーマット
                                System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
                                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());
                                String strFormatString = String.Format("{0} {1}", ci.DateTimeFormat.ShortDatePattern, ci.DateTimeFormat.ShortTimePattern);
                                item.SubItems.Add(unitFileInfoArray[o].LastWriteTime.ToString(strFormatString));

                                item.Tag = unitFileInfoArray[o];

                                this.lsvFile.Items.Add(item);
                            }
                        }
                    }

                    //表示しているパスを保存する
                    this.m_strDispPath = strPath;

                    //保持しているメンバ変数の情報をテキストボックスに反映させる
                    this.txtAddress.Text = this.m_strDispPath;
                    // The address bar mirrors the stored path. An empty stored path shows the
                    // default SD path instead, although m_strDispPath itself stays empty.
                    if (this.txtAddress.Text == string.Empty) {
                        this.txtAddress.Text = Properties.Resources.FileBrowseSDDefaultPath;
                    }
                } finally {
                    // Runs before the catch below, so error messages never appear with the
                    // progress dialog still open.
                    ProgressDlgClose();
                }
            } catch (DZClientlibCommunicationException) {
                // ret still holds the code from GetFileListForUnit. A missing folder, a missing
                // drive and logging in progress each get their own message.
                if (ret == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR) {
                    MessageBox.Show(this, Properties.Resources.FileBrowseUpdateErrMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (ret == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR) {
                    MessageBox.Show(this, Properties.Resources.FailToGetDirectoryInfoMessage + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (ret == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE || ret == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE) {
                    MessageBox.Show(this, Properties.Resources.FailToGetDirectoryInfoMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (ret == CDZClientlibErr.DZCLILIB_MEMORYALLOCERR) {
                    MessageBox.Show(this, Properties.Resources.CannotOperateUtilBecauseOfNoMemoryMessage, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // When the library reports a memory allocation failure, the whole process is
                    // ended right after the message.
                    Process.GetCurrentProcess().Kill();
                } else if (ret == CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR) {
                    // Communication errors and any unlisted code both fall back to the library's
                    // own error message.
                    DataManager.GetInstance().ShowNaviErrorMessage();
                } else {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
            }
            // Callers compare this with DZCLILIB_SUCCESS. On failure it is the library code that
            // also chose the message already shown.
            return ret;
        }

        #endregion

        #region Utilityメソッド

        /// <summary>
        /// 存在チェックを行う(unit)
        /// </summary>
        private bool ExistenceCheck(FileDirectoryInfo[] unitFileInfoArray, String strFileName) {
            // Exact, case-sensitive match on Name. A null or empty array gives false.
            if (unitFileInfoArray != null) {
                for (int i = 0; i < unitFileInfoArray.Length; i++) {
                    if (unitFileInfoArray[i].Name == strFileName) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>存在チェックを行う
        /// 
        /// </summary>
        /// <param name="strPath">
        /// 存在チェックを行うファイル名のパス
        /// </param>;
        /// <returns>ファイルが存在すればTrue
        /// ,ファイルが存在しなければFalse
        /// </returns>;
        private bool ExistenceCheck(String strPath) {
            // The default SD path counts as existing without asking the unit.
            if (strPath == Properties.Resources.FileBrowseSDDefaultPath) {
                return true;
            }
            try {
                // On Windows, Path.GetDirectoryName turns separators into backslashes, so
                // "/LOG/A.CSV" gives "\LOG". The listing of that folder is then searched for
                // "A.CSV".
                string path = Path.GetDirectoryName(strPath);

                //ターゲットのディレクトリからファイル一覧を取得する。
                FileDirectoryInfo[] unitFileInfoArray = new FileDirectoryInfo[0];

                UInt32 ret = GetFileListForUnit(path, ref unitFileInfoArray);

                // Any listing failure counts as "not found" and shows no message.
                if (ret != CDZClientlibErr.DZCLILIB_SUCCESS) {
                    return false;
                }

                //ファイル名が存在したら抜ける
                if (unitFileInfoArray != null) {
                    for (int i = 0; i < unitFileInfoArray.Length; i++) {
                        if (unitFileInfoArray[i].Name == Path.GetFileName(strPath)) {
                            return true;                    //存在する。
                        }
                    }
                }
            } catch (DZClientlibCommunicationException) {
                // Reports the library error and then falls through to false.
                DataManager.GetInstance().ShowNaviErrorMessage();
            }
            return false;
        }

        /// <summary>ファイル名に使用不可能な文字がないかチェックする
        /// 
        /// </summary>
        /// <param name="strFileName">
        /// ファイル名
        /// </param>;
        /// <returns>使用不可能な文字が存在する場合はfalse。存在しない場合はtrue
        /// </returns>;
        private bool FileNameCheck(String strFileName) {
            // Allows only printable ASCII (32 to 126) minus the double quote, the space and * , /
            // : ; < > ? \ |. "LOG_01.CSV" passes, "LOG 01.CSV" fails at the space, and "A:B" fails
            // at the colon. A null name is treated as valid.
            if (strFileName != null) {
                foreach (char c in strFileName.ToCharArray()) {
                    //32～126でない文字は使用不可
                    if (c < 32 || c > 126) {
                        return false;
                    }

                    //”は使用不可
                    if (c == '\"') {
                        return false;
                    }

                    //空白
                    if (c == ' ') {
                        // Space is code 32, so the range test lets it through and this separate
                        // test rejects it.
                        return false;
                    }

                    //　*,/:;<>?\|　は使用不可
                    switch (c) {
                        case '*':
                        case ',':
                        case '/':
                        case ':':
                        case ';':
                        case '<':
                        case '>':
                        case '?':
                        case '\\':
                        case '|': {
                                return false;
                            }
                    }
                }
            }
            return true;
        }
        #endregion

        #region Device List View イベント
        /// <summary>
        /// キー(KeyDown)
        /// Delete：削除、F5：一覧の更新
        /// </summary>
        private void lsvFile_KeyDown(object sender, KeyEventArgs e) {
            // Back, Enter and Escape do nothing here; Enter navigation is handled in
            // lsvFile_PreviewKeyDown. Delete and F5 reuse the button handlers, passing the key
            // event on as their arguments.
            switch (e.KeyCode) {
                case Keys.Back: {
                        break;
                    }
                case Keys.Enter: {
                        break;
                    }
                case Keys.Escape: {
                        break;
                    }
                case Keys.Delete: {
                        this.btnDelete_Click(sender, e);
                        break;
                    }
                case Keys.F5: {
                        this.btnUpdate_Click(sender, e);
                        break;
                    }
            }
        }

        /// <summary>
        /// 選択したフォルダへ移動する
        /// </summary>
        private void lsvFile_DoubleClick(object sender, EventArgs e) {
            // The saved cursor is restored in the finally, so it comes back even on the early
            // returns below.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try {
                String dir = string.Empty;

                ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;

                // Navigation needs exactly one selected item, and it must be a folder. A second
                // item, or any item that is not a folder, returns without moving.
                foreach (ListViewItem item in items) {
                    if (dir != string.Empty) {
                        return;
                    }
                    if (item.ImageIndex != 0) {
                        return;
                    }

                    // The child path is the shown path with trailing '/' removed, then the SD
                    // separator resource, then the folder name. "/LOG/" and "/LOG" therefore give
                    // the same child path.
                    dir = m_strDispPath.TrimEnd(new char[] { '/' }) + Properties.Resources.FileBrowseSDPathSeparator + item.Text;
                }

                // Nothing selected means nothing to open.
                if (dir == string.Empty) {
                    return;
                }
                this.Redraw(dir);
            } finally {
                Cursor.Current = currentCursor;
            }
        }

        #endregion

        #region Address Bar イベント
        /// <summary>
        /// アドレスバー(KeyDown)
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Enter: {
                        // Enter in the address bar works like the Move button.
                        btnMove_Click(sender, e);
                        break;
                    }
            }
        }
        private void txtAddress_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Enter:
                    // Marking Enter as an input key lets it reach txtAddress_KeyDown instead of
                    // being taken by the form as the AcceptButton key, which would start a
                    // download.
                    e.IsInputKey = true;
                    break;
            }
        }
        #endregion

        #region ボタンクリック処理
        /// <summary>
        /// 移動ボタンクリック
        /// </summary>
        private void btnMove_Click(Object sender, EventArgs e) {
            //カーソルを待機中のカーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            string dir;
            // An empty address bar moves to the default SD path.
            if (this.txtAddress.Text == "") {
                dir = Properties.Resources.FileBrowseSDDefaultPath;
            } else {
                dir = this.txtAddress.Text;
            }

            // Redraw checks the connection and lists the folder. On failure the previous folder
            // stays shown and m_strDispPath is unchanged.
            this.Redraw(dir);


            //カーソルを元の矢印に戻す
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        private void btnUpdate_Click(Object sender, EventArgs e) {
            //カーソルを待機中のカーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Refreshes the folder already shown; a null path shows the update error instead of
            // listing.
            if (this.m_strDispPath != null) {
                this.Redraw(this.m_strDispPath);

                //カーソルを元の矢印に戻す
                Cursor.Current = currentCursor;
            } else {
                MessageBox.Show(this,
                    Properties.Resources.FileBrowseUpdateErrMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 親ボタンクリック
        /// </summary>
        private void btnParentDirectory_Click(Object sender, EventArgs e) {
            //カーソルを待機中のカーソルにする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //ルートパスならば、何もせず戻る
            if (this.m_strDispPath == "/") {
                // The root has no parent, so nothing is listed.
                return;
            }

            // Path.GetDirectoryName returns the parent with Windows separators, for example
            // "/LOG/A" becomes "\LOG". It returns null when there is no parent.
            String parentDir = Path.GetDirectoryName(this.m_strDispPath);

            if (parentDir != null) {
                // Swaps the PC separator resource back to the SD separator resource so the path
                // has the unit's form again.
                parentDir = parentDir.Replace(Properties.Resources.FileBrowsePcPathSeparator, Properties.Resources.FileBrowseSDPathSeparator);
                this.Redraw(parentDir);
            } else {
                MessageBox.Show(this,
                    Properties.Resources.FileBrowseUpdateErrMsg, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //カーソルを元の矢印に戻す
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// ダウンロードボタンクリック
        /// </summary>
        private void btnDownload_Click(Object sender, EventArgs e) {
            // Uses up the flag set when Enter opened a folder, so that same key press does not go
            // on to start a download.
            if (!this.m_btnSaveFlg) {
                this.m_btnSaveFlg = true;
                return;
            }

            //接続状態の確認
            DataManager dm = DataManager.GetInstance();
            // The connection is checked before the selection is read.
            UInt32 ret = dm.StartUseCab();

            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret) {
                dm.ShowNaviErrorMessage();
                return;
            }

            // A changed CPU I/O number ends the form before any dialog is shown.
            ResetConnectSettingValue resetconnect = new ResetConnectSettingValue();
            bool bIsChanged = false;
            bIsChanged = resetconnect.IsChangedSelectCPUIONumber();
            if (bIsChanged) {
                MessageBox.Show(this, Properties.Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;    //カーソルを待機中のカーソルにする

            DialogResult dlr;
            // Collects the unit-side names of the selected files; these are passed unchanged as
            // the source names.
            List<String> tempCabFileList = new List<string>(0);

            ListView.SelectedListViewItemCollection tempListViewItems = this.lsvFile.SelectedItems;

            // Any selected folder cancels the whole download with a message; only files are
            // collected, by their display name.
            foreach (ListViewItem tempFileBrowserItem in tempListViewItems) {
                if (tempFileBrowserItem.ImageIndex == 0) {
                    CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectDirectoryMessage);
                    cError.ShowMessageBox();
                    return;
                } else {
                    tempCabFileList.Add(tempFileBrowserItem.Text);
                }
            }

            // Nothing selected: a message and no dialog.
            if (tempCabFileList.Count == 0) {

                CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectNoFileMessage);
                cError.ShowMessageBox();
                return;
            }

            // Destination names start as a copy of the source names. The single-file path below
            // may replace element 0 with the name typed in the save dialog.
            string[] infoArray = tempCabFileList.ToArray();
            string path = "";

            Cursor.Current = currentCursor; //カーソルを元の矢印に戻す

            try {
                // One file opens a save dialog so it can be renamed; two or more open a folder
                // dialog and keep their names.
                if (infoArray.Length == 1) {    // ターゲットが「単体ファイル指定」の場合
                    this.saveFileDialog1.FileName = Path.GetFileName(tempCabFileList[0]);

                    // FilterIndex is 1-based and picks the save dialog filter by extension: .TXT
                    // and unknown extensions give 1, .BIN gives 2, .CSV gives 3. The filter list
                    // itself comes from resources.
                    switch (Path.GetExtension(tempCabFileList[0]).ToUpper()) {
                        case ".TXT": {
                                this.saveFileDialog1.FilterIndex = 1;
                                break;
                            }
                        case ".BIN": {
                                this.saveFileDialog1.FilterIndex = 2;
                                break;
                            }
                        case ".CSV": {
                                this.saveFileDialog1.FilterIndex = 3;
                                break;
                            }
                        default: {
                                this.saveFileDialog1.FilterIndex = 1;
                                break;
                            }
                    }    

                    dlr = this.saveFileDialog1.ShowDialog();
                } else {    // ターゲットが「複数ファイル指定」の場合
                    dlr = this.folderBrowserDialog1.ShowDialog();
                }

                if (dlr == DialogResult.OK) {
                    if (infoArray.Length == 1) {    // ターゲットが「単体ファイル指定」の場合
                        string strSaveFileName = this.saveFileDialog1.FileName;

                        // A name that fails ChkReservWord ends the download with a message; the
                        // user has to start the download again.
                        if (!SettingFileBinOut.ChkReservWord(strSaveFileName)) {
                            MessageBox.Show(this, /*キーワードが使われているため使用不可能なファイル名になりました。\n別のファイル名を指定して下さい*/
                                Properties.Resources.SaveProjectFileErrorMessage2,
                                Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The chosen full path is split at its last path separator. For example,
                        // "C:\out\a.csv" becomes the file name "a.csv" and the folder "C:\out\"
                        // with its separator kept. The folder is also stored so that the next
                        // multi-file download opens there.
                        int tmpIndex = strSaveFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                        infoArray[0] = strSaveFileName.Substring(tmpIndex);
                        path = strSaveFileName.Remove(tmpIndex);
                        this.folderBrowserDialog1.SelectedPath = path;
                    } else {
                        // For several files the destination is the chosen folder plus the PC root
                        // separator, and each file keeps its unit name.
                        path = this.folderBrowserDialog1.SelectedPath + Properties.Resources.FileBrowsePcRootPath;

                        foreach (string tempfileName in infoArray) {
                            // Only the first file that already exists triggers the prompt. Yes
                            // stops the scan and goes on to overwrite everything; No cancels the
                            // whole download.
                            if (File.Exists(path + tempfileName)) {
                                if (MessageBox.Show(this, Properties.Resources.FileBrowseFormOverwriteMsg,
                                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                                    DialogResult.Yes) {
                                    break;
                                } else {
                                    return;
                                }
                            }
                        }
                        // Remembers the chosen folder as the next single-file save dialog's
                        // starting folder.
                        this.saveFileDialog1.InitialDirectory = this.folderBrowserDialog1.SelectedPath;
                    }
                } else {
                    // A cancelled dialog ends the download with no message.
                    return;
                }

                //接続状態の確認
                ret = dm.StartUseCab();
                // The connection and the I/O number are checked again after the dialogs, so a
                // change made while a dialog was open is caught before the transfer.
                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret) {
                    dm.ShowNaviErrorMessage();
                    return;
                }

                //接続時不整合検出
                bIsChanged = false;
                bIsChanged = resetconnect.IsChangedSelectCPUIONumber();
                if (bIsChanged) {
                    MessageBox.Show(this, Properties.Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    this.Dispose();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;    //カーソルを待機中のカーソルにする

                // LoadFileFromPLC gets the source folder, the original names, the destination
                // folder and the destination names. For a single file the destination name is the
                // one typed in the save dialog, which is how a rename on download takes effect.
                DZClientlibCommunication dzclient = new DZClientlibCommunication();

                // The source folder is the shown path with trailing '/' removed plus the root-path
                // resource. Every root-path resource in it is then replaced by the PC root
                // resource, the same conversion ListView_Display uses for listing.
                string dispPath = this.m_strDispPath.TrimEnd(new char[] { '/' }) + Properties.Resources.FileBrowseRootPath;
                dispPath = dispPath.Replace(Properties.Resources.FileBrowseRootPath, Properties.Resources.FileBrowsePcRootPath);

                /*ファイル転送*/
                ret = dzclient.LoadFileFromPLC(
                    dispPath, tempCabFileList.ToArray(), path, infoArray, PLCDriveNo.SD_MEMORY_CARD);

                // Logging in progress, a missing file and a missing drive each get a fixed
                // message. A user cancel shows nothing.
                if (ret != CDZClientlibErr.DZCLILIB_SUCCESS) {
                    //ロギング実行中の場合
                    if (ret == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || ret == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE) {
                        MessageBox.Show(this, Properties.Resources.FileBrowseFormErrMsgLogExe + Properties.Resources.FileBrowseSaveMsgErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    //ファイルが存在しない場合
                    else if (ret == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR) {
                        MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgErr + "\n" + Properties.Resources.FileBrowseErrorFileNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    //ドライブがみつからなかった場合
                    else if (ret == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR) {
                        MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgErr + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    //デバイス情報の取得に失敗した場合（ユーザーキャンセルは除く）
                    else if (ret != CDZClientlibErr.DNaviZERO_USERCANCEL) {
                        // Other failures read the library's last error code and keep its low 16
                        // bits, for example 0x0001413A & 0x0000FFFF gives 0x413A. That value
                        // selects one of the messages below.
                        UInt32 errorcode = 0;
                        //エラー情報の取得
                        errorcode = DataManager.GetInstance().GetNaviErrorCode();
                        UInt32 error_cd = errorcode & 0x0000FFFF;

                        switch (error_cd) {
                            //データ生成エラーまたは管理データエラー
                            case 0x413A:
                            case 0x41D1: {
                                    MessageBox.Show(this, Properties.Resources.FileBrowseFormErrMsg2, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                }
                            //ドライブがみつからなかった場合
                            case 0x4123: {
                                    MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgErr + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                }
                            default: {
                                    // Codes not listed here are thrown so the catch below shows
                                    // the library's generic message.
                                    throw new DZClientlibCommunicationException(Properties.Resources.FileBrowseSaveMsgErr);
                                }
                        }
                    }
                }
            } catch (DZClientlibCommunicationException) {
                // Also catches the exception thrown by the default case above.
                DataManager.GetInstance().ShowNaviErrorMessage();
            } catch (System.Exception ex) {
                // Any other exception shows its text and clears the remembered file name, so the
                // next save dialog opens without it.
                MessageBox.Show(this, ex.Message, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.saveFileDialog1.FileName = "";
            }

            // Focus returns to this form on every path that reaches the end, including after
            // errors.
            this.Focus();

            Cursor.Current = currentCursor; //カーソルを元の矢印に戻す
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void btnDelete_Click(Object sender, EventArgs e) {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;    //カーソルを待機中のカーソルにする

            // Collects the full unit path of every item that passes the checks, in SelectedItems
            // order.
            ArrayList deleteItems = new ArrayList();
            // Set when a folder passes the checks; it picks the folder confirmation text when
            // exactly one item is deleted.
            bool dirFlag = false;

            // Prefix for each target: the shown path with trailing '/' removed, plus the root-path
            // resource.
            string displayPath = m_strDispPath.TrimEnd(new char[] { '/' }) + Properties.Resources.FileBrowseRootPath;

            ListView.SelectedListViewItemCollection items = this.lsvFile.SelectedItems;
            foreach (ListViewItem item in items) {
                DataManager dm = DataManager.GetInstance();
                // On L-series projects folders cannot be deleted: any selected folder ends the
                // whole delete with a message, and files are let through.
                if (dm.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.LCPU) {
                    if (item.ImageIndex != 0) {
                        continue;
                    } else {
                        CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectDirectoryMessageForLCPU);
                        cerror.ShowMessageBox();
                        return;
                    }
                } else {
                    //条件1：選択フォルダが補助機能固有のフォルダかどうか
                    if (item.ImageIndex == 0) {
                        // On other series a folder is refused when it is the save/load folder at
                        // the root, when the shown path lies under that folder (a prefix test on
                        // the string), when it is the logging folder at the root, or, on R or FX5
                        // projects, when it is the settings folder at the root.
                        if (m_strDispPath == Properties.Resources.FileBrowseRootPath && item.Text == Properties.Resources.FileBrowseSaveLoadDefaltPath) {
                            CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                            cerror.ShowMessageBox();
                            return;
                        }

                        //条件2：表示しているパスが補助機能固有のフォルダ配下かどうかを、文字列の先頭だけで調べる
                        string checkDeleteDisplayPath = m_strDispPath + Properties.Resources.FileBrowseRootPath;
                        if (checkDeleteDisplayPath.StartsWith(Properties.Resources.FileBrowseRootPath + Properties.Resources.FileBrowseSaveLoadDefaltPath + Properties.Resources.FileBrowseRootPath)) {
                            CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                            cerror.ShowMessageBox();
                            return;
                        }

                        //条件3：選択フォルダがルート階層のロギング用フォルダか
                        if (m_strDispPath == Properties.Resources.FileBrowseRootPath && Properties.Resources.FileBrowseRootPath + item.Text == Properties.Resources.FileBrowseSDDefaultPath) {
                            CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectLOGGINGDirectoryMessage);
                            cerror.ShowMessageBox();
                            return;
                        }

                        // The same message as the logging-folder case is used for the R or FX5
                        // settings folder.
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() && m_strDispPath == Properties.Resources.FileBrowseRootPath && item.Text == Properties.Resources.SettingFilePathUnit_RCPU) {
                            CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectLOGGINGDirectoryMessage);
                            cerror.ShowMessageBox();
                            return;
                        }

                        // The folder passed all the checks above.
                        dirFlag = true;
                    }
                }
            }

            //条件4：選択ファイルのパスが、要求される条件に該当するか
            foreach (ListViewItem item in items) {
                // This second pass covers every selected item, files and folders alike, and builds
                // the list of targets.
                string checkDeleteDisplayPath = m_strDispPath + Properties.Resources.FileBrowseRootPath;

                // 条件4-1：表示しているパスが補助機能固有のフォルダ配下かどうかを、文字列の先頭だけで調べる
                if (checkDeleteDisplayPath.StartsWith(Properties.Resources.FileBrowseRootPath + Properties.Resources.FileBrowseSaveLoadDefaltPath + Properties.Resources.FileBrowseRootPath)) {
                    CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectSaveLoadDirectoryMessage);
                    cerror.ShowMessageBox();
                    return;
                }

                //条件4-2：表示しているパスが設定ファイル格納フォルダか
                DataManager dm = DataManager.GetInstance();

                string directoryName;
                // Which folder holds the setting files depends on the series.
                if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU()) {
                    directoryName = Properties.Resources.SettingFilePathUnit_RCPU;
                } else {
                    directoryName = Properties.Resources.SettingDirectoryUnit;
                }

                // Every '/' is removed from displayPath before comparing. The test matches only
                // when the shown path, without separators, equals the settings folder name.
                if (displayPath.Replace("/", "") == directoryName) {

                    // The extension is taken from the last dot, and a name without a dot skips the
                    // test. R or FX5 projects protect two extensions, others protect one.
                    int selectedFileExtenstionPoint = item.Text.LastIndexOf('.');
                    if (selectedFileExtenstionPoint != -1) {
                        if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU()) {
                            if (item.Text.Substring(selectedFileExtenstionPoint) == Properties.Resources.LoggingSettingName_RCPU
                                        || item.Text.Substring(selectedFileExtenstionPoint) == Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU_SUBSTRING
                                )
                            {
                                CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectSettingFileMessage);
                                cerror.ShowMessageBox();
                                return;
                            }
                        }
                        else if (item.Text.Substring(selectedFileExtenstionPoint) == Properties.Resources.SettingFileExtension) {
                            CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectSettingFileMessage);
                            cerror.ShowMessageBox();
                            return;
                        }
                    }
                }

                // Each target's position in deleteItems equals its item's position in
                // SelectedItems; the delete loop depends on this when it looks targets up by
                // IndexOf.
                string deleteDisplayPath = displayPath + item.Text;
                deleteItems.Add(deleteDisplayPath);
            }

            // Empty only when nothing is selected, because every item that passes the checks is
            // added.
            if (deleteItems.Count == 0) {
                CtrlError cerror = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectNoFileMessage);
                cerror.ShowMessageBox();
                return;
            }

            string[] deletefilesandFolders = (string[])deleteItems.ToArray(typeof(string));

            string deletemessage = "";
            // Two or more targets get the plural text, a single folder gets the folder text, and a
            // single file gets the file text.
            if (deleteItems.Count >= 2) {
                deletemessage = Properties.Resources.FileBrowseDeletePluralItemsMessage;
            } else if (dirFlag) {
                // フォルダ削除対応
                deletemessage = Properties.Resources.FileBrowseDeleteDirectryConfirmMessage;
            } else {
                deletemessage = Properties.Resources.FileBrowseDeleteConfirmMessage;
            }

            //削除
            CtrlError confirmmessage = new CtrlError(GuiIconIdType.Question, 0, 0,
                deletemessage);

            // A Yes/No box, so anything other than No means Yes and the delete proceeds.
            DialogResult dlgResult = confirmmessage.ShowMessageBox(this, MessageBoxButtons.YesNo);

            if (dlgResult == DialogResult.No)
            {
                return;
            }

            DataManager dm1 = DataManager.GetInstance();
            //接続状態の確認
            uint error = dm1.StartUseCab();

            // The connection is checked after confirmation, right before the unit is changed.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != error)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
                return;
            }

            // As in the other handlers, a changed CPU I/O number closes the form instead of
            // deleting.
            ResetConnectSettingValue resetconnect = new ResetConnectSettingValue();
            bool bIsChanged = false;
            bIsChanged = resetconnect.IsChangedSelectCPUIONumber();
            if (bIsChanged)
            {
                MessageBox.Show(this, Properties.Resources.CHANGESELECTIO_FILEBROWSEOPERATE_ERRMSG, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                this.Dispose();
                return;
            }

            try
            {
                // Converts each root-path resource to the PC root resource, the same form used for
                // listing and download.
                for (int i = 0; i < deletefilesandFolders.Length; i++)
                {
                    deletefilesandFolders[i] = deletefilesandFolders[i].Replace(Properties.Resources.FileBrowseRootPath, Properties.Resources.FileBrowsePcRootPath);
                }
                DZClientlibCommunication dzclient = new DZClientlibCommunication();
                UInt32 ret = CDZClientlibErr.DZCLILIB_SUCCESS;
                bool dirDeleteFlag = false;
                uint tDeleteStatus = 0;

                CtrlProgressDlg tmpDlg = new CtrlProgressDlg();
                tmpDlg.Title = Properties.Resources.FileBrowseDeleteTitle;

                // The progress dialog is owned by the application's first open form, and each step
                // shows the path being deleted.
                tmpDlg.Show(Application.OpenForms[0], true);
                // 1ファイルづつUMC通信を発行

                foreach (ListViewItem item in items)
                {
                    // IndexOf gives the item's position, which indexes the converted path array
                    // built in the same order.
                    var index = items.IndexOf(item);
                    tmpDlg.Message = deletefilesandFolders[index];

                    // A folder is deleted in three ordered calls: DeleteAllFroPLC with the path
                    // and the selection, DeleteAfterFroPLC with the progress dialog, and
                    // DeleteLastFroPLC, which returns a status. A failed call, a non-zero status
                    // or a cancel stops the loop.
                    if (item.ImageIndex == 0)
                    {
                        dirDeleteFlag = true;
                        // 対象ディレクトリ内のファイル一覧作成
                        ret = dzclient.DeleteAllFroPLC(deletefilesandFolders[index], items, PLCDriveNo.SD_MEMORY_CARD);
                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            break;
                        }

                        ret = dzclient.DeleteAfterFroPLC(tmpDlg);
                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            break;
                        }

                        else if (tmpDlg.GetCansel())
                        {
                            break;
                        }

                        ret = dzclient.DeleteLastFroPLC(ref tDeleteStatus);
                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS || tDeleteStatus != 0)
                        {
                            break;
                        }
                        // Percent done after this item. With 3 items, after the second one it is
                        // (1 + 1) * 100 / 3 = 66, using integer division.
                        tmpDlg.Value = (index + 1) * 100 / items.Count;
                        Thread.Sleep(100);
                        //中止押下を確認
                        if (tmpDlg.GetCansel())
                        {
                            break;
                        }
                        // Skips the file branch's progress update, which the folder branch has
                        // already done above.
                        continue;
                    }
                    else
                    {
                        // Records that the item processed last was a file.
                        dirDeleteFlag = false;
                        /*ファイル削除*/
                        ret = dzclient.DeleteFileFroPLC(deletefilesandFolders[index], PLCDriveNo.SD_MEMORY_CARD);
                        // A failed file delete stops the loop, and ret keeps its code for the
                        // result messages.
                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            break;
                        }
                    }
                    // The same progress step and 100 ms pause as for folders, followed by a check
                    // for cancel.
                    tmpDlg.Value = (index + 1) * 100 / items.Count;
                    Thread.Sleep(100);
                    //中止押下を確認
                    if (tmpDlg.GetCansel())
                    {
                        break;
                    }
                }

                // The progress dialog is closed before any result message or refresh.
                if (tmpDlg != null)
                {
                    tmpDlg.Dispose();
                    tmpDlg.Close();
                    tmpDlg = null;
                }

                // dirDeleteFlag reflects the kind of the item processed last. A folder reads
                // tDeleteStatus when ret succeeded; a file uses ret alone.
                if (dirDeleteFlag)
                {
                    if (ret != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                    else
                    {
                        // Status 0 refreshes the list and 0x41D8 has its own message. Any other
                        // status is looked up as an error code, falling back to the generic
                        // message when the lookup fails or returns empty text.
                        switch (tDeleteStatus)
                        {
                            case 0:
                                {
                                    Redraw(m_strDispPath);
                                    break;
                                }
                            case 0x41D8:
                                {
                                    MessageBox.Show(this, Properties.Resources.FailToDeleteDirectryMessage + "\n" + Properties.Resources.FileBrowseDeleteMsgErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                }
                            default:
                                {
                                    // The status is offset by 0x010A0000 before the lookup, so a
                                    // status of 0x41E0 is looked up as 0x010A41E0.
                                    uint errcode = tDeleteStatus + 0x010A0000;
                                    String strError = "";
                                    UInt32 retError2 = DataManager.GetInstance().GetErrorMessageFromErrCode(errcode, ref strError);

                                    if (retError2 == CDZClientlibErr.DZCLILIB_SUCCESS && strError != "")
                                    {
                                        MessageBox.Show(this, strError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        DataManager.GetInstance().ShowNaviErrorMessage();
                                    }
                                    break;
                                }
                        }
                    }
                }
                else if (ret == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    // A clean run of file deletes refreshes the listing.
                    Redraw(m_strDispPath);
                }
                //ロギング実行中の場合
                else if (ret == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || ret == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE)
                {
                    MessageBox.Show(this, Properties.Resources.FailToDeleteFileMessage + "\n" + Properties.Resources.FileBrowseDeleteMsgErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //ファイルが存在しない場合
                else if (ret == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                {
                    MessageBox.Show(this, Properties.Resources.FailToDeleteFileMessage3 + "\n" + Properties.Resources.FileBrowseErrorFileNotFound2, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //ドライブがみつからなかった場合
                else if (ret == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                {
                    MessageBox.Show(this, Properties.Resources.FailToDeleteFileMessage + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //ユーザーキャンセルの場合
                else if (ret == CDZClientlibErr.DNaviZERO_USERCANCEL)
                {
                    // A user cancel also refreshes, so the list matches the card after a partial
                    // run.
                    Redraw(m_strDispPath);
                }
                //デバイス情報の取得に失敗した場合
                else
                {
                    UInt32 errorcode = 0;
                    //エラー情報の取得
                    errorcode = DataManager.GetInstance().GetNaviErrorCode();
                    // Keeps the low 16 bits of the library error to choose a message, as in the
                    // download handler.
                    UInt32 error_cd = errorcode & 0x0000FFFF;

                    switch (error_cd)
                    {
                        //データ生成エラーまたは管理データエラー
                        case 0x413A:
                        case 0x41D1:
                            {
                                MessageBox.Show(this, Properties.Resources.FileBrowseFormErrMsg2, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        //ドライブがみつからなかった場合
                        case 0x4123:
                            {
                                MessageBox.Show(this, Properties.Resources.FailToDeleteFileMessage + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        //ライトプロテクト（書き込み禁止）時
                        case 0x41DF:
                            {
                                MessageBox.Show(this, Properties.Resources.FailToDeleteFileMessage + "\n" + Properties.Resources.FileBrowseDeleteMsgErrWriteProtect, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        default:
                            {
                                // Codes not listed here are thrown so the catch below shows the
                                // library's generic message.
                                throw new DZClientlibCommunicationException(Properties.Resources.FailToDeleteFileMessage);
                            }
                    }
                }
            }
            catch (DZClientlibCommunicationException)
            {
                // Reached by the throw above.
                DataManager.GetInstance().ShowNaviErrorMessage();
            }
            // The cursor is restored only on this final path; the early returns above leave it as
            // it is.
            this.Focus();
            Cursor.Current = currentCursor; //カーソルを元の矢印に戻す
        }
        #endregion ボタンクリック処理

        #region ドラッグアンドドロップ

        /// <summary>
        /// ドラッグ開始時の処理
        /// </summary>
        private void lsvFile_ItemDrag(object sender, ItemDragEventArgs e) {
            // Drags with the right mouse button are ignored.
            if (e.Button == MouseButtons.Right) {
                Trace.WriteLine("lsvFile-ItemDrag right cancel click");
                return;
            }

            try {
                // The temp folder is emptied first so files from an earlier drag cannot be taken
                // for this drag's downloads; errors are ignored.
                DirectoryInfo Di = new DirectoryInfo(m_strPcTempPath);
                if (Di.Exists) {
                    //テンポラリパスへフォルダ内容も含めて削除
                    Di.Delete(true);
                }
            } catch (System.Exception) {
            }

            try {
                DirectoryInfo Di = new DirectoryInfo(m_strPcTempPath);
                // The folder is recreated hidden. If that fails the drag is dropped without a
                // message.
                Di.Create();
                Di.Attributes |= FileAttributes.Hidden;
            } catch (System.Exception) {
                // No drag starts without a temp folder to download into.
                return;
            }

            ArrayList tmpFileListItem = new ArrayList();
            ArrayList tmpfullFileListItem = new ArrayList();

            ListView.SelectedListViewItemCollection tmpListViewItems = this.lsvFile.SelectedItems;

            foreach (ListViewItem tmpItem in tmpListViewItems) {
                // Any selected folder cancels the drag with a message.
                if (tmpItem.ImageIndex == 0) {
                    CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, Properties.Resources.FileBrowseSelectDirectoryMessage);
                    cError.ShowMessageBox();
                    return;
                } else {
                    
                    // These paths inside the temp folder do not exist yet; the files are
                    // downloaded to them only when the drop happens, in lsvFile_QueryContinueDrag.
                    String tmpFileLocation = m_strPcTempPath + Properties.Resources.FileBrowsePcRootPath + tmpItem.Text;
                    
                    tmpFileListItem.Add(tmpItem.Text);
                    tmpfullFileListItem.Add(tmpFileLocation);
                }
            }

            // Nothing selected means no drag.
            if (tmpFileListItem.Count == 0) {
                return;
            }

            m_strUnitFile = (string[])tmpFileListItem.ToArray(typeof(string));             //デバイス情報をドロップしたＰＣへダウンロードするためのファイル名を作成する

            // The paths announced to the drop target, in the same order as m_strUnitFile.
            string[] m_strTemporaryDirectoryFilePath = (string[])tmpfullFileListItem.ToArray(typeof(string));
            // The result and the drop flag are reset before each drag, so values from an earlier
            // drag are not reported.
            this.m_DropResult = CDZClientlibErr.DZCLILIB_SUCCESS;
            this.m_bDoDropFlg = false;

            // A FileDrop data object lists the temporary paths, the format the Windows shell
            // accepts for dropped files.
            DataObject DataObj = new DataObject(DataFormats.FileDrop, m_strTemporaryDirectoryFilePath);
            // DoDragDrop blocks until the drag ends, and lsvFile_GiveFeedback and
            // lsvFile_QueryContinueDrag run while it waits. Only the Move effect is offered.
            this.lsvFile.DoDragDrop(DataObj, DragDropEffects.Move);
            this.Focus();

            //ドラッグの動作終了後の後始末処理
            if (m_bDoDropFlg) {
                // After a successful download, any temporary file still present after the drop
                // shows the drag error message once and the check stops.
                if (this.m_DropResult == CDZClientlibErr.DZCLILIB_SUCCESS) {
                    for (int i = 0; i < m_strTemporaryDirectoryFilePath.Length; i++) {
                        String filePath = m_strTemporaryDirectoryFilePath[i];
                        if (File.Exists(filePath)) {
                            MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgDragErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    return;
                } else if (this.m_DropResult == CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE || this.m_DropResult == CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE) {
                    // A download refused because logging is running gets the general save error
                    // message.
                    MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (this.m_DropResult == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR) {
                    MessageBox.Show(this, Properties.Resources.FileBrowseDrugMsgErr + "\n" + Properties.Resources.FileBrowseErrorFileNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (this.m_DropResult == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR) {
                    MessageBox.Show(this, Properties.Resources.FileBrowseDrugMsgErr + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else if (this.m_DropResult == CDZClientlibErr.DNaviZERO_USERCANCEL) {
                } else if (this.m_DropResult == UInt32.MaxValue) {
                    // MaxValue is the marker lsvFile_QueryContinueDrag stores when the download
                    // call throws.
                    MessageBox.Show(this, Properties.Resources.FileBrowseSaveMsgErr, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    String strError = "";
                    var errorcode = DataManager.GetInstance().GetNaviErrorCode();
                    // Only two groups of library codes get specific text; an empty strError falls
                    // back to the library's generic message.
                    var error_cd = errorcode & 0x0000FFFF;
                    switch (error_cd) {
                        case 0x413A:
                        case 0x41D1: {
                                strError = Properties.Resources.FileBrowseFormErrMsg2;
                                break;
                            }
                        case 0x4123: {
                                strError = Properties.Resources.FileBrowseDrugMsgErr + "\n" + Properties.Resources.FileBrowseErrorDriveNotFound;
                                break;
                            }
                    }

                    if (strError == "") {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    } else {
                        MessageBox.Show(this, strError, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// ショートカットキーで各コントロールにフォーカスを移す
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            // Alt+I, M, U, R, D and S only move focus to the address bar or a button.
            switch (keyData) {
                case Keys.Alt | Keys.I:
                    txtAddress.Focus();
                    break;
                case Keys.Alt | Keys.M:
                    btnMove.Focus();
                    break;
                case Keys.Alt | Keys.U:
                    btnParentDirectory.Focus();
                    break;
                case Keys.Alt | Keys.R:
                    btnUpdate.Focus();
                    break;
                case Keys.Alt | Keys.D:
                    btnDelete.Focus();
                    break;
                case Keys.Alt | Keys.S:
                    btnDownload.Focus();
                    break;
            }
            // The key is still passed to the base class, so this override does not mark it
            // handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ＰＣ側の指定箇所に作業場所に生成したファイルをドロップしてダウンロードする
        /// </summary>
        private void lsvFile_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {

            // ファイルドロップされた場合実行
            if (e.Action == DragAction.Drop) {
                // Work is done only at the drop itself; moving or cancelling the drag does nothing
                // here.
                Trace.WriteLine("lsvFile-QueryContinueDrag-Drop");

                // The drop goes ahead only when the last effect recorded by lsvFile_GiveFeedback
                // includes Move. Otherwise the drag is cancelled and nothing is downloaded.
                if ((this.dragDropEffects & DragDropEffects.Move) != DragDropEffects.Move) {
                    //DragDropEffectsプロパティがMove値を持たない場合は無処理
                    e.Action = DragAction.Cancel;
                    return;
                }

                //ユニットからＰＣ側の一時フォルダへダウンロード
                if (m_strUnitFile.Length > 0) {
                    // Set before the download, so lsvFile_ItemDrag reports the result even when
                    // the download fails.
                    this.m_bDoDropFlg = true;

                    DZClientlibCommunication dzclient = new DZClientlibCommunication();
                    // Builds the source folder the same way as btnDownload_Click.
                    string dispPath = m_strDispPath.TrimEnd(new char[] { '/' }) + Properties.Resources.FileBrowseRootPath;
                    dispPath = dispPath.Replace(Properties.Resources.FileBrowseRootPath, Properties.Resources.FileBrowsePcRootPath);

                    // Downloads each file under its own name into the temp folder, at the paths
                    // announced in the DataObject, before the drop completes.
                    try {
                        /*ファイル転送*/
                        m_DropResult = dzclient.LoadFileFromPLC(
                            dispPath,
                            this.m_strUnitFile,
                            m_strPcTempPath + Properties.Resources.FileBrowsePcRootPath,
                            this.m_strUnitFile,
                            PLCDriveNo.SD_MEMORY_CARD);

                        //ダウンロード失敗
                        if (m_DropResult != CDZClientlibErr.DZCLILIB_SUCCESS) {
                            // A failed download cancels the drop; m_DropResult keeps the code so
                            // lsvFile_ItemDrag can report it.
                            e.Action = DragAction.Cancel;
                            return;
                        }
                    } catch (System.Exception) {
                        // Exceptions are recorded as MaxValue, and e.Action is left unchanged.
                        m_DropResult = UInt32.MaxValue;
                    }
                }
            }
        }

        #endregion DragAndDrop

        #region 変更対応
        private string UmceErrorCode2ErrorMessage(DZClientlibCommunicationErrorCodeEnum errorCodeEnum) {
            // Returns one resource message per library error value; values not listed get
            // UmceUnknownErrorMessage.
            switch (errorCodeEnum) {
                case DZClientlibCommunicationErrorCodeEnum.GENERAL_ERROR: {
                        return Properties.Resources.UmceGeneralErrorMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.TIMEOUT: {
                        return Properties.Resources.UmceTimeoutMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.IO_ERROR: {
                        return Properties.Resources.UmceIoErrorMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.INVALID_USER: {
                        return Properties.Resources.UmceInvalidUserMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.INVALID_PASSWORD: {
                        return Properties.Resources.UmceInvalidPasswordMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_OVER: {
                        return Properties.Resources.UmceConnectOverMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NOT_FOUND: {
                        return Properties.Resources.UmceUnitNotFoundMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.MANY_UNIT_FOUND: {
                        return Properties.Resources.UmceManyUnitFoundMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_ALREADY: {
                        return Properties.Resources.UmceConnectAlreadyMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_REFUSED: {
                        return Properties.Resources.UmceConnectRefusedMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.CONNECT_UNIT_ERROR: {
                        return Properties.Resources.UmceConnectUnitErrorMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.DISCONNECTED: {
                        return Properties.Resources.UmceDisconnectedMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.ABORTED_BY_PEER: {
                        return Properties.Resources.UmceAbortedByPeerMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.INVALID_REQUEST: {
                        return Properties.Resources.UmceInvalidRequestMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.INVALID_RESPONSE: {
                        return Properties.Resources.UmceInvalidResponseMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NO_MEMORY: {
                        return Properties.Resources.UmceUnitNoMemoryMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_FOUND: {
                        return Properties.Resources.UmceUnitFileNotFoundMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_PATH_TOO_LONG: {
                        return Properties.Resources.UmceUnitPathTooLongMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_BAD_PATHNAME: {
                        return Properties.Resources.UmceUnitBadPathnameMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_IS_NOT_DIR: {
                        return Properties.Resources.UmceUnitIsNotDirMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_OPENED: {
                        return Properties.Resources.UmceUnitFileNotOpenedMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_ACCESS_DENIED: {
                        return Properties.Resources.UmceUnitFileAcccessDeniedMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_IO_ERROR: {
                        return Properties.Resources.UmceUnitFileIoErrorMessage;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_DISABLE: {
                        return Properties.Resources.UmceUnitDiskDisableMessage;
                    }
                default: {
                        return Properties.Resources.UmceUnknownErrorMessage;
                    }
            }
        }

        /// <summary>
        /// ドラッグ中のエフェクトを保持する
        /// </summary>
        private void lsvFile_GiveFeedback(object sender, GiveFeedbackEventArgs e) {
            // Records the current drag effect so lsvFile_QueryContinueDrag can test it at drop
            // time.
            dragDropEffects = e.Effect;
        }

        /// <summary>
        /// 一覧のカラムをクリックして並べ替えが行われた時に発生するイベント
        /// </summary>
        private void lsvFile_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Clicking the current sort column flips the order; clicking another column sorts by
            // it ascending. Clicking Name twice gives descending by name, and a click on Size then
            // gives ascending by size.
            if (e.Column == this.sorter.Column) {
                // 同じカラムが選択された場合、ソート順を入れ替えます
                if (this.sorter.Order == SortOrder.Ascending) {
                    this.sorter.Order = SortOrder.Descending;
                } else {
                    this.sorter.Order = SortOrder.Ascending;
                }
            } else {
                // ちがうコラムが選択された場合、昇順で並び替えます
                this.sorter.Column = e.Column;
                this.sorter.Order = SortOrder.Ascending;
            }

            // ソートを行います
            this.lsvFile.Sort();
        }

        /// <summary>
        /// デバイス情報取得時にUMCEから返ってくるエラーコードに対応するメッセージを返します
        /// </summary>
        private void showErrorMessage(DZClientlibCommunicationException umcex) {
            string message = "";
            // "Not a directory" gets the open-file message alone. Unit file and path errors get
            // the error text plus the download-failed text. A disabled disk gets the error text, a
            // blank line and the close prompt, and other codes get the error text and the close
            // prompt.
            switch (umcex.ErrorCode) {
                case DZClientlibCommunicationErrorCodeEnum.UNIT_IS_NOT_DIR: {
                        message = Properties.Resources.FileBrowseOpenFileMessage;
                        break;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_NOT_FOUND:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_FOUND:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_PATH_TOO_LONG:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_BAD_PATHNAME:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_NOT_OPENED:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_ACCESS_DENIED:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_FILE_IO_ERROR:
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_FULL: {
                        message = String.Format("{0}\r\n{1}",
                            UmceErrorCode2ErrorMessage(umcex.ErrorCode),
                            Properties.Resources.FailToDownloadFileMessage);
                        break;
                    }
                case DZClientlibCommunicationErrorCodeEnum.UNIT_DISK_DISABLE: {
                        message = String.Format("{0}\r\n\r\n{1}",
                            UmceErrorCode2ErrorMessage(umcex.ErrorCode),
                            Properties.Resources.PleaseCloseFileBrowserMessage);
                        break;
                    }
                default: {
                        message = String.Format("{0}\r\n{1}",
                            UmceErrorCode2ErrorMessage(umcex.ErrorCode),
                            Properties.Resources.PleaseCloseFileBrowserMessage);
                        break;
                    }
            }

            // Shown owned by this form.
            CtrlError cError = new CtrlError(GuiIconIdType.Information, 0, 0, message);
            cError.ShowMessageBox(this);
        }

        /// <summary>
        /// ユニットから指定したディレクトリのファイル一覧を取得します。
        /// 隠しファイル、システムファイルは一覧に含めません。
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="unitFileInfoArray"></param>
        /// <returns></returns>
        private UInt32 GetFileListForUnit(String Path, ref FileDirectoryInfo[] unitFileInfoArray) {
            // Each step runs only if the one before succeeded; the first failing code is returned
            // and the array is left untouched.
            UInt32 ret = CDZClientlibErr.DZCLILIB_SUCCESS;

            ret = DataManager.CheckPLCType();
            if (ret == CDZClientlibErr.DZCLILIB_SUCCESS) {
                ret = DataManager.GetInstance().SetDriveData(PLCDriveNo.SD_MEMORY_CARD);
                if (ret == CDZClientlibErr.DZCLILIB_SUCCESS) {
                    DZStruct.STFILELIST_LLUTIL[] fileList = new DZStruct.STFILELIST_LLUTIL[0];
                    // Passed by reference with 1000 going in; the call may change it, and its
                    // value afterwards decides the final trim.
                    int fileCount = 1000;
                    ret = DataManager.GetAllFileListForLFN(Path, ref fileList, ref fileCount);
                    if (ret == CDZClientlibErr.DZCLILIB_SUCCESS) {
                        int listLength = fileList.Length;
                        // The array first gets one slot per raw entry. Kept entries are packed
                        // from index 0 through strIndex, and the unused tail is trimmed at the
                        // end.
                        System.Array.Resize<FileDirectoryInfo>(ref unitFileInfoArray, listLength);
                        int strIndex = 0;
                        for (int lpcnt = 0; lpcnt < listLength; lpcnt++) {
                            UnitFileAttributes attr;

                            // Only exact FAT attribute bytes are mapped: 0x00 normal, 0x01
                            // read-only, 0x02 hidden, 0x04 system, 0x10 directory, 0x20 archive
                            // and 0x30 directory plus archive. Any other combination, such as
                            // 0x21, is skipped, because continue applies to the enclosing for
                            // loop.
                            switch ((byte)fileList[lpcnt].cAttribute) {
                                case 0x00: {
                                        attr = UnitFileAttributes.NORMAL;
                                        break;
                                    }
                                case 0x01: {
                                        attr = UnitFileAttributes.READONLY;
                                        break;
                                    }
                                case 0x02: {
                                        attr = UnitFileAttributes.HIDDEN;
                                        break;
                                    }
                                case 0x04: {
                                        attr = UnitFileAttributes.SYSTEM;
                                        break;
                                    }
                                case 0x10: {
                                        attr = UnitFileAttributes.DIRECTORY;
                                        break;
                                    }
                                case 0x20: {
                                        attr = UnitFileAttributes.ARCHIVE;
                                        break;
                                    }
                                case 0x30: {
                                        attr = UnitFileAttributes.DIRECTORY | UnitFileAttributes.ARCHIVE;
                                        break;
                                    }
                                default: {
                                        continue;
                                    }
                            }
                            // Hidden and system entries are dropped and take no slot.
                            if ((attr & UnitFileAttributes.HIDDEN) == UnitFileAttributes.HIDDEN ||
                                (attr & UnitFileAttributes.SYSTEM) == UnitFileAttributes.SYSTEM) {
                                //隠しファイル、システムファイルは何もしない
                            } else {
                                string tmpStr;
                                // With no long name, the name is rebuilt from the padded short
                                // name.
                                if (fileList[lpcnt].szLongFileName.Length == 0) {
                                    if ((attr & UnitFileAttributes.DIRECTORY) == UnitFileAttributes.DIRECTORY) {
                                        char[] str = fileList[lpcnt].szFileName.ToCharArray();
                                        // Skips the "." and ".." entries.
                                        if (str[0] == '.') {
                                            //.と..も表示しないように。
                                            continue;
                                        }
                                        char[] SeparatorChar ={
                                                                ' ','.'
                                                              };
                                        // Trailing spaces and dots are trimmed from folder names.
                                        tmpStr = fileList[lpcnt].szFileName.TrimEnd(SeparatorChar);
                                    } else {
                                        // A file's short name is split at the last dot and the
                                        // padded base is trimmed: "DATA    .CSV" gives "DATA.CSV",
                                        // and "README  .   " gives "README" because its extension
                                        // part trims to ".".
                                        int lastIndex = fileList[lpcnt].szFileName.LastIndexOf('.');
                                        String left = fileList[lpcnt].szFileName.Remove(lastIndex);
                                        String right = fileList[lpcnt].szFileName.Substring(lastIndex);
                                        if (right.TrimEnd(' ') == ".") {
                                            tmpStr = left.TrimEnd(' ');
                                        } else {
                                            tmpStr = left.TrimEnd(' ') + fileList[lpcnt].szFileName.Substring(lastIndex);
                                        }
                                    }
                                } else {
                                    tmpStr = fileList[lpcnt].szLongFileName;
                                }
                                // Unpacks FAT date and time words; shifts bind tighter than &.
                                // Date: bits 9 and up are the year from 1980, bits 5 to 8 the
                                // month, bits 0 to 4 the day. Time: bits 11 and up are the hour,
                                // bits 5 to 10 the minutes, bits 0 to 4 the seconds divided by
                                // two. A time word of 28079 gives 13:45:30.
                                DateTime lastWriteTime = new DateTime(
                                    (fileList[lpcnt].wLastDay >> 9) + 1980,
                                    fileList[lpcnt].wLastDay >> 5 & 0xF,
                                    fileList[lpcnt].wLastDay & 0x1F,
                                    fileList[lpcnt].wLastTime >> 11,
                                    fileList[lpcnt].wLastTime >> 5 & 0x3F,
                                    (fileList[lpcnt].wLastTime & 0x1F) * 2);
                                // Each kept entry takes the next packed slot, with its name, size,
                                // time and mapped attributes.
                                unitFileInfoArray[strIndex++] = new FileDirectoryInfo(tmpStr, fileList[lpcnt].lFileSize, lastWriteTime, attr);
                            }
                        }
                        // Trims the array to the number of kept entries whenever that differs from
                        // fileCount.
                        if (strIndex != fileCount) {
                            System.Array.Resize<FileDirectoryInfo>(ref unitFileInfoArray, strIndex);
                        }
                    }
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Enterキー押下時、フォルダが1つだけ選択されている場合はそのフォルダへ移動する
        /// </summary>
        private void lsvFile_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            // Enter with exactly one folder selected opens it, as a double-click does.
            if (e.KeyCode == Keys.Return) {
                ListView.SelectedListViewItemCollection CurrentItems = this.lsvFile.SelectedItems;
                if ((CurrentItems.Count == 1) && (CurrentItems[0].ImageIndex == 0)) {
                    // Null arguments are fine here because lsvFile_DoubleClick does not read them.
                    lsvFile_DoubleClick(null, null);
                    // Stops the AcceptButton's download handler from acting on this same Enter
                    // press.
                    this.m_btnSaveFlg = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// 保存ダイアログの初期ディレクトリを設定する
        /// </summary>
        /// <param name="Path"></param>
        public void SetBrowserDialogSavePath(String Path) {
            // Both the folder dialog and the save dialog start in the given folder.
            folderBrowserDialog1.SelectedPath = Path;
            saveFileDialog1.InitialDirectory = Path;
        }

        /// <summary>
        /// 保存ダイアログの初期ディレクトリを取得する
        /// </summary>
        /// <returns></returns>
        public String GetBrowserDialogSavePath() {
            // Reflects the latest folder chosen in either download dialog, because
            // btnDownload_Click writes it back after each successful choice.
            return folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// 列ヘッダーの描画処理です。
        /// </summary>
        private void lsvFile_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            //デフォルトの描画
            e.DrawDefault = true;
        }

        /// <summary>
        /// 項目の描画処理です。
        /// </summary>
        private void lsvFile_DrawItem(object sender, DrawListViewItemEventArgs e) {
            //デフォルトの描画
            e.DrawDefault = true;
        }

        /// <summary>
        /// サブ項目の描画処理です。
        /// </summary>
        private void lsvFile_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            //デフォルトの描画
            e.DrawDefault = true;
        }
    }
}
