/*
 * Extends C1FlexGrid with per-cell disabling and helpers for row selection. A set of disabled
 * (row, col) points is read by both IsCellDisabled and OnBeforeEdit, so a disabled cell is drawn
 * grey and refuses editing. SetCellEnabled updates the set and repaints the grid. SelectedRows
 * reads and writes the selection through per-row Selected flags in ListBox mode and through the
 * selection range in every other mode. SelectedTopRow builds on SelectedRows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 設定画面のグリッド(セル単位の使用可否・選択行の取得設定付き)
    /// </summary>
    public class CustomFlexGrid : C1FlexGrid
    {
        /// <summary>
        /// 使用不可のセル(行, 列)
        /// </summary>
        private readonly HashSet<Point> disabledCells = new HashSet<Point>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomFlexGrid()
        {
        }

        /// <summary>
        /// コンテナを指定するコンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public CustomFlexGrid(IContainer container)
        {
            // The grid is added to the container so that it is disposed along with it. A null
            // container throws here.
            container.Add(this);
        }

        /// <summary>
        /// 項目名(メッセージに表示する名前)
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// セルの値を設定します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="value">値</param>
        public void SetValue(int row, int col, object value)
        {
            this[row, col] = value;
        }

        /// <summary>
        /// セルの値を取得します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>値</returns>
        public object GetValue(int row, int col)
        {
            return this[row, col];
        }

        /// <summary>
        /// セルの使用可否を設定します。使用不可のセルは灰色で表示され、編集できません。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="enabled">使用可否</param>
        public void SetCellEnabled(int row, int col, bool enabled)
        {
            // Point stores the row in X and the column in Y. Removing an absent point does nothing
            // and adding a point that is already present is ignored, so repeated calls leave the
            // set unchanged. The entries are keyed by index, so they do not move when rows or
            // columns are inserted or removed.
            if (enabled)
            {
                disabledCells.Remove(new Point(row, col));
            }
            else
            {
                disabledCells.Add(new Point(row, col));
            }
            // Invalidate repaints the grid so the grey shading follows the set immediately.
            Invalidate();
        }

        /// <summary>
        /// セルの使用可否を取得します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>true:使用可</returns>
        public bool GetCellEnabled(int row, int col)
        {
            // A cell counts as enabled unless it is recorded in the set, so any index never passed
            // to SetCellEnabled reads as enabled, including out-of-range ones.
            return !disabledCells.Contains(new Point(row, col));
        }

        /// <summary>
        /// 選択されている行(固定行を除く行番号、昇順)。設定するとその行を選択します。
        /// </summary>
        [Browsable(false)]
        public List<int> SelectedRows
        {
            get
            {
                List<int> rows = new List<int>();
                // The loop starts at Rows.Fixed so header rows are never returned. Because i only
                // increases, the list comes out in ascending order.
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                {
                    // ListBox mode allows rows to be selected non-contiguously, so each row's
                    // Selected flag is read. In other modes the selection is one range, and
                    // ContainsRow tests it.
                    if (SelectionMode == SelectionModeEnum.ListBox ? Rows[i].Selected : Selection.ContainsRow(i))
                    {
                        rows.Add(i);
                    }
                }
                return rows;
            }
            set
            {
                // A null or empty list clears the Selected flag on every row, fixed rows included.
                if (value == null || value.Count == 0)
                {
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        Rows[i].Selected = false;
                    }
                    Invalidate();
                    return;
                }
                List<int> rows = new List<int>(value);
                // The rows are copied and sorted so that rows[0] is the smallest and the last
                // entry is the largest; the caller's list is not changed.
                rows.Sort();
                if (SelectionMode == SelectionModeEnum.ListBox)
                {
                    // The cursor moves to the smallest row in the current column before each row
                    // is flagged. For example, {5, 2, 3} puts the cursor on row 2 and flags rows
                    // 2, 3 and 5.
                    Select(rows[0], Col);
                    foreach (int i in rows)
                    {
                        Rows[i].Selected = true;
                    }
                    Invalidate();
                }
                else
                {
                    // Other modes select one contiguous range from the smallest row to the
                    // largest, so gaps are filled. For example, {2, 5} selects rows 2 through 5 in
                    // the current column.
                    Select(rows[0], Col, rows[rows.Count - 1], Col);
                }
            }
        }

        /// <summary>
        /// 選択されている先頭の行(選択がなければ現在行)
        /// </summary>
        public int SelectedTopRow
        {
            get
            {
                List<int> rows = SelectedRows;
                // When nothing is selected, the result falls back to the cursor row, Row.
                return rows.Count > 0 ? rows[0] : Row;
            }
        }

        /// <summary>
        /// 座標が固定行(見出し)の上かを判定します。
        /// </summary>
        /// <param name="y">クライアント座標のY</param>
        /// <returns>true:見出し行</returns>
        public bool IsRowHeader(int y)
        {
            // The displayed heights of the fixed rows are added up, and y counts as on the header
            // when it is at least 0 and below that total. For example, two fixed rows of 20 px
            // give true for y from 0 to 39. With no fixed rows the total is 0, so the result is
            // false.
            int height = 0;
            for (int i = 0; i < Rows.Fixed; i++)
            {
                height += Rows[i].HeightDisplay;
            }
            return y >= 0 && y < height;
        }

        /// <summary>
        /// 使用不可のセルは灰色で表示します。
        /// </summary>
        protected override bool IsCellDisabled(int row, int col)
        {
            return !GetCellEnabled(row, col);
        }

        /// <summary>
        /// 使用不可のセルの編集を取り消します。
        /// </summary>
        protected override void OnBeforeEdit(RowColEventArgs e)
        {
            // Cancelling here stops the editor from opening. For a disabled cell,
            // base.OnBeforeEdit is skipped as well.
            if (!GetCellEnabled(e.Row, e.Col))
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeEdit(e);
        }
    }
}
