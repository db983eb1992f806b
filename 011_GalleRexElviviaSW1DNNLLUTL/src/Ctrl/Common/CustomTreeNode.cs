/*
 * A tree node that carries a form-type data object and an integer setting index alongside its text
 * and image indexes. Both values are fixed at construction and exposed read-only. The
 * four-argument constructor delegates to the five-argument one with setting index 0.
 */
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    internal class CustomTreeNode:TreeNode
    {
        /// <summary>
        /// フォームデータ
        /// </summary>
        protected Detail.FormTypeData _formTypeData;

        public CustomTreeNode(string text, int imageIndex, int selectedImageIndex, Detail.FormTypeData formType)
            : this(text, imageIndex, selectedImageIndex, formType, 0)
        {
        }

        /// <summary>
        /// Both constructors end by assigning this field, so the -1 initializer is never the value
        /// a caller reads.
        /// </summary>
        protected int _settingindex = -1;

        public CustomTreeNode(string text, int imageIndex, int selectedImageIndex, Detail.FormTypeData formType,int settingindex)
            : base(text, imageIndex, selectedImageIndex)
        {
            _formTypeData = formType;
            _settingindex = settingindex;
        }


        /// <summary>
        /// フォームデータ
        /// </summary>
        public Detail.FormTypeData FormTypeData
        {
            get
            {
                return _formTypeData;
            }
        }

        public int SettingIndex
        {
            get
            {
                return _settingindex;
            }
        }
    }
}
