using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using System.Reflection;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
	public partial class OnlineLoggingOperationForm : DialogForm
	{
        /// <summary>
        /// Typed delegates for BeginInvoke, so that code off the UI thread can pass a bool, one or
        /// two data objects, an error code or an SD count to the UI-thread setters below;
        /// BeginInvoke hands its trailing arguments to the delegate in order.
        /// </summary>
        private delegate void OperateCtrlDelegate(bool Enable);
        private delegate void OperateGridDelegate1(DZClientlibCommunicationData DZdata);
        private delegate void OperateGridDelegate2(DZClientlibCommunicationData DZdata, DZClientlibCommunicationData WDdata);
        private delegate void OperateMsgDelegate(uint uiErrorCode);
        private delegate void OperateSDEmptyDelegate(int SDEmptyNum);

        // 通信ダイアログを表すオブジェクト
        private CtrlProgressDlg m_ProgressDlg = null;

        // ステータス更新用スレッド
        private Thread m_thread;
        /// <summary>
        /// Asks the worker in RunUpdateThread to park between cycles; every BeginInvoke is also
        /// guarded by it, so once it is set no further UI updates are posted. SuspendThread,
        /// MonitorStop, the mouse handler for the monitor button and the worker itself set it.
        /// </summary>
        private bool m_StopThread;
        /// <summary>
        /// True while the worker is inside one polling cycle, from just before its end check until
        /// updateInfoForTimer returns; SuspendThread waits for it to fall and RestartThread waits
        /// for it to rise.
        /// </summary>
        private bool m_RunThreadRe;
        /// <summary>
        /// Request for the worker to leave its loop for good, set only in FormClosing;
        /// m_EndThreadRe is the worker's answer that it has actually exited.
        /// </summary>
        private bool m_EndThread;

        /// <summary>
        /// Backing value for CmbIndexForInit; it is returned only while the combo box has no
        /// selection, because otherwise the getter overwrites it with the current SelectedIndex
        /// first.
        /// </summary>
        private DZClientlibCommunication.MemoryIndex m_CmbIndexForInit;

        /// <summary>
        /// Static, so a single instance is shared by every form of this type; LoggingButtomEnable
        /// reads acIndividualData by grid row index, so that array needs at least as many entries
        /// as the grid has rows.
        /// </summary>
        public static STWORKDEVICE_NO85 workDevice85 = new STWORKDEVICE_NO85();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggingOperationForm()
        {
            InitializeComponent();

            // The three logging buttons stay disabled until LoggingButtomEnable has evaluated the
            // row statuses after the first data read.
            btnLoggingExecution.Enabled = false;
            btnLogPssStop.Enabled = false;
            btnLoggingStop.Enabled = false;


            DataManager dm = DataManager.GetInstance();
            // FX5 CPUs get their own animation bitmap and MaxFrame value for the monitor picture
            // box; every other series gets -8 and monitor_anime.
            if (dm.ProjectData.ProjectFileData.IsFX5CPU())
            {
                moniterbox.MaxFrame = -12;
                moniterbox.BmpMonitor = Resources.monitor_anime_FX5;
            }
            else
            {
                moniterbox.MaxFrame = -8;
                moniterbox.BmpMonitor = Resources.monitor_anime;
            }
            // The monitor manager is given this form before anything else uses it; the handlers
            // below call its Start, Suspend, Restart and Stop methods around each PLC access.
            m_cMonitorManager.Initialize(this);

            // Clears the per-slot flags; these arrays are sized from GetLogginSettingMaxCount in
            // their field initializers, the same count that later sizes the grid rows.
            for (int i = 0; i < m_isNoSetting.Length; i++)
            {
                m_isNoSetting[i] = false;
                m_PassStopFlg[i] = false;
                m_FinishStopFlg[i] = false;
            }

            // Item order matters: index 0 is the ROM-type memory and index 1 the SD card, and
            // later code converts SelectedIndex to and from DZClientlibCommunication.MemoryIndex
            // and PLCDriveNo by position. R and FX5 CPUs label index 0 as data memory, other
            // series as standard ROM.
            if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                cmbTargetMemory.Items.Add(Resources.DriveNoDataMemory);
                cmbTargetMemory.Items.Add(Resources.DriveNoSDMemory);
            }
            else
            {
                cmbTargetMemory.Items.Add(Resources.DriveNoStandardROM);
                cmbTargetMemory.Items.Add(Resources.DriveNoSDMemory);
            }
        }

        /// <summary>
        /// ダイアログのタイトルを設定する
        /// </summary>
        private bool SetDialogTitle(DataManager dm)
        {
            // Always returns true; both callers ignore the value.
            bool blResult = true;

            // The connect route is appended in parentheses to every title variant, giving for
            // example "<dialog text> - <series name>(<route>)".
            string strConnectRoute = dm.AttachedData.ConnectSettingData.StrConnectRoute;

			// プロジェクトファイル情報の[CPUシリーズ]に該当する文字列を、
			// リソースファイルから取得する
			if (dm.ProjectData.ProjectFileData.IsLCPU())
			{
                Text = string.Format("{0} - {1}({2})", Resources.OnlineLoggingOperationFormDialogText,
					Resources.LCPUSeriesName, strConnectRoute);
			}
			else if (dm.ProjectData.ProjectFileData.IsRCPU())
			{
                // 再設定した接続先情報でリソースを決定
                new ResetConnectSettingValue();
                // For R CPUs the I/O number of the reset connection settings picks a system A or
                // system B suffix; any other value gives the plain R-series title without a
                // suffix.
                CommunicationEnum.SelectCPUABIONumber iONum = (CommunicationEnum.SelectCPUABIONumber)ResetConnectSettingValue.GetABIONumber(ResetConnectSettingValue.AfterIONumber);
                if (iONum == CommunicationEnum.SelectCPUABIONumber.A_SYSTEM)
                {
                    Text = string.Format("{0} - {1}({2})({3})",
                        Resources.OnlineLoggingOperationFormDialogText, Resources.RCPUSeriesName,
                        strConnectRoute, Resources.Systempath_A);
                }
                else if (iONum == CommunicationEnum.SelectCPUABIONumber.B_SYSTEM)
                {
                    Text = string.Format("{0} - {1}({2})({3})",
                        Resources.OnlineLoggingOperationFormDialogText, Resources.RCPUSeriesName,
                        strConnectRoute, Resources.Systempath_B);
                }
                else
                {
                    Text = string.Format("{0} - {1}({2})",
                        Resources.OnlineLoggingOperationFormDialogText, Resources.RCPUSeriesName, strConnectRoute);
                }
			}
            else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
            {
                Text = string.Format("{0} - {1}({2})", Resources.OnlineLoggingOperationFormDialogText,
                    Resources.FX5CPUSeriesName, strConnectRoute);
            }
			else
			{
                Text = string.Format("{0} - {1}({2})", Resources.OnlineLoggingOperationFormDialogText,
                    Resources.QCPUSeriesConnectSettingName, strConnectRoute);
			}

		    return blResult;
        }

        /// <summary>
        /// ログデータ運転画面のオープン処理を行う。
        /// プロジェクトの読込完了直後に呼び出すこと。
        /// </summary>
        /// <returns></returns>
        public bool InitOnlineLoggingOperationForm()
        {
            // Returns false when communication can't start, the first status read fails, the
            // current logging memory can't be read, or the monitor ends up stopped during setup.
            bool result = true;
            DataManager dm = DataManager.GetInstance();

            // 通信開始
            uint ret = dm.StartUseCab();
            // On this failure the method returns before the progress dialog exists, so there is
            // nothing to close.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
            {
                dm.ShowNaviErrorMessage();
                return false;
            }

            // 通信ダイアログ生成・表示
            if (m_ProgressDlg == null)
            {
                // The dialog is shown over the first open form with a marquee bar;
                // ProgressDlgClose disposes it and nulls the field, and getSettingData closes it
                // before showing any of its own message boxes.
                m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title = Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;
                m_ProgressDlg.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                m_ProgressDlg.Show(Application.OpenForms[0], false);
            }

            // Only columns 0 to 4 get centred headers; the error-detail column 5 keeps its
            // configured header alignment.
            for (int i = 0; i < 5; i++)
            {
                grdLoggingInfoData.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // 行数分行作成
            grdLoggingInfoData.RowCount = dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            // Column 1 shows the 1-based slot number padded to two digits, for example row 0 ->
            // "01" and row 9 -> "10"; getSettingDataForDisp later parses this text back to an int.
            for (int i = 0; i < grdLoggingInfoData.RowCount; i++)
            {
                this.grdLoggingInfoData[1, i].Value = string.Format("{0,0:D2}", i + 1);
                this.grdLoggingInfoData[1, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
             }

            // 設定データの取得/表示
            settingDataDisp(new DZClientlibCommunicationData(), true);

            // コモンテーブル情報取得
            bool blResult = true;
            // The preceding settingDataDisp call with an empty data object and changeMemory true
            // gives every row a bool in column 0 and a blank status, which LoggingButtomEnable
            // unboxes on every row; this call then fills in the current status read from the PLC.
            blResult = updateInfoForTimer();

            // デフォルトのターゲットメモリ設定
            bool blRet = false;
            if (blResult)
            {
                // The target memory is read only after a successful status read; assigning the
                // combo's SelectedIndex there raises SelectedIndexChanged, which loads the
                // settings held in that memory.
                blRet = targetMemorySetting();
            }

            if (blRet)
            {
                //停止していたらモニタ開始
                if (!moniterbox.Stop)
                {
                    moniterbox.Stop = false;
                    SetTxtSDEmpty(DZClientlibCommunication.GetPLCSDEmpty());
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            // 通信ダイアログを閉じる
            ProgressDlgClose();
            return result;
        }

        /// <summary>
        /// 設定データの画面表示
        /// </summary>
        /// <param name="DZdata"></param>
        private void settingDataDisp(DZClientlibCommunicationData DZdata)
        {
            // Overload used when only the configured rows should be rewritten; rows that the data
            // does not mark as configured keep whatever they already show.
            settingDataDisp(DZdata, false);
        }

        /// <summary>
        /// With changeMemory true every row is rewritten, and rows that the data does not mark as
        /// configured are unchecked and cleared; for example, switching to a memory with a setting
        /// only in slot 2 blanks every other row. The status column of a configured row is filled
        /// only when it has a file name, otherwise it is blanked.
        /// </summary>
        private void settingDataDisp(DZClientlibCommunicationData DZdata, bool changeMemory)
        {
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (DZdata.isLoggingSetting[i] || changeMemory)
                {
                    if (DZdata.isLoggingSetting[i])
                    {
                        // isSettings records which slots hold a setting; errorButtonDisp derives
                        // read-only checkboxes from it, the select-all buttons skip read-only
                        // rows, and checkbox clicks toggle only slots marked here.
                        this.isSettings[i] = true;
                        grdLoggingInfoData[0, i].Value = true;
                        grdLoggingInfoData[2, i].Value = DZdata.loggingSettingFilename[i];
                        grdLoggingInfoData[3, i].Value = DZdata.loggingSettingKind[i];
                        if (DZdata.loggingSettingFilename[i] != null &&
                            DZdata.loggingSettingFilename[i] != "")
                        {
                            grdLoggingInfoData[4, i].Value = DZdata.loggingOperationError[i];
                        }
                        else
                        {
                            grdLoggingInfoData[4, i].Value = "";
                        }
                    }
                    else
                    {
                        grdLoggingInfoData[0, i].Value = false;
                        this.isSettings[i] = false;
                        grdLoggingInfoData[2, i].Value = null;
                        grdLoggingInfoData[3, i].Value = null;
                        grdLoggingInfoData[4, i].Value = "";
                    }
                }
            }

            // ロギング処理系ボタンの表示更新
            LoggingButtomEnable();

            // ターゲットメモリの有効無効更新
            settingTargetMemoryEnable();

            // エラー詳細表示ボタンの表示更新
            errorButtonDisp();

            Text = Text;
        }

        /// <summary>   
        /// ターゲットメモリ欄が変更可能かどうかを判定して設定
        /// </summary>
        private void settingTargetMemoryEnable()
        {
            // 初期化が正常に終わらなかったときは何もしない
            if (this.grdLoggingInfoData == null ||
                this.grdLoggingInfoData.IsDisposed)
            {
                // Returns quietly when it is called after the grid has been disposed, for example
                // by a worker cycle that finishes while the form is closing.
                return;
            }

            // The combo stays enabled only while every configured slot is idle, meaning a null or
            // empty status, one of LoggingStateString1 to 3 on R/FX5 CPUs, or
            // OnlineLoggingOperationInfoStop on other series. The first slot in any other state
            // disables the combo and ends the scan, so the target memory can't be switched while
            // any slot is in another state.
            bool isTargetMemoryEnable = true;
            
            for (int cnt = 0; cnt < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); cnt++)
            {
                if (isSettings[cnt])
                {
                    if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        if (((string)grdLoggingInfoData[4, cnt].Value != null) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != Resources.LoggingStateString1) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != Resources.LoggingStateString2) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != Resources.LoggingStateString3) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != ""))
                        {
                            isTargetMemoryEnable = false;
                            break;
                        }
                    }
                    else
                    {
                        if (((string)grdLoggingInfoData[4, cnt].Value != null) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != Resources.OnlineLoggingOperationInfoStop) &&
                            ((string)grdLoggingInfoData[4, cnt].Value != ""))
                        {
                            isTargetMemoryEnable = false;
                            break;
                        }
                    }
                }
            }

            // Off the UI thread the change is posted, and dropped entirely once a stop has been
            // requested; on the UI thread it is applied at once.
            if (this.cmbTargetMemory.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    // 別スレッドからフォームアクセス
                    this.BeginInvoke(new OperateCtrlDelegate(SetCmbTargetMemoryEnable), isTargetMemoryEnable);
                }
            }
            else
            {
                this.cmbTargetMemory.Enabled = isTargetMemoryEnable;
            }
        }

        /// <summary>
        /// 設定データの取得
        /// </summary>
        /// <param name="DZdata"></param>
        private void getSettingDataForDisp(DZClientlibCommunicationData DZdata)
        {
            // Copies back only rows that are both checked and configured; every other slot keeps
            // the defaults of the fresh data object, so isLoggingSetting in the result marks
            // exactly the rows that a command will act on. The slot number is parsed from the
            // padded text in column 1, for example "07" -> 7, and null name or kind cells become
            // empty strings.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if ((grdLoggingInfoData[0, i].Value != null) &&
                    ((bool)grdLoggingInfoData[0, i].Value) &&
                    isSettings[i])
                {
                    DZdata.isLoggingSetting[i] = (bool)grdLoggingInfoData[0, i].Value;
                    DZdata.loggingSettingFileNum[i] = int.Parse(grdLoggingInfoData[1, i].Value.ToString());
                    if (grdLoggingInfoData[2, i].Value == null)
                    {
                        DZdata.loggingSettingFilename[i] = "";
                    }
                    else
                    {
                        DZdata.loggingSettingFilename[i] = (string)grdLoggingInfoData[2, i].Value;
                    }
                    if (grdLoggingInfoData[3, i].Value == null)
                    {
                        DZdata.loggingSettingKind[i] = "";
                    }
                    else
                    {
                        DZdata.loggingSettingKind[i] = (string)grdLoggingInfoData[3, i].Value;
                    }
                    DZdata.loggingOperationError[i] = (string)grdLoggingInfoData[4, i].Value;
                }
            }
        }

        /// <summary>
        /// 設定データの取得と画面表示
        /// </summary>
        /// <returns></returns>
        private bool getSettingData(DZClientlibCommunicationData DZdata)
        {
            // result reports communication failures; errchk turns false when the SD card is
            // missing, which shows a message and blanks the grid but still lets the method return
            // true.
            bool result = true;
            bool errchk = true;
            // The drive requested from the PLC comes from eNowTargetMemory, so a caller that
            // switches memory has to update that field first.
            DZdata.DriveNo = this.eNowTargetMemory;

            DataManager dm = DataManager.GetInstance();
            // 開始
            {
                // The progress dialog is closed right after communication starts, so it can't hide
                // the message boxes that may follow.
                uint ret = dm.StartUseCab();
                // 通信ダイアログを閉じる
                ProgressDlgClose();

                // Restores the saved connection settings and reapplies the CPU I/O number; if that
                // fails, the monitor is shown as stopped and the method returns before the
                // StartUseCab result is even checked.
                ResetConnectSettingValue rcsv = new ResetConnectSettingValue();
                rcsv.RollBackConnectSetting();
                bool blRet = rcsv.ChangeConnectSettingIONumber();
                if (blRet == false)
                {
                    txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterStopped;
                    btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStart;
                    moniterbox.Stop = true;
                    return false;
                }

                Cursor.Current = Cursors.WaitCursor;
                // A failed StartUseCab also marks the monitor as stopped on screen, then shows the
                // library's error message.
                if (CDZClientlibErr.DZCLILIB_SUCCESS != ret)
                {
                    txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterStopped;
                    btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStart;
                    moniterbox.Stop = true;
                    dm.ShowNaviErrorMessage();
                    return false;
                }
            }

            // 設定データの取得
            DZClientlibCommunication communication = new DZClientlibCommunication();

            //Dcmnファイル取得
            uint retCmn = CDZClientlibErr.DZCLILIB_SUCCESS;

            // Reads into DZdata the logging settings held in the memory selected by
            // DZdata.DriveNo.
            retCmn = communication.getUnitDataSetting(DZdata, DZClientlibCommunication.ScreenType.LOGGING);
            // Three outcomes blank the grid: no SD card while SD is the target (message only, the
            // monitor keeps running), any error other than file-not-found (monitor stopped), and a
            // failed status read in updateLoggingInfo (monitor stopped). File-not-found is handled
            // like success and continues to the status read.
            if (this.eNowTargetMemory == PLCDriveNo.PLCDRIVE_NO_SD &&
                CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR == retCmn)
            {
                settingDataDisp(new DZClientlibCommunicationData(), true);
                if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    CtrlError cError1 = new CtrlError(GuiIconIdType.Error, 0, 0, Resources.OnlineLoggingOperationErrMsgFile_RCPU);
                    cError1.ShowMessageBox();
                }
                else
                {
                    CtrlError cError1 = new CtrlError(GuiIconIdType.Error, 0, 0, Resources.OnlineLoggingOperationErrMsgFile);
                    cError1.ShowMessageBox();
                }
                errchk = false;
            }
            else if (CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR != retCmn &&
                     CDZClientlibErr.DZCLILIB_SUCCESS != retCmn)
            {
                // UpdateDisplayMonitorIcon(false) switches the caption and button text and sets
                // moniterbox.Stop, which the worker checks at the end of each cycle.
                UpdateDisplayMonitorIcon(false);
                m_cMonitorManager.StopMonitor();
                settingDataDisp(new DZClientlibCommunicationData(), true);
                communication.ShowNaviErrorMessage(retCmn);
                result = false;
            }
            else if (!updateLoggingInfo(DZdata))
            {
                UpdateDisplayMonitorIcon(false);
                m_cMonitorManager.StopMonitor();
                ProgressDlgClose();
                settingDataDisp(new DZClientlibCommunicationData(), true);
                communication.ShowNaviErrorMessage(retCmn);
                result = false;
            }

            // Shows the settings that were read; if not a single slot is configured, the grid is
            // cleared again and a series-specific no-setting message appears, followed by a check
            // that the connected PLC still matches the project type.
            if (result)
            {
                if (errchk)
                {
                    // まだプロジェクトフォルダ内にデータが無い
                    bool hasSetting = false;
                    settingDataDisp(DZdata, true);
                    for (int cnt = 0; cnt < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); cnt++)
                    {
                        if (DZdata.isLoggingSetting[cnt])
                        {
                            hasSetting = true;
                            break;
                        }
                    }

                    if (!hasSetting)
                    {
                        settingDataDisp(new DZClientlibCommunicationData(), true);
                        if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            CtrlError cError1 = new CtrlError(GuiIconIdType.Error, 0, 0, Resources.OnlineLoggingOperationNoSettingErrMsg_RCPU);
                            cError1.ShowMessageBox();
                        }
                        else
                        {
                            CtrlError cError1 = new CtrlError(GuiIconIdType.Error, 0, 0, Resources.OnlineLoggingOperationNoSettingErrMsg);
                            cError1.ShowMessageBox();
                        }

                        // CheckPLCType runs only while the monitor is live; a mismatch shows the
                        // library message, stops the monitor and returns false, so the callers
                        // leave the worker parked.
                        if (!this.moniterbox.Stop && (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS))
                        {
                            // 実際と違う機種だったらモニタ停止
                            DataManager.GetInstance().ShowNaviErrorMessage();
                            SetMoniterVisible(true);
                            result = false;
                        }
                    }
                }
            }

            // 終了
            Cursor.Current = Cursors.Default;

            return result;
        }
        /// <summary>
        /// フォームロードイベントハンドラ
        /// </summary>
        private void OnlineLoggingOperationForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// //閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is both the Accept and the Cancel button, so Enter and Esc end up here as
            // well; stopping the monitor and the worker is left to FormClosing.
            Close();
        }

        /// <summary>
        /// 全セルチェック
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Rows that errorButtonDisp made read-only, which are slots without a setting, keep
            // their value, so only configured rows become checked; LoggingButtomEnable then
            // recomputes the buttons for the new selection.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                // 設定がなく、編集不可とされている行は変更しない
                if (!grdLoggingInfoData[0, i].ReadOnly)
                {
                    grdLoggingInfoData[0, i].Value = true;
                }
            }

            LoggingButtomEnable();
        }

        /// <summary>
        /// 全セルチェック解除
        /// </summary>
        private void btnAllSelectCansel_Click(object sender, EventArgs e)
        {
            // Same rule as select-all: read-only rows stay as they are before the buttons are
            // recomputed.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                // 設定がなく、編集不可とされている行は変更しない
                if (!grdLoggingInfoData[0, i].ReadOnly)
                {
                    grdLoggingInfoData[0, i].Value = false;
                }
            }

            LoggingButtomEnable();
        }

        /// <summary>
        /// 測定実行ボタン
        /// </summary>
        private void btnLoggingExecution_Click(object sender, EventArgs e)
        {
            // スレッド停止
            SuspendThread();

            // The worker and the monitor are both paused before the grid is read and the command
            // is sent, so no polling cycle rewrites the rows or talks to the PLC at the same time.
            m_cMonitorManager.SuspendMonitor();

            bool IsExeted = false;
            DZClientlibCommunication communication = new DZClientlibCommunication();
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
            // The command is sent only if at least one checked, configured row exists; otherwise
            // an information message appears and polling resumes.
            getSettingDataForDisp(DZdata);
            for (int cnt = 0; cnt < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); cnt++)
            {
                if (DZdata.isLoggingSetting[cnt])
                {
                    IsExeted = true;
                    break;
                }
            }

            if (!IsExeted)
            {
                MessageBox.Show(Resources.OnlineLoggingOperationMessage1,
                               Resources.OnlineLoggingOperationMessageTitle,
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Refresh();
                // モニタ開始
                m_cMonitorManager.RestartMonitor();

                // スレッド開始
                RestartThread();

                return;
            }

            // Answering No sends nothing and falls through to the repaint and the restart of
            // monitor and worker at the end.
            DialogResult result1 = MessageBox.Show(Resources.OnlineLoggingOperationMessage2,
                                                   Resources.OnlineLoggingOperationMessageTitle,
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result1 == DialogResult.Yes)
            {
                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    uint ret = (uint)CDZClientlibErr.DZCLILIB_SUCCESS;
                    // The combo index chooses the drive: the STANDARDROM index maps to
                    // PLCDRIVE_NO_ROM and every other index maps to PLCDRIVE_NO_SD.
                    DZdata.DriveNo = cmbTargetMemory.SelectedIndex == (int)DZClientlibCommunication.MemoryIndex.STANDARDROM ?
                        PLCDriveNo.PLCDRIVE_NO_ROM :
                        PLCDriveNo.PLCDRIVE_NO_SD;
                    ret = communication.loggingExtern(DZdata);

                    // A failure whose first ErrorCode entry is empty is treated as a command-level
                    // error: the library message is shown, the monitor is stopped, and the method
                    // returns without restarting the worker. A failure that carries slot codes
                    // goes on to the result display.
                    if (ret != CDZClientlibErr.DZCLILIB_SUCCESS &&
                        DZdata.ErrorCode[0] == "")
                    {
                        // 計測実行エラー
                        (communication as DZClientlibCommunication).ShowNaviErrorMessage(ret);
                        SetMoniterVisible(true);
                        return;
                    }

                    this.Refresh();
                    // 画面表示
                    if (ShowErrForm(DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Execute))
                    {
                        // The PLC type is rechecked only when the result dialog was shown; a
                        // mismatch stops the monitor and returns, which skips the restart below.
                        if (!this.moniterbox.Stop && (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS))
                        {
                            // 実際と違う機種だったらモニタ停止
                            DataManager.GetInstance().ShowNaviErrorMessage();
                            SetMoniterVisible(true);
                            return;
                        }
                    }
                }
                finally
                {
                    // The finally also restores the cursor on both early returns inside the try.
                    Cursor.Current = cursor;
                }
            }
            // Every path that reaches this point, whether the user chose No or the command went
            // through, repaints and then resumes the monitor and the worker.
            this.Refresh();
            // モニタ開始
            m_cMonitorManager.RestartMonitor();

            // スレッド開始
            RestartThread();
        }

        /// <summary>
        /// 計測停止ボタン
        /// </summary>
        private void btnLoggingStop_Click(object sender, EventArgs e)
        {
            // スレッド停止
            SuspendThread();

            // Same sequence as btnLoggingExecution_Click, with loggingStop and its own
            // confirmation text; when nothing is selected, the message is shown and the code falls
            // through to the shared restart.
            m_cMonitorManager.SuspendMonitor();

            bool IsExeted = false;
            DZClientlibCommunication communication = new DZClientlibCommunication();
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
            getSettingDataForDisp(DZdata);
            for (int cnt = 0; cnt < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); cnt++)
            {
                if (DZdata.isLoggingSetting[cnt])
                {
                    IsExeted = true;
                    break;
                }
            }

            if (!IsExeted)
            {
                MessageBox.Show(Resources.OnlineLoggingOperationMessage1,
                               Resources.OnlineLoggingOperationMessageTitle,
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DialogResult result1 = MessageBox.Show(Resources.OnlineLoggingOperationMessage4,
                                                       Resources.OnlineLoggingOperationMessageTitle,
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result1 == DialogResult.Yes)
                {
                    Cursor cursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        uint ret = (uint)CDZClientlibErr.DZCLILIB_SUCCESS;
                        DZdata.DriveNo = cmbTargetMemory.SelectedIndex == (int)DZClientlibCommunication.MemoryIndex.STANDARDROM ?
                            PLCDriveNo.PLCDRIVE_NO_ROM :
                            PLCDriveNo.PLCDRIVE_NO_SD;
                        // Sends the stop to the checked slots on the chosen drive; per-slot
                        // results come back in DZdata.ErrorCode and loggingOperationError for
                        // ShowErrForm.
                        ret = communication.loggingStop(DZdata);

                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS &&
                            DZdata.ErrorCode[0] == "")
                        {
                            // 計測停止エラー
                            (communication as DZClientlibCommunication).ShowNaviErrorMessage(ret);
                            SetMoniterVisible(true);
                            return;
                        }

                        this.Refresh();
                        if(ShowErrForm(DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Stop))
                        {
                            if (!this.moniterbox.Stop && (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS))
                            {
                                // 実際と違う機種だったらモニタ停止
                                DataManager.GetInstance().ShowNaviErrorMessage();
                                SetMoniterVisible(true);
                                return;
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = cursor;
                    }
                }
            }
            this.Refresh();
            // モニタ開始
            m_cMonitorManager.RestartMonitor();

            // スレッド開始
            RestartThread();
        }

        /// <summary>
        /// パススキャン停止ボタン
        /// </summary>
        private void btnLogPssStop_Click(object sender, EventArgs e)
        {
            // スレッド停止
            SuspendThread();

            // Same sequence as the other two command handlers, using loggingPassStop and the
            // pass-stop result kind.
            m_cMonitorManager.SuspendMonitor();

            bool IsExeted = false;
            DZClientlibCommunication communication = new DZClientlibCommunication();
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
            getSettingDataForDisp(DZdata);
            for (int cnt = 0; cnt < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); cnt++)
            {
                if (DZdata.isLoggingSetting[cnt])
                {
                    IsExeted = true;
                    break;
                }
            }

            if (!IsExeted)
            {
                MessageBox.Show(Resources.OnlineLoggingOperationMessage1,
                               Resources.OnlineLoggingOperationMessageTitle,
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DialogResult result1 = MessageBox.Show(Resources.OnlineLoggingOperationMessage6,
                                                       Resources.OnlineLoggingOperationMessageTitle,
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result1 == DialogResult.Yes)
                {
                    Cursor cursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        uint ret = (uint)CDZClientlibErr.DZCLILIB_SUCCESS;
                        DZdata.DriveNo = cmbTargetMemory.SelectedIndex == (int)DZClientlibCommunication.MemoryIndex.STANDARDROM ?
                            PLCDriveNo.PLCDRIVE_NO_ROM :
                            PLCDriveNo.PLCDRIVE_NO_SD;
                        // Sends the pass-scan stop to the checked slots on the chosen drive;
                        // ShowErrForm then reads the per-slot results from DZdata.
                        ret = communication.loggingPassStop(DZdata);

                        if (ret != CDZClientlibErr.DZCLILIB_SUCCESS &&
                            DZdata.ErrorCode[0] == "")
                        {
                            // パススキャン停止エラー
                            (communication as DZClientlibCommunication).ShowNaviErrorMessage(ret);
                            SetMoniterVisible(true);
                            return;
                        }

                        this.Refresh();
                        if(ShowErrForm(DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.PassStop))
                        {
                            if (!this.moniterbox.Stop && (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS))
                            {
                                // 実際と違う機種だったらモニタ停止
                                DataManager.GetInstance().ShowNaviErrorMessage();
                                SetMoniterVisible(true);
                                return;
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = cursor;
                    }
                }
            }
            this.Refresh();
            // モニタ開始
            m_cMonitorManager.RestartMonitor();

            // スレッド開始
            RestartThread();
        }

        /// <summary>
        /// エラー詳細
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingInfoData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // Column 5 is the error-detail column, and header clicks with row -1 are ignored; the
            // action runs only when the row's status text equals the error string, so the grey
            // text cells in that column do nothing.
            if ((e.ColumnIndex == 5) && (e.RowIndex >= 0))
            {
                if (((string)grdLoggingInfoData[4, e.RowIndex].Value == Resources.OnlineLoggingOperationInfoErr))
                {
                    SuspendThread();

                    m_cMonitorManager.SuspendMonitor();

                    uint iError = 0;
                    // Fetches the slot's current error code from the PLC; a failed read shows the
                    // library message and skips straight to resuming monitor and worker.
                    if (updateErrorCode(e.RowIndex, ref iError))
                    {
                        if (iError != 0)
                        {
                            // A nonzero code is stored as four upper-case hex digits followed by
                            // H, for example 418 -> "01A2H"; a zero code leaves the value that
                            // SetGrid1 stored from the last poll.
                            string tempString = string.Format("{0:X4}",iError) + "H";
                            this.ErrorCode[e.RowIndex] = tempString;
                        }

                        // An empty or null code means that no error is known for the slot any
                        // more, so an information message appears instead of the detail dialog.
                        if (this.ErrorCode[e.RowIndex] == "" ||
                            this.ErrorCode[e.RowIndex] == null)
                        {
                            MessageBox.Show(Resources.ErrorAlreadyRemovedMsg,
                               Resources.OnlineLoggingOperationMessageTitle,
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            OnlineLoggingOperationErrorForm errorForm = new OnlineLoggingOperationErrorForm();
                            DataManager dm = DataManager.GetInstance();
                            // The help text passed to the error form depends on the CPU series: L,
                            // R, FX5, or any other series.
                            if (dm.ProjectData.ProjectFileData.IsLCPU())
                            {
                                errorForm.setter(ErrorCode[e.RowIndex], Resources.CPUErrHelp);
                            }
                            else if (dm.ProjectData.ProjectFileData.IsRCPU())
                            {
                                errorForm.setter(ErrorCode[e.RowIndex], Resources.CPUErrHelp2_RCPU);
                            }
                            else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
                            {
                                errorForm.setter(ErrorCode[e.RowIndex], Resources.CPUErrHelp2_FX5CPU);
                            }
                            else
                            {
                                errorForm.setter(ErrorCode[e.RowIndex], Resources.CPUErrHelp2_QnUCPU);
                            }
                            errorForm.ShowDialog();

                            if (!this.moniterbox.Stop && (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS))
                            {
                                // 実際と違う機種だったらモニタ停止
                                DataManager.GetInstance().ShowNaviErrorMessage();
                                SetMoniterVisible(true);
                                // On a PLC type mismatch the handler returns with the worker still
                                // parked and the monitor stopped.
                                return;
                            }
                        }
                    }

                    m_cMonitorManager.RestartMonitor();

                    RestartThread();
                }
            }
            else if ((e.ColumnIndex == 0) && (e.RowIndex >= 0) && (isSettings[e.RowIndex]))
            {
                // The grid is in EditProgrammatically mode, so clicking a checkbox does not toggle
                // it by itself; this flips the value only for configured slots and then recomputes
                // the buttons.
                grdLoggingInfoData[e.ColumnIndex, e.RowIndex].Value = !(bool)grdLoggingInfoData[e.ColumnIndex, e.RowIndex].Value;
                LoggingButtomEnable();
            }
        }

        /// <summary>
        /// ターゲットメモリのインデックスが変更された時、
        /// 設定データを取得し直して画面に表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTargetMemory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // スレッド停止
            SuspendThread();
            // Also raised when targetMemorySetting assigns SelectedIndex during initialisation;
            // eNowTargetMemory starts as PLCDRIVE_NO_UNKNOWN, so that first assignment always
            // leads to a settings read.
            m_cMonitorManager.SuspendMonitor();

            PLCDriveNo targetMemory = PLCDriveNo.PLCDRIVE_NO_ROM;
            // The SD index maps to PLCDRIVE_NO_SD; the ROM index and any other value, including
            // -1, map to PLCDRIVE_NO_ROM.
            switch (cmbTargetMemory.SelectedIndex)
            {
                case (int)DZClientlibCommunication.MemoryIndex.SD_MEMORY:       // SDカード
                    targetMemory = PLCDriveNo.PLCDRIVE_NO_SD;
                    break;
                case (int)DZClientlibCommunication.MemoryIndex.STANDARDROM:   // 標準ROM
                    targetMemory = PLCDriveNo.PLCDRIVE_NO_ROM;
                    break;
                default:
                    targetMemory = PLCDriveNo.PLCDRIVE_NO_ROM;
                    break;
            }
            // Reselecting the memory already shown skips the PLC read and only resumes polling.
            if (this.eNowTargetMemory != targetMemory)
            {
                // The field has to change before getSettingData runs, because that method copies
                // it into DZdata.DriveNo.
                this.eNowTargetMemory = targetMemory;
                DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
                bool isRet = getSettingData(DZdata);
                // After a memory switch every configured row starts unchecked, whereas
                // btnUpDate_Click restores the checks the user had made.
                for (int cnt = 0; cnt < this.isSettings.Length; cnt++)
                {
                    if (this.isSettings[cnt])
                    {
                        grdLoggingInfoData[0, cnt].Value = false;
                    }
                }
                LoggingButtomEnable();

                // On failure the monitor is stopped and the method returns without RestartMonitor
                // or RestartThread, so the worker stays parked.
                if (!isRet)
                {
                    this.SetMoniterVisible(true);

                    // 設定データの取得と画面表示中はカーソルが残ってしまう場合があるので、
                    // ここではカーソルを戻しておく。
                    ProgressDlgClose();
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }

            // 通信ダイアログを閉じる
            ProgressDlgClose();

            DataManager dm = DataManager.GetInstance();

            // getSettingData reapplies the connection settings, and for R CPUs the title depends
            // on the I/O number read from them, so the title is rebuilt here.
            SetDialogTitle(dm);

            //カーソルを元に戻す
            Cursor.Current = Cursors.Default;

            this.Refresh();
            // モニタ開始
            m_cMonitorManager.RestartMonitor();

            // スレッド開始
            RestartThread();
        }

        /// <summary>
        /// FormClosing処理
        /// </summary>
        private void OnlineLoggingOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // モニタの停止
            m_cMonitorManager.StopMonitor();

            //カーソルを待ち状態にする
            Cursor cursor = Cursor.Current;
            // The wait cursor stays up while the UI thread below is blocked waiting for the
            // worker.
            Cursor.Current = Cursors.WaitCursor;

            // スレッド終了
            m_EndThread = true;
            // m_EndThread makes the worker leave even its parked wait loop, which checks that
            // flag; m_StopThread also keeps it from posting further BeginInvoke calls while the UI
            // thread is blocked here.
            m_StopThread = true;

            // スレッドが止まるまで待つ
            if (null != m_thread)
            {
                // m_EndThreadRe is cleared in the Shown handler just before the thread starts and
                // set in the worker's finally, so this 100 ms polling also covers a thread that
                // has not begun running; Join then waits at most one more second. If Shown never
                // ran, m_thread is null and nothing is awaited.
                while (!m_EndThreadRe)
                {
                    Thread.Sleep(100);
                }
                m_thread.Join(1000);
            }

            //カーソルを元に戻す
            Cursor.Current = cursor;
        }

        /// <summary>
        /// FormClosed処理
        /// </summary>
        private void OnlineLoggingOperationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Shown処理
        /// </summary>
        private void OnlineLoggingOperationForm_Shown(object sender, EventArgs e)
        {
            //スレッド設定初期化
            m_thread = new Thread(RunUpdateThread);
            // A background thread does not keep the process alive; the apartment state has to be
            // set before Start.
            m_thread.IsBackground = true;
            m_thread.SetApartmentState(ApartmentState.STA);

            //モニタ有効
            if (!this.moniterbox.Stop)
            {
                // A live monitor lets the worker poll from its first cycle; a stopped one makes it
                // park straight away.
                m_StopThread = false;
                m_RunThreadRe = true;
                m_cMonitorManager.StartMonitor();
            }
            else
            {
                m_StopThread = true;
                m_cMonitorManager.StopMonitor();
            }

            // スレッド開始
            m_EndThreadRe = false;
            // m_EndThreadRe was cleared just before the start, so FormClosing waits for this
            // thread from now on.
            m_thread.Start();

            // モニタ終了エラー表示位置更新
            Rectangle r;
            // Places label1 over the header cells of columns 4 and 5 with a small inset of left+1,
            // top+2, width-3 and height-3. For example, a combined header rectangle of (300, 0,
            // 200, 40) gives the bounds (301, 2, 197, 37).
            int iStatusCell = 2;
            int iPos = 1;
            r = this.grdLoggingInfoData.GetCellDisplayRectangle(4, -1, false);        // 表示セルの矩形を取得
            r.Width += this.grdLoggingInfoData.GetCellDisplayRectangle(5, -1, false).Width;
            this.label1.Parent = this.grdLoggingInfoData;
            this.label1.SetBounds(r.Left + iPos, r.Top + iStatusCell, r.Width - (iStatusCell + iPos), r.Height - (iStatusCell + iPos));     // ラベルの表示位置
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// timeMonitoringイベントハンドラ
        /// </summary>
        private void timeMonitoring_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// UI表示情報の取得（タイマー用）
        /// </summary>
        private bool updateInfoForTimer()
        {
            // Called from the worker thread and from the UI thread, in
            // InitOnlineLoggingOperationForm and ShowErrForm; every grid and control update checks
            // InvokeRequired and is posted with BeginInvoke off the UI thread, or skipped once
            // m_StopThread is set.
            bool result = true;
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
            // Assigns the same array object, not a copy, so whenever SetGrid2 sets or clears a
            // slot's flag through DZdata, isSettings changes with it.
            DZdata.isLoggingSetting = this.isSettings;

            //Dcmnファイル取得
            result = updateLoggingInfo(DZdata);

            // On the worker, updateLoggingInfo has already posted SetGrid2, so SetGrid1 is queued
            // after it and works on the merged statuses.
            if (grdLoggingInfoData.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    // 別スレッドからフォームアクセス
                    this.BeginInvoke(new OperateGridDelegate1(SetGrid1), DZdata);
                }
            }
            else
            {
                SetGrid1(DZdata);
            }

            // Button and combo states are recomputed after every poll; each of these methods posts
            // its own control changes when needed.
            LoggingButtomEnable();

            // ターゲットメモリの有効無効更新
            settingTargetMemoryEnable();

            if (grdLoggingInfoData.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    this.BeginInvoke(new MethodInvoker(errorButtonDisp));
                }
            }
            else
            {
                errorButtonDisp();
            }

            // -1 is the value SetTxtSDEmpty shows as "-"; it is also what reaches the second check
            // when a stop request arrives after the first one, and in that case no PLC read is
            // made.
            int emptyNum = -1;
            if (this.txtSDEmpty.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    emptyNum = DZClientlibCommunication.GetPLCSDEmpty();
                }
                if (!m_StopThread)
                {
                    // 別スレッドからフォームアクセス
                    this.BeginInvoke(new OperateSDEmptyDelegate(SetTxtSDEmpty), emptyNum);
                }
            }
            else
            {
                emptyNum = DZClientlibCommunication.GetPLCSDEmpty();
                SetTxtSDEmpty(emptyNum);
            }

            return result;
        }

        /// <summary>
        /// 画面の更新
        /// </summary>
        /// <param name="DZdata"></param>
        private void SetGrid1(DZClientlibCommunicationData DZdata)
        {
            // 初期化が正常に終わらなかったときは何もしない
            if (this.grdLoggingInfoData == null ||
                this.grdLoggingInfoData.IsDisposed)
            {
                return;
            }

            //グリッド構成変更禁止
            SendMessage(grdLoggingInfoData.Handle, 11, (IntPtr)0, (IntPtr)0); //WM_SETREDRAW WPARAM = FALSE

            // The pass-stop and finish flags are rebuilt from scratch for every slot on each call,
            // so they stay set only while the PLC keeps reporting the matching save-in-progress
            // status.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                this.m_PassStopFlg[i] = false;
                this.m_FinishStopFlg[i] = false;
                // Rows with a file name show the PLC status, reformatted while saving is in
                // progress; rows without one show the error string only when the PLC reports an
                // error with a usable code, and a blank otherwise.
                if ((grdLoggingInfoData[2, i].Value != null) &&
                    ((string)grdLoggingInfoData[2, i].Value != ""))
                {
                    if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        // On R/FX5 CPUs, three status prefixes are recognised; for these the cell
                        // shows OnlineLoggingOperationInfoLoggingSave followed by the progress
                        // part of the status text, starting at a '(' character.
                        if (DZdata.loggingOperationError[i].StartsWith(Resources.LoggingSaveForStop) ||
                            DZdata.loggingOperationError[i].StartsWith(Resources.LoggingSaveForInfoPassStop) ||
                            DZdata.loggingOperationError[i].StartsWith(Resources.LoggingSaveForString48))
                        {
                            // サンプリング完了ファイルの作成動作中
                            if ((Thread.CurrentThread.CurrentUICulture.Name == "en-US") || 
                                (Thread.CurrentThread.CurrentUICulture.Name == "en"))
                            {
                                // 英語環境の場合、2つ目の括弧以降を途中経過として表示する
                                int iLength1 = DZdata.loggingOperationError[i].IndexOf('(');
                                string sub1 = DZdata.loggingOperationError[i].Substring(iLength1);
                                string cutStr1 = sub1.Remove(0, 1);
                                int iLength2 = cutStr1.IndexOf('(');
                                string sub2 = string.Empty;
                                if (iLength2 < 0)
                                {
                                    sub2 = sub1;
                                }
                                else
                                {
                                    sub2 = cutStr1.Substring(iLength2);
                                }
                                grdLoggingInfoData[4, i].Value = Resources.OnlineLoggingOperationInfoLoggingSave + sub2;
                            }
                            else
                            {
                                // 英語以外
                                grdLoggingInfoData[4, i].Value = Resources.OnlineLoggingOperationInfoLoggingSave + 
                                    DZdata.loggingOperationError[i].Substring(DZdata.loggingOperationError[i].IndexOf('('));
                            }
                            // The prefix also records the kind of save: the pass-stop prefix sets
                            // m_PassStopFlg and the LoggingSaveForString48 prefix sets
                            // m_FinishStopFlg, which LoggingButtomEnable turns into enabled
                            // buttons.
                            if (DZdata.loggingOperationError[i].StartsWith(Resources.LoggingSaveForInfoPassStop))
                            {
                                this.m_PassStopFlg[i] = true;
                            }
                            else if (DZdata.loggingOperationError[i].StartsWith(Resources.LoggingSaveForString48))
                            {
                                this.m_FinishStopFlg[i] = true;
                            }
                        }
                        else
                        {
                            grdLoggingInfoData[4, i].Value = DZdata.loggingOperationError[i];
                        }
                    }
                    else
                    {
                        // Other series recognise two half-way prefixes and show the text from the
                        // first '(' onward; only the pass-stop prefix sets m_PassStopFlg, and this
                        // path never sets a finish flag.
                        if (DZdata.loggingOperationError[i].StartsWith(Resources.OnlineLoggingOperationInfoStopHalfway) || 
                            DZdata.loggingOperationError[i].StartsWith(Resources.OnlineLoggingOperationInfoPassStopHalfway))
                        {
                            // パススキャン停止途中or計測停止途中の場合は途中経過を表示
                            grdLoggingInfoData[4, i].Value = Resources.OnlineLoggingOperationInfoLoggingSave +
                                    DZdata.loggingOperationError[i].Substring(DZdata.loggingOperationError[i].IndexOf('('));
                            if (DZdata.loggingOperationError[i].StartsWith(Resources.OnlineLoggingOperationInfoPassStopHalfway))
                            {
                                this.m_PassStopFlg[i] = true;
                            }
                        }
                        else
                        {
                            grdLoggingInfoData[4, i].Value = DZdata.loggingOperationError[i];
                        }
                    }
                }
                else if (DZdata.loggingOperationError[i] == Resources.OnlineLoggingOperationInfoErr)
                {
                    // エラーのときはエラーコードを見る
                    if ((DZdata.ErrorCode[i] != null) &&
                        (DZdata.ErrorCode[i] != "0x00"))
                    {
                        grdLoggingInfoData[4, i].Value = Resources.OnlineLoggingOperationInfoErr;
                    }
                    else if ((string)grdLoggingInfoData[4, i].Value == Resources.OnlineLoggingOperationInfoErr)
                    {
                        DZdata.ErrorCode[i] = this.ErrorCode[i];
                    }
                }
                else
                {
                    grdLoggingInfoData[4, i].Value = "";
                }
            }

            // ErrorCode becomes this form's own copy of the current codes, which
            // grdLoggingInfoData_CellContentClick reads when it opens the detail dialog.
            this.ErrorCode = (string[])DZdata.ErrorCode.Clone();

            //グリッド構成変更許可
            SendMessage(grdLoggingInfoData.Handle, 11, (IntPtr)1, (IntPtr)0); //WM_SETREDRAW WPARAM = TRUE
        }

        /// <summary>
        /// コモンテーブル情報の更新
        /// </summary>
        /// <param name="DZdata"></param>
        /// <returns></returns>
        private bool updateLoggingInfo(DZClientlibCommunicationData DZdata)
        {
            bool result = true;

            uint targetRet;
            DZClientlibCommunication communication = new DZClientlibCommunication();

            DZClientlibCommunicationData workDZdata = new DZClientlibCommunicationData();
            ResetConnectSettingValue rcsv = new ResetConnectSettingValue();
            // A changed CPU I/O selection stops monitoring before any status read. If
            // communication can still be started, the code is replaced by DNaviZERO_CHANGESELECTIO
            // so that ShowErrMsg shows its dedicated message; otherwise the StartUseCab error is
            // shown.
            bool blResult = rcsv.IsChangedSelectCPUIONumber();
            if (blResult == true)
            {
                DataManager dm = DataManager.GetInstance();
                uint ret=dm.StartUseCab();
                if (CDZClientlibErr.DZCLILIB_SUCCESS == ret)
                {
                    ret = CDZClientlibErr.DNaviZERO_CHANGESELECTIO;
                }
                MonitorStop(ret);
                return false;
            }

            // workDZdata receives the raw status from the PLC; SetGrid2 merges it into DZdata,
            // which the caller then hands to SetGrid1.
            targetRet = communication.getLoggingData(workDZdata);
            if (CDZClientlibErr.DZCLILIB_SUCCESS == targetRet)
            {
                // Error codes are cloned into DZdata before the merge, so SetGrid1 and the detail
                // dialog work on this poll's codes.
                DZdata.ErrorCode = (string[])workDZdata.ErrorCode.Clone();
                // ログデータ更新
                if (grdLoggingInfoData.InvokeRequired)
                {
                    if (!m_StopThread)
                    {
                        // 別スレッドからフォームアクセス
                        this.BeginInvoke(new OperateGridDelegate2(SetGrid2), DZdata, workDZdata);
                    }
                }
                else
                {
                    SetGrid2(DZdata, workDZdata);
                }
            }
            else
            {
                // A failed read stops monitoring with that error code, and the method returns
                // false.
                MonitorStop(targetRet);

                return false;
            }
            return result;
        }

        #region 通信エラー関連処理
        /// <summary>
        /// モニタ停止
        ///   画像：モニタ停止
        ///   メッセージ：uiErrorCode
        /// </summary>
        private void MonitorStop(uint uiErrorCode)
        {
            // 通信ダイアログを閉じる
            ProgressDlgClose();
            // Called from the worker as well as from the UI thread. The stopped state and the
            // message are posted first, while m_StopThread may still be false; the flag is set
            // afterwards, so the worker parks after its current cycle and posts nothing more.
            if (pictureStop.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    // 別スレッドからフォームアクセス
                    this.BeginInvoke(new OperateCtrlDelegate(SetMoniterVisible), true);
                }
            }
            else
            {
                SetMoniterVisible(true);
            }

            // モニタ終了
            if (this.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    // 別スレッドからフォームアクセス
                    this.BeginInvoke(new OperateMsgDelegate(ShowErrMsg), uiErrorCode);
                }
            }
            else
            {
                ShowErrMsg(uiErrorCode);
            }

            m_StopThread = true;
        }

        /// <summary>
        /// 画面の更新
        /// </summary>
        /// <param name="DZdata"></param>
        /// <param name="WDdata"></param>
        private void SetGrid2(DZClientlibCommunicationData DZdata, DZClientlibCommunicationData WDdata)
        {
            // 初期化が正常に終わらなかったときは何もしない
            if (this.grdLoggingInfoData == null ||
                this.grdLoggingInfoData.IsDisposed)
            {
                return;
            }

            //グリッド構成変更禁止
            SendMessage(grdLoggingInfoData.Handle, 11, (IntPtr)0, (IntPtr)0); //WM_SETREDRAW WPARAM = FALSE

            // Merges the freshly read statuses (WDdata) into DZdata slot by slot, and also adopts
            // or drops slots that the PLC reports but the local settings don't contain.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (DZdata.isLoggingSetting[i])
                {
                    // m_isNoSetting marks a slot that was adopted only because the PLC reported
                    // activity for it; as soon as that slot reads as stopped again, it is removed
                    // from the grid and from isSettings.
                    if (this.m_isNoSetting[i] &&
                        WDdata.loggingOperationError[i] == Resources.OnlineLoggingOperationInfoStop)
                    {
                        this.m_isNoSetting[i] = false;
                        DZdata.isLoggingSetting[i] = false;
                        this.isSettings[i] = false;
                        grdLoggingInfoData[0, i].Value = false;
                        grdLoggingInfoData[2, i].Value = null;
                        grdLoggingInfoData[3, i].Value = null;
                    }
                    else
                    {
                        // On R/FX5 CPUs a slot in one of the three idle states keeps an idle
                        // status, forced to LoggingStateString1 when the file name on the PLC
                        // differs from the one shown; rows whose name cell is null are skipped
                        // entirely.
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            if (grdLoggingInfoData[2, i].Value == null)
                            {
                                continue;
                            }
                            if (WDdata.loggingOperationError[i] == Resources.LoggingStateString1 ||
                                WDdata.loggingOperationError[i] == Resources.LoggingStateString2 ||
                                WDdata.loggingOperationError[i] == Resources.LoggingStateString3 )
                            {
                                if (grdLoggingInfoData[2, i].Value.ToString() != WDdata.loggingSettingFilename[i])
                                {
                                    DZdata.loggingOperationError[i] = Resources.LoggingStateString1;
                                    continue;
                                }
                                DZdata.loggingOperationError[i] = WDdata.loggingOperationError[i];
                                continue;
                            }
                        }
                        // Statuses are taken from the PLC only when it reports the drive that is
                        // currently selected; for any other drive the slot is shown as idle, as
                        // LoggingStateString1 or OnlineLoggingOperationInfoStop depending on the
                        // series.
                        if (WDdata.DriveNo == eNowTargetMemory)
                        {
                            DZdata.loggingOperationError[i] = WDdata.loggingOperationError[i];
                            if ((WDdata.loggingSettingFilename[i] == "") &&
                                ((string)grdLoggingInfoData[2, i].Value == ""))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                            {
                                DZdata.loggingOperationError[i] = Resources.LoggingStateString1;
                            }
                            else
                            {
                                DZdata.loggingOperationError[i] = Resources.OnlineLoggingOperationInfoStop;
                            }
                        }
                    }
                }
                else
                {
                    // A slot that is not configured locally is adopted when the PLC reports it on
                    // the selected drive in a non-idle state: it is flagged in m_isNoSetting and
                    // marked configured in DZdata (and thus in isSettings on the polling path),
                    // and it shows the PLC's file name and kind, with the kind blanked when the
                    // name is empty.
                    if (WDdata.DriveNo == eNowTargetMemory)
                    {
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            if ((WDdata.loggingOperationError[i] != Resources.LoggingStateString1) &&
                                (WDdata.loggingOperationError[i] != Resources.LoggingStateString2) &&
                                (WDdata.loggingOperationError[i] != Resources.LoggingStateString3))
                            {
                                this.m_isNoSetting[i] = true;
                                DZdata.isLoggingSetting[i] = true;
                                if (WDdata.loggingSettingFilename[i] == "")
                                {
                                    WDdata.loggingSettingKind[i] = "";
                                }

                                grdLoggingInfoData[2, i].Value = WDdata.loggingSettingFilename[i];
                                grdLoggingInfoData[3, i].Value = WDdata.loggingSettingKind[i];
                                DZdata.loggingOperationError[i] = WDdata.loggingOperationError[i];
                            }
                        }
                        else
                        {
                            if (WDdata.loggingOperationError[i] != Resources.OnlineLoggingOperationInfoStop)
                            {
                                this.m_isNoSetting[i] = true;
                                DZdata.isLoggingSetting[i] = true;
                                if (WDdata.loggingSettingFilename[i] == "")
                                {
                                    WDdata.loggingSettingKind[i] = "";
                                }

                                grdLoggingInfoData[2, i].Value = WDdata.loggingSettingFilename[i];
                                grdLoggingInfoData[3, i].Value = WDdata.loggingSettingKind[i];
                                DZdata.loggingOperationError[i] = WDdata.loggingOperationError[i];
                            }
                        }
                    }
                }
            }

            //グリッド構成変更許可
            SendMessage(grdLoggingInfoData.Handle, 11, (IntPtr)1, (IntPtr)0); //WM_SETREDRAW WPARAM = TRUE
        }

        /// <summary>
        /// エラー詳細の取得
        /// </summary>
        /// <param name="selectNo"></param>
        /// <param name="errCd"></param>
        /// <returns></returns>
        private bool updateErrorCode(int selectNo, ref uint errCd)
        {
            // Returns false and shows the library message when the read fails; errCd holds
            // whatever getErrorCode left in it. The previous cursor is restored on both outcomes.
            bool result = true;
            uint retErr;
            DZClientlibCommunication communication = new DZClientlibCommunication();

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            retErr = communication.getErrorCode(selectNo, ref errCd);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != retErr)
            {
                result = false;
                (communication as DZClientlibCommunication).ShowNaviErrorMessage(retErr);
            }

            Cursor.Current = cursor;

            return result;
        }

        #endregion


        /// <summary>
        /// デフォルトのターゲットメモリを取得し、コンボボックスに設定する。
        /// </summary>
        /// <returns></returns>
        private bool targetMemorySetting()
        {
            bool result = true;
            DZClientlibCommunication communication = new DZClientlibCommunication();
            int targetMemory = 0;
            // targetMemory starts at 0; any successful reading other than 0xFF is used directly as
            // the combo index, and assigning it raises SelectedIndexChanged, which loads that
            // memory's settings.
            uint ret = communication.getNowLoggingMemory(ref targetMemory);

            if (ret == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (targetMemory != 0xFF)
                {
                    cmbTargetMemory.SelectedIndex = targetMemory;
                }
            }
            else
            {
                result = false;
            }

            // Without a selection, the CmbIndexForInit getter finds -1 in the combo and returns
            // the value a caller stored through its setter, or the enum's zero value if nothing
            // was stored.
            if (this.cmbTargetMemory.SelectedIndex == -1)
            {
                this.cmbTargetMemory.SelectedIndex = (int)CmbIndexForInit;
            }

            return result;
        }

        /// <summary>
        /// 表示更新用メソッド
        /// </summary>
        private void errorButtonDisp()
        {
            // 初期化が正常に終わらなかったときは何もしない
            if (this.grdLoggingInfoData == null ||
                this.grdLoggingInfoData.IsDisposed)
            {
                return;
            }

            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                // Slots without a setting get a read-only checkbox and a grey, read-only text cell
                // in column 5, so neither the select-all buttons nor a click act on them.
                if (!this.isSettings[i])
                {
                    grdLoggingInfoData[0, i].ReadOnly = true;
                    grdLoggingInfoData[5, i] = new DataGridViewTextBoxCell();
                    grdLoggingInfoData[5, i].Style.BackColor = Color.LightGray;
                    grdLoggingInfoData[5, i].Value = "...";
                    grdLoggingInfoData[5, i].ReadOnly = true;
                }
                else
                {
                    grdLoggingInfoData[0, i].ReadOnly = false;
                    // Configured slots that show the error string get a real button cell and red
                    // status text; this button is the clickable entry for the error detail.
                    if ((string)grdLoggingInfoData[4, i].Value == Resources.OnlineLoggingOperationInfoErr)
                    {
                        grdLoggingInfoData[5, i] = new DataGridViewButtonCell();
                        grdLoggingInfoData[5, i].Style.BackColor = Color.Gray;
                        grdLoggingInfoData[5, i].Value = "...";
                        grdLoggingInfoData[4, i].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Other configured slots get a grey text cell, and their status text is
                        // blue while a save is in progress (the save prefix) and the normal window
                        // colour otherwise.
                        grdLoggingInfoData[5, i] = new DataGridViewTextBoxCell();
                        grdLoggingInfoData[5, i].Style.BackColor = Color.LightGray;
                        grdLoggingInfoData[5, i].Style.SelectionBackColor = grdLoggingInfoData[5, i].Style.BackColor;
                        grdLoggingInfoData[5, i].Value = "...";
                        grdLoggingInfoData[5, i].ReadOnly = true;

                        string tempStringM = (string)grdLoggingInfoData[4, i].Value;
                        if (tempStringM.StartsWith(Resources.OnlineLoggingOperationInfoLoggingSave))
                        {
                            grdLoggingInfoData[4, i].Style.ForeColor = Color.Blue;
                        }
                        else
                        {
                            grdLoggingInfoData[4, i].Style.ForeColor = SystemColors.WindowText;
                        }
                    }
                }
                // Column 5 receives a new cell object on every call, so its selection colours are
                // copied from the normal colours each time; a selected cell then looks the same as
                // an unselected one.
                grdLoggingInfoData[5, i].Style.SelectionBackColor = grdLoggingInfoData[5, i].Style.BackColor;
                grdLoggingInfoData[5, i].Style.SelectionForeColor = grdLoggingInfoData[5, i].Style.ForeColor;
                grdLoggingInfoData[4, i].Style.SelectionForeColor = grdLoggingInfoData[4, i].Style.ForeColor;
            }
        }

        /// <summary>
        /// モニタ処理のアイコン切り替え
        /// </summary>
        /// <param name="bMonitoring"></param>
        public void UpdateDisplayMonitorIcon(bool bMonitoring)
        {
            // Keeps the caption, the button text and moniterbox.Stop in step; the worker and
            // RestartThread read moniterbox.Stop to decide whether polling continues.
            if (bMonitoring)
            {
                btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStop;
                txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterRunning;
                moniterbox.Stop = false;
            }
            else
            {
                txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterStopped;
                btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStart;
                moniterbox.Stop = true;
            }
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="bMonitoring"></param>
        public void ControlMonitor(bool bMonitoring)
        {
            // Starts or stops timeMonitoring, a Windows Forms timer with a 5000 ms interval that
            // raises timeMonitoring_Tick.
            if (bMonitoring)
            {
                timeMonitoring.Start();
            }
            else
            {
                timeMonitoring.Stop();
            }
        }

        /// <summary>
        /// ロギング処理系ボタンの表示を更新する
        /// </summary>
        private void LoggingButtomEnable()
        {
            // RCPU/FX5CPUの場合は状態文字列ごとに判定する
            bool isJumpMainPageOut = DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() ? true : false;
            // R/FX5 CPUs decide each button from explicit lists of status strings; other series
            // use the coarser classification in the else branch.
            if (isJumpMainPageOut)
            {
                // BeginInvoke needs a window handle, and this branch posts even on the UI thread,
                // so it returns while the handle does not exist yet.
                if (!this.IsHandleCreated || this.grdLoggingInfoData == null || this.grdLoggingInfoData.IsDisposed)
                {
                    return;
                }

                bool statusExeDisenable = false;
                bool statusStpDisenable = false;
                bool statusPssDisenable = false;

                // A button is enabled as soon as any checked row is in a state that allows it, and
                // unchecked rows are ignored; column 0 must hold a bool in every row for the
                // unboxing to succeed.
                int forCount = this.grdLoggingInfoData.Rows.Count;
                for (int cnt = 0; cnt < forCount; cnt++)
                {
                    if ((bool)(grdLoggingInfoData[0, cnt].Value))
                    {
                        // Because && binds tighter than ||, LoggingStateString48 enables Execute
                        // only when the shared workDevice85 entry for this row has wPreservation
                        // equal to 2; every other state in that first list enables it
                        // unconditionally.
                        string strStats = (string)grdLoggingInfoData[4, cnt].Value;
                        // 測定実行可能な状態のチェック
                        if (strStats == Resources.LoggingStateString1 ||
                            strStats == Resources.LoggingStateString2 ||
                            strStats == Resources.LoggingStateString3 ||
                            strStats == Resources.LoggingStateString17 ||
                            strStats == Resources.LoggingStateString18 ||
                            strStats == Resources.LoggingStateString48 && workDevice85.acIndividualData[cnt].wPreservation == 2 ||
                            strStats == Resources.LoggingStateString64 ||
                            strStats == Resources.LoggingStateString144 ||
                            strStats == Resources.LoggingStateString145)
                        {
                            statusExeDisenable = true;
                        }
                        // パススキャン停止可能な状態のチェック
                        if (strStats == Resources.LoggingStateString32 ||
                            strStats == Resources.LoggingStateString19 ||
                            strStats == Resources.LoggingStateString33 ||
                            strStats == Resources.LoggingStateString34 ||
                            strStats == Resources.LoggingStateString48 ||
                            strStats == Resources.LoggingStateString146)
                        {
                            statusPssDisenable = true;
                        }
                        // 測定停止可能な状態のチェック
                        if (strStats == Resources.LoggingStateString32 ||
                            strStats == Resources.LoggingStateString19 ||
                            strStats == Resources.LoggingStateString33 ||
                            strStats == Resources.LoggingStateString34 ||
                            strStats == Resources.LoggingStateString18 ||
                            strStats == Resources.LoggingStateString16 ||
                            strStats == Resources.LoggingStateString17 ||
                            strStats == Resources.LoggingStateString64 ||
                            strStats == Resources.LoggingSaveForInfoPassStop ||
                            strStats == Resources.LoggingStateString48 ||
                            strStats == Resources.LoggingStateString144 ||
                            strStats == Resources.LoggingStateString145 ||
                            strStats == Resources.LoggingStateString146)
                        {
                            statusStpDisenable = true;
                        }
                        // During a save the prefix alone does not tell which buttons apply, so
                        // other values decide: the pass-stop flag from SetGrid1 enables Stop, and
                        // the finish flag or the workDevice85 wLoggingStatus value 146 enables
                        // both Pass Stop and Stop. An empty status also enables both.
                        if (strStats.StartsWith(Resources.OnlineLoggingOperationInfoLoggingSave) && this.m_PassStopFlg[cnt])
                        {
                            // パススキャン停止とみなす状態
                            statusStpDisenable = true;
                        }
                        if (strStats.StartsWith(Resources.OnlineLoggingOperationInfoLoggingSave) && this.m_FinishStopFlg[cnt])
                        {
                            statusPssDisenable = true;
                            statusStpDisenable = true;
                        }
                        if (strStats.StartsWith(Resources.OnlineLoggingOperationInfoLoggingSave) && workDevice85.acIndividualData[cnt].wLoggingStatus == 146)
                        {
                            statusPssDisenable = true;
                            statusStpDisenable = true;
                        }
                        // 状態が空の場合
                        if (strStats == "")
                        {
                            statusPssDisenable = true;
                            statusStpDisenable = true;
                        }
                    }
                }

                // Both paths post the three updates, so on the UI thread they take effect after
                // the current handler returns, not immediately.
                if (this.btnLoggingExecution.InvokeRequired)
                {
                    if (!m_StopThread)
                    {
                        // 別スレッドからフォームアクセス
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableExecution), statusExeDisenable);
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnablePssStop), statusPssDisenable);
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableStop), statusStpDisenable);
                    }
                }
                else
                {
                    this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableExecution), statusExeDisenable);
                    this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnablePssStop), statusPssDisenable);
                    this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableStop), statusStpDisenable);
                }
            }
            else
            {
                if (this.grdLoggingInfoData == null ||
                    this.grdLoggingInfoData.IsDisposed)
                {
                    return;
                }
                // Each checked row falls into one class: error, pass-stopped, stopped, saving
                // (which counts only with the pass-stop flag), or anything else, treated as
                // running. Example: one checked row stopped and another running set statusStp and
                // statusPss, so Execute, Pass Stop and Stop are all enabled.
                bool statusExe = false;
                bool statusStp = false;
                bool statusPss = false;
                bool statusErr = false;
                bool statusMsg = false;

                int rowCount = this.grdLoggingInfoData.Rows.Count;
                string loggingInfoStr = Resources.OnlineLoggingOperationInfoStop;
                string loggingInfoPassStr = Resources.OnlineLoggingOperationInfoPassStop;
                string loggingInfoErrStr = Resources.OnlineLoggingOperationInfoErr;

                for (int i = 0; i < rowCount; i++)
                {
                    if ((bool)(grdLoggingInfoData[0, i].Value))
                    {
                        string tempString = (string)grdLoggingInfoData[4, i].Value;
                        if (tempString == loggingInfoErrStr)
                        {
                            statusErr = true;
                        }
                        else if (tempString == loggingInfoPassStr)
                        {
                            statusExe = true;
                        }
                        else if (tempString == loggingInfoStr)
                        {
                            statusStp = true;
                        }
                        else if (tempString.StartsWith(Resources.OnlineLoggingOperationInfoLoggingSave))
                        {
                            if (this.m_PassStopFlg[i])
                            {
                                statusMsg = true;
                            }
                        }
                        else
                        {
                            statusPss = true;
                        }
                    }
                }

                // Unlike the R/FX5 branch, the UI-thread path here sets Enabled directly.
                if (this.btnLoggingExecution.InvokeRequired)
                {
                    if (!m_StopThread)
                    {
                        // 別スレッドからフォームアクセス
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableExecution), statusExe || statusStp);
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnablePssStop), statusPss || statusErr);
                        this.BeginInvoke(new OperateCtrlDelegate(SetBtnEnableStop), statusPss || statusExe || statusErr || statusMsg);
                    }
                }
                else
                {
                    this.btnLoggingExecution.Enabled = statusExe || statusStp;
                    this.btnLogPssStop.Enabled = statusPss || statusErr;
                    this.btnLoggingStop.Enabled = statusPss || statusExe || statusErr || statusMsg;
                }
            }
        }

        /// <summary>
        /// ログ運転情報表示処理
        /// </summary>
        public bool ShowErrForm(DZClientlibCommunicationData DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind Kind)
        {
            // DZdata carries the per-slot results of the command just sent. The grid is refreshed
            // first while monitoring is live, and the result dialog opens only when a slot
            // selected for the command reports the error string. The return value tells the
            // callers whether the dialog was shown, and they recheck the PLC type only in that
            // case.
            bool flg = false;
            // タイマー用情報の取得
            if (!this.moniterbox.Stop)
            {
                updateInfoForTimer();
            }

            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (DZdata.isLoggingSetting[i] &&
                    DZdata.loggingOperationError[i] == Resources.OnlineLoggingOperationInfoErr)
                {
                    flg = true;
                    break;
                }
            }

            if (flg)
            {
                // Button, combo and error-cell states are refreshed before the modal result dialog
                // blocks the UI thread.
                LoggingButtomEnable();
                settingTargetMemoryEnable();
                errorButtonDisp();
                OnlineLoggingOperationResultForm resultForm = new OnlineLoggingOperationResultForm();
                resultForm.setter(DZdata, Kind);
                resultForm.ShowDialog();
            }
            return flg;
        }

        /// <summary>
        /// 表示更新ボタン
        /// </summary>
        private void btnUpDate_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from btnMonitorOperate_Click, to reload the data
            // when monitoring starts.
            SuspendThread();

            //カーソルを待ち状態にする
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            m_cMonitorManager.SuspendMonitor();

            // Checkbox states are saved before getSettingData, which redisplays every configured
            // slot as checked; afterwards the saved states are put back on the configured slots.
            bool[] oldValues = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                oldValues[i] = (bool)grdLoggingInfoData[0, i].Value;
            }
            // 設定データの取得/表示
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
            // On success polling resumes and the title is rebuilt; on failure the monitor is shown
            // as stopped and the worker stays parked.
            if (getSettingData(DZdata))
            {
                for (int cnt = 0; cnt < this.isSettings.Length; cnt++)
                {
                    if (this.isSettings[cnt])
                    {
                        grdLoggingInfoData[0, cnt].Value = oldValues[cnt];
                    }
                }
                LoggingButtomEnable();

                m_cMonitorManager.RestartMonitor();

                // 通信ダイアログを閉じる
                ProgressDlgClose();

                DataManager dm = DataManager.GetInstance();
                SetDialogTitle(dm);

                RestartThread();
            }
            else
            {
                // 通信ダイアログを閉じる
                ProgressDlgClose();

                SetMoniterVisible(true);
            }

            Cursor.Current = cursor;

            this.Refresh();
        }

        /// <summary>
        /// モニタボタンクリックイベントハンドラ
        /// </summary>
        private void btnMonitorOperate_Click(object sender, EventArgs e)
        {
            // Running or suspended monitoring is stopped by this click; any other status starts
            // it.
            uint MonitoringStatus = m_cMonitorManager.GetMonitoringStatus();

            if (OnlineMonitorManager.eMonitorStatus_Running == MonitoringStatus ||
                OnlineMonitorManager.eMonitorStatus_Suspending == MonitoringStatus)
            {
                // To stop, moniterbox.Stop and m_StopThread are set, and the UI thread then sleeps
                // in 100 ms steps until the worker has left its current cycle or exited; only
                // after that is the manager stopped.
                moniterbox.Stop = true;

                Cursor cursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                m_StopThread = true;

                // スレッドが止まるまで待つ
                do
                {
                    Thread.Sleep(100);
                }
                while (m_RunThreadRe && (!m_EndThreadRe));

                //カーソルを元に戻す
                Cursor.Current = cursor;


                m_cMonitorManager.StopMonitor();
            }
            else
            {
                // To start, Stop is set first so that the RestartThread inside btnUpDate_Click
                // does not release the worker; only if moniterbox.Stop is false after the refresh
                // is the worker released here, spinning until it enters a cycle, exits, or is
                // stopped again.
                moniterbox.Stop = true;
                m_cMonitorManager.StartMonitor();
                // 最新の状態を取得してStopを戻す。
                btnUpDate_Click(null, null);

                if (!moniterbox.Stop)
                {
                    //カーソルを待ち状態にする
                    Cursor cursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    m_StopThread = false;
                    do
                    {
                        Thread.Sleep(0);
                    }
                    while ((!m_RunThreadRe) && (!m_EndThreadRe) && (!m_StopThread));


                    //カーソルを元に戻す
                    Cursor.Current = cursor;
                }
            }
            
        }

        #region BeginInvoke

        /// <summary>
        /// 実行ボタンの有効無効を切り替える
        /// </summary>
        /// <param name="Enable"></param>
        private void SetBtnEnableExecution(bool Enable)
        {
            // Each setter in this region checks its control for disposal, so a posted update that
            // arrives while the form is being torn down does nothing.
            if (this.btnLoggingExecution != null && !this.btnLoggingExecution.IsDisposed)
            {
                this.btnLoggingExecution.Enabled = Enable;
            }
        }

        /// <summary>
        /// バススキャン停止ボタンの有効無効を切り替える
        /// </summary>
        /// <param name="Enable"></param>
        private void SetBtnEnablePssStop(bool Enable)
        {
            if (this.btnLogPssStop != null && !this.btnLogPssStop.IsDisposed)
            {
                this.btnLogPssStop.Enabled = Enable;
            }
        }

        /// <summary>
        /// 停止ボタンの有効無効を切り替える
        /// </summary>
        /// <param name="Enable"></param>
        private void SetBtnEnableStop(bool Enable)
        {
            if (this.btnLoggingStop != null && !this.btnLoggingStop.IsDisposed)
            {
                this.btnLoggingStop.Enabled = Enable;
            }
        }

        /// <summary>
        /// ターゲットメモリの有効無効を切り替える
        /// </summary>
        /// <param name="Enable"></param>
        private void SetCmbTargetMemoryEnable(bool Enable)
        {
            if (this.cmbTargetMemory != null && !this.cmbTargetMemory.IsDisposed)
            {
                this.cmbTargetMemory.Enabled = Enable;
            }
        }

        /// <summary>
        /// Shows "-" for -1 and the number for zero or more; any other negative value leaves the
        /// text unchanged.
        /// </summary>
        private void SetTxtSDEmpty(int emptyNum)
        {
            // 初期化が正常に終わらなかったときは何もしない
            if (this.txtSDEmpty == null ||
                this.txtSDEmpty.IsDisposed)
            {
                return;
            }

            if (this.txtSDEmpty != null)
            {
                if (emptyNum == -1)
                {
                    this.txtSDEmpty.Text = "-";
                }
                else if (emptyNum >= 0)
                {
                    this.txtSDEmpty.Text = emptyNum.ToString();
                }
           }
        }

        /// <summary>
        /// Sets moniterbox.Stop to the argument and stops the monitor manager regardless of its
        /// value; every call in this file passes true.
        /// </summary>
        private void SetMoniterVisible(bool Enable)
        {
            if (this.moniterbox != null && m_cMonitorManager != null)
            {
                if (this.txtSDEmpty != null)
                {
                    if (!this.moniterbox.IsDisposed && !this.txtSDEmpty.IsDisposed)
                    {
                        this.moniterbox.Stop = Enable;
                        m_cMonitorManager.StopMonitor();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// スレッドを止める。Changeイベントが中断してしまう対策。
        /// </summary>
        public void SuspendThread()
        {
            // Blocks the UI thread for at least 100 ms, and then in further 100 ms steps until the
            // worker has finished its current cycle or has exited. A cycle that is already past
            // the stop check therefore completes before the caller talks to the PLC.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            m_StopThread = true;

            // スレッドが止まるまで待つ
            do
            {
                Thread.Sleep(100);
            }
            while (m_RunThreadRe && !m_EndThreadRe);

            //カーソルを元に戻す
            Cursor.Current = cursor;
        }

        /// <summary>
        /// スレッドを再度起動する
        /// </summary>
        public void RestartThread()
        {
            // Does nothing while the monitor is stopped. Otherwise it clears m_StopThread and
            // yields with Sleep(0) until the worker reports a running cycle, has exited, or has
            // been stopped again, for example by MonitorStop inside that cycle.
            if (!moniterbox.Stop)
            {
                m_StopThread = false;
                do
                {
                    Thread.Sleep(0);
                } while (!m_RunThreadRe && (!m_EndThreadRe) && (!m_StopThread));
            }
        }

        /// <summary>
        /// ステータス更新用スレッドの実体
        /// </summary>
        private void RunUpdateThread()
        {
            // The thread's original UI culture is saved here and restored in the finally.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

            //スレッド処理開始
            m_EndThreadRe = false;

            // The UI culture comes from AppManager, so on this thread the Resources status strings
            // that SetGrid1 and LoggingButtomEnable compare, and the en-US check in SetGrid1,
            // follow the user's language setting.
            try
            {
                //UIカルチャをユーザー設定の値で動かす（モニタ）
                Thread.CurrentThread.CurrentUICulture =
                    new CultureInfo(AppManager.GetInstance().UICulture);

                do
                {
                    // While a stop is requested the thread checks every 5 ms, and leaves the wait
                    // when the request is cleared or the form closes.
                    if (m_StopThread)
                    {
                        while (m_StopThread && !m_EndThread)
                        {
                            Thread.Sleep(5);
                        }
                    }

                    // m_RunThreadRe is raised before the end check and lowered after the poll;
                    // SuspendThread and RestartThread wait on this flag.
                    m_RunThreadRe = true;
                    Thread.Sleep(0);

                    if (m_EndThread) break;

                    updateInfoForTimer();

                    m_RunThreadRe = false;

                    // With the monitor stopped the thread parks itself after this cycle; otherwise
                    // it waits 400 ms, so polls repeat about every 400 ms plus the time each poll
                    // takes.
                    if (moniterbox.Stop)
                    {
                        m_StopThread = true;
                    }
                    else
                    {
                        //スレッド待ち
                        Thread.Sleep(400);
                    }
                } while (!m_EndThread);
            }
            catch (Exception e)
            {
                // Any exception ends the loop and is shown in a message box from this thread; the
                // finally still reports the exit through m_EndThreadRe, so FormClosing and
                // SuspendThread stop waiting.
                MessageBox.Show(e.Message);
            }
            finally
            {
                m_EndThreadRe = true;
                Thread.CurrentThread.CurrentUICulture = culture;
            }

        }

        /// <summary>
        /// エラー表示。
        /// メインスレッドから呼出しが必要。
        /// </summary>
        /// <param name="uiErrorCoe"></param>
        private void ShowErrMsg(uint uiErrorCode)
        {
            // 戻り値が[DZSCLIB_CHANGESELECTIO]のメッセージを表示する
            if (uiErrorCode == CDZClientlibErr.DNaviZERO_CHANGESELECTIO)
            {
                // The changed-I/O-selection code gets its own message; every other code is passed
                // to the library's error message display.
                CtrlError cError = new CtrlError(GuiIconIdType.Error, 0, 0, Resources.CHANGESELECTIO_OPERATIONSTOP_ERRMSG);
                cError.ShowMessageBox();
                return;
            }

            DZClientlibCommunication communication = new DZClientlibCommunication();
            // ナビ毎のエラーを表示
            communication.ShowNaviErrorMessage(uiErrorCode);
        }

        /// <summary>
        /// ProgressDlgを閉じる
        /// </summary>
        private void ProgressDlgClose()
        {
            // A second call does nothing because the field is nulled. After closing, this form and
            // the first open form, which owns the dialog, are repainted and focus returns to this
            // form.
            if (m_ProgressDlg != null)
            {
                m_ProgressDlg.Dispose();
                m_ProgressDlg.Close();
                m_ProgressDlg = null;
                this.Refresh();
                this.Focus();
                Application.OpenForms[0].Refresh();
            }
        }

        /// <summary>
        /// 「データ一覧」にてエンターキーを押したときの動作を指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingInfoData_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, alone or with Shift, on a selected cell in column 5 acts like clicking that
            // cell, so the error detail can be opened from the keyboard; MultiSelect is off, so
            // SelectedCells[0] is the only selected cell.
            switch (e.KeyCode)
            {
                // エンターキーを押したとき
                case Keys.Return:

                    // SHIFTキーを押している、またはなにも押していない場合
                    if ((e.Modifiers == Keys.Shift) || (int)e.Modifiers == 0)
                    {
                        // セルが選択されていた場合は
                        if (grdLoggingInfoData.SelectedCells.Count > 0)
                        {
                            int columnIndex = this.grdLoggingInfoData.SelectedCells[0].ColumnIndex;
                            int rowIndex = this.grdLoggingInfoData.SelectedCells[0].RowIndex;

                            // エラー詳細ボタンのセルを選択している場合は
                            if (columnIndex == 5)
                            {
                                // 「エラー詳細」画面表示
                                grdLoggingInfoData_CellContentClick(
                                                this.grdLoggingInfoData,
                                                new DataGridViewCellEventArgs(5, rowIndex)
                                                );
                                e.Handled = true;
                            }
                        }
                    }
                    break;
            }
        }

	}
}
