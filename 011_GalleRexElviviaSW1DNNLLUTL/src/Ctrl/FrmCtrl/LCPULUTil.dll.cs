/*
 * A form panel that shows two description labels laid out from localized resources, the second in
 * CadetBlue; entering and leaving the form go straight to the base FormControl.
 */
using System.Windows.Forms;
using System.Drawing;

using C1.Win.C1FlexGrid;
using Microsoft.Win32;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Entity;
using GalleRex.Elvivia.SW1DNN_LLUTL.Display;
using GalleRex.Elvivia.SW1DNN_LLUTL.Display.Entity;
using GalleRex.Elvivia.SW1DNN_LLUTL.Build;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility.Entity;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
  public class SystemMenuControl_LQCPU : FormControl
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblSystemMenuDescription;
    private System.Windows.Forms.Label lblSystemMenuSubDescription;

    public SystemMenuControl_LQCPU()
    {
      //画面の初期化
      InitializeComponent();
    }

    public override void EnterForm()
    {
      base.EnterForm();
    }

    public override void LeaveForm(ref bool isCanceled)
    {
      // Passing isCanceled by ref lets the base class set it to stop the form from being left.
      base.LeaveForm(ref isCanceled);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Wisdom Generated Code
    /// <summary>
    /// The labels and the control take their text, position and size from localized resources
    /// through ApplyResources, not from code.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemMenuControl_LQCPU));
      this.lblSystemMenuDescription = new System.Windows.Forms.Label();
      this.lblSystemMenuSubDescription = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblSystemMenuDescription
      // 
      this.lblSystemMenuDescription.AccessibleDescription = null;
      this.lblSystemMenuDescription.AccessibleName = null;
      resources.ApplyResources(this.lblSystemMenuDescription, "lblSystemMenuDescription");
      this.lblSystemMenuDescription.Name = "lblSystemMenuDescription";
      // 
      // lblSystemMenuSubDescription
      // 
      this.lblSystemMenuSubDescription.AccessibleDescription = null;
      this.lblSystemMenuSubDescription.AccessibleName = null;
      resources.ApplyResources(this.lblSystemMenuSubDescription, "lblSystemMenuSubDescription");
      this.lblSystemMenuSubDescription.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblSystemMenuSubDescription.Name = "lblSystemMenuSubDescription";
      // 
      // SystemMenuControl_LQCPU
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.lblSystemMenuSubDescription);
      this.Controls.Add(this.lblSystemMenuDescription);
      this.Name = "SystemMenuControl_LQCPU";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
