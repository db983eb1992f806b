using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// 画面操作で検出したエラー(メッセージとアイコンを画面が決める)
    /// </summary>
    public class CtrlError : AppError
    {
        /// <summary>
        /// コンストラクタ(文言は派生クラスが設定する)
        /// </summary>
        public CtrlError(GuiIconIdType guiIconId, ushort guiScreenId, ushort guiUniqueCode)
            : this(guiIconId, guiScreenId, guiUniqueCode, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlError(GuiIconIdType guiIconId, ushort guiScreenId, ushort guiUniqueCode, string errorTitle)
            : this(guiIconId, guiScreenId, guiUniqueCode, errorTitle, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ(詳細と対策付き)
        /// </summary>
        public CtrlError(GuiIconIdType guiIconId, ushort guiScreenId, ushort guiUniqueCode, string errorTitle, string errorDetail, string errorMeasure)
            : base(new CtrlErrorCode((ushort)guiIconId, guiScreenId, guiUniqueCode), errorTitle, errorDetail, errorMeasure)
        {
        }
    }
}
