using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// クラス : \nCtrlUnitLookupClientError
    /// 説明   : \n制御ユニット検索クライアントのエラー情報を持つ
    /// </summary>
    class CtrlUnitLookupClientError : AppError
    {
        /// <summary>
        /// CtrlUnitLookupClientError
        /// コンストラクタ
        /// </summary>
        /// <param name="ex">ネットワーク通信例外</param>
        /// <param name="guiScreenId">GUI画面ID</param>
        /// <param name="guiUniqueCode">GUI個別固有ID</param>
        public CtrlUnitLookupClientError(DZClientlibCommunicationException ex, UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(new AppErrorCode(
                    (ushort)AppErrorCode.MainCode.PLCLog,
                    guiScreenId,
                    guiUniqueCode,
                    ex.ErrorInfo.LibraryId,
                    ex.ErrorInfo.LibraryFunctionId,
                    ex.ErrorInfo.LibraryUniqueCode),
                ex.Message)
        {

        }
    }
}
