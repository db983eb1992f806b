/*
 * Lets the user read, write or delete logging settings on a chosen memory (standard ROM or SD
 * card). The affected items are shown as a two-level tree whose check marks are held in each
 * node's ImageIndex. Selecting a radio button, directly or through SettingRead, SettingWrite or
 * SettingDelete, runs initializeFormLayout, which goes on through dispSettingCommonAft and
 * setTargetMemory to cmbTargetMemory_SelectedIndexChanged. That handler fills the tree from the
 * CPU (read and delete) or from DataManager's in-memory settings (write). Execute rebuilds a
 * DZClientlibCommunicationData from the checked nodes, runs the matching PLCCommunication class,
 * and then rereads or prunes the tree. Callers open the progress dialog and the tree-filling
 * methods close it, so the two steps must stay paired.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using D = GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using UtilCommon = GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    public partial class OnlineLoggingSettingsForm : Form
    {
        /// <summary>
        /// 操作種別
        /// </summary>
        /// 
        public enum OPE_KIND : int
        {
            /// <summary>
            /// Only initializeFormLayout and setRadioFontBold switch on these, and each radio
            /// CheckedChanged handler passes its own value; the numbers themselves are not used in
            /// this class.
            /// </summary>
            READ = 0, /**<リード処理*/
            WRITE,    /**<ライト処理*/
            DELETE    /**<デリート処理*/
        }

        // チェックボックスの状態
        enum CHECK_STATE
        { 
            /// <summary>
            /// These values are cast to int and stored as node ImageIndex, so their order must
            /// match the images in viewCheckBoxImage: off, on, middle and the white square, keyed 0
            /// to 3 in the designer. WHITE marks common-settings children during an SD-card delete,
            /// and the toggle logic leaves that state unchanged.
            /// </summary>
            NOT_SELECTED,
            SELECTED,
            HALF,
            WHITE
        }

        //メモリ種別
        private enum MEMORY_KIND : int
        { 
            /// <summary>
            /// Compared directly with cmbTargetMemory.SelectedIndex, so STD_ROM (0) and SD_CARD (1)
            /// must follow the order of the two combo items loaded from resources.
            /// </summary>
            STD_ROM,
            SD_CARD
        }

        /// <summary>
        /// The getter refreshes the backing field from the combo whenever something is selected, so
        /// later reads return the memory last chosen. For example, SelectedIndex 1 gives the
        /// MemoryIndex whose value is 1. The setter only provides the fallback that setTargetMemory
        /// uses when the combo is still at -1.
        /// </summary>
        internal GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication.MemoryIndex CmbIndexForInit
        {
            get
            {
                //選択済みの場合は選択中のインデックスを保持する
                if (cmbTargetMemory.SelectedIndex != -1)
                {
                    m_CmbIndexForInit = (GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication.MemoryIndex)((byte)cmbTargetMemory.SelectedIndex);
                }
                return m_CmbIndexForInit;
            }
            set
            {
                m_CmbIndexForInit = value;
            }
        }
        /// <summary>
        /// Backing value for CmbIndexForInit; it is used as a combo index only when no memory is
        /// currently running logging and nothing is selected yet.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication.MemoryIndex m_CmbIndexForInit;

        /// <summary>読込を実施したかどうか</summary>
        public bool IsRead
        {
            // Returns m_isRead, which btnExecute_Click sets after a read attempt and which nothing
            // in this class clears.
            get
            {
                return m_isRead;
            }
            set
            {
                m_isRead = value;
            }
        }

        /// <summary>
        /// Holds the drive whose data the tree currently shows. dispSettingCommonAft resets it to
        /// NULL_DRIVE_NO, so the next combo handler run sees a change and reloads even when the
        /// same index is chosen again.
        /// </summary>
        private PLCDriveNo eNowTargetMemory = PLCDriveNo.NULL_DRIVE_NO;
        /// <summary>ログ設定機能を設定されているかどうか </summary>	
        private bool[] isLoggingSetting = new bool[10];

        /// <summary>
        /// Shared by getTargetPlaceDataForCPU for the CPU read. setTargetMemory uses its own new
        /// instance to query the running memory.
        /// </summary>
        DZClientlibCommunication m_dzCom = new DZClientlibCommunication();

        /// <summary>プログレスダイアログ</summary>
        private CtrlProgressDlg m_ProgressDlg;

        //一度でもリードを実施している場合にtrueとする
        private bool m_isRead = false;                     

        /// <summary>
        /// The regular font is the designer font taken from the read radio, and the bold one is
        /// built from it in the constructor. setRadioFontBold assigns them so that only the active
        /// operation appears bold.
        /// </summary>
        private Font font_RadioBold = null;
        private Font font_RadioRegular = null;
        
        // 起動直後処理の分割
        private object dummySender;
        /// <summary>
        /// The radio and combo handlers are also called directly with these placeholders when no
        /// event would fire; none of the handlers reads its sender or arguments.
        /// </summary>
        private System.EventArgs dummyEvArgs;

        /// <summary>
		/// OnlineLoggingForm クラスのコンストラクタ
		/// </summary>
		public OnlineLoggingSettingsForm()
		{
			// Must run first, because the next line reads the radio's font, which
			// InitializeComponent applies.
			InitializeComponent();
			//リソース系の設定
            font_RadioRegular = rdoLoggingSettingRead.Font;
            // The bold font is fixed at 10 points in the same family, whatever size the regular
            // font has.
            font_RadioBold = new Font(font_RadioRegular.FontFamily, 10, FontStyle.Bold);

            dummySender = new object();
            dummyEvArgs = new System.EventArgs();
		}

        /// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing">破棄が必要な場合は true 必要ない場合は false</param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container, which owns the image list, is disposed here before the
			// base form cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
		/// 起動直後に設定する情報
		/// </summary>
		private uint dispSettingCommonAft()
        {
            //LCPU制御ユーティリティより遷移した際は、一旦Nullでクリアする
            eNowTargetMemory = PLCDriveNo.NULL_DRIVE_NO;
            //CPUの状態を取得し、表示する
            uint ret = setTargetMemory();

            // Passes on the status that getNowLoggingMemory returned inside setTargetMemory;
            // initializeFormLayout, its caller here, ignores it.
            return ret;
        }//FormLoadの中身
        /// <summary>
		/// CPU → 設定情報 の実行
		/// </summary>
		public bool SettingRead()
        {
            //キュー確保
            DataManager dataManager = DataManager.GetInstance();
            // The queue must be obtained before anything else. On failure the error is shown and
            // false is returned without opening the dialog or changing the radios.
            uint ret = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            // Closed later by getTargetPlaceDataForCPU. The combo handler's own ProgressDlgOpen
            // then finds the dialog already open and does nothing, so only one dialog appears.
            ProgressDlgOpen();

            if (!rdoLoggingSettingRead.Checked)
            {
                // Checking the radio raises CheckedChanged, and that runs
                // initializeFormLayout(READ) and the full reload. The radios that become unchecked
                // also fire, but their handlers ignore the unchecked state.
                rdoLoggingSettingRead.Checked = true;
            }
            else
            {
                // リードラジオが押下されたため(サブファンクション起動時には、CPUに接続していないことがある)
                // チェック済みだったら、CheckChangedイベントは発生しないため、無理やり読込は実行させる処理
                rdoLoggingSettingRead_CheckedChanged(dummySender, dummyEvArgs);
            }

            // True only means the queue was obtained and the reload was started; it says nothing
            // about whether the read itself succeeded.
            return true;
        }

        /// <summary>
		/// 設定情報 → CPU の実行
		/// </summary>
		public bool SettingWrite()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Same gate as SettingRead: no dialog opens and no radio changes unless the queue is
            // obtained.
            uint ret = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            // For write, the reload goes through getTargetPlaceDataForEdit, which closes this
            // dialog.
            ProgressDlgOpen();

            if (!rdoLoggingSettingWrite.Checked)
            {
                // Raises rdoLoggingSettingWrite_CheckedChanged, which rebuilds the layout and the
                // tree from the in-memory settings.
                rdoLoggingSettingWrite.Checked = true;
            }
            else
            {
                // チェック済みだったら、CheckChangedイベントは発生しないため、無理やりライトの処理を実施
                rdoLoggingSettingWrite_CheckedChanged(dummySender, dummyEvArgs);
            }
            
            // True means the queue was obtained, not that any data was found.
            return true;
        }

        /// <summary>
		/// 削除の実行
		/// </summary>
		public bool SettingDelete()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Same queue gate as the read and write entry points.
            uint ret = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            // The delete reload reads from the CPU, and getTargetPlaceDataForCPU closes this
            // dialog.
            ProgressDlgOpen();

            if (!rdoLoggingSettingDelete.Checked)
            {
                // Raises CheckedChanged. The reload that follows starts with every tree item
                // unchecked, so the user has to choose what to delete.
                rdoLoggingSettingDelete.Checked = true;
            }
            else
            {
                // 削除ラジオ だったらチェック済みだったら、CheckChangedイベントが発生しないため、無理やり削除は実行させる処理
                rdoLoggingSettingDelete_CheckedChanged(dummySender, dummyEvArgs);
            }

            // True once the queue is held and the delete view has been reloaded.
            return true;
        }//この中でCheckedの状態を変更していると、CheckedChangedとロジック実行で2回動いてしまうので注意

        /// <summary>
		/// 設定情報を取得 画面で開きたいファイルにチェックを入れるための情報を作る
		/// </summary>
		private void getTargetPlaceDataForEdit()
        {
            //クラス化に伴う読込情報格納変数のクリア
            DZClientlibCommunicationData readdata = new DZClientlibCommunicationData();
            // Only the drive number is stamped here; all the content below comes from
            // DataManager's current settings, not from the CPU.
            readdata.DriveNo = eNowTargetMemory;
            //既存情報を読込
            DataManager dataManager = DataManager.GetInstance();

            //自動書込リカバリ情報とバッファ容量情報はCPU上は同じ領域のため 生きているかどうかはLoggingBufferCapacitySettingDataで見る
            if (dataManager.SettingData.SystemSettingData.BufferCapacityDataArray != null)
            {
                // The mere presence of the buffer capacity array marks the buffer entry; its
                // contents are not checked.
                readdata.isBuffer = true;
            }

            if (dataManager.SettingData.SystemSettingData.AutoStartData != null)
            {
                // Marks auto-logging as present and copies its enabled flag, which treeViewDisp
                // shows as a valid or invalid suffix.
                readdata.isAutoLogging = true;
                readdata.isAutoLoggingEnable = dataManager.SettingData.SystemSettingData.AutoStartData.BAutoStart;
            }

            // There are ten fixed slots. A null entry leaves that slot false, so only filled slots
            // become tree nodes; for example, filled slots 0 and 3 give two nodes.
            for (int i = 0; i < 10; i++)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[i] != null)
                {
                    readdata.isLoggingSetting[i] = true;
                    readdata.loggingSettingFilename[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                    readdata.loggingSettingKind[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingType;
                    // The FTP enable flag is taken from the slot's forward setting for the tree
                    // text.
                    readdata.isLoggingFtpSettingEnable[i] = dataManager.SettingData.LoggingSettingDataArray[i].LoggingForwardSetting.BTransferEnable;
                }
            }
            //作成した情報を渡して表示
            ProgressDlgClose();

            //ツリービュー表示
            treeViewDisp(readdata);
        }

        /// <summary>
		/// CPUよりログ設定情報読込 設定情報 → 画面 の実行
		/// </summary>
		private void getTargetPlaceDataForCPU()
        {
            // Stays true only while no failure has been shown; each failure path below clears it
            // so the CPU read is skipped.
            bool echo = true;
            //キュー開始
            DataManager dataManager = DataManager.GetInstance();
            // On failure this shows an empty tree with an error, but the method does not return.
            // The SD check below can still run, and echo false then skips the read.
            uint ret = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                DZClientlibCommunicationData disableData = new DZClientlibCommunicationData();
                ProgressDlgClose();
                treeViewDisp(disableData);
                txtViewError.Text = Properties.Resources.OnlineLoggingSettingNoDataForErr;
                dataManager.ShowNaviErrorMessage();
                echo = false;
            }

            // A fresh object with only the drive set; getUnitDataSetting fills in the rest.
            DZClientlibCommunicationData readdata = new DZClientlibCommunicationData();
            readdata.DriveNo = eNowTargetMemory;

            //SDカードが選択された時、LOGGING格納ディレクトリの存在を確認する
            if (PLCDriveNo.SD == eNowTargetMemory)
            {
                // Runs only for the SD card. If the LOGGING folder is missing, the tree is just
                // left empty; if the drive is missing, a drive error is shown as well.
                uint dirRet = DataManager.IsLoggingDir();
                if (dirRet == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                {
                    ProgressDlgClose();
                    treeViewDisp(readdata);
                    echo = false;
                }
                else if (dirRet == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                {
                    ProgressDlgClose();
                    treeViewDisp(readdata);
                    // Set after treeViewDisp so that it replaces the "no data" text treeViewDisp
                    // has just written.
                    txtViewError.Text = Properties.Resources.OnlineLoggingSettingDriveErr;
                    echo = false;
                }
            }

            if (echo)
            {
                // The read uses the screen type of whichever radio is checked; an unchecked read
                // or write radio falls through to delete.
                DZClientlibCommunication.ScreenType screenType = DZClientlibCommunication.ScreenType.UNKNOWN;
                if (rdoLoggingSettingRead.Checked)
                {
                    screenType = DZClientlibCommunication.ScreenType.LoggingSettingRead;
                }
                else if (rdoLoggingSettingWrite.Checked)
                {
                    screenType = DZClientlibCommunication.ScreenType.LoggingSettingWrite;
                }
                else
                {
                    //削除が選択されている
                    screenType = DZClientlibCommunication.ScreenType.LoggingSettingDelete;
                }
                ret = m_dzCom.getUnitDataSetting(readdata, screenType);
                // File-not-found counts as a normal result and shows whatever readdata holds,
                // usually an empty tree with the "no data" message. Any other error clears the
                // tree, shows the error and returns.
                if (ret != CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR && CDZClientlibErr.DZCLILIB_SUCCESS != ret)
                {
                    DZClientlibCommunicationData disableData = new DZClientlibCommunicationData();
                    ProgressDlgClose();
                    treeViewDisp(disableData);
                    // Written after treeViewDisp so that the read error replaces its "no data"
                    // text.
                    txtViewError.Text = Properties.Resources.OnlineLoggingSettingNoDataForErr;
                    m_dzCom.ShowNaviErrorMessage(ret);
                    return;
                }

                //作成した情報を渡して表示
                ProgressDlgClose();

                //前提:ログ設定機能 自動書込 バッファリング は2重持ちにしない
                treeViewDisp(readdata);
            }
        }

        /// <summary>
		/// TreeViewに渡された設定情報を表示する
		/// </summary>
		private void treeViewDisp(DZClientlibCommunicationData dzData)
        {
            //TreeViewの項目をクリア
            viewTargetPlace.Nodes.Clear();

            // The first pass counts filled slots and mirrors them into the form's isLoggingSetting
            // array, which is sized 10 to match.
            int dispCount = 0;
            for (int i = 0; i < 10; i++)
            {
                if (dzData.isLoggingSetting[i])
                {
                    isLoggingSetting[i] = true;
                    dispCount++;
                }
                else
                {
                    isLoggingSetting[i] = false;
                }
            }

            //ツリー作成
            if (dispCount != 0)
            {
                // The array is sized to the exact count and filled backwards while walking slots 9
                // down to 0, so the children end up in ascending slot order. For example, with
                // slots 2 and 7 set, slot 7 goes to index 1 and slot 2 to index 0.
                TreeNode[] loggingChildNode = new TreeNode[dispCount];
                for (int i = 9; i >= 0; i--)
                {
                    if (isLoggingSetting[i])
                    {
                        dispCount--;
                        //倍バイトの場合は32バイトまで切ってくる
                        string temp = dzData.loggingSettingFilename[i];
                        // The length is measured in bytes, so names with double-byte characters
                        // are cut at 32 bytes rather than 32 characters.
                        if (Util.StringUtil.getByteSize(temp) > 32)
                        {
                            temp = Util.StringUtil.subStringBytes(temp, 32);
                        }
                        string tempNodeFormat = Properties.Resources.OnlineLoggingSetting_SettingTreeFormat;
                        // The format receives the 1-based slot number, the shortened name, the
                        // kind and the FTP valid or invalid text.
                        string tempNode = string.Format(tempNodeFormat, (i + 1), temp, dzData.loggingSettingKind[i], ((dzData.isLoggingFtpSettingEnable[i])? Properties.Resources.FtpValidStrForTreeDisp: Properties.Resources.FtpInvalidStrForTreeDisp));
                        loggingChildNode[dispCount] = new TreeNode(tempNode);
                        // Every node starts checked, so by default all shown items are included.
                        loggingChildNode[dispCount].ImageIndex = (int)CHECK_STATE.SELECTED;
                        loggingChildNode[dispCount].SelectedImageIndex = (int)CHECK_STATE.SELECTED;

                        //リードの時だけ値を渡して、ほかは中身を持たないようにする
                        if (rdoLoggingSettingRead.Checked)
                        {
                            // Only in read mode does the tag carry the actual settings object,
                            // which createDZdataFromDisp copies into the data passed to the read.
                            // Write and delete tags hold null.
                            loggingChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.LoggingSetting, i, temp, dzData.loggingSettingKind[i], dzData.isLoggingFtpSettingEnable[i], dzData.m_LoggingSettingData[i]);
                        }
                        else
                        {
                            loggingChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.LoggingSetting, i, temp, dzData.loggingSettingKind[i], dzData.isLoggingFtpSettingEnable[i], null);
                        }
                    }
                }
                // The group node's tag type, LoggingSummary, tells createDZdataFromDisp to walk
                // its children.
                TreeNode loggingSummaryNode = new TreeNode(Properties.Resources.OnlineLoggingSettingDataLogging, loggingChildNode);
                loggingSummaryNode.ImageIndex = (int)CHECK_STATE.SELECTED;
                loggingSummaryNode.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                loggingSummaryNode.Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.LoggingSummary);
                viewTargetPlace.Nodes.Add(loggingSummaryNode);
            }

            // The second group holds the buffer entry and, only when the combo is on the SD card,
            // the auto-logging entry.
            dispCount = 0;
            if (dzData.isBuffer)
            {
                dispCount++;
            }
            if ((cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD) && dzData.isAutoLogging)
            {
                dispCount++;
            }
            if (dispCount != 0)
            {
                // When both entries exist, the buffer takes index 1 and auto-logging index 0, so
                // auto-logging is listed first.
                TreeNode[] commonChildNode = new TreeNode[dispCount];
                if (dzData.isBuffer)
                {
                    dispCount--;
                    commonChildNode[dispCount] = new TreeNode(Properties.Resources.OnlineLoggingSettingDataBuffer);
                    commonChildNode[dispCount].ImageIndex = (int)CHECK_STATE.SELECTED;
                    commonChildNode[dispCount].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    //リードの時だけ値を渡して、ほかは中身を持たないようにする
                    if (rdoLoggingSettingRead.Checked)
                    {
                        // In read mode the tag carries the buffer capacity array so that it
                        // reaches the read.
                        commonChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.BufferCapacitySetting, dzData.m_bufferCapacityDataArray);
                    }
                    else
                    {
                        commonChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.BufferCapacitySetting);
                    }//読込以外は設定の中身を持たない
                }
                //自動書込はSDカードが選択されている時にしかないものなので 
                if ((cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD) && dzData.isAutoLogging)
                {
                    dispCount--;
                    // The label gets the enabled or disabled text appended from
                    // isAutoLoggingEnable.
                    commonChildNode[dispCount] = new TreeNode(Properties.Resources.OnlineLoggingSettingDataAutoLogging + ((dzData.isAutoLoggingEnable) ? Properties.Resources.AutoLogValidStrForTreeDisp :
                                                                                                                                                          Properties.Resources.AutoLogInvalidStrForTreeDisp));
                    //リードの時だけ値を渡して、ほかは中身を持たないようにする
                    if (rdoLoggingSettingRead.Checked)
                    {
                        // The tag keeps the enable flag in every mode, because
                        // createDZdataFromDisp copies it into isAutoLoggingEnable for write and
                        // delete too.
                        commonChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.SystemAutoStart, dzData.isAutoLoggingEnable, dzData.m_AutoStartData);
                    }
                    else
                    {
                        commonChildNode[dispCount].Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.SystemAutoStart, dzData.isAutoLoggingEnable, null);
                    }//読込以外は設定の中身を持たない
                    commonChildNode[dispCount].ImageIndex = (int)CHECK_STATE.SELECTED;
                    commonChildNode[dispCount].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                }
                // This node's Text is the resource string that treeParentControl, treeViewControl
                // and the combo handler compare against to recognise the common group; changing
                // one without the others breaks that check.
                TreeNode commonNode = new TreeNode(Properties.Resources.OnlineLoggingSettingDataCommon, commonChildNode);
                commonNode.ImageIndex = (int)CHECK_STATE.SELECTED;
                commonNode.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                commonNode.Tag = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.SystemMenu);
                viewTargetPlace.Nodes.Add(commonNode);
            }

            //表示項目がない場合は、わかるようにメッセージ追加
            if (viewTargetPlace.Nodes.Count == 0)
            {
                //書込の場合
                if (rdoLoggingSettingWrite.Checked)
                {
                    // With write, an empty tree means the settings being edited hold nothing to
                    // write.
                    txtViewError.Text = Properties.Resources.OnlineLoggingSettingNoDataForEdit;
                }
                else //読込・削除の場合
                {
                    // With read or delete, an empty tree means the CPU returned nothing.
                    txtViewError.Text = Properties.Resources.OnlineLoggingSettingNoDataForCPU;
                }
            }
            else
            {
                // Clears any earlier message once there is something to show.
                txtViewError.Text = "";
            }

            // Expanding keeps every child visible, so it can be clicked or toggled with Space.
            viewTargetPlace.ExpandAll();
        }

        /// <summary>
		/// TreeViewの設定情報をdzDataに渡して返す
		/// </summary>
		private void createDZdataFromDisp(DZClientlibCommunicationData dzData)
        {
            //ツリービューからDZ情報作成
            for (int i = 0; i < viewTargetPlace.Nodes.Count; i++)
            {
                //第一層
                if (((D.LCPUUtilTreeTypeData)(viewTargetPlace.Nodes[i].Tag)).TreeType == UtilCommon.FormType.SystemMenu && rdoLoggingSettingDelete.Checked && cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD)
                {
                    // During an SD-card delete, only the common group's own mark counts: a checked
                    // parent flags both buffer and auto-logging, and its white children are not
                    // read.
                    if (viewTargetPlace.Nodes[i].ImageIndex == (int)CHECK_STATE.SELECTED)
                    {
                        dzData.isBuffer = true;
                        dzData.isAutoLogging = true;
                    }
                }
                else
                {
                    // Elsewhere, any child whose image is not NOT_SELECTED is treated as chosen.
                    // Nothing is ever reset to false here, so callers pass a newly made object.
                    for (int j = 0; j < viewTargetPlace.Nodes[i].Nodes.Count; j++)
                    {
                        //チェックされている場合のみ設定に代入
                        if (viewTargetPlace.Nodes[i].Nodes[j].ImageIndex != (int)CHECK_STATE.NOT_SELECTED)
                        {
                            //第二層
                            D.LCPUUtilTreeTypeData tag = (D.LCPUUtilTreeTypeData)(viewTargetPlace.Nodes[i].Nodes[j].Tag);
                            // Each tag type fills its own part of dzData, and other tag types are
                            // ignored.
                            switch (tag.TreeType)
                            {
                                case UtilCommon.FormType.SystemAutoStart:
                                    dzData.isAutoLogging = true;
                                    // The tag's enable flag is copied; the node's own check only
                                    // decides whether auto-logging is included at all.
                                    dzData.isAutoLoggingEnable = tag.BAutoEnable;//チェック状態
                                    if (rdoLoggingSettingRead.Checked)//読込の場合は設定情報も渡す
                                    {
                                        dzData.m_AutoStartData = tag.AutoStartData;
                                    }
                                    break;
                                case UtilCommon.FormType.BufferCapacitySetting:
                                    dzData.isBuffer = true;
                                    if (rdoLoggingSettingRead.Checked)//読込の場合は設定情報も渡す
                                    {
                                        dzData.m_bufferCapacityDataArray = tag.BufferCapacityDataArray;
                                    }
                                    break;
                                case UtilCommon.FormType.LoggingSetting:
                                    int idx = tag.SettingIndex;
                                    // The file number is the 1-based slot, so the node for index 4
                                    // gives file number 5.
                                    dzData.loggingSettingFileNum[idx] = idx + 1;
                                    dzData.isLoggingSetting[idx] = true;
                                    dzData.loggingSettingFilename[idx] = tag.StrLogName;
                                    dzData.loggingSettingKind[idx] = tag.StrLogKind;
                                    dzData.isLoggingFtpSettingEnable[idx] = tag.BFtpEnable;
                                    if (rdoLoggingSettingRead.Checked)//読込の場合は設定情報も渡す
                                    {
                                        // Only the read path needs the full settings object; write
                                        // and delete use the name, kind and flags alone.
                                        dzData.m_LoggingSettingData[idx] = tag.LoggingSettingData;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 読込ラジオ選択時の挙動
        /// </summary>
        private void rdoLoggingSettingRead_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires both for the radio being checked and for the one being cleared.
            // This guard lets only the newly checked radio rebuild the form and reload the tree.
            if (rdoLoggingSettingRead.Checked)
            {
                //フォームの初期化
                initializeFormLayout(OPE_KIND.READ);
            }
        }

        /// <summary>
        /// 書込ラジオ選択時の挙動
        /// </summary>
        private void rdoLoggingSettingWrite_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs the write layout and reload only when this radio becomes checked.
            if (rdoLoggingSettingWrite.Checked)
            {
                //フォームの初期化
                initializeFormLayout(OPE_KIND.WRITE);
            }
        }
        /// <summary>
        /// 削除ラジオ選択時の挙動
        /// </summary>
        private void rdoLoggingSettingDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs the delete layout and reload only when this radio becomes checked.
            if (rdoLoggingSettingDelete.Checked)
            {
                //フォームの初期化
                initializeFormLayout(OPE_KIND.DELETE);
            }
        }
        /// <summary>
        /// ツリービュー選択後
        /// </summary>
        private void viewTargetPlace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// 実行ボタン押下時挙動
        /// </summary>
        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            //選択項目がない場合はメッセージを表示して何もしない
            if (!confirmExecuteClicked())
            {
                // Shown when no top-level node is SELECTED or HALF; nothing is sent in that case.
                MessageBox.Show(Properties.Resources.OnlineLoggingSetting_NonSelectItem, Properties.Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //WaitCursorへ変更
            Cursor oldCursor = Cursor.Current;
            // The finally block refreshes the form and restores the cursor on every exit,
            // including the early return and exceptions.
            try
            {
                uint echo = 0;
                Cursor.Current = Cursors.WaitCursor;
                PLCCommunicationBase plcCom = null;
                DZClientlibCommunicationData dzData = new DZClientlibCommunicationData();
                // The drive shown in the tree is the drive the operation targets.
                dzData.DriveNo = eNowTargetMemory;
                //ツリービューがRead以外では表示されていない状態のため、ここでDZDataの設定を作る
                createDZdataFromDisp(dzData);
                // On standard ROM, choosing the buffer also flags auto-logging, which fits the
                // note in getTargetPlaceDataForEdit that the two share one area on the CPU.
                if ((cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.STD_ROM) && dzData.isBuffer)
                {
                    dzData.isAutoLogging = true;
                }
                // The communication class is picked from the checked radio, and each one receives
                // this form and the data built from the tree.
                if (rdoLoggingSettingRead.Checked)
                {
                    plcCom = new PLCCommunicationRead(this, dzData);
                }
                else if (rdoLoggingSettingWrite.Checked)
                {
                    //処理呼び出し
                    plcCom = new PLCCommunicationWirte(this, dzData);
                }
                else if (rdoLoggingSettingDelete.Checked)
                {
                    //処理呼び出し
                    plcCom = new PLCCommunicationDelete(this, dzData);
                }
                else
                {
                    // Nothing is sent when no radio is checked.
                    return;
                }

                //通信
                echo = plcCom.Execute(true);

                if (rdoLoggingSettingRead.Checked)
                {
                    if (CDZClientlibErr.DZCLILIB_SUCCESS == echo)
                    {
                        // A successful read is recorded in m_isRead, which the IsRead property
                        // exposes.
                        m_isRead = true;
                    }
                    else if (CDZClientlibErr.DZCLILIB_SHOW_UPDATES == echo)
                    {
                        //ダイアログで「いいえ」を押下した場合でも、既存ファイル設定情報画面に自動遷移 
                        //するため、実行中のファイルがない場合でも読込した記録を本変数に入れるように改修
                        m_isRead = dzData.IsSettingEnable;

                        // For this status, m_isRead takes the data's IsSettingEnable flag and the
                        // tree is reread from the CPU.
                        getTargetPlaceDataForCPU();
                    }
                    else
                    {
                        DataManager dataManager = DataManager.GetInstance();
                        if (dataManager.Status == DataManagerStatusType.Transaction)
                        {
                            // For any other read status, an open DataManager transaction is
                            // committed.
                            dataManager.Commit();
                        }
                    }
                }
                else if (rdoLoggingSettingWrite.Checked)
                {
                }
                else if (rdoLoggingSettingDelete.Checked)
                {
                    if (CDZClientlibErr.DZCLILIB_SUCCESS == echo)
                    {
                        // After a successful delete, the deleted entries are removed from the tree
                        // instead of rereading it.
                        SetTreeSelectAfterDelete(dzData);
                    }
                }
            }
            finally
            {
                //再描画
                this.Refresh();
                Cursor.Current = oldCursor;
            }
        }//btnExecute.Click

        /// <summary>
        /// 対象メモリ選択
        /// </summary>
        private void  cmbTargetMemory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The previous cursor is saved so it can be put back at the end.
            Cursor oldCursor = Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Any index other than SD_CARD, including -1, is treated as standard ROM.
            PLCDriveNo selected = PLCDriveNo.STD;
            switch (cmbTargetMemory.SelectedIndex)
            {
                case (int)MEMORY_KIND.SD_CARD:
                    selected = PLCDriveNo.SD;
                    break;

                case (int)MEMORY_KIND.STD_ROM:
                    selected = PLCDriveNo.STD;
                    break;
                default:
                    selected = PLCDriveNo.STD;
                    break;
            }
            //変更がある場合は情報更新する
            if (eNowTargetMemory != selected)
            {
                //切りかわる前の媒体を退避
                PLCDriveNo oldMemory = eNowTargetMemory;
                // Updated before the reload, because getTargetPlaceDataForEdit and
                // getTargetPlaceDataForCPU both read this field.
                eNowTargetMemory = selected;
                //書込中にセレクトが変わった場合は、チェック済みの情報を読み取った情報にのみ反映させる 
                if (rdoLoggingSettingWrite.Checked)
                {
                    //枠を表示
                    ProgressDlgOpen();
                    Thread.Sleep(1000);//ダイアログ表示されるまで少し待つ

                    DZClientlibCommunicationData dzData = null;
                    // On the first load there is no earlier tree, so there are no checks to carry
                    // over.
                    if (oldMemory != PLCDriveNo.NULL_DRIVE_NO)
                    {
                        // The old tree's checks are captured before getTargetPlaceDataForEdit
                        // clears and rebuilds it.
                        dzData = new DZClientlibCommunicationData();
                        //ツリービューがRead以外では表示されていない状態のため、ここでDZDataの設定を作る
                        createDZdataFromDisp(dzData);
                    }

                    // Rebuilds the tree from the in-memory settings for the newly selected drive,
                    // with every item checked.
                    getTargetPlaceDataForEdit();

                    if (dzData != null)
                    {
                        // Forcing this true keeps any auto-logging node in the new tree checked,
                        // whatever it was before.
                        dzData.isAutoLogging = true;
                        //チェック済みの情報を読み取った情報にのみ反映させる 
                        UndoTreeCheckedForMemChange(dzData, viewTargetPlace);
                        // Parent marks are recomputed after the child checks are restored. For
                        // example, if only slot 1 of two shown slots was checked before, the
                        // logging parent becomes HALF.
                        treeViewControl();
                        // The captured data is dropped once its checks have been applied.
                        dzData = null;
                    }
                }
                else
                {
                    //枠を表示
                    ProgressDlgOpen();
                    // Read and delete both reload from the CPU for the new drive.
                    Thread.Sleep(1000);//ダイアログ表示されるまで少し待つ

                    //選択変更
                    getTargetPlaceDataForCPU();

                    //ラジオボタン削除の場合、チェックを外す
                    if (rdoLoggingSettingDelete.Checked == true)
                    {
                        // A delete view starts with nothing chosen. On the SD card, the common
                        // group's children get the white square because that group can only be
                        // chosen as a whole through its parent.
                        TreeNodeCollection nodes = viewTargetPlace.Nodes;
                        foreach (TreeNode parentNode in nodes)
                        {
                            TreeNodeCollection childNodes = parentNode.Nodes;
                            foreach (TreeNode childNode in childNodes)
                            {
                                if (parentNode.Text == Properties.Resources.OnlineLoggingSettingDataCommon && cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD)
                                {
                                    childNode.ImageIndex = (int)CHECK_STATE.WHITE;
                                    childNode.SelectedImageIndex = (int)CHECK_STATE.WHITE;
                                }
                                else
                                {
                                    childNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                                    childNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                                }
                            }
                            // Every parent starts unchecked as well, so confirmExecuteClicked
                            // blocks execution until the user checks something.
                            parentNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                            parentNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        }
                    }
                }
            }
            // The cursor saved at entry is restored after the reload.
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// 閉じるボタン押下時挙動
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Close also fires the empty FormClosed handler; the designer sets this button's
            // DialogResult to Cancel and makes it the form's CancelButton.
            Close();
        }

        /// <summary>
        /// ログ設定画面 Form Closed
        /// </summary>
        private void OnlineLoggingForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// プログレスダイアログの生成処理
        /// </summary>
        private void ProgressDlgOpen()
        {
            // Repeated calls do nothing while a dialog exists, so an entry method and the combo
            // handler can both call this and still produce only one dialog.
            if (m_ProgressDlg == null)
            {
                m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title   = Properties.Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Properties.Resources.FileBrowseListViewMsg; //ファイル情報を取得しています。
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                // The first form in Application.OpenForms is used as the owner instead of this
                // form.
                m_ProgressDlg.Show(Application.OpenForms[0], false); //GUIで使用しているFormは親のFormの物を使うしかない (イベント経由等なので)
            }
        }

        /// <summary>
        /// プログレスダイアログの解放処理
        /// </summary>
        private void ProgressDlgClose()
        {
            if (m_ProgressDlg != null)
            {
                // The field is set to null afterwards, so the next ProgressDlgOpen creates a new
                // dialog.
                m_ProgressDlg.Dispose();
                m_ProgressDlg.Close();
                m_ProgressDlg = null;
                this.Refresh();//親フォームの再描画
                // Focus returns to this form once the dialog is gone.
                this.Focus();//これを入れないと親フォームの下が残る.
            }
        }

        /// <summary>
        /// 対象メモリの確認と選択
        /// </summary>		
        private uint setTargetMemory()
        {
            // A separate instance is used here, not m_dzCom.
            DZClientlibCommunication dzCom = new DZClientlibCommunication();
            //現在ロギングが起動しているメモリを確認する(起動していない場合は255が格納される)
            int nowTargetMemory = 0;
            // Its status is returned to the caller even though the index logic below runs
            // regardless.
            uint ret = dzCom.getNowLoggingMemory(ref nowTargetMemory);
            if (nowTargetMemory != 255)
            {
                // The value is used directly as the combo index, so it must follow the MEMORY_KIND
                // order. Setting the index raises SelectedIndexChanged when the index actually
                // changes.
                cmbTargetMemory.SelectedIndex = nowTargetMemory;
            }
            //未選択の場合は初期選択用のインデックスを使用する
            if (cmbTargetMemory.SelectedIndex == -1)
            {
                // The stored initial index is used only when no running memory was reported and
                // nothing was selected before.
                cmbTargetMemory.SelectedIndex = (int)m_CmbIndexForInit;
            }
            // This call makes sure the reload happens even if the index did not change and no
            // event fired. If the event already ran, eNowTargetMemory now equals the selection, so
            // this second run does nothing.
            cmbTargetMemory_SelectedIndexChanged(dummySender, dummyEvArgs);
            return ret;
        }

        /// <summary>
        /// 実行ボタンが押下できるかどうか判定 チェックされた選択肢が存在している場合に押下を許容する
        /// </summary>
        private bool confirmExecuteClicked()
        {
            // Only top-level marks are checked; treeViewControl keeps them SELECTED or HALF
            // whenever at least one child is SELECTED.
            for (int i = 0; i < viewTargetPlace.Nodes.Count; i++)
            {
                if (viewTargetPlace.Nodes[i].ImageIndex == (int)CHECK_STATE.SELECTED || viewTargetPlace.Nodes[i].ImageIndex == (int)CHECK_STATE.HALF)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ツリーの親の制御(子供の状態をそろえる)
        /// </summary>
        private void treeParentControl(TreeNode selected)
        {
            // Pushes the parent's new mark down to its children: SELECTED checks them all, and
            // NOT_SELECTED or HALF clears them all. A clicked child has no children, so for a
            // child this loop does nothing.
            for (int i = 0; i < selected.Nodes.Count; i++)
            {
                //削除ラジオ選択、かつ、共通設定、かつ、SDカードが選択された場合は処理しない
                if (rdoLoggingSettingDelete.Checked && (selected.Text == Properties.Resources.OnlineLoggingSettingDataCommon) && cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD)
                {

                }
                else
                {
                    // Skipped for the SD-delete common group, whose white children must stay as
                    // they are.
                    if (selected.ImageIndex == (int)CHECK_STATE.SELECTED)
                    {
                        selected.Nodes[i].ImageIndex = (int)CHECK_STATE.SELECTED;
                        selected.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    }
                    else
                    {//CHECK_STATE.NOT_SELECTED CHECK_STATE.HALF　どっちだったとしても
                        selected.Nodes[i].ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        selected.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    }
                }
            }
        }

        /// <summary>
        /// ツリーの全体状況更新　　
        /// </summary>
        private void treeViewControl()
        {
            for (int i = 0; i < viewTargetPlace.Nodes.Count; i++)
            {
                //共通設定、かつ、削除ラジオ選択、かつ、SDカードが選択された場合は処理しない
                if ((viewTargetPlace.Nodes[i].Text == Properties.Resources.OnlineLoggingSettingDataCommon) && rdoLoggingSettingDelete.Checked && cmbTargetMemory.SelectedIndex == (int)MEMORY_KIND.SD_CARD)
                {

                }
                else
                {
                    // Both flags start true. A group with no children therefore stays allCheckOn
                    // and is marked SELECTED.
                    bool allCheckOff = true;    //まったくチェックされていない
                    bool allCheckOn = true;     //すべてチェックされている
                    for (int j = 0; j < viewTargetPlace.Nodes[i].Nodes.Count; j++)
                    {
                        // Only SELECTED counts as on, so NOT_SELECTED and WHITE children both
                        // clear allCheckOn.
                        if (viewTargetPlace.Nodes[i].Nodes[j].ImageIndex == (int)CHECK_STATE.SELECTED)
                        {
                            allCheckOff = false;
                        }
                        else
                        {
                            allCheckOn = false;
                        }
                    }
                    //全チェック
                    if (allCheckOn == true)
                    {
                        viewTargetPlace.Nodes[i].ImageIndex = (int)CHECK_STATE.SELECTED;
                        viewTargetPlace.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    }
                    //全チェック無し
                    else if (allCheckOff == true)
                    {
                        viewTargetPlace.Nodes[i].ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        viewTargetPlace.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    }
                    else
                    {
                        // For example, one checked child and one unchecked child clear both flags,
                        // so the parent shows the middle mark.
                        viewTargetPlace.Nodes[i].ImageIndex = (int)CHECK_STATE.HALF;
                        viewTargetPlace.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.HALF;
                    }
                }
            }
        }

        /// <summary>
        /// 削除成功後にツリーから削除済みの項目を取り除く
        /// </summary>
        private void SetTreeSelectAfterDelete(DZClientlibCommunicationData dzData)
        {
            if (dzData != null)
            {
                // There is room for 12 entries: the two common items plus the ten logging slots.
                D.LCPUUtilTreeTypeData[] deletedItems = new D.LCPUUtilTreeTypeData[12];
                int count = 0;
                if (dzData.isAutoLogging || dzData.isBuffer)
                {
                    // Either common flag removes both the buffer and the auto-start entries, since
                    // they are deleted together.
                    deletedItems[count++] = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.BufferCapacitySetting);
                    deletedItems[count++] = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.SystemAutoStart);
                }
                // Each flagged slot adds an entry with only its type and index set; matching below
                // compares just TreeType and SettingIndex.
                for (int i = 0; i < dzData.loggingSettingFilename.Length; i++)
                {
                    if (dzData.isLoggingSetting[i])
                    {
                        deletedItems[count++] = new D.LCPUUtilTreeTypeData(UtilCommon.FormType.LoggingSetting, i, "", "", true, null);
                    }
                }

                TreeNodeCollection topNodes = viewTargetPlace.Nodes;
                int parentCount = topNodes.Count;
                for (int parentPos = 0; parentPos < parentCount; parentPos++)
                {
                    TreeNode parentNode = topNodes[parentPos];
                    TreeNodeCollection childNodes = parentNode.Nodes;
                    int childCount = childNodes.Count;
                    int childSelectedCount = 0;
                    for (int childPos = 0; childPos < childCount; childPos++)
                    {
                        TreeNode childNode = childNodes[childPos];
                        D.LCPUUtilTreeTypeData tag = (D.LCPUUtilTreeTypeData)childNode.Tag;
                        int deletedPos = 0;
                        for (deletedPos = 0; deletedPos < count; deletedPos++)
                        {
                            //削除対象と同じ種別でSettingIndexが一緒な時
                            if (tag.TreeType == deletedItems[deletedPos].TreeType && tag.SettingIndex == deletedItems[deletedPos].SettingIndex)
                            {
                                //ここでアイテム削除
                                childNode.Remove();
                                // Removing a node shifts the later nodes down, so both the count
                                // and the position step back to land on the next node.
                                childCount--;
                                childPos--;
                                break;
                            }
                        }
                        //何かの削除に合致しない==未削除
                        if ((deletedPos == count) && (childNode.ImageIndex == (int)CHECK_STATE.SELECTED))
                        {
                            // Only surviving children that are still SELECTED count toward the
                            // parent's new mark.
                            childSelectedCount++;
                        }
                    }
                    //ここで子供のレイヤがすべて削除して0になったときには、親も削除
                    if (childCount == 0)
                    {
                        // A group whose children were all deleted is removed as well, with the
                        // same index step-back as for children.
                        parentNode.Remove();
                        parentCount--;
                        parentPos--;
                    }
                    //選択状態(親)の更新
                    else
                    {
                        // No surviving child is checked, so the parent is cleared; all checked
                        // gives SELECTED, and anything between gives HALF.
                        if (childSelectedCount == 0)
                        {
                            parentNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                            parentNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        }
                        else if (childSelectedCount == childCount)
                        {
                            parentNode.ImageIndex = (int)CHECK_STATE.SELECTED;
                            parentNode.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                        }
                        else
                        {
                            parentNode.ImageIndex = (int)CHECK_STATE.HALF;
                            parentNode.SelectedImageIndex = (int)CHECK_STATE.HALF;
                        }
                    }
                }
                if (parentCount == 0)
                {
                    // When every group is gone, the CPU is reported as having no settings left.
                    txtViewError.Text = Properties.Resources.OnlineLoggingSettingNoDataForCPU;
                }
                else
                {
                    txtViewError.Text = "";
                }
            }
        }

        /// <summary>
        /// 操作種別に応じて画面を初期化する
        /// </summary>
        private void initializeFormLayout(OPE_KIND kind)
        {
            // The wait cursor stays on through the reload and is set back to Default at the end,
            // not to the previous cursor.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            switch (kind)
            {
                case OPE_KIND.READ:
                    this.Text = Properties.Resources.OnlineLoggingFormTextRead;
                    txtSettingPlace.Text = Properties.Resources.OnlineLoggingSettingsPlaceCPUText;
                    // Read and delete show the CPU icon and CPU place text; write shows the PC
                    // text and the other icon.
                    IcoLoggingSettings.Image = Properties.Resources.CpuL;
                    btnExecute.Text = Properties.Resources.OnlineLoggingSettingExternRead;
                    setRadioFontBold(OPE_KIND.READ);
                    //アニメーション設定
                    logmonitor.BmpMonitor = Properties.Resources.read_anime;
                    // The frame values follow the component's own convention and differ only for
                    // delete.
                    logmonitor.MaxFrame = -4;
                    logmonitor.AnimeCount = 2;
                    // Focus moves to the radio of the operation just chosen.
                    this.ActiveControl = rdoLoggingSettingRead;
                    break;
                case OPE_KIND.WRITE:
                    this.Text = Properties.Resources.OnlineLoggingFormTextWrite;
                    txtSettingPlace.Text = Properties.Resources.OnlineLoggingSettingsPlacePCText;
                    IcoLoggingSettings.Image = Properties.Resources.UnivL;
                    btnExecute.Text = Properties.Resources.OnlineLoggingSettingExternWrite;
                    setRadioFontBold(OPE_KIND.WRITE);
                    //アニメーション設定
                    logmonitor.BmpMonitor = Properties.Resources.write_anime;
                    logmonitor.MaxFrame = -4;
                    logmonitor.AnimeCount = 2;
                    this.ActiveControl = rdoLoggingSettingWrite;
                    break;
                case OPE_KIND.DELETE:
                    this.Text = Properties.Resources.OnlineLoggingFormTextDelete;
                    txtSettingPlace.Text = Properties.Resources.OnlineLoggingSettingsPlaceCPUText;
                    IcoLoggingSettings.Image = Properties.Resources.CpuL;
                    btnExecute.Text = Properties.Resources.OnlineLoggingSettingExternDelete;
                    setRadioFontBold(OPE_KIND.DELETE);
                    //アニメーション設定
                    logmonitor.BmpMonitor = Properties.Resources.delete_anime;
                    logmonitor.MaxFrame = -6;
                    logmonitor.AnimeCount = 2;
                    this.ActiveControl = rdoLoggingSettingDelete;
                    break;
            }//kind
            // The title shown above is wrapped with the connection route through a format
            // resource.
            this.Text = String.Format(Properties.Resources.ConectDlgTitleFormat, this.Text, GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().AttachedData.ConnectSettingData.StrConnectRoute);
            // Every layout change ends with a full reload, so switching operations always
            // refreshes the tree.
            dispSettingCommonAft();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 指定のEnumで指定したラジオボタンに対してフォント太字を設定する
        /// </summary>
        private void setRadioFontBold(OPE_KIND kind)
        {
            // Exactly one radio is bold after each case; any other value leaves the fonts
            // unchanged.
            switch (kind)
            {
                case OPE_KIND.READ:
                    this.rdoLoggingSettingRead.Font = font_RadioBold;
                    this.rdoLoggingSettingWrite.Font = font_RadioRegular;
                    this.rdoLoggingSettingDelete.Font = font_RadioRegular;
                    break;
                case OPE_KIND.WRITE:
                    this.rdoLoggingSettingRead.Font = font_RadioRegular;
                    this.rdoLoggingSettingWrite.Font = font_RadioBold;
                    this.rdoLoggingSettingDelete.Font = font_RadioRegular;
                    break;
                case OPE_KIND.DELETE:
                    this.rdoLoggingSettingRead.Font = font_RadioRegular;
                    this.rdoLoggingSettingWrite.Font = font_RadioRegular;
                    this.rdoLoggingSettingDelete.Font = font_RadioBold;
                    break;
            }//kind
        }

        /// <summary>
        /// ツリービュー 　クリック操作
        /// </summary>
        private void viewTargetPlace_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // Only left clicks toggle checks.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeNode node = e.Node;
                if (node != null)
                {
                    //ノードの範囲外なら何もしない
                    if (((e.X > node.Bounds.X + node.Bounds.Width) || //
                        (node.Level == 0 && e.X < 23) || //展開ボタン部分なら何もしない 
                        (node.Level == 1 && e.X < 42))) //展開ボタン部分なら何もしない 
                    {
                        // Clicks to the right of the node's text, or left of 23 or 42 pixels for
                        // levels 0 and 1, are ignored.
                        return;
                    }
                    // Selection is set first because ChangeTreeAfter works on SelectedNode, not on
                    // the clicked node.
                    viewTargetPlace.SelectedNode = node;
                    //チェック状態を変更
                    TreeViewEventArgs treeEvtArg = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
                    // ByMouse is passed so that the Unknown guard in ChangeTreeAfter lets the
                    // toggle through.
                    ChangeTreeAfter(treeEvtArg);
                }
            }
        }

        /// <summary>
        /// 選択されたノードのチェック状態を切り替える
        /// </summary>
        private void ChangeTreeAfter(TreeViewEventArgs e)
        {
            //自分で押したらで選択されたノードのチェック状態を変更
            if (e.Action != TreeViewAction.Unknown)
            {
                // Works on SelectedNode, which both callers have set or checked. The order
                // matters: the node's own mark flips, its children follow in treeParentControl,
                // then treeViewControl recomputes every parent from its children.
                TreeNode targetNode = this.viewTargetPlace.SelectedNode;
                // NOT_SELECTED becomes SELECTED, SELECTED and HALF become NOT_SELECTED, and WHITE
                // is left as it is.
                if (targetNode.ImageIndex == (int)CHECK_STATE.NOT_SELECTED)
                {
                    targetNode.ImageIndex = (int)CHECK_STATE.SELECTED;
                    targetNode.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                }
                else if (targetNode.ImageIndex == (int)CHECK_STATE.SELECTED)
                {
                    targetNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    targetNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                }
                //半チェックの場合はチェックを外す
                else if (targetNode.ImageIndex == (int)CHECK_STATE.HALF)
                {
                    targetNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    targetNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                }
                //先に親の制御
                this.treeParentControl(targetNode);
                //ツリー全体の状態を更新
                this.treeViewControl();
            }
        }

        /// <summary>
        /// ツリービュー　スペースキー操作
        /// </summary>
        private void viewTargetPlace_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Space key toggles the selected node.
            if (e.KeyCode == Keys.Space)
            {
                TreeNode node = viewTargetPlace.SelectedNode;
                if (node != null)
                {
                    // ByMouse is reused so that the Unknown guard in ChangeTreeAfter does not
                    // reject the key press.
                    TreeViewEventArgs treeEvtArg = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
                    ChangeTreeAfter(treeEvtArg);
                }
            }
        }

        /// <summary>
        /// 取得してきた情報を切りかわる前のチェック状態に戻す
        /// チェックを入れるフラグのみ変更する
        /// </summary>
        public static void UndoTreeCheckedForMemChange(DZClientlibCommunicationData selDzData, TreeView treeView)
        {
            //切りかわる前に選択されていた項目のみチェックを入れる
            for (int i = 0; i < treeView.Nodes.Count; i++)
            {
                for (int j = 0; j < treeView.Nodes[i].Nodes.Count; j++)
                {
                    // Each child is reset to unchecked unless its kind is flagged in selDzData.
                    // Parents are not updated here, so the caller must run treeViewControl
                    // afterwards.
                    int setChecked = (int)CHECK_STATE.NOT_SELECTED;
                    TreeNode node = treeView.Nodes[i].Nodes[j];
                    D.LCPUUtilTreeTypeData tag = (D.LCPUUtilTreeTypeData)(treeView.Nodes[i].Nodes[j].Tag);
                    switch (tag.TreeType)
                    {
                        case UtilCommon.FormType.SystemAutoStart:
                            if (selDzData.isAutoLogging)
                            {
                                setChecked = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                        case UtilCommon.FormType.BufferCapacitySetting:
                            if (selDzData.isBuffer)
                            {
                                setChecked = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                        case UtilCommon.FormType.LoggingSetting:
                            // Logging nodes are matched by their slot index; for example, the node
                            // for slot 3 is checked only if isLoggingSetting[3] was set before the
                            // switch.
                            if (selDzData.isLoggingSetting[tag.SettingIndex])
                            {
                                setChecked = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                        // Any other tag type ends up unchecked.
                        default:
                            break;
                    }
                    node.ImageIndex = setChecked;
                    node.SelectedImageIndex = setChecked;
                }
            }
        }
    }
}
