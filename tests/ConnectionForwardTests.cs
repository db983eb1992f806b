/*
 * Covers connection settings and the forward error history through the classes the forms call, and
 * the refusals of the unit file export. ConnectionForwardTests builds on CpuFolderTests. It writes
 * connection values through DataManager and saves them to the current user's registry, then reads
 * them back. It opens the R series connection dialog with first-use values. It fills the forward
 * error history form from a failed forward test and from lines appended to the simulated CPU's
 * State.txt. Any test that touches the registry runs inside WithoutKey, so the key is absent
 * during the test and its values come back afterwards. UnitFileExportRefusalTests opens the export
 * dialog from the main window, answers every box on a WinForms timer, and checks that nothing is
 * written to a temporary card folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Connection settings and the forward error history, through the classes the
    /// forms call, against the simulated CPU in a temporary folder (run under xvfb-run).
    /// </summary>
    public class ConnectionForwardTests : CpuFolderTests
    {
        /// <summary>
        /// Reflection flags that reach both private and public instance members, because the forms
        /// keep their controls in private fields.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>Runs the action without the registry key (as on first use), then puts the key back as it was.</summary>
        private static void WithoutKey(string key, Action action)
        {
            // OpenSubKey returns null when the key does not exist, and then there is nothing to
            // restore.
            RegistryKey old = Registry.CurrentUser.OpenSubKey(key);
            // ToDictionary reads every value eagerly, so this must run while the key is still
            // open, before Dispose and before the delete. Only the key's own values are captured.
            Dictionary<string, object> before = old == null ? null : old.GetValueNames().ToDictionary(n => n, n => old.GetValue(n));
            old?.Dispose();
            // Passing false makes a missing key no error, so the first run on a clean machine
            // works.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            try
            {
                action();
            }
            finally
            {
                // Deleted again because the action may have created or changed the key. If there
                // was no key before the test, none is left behind.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
                if (before != null)
                {
                    // CreateSubKey opens the recreated key for writing, and each captured name and
                    // value is written back.
                    using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
                    {
                        foreach (var v in before)
                        {
                            k.SetValue(v.Key, v.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Round trip of the FX5 connection. The values are set and the connected CPU's model is
        /// read, then the values are saved. Next they are overwritten in memory, reloaded from the
        /// registry, and compared.
        /// </summary>
        [Fact]
        public void Fx5ConnectionIsTestedAndComesBackFromTheRegistry()
        {
            WithoutKey(@"Software\MELVIRIX\SWnDN-LLUTL\PC\FX5CPUCnctInfo", () =>
            {
                DataManager dm = NewProject(ProjectPLCSeriesNo.FX5CPU, "FX5U");
                // As the FX5CPU form's Test and OK do (Ethernet through a hub, this machine), then the main window.
                Assert.Equal(0u, dm.SetCnctInfo(0x2001, 0, "127.0.0.1", 1023, 10000, 2, 0, 0, 115200));
                // Filled through ref by GetCnctCPU; the simulated CPU must answer with the
                // project's model.
                string model = string.Empty;
                Assert.Equal(0u, DataManager.GetCnctCPU(ref model));
                Assert.Equal("FX5U", model);
                // Writes the values set above under the FX5 key that WithoutKey removed.
                dm.SaveRegistryStartupData(ProjectPLCSeriesNo.FX5CPU);

                // The next start reads them back.
                dm.SetCnctInfo(0x2000, 0, "", 0, 0, 0, 0, 0, 0);
                // The in-memory values were blanked just before, so anything that matches at the
                // end came from the registry.
                Assert.Equal(0u, dm.LoadRegistryStartupData(ProjectPLCSeriesNo.FX5CPU));
                // Each ref argument starts at zero so that only GetCnctInfo can supply the
                // compared values.
                int unit = 0, protocol = 0, io = 0, timeout = 0, multi = 0, port = 0, baud = 0;
                ushort retry = 0;
                string host = null;
                Assert.Equal(0u, dm.GetCnctInfo(ref unit, ref protocol, ref host, ref io, ref timeout, ref retry, ref multi, ref port, ref baud));
                // Compared as object arrays so a single assertion shows all four values. The retry
                // value must be cast to ushort, because a boxed ushort 2 is not Equal to a boxed
                // int 2.
                Assert.Equal(new object[] { 0x2001, "127.0.0.1", 10000, (ushort)2 }, new object[] { unit, host, timeout, retry });
            });
        }

        /// <summary>Online > Connection settings on an R project with no settings saved yet: its values pass its own checks.</summary>
        [Fact]
        public void FirstUseRConnectionDialogPassesItsChecks()
        {
            // With the R key removed, GetCnctInfo returns the values of a first start.
            WithoutKey(@"Software\MELVIRIX\SWnDN-LLUTL\PC\RCPUCnctInfo", () =>
            {
                DataManager dm = NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
                int unit = 0, protocol = 0, io = 0, timeout = 0, multi = 0, port = 0, baud = 0;
                ushort retry = 0;
                string host = string.Empty;
                // These defaults are passed unchanged into the dialog's constructor.
                Assert.Equal(0u, dm.GetCnctInfo(ref unit, ref protocol, ref host, ref io, ref timeout, ref retry, ref multi, ref port, ref baud));
                using (var form = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU.ConnectionSettingForm_RCPU(unit, protocol, host, io, timeout, retry, multi))
                {
                    // The form is shown under the base class's owner window so its controls exist
                    // before they are validated.
                    form.Show(m_owner);
                    bool valid = false;
                    // ValidateChildren runs inside OnlineOperationTests.Answering, whose returned
                    // collection must be empty. Its own result must also be true.
                    Assert.Empty(OnlineOperationTests.Answering(() => valid = form.ValidateChildren()));
                    Assert.True(valid);
                }
            });
        }

        /// <summary>
        /// A forward test to a server that can only fail leaves an entry in the history, and the
        /// history form must then show it fully in view.
        /// </summary>
        [Fact]
        public void ForwardErrorHistoryFormShowsTheEntries()
        {
            NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
            // The server named "down" exists only as an empty file in the simulated CPU's
            // FtpServers folder.
            Directory.CreateDirectory(Path.Combine(m_dir, "FtpServers"));
            File.WriteAllText(Path.Combine(m_dir, "FtpServers", "down"), "");
            FtpData ftp = new FtpData { StrFtpServerName = "down", StrDirectry = "log", PLCSeries = ProjectPLCSeriesNo.ePLCSeries_RCPU };
            // A nonzero result is the failed forward whose entry is read back from the grid below.
            Assert.NotEqual(0u, DZClientlibCommunication.ExecForwardTest(2, ftp));

            using (Form owner = new Form())
            using (OnlineLoggingForwardHistoryForm form = new OnlineLoggingForwardHistoryForm())
            {
                // The owner must be shown before InitForm takes it.
                owner.Show();
                Assert.True(form.InitForm(owner));
                form.Show(owner);
                // Lets the pending layout messages run, so the size and scroll checks see the form
                // as it is laid out.
                Application.DoEvents();
                // The grid is a private field, read with the Any flags.
                C1FlexGrid grid = (C1FlexGrid)typeof(OnlineLoggingForwardHistoryForm).GetField("grdForwardHistory", Any).GetValue(form);
                // Row 1 is the first row under the header. Columns 2, 3 and 5 of that row are
                // compared in one array assertion.
                Assert.Equal(new object[] { "02", "LOG02_TEST.TXT", "4290H" }, new[] { grid[1, 2], grid[1, 3], grid[1, 5] });
                // All rows and columns in sight (the first column too), the buttons below the grid.
                Assert.Equal(System.Drawing.Point.Empty, grid.ScrollPosition);
                // The grid is at least as tall as all its rows at their default height, so no
                // vertical scrolling is needed.
                Assert.True(grid.Height >= grid.Rows.Count * grid.Rows.DefaultSize);
                Button close = (Button)typeof(OnlineLoggingForwardHistoryForm).GetField("btnClose", Any).GetValue(form);
                // The Close button must start at or below the grid's bottom edge and end inside
                // the form's client area.
                Assert.True(close.Top >= grid.Bottom && close.Bottom <= form.ClientSize.Height);
            }
        }

        /// <summary>Eleven errors, the first one second after the others (keys of rows 1 and 11 met): all shown, in time order.</summary>
        [Fact]
        public void ForwardErrorHistoryKeepsRowsTenAndAbove()
        {
            NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
            // The CPU folder is created first because AppendAllLines needs the folder to exist.
            Directory.CreateDirectory(m_dir);
            DateTime t = new DateTime(2024, 3, 5, 14, 7, 9);
            // Each line reads History.i=ticks|n|16528|srv|LOGnn_TEST.TXT. For example, i = 0 gives
            // one second more and LOG01, and i = 10 gives key History.10, entry 11 and LOG11.
            File.AppendAllLines(Path.Combine(m_dir, "State.txt"), Enumerable.Range(0, 11).Select(i =>
                "History." + i + "=" + t.AddSeconds(i == 0 ? 1 : 0).Ticks + "|" + (i + 1) + "|16528|srv|LOG" + (i + 1).ToString("D2") + "_TEST.TXT"));

            using (Form owner = new Form())
            using (OnlineLoggingForwardHistoryForm form = new OnlineLoggingForwardHistoryForm())
            {
                owner.Show();
                // The grid is read straight after InitForm, without showing the form.
                Assert.True(form.InitForm(owner));
                C1FlexGrid grid = (C1FlexGrid)typeof(OnlineLoggingForwardHistoryForm).GetField("grdForwardHistory", Any).GetValue(form);
                // Newest first; within the same second the later row first.
                Assert.Equal(new[] { 1, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }.Select(n => "LOG" + n.ToString("D2") + "_TEST.TXT"),
                    Enumerable.Range(1, 11).Select(r => grid[r, 3]));
            }
        }
    }

    /// <summary>
    /// Project > Export unit file, from the main window (its own process, see tests/run.sh).
    /// </summary>
    public class UnitFileExportRefusalTests
    {
        /// <summary>
        /// Opens Write Setting Files from the main window with two settings on D100 and the given device, a timer
        /// handing each open message box or dialog to answer; returns the card folder's entries.
        /// </summary>
        private static string[] Export(string secondDevice, Action<Form> answer)
        {
            // A fresh folder for each call, named by a GUID, so an earlier run cannot leave
            // entries in it.
            string card = Path.Combine(Path.GetTempPath(), "Card" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(card);
            // The card folder is taken from this variable, and the finally block clears it.
            Environment.SetEnvironmentVariable("MEMORYCARD_DIR", card);
            AppManager.GetInstance().UICulture = Thread.CurrentThread.CurrentUICulture.ToString();
            // Called again in the finally block, around every BaseForm built here.
            MainWindowTests.DropWindowHandlers();
            try
            {
                using (BaseForm form = new BaseForm(new string[0]))
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    form.Show();
                    Application.DoEvents();
                    // A WinForms timer ticks on the UI thread inside whatever message loop is
                    // running, including those of modal boxes. This lets it answer forms that
                    // block the code below.
                    timer.Tick += delegate
                    {
                        // Message boxes first: the dialog under one waits for its answer.
                        List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                        // The export dialog is passed on only on ticks when no message box is
                        // open.
                        open.AddRange(open.Count > 0 ? new Form[0] : Application.OpenForms.OfType<UnitFileExpoertForm>().Cast<Form>());
                        // The caller's answer is handed each collected form in turn.
                        open.ForEach(answer);
                    };
                    timer.Start();
                    // Two settings go into slots 0 and 1 of the shared instance. LINE0 is on D100,
                    // and LINE1 is on the caller's device.
                    for (int i = 0; i < 2; i++)
                    {
                        LoggingSettingData s = new LoggingSettingData { StrLoggingName = "LINE" + i };
                        s.DeviceDataArray[0] = new DeviceData { StrDeviceStart = i == 0 ? "D100" : secondDevice, DataType = DataType.Word };
                        s.IDeviceDataIndexArray[0] = 0;
                        DataManager.GetInstance().SettingData.LoggingSettingDataArray[i] = s;
                    }
                    // The timer is already running because this call opens the dialog, and the
                    // timer's ticks are what answer it.
                    form.ShowUnitFileExpoertForm(UnitFileExpoertForm.UnitFileExpoertFormFunc.Writre);
                    form.Close();
                }
                // The entries are read before the finally block deletes the folder.
                return Directory.GetFileSystemEntries(card);
            }
            finally
            {
                MainWindowTests.DropWindowHandlers();
                Environment.SetEnvironmentVariable("MEMORYCARD_DIR", null);
                Directory.Delete(card, true);
            }
        }

        /// <summary>
        /// Reads the message box's private text field, so each message can be compared with its
        /// resource string.
        /// </summary>
        private static string Text(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        [Fact]
        public void ExportIsRefusedWhileASettingIsInError()
        {
            List<string> messages = new List<string>();
            // The second setting has a device the CPU does not have: the tree marks it in error.
            string[] written = Export("QQ9999999", open =>
            {
                // The dialog is recorded by its Name and a message box by its text, then each is
                // closed.
                messages.Add(open is UnitFileExpoertForm ? open.Name : Text(open));
                open.Close();
            });
            // Only the export error message appears and no dialog name is recorded, so the dialog
            // never opened.
            Assert.Equal(new[] { GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CheckLoggingSettingExportErrMsg }, messages);
            Assert.Empty(written);
        }

        /// <summary>
        /// Clicking Write with no setting ticked is answered with a notice, and the dialog stays
        /// open until the timer closes it.
        /// </summary>
        [Fact]
        public void WriteWithNothingSelectedKeepsTheDialogOpen()
        {
            List<string> seen = new List<string>();
            string[] written = Export("D200", open =>
            {
                if (open is UnitFileExpoertForm)
                {
                    TreeView tree = (TreeView)typeof(UnitFileExpoertForm).GetField("viewTargetPlace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                    Button write = (Button)typeof(UnitFileExpoertForm).GetField("btnExtern", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                    seen.Add("dialog");
                    // On the first sight of the dialog the settings are unticked and Write is
                    // clicked. On the second sight the dialog is closed.
                    if (seen.Count == 1)
                    {
                        // Every setting unticked (an unticked node has image 0), then Write, as a click does.
                        foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()))
                        {
                            node.ImageIndex = node.SelectedImageIndex = 0;
                        }
                        // BeginInvoke runs the click after this tick handler returns, so the boxes
                        // the click raises are answered by later ticks.
                        open.BeginInvoke((MethodInvoker)write.PerformClick);
                    }
                    else
                    {
                        open.Close();
                    }
                    // Returns so the dialog is not handled as a message box below.
                    return;
                }
                bool question = Text(open) == GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingSetting_MsgCFWrite;
                seen.Add(Text(open));
                // Setting DialogResult closes the modal box. The write confirmation gets Yes, and
                // every other box gets OK.
                open.DialogResult = question ? DialogResult.Yes : DialogResult.OK;
            });
            // The expected order is the dialog, the write confirmation, the no-selection notice,
            // and the same dialog still open.
            Assert.Equal(new[] { "dialog", GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.OnlineLoggingSetting_MsgCFWrite,
                GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.UnitFileExport_NonSelectItem, "dialog" }, seen);
            Assert.Empty(written);
        }
    }
}
