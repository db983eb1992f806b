/*
 * Shows an extraction error history table read from the connected PLC over FTP, with buttons to
 * reload it or clear it on the unit, a menu item to copy selected rows, and a detail dialog for
 * each error code. The constructor sizes the grid and sets the title by CPU series, and maps the
 * type column's values to text. InitForm and the reload button run UpdateGrid, which checks the
 * PLC and FTP, fetches the table through GetHistoryData and fills the grid in DispHistoryData. The
 * sort history in m_SortColList and m_SortFlgList is shared by the sort events and
 * DispHistoryData, so a reload re-applies the user's earlier sorts. Detail button images are
 * redrawn whenever focus, the current cell or the sort changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Threading;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
	/// <summary>
	/// 取出しエラー履歴画面
	/// </summary>
	public partial class OnlineLoggingForwardHistoryForm : DialogForm
	{
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggingForwardHistoryForm()
        {
            // Runs first so the designer's sizes and its 31-row grid exist before the code below
            // adjusts them.
            InitializeComponent();

//RのFTP遅延対応でフォームサイズ修正
            DataManager dt = DataManager.GetInstance();
            // For R base and FX5 CPUs the grid drops from 31 rows to 21, and the form, the grid
            // and all three buttons are shrunk or moved up by the same amount so the layout stays
            // aligned; the history buffer is sized further down, so it follows the new row count.
            if (dt.ProjectData.ProjectFileData.IsRBaseCPU() || dt.ProjectData.ProjectFileData.IsFX5CPU())
            {
                // グリッドの行数を少なくした状態でサイズを再計算、ボタンの座標を再計算する
                this.grdForwardHistory.Rows.Count = 21;
                // Ten removed rows times the designer's default row height of 16 gives 160 pixels;
                // the zh-CN height change comes later in the constructor, so it does not affect
                // this figure.
                int changeSize = this.grdForwardHistory.Rows.DefaultSize * 10;
                this.Size = new Size(this.Size.Width, this.Size.Height - changeSize);
                btnClose.Location = new Point(btnClose.Location.X, btnClose.Location.Y - changeSize);
                btnHisClear.Location = new Point(btnHisClear.Location.X, btnHisClear.Location.Y - changeSize);
                btnUpdate.Location = new Point(btnUpdate.Location.X, btnUpdate.Location.Y - changeSize);
                grdForwardHistory.Size = new Size(grdForwardHistory.Size.Width, grdForwardHistory.Size.Height - changeSize);
            }

            // Connection route text, shown in brackets at the end of the title.
            string strConnectMethod = DataManager.GetInstance().AttachedData.ConnectSettingData.StrConnectRoute;

            // The title becomes the designer title plus ' - series(route)'; the series are checked
            // in the order L, R, FX5, LH with Q as the fallback, the same order ShowErrorForm
            // uses.
            if (dt.ProjectData.ProjectFileData.IsLCPU())
            {
                this.Text = string.Format("{0} - {1}({2})", this.Text, Resources.LCPUSeriesName, strConnectMethod);
            }
            else if (dt.ProjectData.ProjectFileData.IsRCPU())
            {
                this.Text = string.Format("{0} - {1}({2})", this.Text, Resources.RCPUSeriesName, strConnectMethod);
            }
            else if (dt.ProjectData.ProjectFileData.IsFX5CPU())
            {
                this.Text = string.Format("{0} - {1}({2})", this.Text, Resources.FX5CPUSeriesName, strConnectMethod);
            }
            else if (dt.ProjectData.ProjectFileData.IsLHCPU())
            {
                this.Text = string.Format("{0} - {1}({2})", this.Text, Resources.LHCPUSeriesName, strConnectMethod);
            }
            else 
            {
                this.Text = string.Format("{0} - {1}({2})", this.Text, Resources.QCPUSeriesConnectSettingName, strConnectMethod);
            }

            //ソート可にする
            this.grdForwardHistory.AllowSorting = AllowSortingEnum.SingleColumn;
            //ソートに使用する列挙リストを用意する
            SortedList<sbyte, string> slSort = new SortedList<sbyte, string>();
            // The type column stores an ErrType value as sbyte and this map turns it into display
            // text, so a sort orders the cells by number while they show text; Unknown shows as
            // empty.
            slSort.Add((sbyte)ErrType.Unknown, "");
            slSort.Add((sbyte)ErrType.ERR, Resources.FtpErrHisTypeStringErr);
            slSort.Add((sbyte)ErrType.ReTry, Resources.FtpErrHisTypeStringRetry);
            //Gridのアイコンの列にあてる
            this.grdForwardHistory.Cols[m_iGColType].DataMap = slSort;
            
            // 履歴テーブルはFixed行数を除いた行数分
            m_stDispDataAry = new STFORDHISTORY_LLUTIL[grdForwardHistory.Rows.Count - grdForwardHistory.Rows.Fixed];

            //_ZH_CN_START
            if(Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            { 
                // 表示行数の設定
                grdForwardHistory.Rows.DefaultSize  = 19;
            }
            //_ZH_CN_END
        }
        #endregion

        #region 定数定義
        /// <summary>
        /// グリッド列　ステータスアイコン
        /// </summary>
        public const int m_iGColType = 0;
        /// <summary>
        /// グリッド列　日時
        /// </summary>
        public const int m_iGColTime = 1;
        /// <summary>
        /// グリッド列　リトライ回数
        /// </summary>
        public const int m_iGColLogNo = 2;
        /// <summary>
        /// グリッド列　ファイル名
        /// </summary>
        public const int m_iGColLogFile = 3;
        /// <summary>
        /// グリッド列　サーバー名
        /// </summary>
        public const int m_iGColSrv = 4;
        /// <summary>
        /// グリッド列　エラーコード
        /// </summary>
        public const int m_iGColErrCode = 5;
        /// <summary>
        /// グリッド列　詳細ボタン
        /// </summary>
        public const int m_iGColErrBtn = 6;
        #endregion

        #region メンバ変数
        /// <summary>
        /// 待ち画面
        /// </summary>
        private CtrlProgressDlg m_ProgressDlg = null;
        /// <summary>
        /// 表示用データ配列
        /// </summary>
        private STFORDHISTORY_LLUTIL[] m_stDispDataAry = null;
        /// <summary>
        /// ソートするカラム番号を格納するリスト
        /// </summary>
        private List<int> m_SortColList = new List<int>();
        /// <summary>
        /// 昇順、降順を格納するリスト
        /// </summary>
        private List<SortFlags> m_SortFlgList = new List<SortFlags>();
        #endregion
        #region Win32 API
        /// <summary>
        /// ウィンドウにメッセージを送信する
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        private static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            // User32 on Windows; where it is missing, the window's own WndProc (see Program.SendMessage).
            return Program.SendMessage(hWnd, Msg, wParam, lParam);
        }
        #endregion

    	#region Formの初期化
		/// <summary>
		/// Formの初期化
		/// </summary>
		/// <param name="owner">親ウィンドウ</param>
		/// <returns>判定</returns>
		public bool InitForm(Form owner)
		{
			//Nullならば先頭のフォーム
            if (owner == null)
            {
                // With no owner given, the first form in Application.OpenForms becomes the parent
                // for the progress and message dialogs.
                owner = Application.OpenForms[0];
            }

			//表更新
			return UpdateGrid(owner);
		}

        /// <summary>
        /// 表更新
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <returns>判定</returns>
        private bool UpdateGrid(Form owner)
        {
            // bRet is the result; stRet keeps the last library status and is read again in the
            // finally block to choose the follow-up message.
            bool bRet = true;
            UInt32 stRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            //PLC確認
            stRet = DataManager.CheckPLCType();
			// If the PLC check fails, the error is shown here and nothing else runs, so no
			// progress dialog is created.
			if (stRet != CDZClientlibErr.DZCLILIB_SUCCESS)
			{
                DataManager.GetInstance().ShowNaviErrorMessage();
                bRet = false;
            }

            //正常
            if (bRet)
            {
                //進捗ダイアログ生成
                if (m_ProgressDlg == null)
                {
                    //進捗ダイアログ
                    m_ProgressDlg = new CtrlProgressDlg();
                    // Only one progress dialog exists at a time; it is kept in m_ProgressDlg so
                    // both GetHistoryData and the finally block can close it through
                    // ProgressDlgClose.
                    m_ProgressDlg.Title = Resources.MessageBoxCaption;
                    m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;
                    m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                    // Shown before any FTP traffic starts; the finally block below closes it
                    // however the try block ends.
                    m_ProgressDlg.Show(owner, false, false);
                }

                // If ChkUnitFtpFunc fails, stRet is still SUCCESS, so the finally block shows
                // nothing more and false is returned.
                try
                {
                    //FTPポートオープンチェック(カードが存在するイベントでユーザーに選択させているのでFTPは使える前提)
                    bRet = DZClientlibCommunication.ChkUnitFtpFunc(owner, m_ProgressDlg);

                    // The grid is filled both on success and on the tampered-history status, so
                    // tampered data is still displayed before its warning; any other status leaves
                    // the grid as it was.
                    if (bRet)
                    {
                        //エラー履歴取得
                        stRet = GetHistoryData(ref m_stDispDataAry);

                        //取出しエラー履歴ありかつ改ざんあり以外(正常or取出しエラー履歴なし)
                        if (stRet == CDZClientlibErr.DZCLILIB_SUCCESS
                            || stRet == CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY)
                        {
                            //取出しエラー履歴表示
                            DispHistoryData(m_stDispDataAry);
                        }
                    }
                }
                finally
                {
                    //進捗ダイアログクローズ
                    ProgressDlgClose();

                    //改ざんあり
                    if (stRet == CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY)
                    {
                        //改ざんありメッセージ表示
                        DataManager dt = DataManager.GetInstance();
                        // R base and FX5 CPUs get their own tampering message text; every other
                        // series shares the general one.
                        string strCaptionMsg = string.Empty;
                        if (dt.ProjectData.ProjectFileData.IsRBaseCPU() || dt.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            strCaptionMsg = Resources.FtpDishonestyHisDataMsg_RCPU;
                        }
                        else
                        {
                            strCaptionMsg = Resources.FtpDishonestyHisDataMsg;
                        }

                        // Shown only after ProgressDlgClose has run above, and it does not change
                        // bRet, so a tampered read still counts as a refresh.
                        MessageBox.Show(
                            owner,
                            strCaptionMsg,
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (stRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        //異常発生（既に取出しエラー情報テーブルが存在するか確認できていないため、取出しエラーメッセージにも出さない）
                        bRet = false;
                    }
                }
            }
            // False when the PLC check, the FTP check or the fetch failed; true otherwise,
            // including the tampered case.
            return bRet;
        }

        /// <summary>
        /// エラー履歴取得
        /// </summary>
        /// <param name="stDispDataAry">描画用取出しエラー履歴テーブル</param>
        /// <returns>判定</returns>
        private uint GetHistoryData(ref STFORDHISTORY_LLUTIL[] stDispDataAry)
        {
            // Returns the library status unchanged, while GetErrHistoryData fills the table
            // through the ref argument. On any status other than success or tampering, the
            // progress dialog is closed before the error message appears; the later
            // ProgressDlgClose call in UpdateGrid then does nothing because the field is already
            // null.
            uint stRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            //取出しエラー履歴テーブル取得
            stRet = DZClientlibCommunication.GetErrHistoryData(ref stDispDataAry);

            //正常でも改ざんありでもない場合
            if (stRet != CDZClientlibErr.DZCLILIB_SUCCESS &&
                stRet != CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY)
            {
                //進捗ダイアログクローズ
                ProgressDlgClose();

                //異常発生
                DataManager.GetInstance().ShowNaviErrorMessage();
            }

            return stRet;
        }

        /// <summary>
        /// 取出しエラー履歴表示
        /// </summary>
        /// <param name="stDispDataAry">描画用取出しエラー履歴テーブル</param>
        /// <returns>true:表示、false:非表示</returns>
        private bool DispHistoryData(STFORDHISTORY_LLUTIL[] stDispDataAry)
        {
            // bVisable becomes true once any row is written; iDispCnt counts the written rows and
            // sets how many rows the replayed sort covers.
            bool bVisable = false;
            int iDispCnt = 0;
            // Sends message 0x000B with wParam zero to the grid; the finally block sends the same
            // message (11) with wParam one, marked there as resuming drawing, so the whole rebuild
            // sits between the two calls.
            SendMessage(grdForwardHistory.Handle, 0x000B, IntPtr.Zero, IntPtr.Zero);

            // The finally block restores drawing, refreshes and selects the first data row even if
            // filling throws.
            try
            {
                //行数退避
                int iRowCnt = grdForwardHistory.Rows.Count;

                //行数クリア
                grdForwardHistory.Rows.Count = grdForwardHistory.Rows.Fixed;

                //行数復帰
                grdForwardHistory.Rows.Count = iRowCnt;

                //取出しエラー情報があるか？
                if (stDispDataAry != null)
                {
                    //ドロップダウンリストを更新するための領域
                    SortedList<ulong, string> dicDateTime = new SortedList<ulong, string>();
                    // New maps are made on every call so keys from an earlier read do not remain;
                    // the time cells hold packed number keys and this map supplies the formatted
                    // date text for each.
                    grdForwardHistory.Cols[m_iGColTime].DataMap = dicDateTime;

                    // Server cells hold a zero-padded sort key, and this map turns each key back
                    // into the server name as read.
                    SortedList<string, string> dicSrvName = new SortedList<string, string>();
                    grdForwardHistory.Cols[m_iGColSrv].DataMap = dicSrvName;

                    //データあり
                    for (int iDataCnt = 0, iGridCnt = grdForwardHistory.Rows.Fixed; iGridCnt < iRowCnt; iDataCnt++, iGridCnt++)
                    {
                        //テーブルあり？
                        if ((stDispDataAry[iDataCnt] != null) && !string.IsNullOrEmpty(stDispDataAry[iDataCnt].strFileName))
                        {
                            //表示発生
                            bVisable = true;

                            //表示数
                            iDispCnt++;

                            //スタータス
                            ErrType iType = (ErrType)stDispDataAry[iDataCnt].wErrType;
                            // ERR and ReTry get both the sbyte value and an icon; any other type
                            // is stored as Unknown with no icon and shows as empty text through
                            // the map set in the constructor.
                            if (iType == ErrType.ERR)
                            {
                                //ErrType(sbyte)の値をいれる
                                grdForwardHistory[iGridCnt, m_iGColType] = (sbyte)ErrType.ERR;
                                grdForwardHistory.SetCellImage(iGridCnt, m_iGColType, Resources.Err_Icon.ToBitmap());
                            }
                            else if (iType == ErrType.ReTry)
                            {
                                //ErrType(sbyte)の値をいれる
                                grdForwardHistory[iGridCnt, m_iGColType] = (sbyte)ErrType.ReTry;
                                grdForwardHistory.SetCellImage(iGridCnt, m_iGColType, Resources.retry_ICON.ToBitmap());
                            }
                            else
                            {
                                //ErrType(sbyte)の値をいれる
                                grdForwardHistory[iGridCnt, m_iGColType] = (sbyte)ErrType.Unknown;
                            }

                            //時間
                            DateTime dt = new DateTime();
                            // Fields that do not form a valid date leave dt at the default
                            // DateTime value, whose text is then shown, while the sort key below
                            // is still built from the raw fields.
                            try
                            {
                                dt = new DateTime(
                                    stDispDataAry[iDataCnt].wYear,
                                    stDispDataAry[iDataCnt].bvteMonth,
                                    stDispDataAry[iDataCnt].bvteDay,
                                    stDispDataAry[iDataCnt].bvteHour,
                                    stDispDataAry[iDataCnt].bvteMinu,
                                    stDispDataAry[iDataCnt].bvteSec);
                            }
                            catch (System.Exception)
                            {
                            }
                            // Uses ulong because the packed value has the year plus twelve more
                            // digits, which does not fit in 32 bits.
                            ulong iVal = (ulong)stDispDataAry[iDataCnt].wYear;
                            iVal = iVal * 100 + stDispDataAry[iDataCnt].bvteMonth;
                            iVal = iVal * 100 + stDispDataAry[iDataCnt].bvteDay;
                            iVal = iVal * 100 + stDispDataAry[iDataCnt].bvteHour;
                            iVal = iVal * 100 + stDispDataAry[iDataCnt].bvteMinu;
                            iVal = iVal * 100 + stDispDataAry[iDataCnt].bvteSec;
                            // Packs the timestamp fields into decimal digits: year, then two
                            // digits each for month, day, hour, minute and second, then two digits
                            // for the grid row. For example, month 3, day 7, 14:05:09 on row 4 ends
                            // in ...0307140509 and then 04. The cell holds this number and the DataMap
                            // shows the formatted text, so sorting the column orders rows by time.
                            iVal = iVal * 100 + (ulong)iGridCnt;
                            // The row suffix makes every key unique, since row indexes stay below
                            // 100 with at most 31 rows, so Add never meets a duplicate even when
                            // two entries share a timestamp.
                            dicDateTime.Add(iVal, DateUtil.MakeDateTimeString(dt));
                            grdForwardHistory[iGridCnt, m_iGColTime] = iVal;

                            //リトライ回数
                            grdForwardHistory[iGridCnt, m_iGColLogNo] = string.Format("{0:D2}", stDispDataAry[iDataCnt].wLogNo);

                            //ログファイル名
                            grdForwardHistory[iGridCnt, m_iGColLogFile] = stDispDataAry[iDataCnt].strFileName;

                            //サーバー名
                            string strSrvOrg = stDispDataAry[iDataCnt].strSrvName;
                            // strSrvShow collects the sort key; strSrvSeq holds the current
                            // dot-separated part.
                            string strSrvSeq = "";
                            string strSrvShow = "";
                            //サーバー名(ソート用に各区切りを3桁に揃える)
                            try
                            {
                                // Takes exactly four dot-separated parts and pads each to three
                                // digits, so parts 7 and 45 become 007 and 045 and plain text
                                // order matches numeric order; anything after the fourth part is
                                // left out of the key.
                                for (int i = 0; i < 4; i++)
                                {
                                    int iDotSrch = strSrvOrg.IndexOf('.');
                                    if (iDotSrch >= 0)
                                    {
                                        strSrvSeq = strSrvOrg.Substring(0, iDotSrch);
                                        strSrvOrg = strSrvOrg.Substring(strSrvSeq.Length + 1);
                                    }
                                    else
                                    {
                                        // The last part has no dot, so strSrvOrg becomes empty; if
                                        // the name had fewer than four parts, the next pass
                                        // converts an empty string, which throws and lands in the
                                        // catch.
                                        strSrvSeq = strSrvOrg;
                                        strSrvOrg = "";
                                    }
                                    //ソート用
                                    strSrvShow += string.Format("{0:D3}", Convert.ToUInt64(strSrvSeq));
                                }
                            }
                            catch (System.Exception)
                            {
                                // Reached when a part is not an unsigned number or a part is
                                // missing: R base and FX5 CPUs replace the stored name with '-',
                                // and the name as it stands then serves as both key and display
                                // text.
                                DataManager dmgr = DataManager.GetInstance();
                                if (dmgr.ProjectData.ProjectFileData.IsRBaseCPU() || dmgr.ProjectData.ProjectFileData.IsFX5CPU())
                                {
                                    // サーバー名情報なし
                                    stDispDataAry[iDataCnt].strSrvName = "-";
                                }
                                // サーバー名をそのまま使用
                                strSrvShow = stDispDataAry[iDataCnt].strSrvName;
                            }
                            // Rows with the same key share one map entry, and the name first added
                            // for that key is kept.
                            if (!dicSrvName.ContainsKey(strSrvShow))
                            {
                                dicSrvName.Add(strSrvShow, stDispDataAry[iDataCnt].strSrvName);
                            }
                            grdForwardHistory[iGridCnt, m_iGColSrv] = strSrvShow;

                            //エラーコード
                            grdForwardHistory[iGridCnt, m_iGColErrCode] = string.Format("{0:X4}H", stDispDataAry[iDataCnt].wErrCode);
                        }
                    }
                }

                //ソートがしてけれていない場合
                if (this.m_SortColList.Count == 0)
                {
                    // With no sort recorded yet, the first display is sorted by time, newest
                    // first.
                    this.m_SortColList.Add(m_iGColTime);
                    this.m_SortFlgList.Add(SortFlags.Descending);
                }

                //変数にコピーし
                int[] aColIdx = this.m_SortColList.ToArray();
                // The lists are copied to arrays and then emptied because
                // grdForwardHistory_AfterSort, called below for each entry, appends to them again.
                C1.Win.C1FlexGrid.SortFlags[] aSortFlgs = this.m_SortFlgList.ToArray();

                //ソート列とソートフラグクリア(これしないとゴミが残るためダブル）
                this.m_SortColList.Clear();
                this.m_SortFlgList.Clear();

                //中身コピーせずバックアップしたのは上ソートイベントにより上書きされてしまうため復元に使う
                for (int i = 0; i < aColIdx.Length; i++)
                {
                    // Each recorded sort is replayed from oldest to newest over the first iDispCnt
                    // data rows only, so blank rows stay below the data; with no data the sort is
                    // skipped, but the lists are still rebuilt.
                    if (bVisable)
                    {
                        //ソート実施
                        CellRange crtTarg = grdForwardHistory.GetCellRange(grdForwardHistory.Rows.Fixed, aColIdx[i], iDispCnt + grdForwardHistory.Rows.Fixed - 1, aColIdx[i]);
                        grdForwardHistory.Sort(aSortFlgs[i], crtTarg);
                    }

                    //ソートイベント復元（クリアされてしまうため
                    SortColEventArgs arg = new SortColEventArgs(aColIdx[i], aSortFlgs[i]);
                    // Called directly with a null sender so the arrow, row colours, button images
                    // and sort lists are updated for this column just as after a user sort; the
                    // last replay leaves its arrow showing.
                    grdForwardHistory_AfterSort(null, arg);
                }

            }
            finally
            {
                //描画再開
                SendMessage(grdForwardHistory.Handle, 11u, new System.IntPtr(1), new System.IntPtr(0));
                // Repaints at once now that drawing is turned back on.
                grdForwardHistory.Refresh();

                //選択行を先頭行にする
                grdForwardHistory.Row = grdForwardHistory.Rows.Fixed;
                // The first data row becomes current and selected, so a reload always returns to
                // the top.
                grdForwardHistory.RowSel = grdForwardHistory.Rows.Fixed;
            }

            return bVisable;
        }
        #endregion

        #region フォーム制御
        /// <summary>
        /// Handles a header-click sort by sorting only the filled rows itself and cancelling the
        /// grid's own sort, so blank rows never mix with data rows.
        /// </summary>
        private void grdForwardHistory_BeforeSort(object sender, SortColEventArgs e)
        {
            //エラーデータの無い列を除外してからソートをかけるためソートをキャンセルしてもう一度ソートをする
            int iRowCnt = grdForwardHistory.Rows.Count;
            int iGridCnt = 0;

            //データがない場所を検索
            iGridCnt = grdForwardHistory.Rows.Fixed;
            // Stops at the first row whose log file cell is empty and treats the rows above it as
            // the data block.
            for (; iGridCnt < iRowCnt; iGridCnt++)
            {
                if (string.IsNullOrEmpty((string)(grdForwardHistory[iGridCnt, m_iGColLogFile])))
                {
                    break;
                }
            }

            // When even the first data row is empty there is nothing to keep apart, so the event
            // is left alone and the grid's own sort runs.
            if (iGridCnt > grdForwardHistory.Rows.Fixed)
            {
                // The range covers only the clicked column, from the first data row to the last
                // filled row, and the rows in it are ordered by that column.
                CellRange crtTarg = grdForwardHistory.GetCellRange(grdForwardHistory.Rows.Fixed, e.Col, iGridCnt - 1, e.Col);  
                // AfterSort is called directly just after this, so the arrow, the colours and the
                // sort lists are updated for this sort before it is cancelled.
                grdForwardHistory.Sort(e.Order, crtTarg);

                //再描画（位置情報更新のため
                grdForwardHistory_AfterSort(sender, e);

                //普通のソートはキャンセル
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ソート後
        /// </summary>
        /// <param name="sender">入力元コントロール</param>
        /// <param name="e"></param>
        private void grdForwardHistory_AfterSort(object sender, SortColEventArgs e)
        {
            //つける矢印の位置が変更するのでソートが発生するたびに書き換える
            grdForwardHistory.ShowSortAt(e.Order, e.Col);
            // Re-stripes the rows and redraws the detail buttons, since the sort has moved rows to
            // new positions.
            DispGridStyle();
            
            //ソートカラムのリストに列をすでに入れていた場合削除する
            for (int i = 0; i < this.m_SortColList.Count; i++)
            {
                // Each column appears at most once: an earlier entry for it is removed before it
                // is appended as the newest. Sorting time descending, then server ascending, then
                // time ascending leaves the columns as server, then time.
                if (this.m_SortColList[i] == e.Col)
                {
                    this.m_SortColList.RemoveAt(i);
                    this.m_SortFlgList.RemoveAt(i);
                    break;
                }
            }

            //ソートをした列をkeyに昇順ならascenか降順ならdesc
            this.m_SortColList.Add(e.Col);
            // Both lists stay the same length and aligned by index, because DispHistoryData reads
            // them in pairs.
            this.m_SortFlgList.Add(e.Order);
        }

        /// <summary>
        /// グリッド描画スタイル設定
        /// </summary>
        private void DispGridStyle()
        {
            //偶数の奇数行で行色を１行ごとに交互に変える
            int iRowCnt = grdForwardHistory.Rows.Count;
            // Colours follow the row's index, not its data, so after any sort the stripes still
            // alternate down the grid.
            for (int iGridCnt = grdForwardHistory.Rows.Fixed; iGridCnt < iRowCnt; iGridCnt++)
            {
                if ((iGridCnt % 2) == 0)
                {
                    grdForwardHistory.Rows[iGridCnt].Style = grdForwardHistory.Styles["CustomStyle2"];
                }
                else
                {
                    grdForwardHistory.Rows[iGridCnt].Style = grdForwardHistory.Styles["CustomStyle1"];
                }
            }

            //再描画もかねて
            DispGridBtn();
        }

        /// <summary>
        /// 表示ボタン
        /// </summary>
        private void DispGridBtn()
        {
            //詳細ボタンはフォーカスが当たっている時のみ表示する
            int iRowCnt = grdForwardHistory.Rows.Count;
            // Each call sets an image in the detail column for every data row; rows with no code
            // or with '-', which includes all blank rows, get the disabled image.
            for (int iGridCnt = grdForwardHistory.Rows.Fixed; iGridCnt < iRowCnt; iGridCnt++)
            {
                //エラーコードが存在しない
                if (string.IsNullOrEmpty((string)grdForwardHistory[iGridCnt, m_iGColErrCode]) ||
                     (string)grdForwardHistory[iGridCnt, m_iGColErrCode] == "-")
                {
                    //ボタン無効
                    grdForwardHistory.SetCellImage(iGridCnt, m_iGColErrBtn, Resources.btnDisable);
                }
                else
                {
                    //表示中の画面でアクティブコントロールがグリッドの場合
                    if (ActiveControl == grdForwardHistory)
                    {
                        //選択列ならボタン選択ボタン、それ以外なら通常ボタン
                        if (grdForwardHistory.Row == iGridCnt)
                        {
                            // The selected image marks the current row only while the grid has
                            // focus; Enter, Leave and RowColChange all call this method, so the
                            // image follows the focus and the current row.
                            grdForwardHistory.SetCellImage(iGridCnt, m_iGColErrBtn, Resources.btnEnableSel);
                        }
                        else
                        {
                            grdForwardHistory.SetCellImage(iGridCnt, m_iGColErrBtn, Resources.btnEnable);
                        }
                    }
                    //表示中の画面でアクティブコントロールがグリッド以外
                    else
                    {
                        //通常ボタン
                        grdForwardHistory.SetCellImage(iGridCnt, m_iGColErrBtn, Resources.btnEnable);
                    }
                }
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 閉じるボタンを押された場合の動き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // 閉じる
            this.Close();
        }

        /// <summary>
        /// 更新ボタンを押された場合の動き
        /// 取出しエラー履歴を再読込みする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //ウエイトカーソル
            Cursor.Current = Cursors.WaitCursor;

            //通信
            try
            {
                //取出しエラー履歴読込み
                if (UpdateGrid(this))
                {
                    //データがない場合表示する
                    ChkHistoryNum();
                }
            }
            finally
            {
                //矢印カーソル
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 取出し履歴クリア時の動き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHisClear_Click(object sender, EventArgs e)
        {
            //ウエイトカーソル
            Cursor.Current = Cursors.WaitCursor;

            // Every return inside still passes through the finally, so the cursor is reset on each
            // exit path; the question defaults to its second button, No.
            try
            {
                //取出しエラー履歴をクリアするか？
                if (MessageBox.Show(
                        this,
                        Resources.FtpErrHisClearMsg,
                        Resources.MessageBoxCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    //PLC確認
                    if (DataManager.CheckPLCType() != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        //PLC未接続通知
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        // Returns after showing the error and leaves the grid unchanged.
                        return;
                    }

                    //FTPポートオープンチェック
                    if (!DZClientlibCommunication.ChkUnitFtpFunc(this, null))
                    {
                        // ChkUnitFtpFunc gets no progress dialog here; when it fails, the grid is
                        // kept as it was.
                        return;
                    }
                    //取出しエラー履歴クリア
                    if (DZClientlibCommunication.ClearErrHistory() != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        //異常通知
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        // The unit's history is cleared only when this status is success;
                        // otherwise the grid still shows the old rows.
                        return;
                    }
                    //表示クリア
                    DispHistoryData(null);
                }
            }
            finally
            {
                //矢印カーソル
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 詳細ボタン押下時の動き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdForwardHistory_MouseClick(object sender, MouseEventArgs e)
        {
            //左ボタン？
            if (e.Button == MouseButtons.Left)
            {
                //詳細ボタン押下？
                int iColPos = grdForwardHistory.MouseCol;
                // MouseCol and MouseRow give the cell under the click; clicks on fixed header rows
                // are ignored, and ShowErrorForm then skips rows that have no error code.
                int iRowPos = grdForwardHistory.MouseRow;
                if (iColPos == m_iGColErrBtn &&
                    iRowPos >= grdForwardHistory.Rows.Fixed)
                {
                    ShowErrorForm(iRowPos);
                }
            }
        }

        /// <summary>
        /// Space押下時にも起こす処理
        /// </summary>
        private void grdForwardHistory_KeyUp(object sender, KeyEventArgs e)
        {
            //Space押下？
            if (e.Modifiers == Keys.None &&
                e.KeyCode == Keys.Space &&
                grdForwardHistory.Row >= grdForwardHistory.Rows.Fixed)
            {
                // Space with no modifier key opens the details for the current row, the same as
                // clicking its button.
                ShowErrorForm(grdForwardHistory.Row);
            }
        }

        /// <summary>
        /// Enter押下時にも起こす処理
        /// </summary>
        private void grdForwardHistory_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter押下？
            if (e.KeyCode == Keys.Return)
            {
                //シフトもしくは修飾キーなしの場合
                if ((e.Modifiers == Keys.Shift)
                    || (e.Modifiers == Keys.None))
                {
                    // The designer sets the grid not to act on Enter, so Enter or Shift+Enter only
                    // opens the detail dialog for the current row.
                    if (grdForwardHistory.Row >= grdForwardHistory.Rows.Fixed)
                    {
                        ShowErrorForm(grdForwardHistory.Row);
                    }
                }
            }
        }
        /// <summary>
        /// エラー詳細画面を表示する
        /// </summary>
        /// <param name="iRow"></param>
        private void ShowErrorForm(int iRow)
        {
            //エラーコードがある場合のみ(ErrCodeが-以外)
            string strErrCode = (string)grdForwardHistory[iRow, m_iGColErrCode];
            // Blank rows and '-' codes open nothing; a code written by DispHistoryData has four
            // hex digits followed by 'H'.
            if (strErrCode != "-" && !string.IsNullOrEmpty(strErrCode))
            {
                //エラー情報詳細画面の設定
                using (OnlineLoggingOperationErrorForm oForm = new OnlineLoggingOperationErrorForm())
                {
                    DataManager dt = DataManager.GetInstance();
                    // The help text passed along with the code depends on the CPU series, which is
                    // checked in the same order as for the title in the constructor.
                    if (dt.ProjectData.ProjectFileData.IsLCPU())
                    {
                        //エラー情報詳細画面セット
                        oForm.setter(strErrCode, Resources.CPUErrHelp);
                    }
                    else if (dt.ProjectData.ProjectFileData.IsRCPU())
                    {
                        //エラー情報詳細画面セット
                        oForm.setter(strErrCode, Resources.CPUErrHelp2_RCPU);
                    }
                    else if (dt.ProjectData.ProjectFileData.IsFX5CPU())
                    {
                        //エラー情報詳細画面セット
                        oForm.setter(strErrCode, Resources.CPUErrHelp2_FX5CPU);
                    }
                    else if (dt.ProjectData.ProjectFileData.IsLHCPU())
                    {
                        //エラー情報詳細画面セット
                        oForm.setter(strErrCode, Resources.CPUErrHelp2_LHCPU);
                    }
                    else
                    {
                        //エラー情報詳細画面セット
                        oForm.setter(strErrCode, Resources.CPUErrHelp2_QnUCPU);
                    }

                    //詳細表示
                    oForm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// セルが変更されてもボタンの画像が変わるよう再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdForwardHistory_RowColChange(object sender, EventArgs e)
        {
            //再表示
            DispGridBtn();
        }

        /// <summary>
        /// グリッドフォーカスするとボタンの画像が変わるよう再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdForwardHistory_Enter(object sender, EventArgs e)
        {
            //再表示
            DispGridBtn();
        }

        /// <summary>
        /// グリッドフォーカス解除かけるとボタンの画像が変わるよう再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdForwardHistory_Leave(object sender, EventArgs e)
        {
            //再表示
            DispGridBtn();
        }

        /// <summary>
        /// 進捗書示を消す
        /// </summary>
        private void ProgressDlgClose()
        {
            //進捗ダイアログクローズ
            if (m_ProgressDlg != null)
            {
                // The null check makes repeated calls harmless, which matters because
                // GetHistoryData and the finally block in UpdateGrid may both call this during one
                // read.
                m_ProgressDlg.Close();
                m_ProgressDlg.Dispose();
                m_ProgressDlg = null;
                // Repaints this form and gives it focus once the dialog is gone.
                this.Refresh();
                this.Focus();
            }
        }

        /// <summary>
        /// データがない場合表示する
        /// </summary>
        private void ChkHistoryNum()
        {
            //データがない場合表示する
            if (string.IsNullOrEmpty((string)(grdForwardHistory[grdForwardHistory.Rows.Fixed, m_iGColLogFile])))
            {
                // Only the first data row's log file cell is checked; an empty cell means no
                // history is shown, and the message is for information only.
                MessageBox.Show(
                this,
                Resources.FtpErrHisNothingMsg,
                Resources.MessageBoxCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Runs the empty-history check once the form is on screen, so the message appears over it.
        /// </summary>
        private void OnlineLoggingForwardHistoryForm_Shown(object sender, EventArgs e)
        {
            //データがない場合表示する
            ChkHistoryNum();
        }

        /// <summary>
        /// Keeps the grid focused for menuCopySelRow_Click, which sends its keystroke to the grid.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //フォーカスを残す
            this.grdForwardHistory.Focus();
        }

        private const int VK_CONTROL = 0x11;//Ctrlキー仮想コード
        private const int VK_C = 0x43;//Cキー仮想コード
        /// <summary>
        /// コンテキストメニュー
        /// 選択行をコピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void menuCopySelRow_Click(object sender, EventArgs e)
        {
            //現在のキーボード状態を退避
            byte* keyStateBuff = stackalloc byte[256];
            // Saves the whole 256-byte keyboard state so it can be put back after the simulated
            // keystroke.
            Program.GetKeyboardState(new IntPtr(keyStateBuff));

            // コントロールキー押下イベント発行((同時に押しても効果なし)
            byte* keyState = stackalloc byte[256];
            // Ctrl's entry is set to 0x80, the high bit that marks a key as down, so the grid
            // reads the key-down for C below as Ctrl+C; the designer turns on AutoClipboard, which
            // copies the selection.
            keyState[VK_CONTROL] = 0x80;
            Program.SetKeyboardState(new IntPtr(keyState));

            //システムへコピー発行
            SendMessage(grdForwardHistory.Handle, 0x0100/*WM_KEYDOWN*/, new IntPtr(VK_C), IntPtr.Zero);

            // コントロールキー押下イベント解除
            Program.SetKeyboardState(new IntPtr(keyStateBuff));
        }

        #region 列挙型
        /// <summary>
        /// 取出しエラー種別
        /// </summary>
        private enum ErrType : sbyte
        {
            /// <summary>
            /// The value stored for any type other than ERR and ReTry; the type map shows it as
            /// empty text.
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// ERR and ReTry are compared with the wErrType field from the unit and choose the
            /// error and retry icons.
            /// </summary>
            ERR = 0,
            ReTry = 1,
            Warning = 2,
        }
        #endregion
    }
}
