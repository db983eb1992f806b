using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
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
            return form.Controls.Find(name, true)[0];
        }

        // The label (or option) stands left of its field on the same row.
        private static void Beside(Control form, string label, string field)
        {
            Control l = Find(form, label), f = Find(form, field);
            Assert.Same(l.Parent, f.Parent);
            Assert.True(l.Right <= f.Left && System.Math.Abs((l.Top + l.Bottom) - (f.Top + f.Bottom)) < 12, label + " / " + field);
        }

        // The option stands just above its own group of settings.
        private static void Above(Control form, string option, string group)
        {
            Control o = Find(form, option), g = Find(form, group);
            Assert.True(o.Bottom <= g.Top && g.Top - o.Bottom < 10, option + " / " + group);
        }

        [Fact]
        public void FX5ProjectPageHoldsItsControls()
        {
            using (var page = new ProjectControl_FX5CPU())
            {
                foreach (Control c in page.Controls)
                {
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
