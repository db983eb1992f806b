/*
 * Exercises the main window's project jobs by invoking BaseForm's private handlers through
 * reflection on a shown window: a new project for each series, save and reopen, dropping a file
 * that is not a project, and the series change. WithMainWindow wraps each test: it records the
 * last-series registry value and the recent-file list, and starts a timer that closes message
 * boxes, keeping their texts, and answers the series dialog with the requested item. After the
 * action it restores the change mark, the recent files, the window handlers and the registry
 * value, even when the action throws. The tests share the DataManager and AppManager singletons,
 * and one class keeps them running one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Project jobs of the main window: new project per series, open, save and the
    /// series change, through BaseForm's own handlers (run under xvfb-run). Dialogs and message boxes the
    /// handlers show are answered by a timer. One class, so the tests sharing DataManager run in turn.
    /// </summary>
    public class ProjectJobsTests
    {
        /// <summary>
        /// Key under the current user whose PLCSeries value the new-project path writes;
        /// WithMainWindow saves and restores that value around each test.
        /// </summary>
        private static readonly string LastSeriesKey = @"Software\MELVIRIX\SWnDN-LLUTL\PC";

        /// <summary>
        /// Invokes a private instance method of BaseForm by name and returns its boxed result;
        /// exceptions thrown by the method arrive wrapped in TargetInvocationException.
        /// </summary>
        internal static object Call(BaseForm form, string name, params object[] args)
        {
            return typeof(BaseForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs the action with the main window shown; every message box is closed and its text kept, and
        /// the series dialog, when one opens, gets the given item and OK.
        /// </summary>
        internal static List<string> WithMainWindow(Action<BaseForm> action, int seriesItem = -1)
        {
            List<string> messages = new List<string>();
            // CreateSubKey opens the key or creates it, so the read also works when the key does
            // not exist yet; a null value means none was stored, and the value is then deleted
            // again at the end.
            object lastSeries = Registry.CurrentUser.CreateSubKey(LastSeriesKey).GetValue("PLCSeries");
            AppManager.GetInstance().UICulture = Thread.CurrentThread.CurrentUICulture.ToString();
            MainWindowTests.DropWindowHandlers();
            using (BaseForm form = new BaseForm(new string[0]))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                form.Show();
                Application.DoEvents();
                // The list is cloned because the tests write over the same array; CopyTo in the
                // finally block puts the saved entries back into that array instance.
                string[] recentFiles = (string[])AppManager.GetInstance().RecentFiles.Clone();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            // The box is closed directly; only its text matters to the tests.
                            open.Close();
                        }
                        else if (open is ChagePLCSeriesForm)
                        {
                            object combo = typeof(ChagePLCSeriesForm).GetField("cmbPLCSeriesData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                            // The item is written through the combo's IntValue property as a
                            // ushort; the default of -1 is used only by tests that open no series
                            // dialog.
                            combo.GetType().GetProperty("IntValue").SetValue(combo, (ushort)seriesItem);
                            // OK ends the dialog's ShowDialog, so the series-change handler
                            // continues with the chosen item.
                            open.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                // Every action starts from an unchanged project, whatever an earlier test left
                // behind.
                AppManager.GetInstance().IsChanged = false;
                try
                {
                    action(form);
                }
                finally
                {
                    // The finally block runs even when an assertion inside the action fails, so
                    // the shared singletons and the registry are restored in every case.
                    AppManager.GetInstance().IsChanged = false;
                    recentFiles.CopyTo(AppManager.GetInstance().RecentFiles, 0);
                    form.Close();
                    MainWindowTests.DropWindowHandlers();
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LastSeriesKey))
                    {
                        // A value that was missing before the test is removed again; passing false
                        // to DeleteValue means no exception if it is already gone.
                        if (lastSeries == null)
                        {
                            key.DeleteValue("PLCSeries", false);
                        }
                        else
                        {
                            key.SetValue("PLCSeries", lastSeries);
                        }
                    }
                }
            }
            return messages;
        }

        /// <summary>
        /// Puts settings in the even slots 0, 2, 4 and so on, leaving the odd ones empty; for
        /// "first" and "second" this fills slots 0 and 2.
        /// </summary>
        private static void AddSettings(params string[] names)
        {
            DataManager dm = DataManager.GetInstance();
            for (int i = 0; i < names.Length; i++)
            {
                dm.SettingData.LoggingSettingDataArray[i * 2] = new LoggingSettingData { StrLoggingName = names[i] };
            }
        }

        private static string[] SettingNames()
        {
            // Names of the non-null slots in slot order, so the gaps left by AddSettings do not
            // appear in the result.
            return DataManager.GetInstance().SettingData.LoggingSettingDataArray.Where(s => s != null).Select(s => s.StrLoggingName).ToArray();
        }

        [Fact]
        public void NewProjectOfEachSeriesGetsItsTypeAndIsTheNextStartsSeries()
        {
            WithMainWindow(form =>
            {
                DataManager dm = DataManager.GetInstance();
                // Each tuple holds the series to create, the PLC type the new project must get,
                // and the text the registry must hold afterwards.
                foreach (var series in new[] { Tuple.Create(ProjectPLCSeriesNo.LCPU, "L26-BT", "LCPU"),
                    Tuple.Create(ProjectPLCSeriesNo.QCPU, "Q26UDV", "QCPU"), Tuple.Create(ProjectPLCSeriesNo.RCPU, "R120", "RCPU") })
                {
                    // As Project>New does once the series dialog gives OK.
                    Call(form, "FormInitialize", series.Item1);
                    // The handler's uint result is boxed; 0 marks success here, and Assert.Equal
                    // compares it with 0u.
                    Assert.Equal(0u, Call(form, "CreateNewProjectForSettingPLCParameter", series.Item1));
                    Assert.Equal(series.Item1, dm.ProjectData.ProjectFileData.PCSeriesData);
                    Assert.Equal(series.Item2, dm.ProjectData.ProjectFileData.PCTypeData);
                    // The registry has to name this series after each creation, so the next start
                    // offers it.
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LastSeriesKey))
                    {
                        Assert.Equal(series.Item3, key.GetValue("PLCSeries"));
                    }
                }
            });
        }

        [Fact]
        public void SavedProjectOfEachSeriesOpensWithItsSeriesAndSettings()
        {
            // A new folder with a random name keeps the saved files apart from any other run and
            // is deleted with everything in it at the end.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                WithMainWindow(form =>
                {
                    DataManager dm = DataManager.GetInstance();
                    foreach (ProjectPLCSeriesNo series in new[] { ProjectPLCSeriesNo.QCPU, ProjectPLCSeriesNo.RCPU, ProjectPLCSeriesNo.FX5CPU })
                    {
                        Call(form, "FormInitialize", series);
                        Call(form, "CreateNewProjectForSettingPLCParameter", series);
                        string type = dm.ProjectData.ProjectFileData.PCTypeData;
                        dm.SettingData.StrComment = "line " + series;
                        AddSettings("first", "second");
                        DeviceData word = new DeviceData { StrDeviceStart = "D100", DataType = DataType.Word };
                        // The hex output format is a non-default value, so reading it back proves
                        // the device details went through the file.
                        word.OutputTypeData.NumberCsvOutputType = NumberCsvOutputType.Hex;
                        dm.SettingData.LoggingSettingDataArray[0].DeviceDataArray[0] = word;
                        dm.SettingData.LoggingSettingDataArray[0].IDeviceDataIndexArray[0] = 0;
                        string path = Path.Combine(dir, series + ".LMD");
                        SettingFileBinOut.GetInstance().ProjectFileSave(path);

                        // Replacing the project with a new LCPU one before opening means every
                        // value checked below can only have come from the saved file.
                        Call(form, "FormInitialize", ProjectPLCSeriesNo.LCPU);
                        Call(form, "CreateNewProjectForSettingPLCParameter", ProjectPLCSeriesNo.LCPU);
                        // The open result is compared by its name as text.
                        Assert.Equal("SUCCESS", Call(form, "openProjectProcedure", path).ToString());
                        Assert.Equal(series, dm.ProjectData.ProjectFileData.PCSeriesData);
                        Assert.Equal(type, dm.ProjectData.ProjectFileData.PCTypeData);
                        Assert.Equal("line " + series, dm.SettingData.StrComment);
                        Assert.Equal(new[] { "first", "second" }, SettingNames());
                        Assert.Equal(NumberCsvOutputType.Hex, dm.SettingData.LoggingSettingDataArray[0].DeviceDataArray[0].OutputTypeData.NumberCsvOutputType);
                        // Opening a file puts its path at the head of the recent-file list;
                        // WithMainWindow restores the list afterwards.
                        Assert.Equal(path, AppManager.GetInstance().RecentFiles[0]);
                    }
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DroppedFileOfAnotherExtensionGetsTheNoProjectFileMessage()
        {
            List<string> messages = WithMainWindow(form =>
            {
                // A dropped .txt path is handed to the tree's drop handler with the main window as
                // sender.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { "/tmp/plant.txt" });
                Call(form, "treeView_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            // Exactly one message is expected: the refusal that no project file could be opened.
            Assert.Equal(new[] { GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoProjectFileOpenErrMsg }, messages);
        }

        [Fact]
        public void DroppedFileWithoutExtensionGetsTheNoProjectFileMessage()
        {
            // Same drop as above, with a path that has no extension at all.
            List<string> messages = WithMainWindow(form => Call(form, "treeView_DragDrop", form,
                new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/tmp/plant" }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
            Assert.Equal(new[] { GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.NoProjectFileOpenErrMsg }, messages);
        }

        [Fact]
        public void SaveWritesTheProjectAndClearsTheChangeMark()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
            WithMainWindow(form =>
            {
                // With a project path already set, the save handler writes to that path;
                // File.Exists below confirms the file was written there.
                AppManager.GetInstance().ProjectPath = path;
                AppManager.GetInstance().IsChanged = true;
                Call(form, "menuSaveProject_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(path));
                Assert.False(AppManager.GetInstance().IsChanged);
            });
            // Deleted outside WithMainWindow, after the window is closed.
            File.Delete(path);
        }

        [Fact]
        public void SeriesChangeCarriesTheSettingsOver()
        {
            WithMainWindow(form =>
            {
                DataManager dm = DataManager.GetInstance();
                Call(form, "FormInitialize", ProjectPLCSeriesNo.QCPU);
                Call(form, "CreateNewProjectForSettingPLCParameter", ProjectPLCSeriesNo.QCPU);
                AddSettings("first", "second");

                // The handler opens the series dialog, which the timer answers with item 3, the
                // last argument of WithMainWindow; the assertions show that this item gives LCPU
                // with the L26-BT type.
                Call(form, "menuChagePLCSeries_Click", null, EventArgs.Empty);

                Assert.Equal(ProjectPLCSeriesNo.LCPU, dm.ProjectData.ProjectFileData.PCSeriesData);
                Assert.Equal("L26-BT", dm.ProjectData.ProjectFileData.PCTypeData);
                Assert.Equal(new[] { "first", "second" }, SettingNames());
                // A series change leaves the project marked as changed.
                Assert.True(AppManager.GetInstance().IsChanged);
            }, 3);
        }

        [Fact]
        public void SeriesChangeToRcpuGivesAMemoryAndFileTypeThatPassTheRChecks()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
            WithMainWindow(form =>
            {
                DataManager dm = DataManager.GetInstance();
                Call(form, "FormInitialize", ProjectPLCSeriesNo.QCPU);
                Call(form, "CreateNewProjectForSettingPLCParameter", ProjectPLCSeriesNo.QCPU);
                AddSettings("first");
                // A W device of Int type on a Q project has to be converted into values the R
                // checks accept.
                dm.SettingData.LoggingSettingDataArray[0].DeviceDataArray[0] = new DeviceData { StrDeviceStart = "W10", DataType = DataType.Int };
                dm.SettingData.LoggingSettingDataArray[0].IDeviceDataIndexArray[0] = 0;

                // Item 0 in the series dialog, given as WithMainWindow's last argument, turns the
                // Q project into an R project.
                Call(form, "menuChagePLCSeries_Click", null, EventArgs.Empty);
                Assert.True(dm.ProjectData.ProjectFileData.IsRCPU());
                // Saving and reopening checks that the converted memory and file type also survive
                // the project file.
                SettingFileBinOut.GetInstance().ProjectFileSave(path);
                Assert.Equal("SUCCESS", Call(form, "openProjectProcedure", path).ToString());

                LoggingSettingData setting = dm.SettingData.LoggingSettingDataArray[0];
                Assert.Equal(FileType.Binary, setting.LoggingTypeData.FileType);
                Assert.Equal(MemoryType.SDCard, setting.LoggingTypeData.MemoryType);
                // For an R project the factory returns the R checker, which the next line asserts
                // before the checks run.
                PLCSeriesCheckBase check = PLCSeriesCheckBase.GetPLCSeriesCheckObj();
                Assert.IsType<PLCSeriesCheckToRCPU>(check);
                // The converted setting must pass all seven R checks; the first check that reports
                // an error fails the test.
                Assert.False(check.CheckLoggingTypeData(setting).IsError || check.CheckLoggingIntervalData(setting).IsError
                    || check.CheckLogginSettingDataArray(setting).IsError || check.CheckLoggingTriggerData(setting).IsError
                    || check.CheckLoggingOutputData(setting).IsError || check.CheckLoggingSaveData(setting).IsError
                    || check.CheckLoggingExtendLoggingForwardSettingData(setting).IsError);
            }, 0);
            File.Delete(path);
        }
    }
}
