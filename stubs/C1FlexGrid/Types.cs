// Stand-in for the types of the C1.Win.C1FlexGrid grid control (ComponentOne), which the package
// registry does not serve: the settings enums, event arguments, rows, columns, cell ranges and cell
// styles that this program's grids use, written from the way the program calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Whether a click on a header cell sorts its column.</summary>
    public enum AllowSortingEnum { None, SingleColumn }

    /// <summary>Whether rows or columns may be dragged; the program turns it off.</summary>
    public enum AllowDraggingEnum { None }

    /// <summary>Whether the ranges in MergedRanges are drawn as one cell (any value but None).</summary>
    public enum AllowMergingEnum { None, Free, Spill, FixedOnly, Custom }

    /// <summary>When the selection is drawn highlighted.</summary>
    public enum HighLightEnum { Always, WithFocus }

    /// <summary>Whether a focus rectangle is drawn round the current cell.</summary>
    public enum FocusRectEnum { Solid, None }

    /// <summary>What Enter does on the grid.</summary>
    public enum KeyActionEnum { None, MoveDown, MoveAcross }

    /// <summary>Scroll behaviour flags.</summary>
    [Flags]
    public enum ScrollFlags { None = 0, DelayedScroll = 1, AlwaysVisible = 2, ShowScrollBars = 4 }

    /// <summary>What a click selects: a cell range, one row, a range of rows, or a set of rows.</summary>
    public enum SelectionModeEnum { Cell, Row, RowRange, ListBox }

    /// <summary>When the button of a button cell is shown.</summary>
    public enum ShowButtonsEnum { Never, WhenEditing, EditorFocused, CellNoFocus, Always }

    /// <summary>Whether headers are drawn themed.</summary>
    public enum ShowThemedHeadersEnum { None, Columns }

    /// <summary>Sort order.</summary>
    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

    namespace Util.BaseControls
    {
        /// <summary>Border of the grid.</summary>
        public enum BorderStyleEnum { None, FixedSingle, FixedSingle3D, Inset, XpThemes }
    }

    /// <summary>Arguments naming a cell; Cancel stops what the event announces.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>Arguments of ValidateEdit: Cancel keeps the editor open and the cell unchanged.</summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    /// <summary>Arguments of BeforeScroll (its handlers only learn that the grid scrolls).</summary>
    public class RangeEventArgs : EventArgs
    {
    }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    /// <summary>Arguments of BeforeSort/AfterSort.</summary>
    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void SortColEventHandler(object sender, SortColEventArgs e);

    /// <summary>A key pressed down in the cell editor.</summary>
    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    /// <summary>A character typed in the cell editor.</summary>
    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);

    /// <summary>A rectangle of cells (r1,c1)-(r2,c2) in a grid.</summary>
    public struct CellRange
    {
        public int r1, c1, r2, c2;
        internal C1FlexGridBase grid;

        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        public int LeftCol { get { return Math.Min(c1, c2); } }
        public int RightCol { get { return Math.Max(c1, c2); } }
        public bool ContainsRow(int row) { return row >= TopRow && row <= BottomRow; }
        public bool ContainsCol(int col) { return col >= LeftCol && col <= RightCol; }
        public bool Contains(int row, int col) { return ContainsRow(row) && ContainsCol(col); }

        /// <summary>Value of the top left cell; setting it fills every cell of the range.</summary>
        public object Data
        {
            get { return grid[TopRow, LeftCol]; }
            set
            {
                for (int r = TopRow; r <= BottomRow; r++)
                {
                    for (int c = LeftCol; c <= RightCol; c++)
                    {
                        grid[r, c] = value;
                    }
                }
            }
        }

        /// <summary>Style of the top left cell; setting it styles every cell of the range.</summary>
        public CellStyle Style
        {
            get { return grid.GetCellStyle(TopRow, LeftCol); }
            set
            {
                for (int r = TopRow; r <= BottomRow; r++)
                {
                    for (int c = LeftCol; c <= RightCol; c++)
                    {
                        grid.SetCellStyle(r, c, value);
                    }
                }
            }
        }
    }

    /// <summary>The merged ranges of a grid.</summary>
    public class CellRangeCollection : List<CellRange>
    {
        internal bool Find(int row, int col, out CellRange range)
        {
            foreach (CellRange r in this)
            {
                if (r.Contains(row, col))
                {
                    range = r;
                    return true;
                }
            }
            range = default(CellRange);
            return false;
        }
    }

    /// <summary>Look of a cell, row or column, and the editor and drop-down list of its cells.</summary>
    public class CellStyle
    {
        internal CellStyle(string name) { Name = name; }
        public string Name { get; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        /// <summary>Type that edited text is converted to.</summary>
        public Type DataType { get; set; }
        /// <summary>Stored value -> shown text; its cells are edited with a drop-down list.</summary>
        public IDictionary DataMap { get; set; }
        /// <summary>Control used to edit the cells.</summary>
        public Control Editor { get; set; }
        /// <summary>"..." shows a button in the cell that raises CellButtonClick.</summary>
        public string ComboList { get; set; }
    }

    /// <summary>Named styles of a grid; Normal, Fixed, Highlight and Focus are always there.</summary>
    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection()
        {
            Add("Normal").BackColor = SystemColors.Window;
            this["Normal"].ForeColor = SystemColors.WindowText;
            Add("Fixed").BackColor = SystemColors.Control;
            this["Fixed"].ForeColor = SystemColors.ControlText;
            Add("Highlight").BackColor = SystemColors.Highlight;
            this["Highlight"].ForeColor = SystemColors.HighlightText;
            Add("Focus");
        }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle s;
                return styles.TryGetValue(name, out s) ? s : null;
            }
        }

        /// <summary>Adds a style (or returns the one of that name).</summary>
        public CellStyle Add(string name)
        {
            CellStyle s = this[name];
            if (s == null)
            {
                s = new CellStyle(name);
                styles[name] = s;
            }
            return s;
        }

        /// <summary>
        /// Reads styles written as Name{Key:Value;Key:Value;} ... where a key is BackColor, ForeColor
        /// (color names or R,G,B) or ComboList.
        /// </summary>
        internal void Parse(string info)
        {
            if (string.IsNullOrEmpty(info))
            {
                return;
            }
            foreach (string part in info.Split('}'))
            {
                int open = part.IndexOf('{');
                if (open <= 0)
                {
                    continue;
                }
                CellStyle s = Add(part.Substring(0, open).Trim());
                foreach (string item in part.Substring(open + 1).Split(';'))
                {
                    int colon = item.IndexOf(':');
                    if (colon <= 0)
                    {
                        continue;
                    }
                    string key = item.Substring(0, colon).Trim();
                    string value = item.Substring(colon + 1).Trim();
                    if (key == "ComboList")
                    {
                        s.ComboList = value;
                    }
                    else if (key == "BackColor" || key == "ForeColor")
                    {
                        Color c = (Color)new ColorConverter().ConvertFromInvariantString(value);
                        if (key == "BackColor") { s.BackColor = c; } else { s.ForeColor = c; }
                    }
                }
            }
        }
    }

    /// <summary>A grid row: its cells' values, height and style.</summary>
    public class Row
    {
        internal readonly C1FlexGridBase grid;
        internal readonly List<object> data = new List<object>();
        internal readonly Dictionary<int, CellStyle> styles = new Dictionary<int, CellStyle>();
        internal readonly Dictionary<int, Image> images = new Dictionary<int, Image>();

        internal Row(C1FlexGridBase grid) { this.grid = grid; }

        public int Index { get { return grid.Rows.IndexOf(this); } }
        /// <summary>Height in pixels; -1 uses Rows.DefaultSize.</summary>
        public int Height { get; set; } = -1;
        public int HeightDisplay { get { return Visible ? (Height < 0 ? grid.Rows.DefaultSize : Height) : 0; } }
        public bool Visible { get; set; } = true;
        public CellStyle Style { get; set; }
        /// <summary>Whether the row is in the selection (ListBox selection mode).</summary>
        public bool Selected { get; set; }
        public object this[int col]
        {
            get { return grid[Index, col]; }
            set { grid[Index, col] = value; }
        }

        internal object GetData(int col) { return col < data.Count ? data[col] : null; }
        internal void SetData(int col, object value)
        {
            while (data.Count <= col)
            {
                data.Add(null);
            }
            data[col] = value;
        }
    }

    /// <summary>A grid column: width, editor, drop-down list and style.</summary>
    public class Column
    {
        private readonly C1FlexGridBase grid;
        internal Column(C1FlexGridBase grid) { this.grid = grid; }

        public int Index { get { return grid.Cols.IndexOf(this); } }
        private int width = -1;
        /// <summary>Width in pixels the column is drawn at; set -1 (unset) for Cols.DefaultSize.</summary>
        public int Width
        {
            get { return width < 0 ? grid.Cols.DefaultSize : width; }
            set { width = value; }
        }
        public int WidthDisplay
        {
            get
            {
                if (!Visible)
                {
                    return 0;
                }
                int w = Width;
                if (grid.ExtendLastCol && Index == grid.Cols.Count - 1)
                {
                    w = Math.Max(w, grid.ClientSize.Width - grid.ColLeft(Index));
                }
                return w;
            }
        }
        public bool Visible { get; set; } = true;
        public Control Editor { get; set; }
        public IDictionary DataMap { get; set; }
        public Type DataType { get; set; }
        public CellStyle Style { get; set; }
    }

    /// <summary>Rows or columns of a grid: Count and Fixed (header) count can be set.</summary>
    public abstract class RowColCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> items = new List<T>();
        internal readonly C1FlexGridBase grid;
        private int fixedCount = 1;

        internal RowColCollection(C1FlexGridBase grid, int count, int defaultSize)
        {
            this.grid = grid;
            DefaultSize = defaultSize;
            Count = count;
        }

        internal abstract T Create();

        public T this[int index] { get { return items[index]; } }
        public int IndexOf(T item) { return items.IndexOf(item); }
        public int DefaultSize { get; set; }

        public int Count
        {
            get { return items.Count; }
            set
            {
                while (items.Count < value)
                {
                    items.Add(Create());
                }
                if (items.Count > value)
                {
                    items.RemoveRange(value, items.Count - value);
                }
                grid?.OnLayoutChanged();
            }
        }

        public int Fixed
        {
            get { return fixedCount; }
            set
            {
                bool fewer = value < fixedCount;
                fixedCount = value;
                if (fewer && grid != null)
                {
                    // The first scrollable row or column moves up: show it (no scroll).
                    grid.ScrollPosition = Point.Empty;
                }
                if (Count < value)
                {
                    Count = value;
                }
                grid?.OnLayoutChanged();
            }
        }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGridBase grid) : base(grid, 50, 17) { }
        internal override Row Create() { return new Row(grid); }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGridBase grid) : base(grid, 10, 75) { }
        internal override Column Create() { return new Column(grid); }
    }
}
