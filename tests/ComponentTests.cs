/*
 * Checks the setting screens' input controls: the key rules of the custom text boxes, reached
 * through probe subclasses that expose the protected KeyCheck and OnKeyPress, then
 * CustomFlexGrid's enabled cells and row selection, CustomComboBox's text while disabled, and the
 * header layout of the RCPU data page's grid. Each check works on freshly created controls and
 * shares no state with the others.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Input rules of the setting screens' grid and text boxes (run under xvfb: controls are created).
    /// </summary>
    public class ComponentTests
    {
        // Probes reach the boxes' key rule and their typing filter.
        private class PrgrmName : CustomPrgrmNameTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class Password : CustomPasswordTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class UserName : CustomUserNameTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class Directory : CustomDirectoryTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class Url : CustomURLTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class CsvComment : CustomCsvCommentTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class Address : CustomBrowserAdressTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class DateFormat : CustomDateFormatTextBox { public bool Accepts(char c) { return KeyCheck(c); } }
        private class Device : CustomDeviceDataLevelHighTextBox
        {
            public bool Accepts(char c) { return KeyCheck(c); }
            /// <summary>
            /// Raises the box's own KeyPress handling and reports whether the character got
            /// through, that is, whether the handler left Handled false.
            /// </summary>
            public bool Types(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
        }

        /// <summary>
        /// Each character of allowed must pass and each of refused must fail; an empty allowed
        /// string checks only refusals, and the failure message names the offending character.
        /// </summary>
        private static void AssertRule(System.Func<char, bool> accepts, string allowed, string refused)
        {
            foreach (char c in allowed)
            {
                Assert.True(accepts(c), "should accept '" + c + "'");
            }
            foreach (char c in refused)
            {
                Assert.False(accepts(c), "should refuse '" + c + "'");
            }
        }

        [Fact]
        public void ProgramNameBoxTakesOnlyFileNameCharacters()
        {
            // Blank and dot are refused along with path and list separators, while brackets, hash,
            // underscore and hyphen are allowed.
            AssertRule(new PrgrmName().Accepts, "MAIN_01-(A)#", " .\\/:*?\"<>|,;@~");
        }

        [Fact]
        public void FtpBoxesRefuseBlanksAndPathWildcards()
        {
            var password = new Password();
            // The password box masks its text with '*'.
            Assert.Equal('*', password.PasswordChar);
            AssertRule(password.Accepts, "aZ9!#$", " \",;");
            // The user name box refuses non-ASCII input such as 'あ' as well as blanks and
            // separators.
            AssertRule(new UserName().Accepts, "user_1", " ,\"あ");
            // The directory box allows blanks and both slash kinds but refuses wildcards, the
            // colon and angle brackets.
            AssertRule(new Directory().Accepts, "/LOG/a b\\_", "*?<>|:\"");
            AssertRule(new Url().Accepts, "a/b:c?d=e", " <>{}|\\^`");
        }

        [Fact]
        public void CommentAndAddressBoxesRefuseTheirSeparators()
        {
            AssertRule(new CsvComment().Accepts, "", "\",");
            AssertRule(new Address().Accepts, "", "*?\"<>|");
        }

        [Fact]
        public void DeviceBoxTakesDeviceCharactersAndDropsOthersWhenTyped()
        {
            var box = new Device();
            // Device text allows letters, digits, backslash, dot, hash and at sign; blanks, signs,
            // commas and non-ASCII characters are refused.
            AssertRule(box.Accepts, "D100U3E0\\G.F#@", " -+,あ");
            // Backspace must get through the typing filter so the user can still delete, while a
            // refused character such as '-' is swallowed.
            Assert.True(box.Types('\b'));
            Assert.False(box.Types('-'));
        }

        [Fact]
        public void DateFormatNeedsKnownFieldsAndSeparators()
        {
            Assert.True(CustomDateFormatTextBox.DateFormatCheck("YYYY/MM/DD hh:mm:ss.sss"));
            // The dialog's example of that format shows milliseconds.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3}$", GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetDateTimeExample("YYYY/MM/DD hh:mm:ss.sss"));
            // Two- and four-digit years pass, a three-letter year does not, and a format needs at
            // least one field, so separators alone or an empty text fail.
            Assert.True(CustomDateFormatTextBox.DateFormatCheck("YY-MM"));
            Assert.False(CustomDateFormatTextBox.DateFormatCheck(""));
            Assert.False(CustomDateFormatTextBox.DateFormatCheck("YYY/MM"));
            Assert.False(CustomDateFormatTextBox.DateFormatCheck("/-: "));
            Assert.False(CustomDateFormatTextBox.DateFormatCheck("MM,DD"));
            // Field letters are case-sensitive: upper-case Y, M and D, lower-case h, m and s;
            // digits are refused.
            AssertRule(new DateFormat().Accepts, "YMDhms/:. ", "abyd1");
        }

        /// <summary>
        /// Builds a grid with one fixed header row, so data rows are 1 to 4, and three columns,
        /// none fixed.
        /// </summary>
        private static CustomFlexGrid NewGrid()
        {
            var grid = new CustomFlexGrid();
            grid.Size = new System.Drawing.Size(300, 200);
            grid.Rows.Count = 5;
            grid.Rows.Fixed = 1;
            grid.Cols.Count = 3;
            grid.Cols.Fixed = 0;
            return grid;
        }

        [Fact]
        public void DisabledCellRefusesEditing()
        {
            CustomFlexGrid grid = NewGrid();
            var edits = new List<string>();
            grid.StartEdit += (s, e) => edits.Add("start");
            grid.SetCellEnabled(2, 1, false);

            // A disabled cell neither opens an editor nor raises StartEdit; enabling it again lets
            // editing start.
            Assert.False(grid.StartEditing(2, 1));
            Assert.Null(grid.Editor);
            Assert.Empty(edits);

            grid.SetCellEnabled(2, 1, true);
            Assert.True(grid.StartEditing(2, 1));
            Assert.NotNull(grid.Editor);
        }

        [Fact]
        public void SelectedRowsAreDataRowsInOrder()
        {
            CustomFlexGrid grid = NewGrid();
            grid.SelectionMode = SelectionModeEnum.ListBox;
            // In ListBox mode the rows come back sorted, {4, 2} giving {2, 4}, with SelectedTopRow
            // as the first, and row 3 between them stays unselected.
            grid.SelectedRows = new List<int> { 4, 2 };
            Assert.Equal(new[] { 2, 4 }, grid.SelectedRows);
            Assert.Equal(2, grid.SelectedTopRow);
            Assert.False(grid.IsCellSelected(3, 0));

            // In RowRange mode the selection spans from the lowest to the highest row given, so
            // {3, 1} yields 1, 2 and 3.
            grid.SelectionMode = SelectionModeEnum.RowRange;
            grid.SelectedRows = new List<int> { 3, 1 };
            Assert.Equal(new[] { 1, 2, 3 }, grid.SelectedRows);
        }

        [Fact]
        public void DisabledComboKeepsItsValueHiddenOnlyWhenEscaping()
        {
            var combo = new CustomComboBox();
            combo.DataMap = new SortedList<int, string> { { 1, "Bit" }, { 2, "Word" } };
            combo.IntValue = 2;
            // With IsEscape left as it is, disabling hides the shown text (SelectedIndex -1) while
            // IntValue keeps its value, and a value set while disabled shows once the combo is
            // enabled again.
            combo.Enabled = false;
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.Equal(2, combo.IntValue);
            combo.IntValue = 1;
            combo.Enabled = true;
            Assert.Equal("Bit", combo.Text);

            // With IsEscape false, a disabled combo keeps showing the text of its value.
            combo.IsEscape = false;
            combo.Enabled = false;
            combo.IntValue = 2;
            Assert.Equal("Word", combo.Text);
            Assert.True(combo.IsDataMapContainsKey(2));
            Assert.False(combo.IsDataMapContainsKey(3));
        }

        [Fact]
        public void DataPageHeaderCaptionsAndColumnsFillTheGrid()
        {
            var page = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU();
            page.SetControlPos(new System.Drawing.Size(1000, 500));
            // The grid is a private field of the page, so reflection is the only way to reach it.
            var grid = (CustomFlexGrid)typeof(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU)
                .GetField("grdLoggingData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
            int total = 0;
            // Adds the drawn widths of every column but the last; the last one's set Width is
            // added in the assert.
            for (int c = 0; c < grid.Cols.Count - 1; c++)
            {
                total += grid.Cols[c].WidthDisplay;
            }
            // The widths the page adds up are the drawn ones, so the columns end 22 pixels short of the grid's edge.
            Assert.Equal(grid.Width - 22, total + grid.Cols[grid.Cols.Count - 1].Width);
            // The header spans two fixed rows: row 0 holds the column captions and row 1 the Start
            // caption in column 2.
            Assert.Equal("No.", grid[0, 0]);
            Assert.Equal("Label", grid[0, 1]);
            Assert.Equal("Start", grid[1, 2]);
        }
    }
}
