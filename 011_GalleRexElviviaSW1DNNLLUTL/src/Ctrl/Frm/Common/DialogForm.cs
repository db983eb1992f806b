using System;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
	public class DialogForm : Form
	{
		const int	WM_QUERYENDSESSION = 0x0011;
		const int WM_SYSCOMMAND	= 0x0112;
		const int SC_CLOSE			= 0xF060;
		const int WM_LBUTTONDOWN = 0x0201;
		const int WM_MBUTTONDBLCLK = 0x0209;
		const int WM_ACTIVATE = 0x0006;

		/// <summary>
		/// Derived forms set this to false so Enter and Escape skip validating the focused
		/// CustomTextBox.
		/// </summary>
		protected bool isCheckActiveTextBox = true;
		private IButtonControl ibtnAccept = null;
		private IButtonControl ibtnCancel = null;

		private System.ComponentModel.IContainer components;

		public DialogForm()
		{
			InitializeComponent();
		}

		public IButtonControl DialogAcceptButton
		{
			set
			{
				this.ibtnAccept = value;
			}
			get
			{
				return this.ibtnAccept;
			}
		}
		public IButtonControl DialogCancelButton
		{
			set
			{
				this.ibtnCancel = value;
			}
			get
			{
				return this.ibtnCancel;
			}
		}

		private void DialogForm_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				//AcceptButtonが設定されていない，または
				//AcceptButtonが表示されていないか不活性状態の場合は
				//何もしない
				if(this.ibtnAccept == null ||
					typeof(Button).Equals(this.ibtnAccept.GetType()) == false)
				{
					return;
				}
				// The check above accepts only an exact Button, so a Button subclass or any other
				// IButtonControl leaves Enter doing nothing.
				Button btnAccept = (Button)this.ibtnAccept;
				if(btnAccept.Visible == false ||
					btnAccept.Enabled == false)
				{
					return;
				}

				//FlexGridで入力中は処理しない
				if(this.ActiveControl is CustomFlexGrid ||
					(this.ActiveControl != null && this.ActiveControl.Parent is CustomFlexGrid))
				{
					return;
				}
				//フォーカスのあるコントロールがCustomTextBoxで，
				//入力チェック設定がON場合（デフォルト）は入力チェックを行う
				if(this.isCheckActiveTextBox == true &&
					this.ActiveControl is CustomTextBox)
				{
					CustomTextBox atxt = (CustomTextBox)this.ActiveControl;
					if(atxt.Parent is CustomFlexGrid)
					{
						return;
					}
					// The messages are empty and no icon is shown. A false result keeps the dialog
					// open and ignores the key.
					if(atxt.TextBoxValidating("",
						GuiIconIdType.NoIcon,
						"",
						GuiIconIdType.NoIcon,
						"",
						GuiIconIdType.NoIcon) == false)
					{
						return;
					}
				}
				// Setting DialogResult closes a modally shown dialog.
				this.DialogResult = DialogResult.OK;
			}
			else if(e.KeyCode == Keys.Escape)
			{
				//CancelButtonが設定されていない，または
				//CancelButtonが表示されていないか不活性状態の場合は
				//何もしない
				if(this.ibtnCancel == null ||
					typeof(Button).Equals(this.ibtnCancel.GetType()) == false)
				{
					return;
				}
				Button btnCancel = (Button)this.ibtnCancel;
				if(btnCancel.Visible == false ||
					btnCancel.Enabled == false)
				{
					return;
				}
				//フォーカスのあるコントロールがCustomTextBoxで，
				//入力チェック設定がON場合（デフォルト）は入力チェックを行う
				if(this.isCheckActiveTextBox == true &&
					this.ActiveControl is CustomTextBox)
				{
					CustomTextBox atxt = (CustomTextBox)this.ActiveControl;
					if(atxt.Parent is CustomFlexGrid)
					{
						return;
					}
					if(atxt.TextBoxValidating("",
						GuiIconIdType.NoIcon,
						"",
						GuiIconIdType.NoIcon,
						"",
						GuiIconIdType.NoIcon) == false)
					{
						return;
					}
				}
				// Escape also validates the focused box, so an invalid entry blocks cancelling.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Gives the button's DialogResult to the form after the button's Click handlers have run, as Windows does.
		/// Under Mono a button's DialogResult closes the form as soon as it is set, before its Click handlers run, so
		/// a handler that turns the close down (through FormClosing) would come too late.
		/// </summary>
		protected void SetDialogResultAfterClick(Button button)
		{
			DialogResult result = button.DialogResult;
			button.DialogResult = DialogResult.None;
			button.Click += delegate { this.DialogResult = result; };
		}

		protected override void WndProc(ref Message m)
		{
			// Under a modal dialog Mono hands the clicks on this (still enabled) form to the form
			// itself, which would move its focus; they are dropped, as the disabled window drops them on Windows.
			if(m.Msg >= WM_LBUTTONDOWN && m.Msg <= WM_MBUTTONDBLCLK && Form.ActiveForm != null && Form.ActiveForm != this && Form.ActiveForm.Modal)
			{
				return;
			}
			// On activation (as after every modal dialog) Mono selects the form's own child, which makes the
			// focused control nested in it leave and validate again; Windows leaves it focused. The focused
			// control is made the form's active control first, so Mono finds it selected already.
			if(m.Msg == WM_ACTIVATE && m.WParam != IntPtr.Zero)
			{
				Control active = this.ActiveControl;
				while(active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
				{
					active = ((ContainerControl)active).ActiveControl;
				}
				if(active != null && active.Focused)
				{
					this.ActiveControl = active;
				}
			}
			if( m.Msg == WM_SYSCOMMAND )
			{
				if(m.WParam.ToInt32()		== SC_CLOSE)
				{
					Control ActiveControl = this.ActiveControl;
					// Only a BaseForm validates the focused text box on close. Returning here
					// drops the close command, so the window stays open.
					if (ActiveControl is CustomTextBox && this is BaseForm)
					{
						CustomTextBox ctb = (CustomTextBox)ActiveControl;
						if (!ctb.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
						{
							return;
						}
					}
				}
			}else if(WM_QUERYENDSESSION == m.Msg)// タスクシャットダウン処理を停止する
			{
				Form TopOwnerForm = FindTopOwnerForm(this);
				if(TopOwnerForm != null)
				{
					GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.MessageBoxEx.Show( TopOwnerForm ,
						Properties.Resources.LLUTL_MSG_COULD_NOT_SHUTDOWN ,
						Properties.Resources.HSDL_UTL_TITLE,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				// Returning without calling base.WndProc leaves m.Result at zero, which Windows
				// reads as refusing to end the session. The notice is owned by the outermost owner
				// form.
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// The program never disables a form itself. Mono's ShowDialog (and so every message box) turns
		/// each open form off and on again around the modal dialog, which Windows does not; the form is
		/// put back at once and its controls are not told, so their EnabledChanged handlers keep their
		/// texts, checks and tabs. The modal loop still blocks the form's input (see WndProc).
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if(this.Enabled == false)
			{
				this.Enabled = true;
			}
		}

		/// <summary>
		/// Walks the Owner chain recursively. It returns the form itself when it has no owner, and
		/// null for null.
		/// </summary>
		public Form FindTopOwnerForm(Form clientForm)
		{
			// Ownerが見つからなかった場合は、そのまま返す
			if(clientForm == null || clientForm.Owner == null)
			{
				return clientForm;
			}

			// OwnerのOwnerを検索する
			return FindTopOwnerForm(clientForm.Owner);
		}

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// KeyPreview lets DialogForm_KeyDown see Enter and Escape before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            this.SuspendLayout();
            // 
            // DialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 288);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DialogForm";
            this.Text = "DialogForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialogForm_KeyDown);
            this.ResumeLayout(false);

		}
	}
}
