using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    #region Communication 定数定義

    /// <summary>
    /// 通信関連の定数を定義する定数クラス
    /// </summary>
    public static class CommunicationConst
    {
        #region 通信上で利用するタイムアウト時間

        /// <summary>
        /// EtherDirect - timeout for LookupNode(パラメータは ms)
        /// </summary>
        public const int ETHERDIRECT_LOOKUPTIMEOUT_DEFAULT = 400;
        /// <summary>
        /// 通信接続をおこなうタイムアウト時間(通常)[ミリ秒]
        /// </summary>
        public const int CONNECT_TIMEOUT_DEFAULT = 10000;
        /// <summary>
        /// 通信切断をおこなうタイムアウト時間(通常)[ミリ秒]
        /// </summary>
        public const int DISCONNECT_TIMEOUT_DEFAULT = 10000;
        /// <summary>
        /// 通信(同期)をおこなうタイムアウト時間(通常)[ミリ秒]
        /// </summary>
        public const int COMMUNICATION_TIMEOUT_DEFAULT = 300000;
        /// <summary>
        /// 通信(非同期)をおこなうタイムアウト時間(通常)[ミリ秒]
        /// </summary>
        public const int COMMUNICATIONASYNC_TIMEOUT_DEFAULT = 300000;

        /// <summary>
        /// 通信(メモリ操作)をおこなうタイムアウト時間(無制限)
        /// </summary>
        public const int COMMUNICATION_TIMEOUT_INFINITY = -1;
        #endregion
    }

    #endregion
}
