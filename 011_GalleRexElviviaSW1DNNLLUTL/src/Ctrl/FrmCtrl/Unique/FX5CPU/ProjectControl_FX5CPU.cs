/*
 * Edits the setting data's comment on a form page. Entering loads it into the text box, typing
 * marks the page changed, and leaving writes it back and commits.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU
{
    public partial class ProjectControl_FX5CPU : FormControl
    {
        public ProjectControl_FX5CPU()
        {
            InitializeComponent();

            // Replaces the item name set by the designer.
            this.txtComment.ItemName = Resources.ProjectControlTxtCommentItemName;
            this.txtComment.MaxLength = 1024;   //コメントは1024文字まで
        }

        public override void EnterForm()
        {
            base.EnterForm();
            DataManager dataManager = DataManager.GetInstance();
            // Paired with the Commit in LeaveForm.
            dataManager.StartChange();
            this.txtComment.Text = dataManager.SettingData.StrComment;
            // Setting Text above fires DataChanged, so the flag is cleared afterwards.
            _isChanged = false;
        }

        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);
            DataManager dataManager = DataManager.GetInstance();
            dataManager.SettingData.StrComment = this.txtComment.Text;
            try
            {
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(0, 0);
                // A failed commit shows the error and cancels leaving, keeping the user on this
                // page.
                isCanceled = true;
            }
        }

        private void DataChanged(object sender, EventArgs e)
        {
            _isChanged = true;
        }
    }
}
