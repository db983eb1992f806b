/*
 * Drives the program's start-up parts under a display. It covers the main window's menus, toolbar
 * and project tree, the launcher argument check reached through reflection on Program, the
 * language dialog's effect on the stored language ID, and the CPU error form's lookup of a code's
 * help text. Find and DropWindowHandlers are also used by other test classes to reach controls in
 * nested containers and to clear AppManager's delegates between windows. Tests that touch the
 * AppManager or DataManager singletons or the current user's registry reset the parts they change.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using Xunit;

/// <summary>
/// The start: the main window, the launcher arguments and the common dialogs it opens (run under xvfb-run).
/// </summary>
public class MainWindowTests
{
    /// <summary>
    /// The search is depth-first in pre-order: a control is tested, then its whole subtree, before
    /// the next sibling. It returns the first control of type T, with the given name when one is
    /// given, or null when nothing matches.
    /// </summary>
    internal static T Find<T>(Control parent, string name = null) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T && (name == null || c.Name == name))
            {
                return (T)c;
            }
            T inner = Find<T>(c, name);
            if (inner != null)
            {
                return inner;
            }
        }
        return null;
    }

    /// <summary>
    /// The program has one main window per run: the handlers earlier windows of the test process left on
    /// AppManager are dropped, so only the window under test answers its events.
    /// </summary>
    internal static void DropWindowHandlers()
    {
        // Every non-public instance field of AppManager whose type is a delegate, including event
        // backing fields, is set to null on the singleton. This removes all subscribers at once.
        foreach (FieldInfo field in typeof(AppManager).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
        {
            field.SetValue(AppManager.GetInstance(), null);
        }
    }

    [Fact]
    public void MainWindowOpensWithMenusToolbarAndProjectTree()
    {
        // As Program.Main does before Application.Run.
        AppManager.GetInstance().UICulture = Thread.CurrentThread.CurrentUICulture.ToString();
        // A fresh start has no logging settings; other tests may have left some in the shared project.
        object[] settings = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().SettingData.LoggingSettingDataArray;
        // Array.Clear nulls the singleton's array in place, so the window below starts with no
        // logging settings.
        Array.Clear(settings, 0, settings.Length);
        using (BaseForm form = new BaseForm(new string[0]))
        {
            form.Show();
            // DoEvents lets the shown window process its pending messages before its controls are
            // inspected.
            Application.DoEvents();

            MenuStrip menu = Find<MenuStrip>(form);
            Assert.Equal(new[] { "menuProject", "menuEdit", "menuView", "menuOnline", "menuTool", "menuHelp" },
                menu.Items.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.True(Find<ToolStrip>(form, "toolBarStrip").Items.Count > 0);
            TreeView tree = Find<TreeView>(form);
            // The tree must have exactly one root node, and that root must have children.
            Assert.Single(tree.Nodes);
            Assert.NotEmpty(tree.Nodes[0].Nodes);
            Assert.True(tree.Width > 100 && tree.Height > 100);
            form.Close();
        }
    }

    /// <summary>
    /// The first value is the expected result and the rest become args. Only the first row expects
    /// true: four arguments, a non-empty model and the tag SWnDN-GPPW3. Each other row changes one
    /// thing: an empty model, another tag, or only three arguments.
    /// </summary>
    [Theory]
    [InlineData(true, "x", "R04CPU", "SWnDN-GPPW3", "ja-JP")]
    [InlineData(false, "x", "", "SWnDN-GPPW3", "ja-JP")]
    [InlineData(false, "x", "R04CPU", "SWnDN-GPPW2", "ja-JP")]
    [InlineData(false, "x", "R04CPU", "SWnDN-GPPW3")]
    public void LauncherStartNeedsFourArgumentsWithTheToolTag(bool expected, params string[] args)
    {
        // The method is a non-public static member of Program, so it is reached by name through
        // reflection.
        MethodInfo isLauncher = typeof(BaseForm).Assembly.GetType("GalleRex.Elvivia.SW1DNN_LLUTL.Program")
            .GetMethod("IsGXW3LancherRun", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.Equal(expected, (bool)isLauncher.Invoke(null, new object[] { args }));
    }

    [Fact]
    public void SwitchDisplayLanguageKeepsTheChoiceForTheNextStart()
    {
        string settingsPath = (string)typeof(RegistryAccessor).GetField("REG_PATH_SETTINGS", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // before keeps the stored ID for the finally block. There, -1 leads to deleting the
        // LanguageID value instead of writing it back.
        int before = RegistryAccessor.GetLanguageID();
        try
        {
            using (SwitchDisplayLanguageForm form = new SwitchDisplayLanguageForm())
            {
                form.Show();
                Find<ComboBox>(form).SelectedIndex = 1;
                // The selection and the OK click go through the form's own handlers, as a user's
                // would.
                Find<Button>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(1041, AppManager.GetLanguageIDForReg());
        }
        finally
        {
            if (before == -1)
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(settingsPath, true))
                {
                    // DeleteValue with throwOnMissingValue set to false does nothing when the
                    // value is absent.
                    key.DeleteValue("LanguageID", false);
                }
            }
            else
            {
                RegistryAccessor.SetLanguageID(before);
            }
        }
    }

    [Fact]
    public void CpuErrorDetailsShowTheHelpRowOfTheCode()
    {
        using (OnlineLoggingOperationErrorForm form = new OnlineLoggingOperationErrorForm())
        {
            // The second argument holds newline-separated rows of comma-separated fields. The
            // assertions expect the row that starts with 2220H to fill both boxes, and its literal
            // backslash-n to become a line break.
            form.setter("2220H", "1000H,Other error,Reset\n2220H,File error,Check the file\\nand write again");
            Assert.Equal("File error", Find<RichTextBox>(form, "richTxtContents").Text);
            // Line breaks are normalised to \n, so the comparison holds whether the box returns
            // CRLF or LF.
            Assert.Equal("Check the file\nand write again", Find<RichTextBox>(form, "richTxtDisposal").Text.Replace("\r\n", "\n"));
        }
    }
}
