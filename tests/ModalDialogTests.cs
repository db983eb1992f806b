/*
 * Opens the main window through ProjectJobsTests.WithMainWindow, which runs an action on it and
 * returns the message texts shown meanwhile. The tests drive the logging setting editor and the
 * Version dialog as a user would. Each test opens a setting, provokes a message or a modal dialog,
 * then checks the selected tab page, the focus, the changed flag or the project data. CloseSetting
 * ends each action so the shared DataManager and AppManager singletons are left with no edit in
 * progress and no settings. FocusEmptySaveBox is the shared set-up of the two Save page tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A modal dialog over the main window (a page's message, Help > Version) leaves the window's pages and
    /// texts as they were (run under xvfb-run; the dialogs are answered by ProjectJobsTests' timer).
    /// </summary>
    public class ModalDialogTests
    {
        /// <summary>Leaves the open setting unsaved and the project empty, as the window is closed.</summary>
        private static void CloseSetting()
        {
            // Handlers are dropped first, so any AppManager event the steps below raise reaches no
            // window.
            MainWindowTests.DropWindowHandlers();
            DataManager dm = DataManager.GetInstance();
            // Rollback repeats until the status leaves Editing, so stacked edits are all undone.
            while (dm.Status == DataManagerStatusType.Editing)
            {
                dm.Rollback();
            }
            Array.Clear(dm.SettingData.LoggingSettingDataArray, 0, dm.SettingData.LoggingSettingDataArray.Length);
            AppManager.GetInstance().ActiveFormTypeData = new FormTypeData(FormType.Project);
        }

        [Fact]
        public void SettingPageStaysShownAfterItsMessageAndNextGoesOnOnceTheValueIsRight()
        {
            var messages = ProjectJobsTests.WithMainWindow(form =>
            {
                ProjectJobsTests.Call(form, "FormInitialize", ProjectPLCSeriesNo.RCPU);
                bool isCanceled = false;
                AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0), ref isCanceled);
                // The open editor is the first control in the split container's right panel.
                Control panel = MainWindowTests.Find<SplitContainer>(form, "splitContainer1").Panel2.Controls[0];
                TabControl tabs = MainWindowTests.Find<TabControl>(panel, "tabPages");
                Button next = MainWindowTests.Find<Button>(panel, "btnNext");
                // The first click leaves the first page; the time-based interval is then chosen on
                // the page now selected.
                next.PerformClick();
                MainWindowTests.Find<RadioButton>(tabs.SelectedTab, "rdoLoggingIntervalTypeTime").PerformClick();
                TextBox interval = MainWindowTests.Find<CustomIntegerTextBox>(tabs.SelectedTab, "txtLoggingIntervalTypeTime");

                // An interval of 0 is refused: Next shows a message, and the page stays on
                // tabPageLoggingInterval with Back still enabled. Then 100 is accepted, and Next
                // moves on to tabPageLoggingData.
                interval.Text = "0";
                next.PerformClick();
                Assert.Equal("tabPageLoggingInterval", tabs.SelectedTab.Name);
                Assert.True(MainWindowTests.Find<Button>(panel, "btnBack").Enabled);

                interval.Text = "100";
                next.PerformClick();
                Assert.Equal("tabPageLoggingData", tabs.SelectedTab.Name);

                CloseSetting();
            });
            // NotEmpty confirms that a message was really shown and answered.
            Assert.NotEmpty(messages);
        }

        /// <summary>Opens setting 1 (the given data) of the series on its Save page and focuses the page's box, emptied.</summary>
        private static Control FocusEmptySaveBox(BaseForm form, ProjectPLCSeriesNo series, LoggingSettingData data, string box, out TabControl tabs)
        {
            ProjectJobsTests.Call(form, "FormInitialize", series);
            // The given data replaces setting 1 before the editor opens, so the editor shows that
            // data.
            DataManager.GetInstance().SettingData.LoggingSettingDataArray[0] = data;
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0), ref isCanceled);
            Control control = MainWindowTests.Find<SplitContainer>(form, "splitContainer1").Panel2.Controls[0];
            tabs = MainWindowTests.Find<TabControl>(control, "tabPages");
            // SetTabPage is called through reflection with the Save page's index and must report
            // success. IndexOfKey gives -1 when no tab has that name.
            Assert.True((bool)control.GetType().GetMethod("SetTabPage").Invoke(control, new object[] { tabs.TabPages.IndexOfKey("tabPageLoggingSave") }));
            Control text = MainWindowTests.Find<Control>(tabs.SelectedTab, box);
            text.Text = "";
            // DoEvents lets the focus change be processed. The assert makes sure the later checks
            // start from a focused, empty box.
            text.Focus();
            Application.DoEvents();
            Assert.True(text.Focused);
            return text;
        }

        [Fact]
        public void ActivatingTheWindowLeavesItsFocusedBoxUnvalidated()
        {
            var messages = ProjectJobsTests.WithMainWindow(form =>
            {
                TabControl tabs;
                Control lineSize = FocusEmptySaveBox(form, ProjectPLCSeriesNo.LCPU, new LoggingSettingData { StrLoggingName = "LOG01" }, "txtLineSize", out tabs);

                // The activation Mono's ShowDialog hands the window when a message box over it closes.
                Message activate = Message.Create(form.Handle, 0x0006, (IntPtr)1, IntPtr.Zero);
                // WndProc is protected, so it is invoked through reflection to hand the form the
                // message directly.
                typeof(Form).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { activate });
                // The box keeps the focus after activation, so it is not left and validated.
                Assert.True(lineSize.Focused);

                CloseSetting();
            });
            // Only the message the window's close gives may be there, not the Save page's again and again.
            Assert.True(messages.Count <= 1, string.Join(" | ", messages));
        }

        [Fact]
        public void ClickingTheTreeFromAnEmptySaveBoxGivesOneMessageAndKeepsThePage()
        {
            var messages = ProjectJobsTests.WithMainWindow(form =>
            {
                LoggingSettingData data = new LoggingSettingData { StrLoggingName = "LOG01" };
                // Row 0 of the data page points at DeviceDataArray[0], which holds one word device
                // at D0.
                data.DeviceDataArray[0] = new DeviceData { StrDeviceStart = "D0", DataType = DataType.Word };
                data.IDeviceDataIndexArray[0] = 0;
                TabControl tabs;
                FocusEmptySaveBox(form, ProjectPLCSeriesNo.RCPU, data, "txtFileCount", out tabs);

                // A click on the tree selects it first (Mono's WM_LBUTTONDOWN), which validates the box.
                MainWindowTests.Find<TreeView>(form).Select();
                // DoEvents processes the focus change the Select caused, which validates the empty
                // box.
                Application.DoEvents();
                Assert.Equal("tabPageLoggingSave", tabs.SelectedTab.Name);

                CloseSetting();
            });
            // Other texts may appear, such as one from closing the window, but the Save page's
            // message must appear exactly once.
            Assert.True(messages.Count(m => m == "Set the Save settings.") == 1, string.Join(" | ", messages));
        }

        [Fact]
        public void OpenedProjectStaysUnchangedAfterHelpVersion()
        {
            // A GUID file name keeps the project file unique in the temp folder; it is deleted
            // after WithMainWindow returns.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
            ProjectJobsTests.WithMainWindow(form =>
            {
                DataManager dm = DataManager.GetInstance();
                ProjectJobsTests.Call(form, "FormInitialize", ProjectPLCSeriesNo.RCPU);
                ProjectJobsTests.Call(form, "CreateNewProjectForSettingPLCParameter", ProjectPLCSeriesNo.RCPU);
                dm.SettingData.StrComment = "line 1";
                SettingFileBinOut.GetInstance().ProjectFileSave(path);
                // The saved project is opened again, and IsChanged false is the baseline the
                // Version dialog must keep.
                Assert.Equal("SUCCESS", ProjectJobsTests.Call(form, "openProjectProcedure", path).ToString());
                Assert.False(AppManager.GetInstance().IsChanged);

                // This is the Windows Forms Timer, so Tick runs on the UI thread while the modal
                // dialog pumps messages. Every 100 ms it closes any open VersionForm, which lets
                // the menu handler return.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (VersionForm version in Application.OpenForms.OfType<VersionForm>().ToList())
                        {
                            version.Close();
                        }
                    };
                    timer.Start();
                    ProjectJobsTests.Call(form, "menuVersion_Click", null, EventArgs.Empty);
                }

                // Both the changed flag and the comment must be as they were before the dialog
                // opened.
                Assert.False(AppManager.GetInstance().IsChanged);
                Assert.Equal("line 1", dm.SettingData.StrComment);
            });
            File.Delete(path);
        }
    }
}
