/*
 * Makes a dialog base form that turns Enter and Escape into OK and Cancel results through assigned
 * buttons, and can keep the window open while a custom text box holds an invalid value. KeyPreview
 * lets the form's KeyDown handler see keys before the focused child control does. Before setting
 * DialogResult, the handler checks that the assigned button is a visible, enabled Button and skips
 * text boxes or controls hosted in a grid. When isCheckActiveTextBox is true, it also validates
 * the active text box first. WndProc applies a similar validation to one system message, but only
 * when the form is also a BaseForm.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    public class DialogForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// 対話Formの識別フラグ
		/// <para>キーイベントでのフォーカスチェック</para>
		/// <para>マウスカーソルのキー操作による入力完了チェック</para>
		/// </summary>
		protected bool isCheckActiveTextBox = true;
		/// <summary>
		/// 対話Formの初期化
		/// </summary>
		public DialogForm()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing">Trueの場合はマネージリソースとアンマネージリソースを解放します。Falseの場合はアンマネージリソースのみ解放します。</param>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on managed disposal, and it stays null unless
			// components are added to it.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Formの初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DialogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 288);
			this.KeyPreview = true;
			this.Name = "DialogForm";
			this.Text = "DialogForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialogForm_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		
		/// <summary>
		/// Enter KeyもしくはEscape KeyのKeyDownをハンドルする
		/// <para>Enter:OKボタン</para>
		/// <para>Escape:Cancelボタン</para>
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータを含む System.Windows.Forms.KeyEventArgs</param>
		private void DialogForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Neither branch sets e.Handled, so the key still reaches the focused control after
			// this handler runs.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// An accept control that implements IButtonControl but does not derive from Button
				// makes Enter do nothing.
				if(this.ibtnAccept == null || !(this.ibtnAccept is System.Windows.Forms.Button))
				{
					return;
				}
				System.Windows.Forms.Button btn = (System.Windows.Forms.Button) this.ibtnAccept;
				if(!btn.Visible || !btn.Enabled)
				{
					return;
				}
				// While a grid or an editor inside it has focus, Enter is left to the grid and the
				// dialog does not accept.
				if(this.ActiveControl is CustomFlexGrid || this.ActiveControl.Parent  is CustomFlexGrid)
				{
					return;
				}
				if(this.isCheckActiveTextBox && this.ActiveControl is CustomTextBox)
				{
					CustomTextBox textBox = (CustomTextBox) this.ActiveControl;
					if(textBox.Parent is CustomFlexGrid)
					{
						return;
					}
					// Validation runs with empty texts and Undefined icons, and a false result
					// keeps the dialog open.
					if(!textBox.TextBoxValidating("", GuiIconIdType.Undefined, "", GuiIconIdType.Undefined, "", GuiIconIdType.Undefined))
					{
						return;
					}
				}
				// Setting DialogResult closes a modally shown form, and the accept button's Click
				// is not raised.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				return;
			}
			else if(e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				if(this.ibtnCancel == null || !(this.ibtnCancel is System.Windows.Forms.Button))
				{
					return;
				}
				System.Windows.Forms.Button btn = (System.Windows.Forms.Button) this.ibtnCancel;
				if(!btn.Visible || !btn.Enabled)
				{
					return;
				}
				// Unlike Enter, Escape only checks a grid as the parent of a text box, not the
				// active control itself.
				if(this.isCheckActiveTextBox && this.ActiveControl is CustomTextBox)
				{
					CustomTextBox textBox = (CustomTextBox) this.ActiveControl;
					if(textBox.Parent is CustomFlexGrid)
					{
						return;
					}
					if(!textBox.TextBoxValidating("", GuiIconIdType.Undefined, "", GuiIconIdType.Undefined, "", GuiIconIdType.Undefined))
					{
						return;
					}
				}
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
		}
		#region event handler
		/// <summary>
		/// These fields are separate from Form.AcceptButton and CancelButton, which this form never
		/// sets.
		/// </summary>
		private System.Windows.Forms.IButtonControl ibtnAccept;
		/// <summary>
		/// OKボタン
		/// <para>※ Enter Keyを押下する場合に使用されるボタン</para>
		/// </summary>
		public System.Windows.Forms.IButtonControl DialogAcceptButton
		{
			get { return this.ibtnAccept; }
			set { this.ibtnAccept = value; }
		}
		/// <summary>
		/// Cancelボタン
		/// <para>※ Escape Keyを押下した場合に使用されるボタン</para>
		/// </summary>
		public System.Windows.Forms.IButtonControl DialogCancelButton
		{
			get { return this.ibtnCancel; }
			set { this.ibtnCancel = value; }
		}
		System.Windows.Forms.IButtonControl ibtnCancel;
		/// <summary>
		/// Windowのメッセージ処理
		/// </summary>
		/// <param name="m">Windows メッセージを表す System.Windows.Forms.Message．</param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Only this message with this WParam is inspected, and every other message goes
			// straight to base.
			if(m.Msg == 0x0112)
			{
				if(m.WParam.ToInt32() == 0xF060)
				{
					//ActiveControlを取得する
					System.Windows.Forms.Control control = this.ActiveControl;
					//ActiveControlがnullではない AND
					//ActiveControlがCustomTextBox AND
					//当FormがBaseFormである
					//場合
					if(control != null && control is CustomTextBox && this is BaseForm)
					{
						// Here validation uses Question icons, and returning without calling base
						// drops the message so the form stays open.
						CustomTextBox textBox = (CustomTextBox) control;
						//入力値検証をおこなう
						if(!textBox.TextBoxValidating("", GuiIconIdType.Question, "", GuiIconIdType.Question, "", GuiIconIdType.Question))
						{
							//入力値検証がNGの場合、閉ボタン押下を無効にする
							return;
						}
					}
				}
			}
			//Windows(TM)のメッセージ処理へ処理をまわす
			base.WndProc (ref m);
		}
		#endregion event handler	
	}//endclass
}//endnamespace
