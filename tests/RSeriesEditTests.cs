/*
 * Checks editing of R and FX5 logging settings: the label check on the data page, cutting and
 * inserting rows together with the output-format dialog, the trigger group on the output page,
 * refusing a radix switch, the FX5 tab check, the slot chosen for a new device, a range device
 * replace, and the project block round trip. RProject and Setting build the data, and
 * WithRSettingPage opens the main window of an R or FX5 project with the setting in slot 0,
 * switches to the requested page as the tree does, and runs the action. Afterwards it rolls back
 * every open edit, clears slot 0 and restores the active form. Controls are found by name through
 * MainWindowTests.Find, and private handlers are invoked through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// R/FX5 data page rows (read from files, no labels), their copy/paste, cut/insert, output format and new rows,
    /// device replace, settings kept through the project block, and the output page's trigger output (run under xvfb-run,
    /// in a process of its own: some tests open the main window).
    /// </summary>
    public class RSeriesEditTests
    {
        private static DataManager RProject()
        {
            return CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
        }

        /// <summary>
        /// Builds a setting with one Word device per name in slots 0 to n-1, each at the row of the
        /// same number, so Setting("D300", "D301", "D302") shows the rows D300, D301 and D302.
        /// </summary>
        private static LoggingSettingData Setting(params string[] devices)
        {
            LoggingSettingData s = new LoggingSettingData();
            for (int i = 0; i < devices.Length; i++)
            {
                s.DeviceDataArray[i] = new DeviceData { StrDeviceStart = devices[i], DataType = DataType.Word };
                s.IDeviceDataIndexArray[i] = i;
            }
            return s;
        }

        [Fact]
        public void RowReadWithoutALabelPassesThePasteCheckByItsDevice()
        {
            RProject();
            using (LoggingDataControl_RCPU page = new LoggingDataControl_RCPU())
            {
                MethodInfo check = typeof(LoggingDataControl_RCPU).GetMethod("CheckLabelName", BindingFlags.NonPublic | BindingFlags.Instance);
                // A row read without a label passes when its device name is valid, as D100 is, and
                // fails for QQ1, which the check refuses.
                Assert.True((bool)check.Invoke(page, new object[] { new DeviceData { StrDeviceStart = "D100", DataType = DataType.Word } }));
                Assert.False((bool)check.Invoke(page, new object[] { new DeviceData { StrDeviceStart = "QQ1", DataType = DataType.Word } }));
            }
        }

        /// <summary>
        /// Covers private and public instance members, so handlers and fields of either kind are
        /// found by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Runs the action with the main window of an RCPU project holding the setting, opened on the given
        /// page as the tree opens it; the setting is rolled back and dropped afterwards.
        /// </summary>
        private static void WithRSettingPage(LoggingSettingData setting, int tab, Action<BaseForm> action, ProjectPLCSeriesNo series = ProjectPLCSeriesNo.ePLCSeries_RCPU)
        {
            AppManager.GetInstance().UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            MainWindowTests.DropWindowHandlers();
            // The active form is saved here and put back in the finally block, so later tests see
            // the page state they had before.
            FormTypeData formBefore = AppManager.GetInstance().ActiveFormTypeData;
            DataManager dm = DataManager.GetInstance();
            using (BaseForm form = new BaseForm(new string[0]) { Width = 1250, Height = 860 })
            {
                form.Show();
                // FormInitialize prepares the window for the given series before slot 0 receives
                // the setting.
                typeof(BaseForm).GetMethod("FormInitialize", Any).Invoke(form, new object[] { series });
                dm.SettingData.LoggingSettingDataArray[0] = setting;
                try
                {
                    bool isCanceled = false;
                    // Opens the logging setting page at the given tab, as a click in the tree
                    // would; the cancel flag is not checked.
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0, tab), ref isCanceled);
                    action(form);
                }
                finally
                {
                    MainWindowTests.DropWindowHandlers();
                    // Rollback repeats while the manager stays in Editing, so every edit the page
                    // began is undone before slot 0 is cleared.
                    while (dm.Status == DataManagerStatusType.Editing)
                    {
                        dm.Rollback();
                    }
                    // Clearing slot 0 and the change mark leaves the shared DataManager and
                    // AppManager as the next test expects.
                    dm.SettingData.LoggingSettingDataArray[0] = null;
                    AppManager.GetInstance().ActiveFormTypeData = formBefore;
                    AppManager.GetInstance().IsChanged = false;
                }
            }
        }

        [Fact]
        public void CutRowsInsertElsewhereAndTheRowKeepsTheFormatChosenInTheDialog()
        {
            WithRSettingPage(Setting("D300", "D301", "D302"), 2, form =>
            {
                Action<string> menu = name => typeof(BaseForm).GetMethod(name, Any).Invoke(form, new object[] { null, EventArgs.Empty });
                LoggingDataControl_RCPU page = MainWindowTests.Find<LoggingDataControl_RCPU>(form);
                C1FlexGrid grid = MainWindowTests.Find<C1FlexGrid>(page, "grdLoggingData");
                page.ActiveControl = grid;
                // Column 2 holds the device name, as the join below reads it; selecting the first
                // data row makes D300 the row to cut.
                grid.Select(grid.Rows.Fixed, 2);
                menu("menuCutSetting_Click");
                // After a cut the cut-insert menu entry has to be enabled.
                Assert.True(((ToolStripMenuItem)typeof(BaseForm).GetField("menuCutInsertSetting", Any).GetValue(form)).Enabled);
                // Inserting at the third row moves the cut D300 into the second position, giving
                // D301, D300, D302.
                grid.Select(grid.Rows.Fixed + 2, 2);
                menu("menuCutInsertSetting_Click");
                Assert.Equal("D301,D300,D302", string.Join(",", Enumerable.Range(grid.Rows.Fixed, 3).Select(r => Convert.ToString(grid[r, 2]))));

                // A click on the moved row's button cell, and Hexadecimal then OK in the dialog.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        // The format dialog is modal, so the timer finds it, selects Hexadecimal
                        // and presses OK, which ends the click handler's wait.
                        OutputTypeNumberForm_RCPU dialog = Application.OpenForms.OfType<OutputTypeNumberForm_RCPU>().FirstOrDefault();
                        if (dialog != null)
                        {
                            MainWindowTests.Find<RadioButton>(dialog, "rdoNumberCsvOutputTypeHex").Checked = true;
                            MainWindowTests.Find<Button>(dialog, "btnOk").PerformClick();
                        }
                    };
                    timer.Start();
                    // The last column holds the button cell; its rectangle is taken from the moved
                    // row, at position 1 after the fixed rows.
                    System.Drawing.Rectangle cell = grid.GetCellRect(grid.Rows.Fixed + 1, grid.Cols.Count - 1);
                    // The mouse event below carries position 0,0, so the cursor is placed at the
                    // cell centre for the handler to locate the cell.
                    Cursor.Position = grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    typeof(LoggingDataControl_RCPU).GetMethod("grdLoggingData_MouseClick", Any).Invoke(page, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                }
                LoggingSettingData s = DataManager.GetInstance().SettingData.LoggingSettingDataArray[0];
                // Row 1 goes through the row-order array to its device slot, which has to be D300
                // and carry the format chosen in the dialog.
                DeviceData moved = s.DeviceDataArray[s.IDeviceDataIndexArray[1]];
                Assert.Equal("D300", moved.StrDeviceStart);
                Assert.Equal(NumberCsvOutputType.NumberCsvOutputTypeHex, moved.OutputTypeData.NumberCsvOutputType);
            });
        }

        [Fact]
        public void OutputPageOffersTheTriggerOutputForTriggerLogging()
        {
            LoggingSettingData setting = Setting("D300");
            // The trigger output group is meant for trigger logging, so the setting is switched to
            // that type before the output page opens.
            setting.LoggingTypeData.LoggingType = LoggingType.Trigger;
            WithRSettingPage(setting, 5, form =>
            {
                LoggingOutputControl_RCPU page = MainWindowTests.Find<LoggingOutputControl_RCPU>(form);
                Assert.True(MainWindowTests.Find<GroupBox>(page, "grpTrigger").Enabled);
            });
        }

        [Fact]
        public void RadixSwitchOfAnUnreadableCompareValueIsRefusedWithoutACrash()
        {
            LoggingSettingData setting = Setting("D300");
            setting.LoggingTypeData.LoggingType = LoggingType.Trigger;
            // A device trigger on a change of D0 as a decimal Word, so the page shows a compare
            // value and a radix box.
            setting.LoggingTriggerData.BDeviceCondition = true;
            setting.LoggingTriggerData.BDeviceChanging = true;
            setting.LoggingTriggerData.StrDeviceName = "D0";
            setting.LoggingTriggerData.DataType = DataType.Word;
            setting.LoggingTriggerData.CardinalNumber = PointType.Dec;
            WithRSettingPage(setting, 3, form =>
            {
                LoggingTriggerControl_RCPU page = MainWindowTests.Find<LoggingTriggerControl_RCPU>(form);
                ComboBox radix = MainWindowTests.Find<ComboBox>(page, "cmbLoggingTriggerDeviceRadix");
                // A lone minus sign cannot be read as a number in either radix.
                MainWindowTests.Find<TextBox>(page, "txtLoggingTriggerDeviceConditionValue").Text = "-";
                int before = radix.SelectedIndex;
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            box.Close();
                        }
                    };
                    timer.Start();
                    // 1 - before switches between items 0 and 1; the timer closes any message box
                    // the refusal shows.
                    radix.SelectedIndex = 1 - before;
                }
                // A refused switch puts the selection back to the item it had before.
                Assert.Equal(before, radix.SelectedIndex);
            });
        }

        [Fact]
        public void Fx5TreeAskingForATabTheIntervalSetLacksIsRefused()
        {
            LoggingSettingData setting = Setting("D300");
            setting.LoggingTypeData.LoggingType = LoggingType.Interval;
            WithRSettingPage(setting, 1, form =>
            {
                LoggingControl_FX5CPU control = MainWindowTests.Find<LoggingControl_FX5CPU>(form);
                // Tab 8 is not in the tab set of an Interval setting, so SetTabPage returns false.
                Assert.False(control.SetTabPage(8));
            }, ProjectPLCSeriesNo.ePLCSeries_FX5CPU);
        }

        [Fact]
        public void PastedRowTakesAnEmptySlotNoRowRefersTo()
        {
            DataManager dm = RProject();
            dm.SettingData.LoggingSettingDataArray[0] = Setting("D100");
            try
            {
                int id = -1;
                // Slot 0 holds D100 and no row refers to slot 1, so slot 1 is returned through id.
                Assert.False(DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, 0, ref id).IsError);
                Assert.Equal(1, id);
            }
            finally
            {
                dm.SettingData.LoggingSettingDataArray[0] = null;
            }
        }

        [Fact]
        public void DeviceReplaceMovesTheDevicesInItsRangeOnly()
        {
            RProject();
            LoggingSettingData s = Setting("D100", "D102", "D105");
            DeviceReplaceDetailInfo detail = new DeviceReplaceDetailInfo { StrDeviceOld = "D100", StrDeviceNew = "D500", StrPoint = "3", PointType = PointType.Dec };
            // A decimal range of 3 from D100 covers D100 to D102: D100 and D102 keep their offsets
            // and become D500 and D502, D105 lies outside and stays, and the count of 2 replaced
            // devices is returned.
            Assert.Equal(2, DeviceDataReplaceForm_RCPU.ReplaceDevices(s, new[] { detail }));
            Assert.Equal(new[] { "D500", "D502", "D105" }, new[] { s.DeviceDataArray[0].StrDeviceStart, s.DeviceDataArray[1].StrDeviceStart, s.DeviceDataArray[2].StrDeviceStart });
        }

        [Fact]
        public void UnicodeSettingKeepsItsNameAndDevicesThroughTheProjectBlock()
        {
            LoggingSettingData s = Setting("D600");
            // Code page 1200 is UTF-16, so the name and devices must survive two-byte text in the
            // block.
            s.ICodePage = 1200;
            s.StrLoggingName = "LOGA";
            // The same setting goes through both the R project block and the FX5 project block;
            // each result must keep the name and the first device.
            LoggingSettingData r = CSettingBinary2.BINtoLoggingSettingData(CSettingBinary2.LoggingSettingDatatoBINForProject(s), 6, 0);
            LoggingSettingData f = CSettingBinary2.BINtoLoggingSettingData_FX5CPU(CSettingBinary2.LoggingSettingDatatoBINForProject_FX5CPU(s), 1, 0);
            Assert.Equal(new[] { "LOGA", "D600", "LOGA", "D600" }, new[] { r.StrLoggingName, r.DeviceDataArray[0].StrDeviceStart, f.StrLoggingName, f.DeviceDataArray[0].StrDeviceStart });
        }
    }
}
