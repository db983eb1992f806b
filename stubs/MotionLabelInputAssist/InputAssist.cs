// Stand-in for the motion label input-assist library of the data page: a small window lists the
// motion labels of the connected project (name, data type, unit and display labels/devices), the
// user picks one with a double click or Enter, and the choice goes back to the caller. The motion
// labels are the label lines with a unit of the project that the project accessor stand-in
// (stubs/GXW3ProjectAccessor) holds open under the caller's project ID. There is no controller to
// ask, so the connection arguments are not used.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

namespace GalleRex.Elvivia.MotionLabelInputAssist
{
    /// <summary>
    /// Result codes of ShowInputAssist.
    /// </summary>
    public enum InputAssistErrorStatus
    {
        /// <summary>The list is shown.</summary>
        Success = 0,
        /// <summary>No project is connected.</summary>
        NoProject = 1,
        /// <summary>The project has no motion labels.</summary>
        NoData = 2,
    }

    /// <summary>
    /// Receives the label the user chose.
    /// </summary>
    public interface IInputAssistCallback
    {
        /// <summary>
        /// Called when a label was chosen.
        /// </summary>
        void InputAssistDecided(InputAssistEventArgs item);
    }

    /// <summary>
    /// One motion label.
    /// </summary>
    public class InputAssistData
    {
        /// <summary>Label name.</summary>
        public string DataName { get; set; }
        /// <summary>Data type text as the data page shows it.</summary>
        public string Type { get; set; }
        /// <summary>Unit kind: POSITION, VELOCITY, ACCELERATION, JERK, TORQUE or empty.</summary>
        public string MotionUnit { get; set; }
        /// <summary>Label holding the position display unit.</summary>
        public string UnitPositionDisplayLabel { get; set; }
        /// <summary>Label holding the velocity display unit.</summary>
        public string UnitVelocityDisplayLabel { get; set; }
        /// <summary>Device holding the position display unit.</summary>
        public string UnitPositionDisplayDevice { get; set; }
        /// <summary>Device holding the velocity display unit.</summary>
        public string UnitVelocityDisplayDevice { get; set; }
    }

    /// <summary>
    /// The chosen label.
    /// </summary>
    public class InputAssistEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a chosen label.
        /// </summary>
        public InputAssistEventArgs(InputAssistData data)
        {
            this.Data = data;
        }

        /// <summary>The chosen label.</summary>
        public InputAssistData Data { get; private set; }
    }

    /// <summary>
    /// The input-assist window.
    /// </summary>
    public class InputAssistForm : Form
    {
        /// <summary>Code for a failure inside the library.</summary>
        public const int INPUTASSIST_E_PVD_DLL = -1;

        private readonly IInputAssistCallback callback;
        private readonly ListView list = new ListView();

        /// <summary>
        /// Creates the window for one caller and controller model.
        /// </summary>
        public InputAssistForm(IInputAssistCallback callback, string modelName)
        {
            this.callback = callback;
            this.Text = modelName;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.list.Dock = DockStyle.Fill;
            this.list.View = View.Details;
            this.list.FullRowSelect = true;
            this.list.MultiSelect = false;
            this.list.Columns.Add("Label", 160);
            this.list.Columns.Add("Data type", 100);
            this.list.Columns.Add("Unit", 90);
            this.list.DoubleClick += (s, e) => Decide();
            this.list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Decide();
                    e.Handled = true;
                }
            };
            this.Controls.Add(this.list);
            // Closing by the title bar only hides the window, so the caller can show it again.
            this.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            };
        }

        /// <summary>
        /// Shows the labels of the project, those starting with the given text first selected.
        /// </summary>
        /// <returns>an InputAssistErrorStatus value</returns>
        public int ShowInputAssist(byte[] projectId, int cpuType, int unitType, string ipAddress, int port, int timeout,
            ushort networkNo, int stationNo, int moduleIONo, int moduleStationNo, int destinationIONo, string text, Rectangle area)
        {
            List<string> labels = (projectId == null) ? null : GXW3ProjectAccessor.GetLabels(projectId);
            if (labels == null)
            {
                return (int)InputAssistErrorStatus.NoProject;
            }
            // NAME,TYPE,UNIT[,POSLABEL,VELLABEL,POSDEVICE,VELDEVICE]: a label with a unit is a motion label.
            List<InputAssistData> items = labels.Select(l => l.Split(',').Select(f => f.Trim()).Concat(Enumerable.Repeat(string.Empty, 7)).ToArray())
                .Where(f => f[2].Length > 0).Select(f => new InputAssistData
                {
                    DataName = f[0], Type = f[1], MotionUnit = f[2],
                    UnitPositionDisplayLabel = f[3], UnitVelocityDisplayLabel = f[4], UnitPositionDisplayDevice = f[5], UnitVelocityDisplayDevice = f[6],
                }).ToList();
            if (items.Count == 0)
            {
                return (int)InputAssistErrorStatus.NoData;
            }
            this.list.BeginUpdate();
            this.list.Items.Clear();
            foreach (InputAssistData item in items)
            {
                ListViewItem row = new ListViewItem(new string[] { item.DataName, item.Type, item.MotionUnit });
                row.Tag = item;
                this.list.Items.Add(row);
            }
            ListViewItem first = this.list.Items.Cast<ListViewItem>().FirstOrDefault(
                r => !string.IsNullOrEmpty(text) && r.Text.StartsWith(text, StringComparison.OrdinalIgnoreCase)) ?? this.list.Items[0];
            first.Selected = true;
            first.EnsureVisible();
            this.list.EndUpdate();
            // The window sits in the right part of the caller's area.
            this.Size = new Size(380, Math.Max(200, area.Height / 2));
            this.Location = new Point(Math.Max(area.Left, area.Right - this.Width), area.Top);
            this.Show();
            return (int)InputAssistErrorStatus.Success;
        }

        /// <summary>
        /// Hides the window.
        /// </summary>
        public void HideInputAssist()
        {
            this.Hide();
        }

        /// <summary>
        /// Closes the window for good.
        /// </summary>
        public void CloseInputAssist()
        {
            this.Dispose();
        }

        private void Decide()
        {
            if (this.list.SelectedItems.Count == 1)
            {
                this.callback.InputAssistDecided(new InputAssistEventArgs((InputAssistData)this.list.SelectedItems[0].Tag));
            }
        }
    }
}
