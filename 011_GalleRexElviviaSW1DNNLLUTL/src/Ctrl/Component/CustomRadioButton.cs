using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// RadioButton that keeps its value while disabled: a disabled button shows unchecked and
    /// BoolValue reads and writes the value it will show again when enabled.
    /// </summary>
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// Value kept while the button is disabled.
        /// </summary>
        protected bool backupData;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CustomRadioButton() : base()
        {
            this.EnabledChanged += new EventHandler(this.CustomRadioButton_EnabledChanged);
        }

        /// <summary>
        /// Constructor for initialize container.
        /// </summary>
        /// <param name="container">Conntainer for the control.</param>
        public CustomRadioButton(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Handle Enabled state updating.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Standard Event parameter.</param>
        private void CustomRadioButton_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                // Restore the kept value. AutoCheck would uncheck the siblings, so it is held off.
                bool autoCheck = this.AutoCheck;
                this.AutoCheck = false;
                base.Checked = backupData;
                this.AutoCheck = autoCheck;
            }
            else
            {
                backupData = base.Checked;
                base.Checked = false;
            }
        }

        /// <summary>
        /// Checked state, read from the kept value while disabled.
        /// </summary>
        [Browsable(false)]
        public bool BoolValue
        {
            get
            {
                return (base.Enabled ? base.Checked : backupData);
            }
            set
            {
                if (base.Enabled)
                {
                    base.Checked = value;
                }
                else
                {
                    backupData = value;
                }
            }
        }
    }
}
