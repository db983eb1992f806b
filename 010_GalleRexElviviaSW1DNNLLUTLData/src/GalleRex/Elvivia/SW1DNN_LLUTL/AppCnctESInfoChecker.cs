/*
 * Validates a 32-element string array of communication settings against a rule table chosen by the
 * unit type at index 7. Check first requires exactly 32 elements. GetCheckTable then builds a
 * fresh DataSet on every call, and SetValue fills it with six rows, one per unit type, each keyed
 * by the lowercase hex text of that unit type. GetCheckPattern picks the row whose UnitType text
 * equals the argument. Check then walks indices 0 to 31 and chooses a test from the runtime type
 * of each cell: an exact text match, membership of a hex value in a dictionary, a numeric range,
 * or an IP-pattern test for the host address. All results are ANDed into one bool, and no state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// 外部から指定された通信情報の値をチェックするためのクラスです。
    /// </summary>
    public class AppCnctESInfoChecker : IDisposable
    {
        #region 列挙型
        /// <summary>
        /// コンストラクタで引数に渡されたstring配列を手動でチェックする場合に利用するenum
        /// </summary>
        public enum argsOrder
        {
            /// <summary>
            /// Position of each element in the 32-element argument array. Check reads the selected
            /// row's ItemArray by these same indices, so the column order in GetCheckTable and the
            /// value order in every SetValue row must stay identical to this list. Inserting or
            /// reordering a member without doing the same in both places makes every later index
            /// compare against the wrong rule.
            /// </summary>
            StrutSize= 0,
            NetworkNumber = 1,
            StationNumber = 2,
            UnitNumber = 3,
            ConnectUnitNumber = 4,
            IONumber = 5,
            CpuType = 6,
            UnitType = 7,
            PacketType = 8,
            ProtocolType = 9,
            PortNumber = 10,
            BaudRate = 11,
            DataBits = 12,
            Parity = 13,
            StopBits = 14,
            Control = 15,
            HostAddress = 16,
            CpuTimeOut = 17,
            TimeOut = 18,
            BufferSize = 19,
            SumCheck = 20,
            DeviceSet = 21,
            SourceNetworkNumber = 22,
            SourceStationNumber = 23,
            DestinationPortNumber = 24,
            DestinationIONumber = 25,
            ConnectChannelNumber = 26,
            MultiDropChannelNumber = 27,
            ThroughNetworkType = 28,
            IntelligentPreferenceBit = 29,
            DidPropertyBit = 30,
            DsidPropertyBit = 31
        };

        // PLC１
        private enum ConstEnumTimeOut //互換性のため要残存 
        {
            //----
            // TimeOut
            //----
            MIN = 0x0,
            /// <summary>
            /// Upper bound of the TimeOut range in every row. Only TimeOut is compared in decimal
            /// by BetweenCheckDec, so "9999000" passes and "9999001" fails, while "0" is the lowest
            /// accepted value.
            /// </summary>
            MAX = 9999000
        };

        // R-CPU PortNumber
        private enum EnumRCPUPortNumber //互換性のため要残存 
        {
            MIN = 0x0,
            MAX = 0x1
        };

        // EthernetIP DestinationPortNumber
        private enum EnumEthernetIPDestinationPortNumber
        {
            //----
            // UDP
            //----
            UDP = 0x138E, // 5006

            //----
            // TCP
            //----
            TCP = 0x138F // 5007
        };

        // EthernetIP ProtocolType
        private enum EnumEthernetIPProtocolType
        {
            /// <summary>
            /// The whole enum is turned into the EthernetIP row's ProtocolType dictionary, so that
            /// row accepts an argument that parses as hex to 5 or 8. For example, "5", "8" and "08"
            /// pass, and "d" (13) fails.
            /// </summary>
            TCP = 0x05, // 5

            UDP = 0x08  // 8
        };

        // FX5CPU PortNumber
        private enum EnumFX5CPUSerialPortNumber //引数なし //互換性のため要残存 
        {
            NONE = 0x0,
            MIN = 0x1,
            MAX = 0x63
        };

        // FX5CPUSerial BaudRate
        private enum EnumFX5CPUSerialBaudRate
        {
            /// <summary>
            /// Becomes the FX5CPU serial row's BaudRate dictionary. DictionaryCheck reads the
            /// argument as hex, so 9600 bps must be passed as "2580" (0x2580 = 9600) and 115200 bps
            /// as "1c200" or "1C200".
            /// </summary>
            BPS_9600 = 9600,

            BPS_19200 = 19200,

            BPS_38400 = 38400,

            BPS_57600 = 57600,

            BPS_115200 = 115200
        };

        // FX5CPU SystemRSV
        private enum SystemRSV //引数なし //互換性のため要残存 
        {
            MIN = 0x0,
            /// <summary>
            /// Range 0 to 2147483647 (int.MaxValue), stored for BufferSize and DeviceSet in the
            /// USB, Ethernet and EthernetIP rows. Check skips both of those indices, so this range
            /// is never applied.
            /// </summary>
            MAX = 0x7fffffff
        };

        // ThroughNetworkType
        private enum EnumThroughNetworkType //引数なし //互換性のため要残存 
            {
            /// <summary>
            /// Range 0 to 1 for ThroughNetworkType in the Ethernet, EthernetIP, FX5CPU Ethernet and
            /// FX5CPU EthernetIP rows. The argument is read as hex, so only "0" or "1" (with
            /// optional leading zeros) pass. The USB and FX5CPU serial rows use { 0, 0 } instead.
            /// </summary>
            MIN = 0x0,
            MAX = 0x1
            
        };

        // I/O番号
        public enum ConstEnumIONumber
        {
            /// <summary>
            /// The R-series rows (USB, Ethernet, EthernetIP) turn this enum into their IONumber
            /// dictionary. An argument of "3ff" or "3FF" parses to 1023 and matches PATH_DIRECT,
            /// while "0" fails because no member has value 0.
            /// </summary>
            PATH_CONTROL = 0x3D0,        //制御系CPU
            PATH_STANDBY = 0x3D1,        //待機系CPU        
            PATH_ASYSTEM = 0x3D2,        //A系
            PATH_BSYSTEM = 0x3D3,        //B系
            PATH_DIRECT = 0x3FF,         //直結
            PATH_OTHER = 0x3D4           //２重化リモートI/Oネットを除く他局CPU       
        };

        // 局（CPU）番号(相手局)追加項目
        public enum ConstEnumDestinationIONumber //I/O番号と同じ
        {
            /// <summary>
            /// Used as the DestinationIONumber dictionary in all six rows, so every unit type
            /// accepts any of these seven values here. This includes FX5CPU rows, which restrict
            /// IONumber to 0x3FF alone.
            /// </summary>
            PATH_CONTROL = 0x3D0,        //制御系CPU
            PATH_STANDBY = 0x3D1,        //待機系CPU        
            PATH_ASYSTEM = 0x3D2,        //A系
            PATH_BSYSTEM = 0x3D3,        //B系
            PATH_DIRECT = 0x3FF,         //直結
            PATH_OTHER = 0x3D4,          //２重化リモートI/Oネットを除く他局CPU 
            /// <summary>
            /// Because of this zero member, a DestinationIONumber argument of "0" passes, unlike
            /// the same text at the IONumber index.
            /// </summary>
            PATH_NONE = 0x000            //データリンク, ジャンプ接続では指定なし
        };

        // CPUタイプ
        private enum ConstEnumCpuType
        {
            /// <summary>
            /// Allowed CpuType values for the three R-series rows, matched by value only. For
            /// example, "1001" parses to 4097 and matches R04CPU, and "100A" or "100a" both parse
            /// to 4106 and match R16ENCPU.
            /// </summary>
            R01CPU = 0x1202,     //Basic model CPU 
            R02CPU = 0x1203,     //Basic model CPU 
            R04CPU = 0x1001,     //High Performance mode CPU
            R08CPU = 0x1002,     //High Performance model CPU 
            R16CPU = 0x1003,     //High Performance model CPU 
            R32CPU = 0x1004,     //High Performance model CPU 
            R120CPU = 0x1005,    //High Performance model CPU 
            R08PCPU = 0x1102,    //Process CPU
            R16PCPU = 0x1103,    //Process CPU
            R32PCPU = 0x1104,    //Process CPU
            R120PCPU = 0x1105,   //Process CPU
            R08SFCPU = 0x1122,   //Safety CPU
            R16SFCPU = 0x1123,   //Safety CPU
            R32SFCPU = 0x1124,   //Safety CPU
            R120SFCPU = 0x1125,  //Safety CPU
            R04ENCPU = 0x1008,   //E.CPU  
            R08ENCPU = 0x1009,   //E.CPU  
            R16ENCPU = 0x100a,   //E.CPU  
            R32ENCPU = 0x100b,   //E.CPU  
            R120ENCPU = 0x100c   //E.CPU  
        };
        #endregion

        #region 定数

        /// <summary>
        /// 引数のstring配列の要素数
        /// </summary>
        private const int OpenArgsLength = 32;

        // ボーレート
        private const string ConstBaudRate = "0";

        // バッファサイズ
        private const string ConstBufferSize = "0";

        // コネクションチャネル
        private const string ConstConnectChannelNumber = "0";

        // 相手先コントローラローカル局番号
        private const string ConstConnectUnitNumber = "0";

        // フロー制御
        private const string ConstControl = "0";

        // 演算処理待ち要求監視時間
        private const string ConstCpuTimeOut = "0";

        // データビット
        private const string ConstDataBits = "0";

        // 局(CPU)番号(相手局)
        private const string ConstDestinationIONumber = "0";

        // データ形式プロパティビット
        private const string ConstDidPropertyBit = "1";

        // データ処理形式プロパティビット
        private const string ConstDsidPropertyBit = "1";

        // インテリジェント機能対象切換指定ビット
        private const string ConstIntelligentPreferenceBit = "0";

        // コネクションチャネル(データリンク迂回・中継通信特殊フレーム使用機能)
        private const string ConstMultiDropChannelNumber = "0";

        // ネットワーク番号
        private const string ConstNetworkNumber = "0";

        // PacketType
        private const string ConstPacketType = "1";

        // パリティビット
        private const string ConstParity = "0";

        //--------------------------------------------
        // 参照情報
        //--------------------------------------------
        // 要求先ネットワーク番号
        private const string ConstSourceNetworkNumber = "0";

        // 要求先局番号
        private const string ConstSourceStationNumber = "0";

        // 局番
        private const string ConstStationNumber = "ff";

        // ストップビット
        private const string ConstStopBits = "0";

        // 構造体のサイズ
        private const string ConstStructSize = "80";

        // サムチェック
        private const string ConstSumCheck = "0";

        // 中継伝送経路の種類
        private const string ConstThroughNetworkType = "0";

        // ユニット番号
        private const string ConstUnitNumber = "0";
        #endregion

        #region R-CPUのSerialポートでの通信時に使用する定数

        // デバイス設定部
        private const string ConstDeviceSet = "00000000";

        #endregion

        #region FX5CPUのSerialポートでの通信時に使用する定数

        // DestinationPortNumber
        private const string USBDestinationPortNumber = "0";
        /// <summary>
        /// The row stores this text only after ConvertEnumDictionary(string) parses it as hex into
        /// a one-entry dictionary. The argument is therefore matched numerically, so "1390",
        /// "01390" and "1390" in any case all pass, while the decimal text "5008" does not.
        /// </summary>
        private const string EthernetDestinationPortNumber = "1390"; // 5008
        private const string FX5CPUSerialDestinationPortNumber = "0";
        /// <summary>
        /// Same hex-to-dictionary treatment for the FX5CPU Ethernet row: the argument must parse as
        /// hex to 5560, for example "15b8" or "15B8".
        /// </summary>
        private const string FX5CPUEthernetDestinationPortNumber = "15b8"; // 5560
        private const string FX5CPUEthernetIPDestinationPortNumber = "15ba"; // 5562

        // ProtocalType
        private const string USBProtocolType = "d"; // 13
        /// <summary>
        /// Each protocol constant becomes a one-entry dictionary of its hex value. For example, the
        /// USB row accepts only an argument parsing to 13 ("d", "D", "0d"), and the FX5CPU serial
        /// row only one parsing to 4.
        /// </summary>
        private const string EthernetProtocolType = "8"; // 8
        private const string FX5CPUSerialProtocolType = "4"; // 4
        private const string FX5CPUEthernetProtocolType = "8"; // 8
        private const string FX5CPUEthernetIPProtocolType = "5"; // 5

        // ホストアドレス
        private const string ConstHostAddress = "255.255.255.255"; // ホストアドレス未指定

        // CPUタイプ
        private const string CPUTypeForFX5CPU = "210";

        // データ形式プロパティビット
        private const string DidPropertyBitForFX5CPUSerial = "1"; // ボーレートの設定が可能

        // フロー制御
        private const string ControlFX5CPUSerial = "8"; // XON/XOFF制御

        // データ処理形式プロパティビット
        private const string DsidPropertyBitForFX5CPUSerial = "1"; // ボーレートの設定が可能

        // I/O番号
        private const string IONumberForFX5CPU = "3FF"; // 直結

        // パリティビット
        private const string ParityForFX5CPUSerial = "1"; // 偶数

        // 中継伝送経路の種類
        private const string ThroughNetworkTypeForFX5CPUEthernet = "1"; // 非CC-Link IE Field Networkの伝送経路
        private const string ThroughNetworkTypeForFX5CPUEthernetIP = "1"; // 非CC-Link IE Field Networkの伝送経路

        // データビット
        private const string DataBitsForFX5CPUSerial = "8";

        #endregion

        #region ユニットタイプ
        
        //------------------
        // ユニットタイプ
        //------------------
        private enum ConstEnumUnitType
        {

            /// <summary>
            /// Each row's UnitType cell holds Convert.ToString(value, 16), which gives lowercase
            /// hex without leading zeros ("1004", "1003", "1002", "2000", "2002", "2001").
            /// GetCheckPattern compares index 7 of the arguments against that text, so "01004"
            /// finds no row even though it is numerically the same. The PrimaryKey on this column
            /// forbids two rows with the same unit type.
            /// </summary>
            USB = 0x1004,

            Ethernet = 0x1003,

            EthernetIP = 0x1002,

            FX5CPUSerial = 0x2000,

            FX5CPUEthernet = 0x2002,

            FX5CPUEthernetIP = 0x2001
        };
        #endregion

        #region public:Check
        /// <summary>
        /// 外部から指定された通信情報の値をチェックします。
        /// </summary>
        /// <param name="strGXWorks3Args"></param>
        /// <returns>指定された値にエラーがなければtrue</returns>
        /// <returns>指定された値にエラーがあればfalse</returns>
        public bool Check(string[] strGXWorks3Args)
        {
            // Accumulates every check with &=. The right-hand side is still evaluated after an
            // earlier failure, so later checks run, and a malformed later argument can still throw
            // after the result is already false.
            bool b = true;

            //--------------------------------------
            // 引数の要素数チェック
            //--------------------------------------
            // 戻り値判定部分
            // 引数の要素数が正しい状態=true
            // 引数の要素数が正しくない状態=false
            if (!CheckStrArgsLength(strGXWorks3Args))
            {
                // Returning here prevents any indexing into an array of the wrong size. A null
                // array itself throws NullReferenceException inside CheckStrArgsLength, before
                // this test.
                return false;
            }

            //--------------------------------------
            // チェックパターンを取得
            //--------------------------------------
            DataSet tblPattern = GetCheckTable();
            // The table is rebuilt on every call, and the row is chosen by the exact UnitType
            // text. If no row matches, GetCheckPattern indexes an empty result array and throws
            // IndexOutOfRangeException instead of returning false.
            DataRow drPattern = GetCheckPattern(tblPattern, strGXWorks3Args[(int)argsOrder.UnitType]);

            //--------------------------------------
            // 取得した情報に対してチェックを行う
            //--------------------------------------
            for (int i = 0; i < OpenArgsLength; ++i)
            {
                // 以下２項目はチェック対象外
                if (i == (int)argsOrder.BufferSize)
                {
                    // BufferSize is never checked, whatever the row holds at that index.
                    continue;
                }

                // DeviceSet is likewise never checked. Together with CpuTimeOut below, three
                // indices are skipped, and the remaining 29 are tested against the row.
                if (i == (int)argsOrder.DeviceSet)
                {
                    continue;
                }

                // 演算処理待ち監視時間はチェック対象外
                 if (i != (int)argsOrder.CpuTimeOut)
                {
                    // The cell's runtime type picks the test. Plain columns are string (the
                    // DataColumn default) and get an exact match, Dictionary<string, int> cells
                    // get hex membership, and int[] cells get a range test. The column types set
                    // in GetCheckTable therefore decide which test applies.
                    if (drPattern.ItemArray.GetValue(i).GetType() == typeof(string))
                    {
                        // The stored HostAddress value is never compared; being a string only
                        // routes the argument into the IP-pattern test below.
                        if (i == (int)argsOrder.HostAddress)
                        {
                            // Reparses the UnitType argument as hex. Because the row was already
                            // found by the same text, the result is one of the six
                            // ConstEnumUnitType members.
                            ConstEnumUnitType emType =
                                (ConstEnumUnitType)EnumSelect(
                                    typeof(ConstEnumUnitType),
                                    strGXWorks3Args[(int)argsOrder.UnitType]);
                            // The switch covers every member of ConstEnumUnitType. The default
                            // branch is reached only for a value outside those six.
                            switch (emType)
                            {
                                case ConstEnumUnitType.Ethernet:
                                case ConstEnumUnitType.USB:
                                case ConstEnumUnitType.FX5CPUSerial:
                                case ConstEnumUnitType.FX5CPUEthernet:
                                    // The continue statements in this switch apply to the
                                    // enclosing for loop, so they move on to the next index rather
                                    // than leaving the switch.
                                    b &=
                                        IPAddressFormatCheck(
                                            strGXWorks3Args[i]);
                                    continue;
                                // Both Ethernet/IP unit types run the same IP-pattern test as the
                                // group above.
                                case ConstEnumUnitType.EthernetIP:                             
                                case ConstEnumUnitType.FX5CPUEthernetIP:
                                    b &=
                                        IPAddressFormatCheck(
                                            strGXWorks3Args[i]);
                                    continue;
                                default:
                                    // Ends the whole check at once with false, skipping every
                                    // later index.
                                    return false;
                            }

                        }
                        else
                        {
                            // Ordinal, case-sensitive comparison with no numeric parsing.
                            // StationNumber must be exactly "ff" ("FF" fails), NetworkNumber must
                            // be exactly "0" ("00" fails), and StructSize must be "80".
                            b &=
                                StringEqualsCheck(
                                    drPattern.ItemArray.GetValue(i).ToString(),
                                    strGXWorks3Args[i]);
                        }

                    }
                    else if (
                        drPattern.ItemArray.GetValue(i).GetType()
                        == typeof(Dictionary<string, int>))
                    {
                        // Only the dictionary's values matter. The argument is parsed as hex and
                        // looked up among them, so the names are irrelevant. A non-hex argument
                        // makes Convert.ToInt32 throw FormatException, which propagates out of
                        // Check.
                        b &=
                            DictionaryCheck(
                                (Dictionary<string, int>)drPattern.ItemArray.GetValue(i),
                                strGXWorks3Args[i]);
                    }
                    else if (
                        drPattern.ItemArray.GetValue(i).GetType()
                        == typeof(int[]))
                    {
                        // Every int[] cell in the rows has exactly two entries: index 0 is the
                        // inclusive minimum and index 1 the inclusive maximum.
                        int[] listRange = (int[])drPattern.ItemArray.GetValue(i);
                        // TimeOut is the only range read as decimal, so "5000" means 5000. All
                        // other ranges (PortNumber, ThroughNetworkType) read the argument as hex.
                        if (i == (int)argsOrder.TimeOut)
                        {
                            // With the bounds 0 and 9999000 from ConstEnumTimeOut, an argument of
                            // "10000" passes and "-1" fails.
                            b &=
                                BetweenCheckDec(
                                    listRange[0],
                                    listRange[1],
                                    strGXWorks3Args[i]);
                        }
                        else
                        {
                            // Hex range test. With the USB PortNumber range { 0, 1 }, "1" passes
                            // and "2" fails. With the Ethernet ThroughNetworkType range { 0, 1 },
                            // "1" passes.
                            b &=
                                BetweenCheck(
                                    listRange[0],
                                    listRange[1],
                                    strGXWorks3Args[i]);
                        }
                    }
                }
            }

            // True only if every tested index passed. Early false comes only from a wrong array
            // length or an unmatched unit type in the HostAddress switch.
            return b;
        }
        #endregion

        #region Utility
        //--------------------------------------
        // チェック処理を行うメソッド群
        //--------------------------------------

        // CheckStrArgs用メソッド
        private bool StringEqualsCheck(string constStr, string targetStr)
        {
            // Exact ordinal string equality. A null element in the argument array throws
            // NullReferenceException here, because Equals is called on the argument.
            if (targetStr.Equals(constStr))
            {
                return true;
            }
            return false;
        }

        // CheckStrArgs用メソッド
        private bool DictionaryCheck(
            Dictionary<string, int> dic,
            string targetStr)
        {
            // Parses the argument as hex and tests membership among the dictionary values. For
            // example, with the FX5CPU serial baud-rate dictionary, "4b00" gives 19200 and passes,
            // while "4b01" gives 19201 and fails.
            return dic.ContainsValue(Convert.ToInt32(targetStr, 0x10));
        }

        // CheckStrArgs用メソッド
        private bool BetweenCheckDec(
            int minValue,
            int maxValue,
            string targetValue)
        {
            // Decimal parse. Text that is not a number throws FormatException, and a value beyond
            // int's range throws OverflowException; neither returns false.
            int targetStr = Convert.ToInt32(targetValue);
            // Both bounds are inclusive, so the minimum and maximum themselves pass.
            if ((minValue <= targetStr) && (targetStr <= maxValue))
            {
                return true;
            }
            return false;
        }

        // CheckStrArgs用メソッド
        private bool BetweenCheck(
            int minValue,
            int maxValue,
            string targetValue)
        {
            // Hex parse, so the row's bounds are compared with the hex value of the text. With the
            // FX5CPU serial PortNumber range { 1, 99 }, "63" gives 99 and passes, "64" gives 100
            // and fails, and "99" gives 153 and fails.
            int targetStr = Convert.ToInt32(targetValue, 0x10);
            if ((minValue <= targetStr) && (targetStr <= maxValue))
            {
                return true;
            }
            return false;
        }

        // IPアドレスフォーマットチェック
        private bool IPAddressFormatCheck(string Address)
        {
            // タブを削除
            string strIPAdress = Address.Replace("\t", String.Empty);
            if (System.Text.RegularExpressions.Regex.IsMatch(
                strIPAdress,
                @"[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}"))
            {
                return true;
            }
            return false;
        }
        
        // 引数のstring配列要素数チェック
        // CheckArgs,CheckStrArgs用メソッド
        private bool CheckStrArgsLength(string[] strGXWorks3Args)
        {
            bool b;

            // The only accepted length is OpenArgsLength (32). Both longer and shorter arrays
            // return false.
            b = ((strGXWorks3Args.Length) == OpenArgsLength);

            return b;
        }

        // ユニット選択用enum
        // CheckArgs,CheckStrArgs用メソッド
        private object EnumSelect(Type constType, string targetStr)
        {
            // Parses the text as unsigned hex and converts it to the given enum type. For example,
            // "2002" gives 8194, which maps to FX5CPUEthernet. Enum.ToObject accepts a number with
            // no named member, which is why Check's switch keeps a default branch.
            return Enum.ToObject(constType, Convert.ToUInt32(targetStr, 0x10));
        }

        //--------------------------------------
        // チェックリストの取得
        //--------------------------------------
        //ユニットタイプ毎のチェックテーブルのデータを取得
        private DataSet GetCheckTable()
        {
            // These columns take no DataType, so they default to string. Check treats their cells
            // as exact-text rules.
            DataColumn colUnitType = new DataColumn();
            DataColumn colBaudRate = new DataColumn();
            DataColumn colBufferSize = new DataColumn();
            DataColumn colConnectChannelNumber = new DataColumn();
            DataColumn colConnectUnitNumber = new DataColumn();
            DataColumn colControl = new DataColumn();
            DataColumn colCpuTimeOut = new DataColumn();
            DataColumn colCpuType = new DataColumn();
            DataColumn colDataBits = new DataColumn();
            DataColumn colDestinationIONumber = new DataColumn();
            DataColumn colDestinationPortNumber = new DataColumn();
            DataColumn colDidPropertyBit = new DataColumn();
            DataColumn colDsidPropertyBit = new DataColumn();
            DataColumn colIONumber = new DataColumn();
            DataColumn colIntelligentPreferenceBit = new DataColumn();
            DataColumn colMultiDropChannelNumber = new DataColumn();
            DataColumn colNetworkNumber = new DataColumn();
            DataColumn colPacketType = new DataColumn();
            DataColumn colParity = new DataColumn();
            DataColumn colPortNumber = new DataColumn();
            DataColumn colProtocolType = new DataColumn();
            DataColumn colSourceNetworkNumber = new DataColumn();
            DataColumn colSourceStationNumber = new DataColumn();
            DataColumn colStationNumber = new DataColumn();
            DataColumn colStopBits = new DataColumn();
            DataColumn colStructSize = new DataColumn();
            DataColumn colSumCheck = new DataColumn();
            DataColumn colThroughNetworkType = new DataColumn();
            DataColumn colTimeOut = new DataColumn();
            DataColumn colUnitNumber = new DataColumn();
            DataColumn colHostAddress = new DataColumn();
            DataColumn colDeviceSet = new DataColumn();

            // These names are used only by GetCheckPattern's Select filter ("UnitType") and for
            // readability; Check itself reads cells by position.
            colUnitType.ColumnName = "UnitType";
            colBaudRate.ColumnName = "BaudRate";
            colBufferSize.ColumnName = "BufferSize";
            colConnectChannelNumber.ColumnName = "ConnectChannelNumber";
            colConnectUnitNumber.ColumnName = "ConnectUnitNumber";
            colControl.ColumnName = "Control";
            colCpuTimeOut.ColumnName = "CpuTimeOut";
            colCpuType.ColumnName = "CpuType";
            colDataBits.ColumnName = "DataBits";
            colDestinationIONumber.ColumnName = "DestinationIONumber";
            colDestinationPortNumber.ColumnName = "DestinationPortNumber";
            colDidPropertyBit.ColumnName = "DidPropertyBit";
            colDsidPropertyBit.ColumnName = "DsidPropertyBit";
            colIONumber.ColumnName = "IONumber";
            colIntelligentPreferenceBit.ColumnName = "IntelligentPreferenceBit";
            colMultiDropChannelNumber.ColumnName = "MultiDropChannelNumber";
            colNetworkNumber.ColumnName = "NetworkNumber";
            colPacketType.ColumnName = "PacketType";
            colParity.ColumnName = "Parity";
            colPortNumber.ColumnName = "PortNumber";
            colProtocolType.ColumnName = "ProtocolType";
            colSourceNetworkNumber.ColumnName = "SourceNetworkNumber";
            colSourceStationNumber.ColumnName = "SourceStationNumber";
            colStationNumber.ColumnName = "StationNumber";
            colStopBits.ColumnName = "StopBits";
            colStructSize.ColumnName = "StructSize";
            colSumCheck.ColumnName = "SumCheck";
            colThroughNetworkType.ColumnName = "ThroughNetworkType";
            colTimeOut.ColumnName = "TimeOut";
            colUnitNumber.ColumnName = "UnitNumber";
            colHostAddress.ColumnName = "HostAddress";
            colDeviceSet.ColumnName = "DeviceSet";

            // Columns are added in argsOrder sequence, from StructSize at 0 through
            // DsidPropertyBit at 31. The typed columns declared inline (Dictionary<string, int>
            // and int[]) are what make Check apply membership and range tests instead of text
            // equality.
            DataTable tblCheckPattern = new DataTable();
            tblCheckPattern.Columns.Add(colStructSize);
            tblCheckPattern.Columns.Add(colNetworkNumber);
            tblCheckPattern.Columns.Add(colStationNumber);
            tblCheckPattern.Columns.Add(colUnitNumber);
            tblCheckPattern.Columns.Add(colConnectUnitNumber);
            // IONumber gets a Dictionary-typed column, so each row supplies its set of allowed hex
            // values here.
            tblCheckPattern.Columns.Add(
                "IONumber",
                typeof(Dictionary<string, int>));
            tblCheckPattern.Columns.Add(
                "CpuType",
                typeof(Dictionary<string, int>));
            tblCheckPattern.Columns.Add(colUnitType);
            tblCheckPattern.Columns.Add(colPacketType);
            tblCheckPattern.Columns.Add(
                "ProtocolType",
                typeof(Dictionary<string, int>));
            // PortNumber holds an int[] { min, max } pair per row, checked as a hex range.
            tblCheckPattern.Columns.Add("PortNumber", typeof(int[]));
            tblCheckPattern.Columns.Add("BaudRate", typeof(Dictionary<string, int>));
            tblCheckPattern.Columns.Add(colDataBits);
            tblCheckPattern.Columns.Add(colParity);
            tblCheckPattern.Columns.Add(colStopBits);
            tblCheckPattern.Columns.Add(colControl);
            tblCheckPattern.Columns.Add(colHostAddress);
            tblCheckPattern.Columns.Add(colCpuTimeOut);
            // TimeOut holds an int[] pair and is the one range Check reads in decimal.
            tblCheckPattern.Columns.Add("TimeOut", typeof(int[]));
            tblCheckPattern.Columns.Add(colBufferSize);
            tblCheckPattern.Columns.Add(colSumCheck);
            tblCheckPattern.Columns.Add(colDeviceSet);
            tblCheckPattern.Columns.Add(colSourceNetworkNumber);
            tblCheckPattern.Columns.Add(colSourceStationNumber);
            tblCheckPattern.Columns.Add(
                "DestinationPortNumber",
                typeof(Dictionary<string, int>));
            tblCheckPattern.Columns.Add(
                "DestinationIONumber",
                typeof(Dictionary<string, int>));
            tblCheckPattern.Columns.Add(colConnectChannelNumber);
            tblCheckPattern.Columns.Add(colMultiDropChannelNumber);
            // ThroughNetworkType is an int[] range column, so rows hold { 0, 0 } or { 0, 1 } here
            // rather than a fixed string.
            tblCheckPattern.Columns.Add(
                "ThroughNetworkType",
                typeof(int[]));
            tblCheckPattern.Columns.Add(colIntelligentPreferenceBit);
            tblCheckPattern.Columns.Add(colDidPropertyBit);
            tblCheckPattern.Columns.Add(colDsidPropertyBit);

            DataSet dsCheckPattern = new DataSet();
            dsCheckPattern.Tables.Add(tblCheckPattern);
            // Making UnitType the primary key means a duplicate unit-type row added in SetValue
            // would throw ConstraintException. It also guarantees that GetCheckPattern's filter
            // returns at most one row.
            dsCheckPattern.Tables[0].PrimaryKey = new DataColumn[1] { colUnitType };

            // UnitType毎のValueをデータセットへ格納
            SetValue(dsCheckPattern);
            // Returns the DataSet holding a single table with the six unit-type rows. Callers use
            // Tables[0].
            return dsCheckPattern;
        }

        /// <summary>
        /// Value格納処理
        /// </summary>
        /// <param name="ds(DataSet)"></param>
        private void SetValue(DataSet ds)
        {
            // 現在格納されているValueを取得
            var rows = ds.Tables[0].Rows;

            // USBによる直結
            rows.Add(
                new object[OpenArgsLength]
                {
                     // Serialポート関連以外のチェック項目(Element番号 0から数え11番目まで)
                     ConstStructSize,           //構造体サイズ指定                 
                     ConstNetworkNumber,        //ネットワーク番号                 
                     ConstStationNumber,        //局番                   
                     ConstUnitNumber,           //ユニット番号                        
                     ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                                              

                     //ユーザーが引数を指定するenum
                     ConvertEnumDictionary(typeof(ConstEnumIONumber)),
                     ConvertEnumDictionary(typeof(ConstEnumCpuType)),
                     Convert.ToString((int)ConstEnumUnitType.USB,16),
                     //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                     ConstPacketType,
                     ConvertEnumDictionary(USBProtocolType),
                     // Serialポートで使用するパラメータ項目(Element番号 12番目以降24番目まで) 
                     new int[2] { 0, 1 },              //ポート番号
                     ConvertEnumDictionary(ConstBaudRate),        //ボーレート

                    ConstDataBits,     //データビット
                    ConstParity,       //パリティビット
                    ConstStopBits,     //ストップビット
                    ConstControl,      //フロー制御

                    // Ethernetポートを使用した通信では指定不要
                    ConstHostAddress,  //ホストアドレス

                    ConstCpuTimeOut, //演算処理待ち監視時間
                    new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                    new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },　//送受信バッファサイズ
                    ConstSumCheck, //折返しシリアル番号サムチェック

                    // 引数無効
                    new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },  //デバイス設定部

                    // 間接要求受け項目
                    ConstSourceNetworkNumber,   //要求元ネットワーク番号
                    ConstSourceStationNumber,   //要求元局番号
                    ConvertEnumDictionary(USBDestinationPortNumber),      //相手局任意ポート番号
                    ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),                    
                    ConstConnectChannelNumber,   //接続チャネル番号
                    ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                    new int[2] { 0, 0 },   //中継伝送経路の種類 

                    // 新プログラミング言語対応項目
                    ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                    ConstDidPropertyBit,                            //データ形式プロパティビット
                    ConstDsidPropertyBit                            //データ処理形式プロパティビット
                })
             ;
            //--------------------------------------
            // Ethernetによる接続
            //--------------------------------------
            
            // 現在格納されているValueを取得する
            rows = ds.Tables[0].Rows;

                        // Ethernetによる接続
            rows.Add(
            new object[OpenArgsLength]
            {
                // Serialポート関連以外のチェック項目(Element番号 0から数え11番目まで)
                ConstStructSize,           //構造体サイズ指定                 
                ConstNetworkNumber,        //ネットワーク番号                 
                ConstStationNumber,        //局番                   
                ConstUnitNumber,           //ユニット番号                        
                ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                                              

                //ユーザーが引数を指定するenum
                ConvertEnumDictionary(typeof(ConstEnumIONumber)),
                ConvertEnumDictionary(typeof(ConstEnumCpuType)),
                Convert.ToString((int)ConstEnumUnitType.Ethernet,16),
                //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                ConstPacketType,
                ConvertEnumDictionary(EthernetProtocolType),
                // Serialポートで使用するパラメータ項目(Element番号 12番目以降24番目まで) 
                new int[2] { 0, 0 },              //ポート番号
                ConvertEnumDictionary(ConstBaudRate),        //ボーレート

                ConstDataBits,     //データビット
                ConstParity,       //パリティビット
                ConstStopBits,     //ストップビット
                ConstControl,      //フロー制御

                // Ethernetポートを使用した通信では指定不要
                ConstHostAddress,  //ホストアドレス

                ConstCpuTimeOut, //演算処理待ち監視時間
                new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },　//送受信バッファサイズ
                ConstSumCheck, //折返しシリアル番号サムチェック

                // 引数無効
                new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },  //デバイス設定部

                // 間接要求受け項目
                ConstSourceNetworkNumber,   //要求元ネットワーク番号
                ConstSourceStationNumber,   //要求元局番号
                ConvertEnumDictionary(EthernetDestinationPortNumber),
                ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),                    
                ConstConnectChannelNumber,   //接続チャネル番号
                ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                new int[2] { (int)EnumThroughNetworkType.MIN, (int)EnumThroughNetworkType.MAX },   //中継伝送経路の種類 

                // 新プログラミング言語対応項目
                ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                ConstDidPropertyBit,                            //データ形式プロパティビット
                ConstDsidPropertyBit                            //データ処理形式プロパティビット
                }
            );

            // EthernetIP UDPによる接続
            // 現在格納されているValueを取得する
            rows = ds.Tables[0].Rows;

            // EthernetIP row: ProtocolType accepts 5 or 8, and DestinationPortNumber accepts 5006
            // or 5007, written in hex as "138e" or "138f". Each row array has 32 entries in
            // argsOrder sequence, and a value's position decides which column and check it belongs
            // to.
            rows.Add(
                new object[OpenArgsLength]
                {
                    // 固定値
                    ConstStructSize,           //構造体サイズ指定
                    ConstNetworkNumber,        //ネットワーク番号                 
                    ConstStationNumber,        //局番                   
                    ConstUnitNumber,           //ユニット番号                        
                    ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                      

                    //ユーザーが引数を指定するenum
                    ConvertEnumDictionary(typeof(ConstEnumIONumber)),
                    ConvertEnumDictionary(typeof(ConstEnumCpuType)),
                    Convert.ToString((int)ConstEnumUnitType.EthernetIP,16),
                    //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                    ConstPacketType,
                    ConvertEnumDictionary(typeof(EnumEthernetIPProtocolType)),
                    // Serialポートで使用するパラメータ項目(Element番号 12番目以降24番目まで) 
                    new int[2] { 0, 0 },              //ポート番号
                    ConvertEnumDictionary(ConstBaudRate),        //ボーレート
                    ConstDataBits,     //データビット
                    ConstParity,       //パリティビット
                    ConstStopBits,     //ストップビット
                    ConstControl,      //フロー制御

                    // Ethernetポートを使用した通信では指定不要
                    ConstHostAddress,  //ホストアドレス

                    ConstCpuTimeOut, //演算処理待ち監視時間
                    new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                    new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },　//送受信バッファサイズ
                    ConstSumCheck, //折返しシリアル番号サムチェック

                    // 引数無効
                    new int[2] { (int)SystemRSV.MIN, (int)SystemRSV.MAX },  //デバイス設定部

                    // 間接要求受け項目
                    ConstSourceNetworkNumber,   //要求元ネットワーク番号
                    ConstSourceStationNumber,   //要求元局番号
                    ConvertEnumDictionary(typeof(EnumEthernetIPDestinationPortNumber)),                   
                    ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),
                    ConstConnectChannelNumber,   //接続チャネル番号
                    ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                    new int[2] { (int)EnumThroughNetworkType.MIN, (int)EnumThroughNetworkType.MAX },   //中継伝送経路の種類 

                    // 新プログラミング言語対応項目
                    ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                    ConstDidPropertyBit,                            //データ形式プロパティビット
                    ConstDsidPropertyBit                            //データ処理形式プロパティビット
                }
            );

            //--------------------------------------
            // FX5CPU Serialポートによる接続
            //--------------------------------------

            // 現在格納されているValueを取得する
            rows = ds.Tables[0].Rows;

            // FX5CPU Serialポート
            rows.Add(
            new object[OpenArgsLength]
            {
                // 固定値
                ConstStructSize,           //構造体サイズ指定                 
                ConstNetworkNumber,        //ネットワーク番号                 
                ConstStationNumber,        //局番                   
                ConstUnitNumber,           //ユニット番号                        
                ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                            
                ConvertEnumDictionary(IONumberForFX5CPU),
                ConvertEnumDictionary(CPUTypeForFX5CPU),
                Convert.ToString((int)ConstEnumUnitType.FX5CPUSerial,16),
                //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                ConstPacketType,
                ConvertEnumDictionary(FX5CPUSerialProtocolType),
                new int[2] { 1, 99 },              //ポート番号
                ConvertEnumDictionary(typeof(EnumFX5CPUSerialBaudRate)),        //ボーレート
                DataBitsForFX5CPUSerial,
                ParityForFX5CPUSerial,
                ConstStopBits,
                ControlFX5CPUSerial,

                // Ethernetポートを使用した通信では指定不要
                ConstHostAddress,  //ホストアドレス

                ConstCpuTimeOut, //演算処理待ち監視時間
                new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                ConstBufferSize, //送受信バッファサイズ
                ConstSumCheck, //折返しシリアル番号サムチェック

                // デバイス設定部
                ConstDeviceSet,

                // 間接要求受け項目
                ConstSourceNetworkNumber,   //要求元ネットワーク番号
                ConstSourceStationNumber,   //要求元局番号
                ConvertEnumDictionary(FX5CPUSerialDestinationPortNumber),
                ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),
                ConstConnectChannelNumber,   //接続チャネル番号
                ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                new int[2] { 0, 0 },   //中継伝送経路の種類 

                // 新プログラミング言語対応項目
                ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                ConstDidPropertyBit,                            //データ形式プロパティビット
                ConstDsidPropertyBit                            //データ処理形式プロパティビット
                }
            );

            // FX5CPU Ethernetによる接続
            //--------------------------------------
            // FX5CPU Ethernetによる接続
            //--------------------------------------
            // 現在格納されているValueを取得する
            rows = ds.Tables[0].Rows;

            // FX5CPU Ethernet row: IONumber accepts only 0x3FF, CpuType only 0x210 (written
            // "210"), ProtocolType only 8, and DestinationPortNumber only 5560. BufferSize and
            // DeviceSet hold plain strings here, but Check skips both indices.
            rows.Add(
            new object[OpenArgsLength]
            {
                // 固定値
                ConstStructSize,           //構造体サイズ指定                 
                ConstNetworkNumber,        //ネットワーク番号                 
                ConstStationNumber,        //局番                   
                ConstUnitNumber,           //ユニット番号                        
                ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                  
                ConvertEnumDictionary(IONumberForFX5CPU),
                ConvertEnumDictionary(CPUTypeForFX5CPU),
                Convert.ToString((int)ConstEnumUnitType.FX5CPUEthernet,16),
                //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                ConstPacketType,
                ConvertEnumDictionary(FX5CPUEthernetProtocolType),
                    // Serialポートで使用するパラメータ項目(Element番号 12番目以降24番目まで) 
                    new int[2] { 0, 0 },              //ポート番号
                    ConvertEnumDictionary(ConstBaudRate),        //ボーレート
                    ConstDataBits,     //データビット
                    ConstParity,       //パリティビット
                    ConstStopBits,     //ストップビット
                    ConstControl,      //フロー制御

                // Ethernetポートを使用した通信では指定不要
                ConstHostAddress,  //ホストアドレス

                ConstCpuTimeOut, //演算処理待ち監視時間
                new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                ConstBufferSize, //送受信バッファサイズ
                ConstSumCheck, //折返しシリアル番号サムチェック

                // デバイス設定部
                ConstDeviceSet,

                // 間接要求受け項目
                ConstSourceNetworkNumber,   //要求元ネットワーク番号
                ConstSourceStationNumber,   //要求元局番号
                ConvertEnumDictionary(FX5CPUEthernetDestinationPortNumber),
                ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),
                ConstConnectChannelNumber,   //接続チャネル番号
                ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                new int[2] { (int)EnumThroughNetworkType.MIN, (int)EnumThroughNetworkType.MAX },   //中継伝送経路の種類 

                // 新プログラミング言語対応項目
                ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                ConstDidPropertyBit,                            //データ形式プロパティビット
                ConstDsidPropertyBit                            //データ処理形式プロパティビット
                }
            );

            // FX5CPU EthernetIP UDPによる接続
            //--------------------------------------
            // FX5CPU EthernetIP UDPによる接続
            //--------------------------------------
            // 現在格納されているValueを取得する
            rows = ds.Tables[0].Rows;

            // FX5CPU EthernetIP row: PortNumber runs from 0 to 99 but is read as hex, so "63" is
            // the highest accepted text. BaudRate accepts only a value parsing to 0, ProtocolType
            // only 5, and DestinationPortNumber only 0x15ba.
            rows.Add(
            new object[OpenArgsLength]
            {
                // 固定値
                ConstStructSize,           //構造体サイズ指定                 
                ConstNetworkNumber,        //ネットワーク番号                 
                ConstStationNumber,        //局番                   
                ConstUnitNumber,           //ユニット番号                        
                ConstConnectUnitNumber,    //相手先コントローラのローカル局番号                  
                ConvertEnumDictionary(IONumberForFX5CPU),
                ConvertEnumDictionary(CPUTypeForFX5CPU),
                Convert.ToString((int)ConstEnumUnitType.FX5CPUEthernetIP,16),
                //パケットタイプ項目指定方法には異なる方式があります。形式１(ConstPacketType = "1")で記載されているので修正せずそのままとしてください。
                ConstPacketType,
                ConvertEnumDictionary(FX5CPUEthernetIPProtocolType),
                    // Serialポートで使用するパラメータ項目(Element番号 12番目以降24番目まで) 
                    new int[2] { 0, 99 },              //ポート番号
                    ConvertEnumDictionary("0"),        //ボーレート
                    ConstDataBits,     //データビット
                    ConstParity,       //パリティビット
                    ConstStopBits,     //ストップビット
                    ConstControl,      //フロー制御

                // Ethernetポートを使用した通信では指定不要
                ConstHostAddress,  //ホストアドレス

                ConstCpuTimeOut, //演算処理待ち監視時間
                new int[2] { (int)ConstEnumTimeOut.MIN, (int)ConstEnumTimeOut.MAX },  //通信監視時間
                ConstBufferSize, //送受信バッファサイズ
                ConstSumCheck, //折返しシリアル番号サムチェック

                // デバイス設定部
                ConstDeviceSet,

                // 間接要求受け項目
                ConstSourceNetworkNumber,   //要求元ネットワーク番号
                ConstSourceStationNumber,   //要求元局番号
                ConvertEnumDictionary(FX5CPUEthernetIPDestinationPortNumber),
                ConvertEnumDictionary(typeof(ConstEnumDestinationIONumber)),
                ConstConnectChannelNumber,   //接続チャネル番号
                ConstMultiDropChannelNumber,　//データリンク迂回・中継通信中継チャンネル番号
                new int[2] { (int)EnumThroughNetworkType.MIN, (int)EnumThroughNetworkType.MAX },   //中継伝送経路の種類 

                // 新プログラミング言語対応項目
                ConstIntelligentPreferenceBit,                  //インテリジェント機能対象切換指定ビット
                ConstDidPropertyBit,                            //データ形式プロパティビット
                ConstDsidPropertyBit                            //データ処理形式プロパティビット
                }
            );
        }

        /// <summary>
        /// enumのValueを格納
        /// </summary>
        /// <param name="constEnumType">enumのタイプ(SystemRSV,EnumThroughNetworkType等)</param>
        /// <returns>enumのタイプによって格納されたDictionary<></returns>
        private Dictionary<string, int> ConvertEnumDictionary(Type constEnumType)
        {
            // 連想配列（DIctionary）に対応するとValueを格納する
            Dictionary<string, int> dicConstEnum = new Dictionary<string, int>();

            // コンストラクタの引数にenumのタイプを選んだらenumのValueを引数にとる
            foreach (int i in Enum.GetValues(constEnumType))
            {
                // Dictionaryに要素を切り替えながら追加していく
                // 例)SystemRSV, MIN⇒ dicConstEnum.Add("MIN", 0);
                //     EnumThroughNetworkType, MIN⇒ dicConstEnum.Add("MIN", 0);
                dicConstEnum.Add(Enum.ToObject(constEnumType, i).ToString(), i);
            }

            // Keys are member names and values are their numbers. Check only looks at the values.
            // Only int-backed enums work with the foreach unboxing, and two members sharing one
            // value would produce the same name key twice and make Add throw.
            return dicConstEnum;
        }

        /// <summary>
        /// 文字列のValueをDictionaryに格納
        /// </summary>
        /// <param name="constString">定数に定義された文字列</param>
        /// <returns>定数に定義された値が格納されたDictionary<></returns>
        private Dictionary<string, int> ConvertEnumDictionary(string constString)
        {
            // 連想配列（DIctionary）に対応するとValueを格納する
            Dictionary<string, int> dicConstEnum = new Dictionary<string, int>();

            // 16進数として数値に変換して格納する
            dicConstEnum.Add(constString, Convert.ToInt32(constString, 0x10));

            // Single-entry dictionary. For example, "3FF" becomes { "3FF": 1023 } and "0" becomes
            // { "0": 0 }, so the matching argument must parse as hex to exactly that number.
            return dicConstEnum;
        }

        // ユニットタイプ検索
        // CheckStrArgs用メソッド
        /// <summary>
        /// 格納されたValueの取得
        /// </summary>
        /// <param name="ds(格納されたValue)"></param>
        /// <param name="unitType(ユーザーが指定した引数を数値化したもの)"></param>
        // ユーザーが指定した値と合致する値を格納されたValueの中から取得する
        private DataRow GetCheckPattern(DataSet ds, string unitType)
        {
            // 検索対象のテーブル名:検索条件を指定
            DataRow[] drCheckPattern = ds.Tables[0].Select("UnitType = '" + (unitType ?? String.Empty).Replace("'", "''") + "'");
            // The filter escapes single quotes and treats null as an empty string, so it matches
            // only an exact UnitType text. If nothing matches, the array is empty and indexing [0]
            // throws IndexOutOfRangeException.
            return drCheckPattern[0];
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// 使用したリソースを解放します。
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

    }
}
