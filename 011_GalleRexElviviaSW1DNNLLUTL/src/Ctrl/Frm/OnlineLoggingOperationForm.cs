/*
 * Shows the ten logging settings of the selected drive (flash ROM or SD card) in a grid, and sends
 * run, stop and pass-stop commands for the checked rows through DZclient. A background thread
 * started in the Shown handler calls updateInfoForTimer again and again. That method reads live
 * status from the device and posts grid, button and SD-space updates to the UI thread with
 * BeginInvoke. UI actions that talk to the device first call SuspendThread and SuspendMonitor,
 * then RestartMonitor and RestartThread, unless an error leaves monitoring stopped. Per-row state
 * is kept both in grid cells and in ten-element arrays indexed by setting number minus one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using DZclient = GalleRex.Elvivia.SW1DNN_LLUTL.Communication.DZClientlibCommunication;
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
	//******************************************************************
	/// <summary>「オンラインロギング操作」ダイアログクラス</summary>
	//******************************************************************
	public class OnlineLoggingOperationForm : Form
	{
        //----------------------------
		// PC/PLCプログレスダイアログ
        //----------------------------
		private CtrlProgressDlg m_ProgressDlg = null;

		//----------------------------
		// スレッド
		//----------------------------
		private Thread m_thread = null;
		/// <summary>
		/// Set true to make the worker idle in its 5 ms wait loop before its next pass, and to skip
		/// posted UI updates. SuspendThread, FormClosing, a failed status read and the worker
		/// itself (when monitoring is off) set it. RestartThread and the Shown handler clear it.
		/// </summary>
		private bool m_StopThread = false;
		/// <summary>
		/// True from the moment the worker leaves its idle wait until its updateInfoForTimer pass
		/// returns. SuspendThread waits for it to fall; RestartThread and btnMonitorOperate_Click
		/// wait for it to rise.
		/// </summary>
		private bool m_RunThreadRe = false;
		/// <summary>
		/// Set only by FormClosing; the worker checks it before and after each pass and then leaves
		/// its loop. Its partner m_EndThreadRe starts true and is false while the worker runs. The
		/// worker's finally block sets it back to true, so waits on it end even if the thread never
		/// started or died on an exception.
		/// </summary>
		private bool m_EndThread = false;
		//----------------------------
		// スレッド終了フラグ
		//----------------------------
		private bool m_EndThreadRe = true;

        //----------------------------
        // 保存メモリコンボ初期インデックス
        //----------------------------
        DZclient.MemoryIndex m_CmbIndexForInit;
        /// <summary>
        /// Index used to pick a combo entry when nothing is selected; targetMemorySetting falls
        /// back to it when the device gives no logging memory.
        /// </summary>
        internal DZclient.MemoryIndex CmbIndexForInit
        {
            get
            {
                // While the combo has a selection (-1 means none), the getter refreshes the stored
                // value from it. It therefore returns the live selection and gives the stored
                // value only before anything is selected. The cast relies on the combo item order
                // matching MemoryIndex.
                if (cmbTargetMemory.SelectedIndex != -1)
                    m_CmbIndexForInit = (DZclient.MemoryIndex)cmbTargetMemory.SelectedIndex;

                return m_CmbIndexForInit;
            }
            set
            {
                // Only matters while the combo has no selection, since the getter overwrites the
                // stored value otherwise.
                m_CmbIndexForInit = value;
            }
        }

		/// <summary>エラー表示ボタン用 エラーコード</summary>
		private string[] ErrorCode = new string[10];
        /// <summary>ロギング設定の有無</summary>
		private bool[] isSettings = new bool[10];
        /// <summary>ロギング設定なしの状態で表示しているロギング</summary>
		private bool[] m_isNoSetting = new bool[10];
        /// <summary>T.P途中中断状態のロギング</summary>
		private bool[] m_PassStopFlg = new bool[10];

		/// <summary>現在指定されているドライブ番号</summary>
		private PLCDriveNo eNowTargetMemory = PLCDriveNo.NONE;

        /// <summary>
        /// オンラインモニタ操作マネージャー
        /// </summary>
        private OnlineMonitorManager m_cMonitorManager = new OnlineMonitorManager();

		//----------------------------
		// アニメファイル名
		//----------------------------
		private string animationTempFilePath_MONITOR = "";

        /// <summary>
        /// オンラインロギング操作ダイアログのコンストラクタ
        /// </summary>
        public OnlineLoggingOperationForm()
        {
            // Asks TempFileUtility for a temp file built from the AVI_FILENAME_MONITOR resource
            // and keeps the returned path; this runs before the controls exist.
            animationTempFilePath_MONITOR = GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util.TempFileUtility
                .createTempMovieFile(Properties.Resources.AVI_FILENAME_MONITOR);

            InitializeComponent();
            // The monitor manager receives this form before any of the Start, Stop, Suspend or
            // Restart calls made on it elsewhere in this class.
            m_cMonitorManager.Initialize(this);
            // New bool arrays already hold false; the loop clears both per-row flag arrays
            // explicitly.
            for (int i = 0; i < m_isNoSetting.Length; i++)
            {
                m_isNoSetting[i] = false;
                m_PassStopFlg[i] = false;
            }
        }

        /// <summary>
        /// OnlineLoggingOperationFormの初期化
        /// </summary>
        /// <returns>true=成功 / false=失敗</returns>
        public bool InitOnlineLoggingOperationForm()
        {
            // Starts true and turns false when the status read, the memory selection or the
            // monitor state check fails.
            bool retValue = true;
            uint nErrCode = CDZClientlibErr.DZCLILIB_SUCCESS;

			DataManager cDataMgr = DataManager.GetInstance();
			// Calls StartUseCab on the DataManager singleton. On failure the error is shown and
			// false is returned before any progress dialog or grid setup.
			nErrCode = cDataMgr.StartUseCab();
			if (CDZClientlibErr.DZCLILIB_SUCCESS != nErrCode)
			{
				cDataMgr.ShowNaviErrorMessage();
				return false;
			}

			//進捗があることを表示
			if (m_ProgressDlg == null)
			{
				// The dialog stays up until ProgressDlgClose at the end of this method, or an
				// earlier failure path inside the calls below, closes it.
				m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title = Properties.Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Properties.Resources.FileBrowseListViewMsg;
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;
				// Owned by the application's first open form, whereas getSettingData makes this
				// form the owner of its dialog.
				m_ProgressDlg.Show(Application.OpenForms[0], false);
			}

			// Exactly ten rows, one per logging setting; every per-row loop and array in this
			// class relies on this count.
			grdLoggingInfoData.RowCount = 10;
            // Centres the headers of columns 0 to 4. Column 5, the error button column, keeps its
            // designer setting, and the Shown handler covers its header with label1.
            for (int i = 0; i < 5; i++)
            {
                grdLoggingInfoData.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

			for (int i = 0; i < 10; i++)
			{
				// Column 1 shows the setting number as two digits, e.g. row 0 gives "01" and row 9
				// gives "10"; getSettingDataForDisp parses it back with Int32.Parse.
				grdLoggingInfoData[1,i].Value = String.Format("{0,0:D2}",i+1);
                grdLoggingInfoData[1, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			//CPUから設定データの取得
			settingDataDisp(new DZClientlibCommunicationData(), true);

			// The settingDataDisp call above, with changeMemory true, has written a bool into
			// every row's check cell. LoggingButtomEnable and btnUpDate_Click later unbox that
			// cell with a plain cast. On this UI thread updateInfoForTimer applies its grid
			// updates immediately.
			bool ret1 = true;
			ret1 = updateInfoForTimer();

            bool ret2 = false;
			if (ret1)
			{
				// Runs only if the status read succeeded. Setting the combo selection inside it
				// can raise cmbTargetMemory_SelectedIndexChanged, which loads that drive's
				// settings through getSettingData and may set moniterbox.Stop on failure.
				ret2 = targetMemorySetting();
			}

			if (ret2)
			{
				// moniterbox.Stop is true when an earlier step stopped monitoring, so that case
				// also reports failure; otherwise the SD free space is read once here.
				if (!moniterbox.Stop)
				{
					moniterbox.Stop = false;
					SetTxtSDEmpty(Communication.DZClientlibCommunication.GetPLCSDEmpty());
				}
				else
				{
					retValue = false;
				}
			}
			else
			{
				retValue = false;
			}
			// Reached on every path after StartUseCab succeeded, closing the dialog opened above
			// if nothing else has.
			ProgressDlgClose();
			return retValue;
		}

		/// <summary>
		/// CPUの設定データを画面に表示する
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		private void settingDataDisp(DZClientlibCommunicationData DZdata)
		{
			// With changeMemory false, only rows that have a setting in DZdata are rewritten; the
			// others keep their current cells.
			settingDataDisp(DZdata, false);
		}
		/// <summary>
		/// CPUの設定データを画面に表示する
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		/// <param name="changeMemory">保存メモリ変更中フラグ</param>
		private void settingDataDisp(DZClientlibCommunicationData DZdata, bool changeMemory)
		{
			// A row is rewritten when DZdata has a setting for it or when changeMemory is true. In
			// the second case rows without a setting are cleared, so passing a fresh data object
			// with true empties the whole grid.
			for (int i = 0; i < 10; i++)
			{
				if (DZdata.isLoggingSetting[i] || changeMemory)
				{
					if (DZdata.isLoggingSetting[i])
					{
						isSettings[i] = true;
						grdLoggingInfoData[0,i].Value = true;
						grdLoggingInfoData[2,i].Value = DZdata.loggingSettingFilename[i];
						grdLoggingInfoData[3, i].Value = DZdata.loggingSettingKind[i];
						// The status column is filled only when the row has a file name, otherwise
						// it is blanked.
						if (DZdata.loggingSettingFilename[i]!=null && DZdata.loggingSettingFilename[i]!="")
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
						// isSettings is the flag the rest of the class uses to tell whether a row
						// is live; clearing it here makes errorButtonDisp lock the row's check
						// cell.
						grdLoggingInfoData[0,i].Value = false;
						isSettings[i] = false;
						grdLoggingInfoData[2, i].Value = null;
						grdLoggingInfoData[3, i].Value = null;
						grdLoggingInfoData[4, i].Value = "";
					}
				}
			}

			//ロギング操作ボタン制御
			LoggingButtomEnable();

            //保存メモリコンボ制御
            settingTargetMemoryEnable();

			//エラー表示ボタン切替え
			errorButtonDisp();

			//画面HELPの再設定
			this.Text = this.Text;
		}
        /// <summary>
        /// 保存メモリコンボ制御
        /// </summary>
        private void settingTargetMemoryEnable()
        {
            // Can be reached from the worker thread after the form is gone, so a missing or
            // disposed grid is ignored.
            if (grdLoggingInfoData == null || grdLoggingInfoData.IsDisposed)
            {
                return;
            }

            bool enable = true;
            // The combo stays enabled only if no row with a setting shows a status other than
            // null, empty or the stop text. For example, one row still running keeps the drive
            // from being switched.
            for (int i = 0; i < 10; i++)
            {
                if (isSettings[i])
                {
                    if ((string)grdLoggingInfoData[4, i].Value != null 
                        && (string)grdLoggingInfoData[4, i].Value != Properties.Resources.OnlineLoggingOperationInfoStop
                        && (string)grdLoggingInfoData[4, i].Value != "")
                    {
                        enable = false;
                        break;
                    }
                }
            }
            // On the worker thread the result is posted to the UI thread. It is dropped once
            // m_StopThread is set, so nothing is queued after a suspend or close has begun.
            if (this.cmbTargetMemory.InvokeRequired)
            {
                if (!m_StopThread)
                {
                    OperateCtrlDelegate dlg = new OperateCtrlDelegate(SetCmbTargetMemoryEnable);
                    this.BeginInvoke(dlg, new object[] { enable });
                }
            }
            else
            {
                this.cmbTargetMemory.Enabled = enable;
            }
        }

		/// <summary>
		/// CPUの設定データを画面に表示用に取得する
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		private void getSettingDataForDisp(DZClientlibCommunicationData DZdata)
		{
			// Only rows that are both checked and have a setting are copied. Callers then scan
			// isLoggingSetting in the result to see whether any row was chosen.
			for (int i = 0; i < 10; i++)
			{
				if( grdLoggingInfoData[0, i].Value != null 
                    && (bool)grdLoggingInfoData[0, i].Value
					&& isSettings[i] )
				{
					DZdata.isLoggingSetting[i] = (bool)grdLoggingInfoData[0, i].Value;
					// Turns the two-digit number in column 1 back into an int, e.g. "03" becomes
					// 3.
					DZdata.loggingSettingFileNum[i] = Int32.Parse(grdLoggingInfoData[1, i].Value.ToString());
					// Null name and kind cells become empty strings; the status text is copied as
					// it stands.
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
		/// CPUの設定データを取得する
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		private bool getSettingData(DZClientlibCommunicationData DZdata)
		{
			// loggingResult is the return value. isMemory only records the missing-SD-card case,
			// which clears the grid but still returns true.
			bool loggingResult = true;
			bool isMemory = true;
			uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
			DZclient dzClient = new DZclient();
			DZClientlibCommunicationData TPdata = new DZClientlibCommunicationData();
			// Settings are read for the drive held in eNowTargetMemory, which the combo change
			// handler sets before calling here.
			TPdata.DriveNo = eNowTargetMemory;

			DataManager cDataMgr = DataManager.GetInstance();
			uint nErrCode = cDataMgr.StartUseCab();
			// The wait cursor is put back to default at the end of this method on the normal path;
			// callers also reset it.
			Cursor.Current = Cursors.WaitCursor;
			// On failure, monitoring is shown as stopped and the method returns false before any
			// device read.
			if (CDZClientlibErr.DZCLILIB_SUCCESS != nErrCode)
			{
                //進捗があることを非表示
                ProgressDlgClose();

				txtMonitorOperation.Text = Properties.Resources.OnlineLoggingOperationMoniterStopped;
				btnMonitorOperate.Text = Properties.Resources.OnlineLoggingOperationMoniterStart;
				moniterbox.Stop = true;

				cDataMgr.ShowNaviErrorMessage();
				return false;
			}
			//進捗があることを表示
			if (m_ProgressDlg == null)
			{
				m_ProgressDlg = new CtrlProgressDlg();
				m_ProgressDlg.Title = Properties.Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Properties.Resources.FileBrowseListViewMsg;
				m_ProgressDlg.Style = ProgressBarStyle.Marquee;
				// Created only if no dialog is open, so one already shown is reused. Success paths
				// leave it open for the caller's ProgressDlgClose.
				m_ProgressDlg.Show(this, false);
			}

			// Fills TPdata with the drive's logging settings for this screen.
			ret = dzClient.getUnitDataSetting(TPdata, Communication.DZClientlibCommunication.ScreenType.ONLINE_LOGGING_OPERATION);

			// A missing SD card is reported with its own message over an empty grid. loggingResult
			// stays true, so callers carry on as if the read had worked.
			if (eNowTargetMemory == PLCDriveNo.DEVICE_SDCARD && CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR == ret)
			{
				CtrlError CtError = new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.OnlineLoggingOperationErrMsgFile);
                //進捗があることを非表示
                ProgressDlgClose();
				settingDataDisp(new DZClientlibCommunicationData(), true);
				CtError.ShowMessageBox();
				isMemory = false;
			}
			else if (CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR != ret && CDZClientlibErr.DZCLILIB_SUCCESS != ret)
			{
				// Any result other than success or FILENOTFOUND stops monitoring, clears the grid,
				// shows the error and leads to false. FILENOTFOUND goes on to the status read with
				// whatever TPdata holds.
				UpdateDisplayMonitorIcon(false);
				m_cMonitorManager.StopMonitor();
                //進捗があることを非表示
                ProgressDlgClose();
                settingDataDisp(new DZClientlibCommunicationData(), true);
                dzClient.ShowNaviErrorMessage(ret);
				loggingResult = false;
			}
            else if (!updateLoggingInfo(TPdata))
            {
                // Reached when updateLoggingInfo fails; when it succeeds it has already merged
                // live status into TPdata, synchronously here on the UI thread, before TPdata is
                // displayed below.
                UpdateDisplayMonitorIcon(false);
                m_cMonitorManager.StopMonitor();
                //進捗があることを非表示
                ProgressDlgClose();
                settingDataDisp(new DZClientlibCommunicationData(), true);
                dzClient.ShowNaviErrorMessage(ret);
                loggingResult = false;
            }

			// Display happens only when the read and the status merge both succeeded and the drive
			// was found.
			if (loggingResult && isMemory != false)
			{
				bool flg = false;
				settingDataDisp(TPdata, true);
				// Checks whether the drive has any logging setting at all.
				for (int i = 0; i < 10; i++)
				{
					if (TPdata.isLoggingSetting[i])
					{
						flg = true;
						break;
					}
				}
				// No settings: the message is shown over an emptied grid, and while monitoring
				// runs the PLC type is checked again. A failed check stops monitoring and makes
				// the method return false.
				if (!flg)
				{
					CtrlError CtError = new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.OnlineLoggingOperationNoSettingErrMsg);
                    //進捗があることを非表示
                    ProgressDlgClose();
					settingDataDisp(new DZClientlibCommunicationData(), true);
					CtError.ShowMessageBox();
					if (!moniterbox.Stop)
					{
						if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
						{
							DataManager cDataManager = DataManager.GetInstance();
							cDataManager.ShowNaviErrorMessage();
							SetMoniterVisible(true);
							loggingResult =  false;
						}
					}
				}
			}
			else
			{
				//進捗があることを非表示
				ProgressDlgClose();
			}
			Cursor.Current = Cursors.Default;
			return loggingResult;
		}

		/// <summary>
		/// Formがロードされた時の処理
		/// </summary>
		private void OnlineLoggingOperationForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 【閉じる】ボタンを押下したときの処理
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which stops the worker thread.
			Close();
		}

        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Only editable check cells change. errorButtonDisp makes the check cells of rows
            // without a setting read-only, so those stay unchecked; button states are recomputed
            // afterwards.
            for (int i = 0; i < 10; i++)
            {
				if (!grdLoggingInfoData[0, i].ReadOnly)
				{
					grdLoggingInfoData[0, i].Value = true;
				}
            }
            LoggingButtomEnable();
        }

		private void btnAllSelectCansel_Click(object sender, EventArgs e)
		{
			// Same rule as select-all, clearing the checks instead of setting them.
			for (int i = 0; i < 10; i++)
			{
				if (!grdLoggingInfoData[0, i].ReadOnly)
				{
					grdLoggingInfoData[0, i].Value = false;
				}
			}
            LoggingButtomEnable();
        }

        /// <summary>
		/// 【ロギング実行】ボタンを押下したときの処理
		/// </summary>
		private void btnLoggingExecution_Click(object sender, EventArgs e)
		{
			// Pauses the polling thread (waiting for its current pass to end) and the monitor
			// manager, so no status read overlaps the command below.
			SuspendThread();
            m_cMonitorManager.SuspendMonitor();

            bool flg = false;
			DZclient dzClient = new DZclient();
			DZClientlibCommunicationData TPdata = new DZClientlibCommunicationData();
			// Collects the checked rows that have a setting; if there are none, only an
			// information message is shown.
			getSettingDataForDisp(TPdata);
			for( int i=0; i<10; i++)
			{
				if (TPdata.isLoggingSetting[i])
				{
					flg = true;
					break;
				}
			}
			if(!flg)
			{
				MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage1,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
			}
			else
			{
				// The command is sent only after the user answers Yes.
				if (MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage2,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning) == DialogResult.Yes)
				{
                    Cursor cur = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
                        // Combo index Memory_ROM sends to flash ROM; any other index, including no
                        // selection, sends to the SD card.
                        TPdata.DriveNo = (cmbTargetMemory.SelectedIndex == (int)DZclient.MemoryIndex.Memory_ROM) ? PLCDriveNo.DEVICE_FLASHROM : PLCDriveNo.DEVICE_SDCARD;
                        // loggingExtern acts on the collected rows and fills TPdata with per-row
                        // results.
                        ret = dzClient.loggingExtern(TPdata);
                        // A failure with no per-row error code is handled as a link failure. The
                        // error is shown, monitoring is marked stopped, and the method returns
                        // without restarting the thread or monitor; the finally block still
                        // restores the cursor.
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != ret && TPdata.ErrorCode[0] == "")
                        {
                            dzClient.ShowNaviErrorMessage(ret);
                            SetMoniterVisible(true);
                            return;
                        }
                        this.Refresh();
                        // ShowErrForm refreshes the grid when monitoring and opens the result
                        // dialog only if some row reports an error. Only then is the PLC type
                        // checked again, and a failed check ends the handler with monitoring
                        // stopped.
                        if (ShowErrForm(TPdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Execute))
                        {
                            if (!moniterbox.Stop)
                            {
                                if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
                                {
                                    DataManager cDataManager = DataManager.GetInstance();
                                    cDataManager.ShowNaviErrorMessage();
                                    SetMoniterVisible(true);
                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = cur;
                    }
                }
			}
			// Normal end of the handler, also after a No answer or an empty selection: repaint,
			// then resume the monitor before the polling thread.
			this.Refresh();
			m_cMonitorManager.RestartMonitor();
			RestartThread();
		}

		/// <summary>
		/// 【ロギング中断】ボタンを押下したときの処理
		/// </summary>
		private void btnLoggingStop_Click(object sender, EventArgs e)
		{
			// Same flow as btnLoggingExecution_Click, with its own confirmation text and the
			// loggingStop command.
			SuspendThread();
            m_cMonitorManager.SuspendMonitor();

			bool flg = false;
			DZclient dzClient = new DZclient();
			DZClientlibCommunicationData TPdata = new DZClientlibCommunicationData();
			getSettingDataForDisp(TPdata);
			for (int i = 0; i < 10; i++)
			{
				if (TPdata.isLoggingSetting[i])
				{
					flg = true;
					break;
				}
			}
			if (!flg)
			{
				MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage1,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
			}
			else
			{
				DialogResult ret1;
				ret1 = MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage4,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning);
				if (ret1 == DialogResult.Yes)
				{
                    Cursor cur = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
                        TPdata.DriveNo = (cmbTargetMemory.SelectedIndex == (int)DZclient.MemoryIndex.Memory_ROM) ? PLCDriveNo.DEVICE_FLASHROM : PLCDriveNo.DEVICE_SDCARD;
                        // Sends the stop command for the collected rows on the chosen drive; the
                        // error and result handling after it matches the execute handler.
                        ret = dzClient.loggingStop(TPdata);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != ret && TPdata.ErrorCode[0] == "")
                        {
                            dzClient.ShowNaviErrorMessage(ret);
                            SetMoniterVisible(true);
                            return;
                        }
                        this.Refresh();
                        if (ShowErrForm(TPdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Stop))
                        {
                            if (!moniterbox.Stop)
                            {
                                if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
                                {
                                    DataManager cDataManager = DataManager.GetInstance();
                                    cDataManager.ShowNaviErrorMessage();
                                    SetMoniterVisible(true);
                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = cur;
                    }
                }
			}
			this.Refresh();
			m_cMonitorManager.RestartMonitor();
			RestartThread();
		}

		/// <summary>
		/// 【T.P途中中断】ボタンを押下したときの処理
		/// </summary>
		private void btnLogPssStop_Click(object sender, EventArgs e)
		{
			// Same flow again, using the pass-stop confirmation, loggingPassStop, and result
			// dialog kind PassStop.
			SuspendThread();
            m_cMonitorManager.SuspendMonitor();

            bool flg = false;
			DZclient dzClient = new DZclient();
			DZClientlibCommunicationData TPdata = new DZClientlibCommunicationData();
			getSettingDataForDisp(TPdata);
			for (int i = 0; i < 10; i++)
			{
				if (TPdata.isLoggingSetting[i])
				{
					flg = true;
					break;
				}
			}
			if (!flg)
			{
				MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage1,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
			}
			else
			{
				DialogResult ret1;
				ret1 = MessageBox.Show(Properties.Resources.OnlineLoggingOperationMessage6,
								Properties.Resources.OnlineLoggingOperationMessageTitle,
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning);
				if (ret1 == DialogResult.Yes)
				{
                    Cursor cur = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {

                        uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
                        TPdata.DriveNo = (cmbTargetMemory.SelectedIndex == (int)DZclient.MemoryIndex.Memory_ROM) ? PLCDriveNo.DEVICE_FLASHROM : PLCDriveNo.DEVICE_SDCARD;
                        ret = dzClient.loggingPassStop(TPdata);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != ret && TPdata.ErrorCode[0] == "")
                        {
                            dzClient.ShowNaviErrorMessage(ret);
                            SetMoniterVisible(true);
                            return;
                        }
                        this.Refresh();
                        if (ShowErrForm(TPdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.PassStop))
                        {
                            if (!moniterbox.Stop)
                            {
                                if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
                                {
                                    DataManager cDataManager = DataManager.GetInstance();
                                    cDataManager.ShowNaviErrorMessage();
                                    SetMoniterVisible(true);
                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        Cursor.Current = cur;
                    }
				}
			}
			this.Refresh();
			m_cMonitorManager.RestartMonitor();
			RestartThread();
		}

		/// <summary>
		/// エラー表示ボタンクリック時の処理
		/// </summary>
		private void grdLoggingInfoData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// e.ColumnIndex  :選択列番号
			// e.RowIndex     :選択行番号

			DataGridView loggingInfoData = (DataGridView)sender;
			// Column 5 holds the error button. A click there acts only when the row's status
			// column shows the error text, the case for which errorButtonDisp puts a button cell.
			if (e.ColumnIndex == 5)
			{
				// RowIndex is -1 for the header row, which is ignored.
				if (e.RowIndex >= 0)
				{
					//エラー表示ボタンで【・・・】が表示されている行
					if((string)grdLoggingInfoData[4,e.RowIndex].Value==Properties.Resources.OnlineLoggingOperationInfoErr)
					{
                        //エラー解除の表示
                        SuspendThread();
                        // Polling stays paused while a dialog is open, so the grid and ErrorCode
                        // are not rewritten underneath it.
                        m_cMonitorManager.SuspendMonitor();

						// ErrorCode is the copy SetGrid1 took from the last status read. An empty
						// or null entry means the device no longer reports an error for this row.
						if (ErrorCode[e.RowIndex] == ""||ErrorCode[e.RowIndex]==null)
						{
							MessageBox.Show(Properties.Resources.ErrorAlreadyRemovedMsg,
                                            Properties.Resources.OnlineLoggingOperationMessageTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
						}
						else
						{
							// Shows the stored code for this row together with the CPU error help
							// text.
							OnlineLoggingOperationErrorForm ErrForm = new OnlineLoggingOperationErrorForm();
							ErrForm.setter(ErrorCode[e.RowIndex], Properties.Resources.CPUErrHelp);
							ErrForm.ShowDialog();
							// After the dialog the PLC type is checked again while monitoring
							// runs. On failure the handler returns with the thread and monitor
							// left stopped.
							if (!moniterbox.Stop)
							{
								if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
								{
									DataManager cDataManager = DataManager.GetInstance();
									cDataManager.ShowNaviErrorMessage();
									SetMoniterVisible(true);
									return;
								}
							}
						}
                        // Also reached when no error remained; polling resumes.
                        m_cMonitorManager.RestartMonitor();
                        RestartThread();
						return;
					}
				}
			}
			else if (e.ColumnIndex == 0)
            {
				// The grid is set to EditProgrammatically, so a click does not toggle the check
				// box by itself. This code flips it, and only for rows with a setting; the cast
				// needs the cell to hold a bool already.
				if (e.RowIndex >= 0)
				{
					if (isSettings[e.RowIndex])
					{
						grdLoggingInfoData[e.ColumnIndex, e.RowIndex].Value =
                            !((bool)grdLoggingInfoData[e.ColumnIndex, e.RowIndex].Value);
						LoggingButtomEnable();
					}
				}
			}
		}
        /// <summary>
		/// 保存メモリコンボを変更したときの処理
		/// </summary>
		private void cmbTargetMemory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Pauses polling while the change is handled. It is resumed at the end only if the
			// reload succeeded.
			SuspendThread();
            m_cMonitorManager.SuspendMonitor();

            // Index -1 or any unknown index maps to flash ROM.
            PLCDriveNo tmp = PLCDriveNo.DEVICE_FLASHROM;
			switch (cmbTargetMemory.SelectedIndex)
			{
			case (int)DZclient.MemoryIndex.Memory_SD:
				tmp = PLCDriveNo.DEVICE_SDCARD;
				break;
			case (int)DZclient.MemoryIndex.Memory_ROM:
				tmp = PLCDriveNo.DEVICE_FLASHROM;
				break;
			default:
				tmp = PLCDriveNo.DEVICE_FLASHROM;
				break;
			}

			// Settings are reloaded only when the drive really changes. eNowTargetMemory starts as
			// NONE, so the first selection, e.g. from targetMemorySetting during initialisation,
			// always loads.
			if (eNowTargetMemory != tmp)
			{
				eNowTargetMemory = tmp;

				DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
				// getSettingData redraws the grid for the new drive and may leave its progress
				// dialog open; it is closed below on both paths.
				bool isResult = getSettingData(DZdata);
				// Clears the checks of every row with a setting, so no command acts on rows that
				// were chosen for the previous drive.
				for (int i = 0; i < isSettings.Length; i++)
				{
					if (isSettings[i])
					{
						grdLoggingInfoData[0, i].Value = false;
					}
				}
				LoggingButtomEnable();
				// On failure, monitoring is shown as stopped and the thread stays suspended.
				if (!isResult)
				{
					SetMoniterVisible(true);
					ProgressDlgClose();
					Cursor.Current = Cursors.Default;
					return;
				}
			}
			ProgressDlgClose();
			Cursor.Current = Cursors.Default;
			this.Refresh();

			m_cMonitorManager.RestartMonitor();
			RestartThread();
		}

		/// <summary>
		/// 画面終了前に実施
		/// </summary>
		private void OnlineLoggingOperationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the monitor manager first, then asks the worker to end.
			m_cMonitorManager.StopMonitor();

			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// m_EndThread makes the worker leave its loop; m_StopThread also keeps it from posting
			// further UI updates.
			m_EndThread = true;
			m_StopThread = true;

			// If the thread exists, waits in 100 ms steps until its finally block sets
			// m_EndThreadRe, then joins for at most 1 s. Because m_EndThreadRe is false from the
			// Shown handler on, a pass in progress, including its 400 ms sleep, finishes first.
			if (m_thread != null)
			{
				while (!m_EndThreadRe)
				{
					Thread.Sleep(100);
				}
				m_thread.Join(1000);
			}
			Cursor.Current = cur;
		}
		/// <summary>
		/// Formが非表示になった時の処理
		/// </summary>
		private void OnlineLoggingOperationForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// 初めて表示された時の処理
		/// </summary>
		private void OnlineLoggingOperationForm_Shown(object sender, EventArgs e)
		{
			//以下停止用プロセス
			m_thread = new Thread(new ThreadStart(RunUpdateThread));
			// A background thread does not keep the process alive; the apartment state has to be
			// set before Start.
			m_thread.IsBackground = true;
			m_thread.SetApartmentState(ApartmentState.STA);

            // With monitoring on, the worker begins polling at once. With it off, the worker
            // starts idle with m_StopThread set until RestartThread clears it.
            if (!moniterbox.Stop)
			{
				m_StopThread = false;
				m_RunThreadRe = true;
                m_cMonitorManager.StartMonitor();
			}
			else
			{
				m_StopThread = true;
                m_cMonitorManager.StopMonitor();
			}
			// Set before Start so SuspendThread, RestartThread and FormClosing wait on the real
			// thread from now on; until here it was true, and those waits ended at once.
			m_EndThreadRe = false;

			m_thread.Start();

            Rectangle rect;
            const int margin = 2;
            const int csHeaderLeftField = 1;
            // GetCellDisplayRectangle with row -1 gives header cells. The rectangles of columns 4
            // and 5 are joined, and label1 is placed inside the grid over both as one merged
            // header.
            rect = grdLoggingInfoData.GetCellDisplayRectangle(4, -1, false);
            rect.Width = rect.Width + grdLoggingInfoData.GetCellDisplayRectangle(5, -1, false).Width;
            label1.Parent = grdLoggingInfoData;
            // Insets by margin and csHeaderLeftField. E.g. a joined header at Left 300, Top 0,
            // Width 160, Height 30 gives label bounds 301, 2, 157, 27.
            label1.SetBounds(rect.Left + csHeaderLeftField, rect.Top + margin, rect.Width - (margin + csHeaderLeftField), rect.Height - (margin + csHeaderLeftField));
            label1.TextAlign  = ContentAlignment.MiddleCenter;
		}
		/// <summary>
		/// タイマ起動イベント(モニタ情報更新)のイベントハンドラ
		/// </summary>
		private void timeMonitoring_Tick(object sender, EventArgs e)
		{
			//スレッドで実行する為、今回は無効化
		}

		/// <summary>
		/// ダイアログの情報更新
		/// </summary>
		private bool updateInfoForTimer()
		{
			// One pass of the status refresh, run by the worker thread or, during initialisation,
			// on the UI thread.
			DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
			// Shares the isSettings array by reference, so when SetGrid2 adopts or drops a row
			// through DZdata.isLoggingSetting, isSettings changes with it.
			DZdata.isLoggingSetting = this.isSettings;
			bool ret = true;

			// Posts SetGrid2, which merges device status into DZdata. SetGrid1 is posted after it,
			// and posted calls run in order, so SetGrid1 sees the merged status.
			ret = updateLoggingInfo(DZdata);

			// On the UI thread SetGrid1 runs directly, after updateLoggingInfo has already run
			// SetGrid2.
			if (grdLoggingInfoData.InvokeRequired)
			{
				if (!m_StopThread)
				{
					OperateGridDelegate1 dlg = new OperateGridDelegate1(SetGrid1);
					this.BeginInvoke(dlg, new object[] { DZdata });
				}
			}
			else
			{
				SetGrid1(DZdata);
			}

			//ロギング操作ボタン制御
			LoggingButtomEnable();

            //保存メモリコンボ制御
            settingTargetMemoryEnable();

			//エラー表示ボタン切替え
			if (grdLoggingInfoData.InvokeRequired)
			{
				if (!m_StopThread)
				{
					//ComboBox毎スレッドで実行された場合、以下内容の一部で、「ダイアログ操作不可」と「プロパティ取得」に非同期が発生した。
					this.BeginInvoke(new MethodInvoker(errorButtonDisp));
				}
			}
			else
			{
				errorButtonDisp();
			}

			//SDカード空き容量の更新
			int SDEmptyNum = -1;
			if (txtSDEmpty.InvokeRequired)
			{
				if (!m_StopThread)
				{
					SDEmptyNum = ((Communication.DZClientlibCommunication.GetPLCSDEmpty()));
				}
				// Checked again after the device read, which can take a while, so nothing is
				// posted once a suspend or close has begun.
				if (!m_StopThread)
				{
					OperateSDEmptyDelegate dlg = new OperateSDEmptyDelegate(SetTxtSDEmpty);
					this.BeginInvoke(dlg, new object[] { SDEmptyNum });
				}
			}
			else
			{
				SDEmptyNum = ((Communication.DZClientlibCommunication.GetPLCSDEmpty()));
				SetTxtSDEmpty(SDEmptyNum);
			}
			
			// Reports only the result of updateLoggingInfo; the later steps do not change it.
			return ret;
		}

		/// <summary>
		/// WM_SETREDRAW with wParam 0 stops a window from repainting and with 1 lets it repaint;
		/// SetGrid1 and SetGrid2 wrap their cell changes in this pair to avoid flicker.
		/// </summary>
		private const UInt32 WM_SETREDRAW = 0x000B;
		[DllImport("User32.dll", EntryPoint = "SendMessage")]
		static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Lets SetGrid1 be posted to the UI thread together with its data object.
		/// </summary>
		private delegate void OperateGridDelegate1(DZClientlibCommunicationData DZdata);
		/// <summary>
		/// ダイアログの為表示情報更新(一部)
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		private void SetGrid1(DZClientlibCommunicationData DZdata)
		{
			// Posted calls can run after the form is disposed, so a missing or disposed grid is
			// ignored.
			if (grdLoggingInfoData == null || grdLoggingInfoData.IsDisposed)
			{
				return;
			}

			// Painting stays off until the matching call at the end of this method.
			SendMessage(grdLoggingInfoData.Handle, WM_SETREDRAW, (IntPtr)0, (IntPtr)0);

			for (int i = 0; i < 10; i++)
			{
				// Recomputed on every pass, so a row loses its pass-stop mark as soon as its
				// status no longer starts with the pass-stop-halfway text.
				m_PassStopFlg[i] = false;
				// For rows with a file name, a stop-halfway or pass-stop-halfway status is shown
				// as the logging-save text followed by everything from the first '(' on. E.g.
				// "<stop-halfway text>(x)" becomes "<logging-save text>(x)"; LoggingButtomEnable
				// and errorButtonDisp look for that prefix.
				if (grdLoggingInfoData[2, i].Value != null && (string)grdLoggingInfoData[2, i].Value != "")
				{
					if (DZdata.loggingOperationError[i].StartsWith(Properties.Resources.OnlineLoggingOperationInfoStopHalfway) ||
						DZdata.loggingOperationError[i].StartsWith(Properties.Resources.OnlineLoggingOperationInfoPassStopHalfway))
					{
						grdLoggingInfoData[4, i].Value = Properties.Resources.OnlineLoggingOperationInfoLoggingSave + DZdata.loggingOperationError[i].Substring(DZdata.loggingOperationError[i].IndexOf('('));
						if( DZdata.loggingOperationError[i].StartsWith(Properties.Resources.OnlineLoggingOperationInfoPassStopHalfway) )
						{
							m_PassStopFlg[i] = true;
						}
					}
					else
					{
						grdLoggingInfoData[4, i].Value = DZdata.loggingOperationError[i];
					}
				}
				else if (DZdata.loggingOperationError[i] == Properties.Resources.OnlineLoggingOperationInfoErr)
				{
					if (DZdata.ErrorCode[i] != null && DZdata.ErrorCode[i] != "0x00")
					{
						grdLoggingInfoData[4, i].Value = Properties.Resources.OnlineLoggingOperationInfoErr;
					}
					else
					{
						if ((string)grdLoggingInfoData[4, i].Value == Properties.Resources.OnlineLoggingOperationInfoErr)
						{
							DZdata.ErrorCode[i] = ErrorCode[i];
						}
					}
				}
				else
				{
					// Any other status on a row without a file name is blanked.
					grdLoggingInfoData[4, i].Value = "";
				}
			}

			// ErrorCode becomes a copy of this pass's codes, which the error button in column 5
			// then shows.
			ErrorCode = (string[])(DZdata.ErrorCode.Clone());

			SendMessage(grdLoggingInfoData.Handle, WM_SETREDRAW, (IntPtr)1, (IntPtr)0);
		}

		/// <summary>
		/// ダイアログの情報更新（ロギング情報）
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		private bool updateLoggingInfo(DZClientlibCommunicationData DZdata)
		{
			// Returns false only when the device status read fails.
			bool ret = true;
			DZclient dzClient = new DZclient();
			DZClientlibCommunicationData DZdataRe = new DZClientlibCommunicationData();
			// getLoggingData fills a separate object with the device's live per-row status and the
			// drive it belongs to; DZdata keeps the settings side.
			uint errCode = dzClient.getLoggingData(DZdataRe);
			if (CDZClientlibErr.DZCLILIB_SUCCESS == errCode)
			{
				// Copies the error codes into DZdata so SetGrid1 can use them.
				DZdata.ErrorCode = (string[])DZdataRe.ErrorCode.Clone();


				// The merge is posted from the worker thread. On the UI thread it runs directly,
				// so callers there see DZdata already merged.
				if (grdLoggingInfoData.InvokeRequired)
				{
					if (!m_StopThread)
					{
						OperateGridDelegate2 dlg = new OperateGridDelegate2(SetGrid2);
						this.BeginInvoke(dlg, new object[] { DZdata, DZdataRe });
					}
				}
				else
				{
					SetGrid2(DZdata, DZdataRe);
				}
			}
			else
			{
				// On failure the progress dialog is closed, monitoring is shown as stopped and the
				// error is shown, each through the UI thread when needed.
				ProgressDlgClose();
				ret = false;

				if (pictureStop.InvokeRequired)
				{
					if (!m_StopThread)
					{
						OperateCtrlDelegate dlg = new OperateCtrlDelegate(SetMoniterVisible);
						this.BeginInvoke(dlg, new object[] { true });
					}
				}
				else
				{
					SetMoniterVisible(true);
				}

				if (this.InvokeRequired)
				{
					if (!m_StopThread)
					{
						OperateMsgDelegate dlg = new OperateMsgDelegate(ShowErrMsg);
						this.BeginInvoke(dlg, new object[] { errCode });
					}
				}
				else
				{
					ShowErrMsg(errCode);
				}
				// Makes the worker idle after this pass. It is set after the posts above, so the
				// error still reaches the screen.
				m_StopThread = true;
			}
			return ret;
		}

		private delegate void OperateGridDelegate2(DZClientlibCommunicationData DZdata, DZClientlibCommunicationData WDdata);
		/// <summary>
		/// ダイアログの為表示情報更新(一部)
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		/// <param name="WDdata">Windowsからのコマンドによる中断情報</param>
		private void SetGrid2(DZClientlibCommunicationData DZdata, DZClientlibCommunicationData WDdata)
		{
			if (grdLoggingInfoData == null || grdLoggingInfoData.IsDisposed)
			{
				return;
			}

			SendMessage(grdLoggingInfoData.Handle, WM_SETREDRAW, (IntPtr)0, (IntPtr)0);

			for (int i = 0; i < 10; i++)
			{
				// Rows with a setting keep it, unless they were only adopted from device status
				// and the device now reports stop; then the row goes back to having no setting.
				if (DZdata.isLoggingSetting[i])
				{
					//ロギング設定したが、中断された時の対応
					if (m_isNoSetting[i] && WDdata.loggingOperationError[i]== Properties.Resources.OnlineLoggingOperationInfoStop)
					{
						m_isNoSetting[i] = false;
						DZdata.isLoggingSetting[i] = false;
						isSettings[i] = false;
						grdLoggingInfoData[0, i].Value = false;
						grdLoggingInfoData[2, i].Value = null;
						grdLoggingInfoData[3, i].Value = null;
					}
					else if (WDdata.DriveNo == this.eNowTargetMemory)
					{
						// Device status counts only when it belongs to the drive in the combo; for
						// the other drive the row is shown as stopped.
						DZdata.loggingOperationError[i] = WDdata.loggingOperationError[i];
					}
					else
					{
						DZdata.loggingOperationError[i] = Properties.Resources.OnlineLoggingOperationInfoStop;
					}
				}
				else
				{
					//未登録状態
					//（Windowsからロギング中断が完了している場合で、ロギング設定情報がクリアしていない場合の対応）
					if (WDdata.DriveNo == this.eNowTargetMemory
						&& WDdata.loggingOperationError[i] != Properties.Resources.OnlineLoggingOperationInfoStop)
					{
						// A row without a setting whose device status on the selected drive is
						// anything but stop is adopted. It is marked live, flagged in
						// m_isNoSetting, and given the device's file name and kind.
						m_isNoSetting[i] = true;
						DZdata.isLoggingSetting[i] = true;
						// An empty file name also blanks the kind.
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
			SendMessage(grdLoggingInfoData.Handle, WM_SETREDRAW, (IntPtr)1, (IntPtr)0);

		}

		/// <summary>
		/// エラーコードの取得
		/// </summary>
		/// <param name="selectNo">0～9(ロギング設定番号-1)</param>
		/// <param name="errCd">エラーコード</param>
		private bool updateErrorCode(int selectNo, ref uint errCd)
		{
			// Reads the error code of one setting (selectNo 0 to 9) into errCd; a failed call
			// shows its error and returns false.
			bool ret = true;
			DZclient dzClient = new DZclient();

			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			uint retErr = dzClient.getErrorCode(selectNo,ref errCd);
			if (CDZClientlibErr.DZCLILIB_SUCCESS != retErr)
			{
				ret = false;
				dzClient.ShowNaviErrorMessage(retErr);
			}

			Cursor.Current = cur;

			return ret;
		}
		/// <summary>
		/// 保存メモリコンボを更新
		/// </summary>
		private bool targetMemorySetting()
		{
			bool ret = true;

			DZclient dzClient = new DZclient();
			int memoryNo = 0;

			// Asks the device which memory logging currently uses; Memory_NONE leaves the combo
			// unchanged.
			uint retErr = dzClient.getNowLoggingMemory(ref memoryNo);
			if (CDZClientlibErr.DZCLILIB_SUCCESS == retErr )
			{
				if( memoryNo != (int)DZclient.MemoryIndex.Memory_NONE)
				{
					// Changing SelectedIndex raises cmbTargetMemory_SelectedIndexChanged, which
					// loads that drive's settings.
					cmbTargetMemory.SelectedIndex = memoryNo;
				}
			}
			else
			{
				// A failed query returns false but still lets the fallback below pick a selection.
				ret = false;
			}
            if (cmbTargetMemory.SelectedIndex == -1)
            {
                // With no selection, CmbIndexForInit returns its stored value; that selection also
                // loads settings through the change handler.
                cmbTargetMemory.SelectedIndex = (int)CmbIndexForInit;
            }

			return ret;
		}
        /// <summary>
        /// Rebuilds the column 5 cell of every row, because a cell's type (button or text box) only
        /// changes by replacing the cell. New cells start with a default style, so colours are set
        /// again each time.
        /// </summary>
        void errorButtonDisp()
        {
            if (grdLoggingInfoData == null || grdLoggingInfoData.IsDisposed)
            {
                return;
            }
			for (int i = 0; i < 10; i++)
			{
				// Rows without a setting get a locked check cell and a grey, read-only "..." text
				// cell.
				if (!isSettings[i])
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
					// Rows showing the error text get a real button cell and red status text;
					// grdLoggingInfoData_CellContentClick opens the error dialog for them.
					if ((string)grdLoggingInfoData[4, i].Value == Properties.Resources.OnlineLoggingOperationInfoErr)
					{
						grdLoggingInfoData[5, i] = new DataGridViewButtonCell();
						grdLoggingInfoData[5, i].Style.BackColor = Color.Gray;
						grdLoggingInfoData[5, i].Value = "...";
						grdLoggingInfoData[4, i].Style.ForeColor = Color.Red;
					}
					else
					{
						// Other live rows get a grey read-only text cell; a status starting with
						// the logging-save text is drawn blue.
						grdLoggingInfoData[5, i] = new DataGridViewTextBoxCell();
						grdLoggingInfoData[5, i].Style.BackColor = Color.LightGray;
						//↓お手付き状態の時の対応
						grdLoggingInfoData[5, i].Style.SelectionBackColor = grdLoggingInfoData[5, i].Style.BackColor;
						grdLoggingInfoData[5, i].Value = "...";
						grdLoggingInfoData[5, i].ReadOnly = true;

						string check1 = (string)grdLoggingInfoData[4, i].Value;

						if (check1.StartsWith(Properties.Resources.OnlineLoggingOperationInfoLoggingSave))
						{
							grdLoggingInfoData[4, i].Style.ForeColor = Color.Blue;
						}
						else
						{
							grdLoggingInfoData[4, i].Style.ForeColor = SystemColors.WindowText;
						}
					}
				}
				// Selection colours copy the normal colours, so a selected cell looks the same as
				// an unselected one.
				grdLoggingInfoData[5, i].Style.SelectionBackColor = grdLoggingInfoData[5, i].Style.BackColor;
				grdLoggingInfoData[5, i].Style.SelectionForeColor = grdLoggingInfoData[5, i].Style.ForeColor;
				grdLoggingInfoData[4, i].Style.SelectionForeColor = grdLoggingInfoData[4, i].Style.ForeColor;
            }
        }

		/// <summary>
		/// モニタ開始・停止ボタン押下時
		/// </summary>
		public void UpdateDisplayMonitorIcon(bool bMonitoring)
		{
			// Switches the button text, the status label and moniterbox.Stop, which the polling
			// thread and the handlers read to decide whether monitoring runs.
			if (bMonitoring)
			{
				btnMonitorOperate.Text = Properties.Resources.OnlineLoggingOperationMoniterStop;
				txtMonitorOperation.Text = Properties.Resources.OnlineLoggingOperationMoniterRunning;
				moniterbox.Stop = false;
			}
			else
			{
				txtMonitorOperation.Text = Properties.Resources.OnlineLoggingOperationMoniterStopped;
				btnMonitorOperate.Text = Properties.Resources.OnlineLoggingOperationMoniterStart;
				moniterbox.Stop = true;
			}
		}
		/// <summary>
		/// インターバル処理制御
		/// </summary>
		/// <param name="bMonitoring">true:Start false:Stop</param>
		public void ControlMonitor(bool bMonitoring)
		{
			// Starts or stops timeMonitoring, whose Tick handler does nothing; polling is done by
			// the worker thread.
			if (bMonitoring)
			{
				this.timeMonitoring.Start();
			}
			else
			{
				this.timeMonitoring.Stop();
			}
		}

		/// <summary>
		/// ロギング操作ボタン制御
		/// </summary>
		private void LoggingButtomEnable()
		{
			if (grdLoggingInfoData == null || grdLoggingInfoData.IsDisposed)
			{
				return;
			}

			bool checkStop = false;
			bool checkExecute = false;
			bool checkPassStop = false;
			bool checkError = false;
			bool checkPassHalfway = false;
			int check = 0;

			// Row count, ten after initialisation.
			check = grdLoggingInfoData.Rows.Count;
			string stringPassStop = Properties.Resources.OnlineLoggingOperationInfoPassStop;
			string stringStop = Properties.Resources.OnlineLoggingOperationInfoStop;
			string stringPassStopHalfway = Properties.Resources.OnlineLoggingOperationInfoPassStopHalfway;
			string stringStopHalfway = Properties.Resources.OnlineLoggingOperationInfoStopHalfway;
			string stringErr = Properties.Resources.OnlineLoggingOperationInfoErr;

			// Only checked rows count, each classed by its status text. The classes are error,
			// pass-stopped, stopped, and the logging-save prefix, which counts only when
			// m_PassStopFlg marks the row. Any other text, empty included, counts as running. The
			// cast needs every check cell to hold a bool.
			for (int i = 0; i < check; i++)
			{
				if ((bool)grdLoggingInfoData[0, i].Value)
				{
					string string01 = (string)grdLoggingInfoData[4, i].Value;
					if (string01 == stringErr)
					{
						checkError = true;
						continue;
					}
					else if (string01 == stringPassStop)
					{
						checkPassStop = true;
						continue;
					}
					else if (string01 == stringStop)
					{
						checkStop = true;
						continue;
					}
                    else if (string01.StartsWith(Properties.Resources.OnlineLoggingOperationInfoLoggingSave))
					{
						if( m_PassStopFlg[i] )
						{
							checkPassHalfway = true;
						}
						continue;
					}
					checkExecute = true;
				}
			}
            // Execute is enabled if any checked row is stopped or pass-stopped. Pass-stop needs a
            // row that is running or in error. Stop needs one that is running, pass-stopped, in
            // error or pass-stopped halfway. E.g. one checked running row and one stopped enable
            // all three; one checked stop-halfway row without the pass-stop mark enables none.
            if (this.btnLoggingExecution.InvokeRequired)
			{
				if (!m_StopThread)
				{
					// From the worker thread the three results are posted to the UI thread.
					OperateCtrlDelegate dlg1 = new OperateCtrlDelegate(SetBtnEnableExecution);
					this.BeginInvoke(dlg1, new object[] { checkPassStop | checkStop });
					OperateCtrlDelegate dlg2 = new OperateCtrlDelegate(SetBtnEnablePssStop);
					this.BeginInvoke(dlg2, new object[] { checkExecute | checkError });
					//CPU停止不可ロギングありも中断できるように
					OperateCtrlDelegate dlg3 = new OperateCtrlDelegate(SetBtnEnableStop);
					this.BeginInvoke(dlg3, new object[] { checkExecute | checkPassStop | checkError | checkPassHalfway });
				}
			}
			else
			{
				btnLoggingExecution.Enabled = (checkPassStop | checkStop);
				btnLogPssStop.Enabled = (checkExecute | checkError);
				//CPU停止不可ロギングありも中断できるように
				btnLoggingStop.Enabled = (checkExecute | checkPassStop | checkError | checkPassHalfway);
			}

		}
		/// <summary>
		/// ロギング操作でエラーとなったロギングがあれば操作結果ダイアログを表示
		/// </summary>
		/// <param name="DZdata">DZClientlibCommunicationData設定</param>
		/// <param name="Kind">実行/中断/T.P途中中断 操作結果ダイアログ種別</param>
		public bool ShowErrForm(DZClientlibCommunicationData DZdata, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind Kind)
		{
			// Returns true only when the result dialog was shown.
			bool ret = false;
			if (!moniterbox.Stop)
			{
				// With monitoring on, the grid is refreshed first, on this UI thread, so the
				// screen shows the command's effect before the dialog opens.
				updateInfoForTimer();
			}
			// Decides from the command's own result data, not the grid: any row in DZdata with a
			// setting and the error text opens the dialog.
			for (int i = 0; i < 10; i++)
			{
				if (DZdata.isLoggingSetting[i])
				{
					//ロギング操作処理途中に以下の情報は変化する
					if (DZdata.loggingOperationError[i] == Properties.Resources.OnlineLoggingOperationInfoErr)
					{
						ret = true;
						break;
					}
				}
			}
            if (ret)
            {
                // Button, combo and error-button states are refreshed before the modal dialog
                // opens.
                LoggingButtomEnable();

                //保存メモリコンボ制御
                settingTargetMemoryEnable();

                errorButtonDisp();
                OnlineLoggingOperationResultForm OpeResult = new OnlineLoggingOperationResultForm();
                OpeResult.setter(DZdata, Kind);
                OpeResult.ShowDialog();
            }
			return ret;
		}

		/// <summary>
		/// 「情報更新」ボタンをクリックしたときの処理
		/// </summary>
		private void btnUpDate_Click(object sender, EventArgs e)
		{
			// Polling is suspended before the wait cursor is set and the monitor manager is
			// paused.
			SuspendThread();

			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

            m_cMonitorManager.SuspendMonitor();

			// 選択状態を取っておいて取込み画面遷移後に戻す。
			bool[] chk = new bool[10];
			// The checks are saved because getSettingData rewrites the rows, and they are restored
			// for rows that still have a setting. E.g. row 3, checked before, stays checked if the
			// drive still has setting 04.
			for (int i = 0; i < 10; ++i)
				chk[i] = (bool)grdLoggingInfoData[0, i].Value;

            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();
			// On success polling resumes. On failure monitoring is shown stopped and the thread
			// stays suspended.
			if (getSettingData(DZdata))
			{
				for (int i = 0; i < isSettings.Length; i++)
				{
					if (isSettings[i])
					{
						grdLoggingInfoData[0, i].Value = chk[i];
					}
				}
				LoggingButtomEnable();

                m_cMonitorManager.RestartMonitor();

                ProgressDlgClose();
				RestartThread();
			}
			else
			{
				ProgressDlgClose();
				SetMoniterVisible(true);
			}

			Cursor.Current = cur;
            this.Refresh();
		}

        /// <summary>
        /// モニタ開始・停止ボタンをクリックしたときの処理
        /// </summary>
        private void btnMonitorOperate_Click(object sender, EventArgs e)
        {
            // Running or suspended means this click stops monitoring; any other status starts it.
            uint ret = m_cMonitorManager.GetMonitoringStatus();
            if (OnlineMonitorManager.eMonitorStatus_Running == ret
                || OnlineMonitorManager.eMonitorStatus_Suspending == ret)
            {
                // moniterbox.Stop is set before the thread is suspended, so the worker also idles
                // itself after its current pass.
                moniterbox.Stop = true;
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                SuspendThread();
                Cursor.Current = cur;

                m_cMonitorManager.StopMonitor();
            }
            else
            {
                // Stop is set true before StartMonitor and the refresh. The wait below runs only
                // if a call in between set it false again, as UpdateDisplayMonitorIcon(true) does.
                moniterbox.Stop = true;
                m_cMonitorManager.StartMonitor();
                //情報更新ボタン押下しモニタ表示をクリア
                btnUpDate_Click(null, null);
                if (!moniterbox.Stop)
                {
                    Cursor cur = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    // Lets the worker run and waits until it has started a pass, has ended, or has
                    // been stopped again.
                    m_StopThread = false;
                    do
                    {
                        Thread.Sleep(0);
                    } while (!m_RunThreadRe && !m_EndThreadRe && !m_StopThread);
                    Cursor.Current = cur;
                }
            }
        }

		/// <summary>
		/// Used to post one enabled state to a control setter from the worker thread. Each setter
		/// ignores a disposed control, because posted calls can run after close.
		/// </summary>
		private delegate void OperateCtrlDelegate(bool Enable);
		private void SetBtnEnableExecution(bool Enable)
		{
			if (btnLoggingExecution == null || btnLoggingExecution.IsDisposed)
			{
				return;
			}
			btnLoggingExecution.Enabled = Enable;
		}
		private void SetBtnEnablePssStop(bool Enable)
		{
			if (btnLogPssStop == null || btnLogPssStop.IsDisposed )
			{
				return;
			}
			btnLogPssStop.Enabled = Enable;
		}
		private void SetBtnEnableStop(bool Enable)
		{
			if (btnLoggingStop == null || btnLoggingStop.IsDisposed )
			{
				return;
			}
			btnLoggingStop.Enabled = Enable;
		}
        private void SetCmbTargetMemoryEnable(bool Enable)
        {
            if (cmbTargetMemory == null || cmbTargetMemory.IsDisposed)
            {
                return;
            }
            cmbTargetMemory.Enabled = Enable;
        }

		private delegate void OperateSDEmptyDelegate(int SDEmptyNum);
		/// <summary>
		/// SDカード空き容量表示を格納
		/// </summary>
		private void SetTxtSDEmpty(int emptyNum)
		{
			if (txtSDEmpty == null || txtSDEmpty.IsDisposed)
			{
				return;
			}

			if (txtSDEmpty != null)
			{
				// -1 shows "-", and zero or more shows the number (e.g. 2048 gives "2048"). Any
				// other negative value leaves the text as it was.
				if (emptyNum == -1)
				{
					txtSDEmpty.Text = "-";
				}
				else if (emptyNum >= 0)
				{
					txtSDEmpty.Text = emptyNum.ToString();
				}
			}
		}

		/// <summary>
		/// モニタの表示と更新制御をする
		/// </summary>
		/// <param name="Enable">true:stop false:start</param>
		private void SetMoniterVisible(bool Enable)
		{
			//モニタの表示と更新制御
			if (moniterbox != null && m_cMonitorManager != null &&
				txtSDEmpty != null &&
				!moniterbox.IsDisposed &&
				!txtSDEmpty.IsDisposed)
			{
				// Enable true marks monitoring stopped; the monitor manager is stopped whatever
				// the argument.
				moniterbox.Stop = Enable;

				m_cMonitorManager.StopMonitor();
			}
		}

        /// <summary>
        /// モニタースレッドを一時停止する
        /// </summary>
        public void SuspendThread()
        {
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Sets the stop flag, then polls every 100 ms until the worker is not inside a pass or
            // has ended. The do loop always sleeps once, so each call takes at least 100 ms.
            m_StopThread = true;
            do
            {
                Thread.Sleep(100);
            } while (m_RunThreadRe && !m_EndThreadRe);
            Cursor.Current = cur;
        }

        /// <summary>
        /// モニタースレッドを開始する
        /// </summary>
        public void RestartThread()
        {
            // Does nothing while monitoring is off. Otherwise it clears the stop flag and spins
            // with Sleep(0) until the worker starts a pass, has ended, or is stopped again, e.g.
            // by a failed status read. Before the thread starts, m_EndThreadRe is true and the
            // loop ends at once.
            if (!moniterbox.Stop)
            {
                m_StopThread = false;
                do
                {
                    Thread.Sleep(0);
                } while (!m_RunThreadRe && !m_EndThreadRe && !m_StopThread);
            }
        }

		/// <summary>
		/// 更新スレッドメイン
		/// </summary>
		void RunUpdateThread()
		{
			// The thread's UI culture is set from AppManager, so the resource texts it compares
			// with grid text match the ones the UI thread wrote; the old culture is restored on
			// exit.
			CultureInfo oldCI = Thread.CurrentThread.CurrentUICulture;
			// Marks the thread as running; FormClosing waits for the finally block to set it back.
			m_EndThreadRe = false;
			try
			{
                Thread.CurrentThread.CurrentUICulture = 
					new CultureInfo(AppManager.GetInstance().UICulture);

				while (true)
				{
					// Idles in 5 ms steps while suspended, unless the form is closing.
					while (m_StopThread && !m_EndThread)
					{
						Thread.Sleep(5);
					}

					// Raised before the end check, so RestartThread sees that a pass has started.
					m_RunThreadRe = true;
					Thread.Sleep(0);
					if (m_EndThread)
					{
						break;
					}
					updateInfoForTimer();
					m_RunThreadRe = false;
					// When monitoring is off, the worker suspends itself after this pass.
					// Otherwise it waits 400 ms, so passes start about every 400 ms plus the time
					// the device reads take.
					if (moniterbox.Stop)
					{
						m_StopThread = true;
					}
					else
					{
						Thread.Sleep(400);
					}
					if (m_EndThread)
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the thread after its message is shown; the finally block
				// still releases anything waiting on m_EndThreadRe.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			finally
			{
				m_EndThreadRe = true;
				Thread.CurrentThread.CurrentUICulture = oldCI;
			}
		}
		private delegate void OperateMsgDelegate(uint uiErrorCode);
		/// <summary>
		/// エラーメッセージ表示
		/// </summary>
		/// <param name="uiErrorCode">エラーコード</param>
		private void ShowErrMsg(uint uiErrorCode)
		{
			//エラー時はメッセージを表示 するのみ
			DZclient dzClient = new DZclient();
			// Kept as a method so the failure code can be posted from the worker thread and shown
			// on the UI thread.
			dzClient.ShowNaviErrorMessage(uiErrorCode);
		}

		#region ProgressDlgClose

		/// <summary>
		/// 進捗ダイアログを閉じる
		/// </summary>
		private void ProgressDlgClose()
		{
			// Does nothing when no dialog is open, so it may be called several times on one path.
			// Clearing the field lets the next getSettingData open a new dialog.
			if (m_ProgressDlg != null)
			{
				m_ProgressDlg.Dispose();
				m_ProgressDlg.Close();
				m_ProgressDlg = null;
				this.Refresh();
				// Focus returns to this form once the progress dialog is gone.
				this.Focus();
			}
		}
		#endregion

		/// <summary>
		/// Enterキー押下検知
		/// </summary>
		private void grdLoggingInfoData_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keys = e.KeyCode;
			// Enter or Shift+Enter on a column 5 cell acts as a click there, so the error dialog
			// opens from the keyboard; Handled keeps the grid from also processing the key.
			if (keys == Keys.Enter)
			{
				if (e.Modifiers == Keys.Shift || e.Modifiers == Keys.None)
				{
					if (grdLoggingInfoData.SelectedCells.Count > 0)
					{
						if (grdLoggingInfoData.SelectedCells[0].ColumnIndex == 5)
						{
							grdLoggingInfoData_CellContentClick(grdLoggingInfoData, new DataGridViewCellEventArgs(5, grdLoggingInfoData.SelectedCells[0].RowIndex));
							e.Handled = true;
						}
					}
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which holds timeMonitoring, before the base form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The grid is EditProgrammatically, so its check boxes are toggled in
		/// code. The combo has two items whose order is cast to MemoryIndex, btnClose is both
		/// accept and cancel button, and timeMonitoring has a 5000 ms interval.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingOperationForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbxMonitorInfo = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnMonitorOperate = new System.Windows.Forms.Button();
			this.pictureStop = new System.Windows.Forms.PictureBox();
			this.txtMonitorOperation = new System.Windows.Forms.Label();
			this.txtTargetMemory = new System.Windows.Forms.Label();
			this.cmbTargetMemory = new System.Windows.Forms.ComboBox();
			this.txtWarning1 = new System.Windows.Forms.Label();
			this.txtWarning2 = new System.Windows.Forms.Label();
			this.gbxOperationInfomation = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnUpDate = new System.Windows.Forms.Button();
			this.grdLoggingInfoData = new System.Windows.Forms.DataGridView();
			this.Target = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LoggingDataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LoggingKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LoggingInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnError = new System.Windows.Forms.DataGridViewButtonColumn();
			this.btnAllSelectCansel = new System.Windows.Forms.Button();
			this.btnAllSelect = new System.Windows.Forms.Button();
			this.txtLCPUData = new System.Windows.Forms.Label();
			this.icoLCPUData = new System.Windows.Forms.PictureBox();
			this.gbxLoggingOperetion = new System.Windows.Forms.GroupBox();
			this.btnLogPssStop = new System.Windows.Forms.Button();
			this.btnLoggingStop = new System.Windows.Forms.Button();
			this.btnLoggingExecution = new System.Windows.Forms.Button();
			this.txtOperationMessage = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.timeMonitoring = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtSDEmpty = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.moniterbox = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox();
			this.gbxMonitorInfo.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureStop)).BeginInit();
			this.gbxOperationInfomation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLoggingInfoData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icoLCPUData)).BeginInit();
			this.gbxLoggingOperetion.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.moniterbox)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxMonitorInfo
			// 
			this.gbxMonitorInfo.AccessibleDescription = null;
			this.gbxMonitorInfo.AccessibleName = null;
			resources.ApplyResources(this.gbxMonitorInfo, "gbxMonitorInfo");
			this.gbxMonitorInfo.BackgroundImage = null;
			this.gbxMonitorInfo.Controls.Add(this.moniterbox);
			this.gbxMonitorInfo.Controls.Add(this.panel1);
			this.gbxMonitorInfo.Controls.Add(this.pictureStop);
			this.gbxMonitorInfo.Controls.Add(this.txtMonitorOperation);
			this.gbxMonitorInfo.Font = null;
			this.gbxMonitorInfo.Name = "gbxMonitorInfo";
			this.gbxMonitorInfo.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.btnMonitorOperate);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// btnMonitorOperate
			// 
			this.btnMonitorOperate.AccessibleDescription = null;
			this.btnMonitorOperate.AccessibleName = null;
			resources.ApplyResources(this.btnMonitorOperate, "btnMonitorOperate");
			this.btnMonitorOperate.BackgroundImage = null;
			this.btnMonitorOperate.Font = null;
			this.btnMonitorOperate.Name = "btnMonitorOperate";
			this.btnMonitorOperate.UseVisualStyleBackColor = true;
			this.btnMonitorOperate.Click += new System.EventHandler(this.btnMonitorOperate_Click);
			// 
			// pictureStop
			// 
			this.pictureStop.AccessibleDescription = null;
			this.pictureStop.AccessibleName = null;
			resources.ApplyResources(this.pictureStop, "pictureStop");
			this.pictureStop.BackgroundImage = null;
			this.pictureStop.Font = null;
			this.pictureStop.ImageLocation = null;
			this.pictureStop.Name = "pictureStop";
			this.pictureStop.TabStop = false;
			// 
			// txtMonitorOperation
			// 
			this.txtMonitorOperation.AccessibleDescription = null;
			this.txtMonitorOperation.AccessibleName = null;
			resources.ApplyResources(this.txtMonitorOperation, "txtMonitorOperation");
			this.txtMonitorOperation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtMonitorOperation.Font = null;
			this.txtMonitorOperation.Name = "txtMonitorOperation";
			// 
			// txtTargetMemory
			// 
			this.txtTargetMemory.AccessibleDescription = null;
			this.txtTargetMemory.AccessibleName = null;
			resources.ApplyResources(this.txtTargetMemory, "txtTargetMemory");
			this.txtTargetMemory.Font = null;
			this.txtTargetMemory.Name = "txtTargetMemory";
			// 
			// cmbTargetMemory
			// 
			this.cmbTargetMemory.AccessibleDescription = null;
			this.cmbTargetMemory.AccessibleName = null;
			resources.ApplyResources(this.cmbTargetMemory, "cmbTargetMemory");
			this.cmbTargetMemory.BackgroundImage = null;
			this.cmbTargetMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTargetMemory.Font = null;
			this.cmbTargetMemory.FormattingEnabled = true;
			this.cmbTargetMemory.Items.AddRange(new object[] {
            resources.GetString("cmbTargetMemory.Items"),
            resources.GetString("cmbTargetMemory.Items1")});
			this.cmbTargetMemory.Name = "cmbTargetMemory";
			this.cmbTargetMemory.SelectedIndexChanged += new System.EventHandler(this.cmbTargetMemory_SelectedIndexChanged);
			// 
			// txtWarning1
			// 
			this.txtWarning1.AccessibleDescription = null;
			this.txtWarning1.AccessibleName = null;
			resources.ApplyResources(this.txtWarning1, "txtWarning1");
			this.txtWarning1.Font = null;
			this.txtWarning1.Name = "txtWarning1";
			// 
			// txtWarning2
			// 
			this.txtWarning2.AccessibleDescription = null;
			this.txtWarning2.AccessibleName = null;
			resources.ApplyResources(this.txtWarning2, "txtWarning2");
			this.txtWarning2.Font = null;
			this.txtWarning2.Name = "txtWarning2";
			// 
			// gbxOperationInfomation
			// 
			this.gbxOperationInfomation.AccessibleDescription = null;
			this.gbxOperationInfomation.AccessibleName = null;
			resources.ApplyResources(this.gbxOperationInfomation, "gbxOperationInfomation");
			this.gbxOperationInfomation.BackgroundImage = null;
			this.gbxOperationInfomation.Controls.Add(this.label1);
			this.gbxOperationInfomation.Controls.Add(this.btnUpDate);
			this.gbxOperationInfomation.Controls.Add(this.grdLoggingInfoData);
			this.gbxOperationInfomation.Controls.Add(this.btnAllSelectCansel);
			this.gbxOperationInfomation.Controls.Add(this.txtWarning1);
			this.gbxOperationInfomation.Controls.Add(this.txtWarning2);
			this.gbxOperationInfomation.Controls.Add(this.btnAllSelect);
			this.gbxOperationInfomation.Controls.Add(this.txtLCPUData);
			this.gbxOperationInfomation.Controls.Add(this.cmbTargetMemory);
			this.gbxOperationInfomation.Controls.Add(this.icoLCPUData);
			this.gbxOperationInfomation.Controls.Add(this.txtTargetMemory);
			this.gbxOperationInfomation.Font = null;
			this.gbxOperationInfomation.Name = "gbxOperationInfomation";
			this.gbxOperationInfomation.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// btnUpDate
			// 
			this.btnUpDate.AccessibleDescription = null;
			this.btnUpDate.AccessibleName = null;
			resources.ApplyResources(this.btnUpDate, "btnUpDate");
			this.btnUpDate.BackgroundImage = null;
			this.btnUpDate.Font = null;
			this.btnUpDate.Name = "btnUpDate";
			this.btnUpDate.UseVisualStyleBackColor = true;
			this.btnUpDate.Click += new System.EventHandler(this.btnUpDate_Click);
			// 
			// grdLoggingInfoData
			// 
			this.grdLoggingInfoData.AccessibleDescription = null;
			this.grdLoggingInfoData.AccessibleName = null;
			this.grdLoggingInfoData.AllowUserToAddRows = false;
			this.grdLoggingInfoData.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.grdLoggingInfoData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.grdLoggingInfoData, "grdLoggingInfoData");
			this.grdLoggingInfoData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grdLoggingInfoData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.grdLoggingInfoData.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdLoggingInfoData.BackgroundImage = null;
			this.grdLoggingInfoData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdLoggingInfoData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdLoggingInfoData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.grdLoggingInfoData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdLoggingInfoData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Target,
            this.Num,
            this.LoggingDataName,
            this.LoggingKind,
            this.LoggingInfo,
            this.btnError});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(184)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdLoggingInfoData.DefaultCellStyle = dataGridViewCellStyle3;
			this.grdLoggingInfoData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdLoggingInfoData.EnableHeadersVisualStyles = false;
			this.grdLoggingInfoData.Font = null;
			this.grdLoggingInfoData.MultiSelect = false;
			this.grdLoggingInfoData.Name = "grdLoggingInfoData";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdLoggingInfoData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.grdLoggingInfoData.RowHeadersVisible = false;
			this.grdLoggingInfoData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdLoggingInfoData.RowTemplate.Height = 21;
			this.grdLoggingInfoData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.grdLoggingInfoData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdLoggingInfoData.StandardTab = true;
			this.grdLoggingInfoData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingInfoData_KeyDown);
			this.grdLoggingInfoData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdLoggingInfoData_CellContentClick);
			// 
			// Target
			// 
			this.Target.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Target.Frozen = true;
			resources.ApplyResources(this.Target, "Target");
			this.Target.Name = "Target";
			this.Target.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Num
			// 
			this.Num.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.Num, "Num");
			this.Num.Name = "Num";
			this.Num.ReadOnly = true;
			this.Num.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// LoggingDataName
			// 
			this.LoggingDataName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.LoggingDataName, "LoggingDataName");
			this.LoggingDataName.Name = "LoggingDataName";
			this.LoggingDataName.ReadOnly = true;
			this.LoggingDataName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.LoggingDataName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// LoggingKind
			// 
			this.LoggingKind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.LoggingKind, "LoggingKind");
			this.LoggingKind.Name = "LoggingKind";
			this.LoggingKind.ReadOnly = true;
			this.LoggingKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.LoggingKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// LoggingInfo
			// 
			this.LoggingInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.LoggingInfo, "LoggingInfo");
			this.LoggingInfo.Name = "LoggingInfo";
			this.LoggingInfo.ReadOnly = true;
			this.LoggingInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.LoggingInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnError
			// 
			this.btnError.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			resources.ApplyResources(this.btnError, "btnError");
			this.btnError.Name = "btnError";
			this.btnError.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.btnError.Text = "...";
			// 
			// btnAllSelectCansel
			// 
			this.btnAllSelectCansel.AccessibleDescription = null;
			this.btnAllSelectCansel.AccessibleName = null;
			resources.ApplyResources(this.btnAllSelectCansel, "btnAllSelectCansel");
			this.btnAllSelectCansel.BackgroundImage = null;
			this.btnAllSelectCansel.Font = null;
			this.btnAllSelectCansel.Name = "btnAllSelectCansel";
			this.btnAllSelectCansel.UseVisualStyleBackColor = true;
			this.btnAllSelectCansel.Click += new System.EventHandler(this.btnAllSelectCansel_Click);
			// 
			// btnAllSelect
			// 
			this.btnAllSelect.AccessibleDescription = null;
			this.btnAllSelect.AccessibleName = null;
			resources.ApplyResources(this.btnAllSelect, "btnAllSelect");
			this.btnAllSelect.BackgroundImage = null;
			this.btnAllSelect.Font = null;
			this.btnAllSelect.Name = "btnAllSelect";
			this.btnAllSelect.UseVisualStyleBackColor = true;
			this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
			// 
			// txtLCPUData
			// 
			this.txtLCPUData.AccessibleDescription = null;
			this.txtLCPUData.AccessibleName = null;
			resources.ApplyResources(this.txtLCPUData, "txtLCPUData");
			this.txtLCPUData.Font = null;
			this.txtLCPUData.Name = "txtLCPUData";
			// 
			// icoLCPUData
			// 
			this.icoLCPUData.AccessibleDescription = null;
			this.icoLCPUData.AccessibleName = null;
			resources.ApplyResources(this.icoLCPUData, "icoLCPUData");
			this.icoLCPUData.BackgroundImage = null;
			this.icoLCPUData.Font = null;
			this.icoLCPUData.ImageLocation = null;
			this.icoLCPUData.Name = "icoLCPUData";
			this.icoLCPUData.TabStop = false;
			// 
			// gbxLoggingOperetion
			// 
			this.gbxLoggingOperetion.AccessibleDescription = null;
			this.gbxLoggingOperetion.AccessibleName = null;
			resources.ApplyResources(this.gbxLoggingOperetion, "gbxLoggingOperetion");
			this.gbxLoggingOperetion.BackgroundImage = null;
			this.gbxLoggingOperetion.Controls.Add(this.btnLogPssStop);
			this.gbxLoggingOperetion.Controls.Add(this.btnLoggingStop);
			this.gbxLoggingOperetion.Controls.Add(this.btnLoggingExecution);
			this.gbxLoggingOperetion.Controls.Add(this.txtOperationMessage);
			this.gbxLoggingOperetion.Font = null;
			this.gbxLoggingOperetion.Name = "gbxLoggingOperetion";
			this.gbxLoggingOperetion.TabStop = false;
			// 
			// btnLogPssStop
			// 
			this.btnLogPssStop.AccessibleDescription = null;
			this.btnLogPssStop.AccessibleName = null;
			resources.ApplyResources(this.btnLogPssStop, "btnLogPssStop");
			this.btnLogPssStop.BackgroundImage = null;
			this.btnLogPssStop.Font = null;
			this.btnLogPssStop.Name = "btnLogPssStop";
			this.btnLogPssStop.UseVisualStyleBackColor = true;
			this.btnLogPssStop.Click += new System.EventHandler(this.btnLogPssStop_Click);
			// 
			// btnLoggingStop
			// 
			this.btnLoggingStop.AccessibleDescription = null;
			this.btnLoggingStop.AccessibleName = null;
			resources.ApplyResources(this.btnLoggingStop, "btnLoggingStop");
			this.btnLoggingStop.BackgroundImage = null;
			this.btnLoggingStop.Font = null;
			this.btnLoggingStop.Name = "btnLoggingStop";
			this.btnLoggingStop.UseVisualStyleBackColor = true;
			this.btnLoggingStop.Click += new System.EventHandler(this.btnLoggingStop_Click);
			// 
			// btnLoggingExecution
			// 
			this.btnLoggingExecution.AccessibleDescription = null;
			this.btnLoggingExecution.AccessibleName = null;
			resources.ApplyResources(this.btnLoggingExecution, "btnLoggingExecution");
			this.btnLoggingExecution.BackgroundImage = null;
			this.btnLoggingExecution.Font = null;
			this.btnLoggingExecution.Name = "btnLoggingExecution";
			this.btnLoggingExecution.UseVisualStyleBackColor = true;
			this.btnLoggingExecution.Click += new System.EventHandler(this.btnLoggingExecution_Click);
			// 
			// txtOperationMessage
			// 
			this.txtOperationMessage.AccessibleDescription = null;
			this.txtOperationMessage.AccessibleName = null;
			resources.ApplyResources(this.txtOperationMessage, "txtOperationMessage");
			this.txtOperationMessage.Font = null;
			this.txtOperationMessage.ForeColor = System.Drawing.Color.CadetBlue;
			this.txtOperationMessage.Name = "txtOperationMessage";
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = null;
			this.btnClose.AccessibleName = null;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackgroundImage = null;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = null;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// timeMonitoring
			// 
			this.timeMonitoring.Interval = 5000;
			this.timeMonitoring.Tick += new System.EventHandler(this.timeMonitoring_Tick);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtSDEmpty);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// txtSDEmpty
			// 
			this.txtSDEmpty.AccessibleDescription = null;
			this.txtSDEmpty.AccessibleName = null;
			resources.ApplyResources(this.txtSDEmpty, "txtSDEmpty");
			this.txtSDEmpty.BackgroundImage = null;
			this.txtSDEmpty.Font = null;
			this.txtSDEmpty.Name = "txtSDEmpty";
			this.txtSDEmpty.ReadOnly = true;
			this.txtSDEmpty.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// moniterbox
			// 
			this.moniterbox.AccessibleDescription = null;
			this.moniterbox.AccessibleName = null;
			resources.ApplyResources(this.moniterbox, "moniterbox");
			this.moniterbox.AnimeCount = 0;
			this.moniterbox.BmpMonitor = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpMonitor")));
			this.moniterbox.BmpStoped = ((System.Drawing.Bitmap)(resources.GetObject("moniterbox.BmpStoped")));
			this.moniterbox.Font = null;
			this.moniterbox.ImageLocation = null;
			this.moniterbox.MaxFrame = -8;
			this.moniterbox.Name = "moniterbox";
			this.moniterbox.Stop = false;
			this.moniterbox.TabStop = false;
			// 
			// OnlineLoggingOperationForm
			// 
			this.AcceptButton = this.btnClose;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gbxLoggingOperetion);
			this.Controls.Add(this.gbxOperationInfomation);
			this.Controls.Add(this.gbxMonitorInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnlineLoggingOperationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OnlineLoggingOperationForm_Load);
			this.Shown += new System.EventHandler(this.OnlineLoggingOperationForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineLoggingOperationForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineLoggingOperationForm_FormClosing);
			this.gbxMonitorInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureStop)).EndInit();
			this.gbxOperationInfomation.ResumeLayout(false);
			this.gbxOperationInfomation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdLoggingInfoData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icoLCPUData)).EndInit();
			this.gbxLoggingOperetion.ResumeLayout(false);
			this.gbxLoggingOperetion.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.moniterbox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbxMonitorInfo;
		private System.Windows.Forms.Button btnMonitorOperate;
		private System.Windows.Forms.Label txtTargetMemory;
		/// <summary>
		/// Item order has to match DZclient.MemoryIndex, since SelectedIndex is cast to and
		/// compared with that enum.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbTargetMemory;
		private System.Windows.Forms.Label txtWarning1;
		private System.Windows.Forms.Label txtWarning2;
		private System.Windows.Forms.GroupBox gbxOperationInfomation;
		private System.Windows.Forms.PictureBox icoLCPUData;
		/// <summary>
		/// Column indexes used in code: 0 check box, 1 setting number, 2 file name, 3 kind, 4
		/// status text, 5 error button.
		/// </summary>
		private System.Windows.Forms.DataGridView grdLoggingInfoData;
		private System.Windows.Forms.Button btnAllSelectCansel;
		private System.Windows.Forms.Button btnAllSelect;
		private System.Windows.Forms.Label txtLCPUData;
		private System.Windows.Forms.GroupBox gbxLoggingOperetion;
		private System.Windows.Forms.Button btnLoggingStop;
		private System.Windows.Forms.Label txtOperationMessage;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label txtMonitorOperation;
		private System.Windows.Forms.Timer timeMonitoring;
		private System.Windows.Forms.Button btnLogPssStop;
		private System.Windows.Forms.Button btnLoggingExecution;
		private System.Windows.Forms.PictureBox pictureStop;
		private System.Windows.Forms.Button btnUpDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Target;
		private System.Windows.Forms.DataGridViewTextBoxColumn Num;
		private System.Windows.Forms.DataGridViewTextBoxColumn LoggingDataName;
		private System.Windows.Forms.DataGridViewTextBoxColumn LoggingKind;
		private System.Windows.Forms.DataGridViewTextBoxColumn LoggingInfo;
		private System.Windows.Forms.DataGridViewButtonColumn btnError;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtSDEmpty;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Its Stop property is the shared flag saying whether monitoring is running.
		/// </summary>
		private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox moniterbox;
	}
}
