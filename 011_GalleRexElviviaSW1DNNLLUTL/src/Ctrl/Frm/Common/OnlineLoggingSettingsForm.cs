/*
 * Runs a dialog that reads, writes or deletes logging settings between the project and a connected
 * CPU, with the operation picked by radio button and the drive picked by combo box. Picking an
 * operation runs initializeFormLayout, which relabels the form and then goes through
 * dispSettingCommonAft and setTargetMemory into cmbTargetMemory_SelectedIndexChanged, which
 * rebuilds the tree from project data in write mode and from the CPU otherwise. treeViewDisp turns
 * a DZClientlibCommunicationData into a two-level tree whose node ImageIndex doubles as its check
 * state, and clicks or Space toggle that state. btnExecute_Click reads the check states back
 * through createDZdataFromDisp and runs the matching communication command. eNowTargetMemory, the
 * progress dialog and the tree are state shared by all of these paths.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using MemoryIndex = GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication.MemoryIndex;
using ScreenType = GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication.ScreenType;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class OnlineLoggingSettingsForm : DialogForm
    {

        /// <summary>
        /// Progress dialog shown while tree data is fetched. ProgressDlgOpen creates it only when
        /// this is null, and ProgressDlgClose disposes it and sets it back to null, so at most one
        /// exists and repeated open or close calls do nothing.
        /// </summary>
        private CtrlProgressDlg m_ProgressDlg = null;

        /// <summary>
        /// Drive whose data the tree currently shows. 0xffff is the "nothing shown yet" marker:
        /// dispSettingCommonAft resets to it so the next combo handler sees a change and rebuilds,
        /// and the handler skips carrying old check marks over when the previous value is this
        /// marker.
        /// </summary>
        private PLCDriveNo eNowTargetMemory = (PLCDriveNo)0xffff;

        /// <summary>
        /// Kept for the whole life of the form; getTargetPlaceDataForCPU uses it both for the CPU
        /// query and to show that query's error message.
        /// </summary>
        private DZClientlibCommunication m_dzCom = new DZClientlibCommunication();

        private MemoryIndex m_CmbIndexForInit;
        /// <summary>
        /// Combo index that setTargetMemory falls back to when the CPU reports no usable location.
        /// It can be set from outside before the form loads.
        /// </summary>
        internal MemoryIndex CmbIndexForInit
        {
            get
            {
                // While the combo has a selection, the getter stores it, so the value follows the
                // user's choice; for example SelectedIndex 1 becomes the MemoryIndex with value 1
                // through the byte cast. With no selection (-1) the last stored or assigned value
                // is returned.
                if (cmbTargetMemory.SelectedIndex != -1)
                {
                    m_CmbIndexForInit = (MemoryIndex)(byte)cmbTargetMemory.SelectedIndex;
                }
                return m_CmbIndexForInit;
            }
            set
            {
                m_CmbIndexForInit = value;
            }
        }
        private bool m_isRead;

        /// <summary>
        /// Set to true by btnExecute_Click after a read succeeds, or to the read result's
        /// IsSettingEnable when the read returns the show-updates code; callers can inspect it
        /// after the dialog closes.
        /// </summary>
        public bool IsRead
        {
            get { return m_isRead; }
            set { m_isRead = value; }
        }

        /// <summary>
        /// Which logging setting numbers the last treeViewDisp found, by zero-based index. It holds
        /// ten entries, and treeViewDisp writes indices up to GetLogginSettingMaxCount() - 1, so
        /// that count must stay within ten.
        /// </summary>
        private bool[] isLoggingSetting = new bool[10];

        /// <summary>
        /// Values match the order in which the constructor fills the combo: 0 is the built-in
        /// memory entry and 1 is the SD card entry. cmbTargetMemory_SelectedIndexChanged maps them
        /// to drive numbers.
        /// </summary>
        private enum MEMORY_KIND
        {
            STD_ROM = 0,
            SD_CARD = 1
        }

        /// <summary>
        /// One value per radio button; initializeFormLayout, SetDialogTitle and setRadioFontBold
        /// all switch on it.
        /// </summary>
        public enum OPE_KIND
        {
            READ = 0,
            WRITE,
            DELETE
        }

        /// <summary>
        /// The two fonts setRadioFontBold swaps between, so that the active operation's radio
        /// button is shown in bold.
        /// </summary>
        Font font_RadioBold;
        Font font_RadioRegular;

        /// <summary>
        /// These values are also indices into viewCheckBoxImage, whose keys in the designer are
        /// off, on, middle and a white square. A node's ImageIndex is its only check state. WHITE
        /// marks items the user cannot tick on their own.
        /// </summary>
        private enum CHECK_STATE
        {
            NOT_SELECTED = 0,
            SELECTED = 1,
            HALF = 2,
            WHITE = 3
        }

        /// <summary>
        /// Passed when event handlers are called directly, because a property change that does not
        /// alter the value raises no event.
        /// </summary>
        object dummySender;
        EventArgs dummyEvArgs;


        public OnlineLoggingSettingsForm()
        {
            // InitializeComponent must run first, because every following line uses controls it
            // creates.
            InitializeComponent();

            // Taken from the designer-set font before any radio button is made bold, so it stays
            // the regular style.
            font_RadioRegular = rdoLoggingSettingRead.Font;
            DataManager dataManager = DataManager.GetInstance();
            // Both branches add exactly two entries, so index 0 is always built-in memory and
            // index 1 is always the SD card. MEMORY_KIND and every "1 ==
            // cmbTargetMemory.SelectedIndex" test in this class depend on that order.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                cmbTargetMemory.Items.Add(Resources.DriveNoDataMemory);
                cmbTargetMemory.Items.Add(Resources.DriveNoSDMemory);
            }
            else
            {
                cmbTargetMemory.Items.Add(Resources.DriveNoStandardROM);
                cmbTargetMemory.Items.Add(Resources.DriveNoSDMemory);
            }

            // Built once here and reused for the form's whole life; only the size (10) and the
            // bold style differ from the regular font's family.
            font_RadioBold = new Font(font_RadioRegular.FontFamily, 10, System.Drawing.FontStyle.Bold);
            dummySender = new object();
            dummyEvArgs = new System.EventArgs();
        }


        /// <summary>
        /// Starts the tree refresh for the current drive. Because
        /// cmbTargetMemory_SelectedIndexChanged only rebuilds when the drive differs from
        /// eNowTargetMemory, the reset below makes the next call rebuild even when the combo keeps
        /// its old selection.
        /// </summary>
        private uint dispSettingCommonAft()
        {
            //----------------------------------------------------------------
            //表示対象メモリのデフォルトは標準ROMメモリ（内蔵Flash領域）
            //SetTargemMemoryを呼んだら必ず表示対象変更処理をするように初期化
            eNowTargetMemory = (PLCDriveNo)0xffff;

            // The value returned comes from getNowLoggingMemory inside setTargetMemory, not from
            // the tree rebuild it triggers.
            uint retValue = setTargetMemory();

            //本処理で表示切替がされなかった場合に表示切替処理を行なうように、ここでは行わない
            //----------------------------------------------------------------
            return retValue;
        }



        //------------------------------------------------------------
        // 説　明  ：読込選択時と読込ボタン押下で使用される処理
        // 戻り値  ：true   ：設定値を読み込んだ
        //           false：キャンセルボタンが押下された
        //------------------------------------------------------------
        public bool SettingRead()
        {
            // The old cursor is restored only on the failure path; on success
            // initializeFormLayout's finally block sets the default cursor instead.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DataManager dataManager = DataManager.GetInstance();
            uint uiRet;
            // Exclusive use must be obtained before any CPU access. Failing it shows the
            // navigation error and is the only way this method returns false.
            uiRet = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //排他エラー時は失敗とする
                Cursor.Current = oldCursor;
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            //「読込」チェック時にラジオボタン読込イベントを発生させる
            //2回目以降は発生しないため無理して発生させる
            if (!rdoLoggingSettingRead.Checked)
            {
                // Checking an unchecked radio button raises its CheckedChanged event, which runs
                // initializeFormLayout(READ); the other buttons in panel1 are unchecked at the
                // same time, and their handlers ignore the unchecked state.
                rdoLoggingSettingRead.Checked = true;
            }
            else
            {
                // An already checked button raises no event, so the handler is called by hand to
                // refresh the tree anyway.
                rdoLoggingSettingRead_CheckedChanged(dummySender, dummyEvArgs);
            }
            // true means the layout refresh was started, not that settings were read; reading
            // happens when the user presses the execute button.
            return true;
        }


        //------------------------------------------------------------
        // 説　明  ：書込選択時と書込ボタン押下で使用される処理
        // 戻り値  ：true   ：設定値を書込んだ
        //           false：キャンセルボタンが押下された
        //------------------------------------------------------------
        public bool SettingWrite()
        {
            DataManager dataManager = DataManager.GetInstance();

            uint uiRet;
            // Same exclusive-use check as SettingRead; on failure no dialog is opened and nothing
            // changes.
            uiRet = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //排他エラー時は失敗とする
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            // Opened before the radio change so it is visible during the rebuild.
            // getTargetPlaceDataForEdit closes it once the project data is shown.
            ProgressDlgOpen();

            //「書込」チェック時にラジオボタン書込イベントを発生させる
            //2回目以降は発生しないため無理して発生させる
            if (!rdoLoggingSettingWrite.Checked)
            {
                rdoLoggingSettingWrite.Checked = true;
            }
            else
            {
                // Forces the write layout refresh when the write button was already checked.
                rdoLoggingSettingWrite_CheckedChanged(dummySender, dummyEvArgs);
            }
            return true;
        }




        //------------------------------------------------------------
        // 説　明  ：削除選択時と削除ボタン押下で使用される処理
        // 戻り値  ：true   ：設定値を削除した
        //           false：キャンセルボタンが押下された
        //------------------------------------------------------------
        public bool SettingDelete()
        {
            DataManager dataManager = DataManager.GetInstance();

            uint uiRet;
            // Deletion also needs exclusive use, checked in the same way as for read and write.
            uiRet = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //排他エラー時は失敗とする
                dataManager.ShowNaviErrorMessage();
                return false;
            }

            // Opened before the refresh. Every path through getTargetPlaceDataForCPU, or the
            // reconnection failure in the combo handler, closes it again.
            ProgressDlgOpen();

            //「削除」チェック時にラジオボタン削除イベントを発生させる
            //2回目以降は発生しないため無理して発生させる
            if (!rdoLoggingSettingDelete.Checked)
            {
                rdoLoggingSettingDelete.Checked = true;
            }
            else
            {
                // Forces the delete layout refresh when the delete button was already checked.
                rdoLoggingSettingDelete_CheckedChanged(dummySender, dummyEvArgs);
            }
            return true;
        }

        /// <summary>
        /// 設定情報を取得 画面で開きたいファイルにチェックを入れるための情報を作る（プロジェクトの設定から）
        /// </summary>
        private void getTargetPlaceDataForEdit()
        {
            // Builds the tree data from the project settings held by DataManager instead of from
            // the CPU; write mode uses this to show what would be written.
            DZClientlibCommunicationData readdata = new DZClientlibCommunicationData();
            // The drive is stored with the data; the tree itself only uses the flags and names
            // below.
            readdata.DriveNo = eNowTargetMemory;
            DataManager dataManager = DataManager.GetInstance();

            //自動書込リカバリ情報とバッファ容量情報はCPU上は同じ領域のため 生きているかどうかはBufferCapacityDataArrayで見る
            if (dataManager.SettingData.SystemSettingData.BufferCapacityDataArray != null)
            {
                // Only non-null is tested here; the buffer capacity contents are not looked at.
                readdata.isBuffer = true;
            }

            if (dataManager.SettingData.SystemSettingData.AutoStartData != null)
            {
                readdata.isAutoLogging = true;
                // The enabled flag is copied so that treeViewDisp can add the enabled or disabled
                // text to the auto-start label.
                readdata.isAutoLoggingEnable = dataManager.SettingData.SystemSettingData.AutoStartData.BAutoStart;
            }

            // Index i stands for setting number i + 1. Null entries leave their flags false, so
            // they get no tree node.
            for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[i] != null)
                {
                    readdata.isLoggingSetting[i] = true;
                    readdata.loggingSettingFilename[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                    readdata.loggingSettingKind[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingType;
                    readdata.isLoggingFtpSettingEnable[i] = dataManager.SettingData.LoggingSettingDataArray[i].LoggingForwardSetting.BTransferEnable;
                }
            }
            //作成した情報を渡して表示
            ProgressDlgClose();

            //ツリービュー表示
            treeViewDisp(readdata);
        }

        /// <summary>
        /// Asks the CPU which settings exist on eNowTargetMemory and shows them. Each failure path
        /// closes the progress dialog, shows an empty tree and sets an error text, so a failed
        /// query never leaves the tree from an earlier drive or mode.
        /// </summary>
        private void getTargetPlaceDataForCPU()
        {
            bool retValue = true;

            ScreenType eScreenType = ScreenType.UNKNOWN;

            if (true == rdoLoggingSettingRead.Checked)
            {
                eScreenType = ScreenType.LoggingSettingRead;
            }
            else if (true == rdoLoggingSettingWrite.Checked)
            {
                eScreenType = ScreenType.LoggingSettingWrite;
            }
            else
            {
                eScreenType = ScreenType.LoggingSettingDelete;
            }

            DataManager dataManager = DataManager.GetInstance();

            //自動開始設定情報を取得
            DZClientlibCommunicationData dzData;
            uint retVal;

            //摘出対象メモリをクリア
            //--------------------------------------------
            retValue = true;
            uint uiRet;
            // This acquisition happens inside the query itself, separately from the one in
            // SettingRead and its siblings, so a direct combo change is checked as well.
            uiRet = dataManager.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //排他エラー時は失敗とする
                dzData = new DZClientlibCommunicationData();
                ProgressDlgClose();
                treeViewDisp(dzData);
                retVal = DataManager.GetInstance().GetNaviErrorCode();
                // The low 16 bits of the navigation error code are compared with one fixed code to
                // choose between the two messages; any other code gets the generic one.
                if ((retVal & 0x0000FFFF) == 0x00004080)
                {
                    txtViewError.Text = Resources.OnlineLoggingSettingOTherDataForCPU;
                }
                else
                {
                    txtViewError.Text = Resources.OnlineLoggingSettingNoDataForErr;
                }
                dataManager.ShowNaviErrorMessage();
                retValue = false;
            }

            //本体のフォルダが存在するかどうか、送信設定情報ファイルが自動開始設定ファイルが存在しているかどうか
            dzData = new DZClientlibCommunicationData();
            dzData.DriveNo = eNowTargetMemory;
            // Only the SD card gets a folder check. A missing file leaves an empty tree with
            // treeViewDisp's "no data" text, while a missing card replaces that text with the
            // drive error.
            if (eNowTargetMemory == PLCDriveNo.SD_CARD)
            {
                retVal = DataManager.IsLoggingDir();

                //自動開始ログの設定がない（送信設定情報も自動開始設定もない）
                if (retVal == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR)
                {
                    ProgressDlgClose();
                    treeViewDisp(dzData);
                    retValue = false;
                }
                //SDカードがない
                else if (retVal == CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR)
                {
                    ProgressDlgClose();
                    treeViewDisp(dzData);
                    txtViewError.Text = Resources.OnlineLoggingSettingDriveErr;
                    retValue = false;
                }
            }

            // The CPU is queried only when exclusive use and the SD folder check both succeeded.
            if (true == retValue)
            {
                ScreenType eCurrentScreenType = ScreenType.UNKNOWN;
                if (true == rdoLoggingSettingRead.Checked)
                {
                    eCurrentScreenType = ScreenType.LoggingSettingRead;
                }
                else if (true == rdoLoggingSettingWrite.Checked)
                {
                    eCurrentScreenType = ScreenType.LoggingSettingWrite;
                }
                else
                {
                    eCurrentScreenType = ScreenType.LoggingSettingDelete;
                }

                //取得処理
                uiRet = m_dzCom.getUnitDataSetting(dzData, eCurrentScreenType);

                // File-not-found is handled like success: whatever dzData holds is shown, which
                // may be an empty tree with the "no data" message.
                if ((CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR != uiRet)
                    && (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet))
                {
                    //摘出対象メモリをクリア
                    //--------------------------------------------
                    dzData = new DZClientlibCommunicationData();
                    ProgressDlgClose();
                    treeViewDisp(dzData);
                    uint ErrCode = DataManager.GetInstance().GetNaviErrorCode();
                    if ((ErrCode & 0x0000FFFF) == 0x00004080)
                    {
                        txtViewError.Text = Resources.OnlineLoggingSettingOTherDataForCPU;
                    }
                    else
                    {
                        txtViewError.Text = Resources.OnlineLoggingSettingNoDataForErr;
                    }
                    // Shown through m_dzCom with the returned code, unlike the exclusive-use
                    // failure above, which goes through DataManager.
                    m_dzCom.ShowNaviErrorMessage(uiRet);
                    return;
                }

                ProgressDlgClose();
                treeViewDisp(dzData);

                // Rebuilds the title for the current operation; for R series projects this also
                // redoes the connection IO number step inside SetDialogTitle.
                SetDialogTitle(GetOPE_KINDFromScreenType(eCurrentScreenType), ref retValue);
            }
        }


        /// <summary>
        /// ScreenType.UNKNOWN and any value not listed fall back to READ.
        /// </summary>
        private OPE_KIND GetOPE_KINDFromScreenType(ScreenType type)
        {
            OPE_KIND kind = OPE_KIND.READ;

            switch (type)
            {
                case ScreenType.LoggingSettingRead:
                    kind = OPE_KIND.READ;
                    break;

                case ScreenType.LoggingSettingWrite:
                    kind = OPE_KIND.WRITE;
                    break;

                case ScreenType.LoggingSettingDelete:
                    kind = OPE_KIND.DELETE;
                    break;
            }

            return kind;
        }


        /// <summary>
        /// Rebuilds the tree from dzData with up to two groups: logging settings, and a system
        /// group holding buffer capacity and auto start. Every new node starts with image 1, so all
        /// items begin ticked. Each Tag holds an LCPUUtilTreeTypeData so that createDZdataFromDisp
        /// and SetTreeSelectAfterDelete can map nodes back to items.
        /// </summary>
        private void treeViewDisp(DZClientlibCommunicationData dzData)
        {
            DataManager dataManager = DataManager.GetInstance();

            //表示をクリアする
            viewTargetPlace.Nodes.Clear();
            //Viewの探索ツリーを登録
            int iLoggingSettingCount = 0;
            int i = 0;
            // First pass: counts the reported settings so the child array can be sized, and
            // records them in isLoggingSetting.
            for (i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (true == dzData.isLoggingSetting[i])
                {
                    isLoggingSetting[i] = true;
                    iLoggingSettingCount++;
                }
                else
                {
                    isLoggingSetting[i] = false;
                }
            }
            if (0 != iLoggingSettingCount)
            {
                // Exactly one slot for each setting found.
                TreeNode[] loggingSettingNode = new TreeNode[iLoggingSettingCount];
                // Runs from the highest index down while counting the slot index down, so the
                // array still ends up in ascending order. Example: settings at indices 1 and 4
                // give count 2; i=4 fills slot 1 and i=1 fills slot 0, so No.02 is listed before
                // No.05.
                for (i = dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount() - 1; i >= 0; i--)  //設定番号大きい方から探したほうがSetting3~9で全部Settingwriteの場合、表示も早い。
                {
                    if (true == isLoggingSetting[i])
                    {
                        iLoggingSettingCount--;
                        string NodeName = dzData.loggingSettingFilename[i];
                        // Names longer than 64 bytes, as StringUtil.getByteSize measures them, are
                        // cut by subStringBytes; the cut name is also the one stored in the Tag.
                        if (StringUtil.getByteSize(NodeName) > 64)
                        {
                            NodeName = StringUtil.subStringBytes(NodeName, 64);
                        }

                        string strTreeNodeFormat;

                        //ロギング設定名称 + ロギング設定種別
                        if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            // This format has three placeholders, so string.Format ignores the
                            // fourth (FTP) parameter. Example: i=0, name "abc", kind "xyz" gives
                            // "No.01[abc](xyz)", and D2 pads setting 3 to "03".
                            strTreeNodeFormat = "No.{0,0:D2}[{1}]({2})";
                        }
                        //ロギング設定名称 + ロギング設定種別 + FTP送信状態
                        else
                        {
                            strTreeNodeFormat = Resources.OnlineLoggingSetting_SettingTreeFormat;
                        }

                        // The order is fixed as number, name, kind and FTP text, which both format
                        // strings rely on; the number is one-based.
                        object[] param ={
                                    (i  + 1),
                                    NodeName,
                                    dzData.loggingSettingKind[i]
                                    ,((dzData.isLoggingFtpSettingEnable[i] == true) ? Resources.FtpValidStrForTreeDisp : Resources.FtpInvalidStrForTreeDisp)
                                    };


                        string strLoggingName = string.Format(strTreeNodeFormat, param);
                        loggingSettingNode[iLoggingSettingCount] = new TreeNode(strLoggingName);
                        // 1 is CHECK_STATE.SELECTED; a newly built tree has every item ticked.
                        loggingSettingNode[iLoggingSettingCount].ImageIndex = 1;
                        loggingSettingNode[iLoggingSettingCount].SelectedImageIndex = 1;
                        // Only read mode attaches the fetched setting data, so that executing a
                        // read can pass it on; write and delete store null.
                        if (true == rdoLoggingSettingRead.Checked)
                        {
                            loggingSettingNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.LoggingSetting,
                                                                                                    i,
                                                                                                    NodeName,
                                                                                                    dzData.loggingSettingKind[i],
                                                                                                    dzData.isLoggingFtpSettingEnable[i],
                                                                                                    dzData.m_LoggingSettingData[i]);
                        }
                        else
                        {
                            loggingSettingNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.LoggingSetting,
                                                                                                    i,
                                                                                                    NodeName,
                                                                                                    dzData.loggingSettingKind[i],
                                                                                                    dzData.isLoggingFtpSettingEnable[i],
                                                                                                    null);
                        }
                    }
                }
                TreeNode LoggingSettingData = new TreeNode(Resources.OnlineLoggingSettingDataLogging, loggingSettingNode);
                LoggingSettingData.ImageIndex = 1;
                LoggingSettingData.SelectedImageIndex = 1;
                // Group nodes get a tag as well, because createDZdataFromDisp casts every root
                // node's Tag to LCPUUtilTreeTypeData.
                LoggingSettingData.Tag = new LCPUUtilTreeTypeData(FormType.LoggingSummary);
                viewTargetPlace.Nodes.Add(LoggingSettingData);
            }

            // The counter is reused for the system group.
            iLoggingSettingCount = 0;
            // Buffer capacity is counted only outside the R/FX5 family check, and auto start only
            // for non-FX5 projects on combo index 1 (SD card), each one only when dzData reports
            // it.
            if ((!dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU()) && (true == dzData.isBuffer))
            {
                iLoggingSettingCount++;
            }
            if (!dataManager.ProjectData.ProjectFileData.IsFX5CPU() && (1 == cmbTargetMemory.SelectedIndex) && (true == dzData.isAutoLogging))
            {
                iLoggingSettingCount++;
            }
            // No system group at all for FX5 projects, or when neither item was counted.
            if ((!dataManager.ProjectData.ProjectFileData.IsFX5CPU()) && (0 != iLoggingSettingCount))
            {
                //-----------------------------
                //0：なし		1：送信設定数を受信する
                //2：作成されている送信設定数を保持する。
                //-----------------------------
                TreeNode[] systemMenuNode = new TreeNode[iLoggingSettingCount];
                // Slots are filled from the end. With both items present (count 2), buffer takes
                // slot 1 and auto start slot 0, so auto start is listed first.
                if ((!dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU()) && (true == dzData.isBuffer))
                {
                    iLoggingSettingCount--;
                    systemMenuNode[iLoggingSettingCount] = new TreeNode(Resources.OnlineLoggingSettingDataBuffer);
                    systemMenuNode[iLoggingSettingCount].ImageIndex = 1;
                    systemMenuNode[iLoggingSettingCount].SelectedImageIndex = 1;
                    if (true == rdoLoggingSettingRead.Checked)
                    {
                        systemMenuNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.BufferCapacitySetting,
                                                                                        dzData.m_bufferCapacityDataArray);
                    }
                    else
                    {
                        systemMenuNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.BufferCapacitySetting);
                    }
                    
                }

                if ((1 == cmbTargetMemory.SelectedIndex) && (true == dzData.isAutoLogging))
                {
                    iLoggingSettingCount--;

                    // The label prefix depends on the CPU family, and the enabled or disabled text
                    // is appended after it.
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        systemMenuNode[iLoggingSettingCount] = new TreeNode(Resources.OnlineLoggingSettingDataAutoLogging2 + 
                            (((dzData.isAutoLoggingEnable == true) ? Resources.AutoLogValidStrForTreeDisp : Resources.AutoLogInvalidStrForTreeDisp)));
                    }
                    else
                    {
                        systemMenuNode[iLoggingSettingCount] = new TreeNode(Resources.OnlineLoggingSettingDataAutoLogging +
                                    (((dzData.isAutoLoggingEnable == true) ? Resources.AutoLogValidStrForTreeDisp : Resources.AutoLogInvalidStrForTreeDisp)));
                    }

                    // As for logging settings, only read mode stores the fetched auto-start data.
                    if (true == rdoLoggingSettingRead.Checked)
                    {
                        systemMenuNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.SystemAutoStart,
                                                                                        dzData.isAutoLoggingEnable,
                                                                                        dzData.m_AutoStartData);
                    }
                    else
                    {
                        systemMenuNode[iLoggingSettingCount].Tag = new LCPUUtilTreeTypeData(FormType.SystemAutoStart,
                                                                                        dzData.isAutoLoggingEnable,
                                                                                        null);
                    }
                    systemMenuNode[iLoggingSettingCount].ImageIndex = 1;
                    systemMenuNode[iLoggingSettingCount].SelectedImageIndex = 1;
                }

                TreeNode SystemSettingData = new TreeNode(Resources.OnlineLoggingSettingDataCommon, systemMenuNode);
                SystemSettingData.ImageIndex = 1;
                SystemSettingData.SelectedImageIndex = 1;
                SystemSettingData.Tag = new LCPUUtilTreeTypeData(FormType.SystemMenu);
                viewTargetPlace.Nodes.Add(SystemSettingData);
            }

            // The empty-tree text depends on the source: in write mode the project has nothing to
            // write, otherwise the CPU has nothing to show.
            if (0 == viewTargetPlace.Nodes.Count)
            {
                if (true == rdoLoggingSettingWrite.Checked)
                {
                    txtViewError.Text = Resources.OnlineLoggingSettingNoDataForEdit;
                }
                else
                {
                    txtViewError.Text = Resources.OnlineLoggingSettingNoDataForCPU;
                }
            }
            else
            {
                txtViewError.Text = "";
                // Expanded so that child nodes are visible and can be clicked straight away.
                viewTargetPlace.ExpandAll();
            }
        }


        /// <summary>
        /// Reverse of treeViewDisp: turns the tree's check glyphs back into flags and data in
        /// dzData. The caller sets DriveNo. Presence flags are only ever set to true here, so both
        /// callers pass a fresh instance.
        /// </summary>
        private void createDZdataFromDisp(DZClientlibCommunicationData dzData)
        {
            for (int lCount = 0; lCount < viewTargetPlace.Nodes.Count; ++lCount)
            {
                //削除のみの場合はノードがシステム補助機能しかないため 
                if ((!DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    && (((LCPUUtilTreeTypeData)(viewTargetPlace.Nodes[lCount].Tag)).TreeType == FormType.SystemMenu)
                    && (true == rdoLoggingSettingDelete.Checked)
                    && (1 == cmbTargetMemory.SelectedIndex))
                {
                    if (1 == viewTargetPlace.Nodes[lCount].ImageIndex)
                    {
                        //データバッファ設定を設定ルートに送る場合、システム補助機能・自動開始設定にも設定ルートが送られてくる
                        dzData.isBuffer = true;
                        dzData.isAutoLogging = true;
                    }
                    continue;
                }

                for (int sCount = 0; sCount < viewTargetPlace.Nodes[lCount].Nodes.Count; ++sCount)
                {
                    // Any non-zero image (SELECTED, HALF or WHITE) counts as chosen.
                    if (0 != viewTargetPlace.Nodes[lCount].Nodes[sCount].ImageIndex)
                    {
                        LCPUUtilTreeTypeData data = ((LCPUUtilTreeTypeData)(viewTargetPlace.Nodes[lCount].Nodes[sCount].Tag));
                        switch (data.TreeType)
                        {
                            //システム補助機能－自動開始設定を選択した場合
                            case FormType.SystemAutoStart:
                                dzData.isAutoLogging = true;
                                dzData.isAutoLoggingEnable = data.BAutoEnable;
                                if (true == rdoLoggingSettingRead.Checked)
                                {
                                    // Setting data travels only for read; write and delete just
                                    // need the flags.
                                    dzData.m_AutoStartData = data.AutoStartData;
                                }
                                break;

                            //システム補助機能－送信設定数変更を選択した場合
                            case FormType.BufferCapacitySetting:
                                dzData.isBuffer = true;
                                if (true == rdoLoggingSettingRead.Checked)
                                {
                                    dzData.m_bufferCapacityDataArray = data.BufferCapacityDataArray;
                                }
                                break;

                            //ロギング設定
                            case FormType.LoggingSetting:

                                int index = data.SettingIndex;

                                // One-based file number; index 3 becomes 4.
                                dzData.loggingSettingFileNum[index] = index + 1;
                                dzData.isLoggingSetting[index] = true;

                                dzData.loggingSettingFilename[index] = data.StrLogName;
                                dzData.loggingSettingKind[index] = data.StrLogKind;
                                dzData.isLoggingFtpSettingEnable[index] = data.BFtpEnable;
                                if (true == rdoLoggingSettingRead.Checked)
                                {
                                    // Only read mode copies the setting data kept in the node's
                                    // Tag.
                                    dzData.m_LoggingSettingData[index] = data.LoggingSettingData;
                                }
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
        }


        private void rdoLoggingSettingRead_CheckedChanged(object sender, System.EventArgs e)
        {
            //タブが切り替わったら内容が変わるので、送信設定を問い合わせ
            if (rdoLoggingSettingRead.Checked == true)
            {
                initializeFormLayout(OPE_KIND.READ);
            }
        }

        private void rdoLoggingSettingWrite_CheckedChanged(object sender, System.EventArgs e)
        {
            // Write counterpart; SettingWrite calls it directly when the button is already
            // checked.
            if (rdoLoggingSettingWrite.Checked == true)
            {
                initializeFormLayout(OPE_KIND.WRITE);
            }
        }

        private void rdoLoggingSettingDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            // Delete counterpart; SettingDelete calls it directly when the button is already
            // checked.
            if (rdoLoggingSettingDelete.Checked == true)
            {
                initializeFormLayout(OPE_KIND.DELETE);
            }
        }

        private void viewTargetPlace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

        }


        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            //書き込み対象のチェックがないと、入力規則エラー
            if (false == confirmExecuteClicked())
            {
                MessageBox.Show(Resources.OnlineLoggingSetting_NonSelectItem,
                    Resources.OnlineLoggingSettingMessagetitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // The finally block refreshes the form and restores this cursor on every exit from the
            // try block, including the early returns inside it.
            Cursor oldCursor = Cursor.Current;
            try
            {
                uint uiRet = (uint)CDZClientlibErr.DZCLILIB_SUCCESS;

                Cursor.Current = Cursors.WaitCursor;

                PLCCommunicationBase cmd = null;
                DZClientlibCommunicationData dzData = new DZClientlibCommunicationData();
                // The drive comes from the tree's current source, so the command acts on the
                // memory that was displayed.
                dzData.DriveNo = eNowTargetMemory;
                createDZdataFromDisp(dzData);

                //標準メモリで自動ログ指定されていて、バッファ蓄積が選択された場合
                if ((0 == cmbTargetMemory.SelectedIndex) && (true == dzData.isBuffer))
                {
                    dzData.isAutoLogging = true;
                }

                //送信設定の読込
                if (true == rdoLoggingSettingRead.Checked)
                {
                    // One command class per operation, each given this form and the collected
                    // data; with no radio button checked the method returns without communicating.
                    cmd = new PLCCommunicationRead(this, dzData);
                }
                else if (true == rdoLoggingSettingWrite.Checked)
                {
                    cmd = new PLCCommunicationWirte(this, dzData);
                }
                else if (true == rdoLoggingSettingDelete.Checked)
                {
                    cmd = new PLCCommunicationDelete(this, dzData);
                }
                else
                {
                    return;
                }

                //通信
                uiRet = cmd.Execute(true);

                if (true == rdoLoggingSettingRead.Checked)
                {
                    if (uiRet == (uint)CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        m_isRead = true;
                    }
                    else if (uiRet == (uint)CDZClientlibErr.DZCLILIB_SHOW_UPDATES)
                    {
                        // For this code the enable flag is kept and the CPU is queried again so
                        // that the tree shows the current state.
                        m_isRead = dzData.IsSettingEnable;
                        getTargetPlaceDataForCPU();
                    }
                    else if (uiRet == CDZClientlibErr.DNaviZERO_CHANGESELECTIO)
                    {
                        //スキャンで選択した内容を戻す
                        ResetConnectSettingValue ResValue = new ResetConnectSettingValue();
                        // The connection setting picked during the scan is rolled back and the IO
                        // number applied again; if that fails the tree is left as it is, otherwise
                        // the read layout is rebuilt from scratch.
                        ResValue.RollBackConnectSetting();

                        bool retResetCnct = ResValue.ChangeConnectSettingIONumber();
                        if (false == retResetCnct)
                        {
                            return;
                        }

                        initializeFormLayout(OPE_KIND.READ);
                    }
                    else
                    {
                        DataManager dataManager = DataManager.GetInstance();
                        // Any other read result commits DataManager only while it is still in the
                        // connect-setting state.
                        if(dataManager.Status == DataManagerStatusType.PROCEED_CONNECT_SETTING)
                        {
                            dataManager.Commit();
                        }
                    }
                }
                else if (true == rdoLoggingSettingWrite.Checked)
                {
                    //何もせず終了
                }
                else if (true == rdoLoggingSettingDelete.Checked)
                {
                    if (uiRet == (uint)CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // After a successful delete the deleted nodes are removed from the tree
                        // locally instead of querying the CPU again.
                        SetTreeSelectAfterDelete(dzData);
                    }
                    else if (uiRet == CDZClientlibErr.DNaviZERO_CHANGESELECTIO)
                    {
                        //スキャンで選択した内容を戻す
                        ResetConnectSettingValue ResValue = new ResetConnectSettingValue();
                        ResValue.RollBackConnectSetting();

                        bool retResetCnct = ResValue.ChangeConnectSettingIONumber();
                        if (false == retResetCnct)
                        {
                            return;
                        }

                        // Same rollback and rebuild as for read, but back into the delete layout.
                        initializeFormLayout(OPE_KIND.DELETE);
                    }
                }
            }
            finally
            {
                Refresh();
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Maps the combo selection to a drive and, when it differs from the one shown, rebuilds
        /// the tree. WinForms raises it on selection changes, and setTargetMemory calls it
        /// directly; when the drive is unchanged only the cursor flips.
        /// </summary>
        private void cmbTargetMemory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            PLCDriveNo curNowTargetMemory = PLCDriveNo.RAM;
            // -1 and any unexpected index fall back to RAM, the same drive as the built-in memory
            // entry.
            switch (cmbTargetMemory.SelectedIndex) 
            {
                //メモリーカード
                case (int)MEMORY_KIND.SD_CARD: 
                    curNowTargetMemory = PLCDriveNo.SD_CARD;
                    break;
                //標準ROMメモリ
                case (int)MEMORY_KIND.STD_ROM: 
                    curNowTargetMemory = PLCDriveNo.RAM;
                    break;
                default: 
                    curNowTargetMemory = PLCDriveNo.RAM;
                    break;
            }

            if (eNowTargetMemory != curNowTargetMemory)
            {
                // The previous drive tells whether the tree held real content whose ticks are
                // worth carrying over.
                PLCDriveNo bNowDriveNo = eNowTargetMemory;

                eNowTargetMemory = curNowTargetMemory;

                //書込時は情報を更新する
                if (true == rdoLoggingSettingWrite.Checked)
                {
                    // The progress dialog opens, then the UI thread pauses for one second before
                    // the project data is read.
                    ProgressDlgOpen(); 
                    
                    //1秒待つ
                    Thread.Sleep(1000);

                    DZClientlibCommunicationData selDzData = null;
                    // Skipped on the first fill (marker value), since the tree then holds nothing
                    // chosen by the user.
                    if (bNowDriveNo != (PLCDriveNo)0xffff)
                    {
                        //摘出対象メモリをクリア
                        selDzData = new DZClientlibCommunicationData();
                        createDZdataFromDisp(selDzData);
                    }

                    // Rebuilding re-ticks every item, so the earlier choices are put back below.
                    getTargetPlaceDataForEdit();

                    if (selDzData != null)
                    {
                        //自動ログ設定は書き込みで、本体の設定を上書きするので
                        //変更前のをUndoしても書き込みで上書きされるのでいっそ常にチェック
                        //getTargetPlaceDataForEdit()では書き込み値が入っていない
                        selDzData.isAutoLogging = true;
                        // UndoTreeCheckedForMemChange only sets child glyphs; treeViewControl then
                        // recomputes each group's glyph from them.
                        UndoTreeCheckedForMemChange(selDzData, viewTargetPlace);
                        treeViewControl();
                        selDzData = null;
                    }
                }
                else
                {
                    //下位違反回避するために追加
                    Cursor.Current = oldCursor;
                    ResetConnectSettingValue ResValue = new ResetConnectSettingValue();
                    ResValue.RollBackConnectSetting();

                    // When reconnection fails, any open progress dialog is closed and the CPU is
                    // not queried; eNowTargetMemory already holds the new drive.
                    bool retResetCnct = ResValue.ChangeConnectSettingIONumber();
                    if (false == retResetCnct)
                    {
                        ProgressDlgClose();
                        return;
                    }
                    ProgressDlgOpen();

                    //1秒待つ
                    Thread.Sleep(1000);

                    // Closes the progress dialog on every path and fills the tree from the CPU.
                    getTargetPlaceDataForCPU();

                    //削除の場合は、Memory切り替えで、選択する設定項目はCPU側のロギングのみを全選択している。
                    if (rdoLoggingSettingDelete.Checked)
                    {
                        // In delete mode nothing is preselected: children start unticked, while
                        // the system group on the SD card outside the R/FX5 family check shows
                        // white children that cannot be ticked one by one. That group is
                        // recognised by its root Text.
                        foreach (TreeNode SummaryNode in viewTargetPlace.Nodes)
                        {
                            foreach (TreeNode LoggingItemNode in SummaryNode.Nodes)
                            {
                                //削除のみの場合は、オートスタート以外を削除できなくする
                                if ((!DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())   //FX5CPUはそもそもメモリ切り替えが無いので通らないように
                                    && (SummaryNode.Text == Resources.OnlineLoggingSettingDataCommon)   
                                    && (1 == cmbTargetMemory.SelectedIndex))
                                {
                                    LoggingItemNode.ImageIndex = (int)CHECK_STATE.WHITE; //白図柄で選択不可を表示
                                    LoggingItemNode.SelectedImageIndex = (int)CHECK_STATE.WHITE;
                                }
                                else
                                {
                                    LoggingItemNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                                    LoggingItemNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                                }
                            }
                            // Groups start unticked too, so confirmExecuteClicked refuses to run
                            // until the user ticks something.
                            SummaryNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                            SummaryNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        }
                    }
                }
            }
            Cursor.Current = oldCursor;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer also makes this the CancelButton with DialogResult.Cancel; closing here
            // ends the dialog either way.
            this.Close();
        }

        #region ProgressBarアニメーション（ExeSanc.exe）


        private void OnlineLoggingForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// The marquee style suits an unknown duration. The owner is the application's first open
        /// form.
        /// </summary>
        private void ProgressDlgOpen()
        {
            if (this.m_ProgressDlg == null)
            {
                this.m_ProgressDlg = new GalleRex.Elvivia.SW1DNN_LLUTL.Communication.CtrlProgressDlg();

                this.m_ProgressDlg.Title = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption;
                this.m_ProgressDlg.Message = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseListViewMsg;
                this.m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                this.m_ProgressDlg.Show(Application.OpenForms[0], false);
            }
        }


        /// <summary>
        /// Calling this when no dialog exists does nothing. Afterwards the form is repainted and
        /// takes focus back from the closed dialog.
        /// </summary>
        private void ProgressDlgClose()
        {
            if (this.m_ProgressDlg != null)
            {
                this.m_ProgressDlg.Dispose();
                this.m_ProgressDlg.Close();
                this.m_ProgressDlg = null;
                this.Refresh();
                this.Focus();
            }
        }

        #endregion ProgressBarアニメーション（ExeSanc.exe）


        //------------------------------------------------------------
        // 説　明  ：表示メモリ初期値の設定
        //           送信メモリの状態を問い合わせて初期表示を
        //           選択する
        // 戻り値  ：取得結果
        //------------------------------------------------------------
        private uint setTargetMemory()
        {
            // A separate instance is used here, so this query does not share m_dzCom.
            DZClientlibCommunication tmpDzCom = new DZClientlibCommunication();

            //送信設定ファイル保存先を取得
            int savePath = 0;
            // getNowLoggingMemory reports where the settings are currently saved, as a combo
            // index.
            uint ret = tmpDzCom.getNowLoggingMemory(ref savePath);

            //有効な取得値ならば
            if (savePath != 0xFF)
            {
                cmbTargetMemory.SelectedIndex = savePath;
            }

            //未選択状態ならば
            if (cmbTargetMemory.SelectedIndex == -1)
            {
                cmbTargetMemory.SelectedIndex = (int)CmbIndexForInit;    //初期値 標準ROMメモリ（内蔵Flash領域）
            }
            //---------------------------------------------------------
            // 選択表示対象の表示切替処理を行なう（チェックを入れるとは限らない）

            //表示対象を指定したときと同じ処理を呼ぶ
            cmbTargetMemory_SelectedIndexChanged(dummySender, dummyEvArgs);

            // The caller gets getNowLoggingMemory's code, even when the tree rebuild failed.
            return ret;
        }


        //------------------------------------------------------------
        // 説　明  ：実行ボタン動作可能状態確認処理
        // 戻り値  ：true  ：実行ボタン押下可能
        //           false ：実行ボタン押下不可
        //------------------------------------------------------------
        private bool confirmExecuteClicked()
        {
            for (int lCount = 0; lCount < viewTargetPlace.Nodes.Count; ++lCount)
            {
                if (1 == viewTargetPlace.Nodes[lCount].ImageIndex || 2 == viewTargetPlace.Nodes[lCount].ImageIndex)
                {
                    return true;//１つでも送信設定にチェックがあったら動作可能
                }
            }
            return false;
        }

        /// <summary>
        /// Copies a clicked group's glyph to all its children: a ticked group ticks them, anything
        /// else unticks them. For a child node Nodes is empty, so nothing happens.
        /// </summary>
        private void treeParentControl(TreeNode selected)
        {
            for (int i = 0; i < selected.Nodes.Count; i++)
            {
                //削除のみの場合は、オートスタート以外を削除できなくする
                if ((DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())  //FX5CPUはそもそもメモリ切り替えが無いので通らないように
                    || (false == rdoLoggingSettingDelete.Checked)   //共通or削除ではない
                    || (selected.Text != Resources.OnlineLoggingSettingDataCommon)  //共通ではない
                    || (1 != cmbTargetMemory.SelectedIndex))    //SDカードでない
                {
                    if (selected.ImageIndex == (int)CHECK_STATE.SELECTED)
                    {
                        selected.Nodes[i].ImageIndex = (int)CHECK_STATE.SELECTED;
                        selected.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    }
                    else
                    {
                        selected.Nodes[i].ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        selected.Nodes[i].SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes each group glyph from its children: all ticked gives SELECTED, none gives
        /// NOT_SELECTED, a mix gives HALF. Example: two of three ticked gives HALF. A group with no
        /// children keeps both flags true and becomes SELECTED.
        /// </summary>
        private void treeViewControl()
        {
            for (int lCount = 0; lCount < viewTargetPlace.Nodes.Count; ++lCount)
            {
                //削除のみの場合は、オートスタート以外を削除できなくする
                if ((DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())  //FX5CPUはそもそもメモリ切り替えが無いので通らないように
                   || (viewTargetPlace.Nodes[lCount].Text != Resources.OnlineLoggingSettingDataCommon)
                   || (false == rdoLoggingSettingDelete.Checked)
                   || (1 != cmbTargetMemory.SelectedIndex))
                {
                    // The excluded delete-on-SD system group keeps whatever glyph the user
                    // clicked, since its children are white.
                    bool allSelect = true;
                    bool allNotSelect = true;
                    for (int sCount = 0; sCount < viewTargetPlace.Nodes[lCount].Nodes.Count; ++sCount)
                    {
                        if (viewTargetPlace.Nodes[lCount].Nodes[sCount].ImageIndex == (int)CHECK_STATE.SELECTED)
                        {
                            allNotSelect = false;
                        }
                        else
                        {
                            allSelect = false;
                        }
                    }

                    if (allSelect == true)
                    {
                        viewTargetPlace.Nodes[lCount].ImageIndex = (int)CHECK_STATE.SELECTED;
                        viewTargetPlace.Nodes[lCount].SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    }
                    else if (allNotSelect == true)
                    {
                        viewTargetPlace.Nodes[lCount].ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        viewTargetPlace.Nodes[lCount].SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    }
                    else
                    {
                        viewTargetPlace.Nodes[lCount].ImageIndex = (int)CHECK_STATE.HALF;
                        viewTargetPlace.Nodes[lCount].SelectedImageIndex = (int)CHECK_STATE.HALF;
                    }
                }
            }
        }

        //------------------------------------------------------------
        // 説　明  ：削除成功したとき、削除した部分のチェック表示を外す
        // 引　数  ：dzData   ：通信状態
        //------------------------------------------------------------
        private void SetTreeSelectAfterDelete(DZClientlibCommunicationData dzData)
        {

            if (null != dzData)
            {
                // Room for two system entries plus one per possible logging setting.
                LCPUUtilTreeTypeData[] deleteData = new LCPUUtilTreeTypeData[2 + DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                int iDeleteDataCount = 0;

                //削除されるものだけ要素に入れる
                if ((true == dzData.isAutoLogging) || (true == dzData.isBuffer))
                {
                    deleteData[iDeleteDataCount++] = new LCPUUtilTreeTypeData(FormType.BufferCapacitySetting);
                    deleteData[iDeleteDataCount++] = new LCPUUtilTreeTypeData(FormType.SystemAutoStart);
                }
                // Bounded by loggingSettingFilename's length, so isLoggingSetting must be at least
                // that long.
                for (int i = 0; i < dzData.loggingSettingFilename.Length; i++)
                {
                    if (true == dzData.isLoggingSetting[i])
                    {
                        deleteData[iDeleteDataCount++] = new LCPUUtilTreeTypeData(FormType.LoggingSetting, i, "", "", true, null);
                    }
                }

                TreeNodeCollection rootNodeCol = viewTargetPlace.Nodes;
                int iRootNodecount = rootNodeCol.Count;
                for (int lCount = 0; lCount < iRootNodecount; ++lCount)
                {
                    TreeNode root = rootNodeCol[lCount];
                    TreeNodeCollection childNodeCol = root.Nodes;
                    int childCount = childNodeCol.Count;

                    //削除してもチェックが残る項目数をルールごとにカウント
                    int remainChildCnt = 0;

                    for (int sCount = 0; sCount < childCount; ++sCount)
                    {
                        TreeNode child = childNodeCol[sCount];
                        LCPUUtilTreeTypeData childTreeData = (LCPUUtilTreeTypeData)child.Tag;
                        int i = 0;
                        // A node counts as deleted when both TreeType and SettingIndex match an
                        // entry in the list.
                        for (i = 0; i < iDeleteDataCount; i++)
                        {
                            //同じ情報なら削除
                            if ((deleteData[i].TreeType == childTreeData.TreeType) &&
                                (deleteData[i].SettingIndex == childTreeData.SettingIndex))
                            {
                                // Remove shifts later children down one slot, so the index and
                                // count are decreased to look at the shifted child next. Example:
                                // children A, B and C with B removed at index 1 means index 1 is
                                // checked again and now holds C.
                                child.Remove();
                                childCount--;
                                sCount--;
                                break;
                            }
                        }
                        //削除対象でなかったとき
                        if ((i == iDeleteDataCount) && 
                                (child.ImageIndex == (int)CHECK_STATE.SELECTED))
                        {
                            //削除対象の直属で同じルールはチェックされている可能性大
                            remainChildCnt++;
                        }
                    }

                    //子要素がなくなったとき
                    if (childCount == 0)
                    {
                        // A group left with no children is removed, with the same index adjustment
                        // as for children.
                        root.Remove();
                        iRootNodecount --;
                        lCount--;
                        continue;
                    }

                    //削除後チェックされる項目がないとき
                    if (remainChildCnt == 0)
                    {
                        root.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                        root.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    }
                    
                    //削除後チェックされる項目*のみ*のとき
                    else if (remainChildCnt == childCount)
                    {
                        root.ImageIndex = (int)CHECK_STATE.SELECTED;
                        root.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                    }

                    //削除後チェックされる項目があるとき
                    else
                    {
                        root.ImageIndex = (int)CHECK_STATE.HALF;
                        root.SelectedImageIndex = (int)CHECK_STATE.HALF;
                    }
                }

                // The message counts only the groups that are left.
                if (iRootNodecount == 0)
                {
                    txtViewError.Text = Resources.OnlineLoggingSettingNoDataForCPU;
                }
                else
                {
                    txtViewError.Text = "";
                }
            }
        }

        //------------------------------------------------------------
        // 説　明  ：ラジオボタンの選択内容によって初期化する
        // 引　数  ：kind    ：読込or書込or削除
        //------------------------------------------------------------
        private void initializeFormLayout(OPE_KIND kind)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                //読込or書込or削除によってフォーム文字を変化
                switch (kind)
                {
                    case OPE_KIND.READ:

                        //フォーム題字
                        this.Text = Resources.OnlineLoggingFormTextRead;

                        //表示対象
                        txtSettingPlace.Text = Resources.OnlineLoggingSettingsPlaceCPUText;

                        //アイコン図柄
                        IcoLoggingSettings.Image = Resources.CpuL;
                        // The execute button text follows the operation, so the button says what
                        // it will do.
                        btnExecute.Text = Resources.OnlineLoggingSettingExternRead;
                        setRadioFontBold(OPE_KIND.READ);

                        //アニメーション画像
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            logmonitor.BmpMonitor = Resources.read_anime_FX5;
                        }
                        else
                        {
                            logmonitor.BmpMonitor = Resources.read_anime;
                        }
                        // Frame settings for the monitor animation, chosen per mode; delete uses
                        // -6 instead of -4.
                        logmonitor.MaxFrame = -4;
                        logmonitor.AnimeCount = 2;
                        // The Validating handlers below compare ActiveControl with the write radio
                        // button, so this assignment affects them.
                        this.ActiveControl = rdoLoggingSettingRead;
                        break;

                    case OPE_KIND.WRITE:
                        this.Text = Resources.OnlineLoggingFormTextWrite;
                        txtSettingPlace.Text = Resources.OnlineLoggingSettingsPlacePCText;

                        IcoLoggingSettings.Image = Resources.UnivL;
                        btnExecute.Text = Resources.OnlineLoggingSettingExternWrite;
                        setRadioFontBold(OPE_KIND.WRITE);

                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            logmonitor.BmpMonitor = Resources.write_anime_FX5;
                        }
                        else
                        {
                            logmonitor.BmpMonitor = Resources.write_anime;
                        }
                        logmonitor.MaxFrame = -4;
                        logmonitor.AnimeCount = 2;
                        this.ActiveControl = rdoLoggingSettingWrite;
                        
                        break;

                    case OPE_KIND.DELETE:
                        this.Text = Resources.OnlineLoggingFormTextDelete;
                        txtSettingPlace.Text = Resources.OnlineLoggingSettingsPlaceCPUText;

                        IcoLoggingSettings.Image = Resources.CpuL;
                        btnExecute.Text = Resources.OnlineLoggingSettingExternDelete;
                        setRadioFontBold(OPE_KIND.DELETE);

                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            logmonitor.BmpMonitor = Resources.delete_anime_FX5;
                        }
                        else
                        {
                            logmonitor.BmpMonitor = Resources.delete_anime;
                        }
                        logmonitor.MaxFrame = -6;
                        logmonitor.AnimeCount = 2;
                        this.ActiveControl = rdoLoggingSettingDelete;
                        break;
                }

                // Starts true; only R series projects can turn it false, through SetDialogTitle's
                // reconnection step.
                bool retResetCnct = true;
                SetDialogTitle(kind, ref retResetCnct);
                //表示回数制限され、表示できる文字がなくなったとき
                if (false == retResetCnct)
                {
                    DZClientlibCommunicationData dzData = new DZClientlibCommunicationData();
                    treeViewDisp(dzData);

                    //書込みの場合は送信設定問い合せを行なわないため、以降の動作はしない
                    if (kind != OPE_KIND.WRITE)
                    {
                        ProgressDlgClose();
                        txtViewError.Text = Resources.OnlineLoggingSettingNoDataForErr;
                    }
                    else
                    {
                        dispSettingCommonAft();
                    }
                }
                else
                {
                    //設定値取得
                    dispSettingCommonAft();
                }
            }
            finally
            {
                // Resets to the default cursor rather than to a saved one.
                Cursor.Current = Cursors.Default;
            }
        }

        //------------------------------------------------------------
        // 説  明 ：ダイアログのタイトル設定処理
        // 引  数 ：kind    ：読込or書込or削除
        //          retResetCnct    ：接続先の切り替え結果
        //                              ・書込 ：CPU側から情報を取らないのでチェックしない
        //                              ・読込 ：この処理で上書きがOKならチェックした上でtrue。
        //------------------------------------------------------------
        private void SetDialogTitle(OPE_KIND kind, ref bool retResetCnct)
        {
            DataManager dataManager = DataManager.GetInstance();
            string connRoute = dataManager.AttachedData.ConnectSettingData.StrConnectRoute;
            // Cleared first so that the suffix below is added once, not to an earlier title.
            this.Text = string.Empty;
            switch (kind)
            {
                case OPE_KIND.READ:
                    this.Text = Resources.OnlineLoggingFormTextRead;
                    break;

                case OPE_KIND.WRITE:
                    this.Text = Resources.OnlineLoggingFormTextWrite;
                    break;

                case OPE_KIND.DELETE:
                    this.Text = Resources.OnlineLoggingFormTextDelete;
                    break;

                default:
                    this.Text = Resources.OnlineLoggingFormTextRead;
                    break;
            }

            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
            {
                this.Text += " - " + Resources.LCPUSeriesName + "(" + connRoute + ")";
            }
            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                // Each call for R series projects rolls back the connection setting and applies
                // the IO number again, so setting the title has this side effect.
                ResetConnectSettingValue ResValue = new ResetConnectSettingValue();
                ResValue.RollBackConnectSetting();

                retResetCnct = ResValue.ChangeConnectSettingIONumber();
                CommunicationEnum.SelectCPUABIONumber eValue = ResetConnectSettingValue.GetABIONumber(ResetConnectSettingValue.AfterIONumber);
                // Write mode leaves out the A/B system suffix, because it takes nothing from the
                // CPU.
                if (kind != OPE_KIND.WRITE)
                {
                    if (eValue == CommunicationEnum.SelectCPUABIONumber.A_SYSTEM)
                    {
                        this.Text += " - " + Resources.RCPUSeriesName +
                            "(" + connRoute + ")" +
                            "(" + Resources.Systempath_A + ")";
                    }
                    else if (eValue == CommunicationEnum.SelectCPUABIONumber.B_SYSTEM)
                    {
                        this.Text += " - " + Resources.RCPUSeriesName +
                            "(" + connRoute + ")" +
                            "(" + Resources.Systempath_B + ")";
                    }
                    else
                    {
                        this.Text += " - " + Resources.RCPUSeriesName + "(" + connRoute + ")";
                    }
                }
                else
                {
                    this.Text += " - " + Resources.RCPUSeriesName + "(" + connRoute + ")";
                }

            }
            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                this.Text += " - " + Resources.FX5CPUSeriesName + "(" + connRoute + ")";
            }
            else
            {
                // Any project that is not L, R or FX5 series gets the Q series name.
                this.Text += " - " + Resources.QCPUSeriesConnectSettingName + "(" + connRoute + ")";
            }
        }


        //------------------------------------------------------------
        // 説  明 ：ラジオボタンの文字を太字にする処理
        // 引  数 ：OPE_KIND    　　　　      ：読込or書込or削除
        //------------------------------------------------------------
        private void setRadioFontBold(OPE_KIND kind)
        {
            // Exactly one button is bold afterwards; a value not listed changes no font.
            switch (kind)
            {
                case OPE_KIND.READ:
                    //読込ラジオボタンを太字に
                    rdoLoggingSettingRead.Font = font_RadioBold;
                    rdoLoggingSettingWrite.Font = font_RadioRegular;
                    rdoLoggingSettingDelete.Font = font_RadioRegular;
                    break;

                case OPE_KIND.WRITE:
                    //書込ラジオボタンを太字に
                    rdoLoggingSettingRead.Font = font_RadioRegular;
                    rdoLoggingSettingWrite.Font = font_RadioBold;
                    rdoLoggingSettingDelete.Font = font_RadioRegular;
                    break;

                case OPE_KIND.DELETE:
                    //削除ラジオボタンを太字に
                    rdoLoggingSettingRead.Font = font_RadioRegular;
                    rdoLoggingSettingWrite.Font = font_RadioRegular;
                    rdoLoggingSettingDelete.Font = font_RadioBold;
                    break;
            }
        }

        //------------------------------------------------------------
        // 説  明 ：リストがクリックされたときの処理
        // 引  数 ：sender    ：イベント発生オブジェクト
        //                        （本メソッドでは未使用）
        //          e         ：イベント情報
        //  注　記：クリックされた場所に応じて以下の動作をする
        //          ・展開ボタン上またはラベル外をクリックされた場合
        //                          何もしない
        //          ・それ以外をクリックされた場合
        //                          その項目の図柄を切り替える
        //------------------------------------------------------------
        private void viewTargetPlace_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            //左ボタン押下後処理
            if (e.Button == MouseButtons.Left)
            {
                TreeNode node = e.Node;
                if (node != null)
                {
                    // Clicks right of the label, or left of x 23 on groups or x 42 on children,
                    // hit no label (see the comment below) and are ignored.
                    if (
                        (e.X > node.Bounds.X + node.Bounds.Width) ||
                        (node.Level == 0 && e.X < 23) ||
                        (node.Level == 1 && e.X < 42)
                       )
                    {
                        //クリックされた座標がラベル内に存在しないか、
                        //展開ボタン上にしか存在しないなら処理を終了する
                        return;
                    }

                    // The node is selected first because ChangeTreeAfter toggles SelectedNode, not
                    // the node in the event.
                    this.viewTargetPlace.SelectedNode = node;
                    // ByMouse is passed so that ChangeTreeAfter, which ignores
                    // TreeViewAction.Unknown, acts on the click.
                    TreeViewEventArgs eve = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
                    this.ChangeTreeAfter(eve);
                }
            }
        }

        private void ChangeTreeAfter(TreeViewEventArgs e)
        {
            // Only user actions toggle; Unknown actions are ignored.
            if (e.Action != TreeViewAction.Unknown)
            {
                TreeNode clickNode = viewTargetPlace.SelectedNode;    

                // Unticked becomes ticked and ticked becomes unticked; a half glyph becomes
                // unticked; WHITE has no branch and keeps its glyph. Example: clicking a HALF
                // group unticks it, clears its children and recomputes as NOT_SELECTED.
                if (clickNode.ImageIndex == (int)CHECK_STATE.NOT_SELECTED)
                {
                    clickNode.ImageIndex = (int)CHECK_STATE.SELECTED;
                    clickNode.SelectedImageIndex = (int)CHECK_STATE.SELECTED;
                }
                else if (clickNode.ImageIndex == (int)CHECK_STATE.SELECTED)
                {
                    clickNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    clickNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                }
                else if (clickNode.ImageIndex == (int)CHECK_STATE.HALF)
                {
                    //半図柄にすることはない
                    clickNode.ImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                    clickNode.SelectedImageIndex = (int)CHECK_STATE.NOT_SELECTED;
                }
                // Children are pushed first and the groups recomputed after, so a group click and
                // a child click both leave consistent glyphs.
                treeParentControl(clickNode);
                treeViewControl();
            }
        }

        //------------------------------------------------------------
        // 説  明 ：リストのclick文を再定義した文
        // 引  数 ：sender    ：イベント発生オブジェクト
        //                        （本メソッドでは未使用）
        //          e         ：イベント情報
        // 記  入 ：2008/2/13
        //------------------------------------------------------------
        private void viewTargetPlace_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //スペースキー押下後処理
            if (e.KeyCode == Keys.Space)
            {
                TreeNode node = viewTargetPlace.SelectedNode;
                if (node != null)
                {
                    // Marked ByMouse so that ChangeTreeAfter's action filter accepts it.
                    TreeViewEventArgs eve = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
                    this.ChangeTreeAfter(eve);
                }
            }
        }

        //------------------------------------------------------------
        /// <summary>
        /// メモリを切り替えたに送信設定系の設定値をUndoする処理
        /// </summary>
        /// <param name="selDzData">選択値</param>
        /// <param name="treeView">選択値のTreeView</param>
        //------------------------------------------------------------
        public static void UndoTreeCheckedForMemChange(DZClientlibCommunicationData selDzData, TreeView treeView)
        {
            // Sets each child to SELECTED or NOT_SELECTED from selDzData and leaves group glyphs
            // as they are, so the caller must run treeViewControl afterwards. Static, so it works
            // on any tree built by treeViewDisp.
            for (int iCount = 0; iCount < treeView.Nodes.Count; ++iCount)
            {
                //全てUndoしているがUndoしたことで上位ノードの見た目が変わったりしているので
                //修正するようにする
                for (int jCount = 0; jCount < (treeView.Nodes[iCount].Nodes).Count; ++jCount)
                {
                    TreeNode child = treeView.Nodes[iCount].Nodes[jCount];
                    // Starts at NOT_SELECTED, which any type not listed keeps.
                    int Undovalue = 0;
                    LCPUUtilTreeTypeData childTreeData = (LCPUUtilTreeTypeData)treeView.Nodes[iCount].Nodes[jCount].Tag;
                    switch (childTreeData.TreeType)
                    {
                        case FormType.SystemAutoStart:
                            if (selDzData.isAutoLogging == true)
                            {
                                Undovalue = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                        case FormType.BufferCapacitySetting:
                            if (selDzData.isBuffer == true)
                            {
                                Undovalue = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                        case FormType.LoggingSetting:
                            // SettingIndex indexes isLoggingSetting, so it must be inside that
                            // array.
                            if (true == selDzData.isLoggingSetting[childTreeData.SettingIndex])
                            {
                                Undovalue = (int)CHECK_STATE.SELECTED;
                            }
                            break;
                    }
                    child.ImageIndex = Undovalue;
                    child.SelectedImageIndex = Undovalue;
                }
            }
        }

        private void rdoLoggingSettingRead_Validating(object sender, CancelEventArgs e)
        {
            // When the write radio is the active control and the project settings fail
            // CheckAllSettingInfoForProject, an information box is shown and setting e.Cancel
            // stops the focus from leaving this control.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void rdoLoggingSettingDelete_Validating(object sender, CancelEventArgs e)
        {
            // Same write-readiness check while focus leaves the delete radio button.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void cmbTargetMemory_Validating(object sender, CancelEventArgs e)
        {
            // Same check while focus leaves the memory combo box, so an invalid project cannot
            // move on to the combo change.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void viewTargetPlace_Validating(object sender, CancelEventArgs e)
        {
            // Same check while focus leaves the tree view.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void btnExecute_Validating(object sender, CancelEventArgs e)
        {
            // Same check while focus leaves the execute button.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void btnClose_Validating(object sender, CancelEventArgs e)
        {
            // Same check while focus leaves the close button; a cancelled validation keeps focus
            // in place.
            if (this.ActiveControl == rdoLoggingSettingWrite &&
                (DataManager.CheckAllSettingInfoForProject() == false))
            {
                MessageBox.Show(Resources.CheckLoggingSettingWriteErrMsg,
                                Resources.OnlineLoggingSettingMessagetitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
    }
}
