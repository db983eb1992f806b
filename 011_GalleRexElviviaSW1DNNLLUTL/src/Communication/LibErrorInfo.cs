using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// 通信ライブラリが返したエラーの発生元(エラーコードの下位3項目になる)
    /// </summary>
    public class LibErrorInfo
    {
        /// <summary>ライブラリID</summary>
        public UInt16 LibraryId { get; set; }

        /// <summary>ライブラリ関数ID</summary>
        public UInt16 LibraryFunctionId { get; set; }

        /// <summary>ライブラリ固有コード</summary>
        public UInt16 LibraryUniqueCode { get; set; }
    }
}
