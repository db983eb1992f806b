/*
 * Holds the connection settings: whether user authentication is used, a user name and password, an
 * enabled flag and a connection route text. The constructor gives empty strings and a route text
 * taken from resources. StrStatusBarUserName builds the status bar label from BCertify and the
 * stored user name. Clone copies all five fields into a new instance, so a copy can be edited
 * without changing the original.
 */
using System;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 用途・処理概要：
    /// 接続設定情報
    /// </summary>
    [Serializable]
    public class ConnectSettingData : ICloneable
    {
        /// <summary>
        /// ユーザー情報の認証
        /// </summary>
        private bool _bCertify;

        /// <summary>
        /// ユーザー名
        /// </summary>
        private string _strUserName;

        /// <summary>
        /// パスワード
        /// </summary>
        private string _strPassword;

        /// <summary>
        /// 9.22対応 [ステータス(接続予定線/接続ルート), 接続ルート]
        /// </summary>
        private bool _bEnabled;
        /// <summary>
        /// Connection route text, paired with _bEnabled under the note above; the constructor sets
        /// it from the ConnectRouteText resource rather than leaving it null.
        /// </summary>
        private string _strConnectRoute;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectSettingData()
        {
            // Starting strings are "" rather than null, so StrStatusBarUserName and callers get an
            // empty name until one is set.
            _bCertify = false;
            _strUserName = "";
            _strPassword = "";
            _bEnabled = false;
            _strConnectRoute = Resources.ConnectRouteText;
        }

        /// <summary>
        /// ユーザー情報の認証
        /// </summary>
        public bool BCertify
        {
            get { return this._bCertify; }
            set { this._bCertify = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string StrUserName
        {
            get { return this._strUserName; }
            set { this._strUserName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string StrPassword
        {
            get { return this._strPassword; }
            set { this._strPassword = value; }
        }

        /// <summary>
        /// 9.22対応 [ステータス(接続予定線/接続ルート), 接続ルート]
        /// </summary>
        public bool BEnabled
        {
            get { return this._bEnabled; }
            set { this._bEnabled = value; }
        }
        /// <summary>
        /// Connection route property; it has no guard, so a caller can still assign null.
        /// </summary>
        public string StrConnectRoute
        {
            get { return this._strConnectRoute; }
            set { this._strConnectRoute = value; }
        }

        /// <summary>
        /// ステータスバー表示用のユーザ名を取得する
        /// </summary>
        public string StrStatusBarUserName
        {
            get
            {
                // ユーザー認証が有効な場合
                if (this.BCertify)
                {
                    // The stored name is inserted as is, so with BCertify true and an empty name
                    // the format is filled with an empty string.
                    return string.Format(Resources.StatusBarUserNameFormat, this._strUserName);
                }
                // ユーザー認証が無効な場合
                else
                {
                    // With authentication off, the stored user name is ignored and the resource
                    // text for no user goes into the same format.
                    return string.Format(Resources.StatusBarUserNameFormat,
                        Resources.ConnectSettingDataUserNameNoneText);
                }
            }
        }

        /// <summary>
        /// クラスのクローンを作る
        /// </summary>
        /// <returns>生成されたクラスのインスタンス</returns>
        public object Clone()
        {
            // String fields share references with this object, but strings are immutable, so
            // setting a property on either copy does not affect the other.
            ConnectSettingData connectSettingData = new ConnectSettingData();
            connectSettingData.BCertify = this._bCertify;
            connectSettingData.StrUserName = this._strUserName;
            connectSettingData.StrPassword = this._strPassword;
            connectSettingData.BEnabled = this._bEnabled;
            connectSettingData.StrConnectRoute = this._strConnectRoute;

            return connectSettingData;
        }
    }
}
