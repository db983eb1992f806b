// Stand-in for the C1.Win.C1FlexGrid.C1FlexGrid grid control (ComponentOne), which the package
// registry does not serve. Written from this program's calls: a grid of fixed (header) and scrollable
// rows and columns holding cell values, styles and images, with merged ranges, selection by mouse
// and keyboard, sorting, and editing through a TextBox, a drop-down list or the column's own editor
// control placed over the cell, raising the events the program handles.
// Designer data in a form's .resx: <grid>.StyleInfo names styles as Name{Key:Value;...}; <grid>.ColumnInfo is
// "count,fixed" followed by "|width:caption" for each column from the first, e.g. "3,1|40:No.|:Device|60:Size"
// (an empty width keeps the 75-pixel default; a caption fills that column's cell in the top header row).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Grid control as placed on forms by the designer (initialised between BeginInit and EndInit).
    /// </summary>
    public class C1FlexGrid : C1FlexGridBase, ISupportInitialize
    {
        public void BeginInit()
        {
            Redraw = false;
        }

        public void EndInit()
        {
            Redraw = true;
        }
    }

    /// <summary>
    /// Grid engine: cells, rows, columns, drawing, selection and editing.
    /// </summary>
    public class C1FlexGridBase : Control
    {
        private int row = -1, col = -1, rowSel = -1, colSel = -1, topRow, leftCol;
        private int sortCol = -1, resizeCol = -1, anchorRow = -1;
        private SortFlags sortOrder;
        private bool redraw = true, finishing;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly TextBox defaultTextEditor = new TextBox();
        private readonly ComboBox defaultComboEditor = new ComboBox();
        private int editRow = -1, editCol = -1;
        private IDictionary editMap;
        private string styleInfo;

        public C1FlexGridBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Styles = new CellStyleCollection();
            MergedRanges = new CellRangeCollection();
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            BackColor = SystemColors.Window;
            defaultComboEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Scroll += (s, e) => ScrollTo(Rows.Fixed + e.NewValue, leftCol);
            hScroll.Scroll += (s, e) => ScrollTo(topRow, Cols.Fixed + e.NewValue);
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            topRow = Rows.Fixed;
            leftCol = Cols.Fixed;
            row = Rows.Fixed;
            col = Cols.Fixed;
            rowSel = row;
            colSel = col;
        }

        #region Settings

        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }
        public CellRangeCollection MergedRanges { get; }
        public AllowSortingEnum AllowSorting { get; set; } = AllowSortingEnum.SingleColumn;
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public bool AllowEditing { get; set; } = true;
        public HighLightEnum HighLight { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
        public ScrollFlags ScrollOptions { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public ShowButtonsEnum ShowButtons { get; set; } = ShowButtonsEnum.EditorFocused;
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
        public BorderStyleEnum BorderStyle { get; set; } = BorderStyleEnum.FixedSingle;
        /// <summary>Shows a cell's whole text as a tool tip when it does not fit.</summary>
        public bool ShowCellLabels { get; set; }
        public bool ExtendLastCol { get; set; }
        /// <summary>Ctrl+C copies the selection as tab separated text.</summary>
        public bool AutoClipboard { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;

        /// <summary>Turns drawing off while many cells change.</summary>
        public bool Redraw
        {
            get { return redraw; }
            set
            {
                redraw = value;
                if (value)
                {
                    OnLayoutChanged();
                }
            }
        }

        /// <summary>Named styles, written as Name{Key:Value;...} (see CellStyleCollection).</summary>
        public string StyleInfo
        {
            get { return styleInfo; }
            set
            {
                styleInfo = value;
                Styles.Parse(value);
                Invalidate();
            }
        }

        /// <summary>
        /// Designer data of the columns: "count,fixed" then, for each column from the first, "|width:caption"
        /// (width in pixels, empty for the default; the caption goes into the top header row).
        /// </summary>
        public string ColumnInfo
        {
            get
            {
                string info = Cols.Count + "," + Cols.Fixed;
                for (int c = 0; c < Cols.Count; c++)
                {
                    info += "|" + Cols[c].Width + ":" + (Rows.Count > 0 && Rows.Fixed > 0 ? GetDataDisplay(0, c) : "");
                }
                return info;
            }
            set
            {
                string[] cols = (value ?? "").Split('|');
                string[] parts = cols[0].Split(',');
                int n;
                if (parts.Length > 0 && int.TryParse(parts[0], out n))
                {
                    Cols.Count = n;
                }
                if (parts.Length > 1 && int.TryParse(parts[1], out n))
                {
                    Cols.Fixed = n;
                }
                for (int c = 0; c + 1 < cols.Length && c < Cols.Count; c++)
                {
                    int colon = cols[c + 1].IndexOf(':');
                    string caption = colon < 0 ? "" : cols[c + 1].Substring(colon + 1);
                    if (int.TryParse(colon < 0 ? cols[c + 1] : cols[c + 1].Substring(0, colon), out n))
                    {
                        Cols[c].Width = n;
                    }
                    if (caption.Length > 0 && Rows.Count > 0 && Rows.Fixed > 0)
                    {
                        this[0, c] = caption;
                    }
                }
            }
        }

        #endregion

        #region Cells

        /// <summary>Value of a cell.</summary>
        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }

        public object GetData(int row, int col)
        {
            return Rows[row].GetData(col);
        }

        /// <summary>Sets a cell's value (converted to the cell's or column's DataType where it can be) and raises CellChanged.</summary>
        public bool SetData(int row, int col, object value)
        {
            if (col < 0 || col >= Cols.Count)
            {
                throw new ArgumentOutOfRangeException("col");
            }
            CellStyle s = GetCellStyle(row, col);
            Type type = (s != null ? s.DataType : null) ?? Cols[col].DataType;
            if (value is IConvertible && type != null && !type.IsInstanceOfType(value))
            {
                try
                {
                    value = Convert.ChangeType(value, type);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                }
            }
            Rows[row].SetData(col, value);
            OnCellChanged(new RowColEventArgs(row, col));
            if (redraw)
            {
                Invalidate();
            }
            return true;
        }

        /// <summary>Text a cell shows: its value through the drop-down map, if any.</summary>
        public string GetDataDisplay(int row, int col)
        {
            object value = GetData(row, col);
            IDictionary map = GetDataMap(row, col);
            if (map != null && value != null && map.Contains(value))
            {
                value = map[value];
            }
            return value == null ? "" : value.ToString();
        }

        public CellRange GetCellRange(int row, int col)
        {
            return GetCellRange(row, col, row, col);
        }

        public CellRange GetCellRange(int r1, int c1, int r2, int c2)
        {
            return new CellRange { r1 = r1, c1 = c1, r2 = r2, c2 = c2, grid = this };
        }

        /// <summary>The cell's own style (not the row's or column's), or null.</summary>
        public CellStyle GetCellStyle(int row, int col)
        {
            CellStyle s;
            return Rows[row].styles.TryGetValue(col, out s) ? s : null;
        }

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (style == null)
            {
                Rows[row].styles.Remove(col);
            }
            else
            {
                Rows[row].styles[col] = style;
            }
            Invalidate();
        }

        public Image GetCellImage(int row, int col)
        {
            Image img;
            return Rows[row].images.TryGetValue(col, out img) ? img : null;
        }

        public void SetCellImage(int row, int col, Image image)
        {
            if (image == null)
            {
                Rows[row].images.Remove(col);
            }
            else
            {
                Rows[row].images[col] = image;
            }
            Invalidate();
        }

        private IDictionary GetDataMap(int row, int col)
        {
            CellStyle s = GetCellStyle(row, col);
            return s != null && s.DataMap != null ? s.DataMap : Cols[col].DataMap ?? (Cols[col].Style != null ? Cols[col].Style.DataMap : null);
        }

        #endregion

        #region Selection

        /// <summary>Current row; setting it moves the cursor there.</summary>
        public int Row
        {
            get { return row; }
            set { Select(value, col); }
        }

        /// <summary>Current column.</summary>
        public int Col
        {
            get { return col; }
            set { Select(row, value); }
        }

        /// <summary>Row at the other end of the selection from Row.</summary>
        public int RowSel
        {
            get { return rowSel; }
            set { Select(row, col, value, colSel); }
        }

        /// <summary>Selected range.</summary>
        public CellRange Selection
        {
            get
            {
                if (SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange || SelectionMode == SelectionModeEnum.ListBox)
                {
                    return GetCellRange(row, Cols.Fixed, rowSel, Cols.Count - 1);
                }
                return GetCellRange(row, col, rowSel, colSel);
            }
        }

        public void Select(int row, int col)
        {
            Select(row, col, row, col);
        }

        /// <summary>Makes (row,col) current and selects up to (rowSel,colSel); raises RowColChange and SelChange.</summary>
        public void Select(int row, int col, int rowSel, int colSel)
        {
            if (Editor != null && (row != this.row || col != this.col) && !FinishEditing())
            {
                return;
            }
            bool moved = row != this.row || col != this.col;
            bool changed = moved || rowSel != this.rowSel || colSel != this.colSel;
            this.row = row;
            this.col = col;
            this.rowSel = rowSel;
            this.colSel = colSel;
            if (SelectionMode == SelectionModeEnum.ListBox)
            {
                for (int r = 0; r < Rows.Count; r++)
                {
                    bool selected = r >= Math.Min(row, rowSel) && r <= Math.Max(row, rowSel) && r >= Rows.Fixed;
                    changed |= Rows[r].Selected != selected;
                    Rows[r].Selected = selected;
                }
            }
            ShowCell(row, col);
            if (moved)
            {
                OnRowColChange(EventArgs.Empty);
                if (row >= 0 && col >= 0)
                {
                    OnEnterCell(EventArgs.Empty);
                }
            }
            if (changed)
            {
                OnSelChange(EventArgs.Empty);
            }
            Invalidate();
        }

        /// <summary>Whether a cell is in the selection.</summary>
        public bool IsCellSelected(int row, int col)
        {
            if (row < 0 || row >= Rows.Count)
            {
                return false;
            }
            if (SelectionMode == SelectionModeEnum.ListBox)
            {
                return Rows[row].Selected;
            }
            return Selection.Contains(row, col);
        }

        /// <summary>Selected cells as text: columns split by tabs, rows by new lines.</summary>
        public string Clip
        {
            get
            {
                CellRange sel = Selection;
                var sb = new System.Text.StringBuilder();
                for (int r = sel.TopRow; r <= sel.BottomRow; r++)
                {
                    if (r > sel.TopRow)
                    {
                        sb.Append("\r\n");
                    }
                    for (int c = sel.LeftCol; c <= sel.RightCol; c++)
                    {
                        sb.Append(c > sel.LeftCol ? "\t" : "").Append(GetDataDisplay(r, c));
                    }
                }
                return sb.ToString();
            }
        }

        #endregion

        #region Scrolling and layout

        /// <summary>First scrollable row shown.</summary>
        public int TopRow
        {
            get { return topRow; }
            set { ScrollTo(value, leftCol); }
        }

        /// <summary>Offset of the scrollable area (zero or negative, in pixels).</summary>
        public Point ScrollPosition
        {
            get { return new Point(-(ColLeft(leftCol) - ColLeft(Cols.Fixed)), -(RowTop(topRow) - RowTop(Rows.Fixed))); }
            set
            {
                int r = Rows.Fixed, c = Cols.Fixed;
                while (r < Rows.Count - 1 && RowTop(r + 1) - RowTop(Rows.Fixed) <= -value.Y)
                {
                    r++;
                }
                while (c < Cols.Count - 1 && ColLeft(c + 1) - ColLeft(Cols.Fixed) <= -value.X)
                {
                    c++;
                }
                ScrollTo(r, c);
            }
        }

        /// <summary>Row under the mouse, -1 if none.</summary>
        public int MouseRow { get { return HitTest(PointToClient(MousePosition)).Y; } }

        /// <summary>Column under the mouse, -1 if none.</summary>
        public int MouseCol { get { return HitTest(PointToClient(MousePosition)).X; } }

        /// <summary>Sizes each column to its widest text.</summary>
        public void AutoSizeCols()
        {
            using (Graphics g = CreateGraphics())
            {
                for (int c = 0; c < Cols.Count; c++)
                {
                    int w = 0;
                    for (int r = 0; r < Rows.Count; r++)
                    {
                        CellRange m;
                        if (AllowMerging != AllowMergingEnum.None && MergedRanges.Find(r, c, out m) && m.LeftCol != m.RightCol)
                        {
                            continue;
                        }
                        w = Math.Max(w, (int)g.MeasureString(GetDataDisplay(r, c), Font).Width + 6);
                    }
                    Cols[c].Width = Math.Max(w, 8);
                }
            }
            OnLayoutChanged();
        }

        /// <summary>Sorts the rows of a range by its columns' values.</summary>
        public void Sort(SortFlags order, CellRange range)
        {
            int top = range.TopRow, count = range.BottomRow - range.TopRow + 1;
            if (count < 2)
            {
                return;
            }
            List<Row> part = Rows.items.GetRange(top, count);
            var keys = new List<KeyValuePair<int, Row>>();
            for (int i = 0; i < part.Count; i++)
            {
                keys.Add(new KeyValuePair<int, Row>(i, part[i]));
            }
            keys.Sort((a, b) =>
            {
                for (int c = range.LeftCol; c <= range.RightCol; c++)
                {
                    int d = Compare(a.Value.GetData(c), b.Value.GetData(c));
                    if (d != 0)
                    {
                        return (order & SortFlags.Descending) != 0 ? -d : d;
                    }
                }
                return a.Key.CompareTo(b.Key);
            });
            for (int i = 0; i < count; i++)
            {
                Rows.items[top + i] = keys[i].Value;
            }
            Invalidate();
        }

        /// <summary>Draws the sort mark in the header of a column.</summary>
        public void ShowSortAt(SortFlags order, int col)
        {
            sortOrder = order;
            sortCol = col;
            Invalidate();
        }

        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        internal int RowTop(int r)
        {
            int y = 0;
            for (int i = 0; i < r && i < Rows.Count; i++)
            {
                y += Rows[i].HeightDisplay;
            }
            return y;
        }

        internal int ColLeft(int c)
        {
            int x = 0;
            for (int i = 0; i < c && i < Cols.Count; i++)
            {
                x += Cols[i].Visible ? Cols[i].Width : 0;
            }
            return x;
        }

        /// <summary>Where a cell is drawn (client coordinates), taking scrolling into account.</summary>
        public Rectangle GetCellRect(int r, int c)
        {
            int y = RowTop(r) - (r >= Rows.Fixed ? RowTop(topRow) - RowTop(Rows.Fixed) : 0);
            int x = ColLeft(c) - (c >= Cols.Fixed ? ColLeft(leftCol) - ColLeft(Cols.Fixed) : 0);
            return new Rectangle(x, y, Cols[c].WidthDisplay, Rows[r].HeightDisplay);
        }

        private Rectangle GetRangeRect(CellRange m)
        {
            return Rectangle.Union(GetCellRect(m.TopRow, m.LeftCol), GetCellRect(m.BottomRow, m.RightCol));
        }

        /// <summary>Cell at a client point as (col, row); -1 where there is none.</summary>
        private Point HitTest(Point p)
        {
            int hr = -1, hc = -1, y = 0, x = 0;
            for (int r = 0; r < Rows.Count && hr < 0; r++)
            {
                if (r < Rows.Fixed || r >= topRow)
                {
                    int h = Rows[r].HeightDisplay;
                    hr = p.Y >= y && p.Y < y + h ? r : -1;
                    y += h;
                }
            }
            for (int c = 0; c < Cols.Count && hc < 0; c++)
            {
                if (c < Cols.Fixed || c >= leftCol)
                {
                    int w = Cols[c].WidthDisplay;
                    hc = p.X >= x && p.X < x + w ? c : -1;
                    x += w;
                }
            }
            return new Point(hc, hr);
        }

        private void ShowCell(int r, int c)
        {
            int top = topRow, left = leftCol;
            if (r >= Rows.Fixed && r < Rows.Count)
            {
                if (r < top)
                {
                    top = r;
                }
                while (top < r && GetCellRect(r, 0).Bottom - (RowTop(top) - RowTop(topRow)) > DataHeight)
                {
                    top++;
                }
            }
            if (c >= Cols.Fixed && c < Cols.Count)
            {
                if (c < left)
                {
                    left = c;
                }
                while (left < c && GetCellRect(0, c).Right - (ColLeft(left) - ColLeft(leftCol)) > DataWidth)
                {
                    left++;
                }
            }
            ScrollTo(top, left);
        }

        private int DataHeight { get { return ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0); } }

        private int DataWidth { get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); } }

        private void ScrollTo(int top, int left)
        {
            top = Math.Max(Rows.Fixed, Math.Min(top, Rows.Count - 1));
            left = Math.Max(Cols.Fixed, Math.Min(left, Cols.Count - 1));
            if (top == topRow && left == leftCol)
            {
                return;
            }
            OnBeforeScroll(new RangeEventArgs());
            topRow = top;
            leftCol = left;
            PlaceEditor();
            OnLayoutChanged();
        }

        private CellRange VisibleRange(int top, int left)
        {
            int bottom = top, right = left, h = RowTop(top), w = ColLeft(left);
            while (bottom < Rows.Count - 1 && RowTop(bottom + 1) - h + RowTop(Rows.Fixed) < DataHeight)
            {
                bottom++;
            }
            while (right < Cols.Count - 1 && ColLeft(right + 1) - w + ColLeft(Cols.Fixed) < DataWidth)
            {
                right++;
            }
            return GetCellRange(top, left, bottom, right);
        }

        internal void OnLayoutChanged()
        {
            if (Rows == null || Cols == null || !redraw)
            {
                return;
            }
            topRow = Math.Max(Rows.Fixed, Math.Min(topRow, Math.Max(Rows.Fixed, Rows.Count - 1)));
            if (row < Rows.Fixed || row >= Rows.Count)
            {
                row = rowSel = Rows.Count > Rows.Fixed ? Rows.Fixed : -1;
            }
            if (col < Cols.Fixed || col >= Cols.Count)
            {
                col = colSel = Cols.Count > Cols.Fixed ? Cols.Fixed : -1;
            }
            rowSel = Math.Min(rowSel, Rows.Count - 1);
            colSel = Math.Min(colSel, Cols.Count - 1);
            leftCol = Math.Max(Cols.Fixed, Math.Min(leftCol, Math.Max(Cols.Fixed, Cols.Count - 1)));
            bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
            bool needV = RowTop(Rows.Count) > ClientSize.Height;
            bool needH = ColLeft(Cols.Count) > ClientSize.Width;
            vScroll.Visible = (ScrollBars & ScrollBars.Vertical) != 0 && (needV || always);
            hScroll.Visible = (ScrollBars & ScrollBars.Horizontal) != 0 && (needH || always);
            vScroll.Maximum = Math.Max(0, Rows.Count - Rows.Fixed - 1);
            vScroll.LargeChange = 1;
            vScroll.Value = Math.Min(vScroll.Maximum, topRow - Rows.Fixed);
            hScroll.Maximum = Math.Max(0, Cols.Count - Cols.Fixed - 1);
            hScroll.LargeChange = 1;
            hScroll.Value = Math.Min(hScroll.Maximum, leftCol - Cols.Fixed);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnLayoutChanged();
        }

        #endregion

        #region Drawing

        /// <summary>Whether a cell is shown grey and refuses editing (none here; see derived grids).</summary>
        protected virtual bool IsCellDisabled(int row, int col)
        {
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!redraw)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            bool showSel = HighLight == HighLightEnum.Always || ContainsFocus;
            for (int pass = 0; pass < 4; pass++)
            {
                // Scrollable cells first, then fixed columns, fixed rows and the corner on top.
                bool fixedRows = pass >= 2, fixedCols = pass == 1 || pass == 3;
                int r0 = fixedRows ? 0 : topRow, r1 = fixedRows ? Rows.Fixed : Rows.Count;
                int c0 = fixedCols ? 0 : leftCol, c1 = fixedCols ? Cols.Fixed : Cols.Count;
                for (int r = r0; r < r1; r++)
                {
                    Rectangle first = GetCellRect(r, 0);
                    if (first.Top > DataHeight)
                    {
                        break;
                    }
                    for (int c = c0; c < c1; c++)
                    {
                        DrawCell(g, r, c, showSel);
                    }
                }
            }
            if (BorderStyle != BorderStyleEnum.None)
            {
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }

        private void DrawCell(Graphics g, int r, int c, bool showSel)
        {
            Rectangle rc = GetCellRect(r, c);
            int dr = r, dc = c;
            CellRange m;
            if (AllowMerging != AllowMergingEnum.None && MergedRanges.Find(r, c, out m))
            {
                if (r != Math.Max(m.TopRow, r < Rows.Fixed ? 0 : topRow) || c != Math.Max(m.LeftCol, c < Cols.Fixed ? 0 : leftCol))
                {
                    return;
                }
                rc = GetRangeRect(m);
                dr = m.TopRow;
                dc = m.LeftCol;
            }
            if (rc.Width <= 0 || rc.Height <= 0 || rc.Left > DataWidth)
            {
                return;
            }
            bool isFixed = r < Rows.Fixed || c < Cols.Fixed;
            // Fixed cells keep the header look: a row's style colours only its scrollable cells, a column's only its data cells.
            CellStyle s = GetCellStyle(dr, dc) ?? (dc < Cols.Fixed ? null : Rows[dr].Style) ?? (dr < Rows.Fixed ? null : Cols[dc].Style);
            CellStyle basic = Styles[isFixed ? "Fixed" : "Normal"];
            Color back = s != null && !s.BackColor.IsEmpty ? s.BackColor : basic.BackColor;
            Color fore = s != null && !s.ForeColor.IsEmpty ? s.ForeColor : basic.ForeColor;
            bool current = dr == row && dc == col;
            if (!isFixed && showSel && IsCellSelected(dr, dc) && !(current && SelectionMode == SelectionModeEnum.Cell))
            {
                back = Styles["Highlight"].BackColor;
                fore = Styles["Highlight"].ForeColor;
            }
            if (!isFixed && IsCellDisabled(dr, dc))
            {
                fore = SystemColors.GrayText;
            }
            using (var b = new SolidBrush(back))
            {
                g.FillRectangle(b, rc);
            }
            g.DrawRectangle(SystemPens.ControlDark, rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
            Image img = GetCellImage(dr, dc);
            Rectangle textRect = Rectangle.Inflate(rc, -2, 0);
            if (img != null)
            {
                g.DrawImage(img, rc.Left + 1, rc.Top + Math.Max(0, (rc.Height - img.Height) / 2), Math.Min(img.Width, rc.Width - 2), Math.Min(img.Height, rc.Height - 2));
                textRect = new Rectangle(rc.Left + img.Width + 2, rc.Top, Math.Max(0, rc.Width - img.Width - 4), rc.Height);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (isFixed ? TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak : TextFormatFlags.Left);
            TextRenderer.DrawText(g, GetDataDisplay(dr, dc), (s != null ? s.Font : null) ?? Font, textRect, fore, flags);
            if (HasButton(dr, dc))
            {
                ControlPaint.DrawButton(g, ButtonRect(rc), ButtonState.Normal);
            }
            if (dc == sortCol && r < Rows.Fixed && r == Rows.Fixed - 1 && sortOrder != SortFlags.None)
            {
                int x = rc.Right - 10, y = rc.Top + rc.Height / 2;
                Point[] tri = (sortOrder & SortFlags.Descending) != 0
                    ? new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) }
                    : new[] { new Point(x - 4, y + 3), new Point(x + 4, y + 3), new Point(x, y - 2) };
                g.FillPolygon(SystemBrushes.ControlDark, tri);
            }
            if (current && !isFixed && FocusRect != FocusRectEnum.None && ContainsFocus && Editor == null)
            {
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
            }
        }

        private bool HasButton(int r, int c)
        {
            if (r < Rows.Fixed || c < Cols.Fixed || ShowButtons == ShowButtonsEnum.Never)
            {
                return false;
            }
            CellStyle s = GetCellStyle(r, c) ?? Cols[c].Style;
            if (s == null || s.ComboList != "...")
            {
                return false;
            }
            bool current = r == row && c == col;
            switch (ShowButtons)
            {
                case ShowButtonsEnum.Always:
                    return true;
                case ShowButtonsEnum.CellNoFocus:
                    return current;
                case ShowButtonsEnum.WhenEditing:
                    return current && Editor != null;
                default:
                    return current && ContainsFocus;
            }
        }

        private static Rectangle ButtonRect(Rectangle cell)
        {
            return new Rectangle(cell.Right - 18, cell.Top + 1, 17, cell.Height - 2);
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Point hit = HitTest(e.Location);
            int r = hit.Y, c = hit.X;
            if (r < 0 || c < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && r < Rows.Fixed)
            {
                Rectangle rc = GetCellRect(r, c);
                if (e.X >= rc.Right - 3)
                {
                    resizeCol = c;
                    return;
                }
                if (e.X <= rc.Left + 2 && c > 0)
                {
                    resizeCol = c - 1;
                    return;
                }
                if (AllowSorting == AllowSortingEnum.SingleColumn && c >= Cols.Fixed)
                {
                    SortColumn(c);
                    return;
                }
            }
            if (r < Rows.Fixed || c < Cols.Fixed)
            {
                if (c < Cols.Fixed && r >= Rows.Fixed && SelectionMode != SelectionModeEnum.Cell)
                {
                    c = Math.Max(col, Cols.Fixed);
                }
                else
                {
                    return;
                }
            }
            if (e.Button == MouseButtons.Right && IsCellSelected(r, c))
            {
                return;
            }
            if (HasButton(r, c) && ButtonRect(GetCellRect(r, c)).Contains(e.Location))
            {
                OnCellButtonClick(new RowColEventArgs(r, c));
                return;
            }
            bool wasCurrent = r == row && c == col;
            ClickSelect(r, c, ModifierKeys);
            if (wasCurrent && e.Button == MouseButtons.Left && e.Clicks == 1 && ModifierKeys == Keys.None && Editor == null)
            {
                StartEditing(r, c);
            }
        }

        private void ClickSelect(int r, int c, Keys mods)
        {
            bool shift = (mods & Keys.Shift) != 0, ctrl = (mods & Keys.Control) != 0;
            if (SelectionMode == SelectionModeEnum.ListBox && ctrl)
            {
                // Ctrl+click adds or removes one row and keeps the others.
                var keep = new List<int>();
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                {
                    if (Rows[i].Selected && i != r)
                    {
                        keep.Add(i);
                    }
                }
                bool on = !Rows[r].Selected;
                Select(r, c);
                keep.ForEach(i => Rows[i].Selected = true);
                Rows[r].Selected = on;
                OnSelChange(EventArgs.Empty);
                Invalidate();
                return;
            }
            if (shift && SelectionMode != SelectionModeEnum.Row && row >= Rows.Fixed)
            {
                int anchor = anchorRow >= 0 ? anchorRow : row;
                Select(r, c, anchor, SelectionMode == SelectionModeEnum.Cell ? colSel : c);
                anchorRow = anchor;
                return;
            }
            anchorRow = -1;
            Select(r, c);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point hit = HitTest(e.Location);
            if (resizeCol >= 0)
            {
                Cursor = Cursors.VSplit;
                return;
            }
            bool border = false;
            if (hit.Y >= 0 && hit.Y < Rows.Fixed && hit.X >= 0)
            {
                Rectangle rc = GetCellRect(hit.Y, hit.X);
                border = e.X >= rc.Right - 3 || (e.X <= rc.Left + 2 && hit.X > 0);
            }
            Cursor = border ? Cursors.VSplit : Cursors.Default;
            if (e.Button == MouseButtons.Left && hit.Y >= Rows.Fixed && hit.X >= Cols.Fixed && SelectionMode != SelectionModeEnum.Row
                && Editor == null && (hit.Y != rowSel || (SelectionMode == SelectionModeEnum.Cell && hit.X != colSel)))
            {
                Select(row, col, hit.Y, SelectionMode == SelectionModeEnum.Cell ? hit.X : col);
            }
            if (ShowCellLabels && hit.X >= 0 && hit.Y >= 0)
            {
                string text = GetDataDisplay(hit.Y, hit.X);
                bool cut = TextRenderer.MeasureText(text, Font).Width > GetCellRect(hit.Y, hit.X).Width;
                string tip = cut ? text : "";
                if (cellLabel.GetToolTip(this) != tip)
                {
                    cellLabel.SetToolTip(this, tip);
                }
            }
        }

        private readonly ToolTip cellLabel = new ToolTip();

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizeCol >= 0)
            {
                int c = resizeCol;
                resizeCol = -1;
                Cols[c].Width = Math.Max(4, e.X - GetCellRect(0, c).Left);
                OnLayoutChanged();
                OnAfterResizeColumn(new RowColEventArgs(-1, c));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Point hit = HitTest(PointToClient(MousePosition));
            base.OnDoubleClick(e);
            if (!IsDisposed && hit.Y >= Rows.Fixed && hit.X >= Cols.Fixed && Editor == null)
            {
                StartEditing(hit.Y, hit.X);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(topRow - Math.Sign(e.Delta) * 3, leftCol);
        }

        private void SortColumn(int c)
        {
            SortFlags order = c == sortCol && sortOrder == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
            var e = new SortColEventArgs(c, order);
            OnBeforeSort(e);
            if (e.Cancel)
            {
                return;
            }
            Sort(e.Order, GetCellRange(Rows.Fixed, c, Rows.Count - 1, c));
            ShowSortAt(e.Order, c);
            OnAfterSort(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Editor != null)
            {
                return;
            }
            int r = row, c = col, last = Rows.Count - 1;
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: r++; break;
                case Keys.Left: c--; break;
                case Keys.Right: c++; break;
                case Keys.Home: c = Cols.Fixed; break;
                case Keys.End: c = Cols.Count - 1; break;
                case Keys.PageUp: r -= Math.Max(1, VisibleRange(topRow, leftCol).BottomRow - topRow); break;
                case Keys.PageDown: r += Math.Max(1, VisibleRange(topRow, leftCol).BottomRow - topRow); break;
                case Keys.F2:
                    StartEditing(row, col);
                    e.Handled = true;
                    return;
                case Keys.Enter:
                    if (KeyActionEnter == KeyActionEnum.MoveDown) { r++; }
                    else if (KeyActionEnter == KeyActionEnum.MoveAcross) { MoveAcross(ref r, ref c); }
                    break;
                case Keys.C:
                    if (e.Control && AutoClipboard)
                    {
                        Clipboard.SetText(Clip);
                        e.Handled = true;
                    }
                    return;
                default:
                    return;
            }
            e.Handled = true;
            r = Math.Max(Rows.Fixed, Math.Min(r, last));
            c = Math.Max(Cols.Fixed, Math.Min(c, Cols.Count - 1));
            if (e.Shift && SelectionMode != SelectionModeEnum.Row && e.KeyCode != Keys.Enter)
            {
                Select(row, col, r, SelectionMode == SelectionModeEnum.Cell ? c : colSel);
            }
            else
            {
                Select(r, c);
            }
        }

        private void MoveAcross(ref int r, ref int c)
        {
            c++;
            if (c >= Cols.Count)
            {
                c = Cols.Fixed;
                r++;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && Editor == null && !char.IsControl(e.KeyChar) && row >= Rows.Fixed && col >= Cols.Fixed)
            {
                if (StartEditing(row, col) && Editor is TextBoxBase)
                {
                    // The typed character replaces the cell's text.
                    var k = new KeyPressEditEventArgs(editRow, editCol, e.KeyChar);
                    OnKeyPressEdit(k);
                    if (!k.Handled)
                    {
                        Editor.Text = e.KeyChar.ToString();
                        ((TextBoxBase)Editor).SelectionStart = Editor.Text.Length;
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>Enter, Tab and Escape in the editor end editing before the form sees them.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (Editor != null && Editor.ContainsFocus && (key == Keys.Enter || key == Keys.Tab || key == Keys.Escape))
            {
                Editor_KeyDown(Editor, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        #endregion

        #region Editing

        /// <summary>Editor control over the cell being edited, null when not editing.</summary>
        public Control Editor { get; private set; }

        /// <summary>Edits the current cell.</summary>
        public bool StartEditing()
        {
            return StartEditing(row, col);
        }

        /// <summary>
        /// Edits a cell: raises BeforeEdit and StartEdit (either may cancel), then places the cell's
        /// editor (cell style's, else column's, else a drop-down list for a mapped cell, else a text box)
        /// over it, filled with the cell's text.
        /// </summary>
        public bool StartEditing(int r, int c)
        {
            if (r < Rows.Fixed || c < Cols.Fixed || r >= Rows.Count || c >= Cols.Count || !AllowEditing || !Enabled)
            {
                return false;
            }
            if (Editor != null && !FinishEditing())
            {
                return false;
            }
            if (r != row || c != col)
            {
                Select(r, c);
            }
            var before = new RowColEventArgs(r, c);
            OnBeforeEdit(before);
            if (before.Cancel)
            {
                return false;
            }
            var start = new RowColEventArgs(r, c);
            OnStartEdit(start);
            if (start.Cancel)
            {
                return false;
            }
            CellStyle s = GetCellStyle(r, c);
            Control ed = (s != null ? s.Editor : null) ?? Cols[c].Editor;
            editMap = GetDataMap(r, c);
            if (ed == null)
            {
                ed = editMap != null ? (Control)defaultComboEditor : defaultTextEditor;
            }
            editRow = r;
            editCol = c;
            if (ed is ComboBox && editMap != null)
            {
                var combo = (ComboBox)ed;
                combo.Items.Clear();
                foreach (DictionaryEntry kv in editMap)
                {
                    combo.Items.Add(kv.Value ?? "");
                }
                combo.SelectedItem = GetDataDisplay(r, c);
            }
            else
            {
                ed.Text = GetDataDisplay(r, c);
            }
            if (ed.Parent != this)
            {
                Controls.Add(ed);
            }
            ed.TextChanged += Editor_TextChanged;
            ed.KeyDown += Editor_KeyDown;
            ed.KeyPress += Editor_KeyPress;
            ed.Leave += Editor_Leave;
            Editor = ed;
            PlaceEditor();
            ed.Visible = true;
            ed.BringToFront();
            ed.Focus();
            if (ed is TextBoxBase)
            {
                ((TextBoxBase)ed).SelectAll();
            }
            Invalidate();
            return true;
        }

        private void PlaceEditor()
        {
            if (Editor != null)
            {
                Rectangle rc = GetCellRect(editRow, editCol);
                Editor.Bounds = new Rectangle(rc.Left + 1, rc.Top + 1, Math.Max(4, rc.Width - 2), Math.Max(4, rc.Height - 2));
            }
        }

        /// <summary>Ends editing, keeping the text; false when ValidateEdit refused it.</summary>
        public bool FinishEditing()
        {
            return FinishEditing(false);
        }

        /// <summary>
        /// Ends editing. Unless cancelled, raises ValidateEdit (Cancel keeps the editor open), stores
        /// the text converted to the cell's type (or its map key) and raises AfterEdit; then LeaveEdit.
        /// </summary>
        public bool FinishEditing(bool cancel)
        {
            if (Editor == null || finishing)
            {
                return true;
            }
            finishing = true;
            try
            {
                int r = editRow, c = editCol;
                if (!cancel)
                {
                    var v = new ValidateEditEventArgs(r, c);
                    OnValidateEdit(v);
                    if (v.Cancel)
                    {
                        if (Editor != null && !Editor.Focused)
                        {
                            Editor.Focus();
                        }
                        return false;
                    }
                }
                Control ed = Editor;
                if (ed == null)
                {
                    return true;
                }
                string text = ed.Text;
                ed.TextChanged -= Editor_TextChanged;
                ed.KeyDown -= Editor_KeyDown;
                ed.KeyPress -= Editor_KeyPress;
                ed.Leave -= Editor_Leave;
                Editor = null;
                bool hadFocus = ed.ContainsFocus;
                ed.Visible = false;
                if (hadFocus)
                {
                    Focus();
                }
                if (!cancel)
                {
                    object value = ToCellValue(r, c, text);
                    // An editor left empty over an empty cell changes nothing.
                    if (!Equals(value, GetData(r, c)) && (text.Length > 0 || GetData(r, c) != null))
                    {
                        SetData(r, c, value);
                    }
                    OnAfterEdit(new RowColEventArgs(r, c));
                }
                OnLeaveEdit(new RowColEventArgs(r, c));
                Invalidate();
                return true;
            }
            finally
            {
                finishing = false;
            }
        }

        private object ToCellValue(int r, int c, string text)
        {
            if (editMap != null)
            {
                foreach (DictionaryEntry kv in editMap)
                {
                    if (Equals(kv.Value == null ? "" : kv.Value.ToString(), text))
                    {
                        return kv.Key;
                    }
                }
            }
            CellStyle s = GetCellStyle(r, c);
            Type type = (s != null ? s.DataType : null) ?? Cols[c].DataType;
            if (type != null && type != typeof(string))
            {
                try
                {
                    return text.Length == 0 ? null : Convert.ChangeType(text, type);
                }
                catch (FormatException)
                {
                    return text;
                }
                catch (OverflowException)
                {
                    return text;
                }
            }
            return text;
        }

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            if (Editor != null)
            {
                OnChangeEdit(EventArgs.Empty);
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            var k = new KeyEditEventArgs(editRow, editCol, e.KeyData);
            OnKeyDownEdit(k);
            if (k.Handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                FinishEditing(true);
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                int r = editRow, c = editCol;
                if (FinishEditing())
                {
                    if (e.KeyCode == Keys.Tab || KeyActionEnter == KeyActionEnum.MoveAcross)
                    {
                        MoveAcross(ref r, ref c);
                    }
                    else if (KeyActionEnter == KeyActionEnum.MoveDown)
                    {
                        r++;
                    }
                    Select(Math.Min(r, Rows.Count - 1), Math.Min(c, Cols.Count - 1));
                }
            }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !(sender is ComboBox))
            {
                e.Handled = true;
                int r = editRow + (e.KeyCode == Keys.Up ? -1 : 1);
                if (FinishEditing() && r >= Rows.Fixed && r < Rows.Count)
                {
                    Select(r, col);
                }
            }
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            var k = new KeyPressEditEventArgs(editRow, editCol, e.KeyChar);
            OnKeyPressEdit(k);
            if (k.Handled)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r' || e.KeyChar == '\t' || e.KeyChar == (char)27)
            {
                e.Handled = true;
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            FinishEditing();
        }

        #endregion

        #region Events

        public event EventHandler ChangeEdit;
        public event EventHandler SelChange;
        public event EventHandler RowColChange;
        public event EventHandler EnterCell;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler StartEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler LeaveEdit;
        public event RowColEventHandler CellButtonClick;
        public event RowColEventHandler CellChanged;
        public event RowColEventHandler AfterResizeColumn;
        public event SortColEventHandler BeforeSort;
        public event SortColEventHandler AfterSort;
        public event RangeEventHandler BeforeScroll;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event KeyEditEventHandler KeyDownEdit;

        protected virtual void OnChangeEdit(EventArgs e) { ChangeEdit?.Invoke(this, e); }
        protected virtual void OnSelChange(EventArgs e) { SelChange?.Invoke(this, e); }
        protected virtual void OnRowColChange(EventArgs e) { RowColChange?.Invoke(this, e); }
        protected virtual void OnEnterCell(EventArgs e) { EnterCell?.Invoke(this, e); }
        protected virtual void OnValidateEdit(ValidateEditEventArgs e) { ValidateEdit?.Invoke(this, e); }
        protected virtual void OnBeforeEdit(RowColEventArgs e) { BeforeEdit?.Invoke(this, e); }
        protected virtual void OnStartEdit(RowColEventArgs e) { StartEdit?.Invoke(this, e); }
        protected virtual void OnAfterEdit(RowColEventArgs e) { AfterEdit?.Invoke(this, e); }
        protected virtual void OnLeaveEdit(RowColEventArgs e) { LeaveEdit?.Invoke(this, e); }
        protected virtual void OnCellButtonClick(RowColEventArgs e) { CellButtonClick?.Invoke(this, e); }
        protected virtual void OnCellChanged(RowColEventArgs e) { CellChanged?.Invoke(this, e); }
        protected virtual void OnAfterResizeColumn(RowColEventArgs e) { AfterResizeColumn?.Invoke(this, e); }
        protected virtual void OnBeforeSort(SortColEventArgs e) { BeforeSort?.Invoke(this, e); }
        protected virtual void OnAfterSort(SortColEventArgs e) { AfterSort?.Invoke(this, e); }
        protected virtual void OnBeforeScroll(RangeEventArgs e) { BeforeScroll?.Invoke(this, e); }
        protected virtual void OnKeyPressEdit(KeyPressEditEventArgs e) { KeyPressEdit?.Invoke(this, e); }
        protected virtual void OnKeyDownEdit(KeyEditEventArgs e) { KeyDownEdit?.Invoke(this, e); }

        #endregion
    }
}
