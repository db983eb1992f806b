// Stand-in for the label auto-complete library of the engineering tool's label entry boxes: while a
// label is typed, a small list below the box offers the label names of the connected project that
// start with the text after the last '/', the arrow keys move through it, and Enter or Tab hands the
// chosen name back to the caller. The names are those of the label lines of the project that the
// project accessor stand-in (stubs/GXW3ProjectAccessor) holds open under the caller's project ID.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

namespace GalleRex.Elvivia.LoggingToolAutoComplete
{
    /// <summary>
    /// Receives the name the user chose from the list.
    /// </summary>
    public interface IAutoCompleteCallback
    {
        /// <summary>
        /// Called when a name was chosen.
        /// </summary>
        /// <param name="item">the chosen name</param>
        void AutoCompleteDecided(AutoCompleteDecidedEventArgs item);
    }

    /// <summary>
    /// The chosen name.
    /// </summary>
    public class AutoCompleteDecidedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a chosen name.
        /// </summary>
        /// <param name="itemName">the chosen name</param>
        public AutoCompleteDecidedEventArgs(string itemName)
        {
            this.ItemName = itemName;
        }

        /// <summary>
        /// The chosen name.
        /// </summary>
        public string ItemName { get; private set; }
    }

    /// <summary>
    /// Operations of the auto-complete list.
    /// </summary>
    public interface IAutoCompleteController
    {
        /// <summary>
        /// Shows the names of the project that start with the typed text.
        /// </summary>
        void ShowAutoComplete(byte[] projectId, string text, Point location, uint maxCount, IWin32Window owner);

        /// <summary>
        /// Hides the list.
        /// </summary>
        void HideAutoComplete();

        /// <summary>
        /// Closes the list for good.
        /// </summary>
        void CloseAutoComplete();

        /// <summary>
        /// Handles a key typed in the entry box while the list is shown.
        /// </summary>
        /// <returns>true when the list used the key</returns>
        bool AutoCompleteKeyDown(Keys keyCode);

        /// <summary>
        /// Whether the list is shown.
        /// </summary>
        bool AutoCompleteIsVisible();

        /// <summary>
        /// Chooses the selected name of the list.
        /// </summary>
        void DecideCurrentRow();
    }

    /// <summary>
    /// The auto-complete list.
    /// </summary>
    public class AutoCompleteController : IAutoCompleteController
    {
        private readonly IAutoCompleteCallback callback;
        private Form popup;
        private ListBox list;

        /// <summary>
        /// Creates the list for one caller.
        /// </summary>
        /// <param name="callback">receives the chosen names</param>
        public AutoCompleteController(IAutoCompleteCallback callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// Names of the project that start with the text after the last '/', at most maxCount.
        /// </summary>
        private static List<string> GetCandidates(byte[] projectId, string text, uint maxCount)
        {
            string typed = text ?? "";
            int slash = typed.LastIndexOf('/');
            if (slash > 0)
            {
                typed = typed.Substring(slash + 1);
            }
            List<string> labels = (projectId == null) ? null : GXW3ProjectAccessor.GetLabels(projectId);
            if (labels == null)
            {
                return new List<string>();
            }
            IEnumerable<string> names = labels.Select(l => l.Split(',')[0].Trim()).Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
            return names.Where(n => n.StartsWith(typed, StringComparison.OrdinalIgnoreCase)).Take((int)Math.Min(maxCount, int.MaxValue)).ToList();
        }

        /// <inheritdoc/>
        public void ShowAutoComplete(byte[] projectId, string text, Point location, uint maxCount, IWin32Window owner)
        {
            List<string> candidates = GetCandidates(projectId, text, maxCount);
            if (candidates.Count == 0 || string.IsNullOrEmpty(text))
            {
                HideAutoComplete();
                return;
            }
            if (this.popup == null || this.popup.IsDisposed)
            {
                this.popup = new Form();
                this.popup.FormBorderStyle = FormBorderStyle.None;
                this.popup.ShowInTaskbar = false;
                this.popup.StartPosition = FormStartPosition.Manual;
                this.list = new ListBox();
                this.list.Dock = DockStyle.Fill;
                this.list.IntegralHeight = false;
                this.list.DoubleClick += (s, e) => DecideCurrentRow();
                this.popup.Controls.Add(this.list);
            }
            this.list.BeginUpdate();
            this.list.Items.Clear();
            this.list.Items.AddRange(candidates.ToArray());
            this.list.SelectedIndex = 0;
            this.list.EndUpdate();
            this.popup.Location = location;
            this.popup.Size = new Size(200, Math.Min(candidates.Count, 8) * this.list.ItemHeight + 4);
            if (!this.popup.Visible)
            {
                Form ownerForm = owner as Form;
                if (ownerForm != null)
                {
                    this.popup.Owner = ownerForm;
                }
                this.popup.Show();
                // The entry box keeps the keyboard; the list only follows it.
                if (ownerForm != null)
                {
                    ownerForm.Activate();
                }
            }
        }

        /// <inheritdoc/>
        public void HideAutoComplete()
        {
            if (this.popup != null && !this.popup.IsDisposed)
            {
                this.popup.Hide();
            }
        }

        /// <inheritdoc/>
        public void CloseAutoComplete()
        {
            if (this.popup != null)
            {
                this.popup.Dispose();
                this.popup = null;
                this.list = null;
            }
        }

        /// <inheritdoc/>
        public bool AutoCompleteKeyDown(Keys keyCode)
        {
            if (!AutoCompleteIsVisible())
            {
                return false;
            }
            switch (keyCode)
            {
                case Keys.Up:
                    this.list.SelectedIndex = Math.Max(0, this.list.SelectedIndex - 1);
                    return true;
                case Keys.Down:
                    this.list.SelectedIndex = Math.Min(this.list.Items.Count - 1, this.list.SelectedIndex + 1);
                    return true;
                case Keys.Enter:
                    DecideCurrentRow();
                    return true;
                case Keys.Escape:
                    HideAutoComplete();
                    return true;
                default:
                    return false;
            }
        }

        /// <inheritdoc/>
        public bool AutoCompleteIsVisible()
        {
            return this.popup != null && !this.popup.IsDisposed && this.popup.Visible;
        }

        /// <inheritdoc/>
        public void DecideCurrentRow()
        {
            if (!AutoCompleteIsVisible() || this.list.SelectedItem == null)
            {
                return;
            }
            string name = (string)this.list.SelectedItem;
            HideAutoComplete();
            this.callback.AutoCompleteDecided(new AutoCompleteDecidedEventArgs(name));
        }
    }
}
