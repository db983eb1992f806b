using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component{
	/// <summary>
	/// CheckBox extension panel do not allow to access to Enabled 
	/// property of the update target.
	/// </summary>
	public class CustomCheckBox : CheckBox{
		/// <summary>
		/// Read-only state. If this parameter is True, user cannot operate
		/// the control with using keyboard or mouse.
		/// </summary>
		protected bool _readOnly;

		/// <summary>
		/// Server data with thinking read-only setting(Read-only setting might
		/// be disabled by other object by changing Enabled property).
		/// </summary>
		protected bool backupData;

		/// <summary>
		/// Default constructor.
		/// This is required for designer support.
		/// </summary>
		public CustomCheckBox():base(){
			//
			// InitializeComponent call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for initialize container.
		/// </summary>
		/// <param name="container">Conntainer for the control.</param>
		public CustomCheckBox(IContainer container){
			//
			// Required for Windows.Forms Class Composition Designer support.
			//
			container.Add(this);

			//
			// InitializeComponent call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Handle Enabled state updating.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Standard Event parameter.</param>
		private void CustomCheckBox_EnabledChanged(object sender, EventArgs e){
			// Ignore this routine if the software had being read only mode.
			if(_readOnly){
				// While read-only, the checked value is neither saved nor cleared.
				return;
			}

			// Update value of this control according to the status of Enabled property
			if(Enabled){
				// Recover from read-only mode.
				base.Checked = backupData;
			}else{
				// Save data and set unvalued status.
				backupData = base.Checked;
				// The box shows unchecked while disabled; the real value lives in backupData until
				// Enabled returns to true.
				base.Checked = false;
			}
		}

		/// <summary>
		/// Read-only policy. You should widthdraw any other access.
		/// </summary>
		public bool ReadOnly{
			// Order matters: when turning read-only on, _readOnly is set before disabling so the
			// EnabledChanged handler returns early; when turning it off, Enabled is restored first
			// while _readOnly is still true, so the handler is again skipped and the checked value
			// is left as it is.
			set{
				if(value){
					// Set Read Only mode.
					_readOnly = value;
					// Stop operating state for Read-only mode.
					base.Enabled = false;
				}else{
					// Set Enabled mode.
					base.Enabled = true;
					_readOnly = value;
				}
			}
		}

		/// <summary>
		/// Set strict boolean value.
		/// </summary>
		public bool BoolValue{
			get{
				// Reads the saved value while disabled outside read-only mode, because Checked is then forced to false.
				return (base.Enabled || _readOnly ? base.Checked : backupData);
			}
			set{
				if(base.Enabled || _readOnly){
					base.Checked = value;
				}else{
					// Writing Checked here would be overwritten by backupData when the control is
					// enabled again.
					backupData = value;
				}
			}
		}

		/// <summary>
		/// Component declarations for the control.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCheckBox));
			this.SuspendLayout();
			// 
			// CustomCheckBox
			// 
			resources.ApplyResources(this, "$this");
			this.EnabledChanged += new System.EventHandler(this.CustomCheckBox_EnabledChanged);
			this.ResumeLayout(false);
		}
	}
}
