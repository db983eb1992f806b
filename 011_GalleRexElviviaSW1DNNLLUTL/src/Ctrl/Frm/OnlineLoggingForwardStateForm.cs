/*
 * Shows the FTP forward state of up to ten online logging settings in a grid and keeps it
 * refreshed while monitoring runs. InitForm must succeed before the form is shown: it checks the
 * connection, fills the grid through InitUpdateGrid, UpdateGrid, GetForwardState and
 * DispForwardState, and creates the LoggingBackgroundWork that the start, stop, suspend and
 * restart calls use. moniterbox.Stop holds the monitoring state, and ChangeScreenMonitorState
 * switches it along with the button and label text. Opening the error history or error detail form
 * suspends monitoring, and the connection is checked again before it restarts. Fetch errors off
 * the UI thread are sent to it with BeginInvoke.
 */
using System;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

//++++++++++++++++++++++++++++++++++++++++++++++++
//using文ここから
//++++++++++++++++++++++++++++++++++++++++++++++++
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
//--------------------------------------------------------
//usingはここまで
//--------------------------------------------------------




namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    /// <summary>
    /// オンラインロギング操作用フォームクラス
    /// </summary>
    //====================================================
    public partial class OnlineLoggingForwardStateForm : DialogForm
    {
        /// <summary>
        /// Transfer states matching the raw wState values in m_stDispData. ChkForwdState compares
        /// wState with the numbers 2, 3 and 4 directly, which are ReTry, Exec and Wait here, so
        /// changing these values changes that check too.
        /// </summary>
        private enum FordStatas : sbyte
        {
            /// <summary>
            /// 転送状態なし
            /// </summary>
            None = 0,
            /// <summary>
            /// 転送停止中
            /// </summary>
            Stop = 1,
            /// <summary>
            /// 再転送中
            /// </summary>
            ReTry = 2,
            /// <summary>
            /// 転送実行中
            /// </summary>
            Exec = 3,
            /// <summary>
            /// 転送待ち
            /// </summary>
            Wait = 4,
        };

        /// <summary>
        /// Carries an error code into ShowErrMsg when GetForwardState posts it to the UI thread
        /// with BeginInvoke.
        /// </summary>
        private delegate void OperateMsgDelegate(uint uiErrorCode); 

        #region Field/Property

        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColNo = 0;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColLogName = 1;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColSrv = 2;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColState = 3;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColNormalEnd = 4;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColAbnormalEnd = 5;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColErrCode = 6;
        /// <summary>
        /// グリッド列番号定義
        /// </summary>
        public const int m_iGColErrBtn = 7;

        /// <summary>
        /// バックグラウンドワーカー
        /// </summary>
        private LoggingBackgroundWork m_BackgroundWork = null;
        /// <summary>
        /// One entry per grid data row, filled by GetForwardState through a ref argument. An entry
        /// may be null, and DispForwardState and ChkForwdState both check for that before reading
        /// it.
        /// </summary>
        private DZClientlib.DZStruct.STFORDSTATE_LLUTIL[] m_stDispData = new DZClientlib.DZStruct.STFORDSTATE_LLUTIL[10];

        /// <summary>
        /// Set to true only after InitForm has created m_BackgroundWork. ShowErrMsg checks it so
        /// that it does not call ChangeScreenMonitorState, which uses the worker, before the worker
        /// exists.
        /// </summary>
        private bool m_bInitFlg = false;

        /// <summary>
        /// Progress dialog shared by InitForm and InitUpdateGrid. Whichever method creates it,
        /// ProgressDlgClose closes it and sets it back to null, so the next call starts from null
        /// again.
        /// </summary>
        private CtrlProgressDlg m_ProgressDlg = null;

        #endregion;

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggingForwardStateForm()
        {
            InitializeComponent();

            // The title is built from the form's current Text, which comes from the designer
            // resources, and the connection route held by DataManager.
            DataManager data = DataManager.GetInstance();
            this.Text = String.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.ConectDlgTitleFormat, Text, data.AttachedData.ConnectSettingData.StrConnectRoute);

            // Merges the header cells of the error code column and the button column in row 0 into
            // one cell. This works together with AllowMerging set to Custom in the designer.
            grdForwardState.MergedRanges.Add(grdForwardState.GetCellRange(0, m_iGColErrCode, 0, m_iGColErrBtn));

            int iRowCnt = grdForwardState.Rows.Count;

            int iFixCnt = grdForwardState.Rows.Fixed;

            // Gives the data rows alternating styles: even rows get CustomStyle2 and odd rows get
            // CustomStyle1. The designer sets 11 rows, so with one fixed row, rows 1 to 10
            // alternate starting with CustomStyle1.
            for (int iRow = iFixCnt; iRow < iRowCnt; iRow++)
            {
                if (iRow % 2 == 0)
                {
                    grdForwardState.Rows[iRow].Style = grdForwardState.Styles["CustomStyle2"];
                }
                else
                {
                    grdForwardState.Rows[iRow].Style = grdForwardState.Styles["CustomStyle1"];
                }
            }
        }
        #endregion


        #region InitForm

        /// <summary>
        ///  モニタ起動前の接続チェック等を行います。
        /// </summary>
        public bool InitForm(System.Windows.Forms.Form owner)
        {
            bool bRet = true;
            DataManager data = DataManager.GetInstance();
            // StartUseCab must return success before anything else runs. On failure, the error
            // message from DataManager is shown and InitForm returns false without touching the
            // grid or the worker.
            UInt32 uiRet = data.StartUseCab();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                // 警ナビエラーを表示
                data.ShowNaviErrorMessage();
                bRet = false;
            }
            else
            {
                if (owner == null)
                {
                    // With no owner given, the first open form of the application becomes the
                    // owner of the progress dialog and of the FTP check.
                    owner = System.Windows.Forms.Application.OpenForms[0];
                }

                // The dialog created here is still non-null when InitUpdateGrid runs, so
                // InitUpdateGrid reuses it instead of opening a second one.
                if (m_ProgressDlg == null)
                {
                    m_ProgressDlg = new CtrlProgressDlg();
                    m_ProgressDlg.Title = Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption;
                    m_ProgressDlg.Message = Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseListViewMsg;
                    m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                    m_ProgressDlg.Show(owner, false, false);
                }
                try
                {
                    // FTP接続を確認し、グリッドを更新します。
                    bRet = InitUpdateGrid(owner);
                    if (bRet)
                    {
                        // The worker is created only after the connection check and the first grid
                        // fill have both succeeded. m_bInitFlg is set last, so an error during the
                        // first fill does not reach ChangeScreenMonitorState.
                        m_BackgroundWork = new LoggingBackgroundWork(this);
                        m_BackgroundWork.StartMonitor(false);
                        m_bInitFlg = true;
                    }
                }
                finally
                {
                    // InitUpdateGrid has usually closed the dialog already. This second call then
                    // finds m_ProgressDlg null and does nothing, but it still closes the dialog if
                    // InitUpdateGrid threw an exception before its own finally block ran.
                    ProgressDlgClose();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Checks the unit's FTP connection and then refreshes the grid. It is called from InitForm
        /// and from the start button. Called alone, it opens its own progress dialog and closes it
        /// in its finally block, so the dialog is gone even on failure.
        /// </summary>
        public bool InitUpdateGrid(System.Windows.Forms.Form owner)
        {
            if (m_ProgressDlg == null)
            {
                m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title = Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption;
                m_ProgressDlg.Message = Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseListViewMsg;
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                m_ProgressDlg.Show(owner, false, false);
            }
            bool bRet = true;
            try
            {
                // FTP接続を確認します。
                bRet = DZClientlibCommunication.ChkUnitFtpFunc(owner, m_ProgressDlg);
                if (bRet)
                {
                    bRet = UpdateGrid();
                }
            }
            finally
            {
                ProgressDlgClose();
            }
            return bRet;
        }

        /// <summary>
        /// Returns true if any non-null entry is in ReTry, Exec or Wait. For example, states {1, 0,
        /// 3, …} stop at index 2 with true. If none is found, it shows an information message
        /// before returning false.
        /// </summary>
        private bool ChkForwdState()
        {
            bool bRet = false;
            // The bound 10 matches the length of m_stDispData and the number of data rows.
            for (int iCnt = 0; iCnt < 10; iCnt++)
            {
                if (m_stDispData[iCnt] != null)
                {
                    // 再転送中、転送実行中、転送待ち
                    if (m_stDispData[iCnt].wState == 2 ||
                        m_stDispData[iCnt].wState == 3 ||
                        m_stDispData[iCnt].wState == 4)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            if (!bRet)
            {
                MessageBox.Show(this,
                                 Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardStateNothingMsg,
                                 Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);

            }
            return bRet;
        }
        #endregion

        /// <summary>
        /// Can be called from a thread other than the UI thread. In that case the display is only
        /// queued with BeginInvoke, so a true result means the data was fetched, not that the grid
        /// has been drawn yet.
        /// </summary>
        public bool UpdateGrid()
        {
            bool bRet = true;
            bRet = GetForwardState();
            if (bRet)
            {
                if (grdForwardState.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(DispForwardState));
                }
                else
                {
                    DispForwardState();
                }
            }
            return bRet;
        }

        private bool GetForwardState()
        {
            bool bRet = true;
            // Fills m_stDispData in place. A non-success code leaves the form showing the error
            // and returns false, so UpdateGrid skips the redraw.
            UInt32 uiRet = DZClientlibCommunication.GetForwardState(ref m_stDispData);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                // Off the UI thread, the error message is posted to the form's thread and this
                // method returns at once. On the UI thread, the progress dialog is closed first,
                // so it is gone before the error message opens.
                if (this.InvokeRequired)
                {
                    OperateMsgDelegate operateMsg = new OperateMsgDelegate(ShowErrMsg);
                    this.BeginInvoke(operateMsg, uiRet);
                }
                else
                {
                    ProgressDlgClose();
                    ShowErrMsg(uiRet);
                }
                bRet = false;
            }
            return bRet;
        }

        private void ShowErrMsg(UInt32 uiErrorCode)
        {
            // After the error message, a form whose worker already exists switches to the stopped
            // state, so monitoring does not keep retrying after a failure.
            DZClientlibCommunication dzCli = new DZClientlibCommunication();
            dzCli.ShowNaviErrorMessage(uiErrorCode);
            if (m_bInitFlg)
            {
                ChangeScreenMonitorState(false);
            }
        }

        private void DispForwardState()
        {
            // Sends message 11 with 0 to stop the grid from drawing while every cell is rewritten.
            // The finally block sends the same message with 1 and then refreshes, so drawing comes
            // back even if an exception is thrown.
            SendMessage(grdForwardState.Handle, 11, IntPtr.Zero, IntPtr.Zero);
            try
            {
                int iRowCnt = grdForwardState.Rows.Count;
                int iColCnt = grdForwardState.Cols.Count;
                int iFixCnt = grdForwardState.Rows.Fixed;
                // Grid rows and array entries move together. With one fixed row, grid row 1 maps
                // to m_stDispData[0] and its No column shows "01", and row 10 maps to index 9 and
                // shows "10".
                for (int iRow = iFixCnt, iCnt = 0; iRow < iRowCnt && iCnt < 10; iRow++, iCnt++)
                {
                    // オンラインロギング設定ファイル転送状態グリッド.No
                    grdForwardState[iRow, m_iGColNo] = String.Format("{0:D2}", iRow);
                    // A missing entry or an entry with an empty log name blanks every column after
                    // No, including the button column text. An empty error code cell later makes
                    // DispGridBtn show the disabled button image.
                    if (m_stDispData[iCnt] == null ||
                        String.IsNullOrEmpty(m_stDispData[iCnt].strLogName))
                    {
                        for (int iCol = m_iGColLogName; iCol < iColCnt; iCol++)
                        {
                            grdForwardState[iRow, iCol] = "";
                        }
                    }
                    else
                    {
                        // オンラインロギング設定ファイル転送状態グリッド.ログ名称
                        grdForwardState[iRow, m_iGColLogName] = m_stDispData[iCnt].strLogName;
                        // A row whose state is None keeps its log name, and the columns from
                        // server to error code show "-". Because the error code is "-", the button
                        // stays disabled.
                        if ((FordStatas)m_stDispData[iCnt].wState == FordStatas.None)
                        {
                            for (int iCol = m_iGColSrv; iCol <= m_iGColErrCode; iCol++)
                            {
                                // オンラインロギング設定ファイル転送状態グリッド.転送サーバ～エラーコード
                                grdForwardState[iRow, iCol] = "-";
                            }
                        }
                        else
                        {
                            // オンラインロギング設定ファイル転送状態グリッド.転送サーバ
                            grdForwardState[iRow, m_iGColSrv] = m_stDispData[iCnt].strSrvName;
                            // オンラインロギング設定ファイル転送状態グリッド.転送状態
                            switch ((FordStatas)m_stDispData[iCnt].wState)
                            {
                                // This case is reached only for a state other than None after the
                                // check above. Any value outside 0 to 4 falls through to the
                                // default case and leaves the state cell empty.
                                case FordStatas.None:
                                    grdForwardState[iRow, m_iGColState] = Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardTypeStrNone;
                                    break;
                                case FordStatas.Stop:
                                    grdForwardState[iRow, m_iGColState] = Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardTypeStrStop;
                                    break;
                                case FordStatas.ReTry:
                                    grdForwardState[iRow, m_iGColState] = Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardTypeStrReTry;
                                    break;
                                case FordStatas.Exec:
                                    grdForwardState[iRow, m_iGColState] = Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardTypeStrExec;
                                    break;
                                case FordStatas.Wait:
                                    grdForwardState[iRow, m_iGColState] = Elvivia.SW1DNN_LLUTL.Properties.Resources.FtpForwardTypeStrWait;
                                    break;
                                default:
                                    grdForwardState[iRow, m_iGColState] = "";
                                    break;
                            }
                            // オンラインロギング設定ファイル転送状態グリッド.正常終了回数
                            grdForwardState[iRow, m_iGColNormalEnd] = String.Format("{0:D}", m_stDispData[iCnt].dwCompNum);
                            // オンラインロギング設定ファイル転送状態グリッド.異常終了回数
                            grdForwardState[iRow, m_iGColAbnormalEnd] = String.Format("{0:D}", m_stDispData[iCnt].dwErrNum);
                            // オンラインロギング設定ファイル転送状態グリッド.エラーコード
                            grdForwardState[iRow, m_iGColErrCode] = m_stDispData[iCnt].wErrCode == 0 ? "-" : String.Format("{0:X4}H", m_stDispData[iCnt].wErrCode);
                        }
                    }
                }
                // Runs after all rows are written, because it reads the error code text just set.
                // That text is "-" for a code of 0, or four hex digits followed by H, for example
                // 0x1A2 becomes "01A2H".
                DispGridBtn();
            }
            finally
            {
                // Drawing is turned back on before Refresh, so the grid is painted once with all
                // the new values.
                SendMessage(grdForwardState.Handle, 11, (IntPtr)1, IntPtr.Zero);
                this.grdForwardState.Refresh();
            }
        }

        /// <summary>
        /// Chooses the image for each row's button column from the error code text alone. An empty
        /// cell or "-" gets the disabled image. Any other text gets the enabled image, or the
        /// selected variant when the grid is the active control and the row is the current row.
        /// </summary>
        private void DispGridBtn()
        {
            int iRowCnt = grdForwardState.Rows.Count;
            int iFixCnt = grdForwardState.Rows.Fixed;
            for (int iRow = iFixCnt; iRow < iRowCnt; iRow++)
            {
                // Cells that were never set read as null, and IsNullOrEmpty below treats them the
                // same as empty text.
                string sErrCode = (string)grdForwardState[iRow, m_iGColErrCode];
                if (String.IsNullOrEmpty(sErrCode) ||
                    sErrCode == "-")
                {
                    grdForwardState.SetCellImage(iRow, m_iGColErrBtn, Elvivia.SW1DNN_LLUTL.Properties.Resources.btnDisable);
                }
                else
                {
                    // The selected variant appears only while the grid has focus. Because of this,
                    // Enter, Leave and RowColChange all redraw the images.
                    if (this.ActiveControl == grdForwardState)
                    {
                        if (grdForwardState.Row == iRow)
                        {
                            grdForwardState.SetCellImage(iRow, m_iGColErrBtn, Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnableSel);
                        }
                        else
                        {
                            grdForwardState.SetCellImage(iRow, m_iGColErrBtn, Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnable);
                        }
                    }
                    else
                    {
                        grdForwardState.SetCellImage(iRow, m_iGColErrBtn, Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnable);
                    }
                }
            }

        }
        /// <summary>
        /// エラー履歴ボタンClick
        /// </summary>
        private void btnErrHistory_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Monitoring is suspended while the modal history form is open and is resumed in
                // finally, even if the form throws an exception.
                m_BackgroundWork.SuspendMonitor();
                using (OnlineLoggingForwardHistoryForm form = new OnlineLoggingForwardHistoryForm())
                {
                    if (form.InitForm(this))
                    {
                        form.ShowDialog(this);
                    }
                }
            }
            finally
            {
                // Only a form whose monitoring was not stopped by the user tries to resume. The
                // PLC type and the FTP connection are checked again, and on failure the form
                // switches to the stopped state instead of restarting.
                if (!moniterbox.Stop)
                {
                    bool bRet = true;
                    if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // FTP接続を確認します。
                        bRet = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
                    }
                    else
                    {
                        // 警ナビエラーを表示
                        DataManager data = DataManager.GetInstance();
                        data.ShowNaviErrorMessage();
                        bRet = false;
                    }

                    // 以上が終了すれば、ftp接続でモニター間隔を再開。
                    if (bRet)
                    {
                        m_BackgroundWork.RestartMonitor();
                    }
                    else
                    {
                        ChangeScreenMonitorState(false);
                    }
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// モニタ開始/停止ボタンClick
        /// </summary>
        private void btnMonitorOperate_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            bool bRet = true;
            // moniterbox.Stop being true means monitoring is stopped, so this click starts it. The
            // PLC type is checked and the grid is filled again through InitUpdateGrid before the
            // state changes. Any failure leaves the form stopped.
            if (moniterbox.Stop)
            {
                if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    // 警ナビエラーを表示
                    DataManager data = DataManager.GetInstance();
                    data.ShowNaviErrorMessage();
                    bRet = false;
                }
                if (bRet)
                {
                    bRet = InitUpdateGrid(this); 
                }
            }
            if (bRet)
            {
                // Passing the current Stop value toggles the state. For example, Stop = true calls
                // ChangeScreenMonitorState(true) and monitoring starts, and Stop = false stops it.
                ChangeScreenMonitorState(moniterbox.Stop);
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the button text, the label text and moniterbox.Stop together, and then restarts
        /// or suspends the worker. This requires m_BackgroundWork to exist, so it must run only
        /// after InitForm has succeeded.
        /// </summary>
        public void ChangeScreenMonitorState(bool bMonitoring)
        {
            if (bMonitoring) // モニタリング開始
            {
                btnMonitorOperate.Text = Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingOperationMoniterStop;
                txtMonitorOperation.Text = Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingOperationMoniterRunning;
                moniterbox.Stop = false;

                // 転送中があるかチェック
                bool bRet = true;
                // If some transfer is active, the FTP check is skipped and monitoring restarts
                // directly. Otherwise ChkForwdState has already shown its message, and the PLC
                // type and FTP connection are checked first.
                if (!ChkForwdState())
                {
                    // FTP接続を確認します。
                    if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        bRet = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
                    }
                    else
                    {
                        // 警ナビエラーを表示
                        DataManager data = DataManager.GetInstance();
                        data.ShowNaviErrorMessage();
                        bRet = false;
                    }
                }

                // 以上が終了すれば、ftp接続でモニター間隔を再開。
                if (bRet)
                {
                    m_BackgroundWork.RestartMonitor();
                }
                else
                {
                    // On failure it calls itself with false, which runs only the stop branch, so
                    // the recursion ends after one level.
                    ChangeScreenMonitorState(false);
                }
            }
            else // モニタリング停止
            {
                txtMonitorOperation.Text = Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingOperationMoniterStopped;
                btnMonitorOperate.Text = Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingOperationMoniterStart;

                moniterbox.Stop = true;
                // Stopping only suspends the worker. It is stopped for good only in FormClosing.
                m_BackgroundWork.SuspendMonitor();
            }
        }

        /// <summary>
        /// Form Shown起動
        /// </summary>
        void OnlineLoggingForwardStateForm_Shown(object sender, EventArgs e)
        {
            // Starting the monitoring state here means the information message and the FTP check
            // from ChangeScreenMonitorState appear after the form is visible.
            ChangeScreenMonitorState(true);
        }

        /// <summary>
        /// Form Closing起動
        /// </summary>
        void OnlineLoggingForwardStateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The worker is null when InitForm failed or never ran. Setting it to null after
            // StopMonitor keeps a second closing event from stopping it twice.
            if (m_BackgroundWork!=null)
            {
                m_BackgroundWork.StopMonitor();
                m_BackgroundWork = null;
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 転送状態グリッド 選択行列変更
        /// </summary>
        private void grdForwardState_RowColChange(object sender, EventArgs e)
        {
            // Moves the selected button image to the new current row.
            DispGridBtn();
        }
       /// <summary>
        /// 転送状態グリッドのフォーカスが消失します。
        /// </summary>
        private void grdForwardState_Leave(object sender, EventArgs e)
        {
            DispGridBtn();
        }
        /// <summary>
        /// 転送状態グリッドのフォーカスを取得
        /// </summary>
        private void grdForwardState_Enter(object sender, EventArgs e)
        {
            DispGridBtn();
        }

        /// <summary>
        /// エラーフォームを開く
        /// </summary>
        /// <param name="iRow">開くえラー行</param>
        private void ShowErrorForm(int iRow)
        {
            // The row's error code text decides whether anything opens. A disabled button, with
            // "-" or an empty cell, does nothing. Otherwise the displayed text, for example
            // "01A2H", is passed to the error form.
            string sErrCode = (string)grdForwardState[iRow, m_iGColErrCode];
            if (sErrCode != "-" && !String.IsNullOrEmpty(sErrCode))
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // The same suspend and resume steps as the error history button: monitoring is
                    // paused during the modal form and resumed in finally.
                    m_BackgroundWork.SuspendMonitor();
                    using (OnlineLoggingOperationErrorForm errForm = new OnlineLoggingOperationErrorForm())
                    {
                        errForm.setter(sErrCode, Elvivia.SW1DNN_LLUTL.Properties.Resources.CPUErrHelp);
                        errForm.ShowDialog(this);
                    }
                }
                finally
                {
                    // The connection is checked again before restarting. On failure the form is
                    // switched to the stopped state.
                    if (!moniterbox.Stop)
                    {
                        bool bRet = true;
                        if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            // FTP接続を確認します。
                            bRet = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
                        }
                        else
                        {
                            // 警ナビエラーを表示
                            DataManager data = DataManager.GetInstance();
                            data.ShowNaviErrorMessage();
                            bRet = false;
                        }

                        // 以上が終了すれば、ftp接続でモニター間隔を再開。
                        if (bRet)
                        {
                            m_BackgroundWork.RestartMonitor();
                        }
                        else
                        {
                            ChangeScreenMonitorState(false);
                        }
                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 転送状態グリッド クリック
        /// </summary>
        private void grdForwardState_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // MouseRow and MouseCol give the cell under the pointer. Only a left click on the
                // button column of a data row opens the error form, and clicks on the header row
                // are ignored.
                int iCol = grdForwardState.MouseCol;
                int iRow = grdForwardState.MouseRow;
                // エラー表示
                if (iCol == m_iGColErrBtn && iRow >= grdForwardState.Rows.Fixed)
                {
                    ShowErrorForm(iRow);
                }
            }
        }

        /// <summary>
        /// 転送状態グリッド KeyUpイベント
        /// </summary>
        private void grdForwardState_KeyUp(object sender, KeyEventArgs e)
        {
            // 修飾キー（Ctrl、Shift、Alt の組み合わせ）
            if (e.Modifiers == Keys.None)
            {
                // Space with no modifier keys opens the error form for the current row, just as
                // clicking its button does.
                switch (e.KeyCode)
                {
                    // スペースキー
                    case Keys.Space:
                        {
                            if (grdForwardState.Row >= grdForwardState.Rows.Fixed)
                            {
                                ShowErrorForm(grdForwardState.Row);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 転送状態グリッド KeyDownイベント
        /// </summary>
        private void grdForwardState_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enterキー
                case Keys.Return:
                    {

                        // Enter alone or Shift+Enter opens the error form. KeyActionEnter is None
                        // in the designer, so Enter does not move the grid selection first.
                        if (e.Modifiers == Keys.Shift || e.Modifiers == Keys.None)
                        {
                            if (grdForwardState.Row >= grdForwardState.Rows.Fixed)
                            {
                                ShowErrorForm(grdForwardState.Row);
                            }
                        }
                    }
                    break;
            }
        }

        private void ProgressDlgClose()
        {
            // Does nothing when no dialog is open, so InitForm and InitUpdateGrid can both call it
            // in their finally blocks without closing anything twice.
            if (m_ProgressDlg != null)
            {
                m_ProgressDlg.Close();
                m_ProgressDlg.Dispose();
                m_ProgressDlg = null;
                // バックグラウンドでプログレスが終了すると、OnlineLoggingForwardStateFormが全体が暗くて、
                // フォアグラウンドに戻せないという問題が発生していたので、この行を追加修正
                this.Refresh();
                // バックグラウンドでプログレスが終了すると、OnlineLoggingForwardStateFormが全体が暗くて、
                // グリット上の行選択ができていないので、再選択するためにフォーカスを再取得してもらうための処理
                this.Focus();
            }
        }
    }
}
