/*
 * Shows the transfer state of every logging setting in a grid and keeps it current while
 * monitoring is on. The constructor fits the layout to the CPU type: it hides or adds the retry
 * column and shrinks the grid to four rows for FX5CPU. InitForm must run before the form is shown.
 * It opens communication, fills the grid once under a progress dialog and creates the background
 * worker. The Shown handler then turns monitoring on. UpdateGrid copies fresh data into
 * m_stDispData and draws it, and can be called from a non-UI thread. DispGridBtn, ShowErrorForm
 * and the detail dialogs read the error-code text back out of the grid. Each dialog suspends the
 * monitor and restarts it only if the FTP check passes again.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using C1.Win.C1FlexGrid;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class OnlineLoggingForwardStateForm_LQRCPU : DialogForm
    {
        /// <summary>
        /// Values 0 to 4 are matched against the device state after it is cast to sbyte in
        /// DispForwardState. Any other value leaves the state cell blank.
        /// </summary>
        enum FordStatas : sbyte
        {
            None = 0, //-:無し
            Stop,     //Fwd済
            ReTry,    //リトライ(優先)
            Exec,     //Fwd中
            Wait,     //Wait
        }

        /// <summary>
        /// 転送状態
        /// </summary>
        STFORDSTATE_LLUTIL[] m_stDispData = new STFORDSTATE_LLUTIL[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
		
		// BackgroundWork
		private Unique.LCPU_QCPU_RCPU.LoggingBackgroundWork m_BackgroundWork;

        /// <summary>
        /// Set only after the background worker exists. While it is false, ShowErrMsg does not
        /// touch the monitor, which matters during InitForm because the worker is still null then.
        /// </summary>
        private bool m_bInitFlg;        // モニタ初回起動フラグ(true:モニタ初回起動)

        /// <summary>
        /// Grid column indexes. The designer's merged header, the hidden retry column and the
        /// error-button image all depend on these positions.
        /// </summary>
        public const int m_iGColNo = 0;			//No列
        public const int m_iGColLogName = 1;	//ロギング設定名称列
        public const int m_iGColSrv = 2;		//接続先設定名称列
        public const int m_iGColState = 3;		//転送状態列
        public const int m_iGColNormalEnd = 4;	//正常転送完了回数列
        public const int m_iGColAbnormalEnd = 5;//異常転送完了回数列
        public const int m_iGColRetryCount = 6;	//リトライ回数列
        public const int m_iGColErrCode = 7;	//エラーコード
        public const int m_iGColErrBtn = 8;     //エラー情報

        /// <summary>
        /// Number of data rows the grid shows normally. For FX5CPU it shows m_iGridRowFX5CPU rows,
        /// and the difference drives how far the form shrinks.
        /// </summary>
        private int m_iGridRow = 10;
        private int m_iGridRowFX5CPU = 4;

        /// <summary>
        /// Used only by DispForwardState, to pause and resume grid painting around a full redraw.
        /// </summary>
        private static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            // User32 on Windows; where it is missing, the window's own WndProc (see Program.SendMessage).
            return Program.SendMessage(hWnd, Msg, wParam, lParam);
        }

        /// <summary>ダイアログ用処理中ダイアログ</summary>
        private CtrlProgressDlg m_ProgressDlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public OnlineLoggingForwardStateForm_LQRCPU()
        {
            // Must come first, because every step below reads and resizes controls that
            // InitializeComponent creates.
            InitializeComponent();

            DataManager stDataManager = DataManager.GetInstance();

            // L/Q series data never fills the retry column, so it is hidden. Other series keep the
            // column, and the form, group box and grid widen by its displayed width so no other
            // column is squeezed. The close button shifts right by the same amount.
            if (stDataManager.ProjectData.ProjectFileData.IsLCPU_QCPU())
            {
                //リトライ回数列は非表示
                grdForwardState.Cols[m_iGColRetryCount].Visible = false;
            }
            else
            {
                //リトライ回数の幅の計算
                int iColRetWidthPix = grdForwardState.Cols[m_iGColRetryCount].WidthDisplay;

                //フォーム幅
                Size = new System.Drawing.Size(Size.Width + iColRetWidthPix, Size.Height);
                //グループボックス
                gbxForwardState.Size = new System.Drawing.Size(gbxForwardState.Size.Width + iColRetWidthPix, gbxForwardState.Size.Height);
                //グリッド
                grdForwardState.Size = new System.Drawing.Size(grdForwardState.Size.Width + iColRetWidthPix, grdForwardState.Size.Height);
                //dialogbutton
                btnClose.Location = new System.Drawing.Point(btnClose.Location.X + iColRetWidthPix, btnClose.Location.Y);
            }


            //接続先Name作成
            string strSrvName = stDataManager.AttachedData.ConnectSettingData.StrConnectRoute;

            // The title adds the series name and connection route to the designer's title text in
            // the pattern "title - series(route)". The else branch covers any series not tested
            // above.
            if (stDataManager.ProjectData.ProjectFileData.IsLCPU())
            {
                // Format slots: {0} is the current title, {1} the series name, {2} the route.
                this.Text = //転送状態確認
                    string.Format( "{0} - {1}({2})"
                    //PLCシリーズ
                    , this.Text, Resources.LCPUSeriesName, strSrvName);
            }
            else if (stDataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                // Same title pattern as the LCPU branch, using the RCPU series name.
                this.Text = //転送状態確認
                    string.Format("{0} - {1}({2})"
                    //PLCシリーズ
                    , this.Text, Resources.RCPUSeriesName, strSrvName);
            }
            else if (stDataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                // Same title pattern, using the FX5CPU series name.
                this.Text = //転送状態確認
                   string.Format("{0} - {1}({2})"
                   //PLCシリーズ
                   , this.Text, Resources.FX5CPUSeriesName, strSrvName);
            }
            else if (stDataManager.ProjectData.ProjectFileData.IsLHCPU())
            {
                // Same title pattern, using the LHCPU series name.
                this.Text = //転送状態確認
                    string.Format("{0} - {1}({2})"
                    //PLCシリーズ
                    , this.Text, Resources.LHCPUSeriesName, strSrvName);
            }
            else
            {
                // Fallback title for every other series, using the QCPU connect-setting name.
                this.Text = //転送状態確認
                    string.Format("{0} - {1}({2})"
                    //PLCシリーズ
                    , this.Text, Resources.QCPUSeriesConnectSettingName, strSrvName);
            }

            // Joins the header cells of the error-code and error-button columns into one caption.
            // This works because the designer sets AllowMerging to Custom.
            grdForwardState.MergedRanges.Add(grdForwardState.GetCellRange(0, m_iGColErrCode, 0, m_iGColErrBtn));
            
            // FX5CPU shows only four data rows, so the grid, group box and form lose the height of
            // the six unused rows. For example, if the first data row is 19 pixels high, 19 × (10
            // − 4) = 114 pixels are removed.
            if (stDataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                //余白分縮める
                int iHeightPix = grdForwardState.Rows[grdForwardState.Rows.Fixed].HeightDisplay * (m_iGridRow - m_iGridRowFX5CPU);
                // Cutting Rows.Count also limits DispForwardState, whose loop stops at the grid's
                // last row.
                grdForwardState.Rows.Count = grdForwardState.Rows.Fixed + m_iGridRowFX5CPU;
                grdForwardState.Height = grdForwardState.Height - iHeightPix;
                Height = Height - iHeightPix;
                gbxForwardState.Height = gbxForwardState.Height - iHeightPix;
                // The buttons sit below the group box, so they move up by the same amount. Only
                // their Y coordinate changes.
                btnErrHistory.Location = new System.Drawing.Point(btnErrHistory.Location.X, btnErrHistory.Location.Y - iHeightPix);
                btnClose.Location = new System.Drawing.Point(btnClose.Location.X, btnClose.Location.Y - iHeightPix);
            }

            //Grid初期表示
            int iRowCount = grdForwardState.Rows.Count;
            // Rows alternate between two styles by absolute row index: even rows take CustomStyle2
            // and odd rows CustomStyle1. This runs after the FX5CPU row cut, so only the remaining
            // rows are styled.
            for(int i = grdForwardState.Rows.Fixed; i < iRowCount;i++)
            {
                //偶数
                if (i % 2 == 0)
                {
                    grdForwardState.Rows[i].Style = grdForwardState.Styles["CustomStyle2"];
                }
                else
                {
                    grdForwardState.Rows[i].Style = grdForwardState.Styles["CustomStyle1"];
                }
            }
        }

        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        public bool InitForm(Form owner)
        {
            // Returns false if communication cannot start or the first grid fill fails. In that
            // case no background worker is created and the form should not be shown.
            bool bRet = true;

            //CPUとの通信開始
            DataManager stDataManager = DataManager.GetInstance();
            // On failure the error is shown and the method returns before any progress dialog
            // exists.
            uint uiRet = stDataManager.StartUseCab();
            if(uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                stDataManager.ShowNaviErrorMessage();
                bRet = false;
                return bRet;
            }

            //オーナーウィンドウが未設定の時はメインウィンドウを設定
            if(owner == null)
            {
                // With no owner given, the first open form is used as the parent of the progress
                // dialog.
                owner = Application.OpenForms[0];
            }

            //メッセージボックスハンドル未生成なら...
            if( m_ProgressDlg == null )
            {
                //表示用の進行中ダイアログを生成
                m_ProgressDlg = new CtrlProgressDlg();
                // Title, message and marquee style must be set before Show.
                m_ProgressDlg.Title = Resources.MessageBoxCaption;						//標題
                m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;	//メッセージ
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;							//表示スタイル
                // InitUpdateGrid finds this dialog already created, so it reuses it instead of
                // opening a second one.
                m_ProgressDlg.Show(owner, false, false);
            }

            // InitUpdateGrid closes the dialog itself. The later ProgressDlgClose is then
            // harmless, and it still closes the dialog if InitUpdateGrid throws.
            try
            {
                bRet = InitUpdateGrid(owner);

                if (bRet)
                {
					// BackgroundWorkを起動
					m_BackgroundWork = new Unique.LCPU_QCPU_RCPU.LoggingBackgroundWork(this);
					// The worker is created after the first successful fill, so it starts from
					// data already on screen.
					m_BackgroundWork.StartMonitor(false);

					// From here on, a fetch error also switches the screen to the stopped state.
					m_bInitFlg = true;
                }
            }
            finally
            {
                ProgressDlgClose();
            }

            return bRet;
        }

        /// <summary>
        /// Runs the FTP unit check and then a full fetch and redraw, both under the progress
        /// dialog. Called from InitForm and when monitoring is restarted from the stopped state.
        /// </summary>
        public bool InitUpdateGrid(Form owner)
        {
            //メッセージボックスハンドル未生成なら...
            if (m_ProgressDlg == null)
            {
                //表示用の進行中ダイアログを生成
                m_ProgressDlg = new CtrlProgressDlg();
                m_ProgressDlg.Title = Resources.MessageBoxCaption;						//標題
                m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;	//メッセージ
                m_ProgressDlg.Style = ProgressBarStyle.Marquee;							//表示スタイル
                m_ProgressDlg.Show(owner, false, false);
            }

            bool bRet = true;
            try
            {
                // If the check fails, the grid is not refreshed and false is returned.
                bRet = DZClientlibCommunication.ChkUnitFtpFunc(owner, m_ProgressDlg);
                if (bRet)
                {
                    bRet = UpdateGrid();
                }
            }
            finally
            {
                // Closes the dialog even when the check or the fetch throws, so no orphan progress
                // window stays open.
                ProgressDlgClose();
            }
            return bRet;
        }

        /// <summary>
        /// 転送状態チェック
        /// </summary>
        /// <returns></returns>
        private bool ChkForwdState()
        {
            // Returns true as soon as one setting is running, retrying or waiting. Null entries
            // are skipped.
            bool bRet = false;
            // Bound is the logging-setting maximum, the same count used to size m_stDispData.
            for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (m_stDispData[i] != null)
                {
                    if (m_stDispData[i].wState == (int)DZClientlib.DZStruct.STFORDSTATE_LLUTIL.Types.STATUS.EXEC || 
                     m_stDispData[i].wState == (int)DZClientlib.DZStruct.STFORDSTATE_LLUTIL.Types.STATUS.RETRY ||
                     m_stDispData[i].wState == (int)DZClientlib.DZStruct.STFORDSTATE_LLUTIL.Types.STATUS.WAIT)
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            // With nothing in progress, the user is told so before the caller goes on to re-check
            // the FTP unit.
            if (!bRet)
            {
				MessageBox.Show(this, //「転送状態がありません。」
				Resources.FtpForwardStateNothingMsg, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return bRet;
        }

		/// <summary>
		/// 転送状態更新
		/// </summary>
		public bool UpdateGrid()
        {
            //最新のデータ取得
            bool bRet = GetForwardState();
            // On fetch failure nothing is drawn, so the grid keeps its previous contents.
            if (bRet)
            {
                // Called from the background worker, the draw is queued to the UI thread. The
                // return value then reflects only the fetch, not the draw.
                if (grdForwardState.InvokeRequired)
                {
					//別スレッドからGUIスレッドへのブロッキング要求はデッドロックの危険
					//このためBeginInvokeで非同期呼び出しを行います

                    this.BeginInvoke((MethodInvoker)DispForwardState);
                    return bRet;
                }
                DispForwardState();
            }
            return bRet;
        }

        /// <summary>
        /// 最新の転送状態を取得
        /// </summary>
        /// <returns>取得したデータ状態</returns>
        private bool GetForwardState()
        {
            // The array goes by ref, so it may be replaced by whatever the communication layer
            // returns for all settings at once.
            bool bRet = true;

            //PLC転送状態取得(全数)
            uint uiRet = DZClientlibCommunication.GetForwardState(ref m_stDispData);
            // On error the message must be shown on the UI thread. From a worker thread it is
            // posted asynchronously with the error code as its argument.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //別スレッドで動作していた場合
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new OperateMsgDelegate(ShowErrMsg), new object[] { uiRet });
                }
                else
                {
                    // On the UI thread the progress dialog is closed first, so the error message
                    // is not shown while the marquee dialog is still open.
                    ProgressDlgClose();

                    ShowErrMsg(uiRet);
                }
                // Returned so UpdateGrid skips drawing.
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Signature used to post ShowErrMsg to the UI thread with its error code.
        /// </summary>
        private delegate void OperateMsgDelegate(uint uiErrorCode);


        /// <summary>
        /// Shows the navigation error text for the code. Once initialisation has finished, it also
        /// puts the screen into the stopped state, which suspends the worker.
        /// </summary>
        private void ShowErrMsg(uint uiErrorCode)
        {
            // A fresh communication instance is made only to display the message.
            var clibCom = new DZClientlibCommunication();
            clibCom.ShowNaviErrorMessage(uiErrorCode);

			// During InitForm this flag is still false, so no call reaches the worker, which does
			// not exist yet.
			if( m_bInitFlg ) {
				// 初期起動時は、モニタを停止状態にする
				ChangeScreenMonitorState( false );
			}
        }
        /// <summary>
        /// 転送状態を表示
        /// </summary>
        private void DispForwardState()
        {
            //ちらつき防止
            SendMessage(grdForwardState.Handle, 11, (IntPtr)0, (IntPtr)0);

            // The finally block resumes painting even if filling the grid throws, so the grid does
            // not stay frozen.
            try
            {
                //グリッドの表示データを編集
                int iRowCount = grdForwardState.Rows.Count;
                // Needed to blank every column of an empty row, including the error-button column.
                int iColCount = grdForwardState.Cols.Count;

                //No毎にGRID表示
                for (int iRow = grdForwardState.Rows.Fixed, iNo = 0; iRow < iRowCount && iNo < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); iRow++, iNo++)
                {
                    //先頭に
                    grdForwardState[iRow, m_iGColNo] = string.Format("{0:D2}", iRow);

                    // A missing entry or an empty logging name marks an unused slot. The whole row
                    // is cleared so values from an earlier poll do not remain.
                    if (m_stDispData[iNo] == null || (string.IsNullOrEmpty(m_stDispData[iNo].strLogName)))
                    {
                        //内容を空白に
                        for (int iCol = m_iGColNo + 1; iCol < iColCount; iCol++)
                        {
                            grdForwardState[iRow, iCol] = "";
                        }
                    }
                    else
                    {
                        //ロギング設定名称
                        grdForwardState[iRow, m_iGColLogName] = m_stDispData[iNo].strLogName;

                        //転送状態
                        if ((sbyte)m_stDispData[iNo].wState == (sbyte)DZClientlib.DZStruct.STFORDSTATE_LLUTIL.Types.STATUS.NONE)
                        {
                            // A setting with state NONE shows "-" in columns 2 to 7 (server
                            // through error code). Because the error code is "-", DispGridBtn then
                            // shows the disabled button.
                            for (int iCol = m_iGColNo + 2; iCol <= m_iGColErrCode; iCol++)
                            {
                                grdForwardState[iRow, iCol] = "-";
                            }
                        }
                        else
                        {
                            //接続先設定名称
                            DataManager stDataManager = DataManager.GetInstance();

                            // L/Q series show only the server name. Other series show host and
                            // server as "host(server)", with "-" for an empty server. For example,
                            // host "plc01" with no server gives "plc01(-)".
                            if (stDataManager.ProjectData.ProjectFileData.IsLCPU_QCPU())
                            {
                                grdForwardState[iRow, m_iGColSrv] = m_stDispData[iNo].strSrvName;
                            }
                            else
                            {
                                // An empty host name falls back to the server name alone.
                                if(m_stDispData[iNo].strHostName != string.Empty)
                                {
                                    string strHostName = string.Empty;
                                    if (string.IsNullOrEmpty(m_stDispData[iNo].strSrvName))
                                    {
                                        strHostName = "-";
                                    }
                                    else
                                    {
                                        strHostName = m_stDispData[iNo].strSrvName;
                                    }

                                    grdForwardState[iRow, m_iGColSrv] = m_stDispData[iNo].strHostName + "(" + strHostName + ")";
                                }
                                else
                                {
                                    grdForwardState[iRow, m_iGColSrv] = m_stDispData[iNo].strSrvName;
                                }
                            }

                            // wState is cast to sbyte and then to the local enum, so only the
                            // values 0 to 4 select a text.
                            switch ((FordStatas)(sbyte)(m_stDispData[iNo].wState))
                            {
                                case FordStatas.None://-
                                    grdForwardState[iRow, m_iGColState] = Resources.FtpForwardTypeStrNone;
                                    break;
                                case FordStatas.Stop://Fwd済
                                    grdForwardState[iRow, m_iGColState] = Resources.FtpForwardTypeStrStop;
                                    break;
                                case FordStatas.ReTry://リトライ
                                    grdForwardState[iRow, m_iGColState] = Resources.FtpForwardTypeStrReTry;
                                    break;
                                case FordStatas.Exec://Fwd中
                                    grdForwardState[iRow, m_iGColState] = Resources.FtpForwardTypeStrExec;
                                    break;
                                case FordStatas.Wait://Wait
                                    grdForwardState[iRow, m_iGColState] = Resources.FtpForwardTypeStrWait;
                                    break;
                                default:
                                    grdForwardState[iRow, m_iGColState] = "";
                                    break;
                            }

							//転送回数
							grdForwardState[iRow, m_iGColNormalEnd] = string.Format( "{0:D}", m_stDispData[iNo].dwCompNum);	//正常

							// Both counters are printed in plain decimal with no padding.
							grdForwardState[iRow, m_iGColAbnormalEnd] = string.Format("{0:D}", m_stDispData[iNo].dwErrNum);	//異常


							// Filled only where the constructor left the retry column visible.
							if (!stDataManager.ProjectData.ProjectFileData.IsLCPU_QCPU())
                            {
                                grdForwardState[iRow, m_iGColRetryCount] = string.Format("{0:D}", m_stDispData[iNo].dwRetryNum);	//リトライ
                            }

                            //エラーコード
                            grdForwardState[iRow, m_iGColErrCode] = (m_stDispData[iNo].wErrCode == 0) ? "-" : string.Format("{0:X4}H", m_stDispData[iNo].wErrCode);

                        }
                    }
                }

                //ボタン表示
                DispGridBtn();
            }
            finally
            {
                //ちらつき防止解除
                SendMessage(grdForwardState.Handle, 11, (IntPtr)1, (IntPtr)0);
                // Forces an immediate repaint after painting resumes, so the new values appear at
                // once.
                grdForwardState.Refresh();
            }

        }

        /// <summary>
        /// ボタン表示
        /// </summary>
        private void DispGridBtn()
        {

            // Reads the error-code text DispForwardState wrote, so it must run after each redraw.
            // It is also re-run when focus or the current row changes.
            int iRowCount = grdForwardState.Rows.Count;

            //エラー列
            for (int iRow = grdForwardState.Rows.Fixed; iRow < iRowCount; iRow++)
            {
                //エラーコード
                string strErrCode = (string)grdForwardState[iRow, m_iGColErrCode];
                // "-" and empty both mean no error detail, so the button is drawn disabled. Row
                // clicks on such rows do nothing in ShowErrorForm.
                if (string.IsNullOrEmpty(strErrCode) || strErrCode == "-")
                {
                    //詳細なし
                    grdForwardState.SetCellImage(iRow, m_iGColErrBtn, global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.btnDisable);
                }
                else
                {
                    // The highlighted button image goes only on the current row, and only while
                    // the grid has focus. Leaving the grid redraws every button with the plain
                    // image.
                    if (this.ActiveControl == grdForwardState)
                    {
                        if (grdForwardState.Row == iRow)
                        {
                            grdForwardState.SetCellImage(iRow, m_iGColErrBtn, global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnableSel);
                        }
                        else
                        {
                            grdForwardState.SetCellImage(iRow, m_iGColErrBtn, global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnable);
                        }
                    }
                    else
                    {
                        grdForwardState.SetCellImage(iRow, m_iGColErrBtn, global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.btnEnable);
                    }
                }
            }
        }
        #region //イベント:クリック

        /// <summary>
        /// エラー履歴ボタンクリック
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnErrHistory_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset in finally, whether the history dialog opens, fails to
            // initialise or throws.
            Cursor.Current = Cursors.WaitCursor;

			// The monitor is suspended for the whole time the history dialog is open. The finally
			// block decides whether to resume it.
			try {
				//Monitor停止
				m_BackgroundWork.SuspendMonitor();

				//エラー履歴表示
				using (OnlineLoggingForwardHistoryForm Form = new OnlineLoggingForwardHistoryForm())
				{
					//ダイアログ初期化
					if (Form.InitForm(this))
					{
						//ダイアログ表示
						Form.ShowDialog(this);
					}
				}
			} finally {
				// モニタ中の場合は、LCPU Ftpチェックを行った上で、Monitor再開
				if (!moniterbox.Stop) {
					// The monitor is resumed only if the PLC type check and the FTP unit check
					// both pass again. Otherwise the screen switches to stopped.
					bool blRet = true;
					if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS) {
						blRet = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
					}
					else {
						DataManager.GetInstance().ShowNaviErrorMessage();
						blRet = false;
					}

					if (blRet) {
						m_BackgroundWork.RestartMonitor();
					}
					else {
						ChangeScreenMonitorState( false );
					}

				}

				// Runs on every path, including when monitoring was already stopped.
				Cursor.Current = Cursors.Default;
			}
			
        }
		#endregion

        /// <summary>
        /// モニタ状態変更
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnMonitorOperate_Click( object sender, EventArgs e ) {
            // Turns monitoring on or off. Going from stopped to running first re-checks the PLC
            // and refreshes the grid.
            Cursor.Current = Cursors.WaitCursor;
            bool blRet = true;

			// モニタ停止状態なら...
			if (moniterbox.Stop)
			{
				//CPUと通信を開始し、Ftpがアイドル状態か確認する
				if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
				{
					//NAVIコンポーネントエラー表示
					DataManager.GetInstance().ShowNaviErrorMessage();
					// Failure leaves the screen in its current state, because the toggle below is
					// skipped.
					blRet = false;
				}

                if (blRet)
                {
                    // Refreshes the grid under its own progress dialog before monitoring resumes.
                    blRet = InitUpdateGrid(this);
                }

            }


            if (blRet)
            {
                // Passing the current Stop flag flips the state. When stopped, Stop is true, so
                // true turns monitoring on. When running, Stop is false, so false stops it.
                ChangeScreenMonitorState(moniterbox.Stop);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets the button and label texts and the animation flag, then resumes or suspends the
        /// worker. Requires m_BackgroundWork to be set.
        /// </summary>
        public void ChangeScreenMonitorState(bool bMonitoring)
        {
            if (bMonitoring)
            {
                btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStop;
                txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterRunning;
                moniterbox.Stop = false;

                // If nothing is transferring, a notice is shown and the FTP unit is checked again
                // before resuming.
                bool ret = true;
                if (!ChkForwdState())
                {
                    //表示を実状態に合わせる
                    if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        ret = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
                    }
                    else
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        ret = false;
                    }
                }

                if(ret)
                {
                    // Called only after every check passed.
                    m_BackgroundWork.RestartMonitor();
                }
                else
                {
                    // A failed check falls back to the stopped branch, so the labels never show
                    // "running" while the worker is suspended.
                    ChangeScreenMonitorState(false);
                }
            }
            else
            {
                // Stopping needs no device check. It updates the texts and suspends the worker.
                txtMonitorOperation.Text = Resources.OnlineLoggingOperationMoniterStopped;
                btnMonitorOperate.Text = Resources.OnlineLoggingOperationMoniterStart;
                moniterbox.Stop = true;

                // Suspend only. The worker is fully stopped in FormClosing.
                m_BackgroundWork.SuspendMonitor();
            }
        }

        #region //フォーム
        /// <summary>
        /// フォーム 表示時
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void OnlineLoggingForwardStateForm_Shown(object sender, EventArgs e)
        {
            // Monitoring starts once the form is visible, so any notice or error from the checks
            // has a visible owner.
            ChangeScreenMonitorState(true);
        }

        /// <summary>
        /// フォーム 終了時
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void OnlineLoggingForwardStateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker lives until the form closes, including while a child dialog had it
            // suspended.
            Cursor.Current = Cursors.WaitCursor;

			// エラー詳細を表示中の場合もあるので、BackgroundworkはForm終了時に停止
			if ( m_BackgroundWork != null ) {
				// Clearing the field lets a repeated close skip this block.
				m_BackgroundWork.StopMonitor();
				m_BackgroundWork = null;
			}

            // Restores the cursor once the worker has stopped.
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region //その他のイベント

        /// <summary>
        /// グリッド行フォーカス変更
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_RowColChange(object sender, EventArgs e)
        {
            // Moves the highlighted button image to the new current row.
            DispGridBtn();
        }
        /// <summary>
        /// グリッド フォーカス変更
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_Leave(object sender, EventArgs e)
        {
            // Leaving the grid turns the highlighted image back to the plain one.
            DispGridBtn();
        }
        /// <summary>
        /// グリッド フォーカス変更
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_Enter(object sender, EventArgs e)
        {
            // Entering the grid highlights the current row's button.
            DispGridBtn();
        }

        /// <summary>
        /// エラー詳細を表示
        /// </summary>
        /// <param name="iRow"></param>
        private void ShowErrorForm(int iRow)
        {
            //エラーコードが取得されているなら表示
            string strErr = (string)grdForwardState[iRow, m_iGColErrCode];

            // Only a real error code opens the detail dialog. Empty and "-" cells do nothing.
            if (strErr != "-" && !string.IsNullOrEmpty(strErr))
            {
                // The monitor stays suspended while the detail dialog is modal. The finally block
                // resumes it under the same checks as the history button.
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Monitor停止,FTPリトライ時のDZを考慮しPLCと常に通信中の状態はモニタできない
                    m_BackgroundWork.SuspendMonitor();

                    //定周期モニタ停止状態でエラー詳細表示
                    using (OnlineLoggingOperationErrorForm Form = new OnlineLoggingOperationErrorForm())
                    {
                        // The help resource passed with the code depends on the CPU series. Any
                        // series not tested here uses the QnUCPU text.
                        DataManager stDataManager = DataManager.GetInstance();
                        if (stDataManager.ProjectData.ProjectFileData.IsLCPU())
                        {
                            Form.setter(strErr, Resources.CPUErrHelp);
                        }
                        else if (stDataManager.ProjectData.ProjectFileData.IsRCPU())
                        {
                            Form.setter(strErr, Resources.CPUErrHelp2_RCPU);
                        }
                        else if (stDataManager.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            Form.setter(strErr, Resources.CPUErrHelp2_FX5CPU);
                        }
                        else if (stDataManager.ProjectData.ProjectFileData.IsLHCPU())
                        {
                            Form.setter(strErr, Resources.CPUErrHelp2_LHCPU);
                        }
                        else
                        {
                            Form.setter(strErr, Resources.CPUErrHelp2_QnUCPU);
                        }
                        // Modal, so the finally block runs only after the user closes it.
                        Form.ShowDialog(this);
                    }
                }
                finally
                {
                    // モニタ中の場合は、LCPU Ftpチェックを行った上で、Monitor再開
                    if (!moniterbox.Stop)
                    {
                        // Resumes only if still in monitoring mode and both checks pass again.
                        // Otherwise the screen switches to stopped.
                        bool blRet = true;
                        if (DataManager.CheckPLCType() == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            blRet = DZClientlibCommunication.ChkUnitFtpFunc(this, null);
                        }
                        else
                        {
                            DataManager.GetInstance().ShowNaviErrorMessage();
                            blRet = false;
                        }

                        if (blRet)
                        {
                            m_BackgroundWork.RestartMonitor();
                        }
                        else
                        {
                            ChangeScreenMonitorState(false);
                        }

                    }

                    // Runs only when an error code was present, because the wait cursor is set
                    // only inside that branch.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// グリッド マウスクリック
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click on the error-button column of a data row opens details. Header
            // clicks have a row index below Fixed and are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // MouseCol and MouseRow give the cell under the pointer, which may differ from the
                // current selection.
                int iCol = grdForwardState.MouseCol;
                int iRow = grdForwardState.MouseRow;

                if (iCol == m_iGColErrBtn && iRow >= grdForwardState.Rows.Fixed)
                {
                    //エラー詳細を表示
                    ShowErrorForm(iRow);
                }
            }
        }

        /// <summary>
        /// グリッド キー押下後
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_KeyUp(object sender, KeyEventArgs e)
        {
            // Space with no modifier key opens details for the current row. It is handled on
            // key-up.
            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Space)
                {
                    if (grdForwardState.Row >= grdForwardState.Rows.Fixed)
                    {
                        //エラー詳細を表示
                        ShowErrorForm(grdForwardState.Row);
                    }
                }
            }
        }

        /// <summary>
        /// グリッド キー押下
        /// </summary>
        /// <param name="sender">発生したインスタンス</param>
        /// <param name="e">発生したイベントの情報</param>
        private void grdForwardState_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, alone or with Shift, opens details for the current row. The designer sets
            // KeyActionEnter to None, so Enter does not move the selection first.
            if (e.KeyCode == Keys.Return)
            {
                // Other modifier combinations with Enter are ignored.
                if (e.Modifiers == Keys.Shift || e.Modifiers == Keys.None)
                {
                    if (grdForwardState.Row >= grdForwardState.Rows.Fixed)
                    {
                        //エラー詳細を表示
                        ShowErrorForm(grdForwardState.Row);
                    }
                }
            }

        }

        #endregion
		
		#region プログレスダイアログクローズ
		/// <summary>
		/// プログレスダイアログの閉じ処理。
		/// </summary>
		private void ProgressDlgClose() {
			// The null check makes repeated calls harmless. InitForm and InitUpdateGrid both call
			// this in their finally blocks.
			if( m_ProgressDlg != null ) {
				m_ProgressDlg.Close();
				m_ProgressDlg.Dispose();
				m_ProgressDlg = null;

				// Repaints the form and takes back focus once the marquee dialog is gone.
				Refresh();
				Focus();
			}
		}
		#endregion
    }
}
