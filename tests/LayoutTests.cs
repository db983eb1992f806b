/*
 * Checks on live WinForms controls that the setting editors, the FX5 project page and the two
 * connection dialogs are laid out as their designers place them. Find looks a control up by name
 * anywhere under a form. Beside and Above compare the edges of two found controls. Inside walks a
 * page's control tree recursively and carries the page-relative offset, so input controls nested
 * at different depths are compared in one coordinate space. SettingPagesHoldTheirControls collects
 * every layout fault into one list and asserts once at the end, so a failure names every misplaced
 * control.
 */
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Layouts the forms' resx files give (run under xvfb: controls are created).
    /// </summary>
    public class LayoutTests
    {
        private static Control Find(Control form, string name)
        {
            // With searchAll set to true, Controls.Find searches every descendant. Indexing [0]
            // throws IndexOutOfRangeException when no control has that name, so a renamed control
            // fails the test here.
            return form.Controls.Find(name, true)[0];
        }

        // The label (or option) stands left of its field on the same row.
        private static void Beside(Control form, string label, string field)
        {
            Control l = Find(form, label), f = Find(form, field);
            // Bounds are relative to the parent, so the position comparison below only means
            // something when both controls share one parent.
            Assert.Same(l.Parent, f.Parent);
            // Both sides of the vertical test are doubled centres (Top + Bottom), so the limit of
            // 12 allows centres up to 6 pixels apart. For example, a label at Top 10 with Height
            // 13 gives 33, and a field at Top 8 with Height 20 gives 36; they differ by 3 and
            // pass.
            Assert.True(l.Right <= f.Left && System.Math.Abs((l.Top + l.Bottom) - (f.Top + f.Bottom)) < 12, label + " / " + field);
        }

        // The option stands just above its own group of settings.
        private static void Above(Control form, string option, string group)
        {
            Control o = Find(form, option), g = Find(form, group);
            // The option must end at or above the group's top with a gap under 10 pixels;
            // horizontal positions are not compared.
            Assert.True(o.Bottom <= g.Top && g.Top - o.Bottom < 10, option + " / " + group);
        }

        private static bool Input(Control c)
        {
            // Buttons here include check and radio buttons, since both derive from ButtonBase. Any
            // control not listed is treated as a container and descended into by Inside.
            return c is TextBoxBase || c is ComboBox || c is ButtonBase || c is ListBox || c is UpDownBase;
        }

        // Each control lies inside its parent and no two input controls of the page overlap; what does not is told.
        private static void Inside(Control parent, Point at, List<Control> inputs, List<Rectangle> bounds, List<string> faults)
        {
            foreach (Control c in parent.Controls)
            {
                // ClientRectangle starts at 0,0 and the child's Bounds are in its parent's client
                // coordinates, so this flags a child that reaches past any edge of its parent.
                if (!parent.ClientRectangle.Contains(c.Bounds))
                {
                    faults.Add(c.Name + " outside " + parent.Name);
                }
                // r places the child in page coordinates. For example, a child at 5,8 inside a
                // group box that sits at 20,30 on the page gets 25,38.
                Rectangle r = new Rectangle(at.X + c.Left, at.Y + c.Top, c.Width, c.Height);
                if (Input(c))
                {
                    // Each new input control is compared with every input found earlier on the
                    // page, so an overlapping pair is reported under the later control's name.
                    for (int i = 0; i < inputs.Count; i++)
                    {
                        if (bounds[i].IntersectsWith(r))
                        {
                            faults.Add(c.Name + " over " + inputs[i].Name);
                        }
                    }
                    inputs.Add(c);
                    bounds.Add(r);
                }
                else
                {
                    // Only non-input controls are descended into, each with its own page offset;
                    // the children of input controls are not visited.
                    Inside(c, r.Location, inputs, bounds, faults);
                }
            }
        }

        // The setting editor of each series (L and Q share one) at its start size: every page inside its tab,
        // each control of a page inside its parent, no two input controls of a page overlapping.
        [Fact]
        public void SettingPagesHoldTheirControls()
        {
            List<string> faults = new List<string>();
            // The editors are checked one after another, and each is disposed by the using block
            // before the next one is checked.
            foreach (Control editor in new Control[] { new LoggingControl_RCPU(), new LoggingControl_FX5CPU(), new LoggingControl_LQCPU() })
            {
                using (editor)
                {
                    TabControl tabs = (TabControl)Find(editor, "tabPages");
                    // The tab control's handle is created before its DisplayRectangle is read
                    // below.
                    tabs.CreateControl();
                    foreach (TabPage tab in tabs.TabPages)
                    {
                        foreach (Control page in tab.Controls)
                        {
                            List<string> found = new List<string>();
                            // A page's Bounds are relative to its TabPage, so they are compared
                            // with the tab's display size placed at 0,0.
                            if (!new Rectangle(Point.Empty, tabs.DisplayRectangle.Size).Contains(page.Bounds))
                            {
                                found.Add("the page outside its tab");
                            }
                            // Each page starts with empty input lists, so overlaps are only looked
                            // for within one page.
                            Inside(page, Point.Empty, new List<Control>(), new List<Rectangle>(), found);
                            if (found.Count > 0)
                            {
                                // Faults are grouped per page under the page's type name, so the
                                // final message shows which editor page each fault belongs to.
                                faults.Add(page.GetType().Name + ": " + string.Join(", ", found));
                            }
                        }
                    }
                }
            }
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        [Fact]
        public void FX5ProjectPageHoldsItsControls()
        {
            using (var page = new ProjectControl_FX5CPU())
            {
                foreach (Control c in page.Controls)
                {
                    // Only the page's direct children are checked here; nested controls are not
                    // descended into.
                    Assert.True(page.ClientRectangle.Contains(c.Bounds), c.Name);
                }
            }
        }

        [Fact]
        public void ConnectionDialogsPutLabelsBesideTheirFields()
        {
            using (var fx5 = new ConnectionSettingForm_FX5CPU(0, 0, "", 30000, 0, 0, 0))
            using (var r = new ConnectionSettingForm_RCPU(0, 0, "", 0, 30000, 0, 0))
            {
                // These labels, fields and option groups are shared by both dialogs; the rows
                // after the loop exist in only one of them.
                foreach (Form f in new Form[] { fx5, r })
                {
                    Beside(f, "label_time", "customNumericRangeTextBox_time");
                    Beside(f, "customNumericRangeTextBox_time", "label_timeUnit");
                    Beside(f, "label_retry", "customNumericRangeTextBox_retry");
                    Beside(f, "customNumericRangeTextBox_retry", "label_retryUnit");
                    Beside(f, "radioButton_ipAddress", "ipAddressControl_ipAddress");
                    Beside(f, "radioButton_hostName", "customTextBox_hostName");
                    Above(f, "radioButton_ethernet", "panel_ethernet");
                    Above(f, "radioButton_hub", "panel_hub");
                }
                // The serial-port rows are checked only on the FX5 dialog, and the protocol and
                // system path rows only on the R dialog.
                Beside(fx5, "lbl_portNumber", "comboBox_portNumber");
                Beside(fx5, "lbl_baudRate", "comboBox_baudRate");
                Beside(fx5, "lbl_Adapt", "comboBox_Adapt");
                Above(fx5, "radioButton_RS232C", "panel_RS232C");
                Beside(r, "label_protocol", "comboBox_protocol");
                Beside(r, "lbl_systempath", "cmb_systempath");
            }
        }
    }
}
