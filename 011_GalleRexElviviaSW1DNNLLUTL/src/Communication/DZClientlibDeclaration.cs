using System.Runtime.InteropServices;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// 通信エラーコード
    /// </summary>
    public enum DZClientlibCommunicationErrorCodeEnum
    {
        /// <summary>
        /// 一般エラー
        /// </summary>
        GENERAL_ERROR = 1,
        /// <summary>
        /// 未知のエラー
        /// </summary>
        UNKNOWN_ERROR = 2,
        /// <summary>
        /// メモリ不足
        /// </summary>
        NOT_ALLOC_MEMORY = 3,
        /// <summary>
        /// 通信に関するエラー
        /// </summary>
        NET_ERROR_BEGIN = 100,
        /// <summary>
        /// タイムアウト
        /// </summary>
        TIMEOUT = 101,
        /// <summary>
        /// 通信の割り込み
        /// </summary>
        IO_ERROR = 102,
        /// <summary>
        /// 通信ユーザー不正
        /// </summary>
        INVALID_USER = 103,
        /// <summary>
        /// パスワード不正
        /// </summary>
        INVALID_PASSWORD = 104,
        /// <summary>
        /// 多重度オーバー
        /// </summary>
        CONNECT_OVER = 105,
        /// <summary>
        /// 通信ユニットがない
        /// </summary>
        UNIT_NOT_FOUND = 106,
        /// <summary>
        /// 指定通信ユニットが複数
        /// </summary>
        MANY_UNIT_FOUND = 107,
        /// <summary>
        /// 既にコネクション確立済み
        /// </summary>
        CONNECT_ALREADY = 108,
        /// <summary>
        /// コネクション拒否
        /// </summary>
        CONNECT_REFUSED = 109,
        /// <summary>
        /// 通信対象ユニットエラー
        /// </summary>
        CONNECT_UNIT_ERROR = 110,
        /// <summary>
        /// 切断
        /// </summary>
        DISCONNECTED = 111,
        /// <summary>
        /// 接続先に拒絶された
        /// </summary>
        ABORTED_BY_PEER = 112,
        /// <summary>
        /// 送信不正
        /// </summary>
        INVALID_REQUEST = 113,
        /// <summary>
        /// 受信不正
        /// </summary>
        INVALID_RESPONSE = 114,
        /// <summary>
        /// 通信に関するエラーはここまで
        /// </summary>
        NET_ERROR_END = 199,
        /// <summary>
        /// PC側のファイルアクセスに関するエラー
        /// </summary>
        HOST_FILE_ERROR_BEGIN = 200,
        /// <summary>
        /// open 時に対象のファイルがない
        /// </summary>
        HOST_FILE_NOT_FOUND = 201,
        /// <summary>
        /// open 時にパス名が長すぎる
        /// </summary>
        HOST_PATH_TOO_LONG = 202,
        /// <summary>
        /// Linux上で open する時に OSが不正と判断した
        /// </summary>
        HOST_BAD_PATHNAME = 203,
        /// <summary>
        /// 読み取り専用のファイルに書込もうとした
        /// </summary>
        HOST_READONLY_FILE = 204,
        /// <summary>
        /// ファイルがオープンされていない（readやseek時に返す）
        /// </summary>
        HOST_FILE_NOT_OPENED = 205,
        /// <summary>
        /// ファイル閲覧権限がない（Linuxのdacls等）
        /// </summary>
        HOST_FILE_ACCESS_DENIED = 206,
        /// <summary>
        /// Read/Write 時にエラー
        /// </summary>
        HOST_FILE_IO_ERROR = 207,
        /// <summary>
        /// ディスク容量不足
        /// </summary>
        HOST_DISK_FULL = 208,
        /// <summary>
        /// PC側のファイルアクセスに関するエラーはここまで
        /// </summary>
        HOST_FILE_ERROR_END = 299,
        /// <summary>
        /// 通信対象となった機器側のファイルアクセスに関するエラー
        /// </summary>
        UNIT_FILE_ERROR_BEGIN = 300,
        /// <summary>
        /// メモリがない
        /// </summary>
        UNIT_NO_MEMORY = 301,
        /// <summary>
        /// ファイルがない（存在しない場合なので、他のエラー値にない）
        /// </summary>
        UNIT_FILE_NOT_FOUND = 302,
        /// <summary>
        /// パス名が長すぎる
        /// </summary>
        UNIT_PATH_TOO_LONG = 303,
        /// <summary>
        /// 不正なパス名
        /// </summary>
        UNIT_BAD_PATHNAME = 304,
        /// <summary>
        /// 読み取り専用
        /// </summary>
        UNIT_READONLY_FILE = 305,
        /// <summary>
        /// ファイルではない
        /// </summary>
        UNIT_IS_NOT_FILE = 306,
        /// <summary>
        /// ディレクトリではない
        /// </summary>
        UNIT_IS_NOT_DIR = 307,
        /// <summary>
        /// ファイルがオープンされていない（readやseek時に返す）
        /// </summary>
        UNIT_FILE_NOT_OPENED = 308,
        /// <summary>
        /// ファイルアクセス権限がない
        /// </summary>
        UNIT_FILE_ACCESS_DENIED = 309,
        /// <summary>
        /// ディレクトリが存在する
        /// </summary>
        UNIT_DIR_EXIST = 310,
        /// <summary>
        /// Read/Write 時にエラー
        /// </summary>
        UNIT_FILE_IO_ERROR = 311,
        /// <summary>
        /// ディスク容量不足
        /// </summary>
        UNIT_DISK_FULL = 312,
        /// <summary>
        /// 書込み禁止ディスク
        /// </summary>
        UNIT_DISK_DISABLE = 313,
        /// <summary>
        /// ファイルが存在する
        /// </summary>
        UNIT_FILE_EXIST = 314,
        /// <summary>
        /// リモートI/Fに関するエラーはここまで
        /// </summary>
        UNIT_FILE_ERROR_END = 399,
    }

    #region ST_PLC_COMM_READ_FILE

    /// <summary>
    /// ファイルヘッダデータ提供定義 (PLCファイル読み込み)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct STPLCCommunicationReadFile
    {
        /// <summary>
        /// ファイルNo
        /// </summary>
        public ushort usFileNum;
        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFilename;
    }
    #endregion

    #region DIRECTION
    /// <summary>
    /// ファイルの属性
    /// </summary>
    [System.Flags]
    public enum UnitFileAttributes
    {
        /// <summary>
        /// 通常ファイル
        /// </summary>
        NORMAL = 0,          // 通常
        /// <summary>
        /// 読み取り専用
        /// </summary>
        READONLY = 0x01,     // 読み込み専用
        /// <summary>
        /// 隠しファイル
        /// </summary>
        HIDDEN = 0x02,       // 隠しファイル
        /// <summary>
        /// システムファイル
        /// </summary>
        SYSTEM = 0x04,       // システムファイル
        /// <summary>
        /// ディレクトリ
        /// </summary>
        DIRECTORY = 0x10,    // ディレクトリ
        /// <summary>
        /// アーカイブ
        /// </summary>
        ARCHIVE = 0x20,      // アーカイブ
    }
    #endregion  DIRECTION
}
