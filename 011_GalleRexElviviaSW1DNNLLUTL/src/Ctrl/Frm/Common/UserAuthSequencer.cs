using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// 시퀀서 CPU 용 사용자 인증 프레임
    /// </summary>
    public class UserAuthSequencer : UserAuthBase
    {
        // 비밀번호 문자열 길이 확인용 상수
        private const int PASSWORD_STRING_LENGTH_ON_OK_BUTTON_DISABLE = 7;

        private IContainer components;
        private PictureBox pictureIconExclamation;

        /// <summary>
        /// 콘트롤 설계자 사용 초기화
        /// </summary>
        public UserAuthSequencer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 사용자명과 비밀번호를 지정한 초기화
        /// </summary>
        /// <param name="userName">사용자명</param>
        /// <param name="password">비밀번호</param>
        public UserAuthSequencer(string userName, string password) : this()
        {
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// 프레임 로드 시 처리
        /// </summary>
        private void UserAuthSequencer_Load(object sender, EventArgs e)
        {
            // The icon is rendered at the picture box's current size, so it must run after
            // InitializeComponent has applied the resource layout.
            pictureIconExclamation.Image = (Image)DrawWarningIcon(pictureIconExclamation.Width, pictureIconExclamation.Height);
            MaskPassword();
            ToggleOKButtonEnable();
            // Setting the text fires the TextChanged handlers, which re-run the OK check; the
            // earlier ToggleOKButtonEnable call covers the case where the text does not change.
            ctxtUserName.Text = UserName;
            ctxtPassword.Text = Password;
        }

        /// <summary>
        /// 사용자명 변경 시 OK 버튼 기능 금지 전환 호출
        /// </summary>
        private void ctxtUserName_TextChanged(object sender, EventArgs e)
        {
            ToggleOKButtonEnable();
        }

        /// <summary>
        /// 엔터 키 입력 시 OK 버튼 눌림 처리
        /// </summary>
        private void ctxtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when OK would be enabled, so the key cannot bypass the length
            // and user name rule.
            if (e.KeyCode == Keys.Return && IsEnableOKButton())
            {
                OkButtonClick();
            }
        }

        /// <summary>
        /// 비밀번호 변경 시 OK 버튼 기능 금지 전환 호출
        /// </summary>
        private void ctxtPassword_TextChanged(object sender, EventArgs e)
        {
            ToggleOKButtonEnable();
        }

        /// <summary>
        /// 경고 아이콘 그리기
        /// </summary>
        /// <returns>경고 아이콘</returns>
        private Bitmap DrawWarningIcon(int sizeWidth, int sizeHeight)
        {
            Bitmap icon = new Bitmap(sizeWidth, sizeHeight);
            // The Graphics is disposed before returning; the bitmap itself is owned by the picture
            // box afterward.
            Graphics g = Graphics.FromImage(icon);
            g.DrawIcon(SystemIcons.Warning, new Rectangle(0, 0, sizeWidth, sizeHeight));
            g.Dispose();
            return icon;
        }

        /// <summary>
        /// OK 버튼 기능 금지 전환
        /// </summary>
        private void ToggleOKButtonEnable()
        {
            btnOK.Enabled = IsEnableOKButton();
        }

        /// <summary>
        /// OK 버튼 기능 허락 여부 반환
        /// </summary>
        /// <returns>true : 이용 가능, false : 이용 불가능</returns>
        private bool IsEnableOKButton()
        {
            string userName   = ctxtUserName.Text;
            string password = ctxtPassword.Text;

            // 이용 가능 조건:"사용자명 입력이 존재", "비밀번호 입력이 7문자 초과"
            if (!string.IsNullOrEmpty(userName) && password.Length > PASSWORD_STRING_LENGTH_ON_OK_BUTTON_DISABLE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 사용 중인 리소스 해제
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so the null check is what keeps this
            // from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 콘트롤 초기화
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserAuthSequencer));
            pictureIconExclamation = new PictureBox();
            ((ISupportInitialize)pictureIconExclamation).BeginInit();
            SuspendLayout();
            resources.ApplyResources(lblDescription, "lblDescription");
            resources.ApplyResources(lblUserName, "lblUserName");
            resources.ApplyResources(lblPassword, "lblPassword");
            resources.ApplyResources(btnOK, "btnOK");
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(btnShowPassword, "btnShowPassword");
            resources.ApplyResources(ctxtPassword, "ctxtPassword");
            ctxtPassword.TextChanged += new EventHandler(ctxtPassword_TextChanged);
            ctxtPassword.KeyDown += new KeyEventHandler(ctxtPassword_KeyDown);
            resources.ApplyResources(ctxtUserName, "ctxtUserName");
            ctxtUserName.TextChanged += new EventHandler(ctxtUserName_TextChanged);
            resources.ApplyResources(pictureIconExclamation, "pictureIconExclamation");
            pictureIconExclamation.Name = "pictureIconExclamation";
            pictureIconExclamation.TabStop = false;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pictureIconExclamation);
            Name = "UserAuthSequencer";
            Load += new EventHandler(UserAuthSequencer_Load);
            Controls.SetChildIndex(lblDescription, 0);
            Controls.SetChildIndex(lblUserName, 0);
            Controls.SetChildIndex(lblPassword, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(btnShowPassword, 0);
            Controls.SetChildIndex(ctxtUserName, 0);
            Controls.SetChildIndex(ctxtPassword, 0);
            Controls.SetChildIndex(pictureIconExclamation, 0);
            ((ISupportInitialize)pictureIconExclamation).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
