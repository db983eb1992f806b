/*
 * Shows an error history read from the connected CPU in a sortable grid, one entry per row with
 * type, time, log number, file name, server and error code, and lets the user refresh it, clear
 * it, copy rows and open an error detail dialog. InitForm and the Update button both go through
 * UpdateGrid, which checks the PLC type, shows a progress dialog, checks the unit FTP function,
 * fills m_stDispDataAry through GetHistoryData and passes it to DispHistoryData. DispHistoryData
 * rewrites every data row and then replays the sorts remembered in m_SortColList and
 * m_SortFlgList, which grdForwardHistory_AfterSort keeps up to date. Sorting, row changes and
 * focus changes all end in DispGridBtn, which redraws the detail button image of each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU_RCPU
{
    /// <summary>
    ///  オンラインロギング先送り時エラー履歴用フォームクラスです。
    /// </summary>
    public partial class OnlineLoggingForwardHistoryForm_LQRCPU : DialogForm
    {
        #region グリッドカラム番号の定数定義
        /// <summary> Type列番号 </summary>
        public const int m_iGColType = 0;
        /// <summary> Time列番号 </summary>
        public const int m_iGColTime = 1;
        /// <summary> LogNo列番号 </summary>
        public const int m_iGColLogNo = 2;
        /// <summary> LogFile列番号 </summary>
        public const int m_iGColLogFile = 3;
        /// <summary> Srv列番号 </summary>
        public const int m_iGColSrv = 4;
        /// <summary> ErrCode列番号 </summary>
        public const int m_iGColErrCode = 5;
        /// <summary> 詳細列番号 </summary>
        public const int m_iGColErrBtn = 6;
        #endregion

        #region privateメンバ
        /// <summary>
        ///     進捗ダイアログ
        /// </summary>
        private CtrlProgressDlg m_ProgressDlg;
        /// <summary>
        ///     ウィンドウメッセージ送信
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        /// <summary>
        ///     ソートの順番記憶用
        /// </summary>
        private List<int> m_SortColList = new List<int>();
        /// <summary>
        ///     ソートのフラグ記憶用
        /// </summary>
        private List<SortFlags> m_SortFlgList = new List<SortFlags>();
        /// <summary>
        ///     表示するデータ
        /// </summary>
        private STFORDHISTORY_LLUTIL[] m_stDispDataAry;

        #region コンストラクタ

        /// <summary>
        ///     <see cref="OnlineLoggingForwardHistoryForm_LQRCPU" />の新しいインスタンスを初期化します。
        /// </summary>
        public OnlineLoggingForwardHistoryForm_LQRCPU()
        {
            // この呼び出しはデザイナで必要です。
            this.InitializeComponent();
            // This block must run after InitializeComponent and before m_stDispDataAry is sized,
            // because the array length is taken from the row count that the RCPU branch reduces
            // from 31 to 21.
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                //フォーマットがFaSTARTだと行数が20行固定なため間の空白行が表示される
                //その間の空白行を表示しない様空白行以下を削除する
                this.grdForwardHistory.Rows.Count = 21;
                // With the designer row size of 16, height is 160 pixels, the space of the ten
                // rows removed above. The form is shortened by that amount, the three buttons move
                // up by it and the grid loses it too, so their layout relative to each other is
                // unchanged.
                int height = this.grdForwardHistory.Rows.DefaultSize * 10;
                this.Size = new Size(base.Size.Width, base.Size.Height - height);
                this.btnClose.Location = new Point(this.btnClose.Location.X, this.btnClose.Location.Y - height);
                this.btnHisClear.Location = new Point(this.btnHisClear.Location.X, this.btnHisClear.Location.Y - height);
                this.btnUpdate.Location = new Point(this.btnUpdate.Location.X, this.btnUpdate.Location.Y - height);
                this.grdForwardHistory.Size = new Size(this.grdForwardHistory.Size.Width, this.grdForwardHistory.Size.Height - height);
            }

            // The title gets the series name and the connection route, e.g. "Title -
            // Series(Route)". The series checks run in the order LCPU, RCPU, FX5CPU, and anything
            // else falls back to the Q series name.
            String strConnectRouteSymbol = dataManager.AttachedData.ConnectSettingData.StrConnectRoute;
            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
            {
                this.Text
                    = string.Format("{0} - {1}({2})",
                        this.Text, Resources.LCPUSeriesName, strConnectRouteSymbol);
            }
            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                this.Text
                    = string.Format("{0} - {1}({2})",
                        this.Text, Resources.RCPUSeriesName, strConnectRouteSymbol);
            }
            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                this.Text
                    = string.Format("{0} - {1}({2})",
                        this.Text, Resources.FX5CPUSeriesName, strConnectRouteSymbol);
            }
            else
            {
                this.Text
                    = string.Format("{0} - {1}({2})",
                        this.Text, Resources.QCPUSeriesConnectSettingName, strConnectRouteSymbol);
            }


            // グリッドのプロパティ初期化
            this.grdForwardHistory.AllowSorting = AllowSortingEnum.SingleColumn;

            // The Type cells hold the sbyte code of ErrType and this map turns it into display
            // text. Unknown shows as empty text, and Warning has no entry in the map.
            SortedList<sbyte, String> typeMap = new SortedList<sbyte, string>();
            //TYPE 
            typeMap.Add((sbyte)ErrType.Unknown, "");
            typeMap.Add((sbyte)ErrType.ERR, Resources.FtpErrHisTypeStringErr);
            typeMap.Add((sbyte)ErrType.ReTry, Resources.FtpErrHisTypeStringRetry);

            this.grdForwardHistory.Cols[m_iGColType].DataMap = typeMap;

            // One slot per data row. The array is passed by ref to GetHistoryData, so the called
            // method is able to replace it.
            this.m_stDispDataAry = new STFORDHISTORY_LLUTIL[this.grdForwardHistory.Rows.Count - this.grdForwardHistory.Rows.Fixed];
        }
        #endregion コンストラクタ
        #region メソッド

        /// <summary>
        /// フォーム初期化
        /// </summary>
        /// <param name="owner">オーナーフォーム</param>
        /// <returns>OKの場合真、NGの場合偽</returns>
        public bool InitForm(Form owner)
        {
            // retVal is overwritten by UpdateGrid. It is kept only so the method has one return
            // point.
            bool retVal = true;
            // Without an owner, the first open form in the application owns the progress dialog
            // and the message boxes.
            if (owner == null) { owner = Application.OpenForms[0]; }
            // エラー履歴更新・表示
            retVal = this.UpdateGrid(owner);

            return retVal;
        }

        /// <summary>
        /// グリット更新
        /// </summary>
        /// <param name="owner">オーナーフォーム</param>
        /// <returns>OKの場合真、NGの場合偽</returns>
        private bool UpdateGrid(Form owner)
        {
            // Returns false when the PLC type check fails, when the unit FTP check fails, or when
            // the history read fails with any code other than the tolerated one. The Update button
            // relies on this value to decide whether to report an empty history.
            bool retVal = true;

            // 処理中にCPU種別が切り替わってはいけないため、Property画面が開いたタイミングでCPU種別を確定する（リモート元でリモートRunしてエラーが発生した時の表示を防ぐ）
            UInt32 uiRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            uiRet = DataManager.CheckPLCType();
            // On failure the error message is shown here and the progress dialog and communication
            // steps are skipped entirely.
            if (uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
                retVal = false;
            }
            if (retVal == true)
            {
                // A dialog is created only when none exists. ProgressDlgClose sets the field back
                // to null, so every call of this method starts with a fresh dialog.
                if (this.m_ProgressDlg == null)
                {
                    this.m_ProgressDlg = new CtrlProgressDlg();
                    this.m_ProgressDlg.Title = Resources.MessageBoxCaption;
                    this.m_ProgressDlg.Message = Resources.FileBrowseListViewMsg;
                    this.m_ProgressDlg.Style = ProgressBarStyle.Marquee;
                    this.m_ProgressDlg.Show(owner, false, false);
                }

                // The finally block closes the progress dialog even if a call inside throws, so it
                // cannot be left on screen.
                try
                {
                    // ユニットFTP機能の確認
                    retVal = DZClientlibCommunication.ChkUnitFtpFunc(owner, this.m_ProgressDlg);

                    // If the FTP check fails, uiRet stays at success, so the finally block leaves
                    // retVal at the false the check returned.
                    if (retVal == true)
                    {
                        //エラー履歴の取得
                        uiRet = this.GetHistoryData(ref this.m_stDispDataAry);
                        // DNaviZERO_ERRHISDISHONESTY still counts as usable data: the rows are
                        // displayed, and an information message follows once the progress dialog
                        // is closed.
                        if (uiRet == CDZClientlibErr.DZCLILIB_SUCCESS
                            || uiRet == CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY)
                        {
                            //エラー履歴の表示
                            this.DispHistoryData(this.m_stDispDataAry);
                        }
                    }
                }
                finally
                {
                    this.ProgressDlgClose();

                    // The message is shown only after ProgressDlgClose, so it appears after the
                    // progress dialog has gone away.
                    if (uiRet == CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY)
                    {
                        DataManager dataManager = DataManager.GetInstance();
                        string strMsg = string.Empty;
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                        {
                            strMsg = Resources.FtpDishonestyHisDataMsg_RCPU;
                        }
                        else
                        {
                            strMsg = Resources.FtpDishonestyHisDataMsg;
                        }

                        // エラー履歴が正常でない旨の警告を表示する
                        MessageBox.Show(owner, strMsg,
                                        Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // For other failures GetHistoryData has already closed the dialog and
                        // shown the error, so only the result needs setting here.
                        retVal = false;
                    }
                }
            }

            return retVal;
        }

        #region 以下、エラー履歴データ取得/データ表示

        /// <summary>
        ///     ネットワークのエラー履歴取得
        /// </summary>
        /// <param name="stDispDataAry">エラー履歴</param>
        /// <returns>処理結果</returns>
        private UInt32 GetHistoryData(ref STFORDHISTORY_LLUTIL[] stDispDataAry)
        {
            // The array is filled by ref. For any result other than success or the tolerated code,
            // the dialog is closed before the error message so the message is not covered by it.
            // The later ProgressDlgClose in UpdateGrid then finds the field null and does nothing.
            UInt32 uiRet = DZClientlibCommunication.GetErrHistoryData(ref stDispDataAry);
            if ((uiRet != CDZClientlibErr.DZCLILIB_SUCCESS) &&
                (uiRet != CDZClientlibErr.DNaviZERO_ERRHISDISHONESTY))
            {
                // 進捗ダイアログを閉じる
                this.ProgressDlgClose();

                // エラーメッセージを出力
                DataManager.GetInstance().ShowNaviErrorMessage();
            }

            return uiRet;
        }

        /// <summary>
        ///     エラー履歴表示
        /// </summary>
        /// <param name="stDispDataAry">エラー履歴</param>
        /// <returns>データを見つけた場合はtrue、見つからない場合はfalse</returns>
        private Boolean DispHistoryData(STFORDHISTORY_LLUTIL[] stDispDataAry)
        {
            // retVal becomes true as soon as one entry with a file name is written. dispCnt counts
            // those entries and sets the row range that is sorted later.
            Boolean retVal = false;
            Int32 dispCnt = 0;

            // 描画しない
            SendMessage(this.grdForwardHistory.Handle, 0xB, (IntPtr)0, IntPtr.Zero);

            // Drawing is switched off before the try block and switched back on in its finally
            // block, so an exception while filling cannot leave the grid unable to repaint.
            try
            {
                // エラー履歴検索＆表示
                int lastCount = this.grdForwardHistory.Rows.Count;
                // Dropping to the fixed rows and restoring the count discards every data row with
                // its values and images. Passing null, as the Clear button does, therefore leaves
                // an empty grid of the same size.
                this.grdForwardHistory.Rows.Count = grdForwardHistory.Rows.Fixed;
                this.grdForwardHistory.Rows.Count = lastCount;

                if (stDispDataAry != null)
                {
                    // 列Time用ソート番号変換用
                    SortedList<UInt64, String> gridTimeMap = new SortedList<ulong, string>();
                    // A new map is made on each call, so keys from the previous display never
                    // clash with the Add below. The cells hold numeric keys and this map shows the
                    // formatted date, so sorting the column follows time order.
                    grdForwardHistory.Cols[1].DataMap = gridTimeMap;

                    // 列Srv用ソート番号変換用
                    SortedList<String, String> gridSrvMap = new SortedList<string, string>();
                    // The Srv cells hold a zero-padded sort key, and this map gives back the
                    // server name shown for that key.
                    grdForwardHistory.Cols[4].DataMap = gridSrvMap;
                    // The loop is driven by grid rows, not by the array. nowCnt and grdRow move
                    // together, and the loop ends when the last grid row has been handled.
                    int grdRow = grdForwardHistory.Rows.Fixed;

                    for (int nowCnt = 0; grdRow < lastCount; nowCnt++)
                    {
                        // A missing entry or an entry without a file name leaves its grid row
                        // blank. It does not count as displayed.
                        if (stDispDataAry[nowCnt] == null || String.IsNullOrEmpty(stDispDataAry[nowCnt].strFileName))
                        {
                            ++grdRow;
                            continue;
                        }

                        // Only reached for rows that carry a file name.
                        retVal = true;
                        dispCnt++;

                        // Type列表示
                        switch ((ErrType)((SByte)stDispDataAry[nowCnt].wErrType))
                        {
                            case ErrType.ReTry:
                                this.grdForwardHistory[grdRow, m_iGColType] = (SByte)ErrType.ReTry;
                                this.grdForwardHistory.SetCellImage(
                                    grdRow, m_iGColType, Resources.retry_ICON.ToBitmap());
                                break;
                            case ErrType.ERR:
                                this.grdForwardHistory[grdRow, m_iGColType] = (SByte)ErrType.ERR;
                                this.grdForwardHistory.SetCellImage(
                                    grdRow, m_iGColType, Resources.Err_Icon.ToBitmap());
                                break;
                            default:
                                this.grdForwardHistory[grdRow, m_iGColType] = (SByte)ErrType.Unknown;
                                break;
                        }

                        // 日付列の変換用キー作成＆表示
                        DateTime dt = new DateTime();
                        // If the stored fields do not form a valid date, the constructor throws
                        // and dt keeps its default value, which is then formatted for display. The
                        // sort key below is still built from the raw fields.
                        try
                        {
                            dt = new DateTime((Int32)stDispDataAry[nowCnt].wYear, (Int32)stDispDataAry[nowCnt].bvteMonth, (Int32)stDispDataAry[nowCnt].bvteDay,
                                                (Int32)stDispDataAry[nowCnt].bvteHour, (Int32)stDispDataAry[nowCnt].bvteMinu, (Int32)stDispDataAry[nowCnt].bvteSec);
                        }
                        catch (Exception)
                        {
                        }

                        // Each step multiplies by 100 before adding the next field, so the year
                        // ends up in the leading digits and each later field fills the next two
                        // digits. For example, 2023-12-31 23:59:58 becomes 20231231235958 before
                        // the row digits are appended.
                        UInt64 dateKey = stDispDataAry[nowCnt].wYear;
                        dateKey = dateKey * 100 + stDispDataAry[nowCnt].bvteMonth;
                        dateKey = dateKey * 100 + stDispDataAry[nowCnt].bvteDay;
                        dateKey = dateKey * 100 + stDispDataAry[nowCnt].bvteHour;
                        dateKey = dateKey * 100 + stDispDataAry[nowCnt].bvteMinu;
                        dateKey = dateKey * 100 + stDispDataAry[nowCnt].bvteSec;
                        // The row index is appended as two extra decimal digits so two entries with
                        // the same second still get distinct keys, and the Add below cannot throw
                        // on a duplicate; e.g. 2024-03-05 14:07:09 in grid row 3 gives
                        // 2024030514070903. With 31 designer rows the row index stays below 100,
                        // so it never overlaps the seconds digits.
                        dateKey = dateKey * 100 + (UInt64)grdRow; // 並び替えを安定化
                        gridTimeMap.Add(dateKey, DateUtil.MakeDateTimeString(dt));
                        // The cell stores the numeric key and the Time map displays the date
                        // string for it.
                        this.grdForwardHistory[grdRow, m_iGColTime] = dateKey;

                        // LogNo
                        this.grdForwardHistory[grdRow, m_iGColLogNo] = String.Format("{0:D2}", stDispDataAry[nowCnt].wLogNo);

                        // Logファイル名
                        this.grdForwardHistory[grdRow, m_iGColLogFile] = stDispDataAry[nowCnt].strFileName;

                        // Src列用ソート番号変換用
                        string strSrcName = stDispDataAry[nowCnt].strSrvName;
                        string strWriteIpSrcString = "";
                        string strWriteIpSrcSortString = "";
                        try
                        {
                            // A name with fewer than four parts leaves an empty string for the
                            // remaining conversions. That throws, so such names use the fallback
                            // in the catch block. Parts after the fourth are ignored.
                            for (int srcCnt = 0; srcCnt < 4; srcCnt++)
                            {
                                int pos = strSrcName.IndexOf('.');
                                if (pos >= 0)
                                {
                                    strWriteIpSrcString = strSrcName.Substring(0, pos);
                                    strSrcName = strSrcName.Substring(strWriteIpSrcString.Length + 1);
                                }
                                else
                                {
                                    strWriteIpSrcString = strSrcName;
                                    strSrcName = "";
                                }

                                strWriteIpSrcSortString += String.Format("{0:D3}", Convert.ToUInt64(strWriteIpSrcString));
                            }
                        }
                        catch (Exception)
                        {
                            // Any name that does not parse, whether it is non-numeric, short or
                            // null, falls back to the name itself as its sort key. For RCPU the
                            // array entry is first changed to "-", so m_stDispDataAry is modified
                            // in place.
                            DataManager dataManager = DataManager.GetInstance();
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                            {
                                stDispDataAry[nowCnt].strSrvName = "-";
                            }
                            strWriteIpSrcSortString = stDispDataAry[nowCnt].strSrvName;
                        }

                        // The map holds one display name per key, and the first name added for a
                        // key is the one kept.
                        if (!gridSrvMap.ContainsKey(strWriteIpSrcSortString))
                        {
                            gridSrvMap.Add(strWriteIpSrcSortString, stDispDataAry[nowCnt].strSrvName);
                        }
                        // The cell holds the sort key and the Srv map turns it back into the
                        // server name for display.
                        this.grdForwardHistory[grdRow, m_iGColSrv] = strWriteIpSrcSortString;

                        // ErrCode
                        this.grdForwardHistory[grdRow, m_iGColErrCode] = String.Format("{0:X4}H", stDispDataAry[nowCnt].wErrCode);

                        // Reached only for displayed rows. Blank rows advance grdRow through the
                        // continue above.
                        ++grdRow;
                    }
                }

                // 並び順の記憶がなければ、Time列
                if (this.m_SortColList.Count == 0)
                {
                    // Without a remembered sort, Time descending is used, which puts the largest
                    // key, and so the newest entry, first.
                    this.m_SortColList.Add(m_iGColTime);
                    this.m_SortFlgList.Add(SortFlags.Descending);
                }

                // n番目にソートしていた列を、新しい順位でソート
                Int32[] cols = this.m_SortColList.ToArray();
                // The lists are copied and then cleared because each AfterSort call below adds its
                // column again. Replaying the columns in their stored order rebuilds both lists in
                // that same order, with the most recent sort applied last.
                SortFlags[] sorts = this.m_SortFlgList.ToArray();
                this.m_SortColList.Clear();
                this.m_SortFlgList.Clear();

                for (int sortCnt = 0; sortCnt < cols.Length; ++sortCnt)
                {
                    // With nothing displayed no sort runs, but AfterSort is still called to
                    // restore the sort icon, the row styles, the button images and the sort
                    // memory.
                    if (retVal)
                    {
                        // The range covers only the first dispCnt data rows of one column. For
                        // example, with one fixed row and five entries shown, rows 1 to 5 are
                        // sorted and the blank rows below them stay at the bottom.
                        CellRange rg = this.grdForwardHistory.GetCellRange(this.grdForwardHistory.Rows.Fixed, cols[sortCnt], dispCnt + this.grdForwardHistory.Rows.Fixed - 1, cols[sortCnt]);
                        this.grdForwardHistory.Sort(sorts[sortCnt], rg);
                    }
                    SortColEventArgs e = new SortColEventArgs(cols[sortCnt], sorts[sortCnt]);
                    // Called directly with a null sender so the replayed sort goes through the
                    // same bookkeeping as a sort started by the user.
                    grdForwardHistory_AfterSort(null, e);
                }
            }
            finally
            {
                // 再描画
                SendMessage(this.grdForwardHistory.Handle, 0xB, (IntPtr)1, IntPtr.Zero);
                // Refresh repaints the grid once drawing has been switched back on.
                this.grdForwardHistory.Refresh();

                // エラー履歴詳細ボタン非表示
                grdForwardHistory.Row = this.grdForwardHistory.Rows.Fixed;
                // After each redisplay the current row and the selection return to the first data
                // row.
                grdForwardHistory.RowSel = this.grdForwardHistory.Rows.Fixed;
            }

            return retVal;
        }
        #endregion

        /// <summary>
        ///     ソートを開始した時
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">ソート情報</param>
        private void grdForwardHistory_BeforeSort(object sender, SortColEventArgs e)
        {
            // 空行のない行まで見つけて
            int lastCount = this.grdForwardHistory.Rows.Count;
            // Searches from the first data row for the first row whose file name cell is empty.
            // Everything above that row is sorted.
            int grdRow = 0;
            grdRow = this.grdForwardHistory.Rows.Fixed;
            while (grdRow < lastCount)
            {
                if (String.IsNullOrEmpty((String)this.grdForwardHistory[grdRow, m_iGColLogFile]))
                {
                    break;
                }
                ++grdRow;
            }

            // その行IDまでをソート
            if (grdRow > this.grdForwardHistory.Rows.Fixed)
            {
                // Only the filled rows of the clicked column are sorted. The grid's own sort is
                // then cancelled, so blank rows never mix into the list.
                CellRange rg = this.grdForwardHistory.GetCellRange(grdForwardHistory.Rows.Fixed, e.Col, grdRow - 1, e.Col);
                this.grdForwardHistory.Sort(e.Order, rg);
                // The cancelled grid sort may not reach AfterSort, so it is called here to update
                // the icon, styles and sort memory.
                grdForwardHistory_AfterSort(sender, e);
                // If the first data row is already blank, the grid's own sort is not cancelled and
                // runs over all rows.
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     ソートが終わった時
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">ソート情報</param> 
        private void grdForwardHistory_AfterSort(object sender, SortColEventArgs e)
        {
            // ソートアイコンを表示
            this.grdForwardHistory.ShowSortAt(e.Order, e.Col);

            // 行色付け
            this.DispGridStyle();

            // ソート情報記録
            for (int cnt = 0; cnt < this.m_SortColList.Count; ++cnt)
            {
                // Removing an existing entry for the column and then appending it keeps each
                // column once, with the latest sort last. For example, [Time] followed by a sort
                // on Srv gives [Time, Srv], and a later sort on Time gives [Srv, Time].
                if (this.m_SortColList[cnt] == e.Col)
                {
                    this.m_SortColList.RemoveAt(cnt);
                    this.m_SortFlgList.RemoveAt(cnt);
                    break;
                }
            }
            // The flag list is kept in step with the column list by index. DispHistoryData relies
            // on this when it replays the sorts.
            this.m_SortColList.Add(e.Col);
            this.m_SortFlgList.Add(e.Order);
        }

        /// <summary>
        /// ソート後などに行色付けなどを行います。
        /// </summary>
        private void DispGridStyle()
        {
            // 2行ごとに背景色を変更
            int lastCount = this.grdForwardHistory.Rows.Count;
            // Styles alternate by absolute row index: even rows get CustomStyle2 and odd rows get
            // CustomStyle1. Blank rows are styled too, and both style names are looked up in the
            // grid's Styles collection.
            int grdRow = this.grdForwardHistory.Rows.Fixed;
            while (grdRow < lastCount)
            {
                // Row styles are reapplied after every sort because sorting moves rows along with
                // their styles.
                if ((grdRow % 2) == 0)
                {
                    // カスタムStyle2
                    this.grdForwardHistory.Rows[grdRow].Style = this.grdForwardHistory.Styles["CustomStyle2"];
                }
                else
                {
                    // カスタムStyle1
                    this.grdForwardHistory.Rows[grdRow].Style = this.grdForwardHistory.Styles["CustomStyle1"];
                }

                ++grdRow;
            }

            // Button images are reapplied after the styles have been set.
            this.DispGridBtn();
        }

        /// <summary>
        ///     リストビューボタン表示
        /// </summary>
        private void DispGridBtn()
        {
            // Each data row gets one of three images. Rows with an empty or "-" error code get the
            // disabled image. The current row gets the selected image only while the grid is the
            // active control. Every other row gets the enabled image.
            int lastCount = this.grdForwardHistory.Rows.Count;
            int grdRow = this.grdForwardHistory.Rows.Fixed;
            while (grdRow < lastCount)
            {
                // Blank rows have a null error code, so they also show the disabled button.
                if (String.IsNullOrEmpty((String)this.grdForwardHistory[grdRow, m_iGColErrCode]) ||
                    (String)this.grdForwardHistory[grdRow, m_iGColErrCode] == "-")
                {
                    // disability
                    this.grdForwardHistory.SetCellImage(
                        grdRow, m_iGColErrBtn, Resources.btnDisable);
                }
                else if (this.ActiveControl == this.grdForwardHistory)
                {
                    if (this.grdForwardHistory.Row == grdRow)
                    {
                        // エラー履歴
                        this.grdForwardHistory.SetCellImage(
                            grdRow, m_iGColErrBtn, Resources.btnEnableSel);
                    }
                    else
                    {
                        // エラー履歴
                        this.grdForwardHistory.SetCellImage(
                            grdRow, m_iGColErrBtn, Resources.btnEnable);
                    }
                }
                else
                {
                    // エラー履歴
                    this.grdForwardHistory.SetCellImage(
                        grdRow, m_iGColErrBtn, Resources.btnEnable);
                }

                ++grdRow;
            }
        }

        #region ボタン関連の処理

        /// <summary>
        ///     閉じるボタンクリック処理
        /// </summary>
        /// <param name="sender">オーナーオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the dialog's cancel button in the designer, so Escape reaches the
            // same close.
            this.Close();
        }

        /// <summary>
        ///     更新ボタンクリック処理
        /// </summary>
        /// <param name="sender">オーナーオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in the finally block even if the update throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool wakuChk = true;

                // The form itself is the owner here, unlike InitForm, which may fall back to the
                // first open form.
                wakuChk = UpdateGrid(this);

                // エラー表示なしの場合
                if (wakuChk)
                {
                    // The empty-history message is shown only when the update succeeded, since
                    // each failure path has already shown its own message.
                    this.ChkHistoryNum();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        ///     履歴クリアボタンクリック処理
        /// </summary>
        /// <param name="sender">オーナーオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnHisClear_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The default button is No, so pressing Enter at this prompt does not clear the
                // history.
                if (MessageBox.Show(
                    this,
                    Resources.FtpErrHisClearMsg,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // 処理中にCPU種別が切り替わってはいけないため、Property画面が開いたタイミングでCPU種別を確定する（リモート元でリモートRunしてエラーが発生した時の表示を防ぐ）
                    UInt32 uiRet = DataManager.CheckPLCType();
                    // A failed PLC type check stops here before any communication starts.
                    if (uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        return;
                    }

                    // ユニットFTP機能の確認
                    if (!DZClientlibCommunication.ChkUnitFtpFunc(this, null))
                    {
                        // No progress dialog is shown for the clear, so null is passed in its
                        // place.
                        return;
                    }

                    //履歴のクリア
                    uiRet = DZClientlibCommunication.ClearErrHistory();
                    // On success the grid is emptied by DispHistoryData with null instead of
                    // reading the history back from the CPU.
                    if (uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                        return;
                    }

                    //履歴表示
                    this.DispHistoryData(null);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        ///     エラー履歴のマウスの左ボタンを押した時に、詳細ボタン処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">マウスイベント引数</param> 
        private void grdForwardHistory_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click on the detail column of a data row opens the detail dialog.
            // ShowErrorForm then ignores rows without an error code.
            if (e.Button == MouseButtons.Left)
            {
                int col = this.grdForwardHistory.MouseCol;
                // MouseCol and MouseRow are the cell under the pointer, which can differ from the
                // current cell.
                int row = this.grdForwardHistory.MouseRow;

                //詳細矩形上でクリック時
                if (col == m_iGColErrBtn && row >= this.grdForwardHistory.Rows.Fixed)
                {
                    // エラー詳細表示
                    this.ShowErrorForm(row);
                }
            }
        }

        /// <summary>
        ///     エラー履歴でスペースキーを離した時に、詳細ボタン処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">キーイベント引数</param> 
        private void grdForwardHistory_KeyUp(object sender, KeyEventArgs e)
        {
            // Shift、Ctrlが押されていないならば処理する
            if (e.Modifiers == Keys.None)
            {
                // Space with no modifiers opens the detail for the current row, whichever column
                // is focused.
                switch (e.KeyCode)
                {
                    // Handled on key release, unlike Enter, which is handled on key press.
                    case Keys.Space:

                        //詳細矩形上時
                        if (this.grdForwardHistory.Row >= this.grdForwardHistory.Rows.Fixed)
                        {
                            // エラー詳細表示
                            this.ShowErrorForm(this.grdForwardHistory.Row);
                        }

                        break;
                }
            }
        }

        /// <summary>
        ///     エラー履歴でEnterキーを押した時に、詳細ボタン処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">キーイベント引数</param> 
        private void grdForwardHistory_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the detail dialog with no modifier or with Shift only. Combinations
            // using Ctrl or Alt are ignored. KeyActionEnter is set to None in the designer, so
            // Enter does not move the cursor first.
            switch (e.KeyCode)
            {
                // Return covers both Enter keys on the keyboard.
                case Keys.Return:

                    // Shift、コントロールなしならば処理する
                    if (e.Modifiers == Keys.Shift || e.Modifiers == Keys.None)
                    {
                        //詳細矩形上時
                        if (this.grdForwardHistory.Row >= this.grdForwardHistory.Rows.Fixed)
                        {
                            // エラー詳細表示
                            this.ShowErrorForm(this.grdForwardHistory.Row);
                        }
                    }

                    // Other keys are left to the grid's default handling.
                    break;
            }
        }

        /// <summary>
        ///     エラー一覧表示
        /// </summary>
        /// <param name="iRow">詳細を調べる行</param>
        private void ShowErrorForm(int iRow)
        {
            // Blank rows hold null here, and the check below treats them like "-".
            String errText = (String)this.grdForwardHistory[iRow, m_iGColErrCode];

            if (errText != "-" && !String.IsNullOrEmpty(errText))
            {
                // The using block disposes the detail dialog once it closes.
                using (OnlineLoggingOperationErrorForm frm = new OnlineLoggingOperationErrorForm())
                {
                    // エラー内容取得
                    DataManager dataManager = DataManager.GetInstance();
                    // The help resource is chosen by CPU type in the same order as the title:
                    // LCPU, RCPU, FX5CPU, then the QnU fallback.
                    if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                    {
                        frm.setter(errText, Resources.CPUErrHelp);
                    }
                    else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                    {
                        frm.setter(errText, Resources.CPUErrHelp2_RCPU);
                    }
                    else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                    {
                        frm.setter(errText, Resources.CPUErrHelp2_FX5CPU);
                    }
                    else
                    {
                        frm.setter(errText, Resources.CPUErrHelp2_QnUCPU);
                    }

                    // Modal, so the grid waits until the detail dialog closes.
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        ///     行変更が終わった時
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">情報</param> 
        private void grdForwardHistory_RowColChange(object sender, EventArgs e)
        {
            // Moving the current row changes which row shows the selected button image, so every
            // row is redrawn.
            this.DispGridBtn();
        }

        /// <summary>
        ///     エラー履歴欄にフォーカスがあたったとき
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント</param>
        private void grdForwardHistory_Enter(object sender, EventArgs e)
        {
            // 詳細ボタンの描画
            this.DispGridBtn();
        }

        /// <summary>
        ///     エラー履歴からフォーカスがはずれた時
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント</param>
        private void grdForwardHistory_Leave(object sender, EventArgs e)
        {
            // 詳細ボタンの描画
            this.DispGridBtn();
        }

        /// <summary>
        ///     進捗ダイアログクローズ関数
        /// </summary>
        private void ProgressDlgClose()
        {
            // Safe to call more than once, because after the first call the field is null.
            if (this.m_ProgressDlg != null)
            {
                // The dialog is closed and disposed, and the field set to null, so UpdateGrid
                // creates a new one next time.
                this.m_ProgressDlg.Close();
                this.m_ProgressDlg.Dispose();
                this.m_ProgressDlg = null;
                // Repaints this form and takes focus back from where the progress dialog was.
                this.Refresh();
                this.Focus();
            }
        }

        /// <summary>
        ///     履歴の数が0の時の表示メッセージ追加
        /// </summary>
        private void ChkHistoryNum()
        {
            // 今回表示物なし場合
            if (String.IsNullOrEmpty((String)this.grdForwardHistory[this.grdForwardHistory.Rows.Fixed, m_iGColLogFile]))
            {
                // メッセージボックス（エラー履歴は表示しません）
                MessageBox.Show(
                    this,
                    Resources.FtpErrHisNothingMsg,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        ///     表示されたとき
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">情報</param>
        private void OnlineLoggingForwardHistoryForm_Shown(object sender, EventArgs e)
        {
            // Runs once when the form first appears, so the grid must already be filled, normally
            // by InitForm. An empty file name in the first data row is taken to mean there is no
            // history.
            this.ChkHistoryNum();
        }

        /// <summary>
        ///     コンテキストメニュー表示時
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">情報</param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // 今フォーカスしていない場合でも編集できるよう
            this.grdForwardHistory.Focus();
        }

        /// <summary>
        ///     選択行コピーメニュークリック時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private unsafe void menuCopySelRow_Click(object sender, EventArgs e)
        {
            // 元々状態を保存
            byte* orgKBStates = stackalloc byte[0x100];
            // The current keyboard state is saved in a 256-byte buffer so it can be put back after
            // the simulated key.
            Program.GetKeyboardState((IntPtr)orgKBStates);

            // モディファイアだけを疑似的に押した状態にして
            byte* kbStates = stackalloc byte[0x100];
            // Only this one entry of the new state is marked as pressed. The grid therefore reads
            // the following key message as Ctrl+C.
            kbStates[0x11] = 0x80;
            // With AutoClipboard set on the grid in the designer, the key message makes the grid
            // copy the selected rows. The saved state is restored right after.
            Program.SetKeyboardState((IntPtr)kbStates);

            // Ctrl+Cを送ると
            SendMessage(this.grdForwardHistory.Handle, 0x100, (IntPtr)'C', IntPtr.Zero);

            // 状態を復元
            Program.SetKeyboardState((IntPtr)orgKBStates);
        }

        /// <summary>
        ///     表示タイプクラス
        /// </summary>
        private enum ErrType : sbyte
        {
            /// <summary>不明</summary>
            Unknown = -1,

            /// <summary>エラー</summary>
            ERR = 0,

            /// <summary>再試行</summary>
            ReTry = 1,

            /// <summary>警告</summary>
            Warning = 2,
        }
    }
    #endregion
}
