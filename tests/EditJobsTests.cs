/*
 * Drives editing through the main window and its forms. Some tests build a BaseForm, start a
 * project through its private FormInitialize method, and switch pages with AppManager.ChangeForm.
 * Others call DataManager, or the device replace form, directly. A test that opens the main window
 * leaves the shared DataManager as it found it. It rolls back every open change, clears the
 * logging slots, and restores the active form type.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

/// <summary>
/// Editing from the main window: a logging setting's pages, duplicating a setting, device replace (run under xvfb-run).
/// </summary>
public class EditJobsTests
{
    private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    /// <summary>
    /// One Word device in slot 0, with the index array pointing at that slot.
    /// </summary>
    private static LoggingSettingData Setting(string name, string device)
    {
        LoggingSettingData data = new LoggingSettingData();
        data.StrLoggingName = name;
        data.DeviceDataArray[0] = new DeviceData { StrDeviceStart = device, DataType = DataType.Word };
        data.IDeviceDataIndexArray[0] = 0;
        return data;
    }

    [Fact]
    public void NewLoggingSettingShowsItsPagesInsideTheTabsUnderTheTitle()
    {
        AppManager.GetInstance().UICulture = Thread.CurrentThread.CurrentUICulture.ToString();
        MainWindowTests.DropWindowHandlers();
        FormTypeData formBefore = AppManager.GetInstance().ActiveFormTypeData;
        using (BaseForm form = new BaseForm(new string[0]))
        {
            form.Show();
            // Project > New for an LCPU project, as menuCreateProject_Click does after the series dialog.
            typeof(BaseForm).GetMethod("FormInitialize", Any).Invoke(form, new object[] { ProjectPLCSeriesNo.ePLCSeries_LCPU });
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0), ref isCanceled);
            // The page shown for the setting is the first control in the right-hand panel.
            Control panel = MainWindowTests.Find<SplitContainer>(form, "splitContainer1").Panel2.Controls[0];
            // Next moves from the first page on to the tabbed pages.
            MainWindowTests.Find<Button>(panel, "btnNext").PerformClick();

            TabControl tabs = MainWindowTests.Find<TabControl>(panel, "tabPages");
            Assert.Equal("tabPageLoggingInterval", tabs.SelectedTab.Name);
            Control page = tabs.SelectedTab.Controls[0];
            // The page must be drawn at full size inside the tab, not shrunk.
            Assert.True(page.Width > 700 && page.Height > 500);
            Assert.True(MainWindowTests.Find<Control>(panel, "lblSettingTitle").Bottom <= tabs.Top);
            // Closing would check the unfinished setting; the window is dropped without it, and the
            // unfinished setting is rolled back so later windows start as the program does.
            MainWindowTests.DropWindowHandlers();
            DataManager dm = DataManager.GetInstance();
            // Each nested StartChange needs its own Rollback, so the loop runs until nothing is
            // being edited.
            while (dm.Status == DataManagerStatusType.Editing)
            {
                dm.Rollback();
            }
            // Clears every slot so the next test starts with no settings.
            Array.Clear(dm.SettingData.LoggingSettingDataArray, 0, dm.SettingData.LoggingSettingDataArray.Length);
            AppManager.GetInstance().ActiveFormTypeData = formBefore;
        }
    }

    [Fact]
    public void DuplicatedSettingGetsANameNoOtherSettingHas()
    {
        DataManager dm = Tests.CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
        dm.SettingData.LoggingSettingDataArray[0] = Setting("LOG01", "D100");
        dm.SettingData.LoggingSettingDataArray[1] = Setting("LOG01(1)", "D100");
        // Both LOG01 and LOG01(1) are taken, so the new name must avoid both.
        string name = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, "LOG01");
        Assert.DoesNotContain(name, dm.SettingData.LoggingSettingDataArray.Where(s => s != null).Select(s => s.StrLoggingName));
        Assert.StartsWith("LOG01", name);
    }

    [Fact]
    public void DeviceReplaceChangesTheDeviceInEverySetting()
    {
        DataManager dm = Tests.CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q03UDV");
        dm.SettingData.LoggingSettingDataArray[0] = Setting("LOG01", "D100");
        // A lower-case d100 must also be replaced. The second device in this setting, D101, must
        // stay unchanged.
        dm.SettingData.LoggingSettingDataArray[2] = Setting("LOG03", "d100");
        dm.SettingData.LoggingSettingDataArray[2].DeviceDataArray[1] = new DeviceData { StrDeviceStart = "D101", DataType = DataType.Word };
        // The form is built with a null argument.
        using (DeviceDataReplaceForm_LQCPU form = new DeviceDataReplaceForm_LQCPU(null))
        {
            form.Show();
            MainWindowTests.Find<TextBox>(form, "txtDeviceOld").Text = "D100";
            MainWindowTests.Find<TextBox>(form, "txtDeviceNew").Text = "W1F";
            // The click handler is called directly by reflection.
            typeof(DeviceDataReplaceForm_LQCPU).GetMethod("btnReplace_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(form.IsReplaced);
        }
        Assert.Equal("W1F", dm.SettingData.LoggingSettingDataArray[0].DeviceDataArray[0].StrDeviceStart);
        Assert.Equal("W1F", dm.SettingData.LoggingSettingDataArray[2].DeviceDataArray[0].StrDeviceStart);
        // D101 starts with the same text as D100 but is a different device, so it is left as it
        // was.
        Assert.Equal("D101", dm.SettingData.LoggingSettingDataArray[2].DeviceDataArray[1].StrDeviceStart);
    }

    [Fact]
    public void DeviceConditionThatIsNoDecimalNumberKeepsTheDecimalRadixWhenHexIsChosen()
    {
        // Runs inside the two-setting LCPU window of EditRowsTests.
        EditRowsTests.WithLcpuProject("D100", form =>
        {
            LoggingIntervalData interval = DataManager.GetInstance().SettingData.LoggingSettingDataArray[0].LoggingIntervalData;
            interval.BDetailedSetting = interval.BLoggingCollectionDevice = true;
            interval.StrExpressionDevice = "D0";
            interval.CardinalNumber = PointType.Dec;
            bool isCanceled = false;
            AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, 0, 1), ref isCanceled);
            LoggingIntervalControl_LQCPU page = MainWindowTests.Find<LoggingIntervalControl_LQCPU>(form);
            // A lone minus sign, left as typed when the focus went to the condition box.
            MainWindowTests.Find<CustomCharTextBox>(page, "txtDetailDeviceCondition").StringValue = "-";
            CustomComboBox radix = MainWindowTests.Find<CustomComboBox>(page, "cmbDetailDeviceRadix");
            // Hex is refused because "-" is no decimal number that could be converted, so the
            // radix stays Dec.
            radix.IntValue = (int)PointType.Hex;
            Assert.Equal((int)PointType.Dec, radix.IntValue);
        });
    }
}
