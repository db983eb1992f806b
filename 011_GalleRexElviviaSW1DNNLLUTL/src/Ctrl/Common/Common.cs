using System;

using System.Windows.Forms;
using System.Diagnostics.Contracts;

using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Util;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    #region enum定義

    /// <summary>
    /// システムメニュー選択処理種別
    /// </summary>
    public enum SelectIONumber
    {
        /// <summary>
        /// 制御系設定にCPUが無い
        /// </summary>
        PATH_CONTROL = 976,
        /// <summary>
        /// 予備系設定にCPUが無い
        /// </summary>
        PATH_STANDBY = 977,
        /// <summary>
        /// A系設定にCPUが無い
        /// </summary>
        PATH_ASYSTEM = 978,
        /// <summary>
        /// B系設定にCPUが無い
        /// </summary>
        PATH_BSYSTEM = 979,
        /// <summary>
        /// C言語コントローラ対象外だった場合
        /// </summary>
        PATH_DIRECT = 1023,
        /// <summary>
        /// 指定したインテリジェントユニットではない
        /// </summary>
        PATH_OTHER = 980,
        /// <summary>
        /// すべてのユニットがインテリジェントユニットではない
        /// </summary>
        PATH_NOTHING = 4095
    }

    /// <summary>
    /// OPEN時プロトコルの列挙型
    /// </summary>
    public enum Protocol
    {
        /// <summary>
        /// udpPort指定
        /// </summary>
        UdpPort = 13,

        /// <summary>
        /// TCP/IPで接続する
        /// </summary>
        TcpIp = 5,

        /// <summary>
        /// UDP/IPで接続する
        /// </summary>
        UdpIp = 8,

        /// <summary>
        /// シリアルで接続する
        /// </summary>
        Serial = 4

    }

    /// <summary>
    /// GXW実行時のパラメータの順
    /// </summary>
    public enum ParamOrderGXW
    {
        /// <summary>
        /// [0] プロジェクトパス
        /// </summary>
        FilePath = 0,
        /// <summary>
        /// [1] PC種別
        /// </summary>
        PCType = 1,
        /// <summary>
        /// [2] ツール名
        /// </summary>
        ToolName = 2,
        /// <summary>
        /// [3] 言語ID
        /// </summary>
        Language = 3
    }
    #endregion

    #region enum定義

    /// <summary>
    /// 言語定義構造体
    /// </summary>
    public enum LocaleID
    {
        /// <summary>
        /// ja parameter
        /// </summary>
        Japanese = 1041,

        /// <summary>
        /// en parameter
        /// </summary>
        English = 1033,

        /// <summary>
        /// zh-CHS parameter
        /// </summary>
        Chinese_Simplified = 2052,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown = -1
    }
    #endregion

    #region enum定義

    /// <summary>
    /// フォームタイプ
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// フォーム無し
        /// </summary>
        None = 0,

        /// <summary>
        /// プロジェクト
        /// </summary>
        Project = 1,

        /// <summary>
        /// システムメニュー
        /// </summary>
        SystemMenu = 2,

        /// <summary>
        /// RCPU用バッファ容量設定
        /// </summary>
        BufferCapacitySetting = 3,

        /// <summary>
        /// RCPU用システム自動起動設定
        /// </summary>
        SystemAutoStart = 4,

        /// <summary>
        /// RCPU用集録サマリ
        /// </summary>
        LoggingSummary = 5,

        /// <summary>
        /// RCPU用集録設定
        /// </summary>
        LoggingSetting = 6
    }
    #endregion


    #region enum定義

    /// <summary>
    /// 出力デバイス/出力番号フォームタイプ
    /// </summary>
    public enum OutputFormType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        No = None,
        NoControl = None,

        /// <summary>
        /// RCPU CSV条件設定：出力デバイス設定 フォーム
        /// </summary>
        Bit = 1,

        /// <summary>
        /// RCPU CSV条件設定：2バイト出力番号設定 フォーム
        /// </summary>
        Number = 2,

        /// <summary>
        /// RCPU CSV条件設定：出力形式設定 フォーム
        /// </summary>
        Type = 3
    }
    #endregion


    #region enum定義

    /// <summary>
    /// RCPU CSV条件設定の保存時の動作を定義する列挙型の定義
    /// </summary>
    public enum LeaveFormType
    {
        /// <summary>
        /// None
        /// </summary>
        DefaultLeaveType = 0,
        Default = DefaultLeaveType,

        /// <summary>
        /// 保存ボタンを押した場合
        /// </summary>
        BtnOk = 1,

        /// <summary>
        /// 　取消ボタンを押した場合
        /// </summary>
        BtnCancel = 2
    }
    #endregion


    #region マルチ設定のstateチェック

    /// <summary>
    /// マルチ設定のstate
    /// </summary>
    public enum MultiSettingState
    {
        /// <summary>
        /// 0
        /// </summary>
        OFF = 0,

        /// <summary>
        /// 1
        /// </summary>
        ON = 1
    }
    #endregion

    #region FXシリーズの接続先
    /// <summary>
    /// FXシリーズのユニット種別
    /// </summary>
    public enum Unit_FX5CPU
    {
        /// <summary>
        /// シリアル
        /// </summary>
        Serial = 0x2000,
        /// <summary>
        /// Ether/IP
        /// </summary>
        EtherIp = 0x2001,
        /// <summary>
        /// Ethier直結
        /// </summary>
        EtherDirect = 0x2002
    }
    #endregion

    #region RCPUの接続先
    /// <summary>
    /// 接続ユニット
    /// </summary>
    public enum Unit_RCP
    {
        /// <summary>
        /// These values are connection-unit codes and have to match the codes the communication
        /// layer expects; renumbering them changes which unit is selected.
        /// </summary>
        EtherIp = 0x1002,
        /// <summary>
        /// Direct Ethernet has its own code, separate from Ethernet over IP, even though both use
        /// Ethernet.
        /// </summary>
        EtherDirect = 0x1003,
        /// <summary>
        /// The RCPU codes lie in the 0x1000 range and the FX5CPU codes in the 0x2000 range, so the
        /// two series never share a code and one numeric value identifies the series as well as the
        /// unit.
        /// </summary>
        Usb = 0x1004
    }
    #endregion

    #region FXシリーズの通信速度
    /// <summary>
    /// 通信速度
    /// </summary>
    public enum BaudRate_FX5CPU
    {
        /// <summary>
        /// Each value equals its rate in bits per second, so casting to int gives the rate to pass
        /// on with no lookup table; 9600 stays 9600.
        /// </summary>
        BaudRate_9600 = 9600,
        /// <summary>
        /// Only these five rates are defined, so a value read from settings that matches none of
        /// them is not a named member.
        /// </summary>
        BaudRate_19200 = 19200,
        /// <summary>
        /// The values need not be consecutive, so code must not step through them with arithmetic.
        /// </summary>
        BaudRate_38400 = 38400,
        BaudRate_57600 = 57600,
        /// <summary>
        /// 115200 is the highest rate defined, and any value of this type fits in an int.
        /// </summary>
        BaudRate_115200 = 115200
    }
    #endregion

}
