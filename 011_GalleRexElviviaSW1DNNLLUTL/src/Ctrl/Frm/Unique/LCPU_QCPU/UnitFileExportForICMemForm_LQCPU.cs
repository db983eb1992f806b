/*
 * Drives a modal dialog that either backs up the project's logging, buffer and auto-start settings
 * into a folder on a removable drive (Write) or restores them from such a folder (Read).
 * Initialize fixes the mode and fills the drive and target-memory lists. The Shown handler then
 * runs a chain of drive reselection, folder listing, target-memory restore and tree refresh, and
 * the three combo handlers rerun the tail of that chain when a selection really changes. The tree
 * holds checkable logging and common-setting nodes whose ImageIndex doubles as the check state,
 * and btnExtern_Click turns the checked leaves into a DZClientlibCommunicationData for
 * SettingFileBinOut. Refused or failed operations set m_isConfirmCancel, which FormClosing uses to
 * veto the close that the OK-result button would otherwise cause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    /// <summary>
    /// LCPU/QCPU用: ICメモリへの設定データのバックアップ/復元ダイアログ
    /// </summary>
    public partial class UnitFileExportForICMemForm_LQCPU : DialogForm
    {
        #region メンバー
        [DllImport( "User32.DLL" )]
        private static extern short GetKeyState( int nVirtKey );

        #region プロパティ
        /// <summary>
        /// 前回選択したドライブ名
        /// </summary>
        internal string StNowDriveNameForICMem
        {
            // Holds the full combo item text (drive letter plus any volume label), which
            // FormClosing saves. If this value is read after the dialog closes and assigned to a
            // new instance before it is shown, StartSettingDriveComboBox reselects that same
            // entry. An empty or unmatched value leaves the current-directory drive that
            // Initialize picked.
            get { return this.m_nowDriveNameForICMem; }
            set { this.m_nowDriveNameForICMem = value; }
        }

        /// <summary>
        /// 対象メモリ選択済みインデックス
        /// </summary>
        internal int NowTargetMemoryForICMem
        {
            // Backed by m_nowTargetMemoryIndex, which several places rewrite: the target-memory
            // combo handlers, FormClosing in Write mode, and, in Read mode, the storage kind read
            // from the folder's system file. The values are 0 for main memory and 1 for the SD
            // card.
            get { return this.m_nowTargetMemoryIndex; }
            set { this.m_nowTargetMemoryIndex = value; }
        }

        /// <summary>
        /// 設定データ復元終了終了時Read成功・失敗時判断
        /// </summary>
        public bool IsRead
        {
            // Becomes true once ExternReadForICMem reaches its end, whether or not
            // UnitSettingFileOpenForICMem succeeded; nothing in this class sets it back to false.
            get { return this.m_isRead; }
            set { this.m_isRead = value; }
        }
        #endregion

        /// <summary>
        /// 対象メモリ選択済みインデックス
        /// </summary>
        public int m_nowTargetMemoryIndex;

        /// <summary>
        /// 設定データ作成中フラグ
        /// </summary>
        public bool m_nowSettingDataCreateFlg;

        /// <summary>
        /// ダイアログを閉じないためのフラグ
        /// </summary>
        public bool m_isConfirmCancel;

        /// <summary>
        /// 復元実行済みフラグ
        /// </summary>
        private bool m_isRead;

        /// <summary>
        /// ツリー変更処理の多重呼び出し防止フラグ
        /// </summary>
        private bool m_prevCallBack;

        /// <summary>
        ///  設定データ戻しで利用すメニュー表示種類とメッセージ表示切換え通し権
        /// </summary>
        public UnitFileExportForICMemFormFunc m_settingFunc = UnitFileExportForICMemFormFunc.Read;

        /// <summary>
        /// フォルダ名リスト
        /// </summary>
        private List<string> m_folderList = new List<string>();

        /// <summary>
        /// 前回選択したドライブ名
        /// </summary>
        private string m_nowDriveNameForICMem = string.Empty;

        /// <summary>
        /// 選択済みフォルダインデックス
        /// </summary>
        private int m_nowFolderIndex = -1;

        /// <summary>
        /// 選択済みドライブインデックス
        /// </summary>
        private int m_nowDriveIndex = -1;

        /// <summary>
        /// ログ設定の有無を格納する配列
        /// id=1-10に対応
        /// </summary>
        private bool[] m_isLoggingSetting = new bool[10];

        /// <summary>
        /// システムファイルに記憶するCPU情報 L02CPU		161
        /// </summary>
        private uint m_CPU_L02CPU = 161;

        /// <summary>
        /// システムファイルに記憶するCPU情報 L26CPU-BT	162
        /// </summary>
        private uint m_CPU_L26CPUBT = 162;

        /// <summary>
        /// システムファイルに記憶するCPU情報 L26CPU-BT以外	164
        /// </summary>
        private uint m_CPU_L26CPU_NONBT = 164;

        /// <summary>
        /// システムファイルに記憶するCPU情報 L06CPU		165
        /// </summary>
        private uint m_CPU_L06CPU = 165;

        /// <summary>
        /// Holds the cursor captured by ChangeWaitCoursol so ChangePreCursol can restore it. Each
        /// caller pairs the two in try/finally, so the wait cursor is dropped even after an early
        /// return from the guarded block.
        /// </summary>
        private Cursor preCursor = Cursors.Default;

        /// <summary>
        /// CommnシステムファイルのFPath
        /// </summary>
        private static string m_CommnName = Properties.Resources.SettingFileUnit_SYSTEMFILEname.TrimStart( '/' );

        /// <summary>
        /// LoggingファイルのFPathのリスト。順番はID順。
        /// </summary>
        private static string[] m_loggingNameAry = new string[] {
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 1 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 2 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 3 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 4 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 5 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 6 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 7 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 8 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 9 ).TrimStart( '/' ),
                           string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 10 ).TrimStart( '/' )
        };

        /// <summary>
        /// TextBox等のフォーカスの記憶
        /// </summary>
        protected String m_backupFocus = String.Empty;

        /// <summary>
        /// 対象メモリ種類
        /// </summary>
        public enum MEMORY_KIND : int
        {
            /// <summary>
            /// 本体メモリ
            /// </summary>
            STD_ROM = 0,

            /// <summary>
            /// SDカード
            /// </summary>
            SD_CARD = 1
        };

        /// <summary>
        /// 呼び出し種類
        /// </summary>
        public enum UnitFileExportForICMemFormFunc : sbyte
        {
            /// <summary>
            /// 復元
            /// </summary>
            Read = 1,

            /// <summary>
            /// バックアップ
            /// </summary>
            Write = 2
        };
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitFileExportForICMemForm_LQCPU()
        {
            InitializeComponent();
            SetDialogResultAfterClick(this.btnExtern);

            // RCPU/FX5CPUの場合はRCPU用のファイル名を使用する（先頭のスラッシュを削除）
            if ( DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() )
            {
                // m_CommnName and m_loggingNameAry are static, so each construction overwrites
                // them for all instances, following the current project's CPU family. The leading
                // '/' is trimmed because these names are compared with FileInfo.Name, which has no
                // slash. Position n of the array holds the name formatted with n + 1, so position
                // 0 is logging setting 1.
                m_CommnName = Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU.TrimStart( '/' ); ;
                m_loggingNameAry = new string[] {
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 1 ).TrimStart( '/' ),  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 2 ).TrimStart( '/' ) ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 3 ).TrimStart( '/' ) ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 4 ).TrimStart( '/' ) ,  
 						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 5 ).TrimStart( '/') , 
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 6 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 7 ).TrimStart( '/') , 
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 8 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 9 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU,10).TrimStart( '/')
				};
            }
            // それ以外のCPU
            else
            {
                // The non-RCPU branch rebuilds the same values as the static initializers, so
                // names set by an earlier construction under an RCPU project do not carry over.
                m_CommnName = Properties.Resources.SettingFileUnit_SYSTEMFILEname.TrimStart( '/' ); ;
                m_loggingNameAry = new string[] {
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 1 ).TrimStart( '/' ),  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 2 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 3 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 4 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 5 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 6 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 7 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 8 ).TrimStart( '/') ,  					   
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 9 ).TrimStart( '/') ,  
						   string.Format( Properties.Resources.SettingFileUnit_LOGGINGFILEname, 10 ).TrimStart( '/')			   
                };
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="Func">呼び出し種類</param>
        /// <returns>初期化成功/失敗</returns>
        public bool Initialize( UnitFileExportForICMemFormFunc Func )
        {
            // 呼び出し種類を記憶
            this.m_settingFunc = Func;

            // Initialize must run before the dialog is shown. The mode stored here decides the
            // labels, which controls are visible, how the Shown handler fills the tree and what
            // btnExtern does. Any value other than Write is handled as Read.
            if ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write )
            {
                // タイトルバー
                this.Text = Resources.UnitSettingFileForICMemFormDialogTextToWrite;

                // RCPUの場合は表示を切り替える
                if ( GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() )
                {
                    // Only the logging label text depends on IsRCPU_FX5CPU; the other Write-mode
                    // texts are the same for every CPU family.
                    this.lblLoggingRetrieve.Text = Resources.LblLoggingRetrieveForICMemToWrite2;
                }
                else
                {
                    this.lblLoggingRetrieve.Text = Resources.LblLoggingRetrieveForICMemToWrite;
                }
                this.gbxTargetFolder.Text = Resources.GbxTargetFolderForICMemToWrite;
                this.lblCPUTypeRetrieve.Text = Resources.lblCPUTypeRetrieveToWrite;

                // 本体・SD表示欄を表示
                this.lblTargetMemoryRetrieve.Visible = true;
                // Only Write lets the user choose main memory or SD card. In Read mode this combo
                // stays hidden, and the memory kind comes from the system file in the selected
                // folder.
                this.txtRetrieveTargetMemory.Visible = true;
                this.cmbExportTargetMemoryForICMem.Visible = true;
                this.txtRetrieveTargetLoggingData.Text = Resources.TxtRetrieveTargetLoggingDataForICMemToWrite;
                this.btnExtern.Text = Resources.UnitFileExportForICMemFormBtnTextWrite;
            }
            else
            {
                // タイトルバー
                this.Text = Resources.UnitSettingFileForICMemFormDialogTextToRead;

                // RCPUの場合は表示を切り替える
                if ( GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() )
                {
                    this.lblLoggingRetrieve.Text = Resources.LblLoggingRetrieveForICMemToRead2;
                }
                else
                {
                    this.lblLoggingRetrieve.Text = Resources.LblLoggingRetrieveForICMemToRead;
                }
                this.gbxTargetFolder.Text = Resources.GbxTargetFolderForICMemToRead;
                this.cmbExportFolderForICMem.DropDownStyle = ComboBoxStyle.DropDownList;

                // CPU型式表示
                this.lblCPUTypeRetrieve.Text = Resources.lblCPUTypeRetrieveToRead;

                // 本体・SD表示欄を非表示とする
                this.lblTargetMemoryRetrieve.Visible = false;
                this.txtRetrieveTargetMemory.Visible = false;
                this.cmbExportTargetMemoryForICMem.Visible = false;
                this.IcoLoggingSettings.Image = Resources.iccardL;

                // 保存対象：ラベル
                this.txtRetrieveTargetLoggingData.Text = Resources.TxtRetrieveTargetLoggingDataForICMemToRead;

                // 「復元」ボタン
                this.btnExtern.Text = Resources.UnitFileExportForICMemFormBtnTextRead;
            }

            // ドライブ格納用リスト
            List<string> setDriveList = new List<string>();
            // Only drives whose IsReady is true are listed. Each entry is the two-character letter
            // and colon taken from DriveInfo.Name, so "E:\" becomes "E:". When the volume label is
            // non-empty, the separator resource and the label are appended. Later code recovers
            // the letter either by keeping the first character or by cutting at the colon.
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach ( DriveInfo drive in drives )
            {
                // ドライブが使用できるか
                if ( drive.IsReady )
                {
                    // ボリュームラベル有無による表示切換え
                    if ( drive.VolumeLabel == string.Empty )
                    {
                        // ドライブ記号のみ（￥を削除）
                        string setItem = drive.Name.Remove( 2 );
                        setDriveList.Add( setItem );
                    }
                    else
                    {
                        // ドライブ記号とボリュームラベル
                        string setItem = drive.Name.Remove( 2 ) + Resources.WhitespaceBetweenDriveAndVolumeMessage + drive.VolumeLabel;
                        setDriveList.Add( setItem );
                    }
                }
            }

            // ドライブ数
            if ( setDriveList.Count == 0 )
            {
                // With no ready drive the dialog cannot work. A mode-specific message is shown,
                // and false tells the caller not to show the form.
                if ( Func == UnitFileExportForICMemFormFunc.Read )
                {
                    // 読み出し処理使用可能状態のドライブが見つからないとき
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.CanReadDriveNotFoundMessage );
                    errCodeLocal.ShowMessageBox();
                }
                else
                {
                    // 書き込み処理使用可能状態のドライブが見つからないとき
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.CanWriteDriveNotFoundMessage );
                    errCodeLocal.ShowMessageBox();
                }
                // ダイアログの表示を行わない
                return false;
            }

            // ドライブコンボボックス設定
            SortedList<int, string> setDriveSortedList = new SortedList<int, string>();
            // The keys are the list positions 0..n-1, so a combo SelectedIndex maps straight back
            // to setDriveList and its label strings.
            for ( int i = 0; i < setDriveList.Count; i++ )
            {
                setDriveSortedList.Add( i, setDriveList[i] );
            }
            this.cmbExportDriveForICMem.DataMap = setDriveSortedList;

            // ドライブの表示設定
            // カレントディレクトリを表示
            try
            {
                string drivePath = string.Empty;
                // The drive of the process working directory becomes the default selection. For a
                // working directory such as "D:\Work", the first character "D" gives DriveInfo
                // "D:\". Its label is appended exactly as in the list above so the strings can be
                // compared. If no entry matches, no index is set here. An exception from DriveInfo
                // or from reading VolumeLabel shows a message and makes Initialize return false.
                DriveInfo currentDrive = new DriveInfo( System.IO.Directory.GetCurrentDirectory().Substring( 0, 1 ) );
                string tmpDrive = currentDrive.Name;

                // ボリュームラベル有無による表示切換え
                if ( currentDrive.VolumeLabel == string.Empty )
                {
                    // ドライブ記号のみ（￥以降を削除）
                    drivePath = tmpDrive.Remove( 2 );
                }
                else
                {
                    // ドライブ記号とボリュームラベル
                    drivePath = tmpDrive.Remove( 2 ) + Resources.WhitespaceBetweenDriveAndVolumeMessage + currentDrive.VolumeLabel;
                }

                int cmbDriveCount = setDriveList.Count;
                for ( int driverArray = 0; driverArray < cmbDriveCount; driverArray++ )
                {
                    if ( setDriveList[driverArray].ToString() == drivePath )
                    {
                        this.cmbExportDriveForICMem.SelectedIndex = driverArray;

                        break;
                    }
                }
            }
            catch
            {
                // メッセージ異常終了メッセージ
                MessageBox.Show( Properties.Resources.UnitFileExportSettinfFileNotFound,
                                 Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk );

                return false;
            }

            // 本体・SD選択リスト
            SortedList<int, string> setSortedList = new SortedList<int, string>();
            // Keys 0 and 1 line up with MEMORY_KIND.STD_ROM and MEMORY_KIND.SD_CARD. TreeViewDisp
            // and the save call depend on this when they treat SelectedIndex as a memory kind.
            setSortedList.Add( 0, Resources.cmbExportForICMemDriveNoStandardROM );
            setSortedList.Add( 1, Resources.cmbExportForICMemDriveNoStandardSD );

            // 本体・SD表示
            this.cmbExportTargetMemoryForICMem.DataMap = setSortedList;
            // Main memory is the starting choice; the Shown chain then reapplies
            // m_nowTargetMemoryIndex through SettingTargetMemoryComboBox.
            this.cmbExportTargetMemoryForICMem.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// カーソルを砂時計に変更する
        /// </summary>
        private void ChangeWaitCoursol()
        {
            this.preCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// カーソルを変更前状況へ戻す
        /// </summary>
        private void ChangePreCursol()
        {
            this.Cursor = this.preCursor;
        }

        /// <summary>
        /// ダイアログ起動時の処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void UnitFileExportForICMemForm_Shown( object sender, EventArgs e )
        {
            // The steps run in a fixed order because each depends on the one before. Listing
            // folders needs the reselected drive, and the tree refresh reads the folder and
            // target-memory selections. The first step that returns false ends the chain and
            // leaves the later displays unchanged.
            ChangeWaitCoursol();
            try
            {
                if ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                {
                    // 戻り値は使用しない
                    DZClientlibCommunicationData disp = new DZClientlibCommunicationData();
                    // The result is ignored. The tree of project settings is built before the
                    // drive steps, so it is filled even if a drive or folder step below stops the
                    // chain.
                    GetLoggingSettingFromDataManager( ref disp );
                }

                // DRIVE名称
                if ( !StartSettingDriveComboBox() ) { return; }

                // フォルダNo.
                if ( !SettingFolderComboBox() ) { return; }

                // 対象メモリ
                if ( !SettingTargetMemoryComboBox() ) { return; }

                // ユニット設定確認
                if ( !SettingTargetPlaceDataForEdit() ) { return; }
            }
            finally
            {
                ChangePreCursol();
            }
        }

        /// <summary>
        /// 以前設定されたドライブを選択状態にする
        /// </summary>
        /// <returns>設定成功/失敗</returns>
        private bool StartSettingDriveComboBox()
        {
            // Searches for an item whose text equals the remembered drive name; with no match,
            // Initialize's selection stays. The finally block records whatever is selected in
            // m_nowDriveIndex, so the drive handler can later tell whether the user picked a
            // different drive.
            try
            {
                int driveCount = this.cmbExportDriveForICMem.Items.Count;
                for ( int driveArray = 0; driveArray < driveCount; driveArray++ )
                {
                    // 以前設定されたドライブを選択状態にする
                    if ( this.cmbExportDriveForICMem.Items[driveArray].ToString() == this.m_nowDriveNameForICMem )
                    {
                        this.cmbExportDriveForICMem.SelectedIndex = driveArray;
                        break;
                    }
                }

                return true;
            }
            catch
            {
                // Reached only if reading the items throws. The CPU text and, in Read mode, the
                // tree are cleared, a mode-specific drive message is shown, and the folder list is
                // reset to its single empty entry.
                ClearViewtreeForNotFoundData();

                // ドライブフォルダーがみつからないときのメッセージ
                if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                {
                    MessageBox.Show( Resources.UnitSettingFileForICMemFormNotFoundDrive,
                                     Resources.MessageBoxCaption,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk );
                }
                else
                {
                    MessageBox.Show( Resources.UnitSettingFileForICMemFormNotFoundDriveToRead,
                                     Resources.MessageBoxCaption,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk );
                }
                FolderListClear();

                // 中断
                return false;
            }
            finally
            {
                // ドライブコンボボックスの表示設定をあとで比較するために保持しておく
                this.m_nowDriveIndex = this.cmbExportDriveForICMem.SelectedIndex;
            }
        }

        /// <summary>
        /// ドライブコンボボックス選択変更時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void cmbExportDriveForICMem_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // SettingDriveComboBox checks readiness and the base folder of the chosen drive on
            // every commit, even when the same item is picked again. The folder, memory and tree
            // refresh run only when the index differs from m_nowDriveIndex. The finally block
            // updates m_nowDriveIndex in every case, including the early returns.
            ChangeWaitCoursol();
            try
            {
                if ( !SettingDriveComboBox() ) { return; }

                if ( this.cmbExportDriveForICMem.SelectedIndex != this.m_nowDriveIndex )
                {
                    // フォルダNo.
                    if ( !SettingFolderComboBox() ) { return; }

                    // 対象メモリ
                    if ( !SettingTargetMemoryComboBox() ) { return; }

                    if ( !SettingTargetPlaceDataForEdit() ) { return; }
                }
            }
            finally
            {
                // TreeView設定上書きを行うかの比較検討に値を最新に更新しておく　同じアイテムを選択時は更新しない
                this.m_nowDriveIndex = this.cmbExportDriveForICMem.SelectedIndex;
                ChangePreCursol();
            }
        }

        /// <summary>
        /// フォルダ名コンボボックス選択変更時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void cmbExportFolderForICMem_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Picking the folder that is already selected does nothing. A different folder
            // reapplies the remembered target memory and rebuilds the tree and CPU type from that
            // folder's system file. The finally block records the index either way.
            ChangeWaitCoursol();
            try
            {
                if ( this.cmbExportFolderForICMem.SelectedIndex != this.m_nowFolderIndex )
                {
                    // 対象メモリ
                    if ( !SettingTargetMemoryComboBox() ) { return; }

                    // ユニット設定確認
                    if ( !SettingTargetPlaceDataForEdit() ) { return; }
                }
            }
            finally
            {
                this.m_nowFolderIndex = this.cmbExportFolderForICMem.SelectedIndex;
                ChangePreCursol();
            }
        }

        /// <summary>
        ///  対象メモリ変更時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void cmbExportTargetMemoryForICMem_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Only a changed selection rebuilds the tree from the project data; this matters
            // because in Write mode TreeViewDisp shows the auto-logging node only when the SD card
            // is the target. The combo is visible only in Write mode, so user commits reach this
            // handler only in that mode.
            ChangeWaitCoursol();
            try
            {
                if ( this.cmbExportTargetMemoryForICMem.SelectedIndex != this.m_nowTargetMemoryIndex )
                {
                    DZClientlibCommunicationData disp = new DZClientlibCommunicationData();
                    bool returnState = GetLoggingSettingFromDataManager( ref disp );
                    if ( !returnState ) { return; }
                }
            }
            finally
            {
                this.m_nowTargetMemoryIndex = this.cmbExportTargetMemoryForICMem.SelectedIndex;
                ChangePreCursol();
            }
        }

        /// <summary>
        /// ドライブコンボボックス選択時
        /// </summary>
        /// <returns>設定成功/失敗</returns>
        private bool SettingDriveComboBox()
        {
            // Cuts the selected item down to its drive letter ("E: LABEL" becomes "E"). It first
            // checks that the drive is ready, then that the base folder formed from the letter,
            // the DrivePass resource and a separator exists. The second check is skipped if the
            // first failed, so only one message appears. On failure the folder list and, in Read
            // mode, the tree are cleared, and false stops the caller's chain.
            bool returnState = true;

            // ドライブ存在チェック
            string drivePath = this.cmbExportDriveForICMem.SelectedItem.ToString().Remove( 1 );
            DriveInfo driveInfo = new DriveInfo( drivePath );
            DirectoryInfo directoryInfo = new DirectoryInfo( drivePath + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator );
            if ( !driveInfo.IsReady )
            {
                FolderListClear();
                CtrlError errorCode = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotReadyDrive );
                errorCode.ShowMessageBox();
                m_isConfirmCancel = true;
                returnState = false;
            }
            if ( returnState && !directoryInfo.Exists )
            {
                FolderListClear();
                CtrlError errorCode = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotExitDrive );
                errorCode.ShowMessageBox();
                m_isConfirmCancel = true;
                returnState = false;
            }
            if ( !returnState )
            {
                FolderListClear();
                ClearViewtreeForNotFoundData();
            }
            return returnState;
        }

        /// <summary>
        /// フォルダ名コンボボックス選択時
        /// </summary>
        /// <returns>設定成功/失敗</returns>
        private bool SettingFolderComboBox()
        {
            // The folder list is rebuilt from scratch on each call, so a failure below leaves the
            // combo with only its empty entry. The items are the names of the subfolders under the
            // drive's DrivePass and SaveLoadName folders, in the order Directory.GetDirectories
            // returns them.
            FolderListClear();
            SortedList<int, string> folderList = new SortedList<int, string>();

            try
            {
                // 選択ドライブパス取得
                string dirvePath = this.cmbExportDriveForICMem.SelectedItem.ToString();

                // :以下を削除
                int dirveIndex = 0;
                // The letter is taken by cutting at the first colon, so "E: LABEL" and "E:" both
                // give "E".
                dirveIndex = dirvePath.IndexOf( ":" );
                dirvePath = dirvePath.Remove( dirveIndex );

                // 「ドライブ\SVLD_DATA」フォルダに移動
                string selecetPath = dirvePath + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator;

                // 情報をコンボボックスに格納
                string[] directory_info = System.IO.Directory.GetDirectories( selecetPath );

                // パスにあるSVLD_DATA\のみを削除する
                string settingPath = Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator;
                foreach ( string directoryPath in directory_info )
                {
                    int deleteIndex = 0;
                    string deleteInfo = string.Empty;

                    // 不要な箇所を削除
                    deleteIndex = directoryPath.IndexOf( settingPath );
                    // Drops everything up to and including the SaveLoadName segment and its
                    // separator, leaving the bare subfolder name. For example, a path ending in
                    // the SaveLoadName folder followed by "Backup1" yields "Backup1".
                    deleteInfo = directoryPath.Remove( 0, deleteIndex + settingPath.Length );

                    // フォルダ番号記憶
                    this.m_folderList.Add( deleteInfo );
                }

                // コンボボックスにフォルダ名表示
                int i = 0;
                for ( i = 0; i < this.m_folderList.Count; i++ )
                {
                    folderList.Add( i, this.m_folderList[i] );
                }
                // The first folder is selected automatically. Any exception in this try block,
                // including one raised while selecting an item, goes to the catch below.
                this.cmbExportFolderForICMem.DataMap = folderList;

                // 先頭のフォルダを選択
                this.cmbExportFolderForICMem.SelectedIndex = 0;
            }
            catch
            {
                // In Write mode a failure only clears the folder list and CPU type, with no
                // message. Read mode also empties the tree and reports an access error. Either
                // way, the finally block records the folder index that results.
                FolderListClear();
                this.txtCPUType.Text = string.Empty;

                if ( m_settingFunc != UnitFileExportForICMemFormFunc.Write ) { ClearViewtreeForNotFoundData(); }

                // アクセスエラーメッセージ
                if ( m_settingFunc != UnitFileExportForICMemFormFunc.Write )
                {
                    MessageBox.Show( Resources.UnitSettingFileForICMemFormFolderAccessError,
                                     Resources.MessageBoxCaption,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk );
                }

                return false;
            }
            finally
            {
                m_nowFolderIndex = this.cmbExportFolderForICMem.SelectedIndex;
            }
            return true;
        }

        /// <summary>
        /// 対象メモリコンボボックス選択時
        /// </summary>
        /// <returns>設定成功/失敗</returns>
        private bool SettingTargetMemoryComboBox()
        {
            // Reapplies m_nowTargetMemoryIndex to the combo. If the combo rejects that index, it
            // falls back to 0 (main memory) and returns false. The finally block syncs the field
            // to what the combo shows. In Read mode this runs before the tree refresh, which then
            // overwrites the field from the folder's system file.
            try
            {
                // 記憶している対象メモリを選択状態にする
                this.cmbExportTargetMemoryForICMem.SelectedIndex = m_nowTargetMemoryIndex;
                return true;
            }
            catch
            {
                this.cmbExportTargetMemoryForICMem.SelectedIndex = 0;
                return false;
            }
            finally
            {
                this.m_nowTargetMemoryIndex = this.cmbExportTargetMemoryForICMem.SelectedIndex;
            }
        }

        /// <summary>
        /// 「ユニット設定対象」テキストボックス用データ設定確認
        /// </summary>
        /// <returns>設定成功/失敗</returns>
        private bool SettingTargetPlaceDataForEdit()
        {
            // Picks the work by mode: Write fills the tree from the project and only reads the
            // folder to show its CPU type, while Read builds the tree from the files in the
            // folder. uiSystemFileVer stays 0 unless the Read path finds a system file version
            // above 0; that case shows the version message instead of the access message.
            bool returnState = true;

            // Nodeに表示データを引き渡す
            DZClientlibCommunicationData disp = new DZClientlibCommunicationData();
            int uiSystemFileVer = 0;
            if ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write )
            {
                returnState = IndicatingTargetPlaceDataForWrite( ref disp );
            }
            else
            {
                returnState = IndicatingTargetPlaceDataForRead( ref disp, ref uiSystemFileVer );
            }

            // 設定対象を確認できなかった場合
            if ( !returnState )
            {
                // In Write mode a failed check only blanks the CPU type and leaves the tree as
                // last built; Read mode empties the tree and shows one of two messages.
                if ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                {
                    // ユニット設定対象を初期化
                    this.txtCPUType.Text = string.Empty;
                }
                else
                {
                    ClearViewtreeForNotFoundData();
                    if ( uiSystemFileVer > 0 )
                    {
                        MessageBox.Show( Resources.UnitSettingFileForICMemFormSysytemFileVerErrToRead,
                                              Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    }
                    else
                    {
                        // アクセスエラーメッセージ
                        MessageBox.Show( Resources.UnitSettingFileForICMemFormFolderAccessError,
                                         Resources.MessageBoxCaption,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Asterisk );
                    }
                }
            }

            return returnState;
        }

        /// <summary>
        /// フォルダ名格納リストを空にする
        /// </summary>
        public void FolderListClear()
        {
            // Leaves the folder combo with one empty-string entry in place of the folder names.
            // btnExtern_Click refuses to proceed while the folder text is empty.
            this.m_folderList.Clear();

            // コンボボックスにフォルダ名表示
            SortedList<int, string> folderList = new SortedList<int, string>();

            // 空の項目のみとする
            folderList.Add( 0, string.Empty );
            this.cmbExportFolderForICMem.DataMap = folderList;
        }

        /// <summary>
        ///  [ユニット設定画面]DBから表示用データを取得
        /// </summary>
        /// <param name="disp">取得データの格納先</param>
        /// <returns>取得成功/失敗</returns>
        private bool GetLoggingSettingFromDataManager( ref DZClientlibCommunicationData disp )
        {
            // Copies presence flags from the project's current settings. Buffer and auto-start
            // count as present when their objects are non-null. Each non-null logging entry at
            // index i fills slot i of the display arrays with its name, type and transfer flag.
            // Any exception makes the result false and skips the tree refresh; on success the tree
            // is rebuilt from disp.
            bool returnStatus = true;
            try
            {
                DataManager dataMana = DataManager.GetInstance();
                // DataManager のデータを引き渡す
                // システムデータ
                if ( dataMana.SettingData.SystemSettingData.BufferCapacityDataArray != null )
                {
                    disp.isBuffer = true;
                }
                if ( dataMana.SettingData.SystemSettingData.AutoStartData != null )
                {
                    disp.isAutoLogging = true;
                    disp.isAutoLoggingEnable = dataMana.SettingData.SystemSettingData.AutoStartData.BAutoStart;
                }
                // ロギング設定データ
                for ( int logging = 0; logging < dataMana.SettingData.LoggingSettingDataArray.Length; logging++ )
                {
                    if ( dataMana.SettingData.LoggingSettingDataArray[logging] != null )
                    {
                        disp.isLoggingSetting[logging] = true;
                        disp.loggingSettingFilename[logging] = dataMana.SettingData.LoggingSettingDataArray[logging].StrLoggingName;
                        disp.loggingSettingKind[logging] = dataMana.SettingData.LoggingSettingDataArray[logging].StrLoggingType;
                        disp.isLoggingFtpSettingEnable[logging] = dataMana.SettingData.LoggingSettingDataArray[logging].LoggingForwardSetting.BTransferEnable;
                    }
                }
            }
            catch
            {
                returnStatus = false;
            }

            if ( returnStatus )
            {
                TreeViewDisp( disp );
            }
            return returnStatus;
        }

        /// <summary>
        /// [エクスポート/Write]通信用設定作成処理
        /// </summary>
        /// <param name="disp">表示用ユニット設定データ</param>
        /// <returns>設定成功/失敗</returns>
        private bool IndicatingTargetPlaceDataForWrite( ref DZClientlibCommunicationData disp )
        {
            // Write mode shows the project's own settings, not the folder's contents. After the
            // drive check, the tree comes from DataManager, and the folder is read only for its
            // system-file info so the CPU it was made for can be shown. A missing folder or info
            // file returns false with no message here.
            bool returnState = true;

            // コンボボックスからドライブ名を取得
            string drive = cmbExportDriveForICMem.SelectedItem.ToString().Remove( 1 );
            returnState = GetTargetDriveName( drive );
            if ( !returnState ) { return false; }

            returnState = GetLoggingSettingFromDataManager( ref disp );
            if ( !returnState ) { return false; }

            try
            {
                // The folder path joins the drive letter, DrivePass, SaveLoadName and the folder
                // name shown in the combo with the separator resource. AnalysisingSystemDataToRead
                // parses the info file named by SVLDINFName inside that folder.
                DirectoryInfo directoryInfo = new DirectoryInfo( drive + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + cmbExportFolderForICMem.Text );
                if ( !directoryInfo.Exists ) { return false; }

                // ICカード設定用ドキュメント情報取得処理
                string stTargetFilePath = directoryInfo.FullName + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSVLDINFName;
                if ( !File.Exists( stTargetFilePath ) ) { return false; }
                // システムファイルのファイル名
                string[] stLoggingFileList = new string[11];
                uint lgetcompStatus = 0;
                uint lgetpcFlg = 0;
                int uiSystemFileCount = 0;
                int iFileVersion = 0;
                returnState = AnalysisingSystemDataToRead( stTargetFilePath, ref stLoggingFileList, ref lgetcompStatus, ref lgetpcFlg, ref uiSystemFileCount, ref iFileVersion );
                if ( !returnState ) { return false; }
                
                // lgetpcFlg is compared with the four CPU code fields, and any other code shows
                // the unsupported-CPU text. ExternWriteForICMem later requires this text to still
                // match the code it reads again, and ExternReadForICMem refuses the unsupported
                // text.
                if ( lgetpcFlg == this.m_CPU_L02CPU )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL02CPUUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L26CPUBT )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL26CPUBTUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L26CPU_NONBT )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL26CPU_NONBTUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L06CPU )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL06CPUUnitName;
                }
                else
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormNoSupportCPUUnitName;
                }
            }
            catch 
            {
                return false;
            }

            return returnState;
        }

        /// <summary>
        /// [インポート/Read]通信用設定確認 
        /// </summary>
        /// <param name="disp">表示用ユニット設定データ</param>
        /// <param name="SystemFileVersion">実行用ユニット設定バージョン</param>
        /// <returns>格納先にCPU用データがみつからない場合はfalseを返させる</returns>
        private bool IndicatingTargetPlaceDataForRead( ref DZClientlibCommunicationData disp, ref int SystemFileVersion )
        {
            // Read mode builds the tree from the folder itself, starting from an empty disp, so
            // only settings found and loaded from files are shown.
            bool returnState = true;

            string drive = cmbExportDriveForICMem.SelectedItem.ToString().Remove( 1 );
            returnState = GetTargetDriveName( drive );

            if ( !returnState ) { return false; }

            string message = string.Empty;
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo( drive + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + cmbExportFolderForICMem.Text );
                if ( !directoryInfo.Exists ) { return false; }

                // ICカード設定用ドキュメント情報取得処理
                string stTargetFilePath = directoryInfo.FullName + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSVLDINFName;
                if ( !File.Exists( stTargetFilePath ) ) { return false; }
                
                // システムファイルのファイル名
                string[] stLoggingFileList = new string[11];
                uint lgetcompStatus = 0;
                uint lgetpcFlg = 0;
                int uiSystemFileCount = 0;
                int iFileVersion = 0;
                // stLoggingFileList has 11 slots. Below, slot 0 is compared with the common file
                // name and slots 1 up to GetLogginSettingMaxCount with logging file names. A
                // version value above 0 is passed back through SystemFileVersion together with
                // false, so the caller reports a version mismatch rather than an access error.
                returnState = AnalysisingSystemDataToRead( stTargetFilePath, ref stLoggingFileList, ref lgetcompStatus, ref lgetpcFlg, ref uiSystemFileCount, ref iFileVersion );
                if ( !returnState ) { return false; }
                if ( iFileVersion > 0 )
                {
                    SystemFileVersion = iFileVersion;
                    return false;
                }

                // A file counts only when its name equals an expected common or logging file name
                // and also appears in the list from the system file. Files that cannot be loaded
                // are added to message and their flags stay false, so the tree still shows the
                // readable ones.
                FileInfo[] fileInfo = directoryInfo.GetFiles();
                foreach ( FileInfo file in fileInfo )
                {
                    if ( file.Name == m_CommnName )
                    {                        
                        if ( stLoggingFileList[0] != null )
                        {
                            if ( stLoggingFileList[0] == m_CommnName )
                            {                                
                                // システム設定ファイルのInstance取得処理
                                SystemSettingData systemInstance = SettingFileBinOut.GetSystemSettingDataForFile( file.FullName );

                                if ( systemInstance == null )
                                {
                                    // 取得失敗したファイルのFPathを記憶しておく
                                    message += Resources.MessagePointText + file.FullName + "\n";
                                    disp.isBuffer = false;
                                    disp.isAutoLogging = false;
                                }
                                else if ( systemInstance != null )
                                {
                                    // FileからData取得成功
                                    disp.isBuffer = true;
                                    disp.isAutoLogging = true;
                                    disp.isAutoLoggingEnable = systemInstance.AutoStartData.BAutoStart;
                                }
                            }
                        }
                    }
                    else
                    {
                        // LoggingファイルのFName照合
                        for ( int logging = 0; logging < m_loggingNameAry.Length; logging++ )
                        {
                            // The display slot is the position of the name in m_loggingNameAry,
                            // not the matching slot in stLoggingFileList. For example, the file
                            // named for setting 3 fills slot 2 even if the system file lists it in
                            // slot 1.
                            if ( file.Name == m_loggingNameAry[logging] )
                            {                                
                                // MAXのLogging設定数でSystemファイルの記憶FParh照合
                                for ( int compareIndex = 1; compareIndex < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount() + 1; compareIndex++ )
                                {
                                    if ( stLoggingFileList[compareIndex] != null )
                                    {
                                        if ( file.Name == stLoggingFileList[compareIndex] )
                                        {                                            
                                            // Logging設定ファイルのInstance取得処理
                                            bool blIsRCpu = true;
                                            // blIsRCpu is passed by reference starting at true;
                                            // its value is not used afterwards in this method.
                                            LoggingSettingData loggingInstance = SettingFileBinOut.GetLoggingSettingForFile( file.FullName, ref blIsRCpu );

                                            if ( loggingInstance == null )
                                            {
                                                message += Resources.MessagePointText + file.FullName + "\n";
                                                disp.isLoggingSetting[logging] = false;
                                                disp.loggingSettingKind[logging] = string.Empty;
                                                break;
                                            }
                                            else
                                            {
                                                disp.isLoggingSetting[logging] = true;
                                                disp.loggingSettingFilename[logging] = loggingInstance.StrLoggingName;
                                                disp.loggingSettingKind[logging] = loggingInstance.StrLoggingType;
                                                disp.isLoggingFtpSettingEnable[logging] = loggingInstance.LoggingForwardSetting.BTransferEnable;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // CPU型式の表示
                if ( lgetpcFlg == this.m_CPU_L02CPU )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL02CPUUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L26CPUBT )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL26CPUBTUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L26CPU_NONBT )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL26CPU_NONBTUnitName;
                }
                else if ( lgetpcFlg == this.m_CPU_L06CPU )
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormL06CPUUnitName;
                }
                else
                {
                    this.txtCPUType.Text = Resources.UnitSettingFileForICMemFormNoSupportCPUUnitName;
                }

                // A storage kind value of 2 marks the folder as stored for the SD card, and any
                // other value is treated as main memory. TreeViewDisp reads the index set here in
                // Read mode to decide whether to show the auto-logging node, so it must be set
                // before that call below.
                if ( lgetcompStatus == 2 )
                {
                    this.m_nowTargetMemoryIndex = (int)MEMORY_KIND.SD_CARD;
                }
                else
                {
                    this.m_nowTargetMemoryIndex = (int)MEMORY_KIND.STD_ROM;
                }

                // ファイルが見つからなかった場合のメッセージ出力
                if ( message.Length > 0 )
                {
                    // The message lists each unreadable file on its own line. It is informational
                    // and does not make the check fail.
                    MessageBox.Show( string.Format( Resources.UnitFileExportErrMsgDefVersion, message ),
                                         Resources.MessageBoxCaption,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Asterisk );
                }

                // 表示用構造体にLCPU格納先でのチェックが成されている場合
                if ( returnState )
                {
                    TreeViewDisp( disp );
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// システムファイル専用分解処理
        /// </summary>
        /// <param name="stSearchSystemFile">検索SDカードのファイル(システムファイルのファイル名指定)</param>
        /// <param name="stLoggingFileList">検出したロギング設定</param>
        /// <param name="lgetcompStatus">格納先メモリ種類</param>
        /// <param name="lgetpcFlg">CPU型式</param>
        /// <param name="uiSystemFileCount">格納ファイル数</param>
        /// <param name="iFileVersion">ファイルバージョン</param>
        /// <returns>成功/失敗</returns>
        private bool AnalysisingSystemDataToRead(
            string stSearchSystemFile, ref string[] stLoggingFileList, ref uint lgetcompStatus, ref uint lgetpcFlg, ref int uiSystemFileCount, ref int iFileVersion )
        {
            // Thin wrapper over DataManager.AnalysisingSystemDataToRead, which fills the ref
            // outputs. A return code other than DZCLILIB_SUCCESS, or any exception, becomes false,
            // and the callers then return without using the outputs.
            bool returnState = true;
            try
            {
                DataManager dataMana = DataManager.GetInstance();

                uint checkReturn = dataMana.AnalysisingSystemDataToRead(
                    stSearchSystemFile, ref stLoggingFileList, ref lgetcompStatus, ref lgetpcFlg, ref uiSystemFileCount, ref iFileVersion );
                if ( checkReturn != CDZClientlibErr.DZCLILIB_SUCCESS )
                {
                    returnState = false;
                }
            }
            catch
            {
                returnState = false;
            }
            return returnState;
        }

        /// <summary>
        /// ユニット設定確認結果を表示用構造体へ引き渡してViewへ表示する
        /// </summary>
        /// <param name="disp">表示用ユニット設定データ</param>
        private void TreeViewDisp( DZClientlibCommunicationData disp )
        {
            // 構造体に格納した値をTreeViewに格納する
            this.viewTargetPlace.Nodes.Clear();

            // ロギング設定の登録数を数える
            int mUti_num = 0;
            // Refreshes m_isLoggingSetting from disp for all ten ids; mUti_num ends as the number
            // of logging settings present.
            for ( int i = 0; i < 10; i++ )
            {
                // ファイル名取得確認
                if ( disp.isLoggingSetting[i] )
                {
                    m_isLoggingSetting[i] = true;
                    mUti_num++;
                }
                else
                {
                    m_isLoggingSetting[i] = false;
                }
            }

            // ロギング設定表示
            if ( mUti_num != 0 )
            {
                TreeNode[] logTree = new TreeNode[mUti_num];
                // Slots are filled from id 9 down while mUti_num decreases, so the children end up
                // in ascending id order. With settings at ids 2 and 5, id 5 lands in logTree[1]
                // and id 2 in logTree[0]. Every node starts with image 1, which counts as checked.
                for ( int id = 9; id >= 0; id-- )
                {
                    if ( m_isLoggingSetting[id] )
                    {
                        --mUti_num;

                        // 任意名称
                        string sname = disp.loggingSettingFilename[id];
                        // 最大バイト数を超えないようにする
                        if ( StringUtil.getByteSize( sname ) > 64 )
                            sname = StringUtil.subStringBytes( sname, 64 );
                        // 種類
                        string skind = disp.loggingSettingKind[id];
                        // 最大バイト数を超えないようにする
                        if ( StringUtil.getByteSize( skind ) > 32 )
                            skind = StringUtil.subStringBytes( skind, 32 );
                        // The label shows id + 1, the name cut to 64 bytes, the type cut to 32
                        // bytes and the transfer valid/invalid text. The Tag keeps the id and the
                        // trimmed texts that CreateDZdataFromDisp reads back.
                        string stcon = string.Format( Resources.OnlineLoggingSetting_SettingTreeFormat, id + 1, sname, skind, (disp.isLoggingFtpSettingEnable[id]) ? Resources.FtpValidStrForTreeDisp : Resources.FtpInvalidStrForTreeDisp );
                        logTree[mUti_num] = new TreeNode( stcon );
                        logTree[mUti_num].ImageIndex = 1;
                        logTree[mUti_num].SelectedImageIndex = 1;
                        logTree[mUti_num].Tag = new LCPUUtilTreeTypeData( FormType.LoggingSetting , id, sname, skind, disp.isLoggingFtpSettingEnable[id], null );
                    }
                }
                // The group root gets the same checked image and a LoggingSummary tag;
                // CreateDZdataFromDisp ignores roots and reads only their children.
                TreeNode LogItem = new TreeNode( Resources.OnlineLoggingSettingDataLogging, logTree );
                LogItem.ImageIndex = 1;
                LogItem.SelectedImageIndex = 1;
                LogItem.Tag = new LCPUUtilTreeTypeData( FormType.LoggingSummary );
                this.viewTargetPlace.Nodes.Add( LogItem );
            }

            // バッファ設定・オートロギング設定表示
            mUti_num = 0;
            if ( disp.isBuffer )
            {
                mUti_num++;
            }

            // The auto-logging node is shown only when the target is the SD card: in Write mode
            // that is the visible combo's choice, in Read mode the kind read from the folder's
            // system file. The buffer node is shown whenever disp.isBuffer is set.
            bool bisUnitSDPlace = ( ( this.cmbExportTargetMemoryForICMem.SelectedIndex != (int)MEMORY_KIND.STD_ROM )
                                        && ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write ) ) ||
                                  ( ( this.m_nowTargetMemoryIndex != (int)MEMORY_KIND.STD_ROM && this.m_settingFunc == UnitFileExportForICMemFormFunc.Read ) );

            if ( bisUnitSDPlace )
            {
                if ( disp.isAutoLogging )
                {
                    mUti_num++;
                }
            }
            if ( mUti_num != 0 )
            {
                // Filled from the back like the logging nodes. With both entries present, the
                // buffer node takes sysTree[1] and the auto-logging node sysTree[0], so
                // auto-logging is listed first.
                TreeNode[] sysTree = new TreeNode[mUti_num];
                if ( disp.isBuffer )
                {
                    --mUti_num;
                    sysTree[mUti_num] = new TreeNode( Resources.OnlineLoggingSettingDataBuffer );
                    sysTree[mUti_num].ImageIndex = 1;
                    sysTree[mUti_num].SelectedImageIndex = 1;
                    sysTree[mUti_num].Tag = new LCPUUtilTreeTypeData( FormType.BufferCapacitySetting );
                }

                if ( bisUnitSDPlace )
                {
                    if ( disp.isAutoLogging )
                    {
                        --mUti_num;
                        // The auto-logging label appends the enabled or disabled text chosen by
                        // disp.isAutoLoggingEnable, and the Tag carries the same flag for Write
                        // mode to copy back.
                        sysTree[mUti_num] = new TreeNode( Resources.OnlineLoggingSettingDataAutoLogging + (disp.isAutoLoggingEnable ? Resources.AutoLogValidStrForTreeDisp : Resources.AutoLogInvalidStrForTreeDisp) );
                        sysTree[mUti_num].Tag = new LCPUUtilTreeTypeData( FormType.SystemAutoStart, disp.isAutoLoggingEnable, null );
                        sysTree[mUti_num].ImageIndex = 1;
                        sysTree[mUti_num].SelectedImageIndex = 1;
                    }
                }
                TreeNode CmnItem = new TreeNode( Resources.OnlineLoggingSettingDataCommon, sysTree );
                CmnItem.ImageIndex = 1;
                CmnItem.SelectedImageIndex = 1;
                CmnItem.Tag = new LCPUUtilTreeTypeData( FormType.SystemMenu );
                this.viewTargetPlace.Nodes.Add( CmnItem );
            }

            // ツリーリストを全て開く
            if ( this.viewTargetPlace.Nodes.Count > 0 )
            {
                // With at least one root, the tree is fully expanded and the overlay label hidden.
                // With no roots, the label is shown with the no-data text.
                this.viewTargetPlace.ExpandAll();
                this.lbltxtViewError.Visible = false;
                this.lbltxtViewError.Text = string.Empty;
            }
            else
            {
                this.lbltxtViewError.Visible = true;
                this.lbltxtViewError.Text = Resources.UnitSettingFileForICMemNotFoundData;
            }
        }

        /// <summary>
        /// ドライブやフォルダのチェックでエラーが発生した時に表示をクリアする
        /// </summary>
        private void ClearViewtreeForNotFoundData()
        {
            // The tree is cleared only in Read mode. In Write mode it holds the project's
            // settings, which do not depend on the drive or folder.
            this.txtCPUType.Text = string.Empty;

            if ( m_settingFunc == UnitFileExportForICMemFormFunc.Read )
            {
                // ツリーに格納しているデータを削除
                this.viewTargetPlace.Nodes.Clear();
                this.lbltxtViewError.Visible = true;
                this.lbltxtViewError.Text = Resources.UnitSettingFileForICMemNotFoundData;
            }
        }

        /// <summary>
        /// ドライブ先のデータを取得する
        /// </summary>
        /// <param name="stTargetDriveName">ドライブとして解釈した文字列フルパス</param>
        /// <returns>成功/失敗</returns>
        private bool GetTargetDriveName( string stTargetDriveName )
        {
            // Checks the base folder before readiness, and both must pass for true. The argument
            // is the bare drive letter; DriveInfo accepts a single letter such as "E".
            DirectoryInfo directoryInfo = new DirectoryInfo( stTargetDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator );
            // 取得先にCPU用格納フォルダがなかった場合
            if ( !directoryInfo.Exists ) { return false; }
            DriveInfo driveInfo = new DriveInfo( stTargetDriveName );
            if ( !driveInfo.IsReady ) { return false; }
            // 取得先にCPU用格納フォルダがある場合
            return true;
        }

        /// <summary>
        /// ダイアログ終了時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void UnitFileExportForICMemForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // btnExtern's DialogResult is OK and btnClose's is Cancel, so both close the form
            // after their click. If m_isConfirmCancel or m_nowSettingDataCreateFlg is set, that
            // one close is vetoed and m_isConfirmCancel is cleared, so the user stays in the
            // dialog after a refused or failed operation. The drive text below is stored even when
            // the close is cancelled.
            if ( m_nowSettingDataCreateFlg | m_isConfirmCancel )
            {
                e.Cancel = true;
                m_isConfirmCancel = false;
            }

            this.m_nowDriveNameForICMem = this.cmbExportDriveForICMem.SelectedItem.ToString();

            if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
            {
                // In Write mode the combo's choice is stored back, so a new instance given this
                // value through NowTargetMemoryForICMem starts on the same memory. In Read mode
                // the field keeps the kind read from the folder.
                this.m_nowTargetMemoryIndex = this.cmbExportTargetMemoryForICMem.SelectedIndex;
            }
        }

        /// <summary>
        /// 「エクスポート」ボタンクリック時　IC CARDデータを作成する
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void btnExtern_Click( object sender, EventArgs e )
        {
            // Each refusal in this handler sets m_isConfirmCancel before returning; otherwise the
            // OK DialogResult would close the dialog once the handler ends. An empty folder text
            // stops the handler before any confirmation and moves focus to the folder combo.
            if ( this.cmbExportFolderForICMem.Text == string.Empty )
            {
                if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                {
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemNoInputFolderNameToWrite );
                    errCodeLocal.ShowMessageBox();
                }
                else
                {
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemNoInputFolderNameToRead );
                    errCodeLocal.ShowMessageBox();
                }
                this.ActiveControl = this.cmbExportFolderForICMem;
                m_isConfirmCancel = true;
                return;
            }

            // 確認メッセージ
            if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
            {
                // Answering No keeps the dialog open with nothing changed; only Yes goes on to the
                // drive checks.
                DialogResult reSult = MessageBox.Show( Resources.UnitSettingFileForICMemReadyToWrite,
                                                       Resources.MessageBoxCaption,
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1 );
                if ( reSult == DialogResult.No )
                {
                    m_isConfirmCancel = true;
                    return;
                }
            }
            else
            {
                DialogResult reSult = MessageBox.Show( Resources.UnitSettingFileForICMemReadyToRead,
                                                       Resources.MessageBoxCaption,
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1 );
                if ( reSult == DialogResult.No )
                {
                    m_isConfirmCancel = true;                    
                    return;
                }
            }

            // The base folder and then readiness are checked again at click time, independent of
            // earlier checks. After that the checked tree leaves are collected, and a click with
            // no leaf checked is refused.
            ChangeWaitCoursol();
            try
            {
                // 選択ドライブ名を格納しておく
                string selectDriveName = this.cmbExportDriveForICMem.SelectedItem.ToString().Remove( 1 );
                DriveInfo driveInfo = new DriveInfo( selectDriveName );
                DriveInfo[] drives = DriveInfo.GetDrives();
                DirectoryInfo directoryInfo = new DirectoryInfo( selectDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator );

                if ( !directoryInfo.Exists )
                {
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotExitDrive );
                    errCodeLocal.ShowMessageBox();
                    m_isConfirmCancel = true;
                    return;
                }
                if ( !driveInfo.IsReady )
                {
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotReadyDrive );
                    errCodeLocal.ShowMessageBox();
                    m_isConfirmCancel = true;
                    return;
                }

                // ツリーで選択された設定を取得
                DZClientlibCommunicationData disp = new DZClientlibCommunicationData();
                if ( !CreateDZdataFromDisp( ref disp ) )
                {
                    // ユニット設定対象選択無しの場合
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitFileExport_NonSelectItem );
                    errCodeLocal.ShowMessageBox();
                    m_isConfirmCancel = true;
                    return;
                }

                // バッファ設定が選択されているかを判定
                if ( ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write ) && ( !disp.isBuffer ) )
                {
                    // バッファ設定が選択されていない場合
                    CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemNotSelectBuffeData );
                    errCodeLocal.ShowMessageBox();
                    m_isConfirmCancel = true;
                    return;
                }

                // 書き込み
                if ( this.m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                {
                    // The write and read methods report their outcome themselves and set
                    // m_isConfirmCancel on failure, so this handler returns normally in both
                    // cases.
                    ExternWriteForICMem( this.cmbExportFolderForICMem.Text, selectDriveName, disp );
                }
                // 読み出し
                else
                {
                    DirectoryInfo select_dir;
                    try
                    {
                        // 選択項目のフォルダ情報を取得
                        select_dir = new DirectoryInfo( selectDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + this.cmbExportFolderForICMem.Text );

                        // フォルダ内の検査
                        ExternReadForICMem( select_dir, selectDriveName, disp );
                    }
                    catch   // システムの都合でエラー発生ならば
                    {
                        // An exception while building the folder path or inside ExternReadForICMem
                        // is reported as a missing drive folder and keeps the dialog open.
                        CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotExitDrive );
                        errCodeLocal.ShowMessageBox();
                        m_isConfirmCancel = true;
                        return;
                    }
                }
            }
            finally
            {
                ChangePreCursol();
            }
        }

        /// <summary>
        /// [エクスポート/Write]SDカードに設定データを格納する
        /// </summary>
        /// <param name="stSelectedFolderName">選択フォルダ名</param>
        /// <param name="stTargetDriveName">ボリュームラベルを除いたドライブ名をフルパスとして解釈した文字列</param>
        /// <param name="dzData">設定データ</param>
        private void ExternWriteForICMem(string stSelectedFolderName, string stTargetDriveName, DZClientlibCommunicationData dzData )
        {
            // The instruction records the target folder path and the buffer, auto-logging and
            // per-id logging flags from the checked nodes. The folder's system file is then read
            // again, so the write goes ahead only if its CPU, version and item count still pass at
            // this moment.
            SettingDataCreateInstraction instraction = new SettingDataCreateInstraction();
            CreateSettingDataInstraction( ref instraction, stTargetDriveName, dzData );

            // システムファイルの中身を確認
            uint lgetcompStatus = 0;
            uint lgetpcFlg = 0;
            string[] stLoggingFileList = new string[11];
            int uiSystemFileCount = 0;
            int fileVerInt = 0;
		    string targetFile = stTargetDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + cmbExportFolderForICMem.Text
                    + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSVLDINFName;
            if ( !AnalysisingSystemDataToRead( targetFile,
                                               ref stLoggingFileList,
                                               ref lgetcompStatus,
                                               ref lgetpcFlg,
                                               ref uiSystemFileCount,
                                               ref fileVerInt ) )
            {
                MessageBox.Show( Application.OpenForms[0], Resources.UnitSettingFileForICMemForWriteErr,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            // システムファイルのバージョンが非対応の場合
            if ( fileVerInt > 0 )
            {

                // A version value above 0 means the folder's system file has a version this dialog
                // does not handle, so the write is refused.
                MessageBox.Show( Resources.UnitSettingFileForICMemFormSysytemFileVerErrToWrite,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            // Passes only when the code is one of the four supported CPU codes and txtCPUType
            // still shows the name for that code. In other words, the folder's CPU must not have
            // changed since the tree and CPU text were last refreshed.
            if ( ( lgetpcFlg != this.m_CPU_L02CPU && lgetpcFlg != this.m_CPU_L26CPUBT && lgetpcFlg != this.m_CPU_L26CPU_NONBT && lgetpcFlg != this.m_CPU_L06CPU ) ||
                  ( lgetpcFlg == this.m_CPU_L02CPU && txtCPUType.Text != Resources.UnitSettingFileForICMemFormL02CPUUnitName ) ||
                  ( lgetpcFlg == this.m_CPU_L26CPUBT && txtCPUType.Text != Resources.UnitSettingFileForICMemFormL26CPUBTUnitName ) ||
                  ( lgetpcFlg == this.m_CPU_L26CPU_NONBT && txtCPUType.Text != Resources.UnitSettingFileForICMemFormL26CPU_NONBTUnitName ) ||
                  ( lgetpcFlg == this.m_CPU_L06CPU && txtCPUType.Text != Resources.UnitSettingFileForICMemFormL06CPUUnitName ) )
            {
                // 格納先のCPU型式が一致しない場合
                MessageBox.Show( Application.OpenForms[0], Resources.UnitSettingFileForICMemForWriteErr,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            // 格納する設定数をカウントする
            int storeIndex = 0;

            //バッファ設定とオートロギング設定をカウント
            if ( dzData.isBuffer || dzData.isAutoLogging )
            {
                // Buffer and auto-logging together count as one stored item, and each checked
                // logging id up to GetLogginSettingMaxCount adds one. Together with
                // uiSystemFileCount from the system file, the total may not exceed 1024. For
                // example, 1 common item plus 3 logging items with 1021 already counted gives
                // 1025, which is refused.
                storeIndex++;
            }

            //ログ設定をカウント
            for ( int loggingIndex = 0; loggingIndex < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); loggingIndex++ )
            {
                if ( instraction.isLoggingSetting[loggingIndex] ) storeIndex++;
            }

            if ( storeIndex + uiSystemFileCount > 1024 )
            {
                MessageBox.Show( Application.OpenForms[0], Resources.UnitSettingFileForICMemOverWrite,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            /* ******************************************
               * ICカード設定データを作成 
              * *****************************************/
            if ( SettingFileBinOut.UnitSettingFileSaveForICMem( instraction, this.cmbExportTargetMemoryForICMem.SelectedIndex ) )
            {
                // 成功メッセージ
                CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemCompleteWrite );
                // The combo's SelectedIndex goes to the save as the memory kind, 0 main memory or
                // 1 SD card, matching the list built in Initialize. Success is announced with this
                // form as owner. A false result only sets m_isConfirmCancel, with no message from
                // this method.
                errCodeLocal.ShowMessageBox( (IWin32Window)this );
            }
            else
            {
                m_isConfirmCancel = true;
            }
        }

        /// <summary>
        /// [インポート/Read]SDカードから設定データをインポートさせる
        /// </summary>
        /// <param name="diSelectDirectry">SDカードの選択フォルダ</param>
        /// <param name="stTargetDriveName">ボリュームラベルを除いたドライブ名をフルパスとして解釈した文字列</param>
        /// <param name="dzData">設定データ</param>
        private void ExternReadForICMem( DirectoryInfo diSelectDirectry, string stTargetDriveName, DZClientlibCommunicationData dzData )
        {
            // 復帰先フォルダ
            if ( !diSelectDirectry.Exists )
            {
                // The read goes through stages: the folder must exist, the CPU text from the last
                // tree refresh must not be the unsupported one, and the system file read again
                // must report a supported CPU code and a version value of 0.
                CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemFormNotFoundDriveToRead );
                errCodeLocal.ShowMessageBox();
                m_isConfirmCancel = true;
                return;
            }

            // 非対応のCPUユニット用フォルダの場合
            if ( txtCPUType.Text == Resources.UnitSettingFileForICMemFormNoSupportCPUUnitName )
            {
                CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemSystemFileNoSupportCPU );
                errCodeLocal.ShowMessageBox();
                m_isConfirmCancel = true;
                return;
            }

            SettingDataCreateInstraction instraction = new SettingDataCreateInstraction();
            // The instruction carries the folder path and the flags of the checked nodes, so
            // UnitSettingFileOpenForICMem receives only the items the user left checked.
            CreateSettingDataInstraction( ref instraction, stTargetDriveName, dzData );

            // 格納先のチェック
            uint lgetcompStatus = 0;
            uint lgetpcFlg = 0;
            string[] stLoggingFileList = new string[11];
            int uiSystemFileCount = 0;
            int targetFileVer = 0;

		    string targetFile = stTargetDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + cmbExportFolderForICMem.Text
                    + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSVLDINFName;
            if ( !AnalysisingSystemDataToRead( targetFile,
                                          ref stLoggingFileList,
                                          ref lgetcompStatus,
                                          ref lgetpcFlg,
                                          ref uiSystemFileCount,
                                          ref targetFileVer ) )
            {
                MessageBox.Show( Application.OpenForms[0],
                                 Resources.UnitSettingFileForICMemFormFolderAccessError,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            // The CPU code is checked before the version, so a folder that fails both reports the
            // unsupported CPU.
            if ( lgetpcFlg != this.m_CPU_L02CPU &&
                 lgetpcFlg != this.m_CPU_L26CPUBT &&
                 lgetpcFlg != this.m_CPU_L26CPU_NONBT &&
                 lgetpcFlg != this.m_CPU_L06CPU )
            {
                // 格納先の情報が非対応のCPUの場合に警告表示しスキップさせる
                MessageBox.Show( Application.OpenForms[0],
                                 Resources.UnitSettingFileForICMemSystemFileNoSupportCPU,
                                 Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }
            else if ( targetFileVer > 0 )
            {
                // 格納先のバージョンとシステムファイルの仕様対応バージョンが違う場合に警告表示しスキップさせる
                MessageBox.Show( Application.OpenForms[0],
                                 Resources.UnitSettingFileForICMemFormSysytemFileVerErrToRead,
                                 Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                m_isConfirmCancel = true;
                return;
            }

            // 格納先フォルダから設定データを読み込む
            if ( SettingFileBinOut.UnitSettingFileOpenForICMem( instraction ) )
            {
                // 成功メッセージ
                CtrlError errCodeLocal = new CtrlError( GuiIconIdType.Error, 0, 0, Resources.UnitSettingFileForICMemCompleteRead );
                errCodeLocal.ShowMessageBox();
            }
            else
            {
                m_isConfirmCancel = true;
            }
            // m_isRead is set after each attempted open, whether it succeeded or not; a failure
            // reaches the dialog only through m_isConfirmCancel.
            this.m_isRead = true;

        }

        /// <summary>
        /// TreeViewから対象データを受け取って表示用構造体に格納する
        /// </summary>
        /// <param name="DZdata">表示用ユニット設定データ</param>
        /// <returns>格納成功/失敗</returns>
        private bool CreateDZdataFromDisp( ref DZClientlibCommunicationData DZdata )
        {
            // Only the second tree level is inspected; roots are group headers and their
            // ImageIndex is ignored. A child whose ImageIndex is not 0 counts as checked, and the
            // FormType in its Tag decides which flags of DZdata it fills. The method returns true
            // if at least one child was checked.
            bool returnFlag = false;
            int rootNode = this.viewTargetPlace.Nodes.Count;
            for ( int addSetting = 0; addSetting < rootNode; addSetting++ )
            {
                int childNode = this.viewTargetPlace.Nodes[addSetting].Nodes.Count;
                for ( int setNode = 0; setNode < childNode; setNode++ )
                {
                    // チェックされているノードのデータを取得する
                    if ( this.viewTargetPlace.Nodes[addSetting].Nodes[setNode].ImageIndex != 0 )
                    {

                        LCPUUtilTreeTypeData tmpStoreSettingData = (LCPUUtilTreeTypeData)this.viewTargetPlace.Nodes[addSetting].Nodes[setNode].Tag;

                        // システムデータ引き取り
                        switch ( tmpStoreSettingData.TreeType )
                        {
                            case FormType.SystemAutoStart:
                                {
                                    // システムデータ
                                    DZdata.isAutoLogging = true;
                                    if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                                    {
                                        DZdata.isAutoLoggingEnable = tmpStoreSettingData.BAutoEnable;
                                    }
                                    returnFlag = true;
                                    break;
                                }
                            case FormType.BufferCapacitySetting:
                                {
                                    // システムデータ
                                    DZdata.isBuffer = true;
                                    returnFlag = true;
                                    break;
                                }
                            // ロギング設定データ引き取り
                            case FormType.LoggingSetting:
                                {
                                    // ロギング設定データ
                                    int type = tmpStoreSettingData.SettingIndex;
                                    // SettingIndex is the 0-based id, so the stored file number is
                                    // id + 1, the same numbering used for the logging file names.
                                    // The transfer flag, like the auto-start enable flag above, is
                                    // copied only in Write mode.
                                    DZdata.loggingSettingFileNum[type] = type + 1;
                                    DZdata.isLoggingSetting[type] = true;
                                    DZdata.loggingSettingFilename[type] = tmpStoreSettingData.StrLogName;
                                    DZdata.loggingSettingKind[type] = tmpStoreSettingData.StrLogKind;
                                    if ( m_settingFunc == UnitFileExportForICMemFormFunc.Write )
                                    {
                                        DZdata.isLoggingFtpSettingEnable[type] = tmpStoreSettingData.BFtpEnable;
                                    }

                                    returnFlag = true;
                                    break;
                                }
                        }
                    }
                }
            }
            return returnFlag;
        }

        /// <summary>
        /// [エクスポート/Write]対象メモリ先に各システムカードの必要情報を格納されているかを確認できる様に
        /// 設定情報を格納しておく
        /// </summary>
        /// <param name="instraction">SDカードへの格納・取得情報</param>
        /// <param name="stTargetDriveName">対象ドライブ名</param>
        /// <param name="dzData">設定データ</param>
        private void CreateSettingDataInstraction( ref SettingDataCreateInstraction instraction, string stTargetDriveName, DZClientlibCommunicationData dzData )
        {
            // The path ends with a separator, so file names can be appended to it directly.
            instraction.strFilePath = stTargetDriveName + Resources.UnitSettingFileForICMemDrivePass + Resources.UnitSettingFileForICMemFormPathSeparator + Resources.UnitSettingFileForICMemFormSaveLoadName + Resources.UnitSettingFileForICMemFormPathSeparator + this.cmbExportFolderForICMem.Text + Resources.UnitSettingFileForICMemFormPathSeparator;
            instraction.isAutoLogging = dzData.isAutoLogging;
            instraction.isBuffer = dzData.isBuffer;
            instraction.isLoggingSetting = dzData.isLoggingSetting;
        }

        /// <summary>
        /// 選択したノードが子ツリーの場合は左側チェック同期する 複数のツリーが選択状態の場合は左側、親のみ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void viewTargetPlace_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // Ignores clicks to the right of the node's bounds, and clicks with X below 23 on a
            // root or below 42 on a child. Any other left click selects the node and toggles it.
            // Passing ByMouse is what lets the call through the action filter in ChangeTreeAfter.
            if ( e.Button == MouseButtons.Left )
            {
                // Node情報取得
                TreeNode selected = e.Node;

                if ( selected != null )
                {
                    if ( ( e.X > selected.Bounds.X + selected.Bounds.Width ) ||                                                   // 範囲外クリック
                         ( selected.Level == 0 && e.X < 23 ) || ( selected.Level == 1 && e.X < 42 ) )                             // 親クリック
                    {
                    }
                    else                                                                                                          // ノードクリック
                    {
                        this.viewTargetPlace.SelectedNode = selected;
                        TreeViewEventArgs e2 = new TreeViewEventArgs( selected, TreeViewAction.ByMouse );
                        ChangeTreeAfter( e2 );
                    }
                }
            }
        }

        /// <summary>
        /// チェック操作中にデータを上書きしないことを確認する。
        /// 共通設定フォルダ内にBufferSetting,共通設定ファイルがあるかのみを参照
        /// </summary>
        /// <param name="e">ツリー変更値</param>
        private void ChangeTreeBefore( TreeViewCancelEventArgs e )
        {
            // Applies only to mouse-style actions. If IsExistCommonSettingFile returns false, a
            // change to the buffer node is cancelled while that node is checked or partly checked.
            if ( !( e.Action == TreeViewAction.Unknown || e.Action == TreeViewAction.ByKeyboard ) )
            {
                // 多重代入を防ぐ為に変数に格納しておく
                TreeNode selected = e.Node;

                //共通設定ファイルが存在しない場合
                if ( selected.Text == Resources.OnlineLoggingSettingDataBuffer &&
                     !IsExistCommonSettingFile() && selected.ImageIndex != 0 )
                {
                    // 変更禁止
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 共通設定フォルダ内にBufferSetting/共通設定ファイルの有無を確認する。
        /// </summary>
        /// <returns>true:BufferSetting/共通設定ファイルあり、false: なし</returns>
        private bool IsExistCommonSettingFile()
        {
            // Returns true when no drive is selected. With a drive selected, the result is first
            // taken from GetTargetDriveName. The common-file path then uses the _RCPU file name
            // resource when IsRCPU_FX5CPU reports true. A Win32Exception or IOException during the
            // file check is caught and leaves the result as it was.
            bool isExist = false;

            // Drive未選択の場合は確認条件の対象外
            if ( cmbExportDriveForICMem.SelectedItem == null )
            {
                isExist = true;
                return isExist;
            }
            // コンボボックスからドライブ名を取得
            string drive = this.cmbExportDriveForICMem.SelectedItem.ToString().Remove( 1 );
            isExist = GetTargetDriveName( drive );
            if ( isExist )
            {
                string tmpCommnName;
                // RCPUの場合はRCPU用のファイル名
                if ( Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() )
                {
                    tmpCommnName = Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                }
                else
                {
                    tmpCommnName = Resources.SettingFileUnit_SYSTEMFILEname;
                }

                try
                {
                    string tmpStr =
                                        drive +
                                        Resources.UnitSettingFileForICMemDrivePass +
                                        Resources.UnitSettingFileForICMemFormPathSeparator +
                                        Resources.UnitSettingFileForICMemFormSaveLoadName +
                                        Resources.UnitSettingFileForICMemFormPathSeparator +
                                        this.cmbExportFolderForICMem.Text +   // ex)デフォルト
                                        Resources.UnitSettingFileForICMemFormPathSeparator +
                                        tmpCommnName;
                    if ( File.Exists( tmpStr ) )
                    {
                        isExist = true;
                    }
                }
                catch ( System.ComponentModel.Win32Exception )
                {
                    //ドライブの読み取りに失敗した場合
                }
                catch ( System.IO.IOException )
                {
                    //ドライブ/フォルダが見つからない場合
                }
            }
            return isExist;
        }

        /// <summary>
        /// ツリー選択変更時処理
        /// </summary> 
        /// <param name="e">ツリー変更値</param>
        private void ChangeTreeAfter( TreeViewEventArgs e )
        {
            // (ユーザーアクションが発生すると2回実行される(元の親と、新しく選択した親のもので２回呼ばれる)上に、
            // すでにアクティブにしていた箇所を記録するのも難しいので先にここで上記のことを分けておく
            if ( !( e.Action == TreeViewAction.Unknown || e.Action == TreeViewAction.ByKeyboard ) )
            {
                // 次回に呼び出されるチェックを事前に弾く
                if ( !m_prevCallBack )
                {
                    // m_prevCallBack blocks a re-entrant call while a toggle is running and is
                    // cleared after each mouse-style pass. Keyboard and Unknown actions never
                    // toggle, which is why the click and Space handlers pass ByMouse. The node's
                    // image goes 0 to 1, 1 to 0, and the partial state 2 to 0. Its children then
                    // copy the new state and every root is recomputed.
                    m_prevCallBack = true;

                    // 左側チェック変更
                    TreeNode selected = viewTargetPlace.SelectedNode;
                    // Offチェック(全)　→　Onチェック(全)
                    if ( selected.ImageIndex == 0 )
                    {
                        selected.ImageIndex = 1;
                        selected.SelectedImageIndex = 1;
                    }
                    // Onチェック(全)　→　Offチェック(全)
                    else if ( selected.ImageIndex == 1 )
                    {
                        selected.ImageIndex = 0;
                        selected.SelectedImageIndex = 0;
                    }
                    // (一部)チェック　→　Offチェック(全)
                    else if ( selected.ImageIndex == 2 )
                    {
                        selected.ImageIndex = 0;
                        selected.SelectedImageIndex = 0;
                    }

                    // 下層ノードをアイコンに合わせて設定
                    TreeParentControl( selected );

                    // 上層のチェック変更
                    TreeViewControl();
                }

                // Example: with two checked children under a root, unchecking one sets it to 0 and
                // the root to 2. Clicking that root then sets it to 0 and clears both children,
                // and the recompute keeps the root at 0.
                m_prevCallBack = false;
            }
        }

        /// <summary>
        /// 選択されたノードの下層ノードをアイコンに合わせて設定
        /// </summary>
        /// <param name="selected">アイコン適応ノード</param>
        private void TreeParentControl( TreeNode selected )
        {
            // Children only copy the parent's state: 1 checks them all and any other value clears
            // them. On a leaf, Nodes.Count is 0 and nothing changes.
            for ( int childCnt = 0 ; childCnt < selected.Nodes.Count ; childCnt ++ )
            {
                if ( selected.ImageIndex == 1 )
                {
                    selected.Nodes[childCnt].ImageIndex = 1;
                    selected.Nodes[childCnt].SelectedImageIndex = 1;
                }
                else
                {
                    selected.Nodes[childCnt].ImageIndex = 0;
                    selected.Nodes[childCnt].SelectedImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// 左側ツリー制御
        /// </summary>
        private void TreeViewControl()
        {
            // 上段ノード(active)操作
            for ( int rootCnt = 0 ; rootCnt < this.viewTargetPlace.Nodes.Count ; rootCnt ++ )
            {
                // ONOFFカウンタ
                bool allOnFlg = true;
                // A root becomes 1 when all its children are 1, 0 when none are, and 2 when they
                // are mixed. A root with no children keeps both flags true and so becomes 1.
                bool allOffFlg = true;

                // 下段ノード(active)操作
                for ( int leafCnt = 0 ; leafCnt < this.viewTargetPlace.Nodes[rootCnt].Nodes.Count ; leafCnt ++ )
                {
                    if ( this.viewTargetPlace.Nodes[rootCnt].Nodes[leafCnt].ImageIndex == 1 )
                    {
                        allOffFlg = false;
                    }
                    else
                    {
                        allOnFlg = false;
                    }
                }

                // ONOFFカウンタにより親ノードのチェック付を操作
                if ( allOnFlg )
                {
                    // 親ノードを全てチェック付に設定
                    this.viewTargetPlace.Nodes[rootCnt].ImageIndex = 1;
                    this.viewTargetPlace.Nodes[rootCnt].SelectedImageIndex = 1;
                }
                else if ( allOffFlg )
                {
                    // 親ノードを全てチェック無しに設定
                    this.viewTargetPlace.Nodes[rootCnt].ImageIndex = 0;
                    this.viewTargetPlace.Nodes[rootCnt].SelectedImageIndex = 0;
                }
                else
                {
                    // 親ノードを一部チェック付に設定
                    this.viewTargetPlace.Nodes[rootCnt].ImageIndex = 2;
                    this.viewTargetPlace.Nodes[rootCnt].SelectedImageIndex = 2;
                }
            }
        }

        /// <summary>
        /// キー操作によるツリー操作も取る
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void viewTargetPlace_KeyUp( object sender, KeyEventArgs e )
        {
            // Releasing Space goes through the same toggle as a mouse click. It is reported as
            // ByMouse so ChangeTreeAfter does not filter it out; other keys are ignored.
            if ( e.KeyCode == Keys.Space )
            {
                TreeNode selected = viewTargetPlace.SelectedNode;
                if ( selected != null )
                {
                    TreeViewEventArgs e2 = new TreeViewEventArgs( selected, TreeViewAction.ByMouse );
                    ChangeTreeAfter( e2 );
                }
            }
        }
        #endregion
    }
}
