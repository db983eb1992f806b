/*
 * Drives logging start, pause and stop against the simulated CPU, the result form's error help,
 * and the refusals of the online settings form and the main window, reaching private members of
 * WinForms forms through reflection. Written builds a project with two selected logging settings
 * and, when given an owner, writes it to the CPU inside Answering. Answering runs an action while
 * a 100 ms timer closes every message box or online settings form it finds and records its text.
 * Field reads a private control of a form by name. Calls that open modal boxes have to go through
 * Answering; otherwise the box would wait for a user and the test would never return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Logging operation, its result form with the CPU error help, and the online forms' refusals,
    /// against the simulated CPU in a temporary folder (run under xvfb-run).
    /// </summary>
    public class OnlineOperationTests : CpuFolderTests
    {
        public OnlineOperationTests()
        {
            // xUnit builds a new instance for each test, so each test starts with the base class's
            // owner form shown before any operation uses it.
            m_owner.Show();
        }

        /// <summary>A project of the series with two logging settings, both selected, written to the CPU.</summary>
        internal static DZClientlibCommunicationData Written(ProjectPLCSeriesNo series, string model, Form owner)
        {
            DataManager dm = NewProject(series, model);
            // L/Q: with the common settings, without which an L/Q CPU takes no logging setting.
            DZClientlibCommunicationData data = new DZClientlibCommunicationData { DriveNo = PLCDriveNo.PLCDRIVE_NO_ROM, isBuffer = !dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU() };
            // Fills slots 0 and 1: for i = 0 the setting is LINE1 logging D100 into file number 1,
            // and for i = 1 it is LINE2 logging D200 into file number 2.
            for (int i = 0; i < 2; i++)
            {
                LoggingSettingData s = new LoggingSettingData { ICodePage = Encoding.Default.CodePage, StrLoggingName = "LINE" + (i + 1) };
                s.DeviceDataArray[0] = new DeviceData { StrDeviceStart = "D" + 100 * (i + 1), DataType = DataType.Word };
                // Row position 0 points at device slot 0, so D100 or D200 is the first and only
                // row of the setting.
                s.IDeviceDataIndexArray[0] = 0;
                // The save file name is the setting name, so LINE1 and LINE2 name their own files.
                s.LoggingSaveData.StrFileName = s.StrLoggingName;
                dm.SettingData.LoggingSettingDataArray[i] = s;
                // The operation data marks both slots as selected and carries the same file
                // numbers and names, so start, pause and stop act on both settings.
                data.isLoggingSetting[i] = true;
                data.loggingSettingFileNum[i] = i + 1;
                data.loggingSettingFilename[i] = s.StrLoggingName;
            }
            // With a null owner the project exists only in memory and nothing reaches the CPU
            // folder, which the refusal tests depend on.
            if (owner != null)
            {
                // Execute runs inside Answering because the write can show message boxes or the
                // settings form; their texts are not needed here.
                Answering(() => new PLCCommunicationWirte(owner, data).Execute(false));
            }
            return data;
        }

        /// <summary>Runs the action while a timer closes each message box it shows; returns their texts.</summary>
        internal static List<string> Answering(Action action)
        {
            List<string> shown = new List<string>();
            // A WinForms timer ticks on this thread only while a message loop runs, which the
            // modal loop of any box opened by the action supplies; disposing it at the end of the
            // using block stops it.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The matches are copied with ToList before any box is closed, so the loop
                    // never walks OpenForms while it changes; MessageBoxForm is matched by type
                    // name because the type is not referenced here.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f is OnlineLoggingSettingsForm).ToList())
                    {
                        // A settings form contributes its caption and a message box its private
                        // msgbox_text field, in the order the boxes appear.
                        shown.Add(box is OnlineLoggingSettingsForm ? box.Text : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        // Setting DialogResult on a modal form ends its ShowDialog with OK, which
                        // returns control to the action.
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// A misspelt name makes GetField return null, and the call then throws
        /// NullReferenceException instead of returning a default.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The monitor shows the states the operation form enables its buttons by.</summary>
        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", "LoggingStateString32", "LoggingStateString18", "LoggingStateString1")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_FX5CPU, "FX5U", "LoggingStateString32", "LoggingStateString18", "LoggingStateString1")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q03UDV", "OnlineLoggingOperationInfoRun", "OnlineLoggingOperationInfoPassStop", "OnlineLoggingOperationInfoStop")]
        public void MonitorFollowsStartPauseAndStop(ProjectPLCSeriesNo series, string model, string run, string pause, string stop)
        {
            DZClientlibCommunicationData op = Written(series, model, m_owner);
            DZClientlibCommunication com = new DZClientlibCommunication();
            // Reads the CPU's logging state into fresh operation data each time, so no value is
            // left over from an earlier read.
            Func<string> monitor = () =>
            {
                DZClientlibCommunicationData shown = new DZClientlibCommunicationData();
                Assert.Equal(0u, com.getLoggingData(shown));
                // One operation drives both settings, so their states have to match, and slot 0
                // then stands for both.
                Assert.Equal(shown.loggingOperationError[0], shown.loggingOperationError[1]);
                return shown.loggingOperationError[0];
            };
            Assert.Equal(0u, com.loggingExtern(op));
            // The expected text is a resource string whose key depends on the series: R and FX5
            // use the LoggingStateString keys, Q uses the OnlineLoggingOperationInfo keys.
            Assert.Equal(Resources.ResourceManager.GetString(run), monitor());
            Assert.Equal(0u, com.loggingPassStop(op));
            Assert.Equal(Resources.ResourceManager.GetString(pause), monitor());
            Assert.Equal(0u, com.loggingStop(op));
            Assert.Equal(Resources.ResourceManager.GetString(stop), monitor());
        }

        /// <summary>A setting whose file left the CPU fails to start; the result form shows its CPU error help.</summary>
        [Fact]
        public void FailedStartShowsItsCodeAndCpuErrorHelp()
        {
            DZClientlibCommunicationData op = Written(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", m_owner);
            // Single also asserts that the write produced exactly one such file; after it is
            // deleted, only the second setting fails to start, as the error codes below show.
            File.Delete(Directory.GetFiles(m_dir, "LOG02.LIS", SearchOption.AllDirectories).Single());
            // The call itself still returns 0 because each setting's outcome goes into
            // op.ErrorCode, with an empty string for a setting that started.
            Assert.Equal(0u, new DZClientlibCommunication().loggingExtern(op));
            Assert.Equal(new[] { "", "41C7H" }, op.ErrorCode.Take(2));

            using (OnlineLoggingOperationResultForm form = new OnlineLoggingOperationResultForm())
            {
                // Execute mode fills the grid from op; Show and DoEvents let the form load and
                // select row 1, the failing one, whose code and help text fill the two rich text
                // boxes.
                form.setter(op, OnlineLoggingOperationResultForm.OnlineLoggingOperationResultFormKind.Execute);
                form.Show();
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(form, "gridLoggingResult");
                Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.Equal("41C7H", Field<RichTextBox>(form, "richTxtCode").Text);
                Assert.Contains("not found", Field<RichTextBox>(form, "richTxtContents").Text);
            }
        }

        /// <summary>Write with nothing selected gets the code's message and writes nothing.</summary>
        [Fact]
        public void WriteWithNothingSelectedIsRefused()
        {
            // Null owner: the project is built in memory only, so the CPU folder has no setting
            // file at the start.
            Written(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", null);
            using (OnlineLoggingSettingsForm form = new OnlineLoggingSettingsForm())
            {
                Assert.True(form.SettingWrite());
                TreeView tree = Field<TreeView>(form, "viewTargetPlace");
                foreach (TreeNode root in tree.Nodes)
                {
                    // Each root goes to the private ChangeTreeAfter handler as a mouse action, the
                    // same path a click takes; afterwards nothing counts as selected, which the
                    // message below confirms.
                    tree.SelectedNode = root;
                    typeof(OnlineLoggingSettingsForm).GetMethod("ChangeTreeAfter", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { new TreeViewEventArgs(root, TreeViewAction.ByMouse) });
                }
                // The execute handler is invoked inside Answering, so the refusal box is closed
                // and its text is captured.
                List<string> shown = Answering(() => typeof(OnlineLoggingSettingsForm).GetMethod("btnExecute_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty }));
                Assert.Equal(new[] { Resources.OnlineLoggingSetting_NonSelectItem }, shown);
            }
            // Finding no .LIS file anywhere under the CPU folder shows that the refused write sent
            // nothing.
            Assert.Empty(Directory.GetFiles(m_dir, "*.LIS", SearchOption.AllDirectories));
        }

        /// <summary>A monitor manager whose form never reached Initialize is finalized without touching a form.</summary>
        [Fact]
        public void UninitializedMonitorManagerIsFinalizedQuietly()
        {
            OnlineMonitorManager manager = new OnlineMonitorManager();
            // Keeps the garbage collector from running the finalizer a second time after the
            // explicit call below.
            GC.SuppressFinalize(manager);
            // The test passes only if Finalize throws nothing; through reflection, any exception
            // would surface as TargetInvocationException and fail it.
            typeof(OnlineMonitorManager).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
        }
    }

    /// <summary>Write to the CPU from the main window (own process: it opens the main window).</summary>
    public class OnlineOperationWindowTests : CpuFolderTests
    {
        /// <summary>
        /// Opens the real main window, so its UI culture is copied from the thread's culture before
        /// construction.
        /// </summary>
        [Fact]
        public void WriteIsRefusedWhileASettingIsInError()
        {
            AppManager.GetInstance().UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            using (BaseForm form = new BaseForm(new string[0]))
            {
                form.Show();
                Application.DoEvents();
                OnlineOperationTests.Written(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", null);
                // A device name the check refuses puts the second setting in error.
                DataManager.GetInstance().SettingData.LoggingSettingDataArray[1].DeviceDataArray[0].StrDeviceStart = "QQ77";
                // Answering also records the caption of any settings form, so a list holding only
                // the error text shows that the check refused before the settings form opened.
                List<string> shown = OnlineOperationTests.Answering(() => form.ShowOnlineLoggingSettingsForm(OnlineLoggingSettingsForm.OPE_KIND.WRITE));
                Assert.Equal(new[] { Resources.CheckLoggingSettingWriteErrMsg }, shown);
                // Clears the change mark the edit left, so the main window is disposed and the
                // next test starts with an unchanged project.
                AppManager.GetInstance().IsChanged = false;
            }
        }
    }
}
