/*
 * Runs LCPU editing tests inside a main window. WithLcpuProject puts two logging settings into the
 * shared DataManager: one on the given device, and one on D200, each followed by M10. A 100 ms
 * timer closes every message box and records its text. Afterwards the helper rolls back the
 * changes, clears the slots, and restores the AppManager state. The private menu handlers are
 * called by reflection with a null sender.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

/// <summary>
/// Edit menu on an LCPU setting's data rows, and the error marks of the tree that refuse a save (run under xvfb-run).
/// </summary>
public class EditRowsTests
{
    private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    private static void Call(BaseForm form, string handler)
    {
        // Calls the handler with a null sender and empty event args.
        typeof(BaseForm).GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    /// <summary>Runs the action in a main window holding a new LCPU project with two settings; message boxes are closed and kept.</summary>
    internal static List<string> WithLcpuProject(string firstDevice, Action<BaseForm> action)
    {
        List<string> messages = new List<string>();
        AppManager.GetInstance().UICulture = Thread.CurrentThread.CurrentUICulture.ToString();
        MainWindowTests.DropWindowHandlers();
        FormTypeData formBefore = AppManager.GetInstance().ActiveFormTypeData;
        using (BaseForm form = new BaseForm(new string[0]))
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            form.Show();
            typeof(BaseForm).GetMethod("FormInitialize", Any).Invoke(form, new object[] { ProjectPLCSeriesNo.ePLCSeries_LCPU });
            DataManager dm = DataManager.GetInstance();
            foreach (int i in new[] { 0, 1 })
            {
                LoggingSettingData data = new LoggingSettingData { StrLoggingName = "LOG0" + (i + 1) };
                data.DeviceDataArray[0] = new DeviceData { StrDeviceStart = i == 0 ? firstDevice : "D200", DataType = DataType.Word, ISize = 1 };
                data.DeviceDataArray[1] = new DeviceData { StrDeviceStart = "M10", DataType = DataType.Bit, ISize = 1 };
                data.IDeviceDataIndexArray[0] = 0;
                data.IDeviceDataIndexArray[1] = 1;
                dm.SettingData.LoggingSettingDataArray[i] = data;
            }
            timer.Tick += delegate
            {
                // ToList takes a snapshot, because closing a form removes it from OpenForms while
                // the loop runs.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)open.GetType().GetField("msgbox_text", Any).GetValue(open));
                    open.Close();
                }
            };
            timer.Start();
            try
            {
                action(form);
            }
            finally
            {
                MainWindowTests.DropWindowHandlers();
                // Loops because each nested change needs its own Rollback.
                while (dm.Status == DataManagerStatusType.Editing)
                {
                    dm.Rollback();
                }
                Array.Clear(dm.SettingData.LoggingSettingDataArray, 0, dm.SettingData.LoggingSettingDataArray.Length);
                AppManager.GetInstance().ActiveFormTypeData = formBefore;
                // Clears the changed flag that the save test sets.
                AppManager.GetInstance().IsChanged = false;
            }
        }
        return messages;
    }

    [Fact]
    public void EditMenuCopiesInsertsCutsAndMovesDataRows()
    {
        WithLcpuProject("D100", form =>
        {
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0, 2), ref isCanceled);
            C1FlexGrid grid = MainWindowTests.Find<C1FlexGrid>(form, "grdLoggingData");
            // Reads the first column of four rows, starting at the first row under the header.
            // Empty cells become "".
            Func<string> rows = () => string.Join(",", Enumerable.Range(grid.Rows.Fixed, 4).Select(r => Convert.ToString(grid[r, 1])));
            Assert.Equal("D100,M10,,", rows());
            // The project files keep a size for string rows only, so a word row's size is not edited.
            Assert.False(grid.StartEditing(grid.Rows.Fixed, 3));

            grid.Select(grid.Rows.Fixed, 1);
            Call(form, "menuCopySetting_Click");
            grid.Select(grid.Rows.Fixed + 1, 1);
            // Inserts the copied D100 at row 2: D100,D100,M10,.
            Call(form, "menuCopyInsertSetting_Click");
            Assert.Equal("D100,D100,M10,", rows());
            grid.Select(grid.Rows.Fixed + 2, 1);
            Call(form, "menuUpSetting_Click");
            // Moves M10 up one row: D100,M10,D100,.
            Assert.Equal("D100,M10,D100,", rows());
            grid.Select(grid.Rows.Fixed, 1);
            Call(form, "menuCutSetting_Click");
            grid.Select(grid.Rows.Fixed + 3, 1);
            Call(form, "menuCutInsertSetting_Click");
            // The cut empties row 1, and cut-insert puts D100 at row 4.
            Assert.Equal(",M10,D100,D100", rows());
            grid.Select(grid.Rows.Fixed + 1, 1);
            Call(form, "menuDeleteSetting_Click");
            // Delete empties row 2 rather than removing it. Down then swaps rows 2 and 3, which
            // gives ,D100,,D100.
            Call(form, "menuDownSetting_Click");
            Assert.Equal(",D100,,D100", rows());
        });
    }

    [Fact]
    public void SettingInErrorIsMarkedInTheTreeAndTheSaveIsRefused()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
        // D99999999 is out of range, so the first setting is in error.
        List<string> messages = WithLcpuProject("D99999999", form =>
        {
            form.ShowTreePanel();
            // The first child of the root holds one node per setting.
            TreeNode logNode = MainWindowTests.Find<TreeView>(form, "treeView").Nodes[0].Nodes[0];
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), logNode.Nodes[0].ForeColor);
            // The error mark covers both the setting node and its child at index 2, while the
            // second setting keeps its colour.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), logNode.Nodes[0].Nodes[2].ForeColor);
            Assert.NotEqual(System.Drawing.Color.FromArgb(255, 0, 0), logNode.Nodes[1].ForeColor);
            AppManager.GetInstance().ProjectPath = path;
            AppManager.GetInstance().IsChanged = true;
            Call(form, "menuSaveProject_Click");
            // A refused save writes no file. The only message recorded is the save error, checked
            // after the window closes.
            Assert.False(File.Exists(path));
        });
        Assert.Equal(new[] { GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CheckLoggingSettingSaveErrMsg }, messages);
    }
}
