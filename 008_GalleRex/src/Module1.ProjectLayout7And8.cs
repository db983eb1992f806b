/*
 * Converts logging settings between managed objects and a packed byte layout for version 7 project
 * data, where fields sit at fixed byte offsets with no alignment padding (an int32 sits at offset
 * 1). The writers hf, hb, hd and hh first write the values of a freshly built default object into
 * the buffer, then overwrite them with the source object's values, so any field the source pass
 * skips keeps its default. The readers hg, hc and he walk the same offsets to build new objects.
 * hf and hg set the shared CSettingBinary.m_iUnitCodePage from the buffer's code-page field before
 * any string field is handled, and both hand nested blocks at fixed offsets to hd/he, hb/hc and
 * other helpers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using ProjectFileVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using ProjectFileVer5 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;

partial class Module1{
        #region//=-=-=-=-=-=-=-=-= ミニ構造体 =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-
        #region//-=-=-=-=-=-= ロギング間隔構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        /// <summary>
        /// Writes a LoggingIntervalData into the interval block at t, which spans offsets 0 to 74,
        /// and returns t. Layout: type byte at 0, int32 milliseconds at 1, flag bytes at 5 to 7,
        /// int32 multi-CPU seconds at 8, flag byte at 12, int32 seconds at 13, flag bytes at 17 to
        /// 19, device string at 20, condition and radix bytes at 52 and 53, condition value at 54,
        /// program at 61, int32 step count at 69, and bytes at 73 and 74. Booleans are stored as 1
        /// or 0.
        /// </summary>
        unsafe internal static _LOGGINGINTERVALDATASTRUCT_7* hb(
            _LOGGINGINTERVALDATASTRUCT_7* t, // 出力先構造体
            LoggingIntervalData src     // 元になる構造体
            ){
            _LOGGINGINTERVALDATASTRUCT_7* u;    // ミニ構造体
            u = t;
            // A default-constructed instance supplies the first pass of values, and every position
            // written in this pass is written again from src below.
            LoggingIntervalData detail = new LoggingIntervalData();
                Marshal.WriteByte((IntPtr)u, (byte)detail.LoggingIntervalType);    // ロギング間隔設定の「拡張サンプリング」、「XYZ測定」
                Marshal.WriteInt32((IntPtr)((int)u + 1), detail.IMilliSecond);      // ミリ秒単位
                // Seconds are stored at offset 13, after the flag bytes at 5 to 12, not next to
                // milliseconds at 1; readers must use the same split.
                Marshal.WriteInt32((IntPtr)((int)u + 13),  detail.ISecond);         // 秒単位
                Marshal.WriteByte((IntPtr)((int)u + 5), (byte)(detail.BContinuous ? 1 : 0));             // ロギング間隔設定の「演算後にロギング間隔で開始する」チェックフラグ
                Marshal.WriteByte((IntPtr)((int)u + 6), (byte)(detail.BTimeDesignation ? 1 : 0));         // ロギング間隔設定の「時刻指定」、「演算後 単位周期指定」
                Marshal.WriteByte((IntPtr)((int)u + 7), (byte)(detail.BMultiCPUIntervalTime ? 1 : 0));    // ロギング間隔設定の「マルチＣＰＵ時間で収集 単位：秒」
                Marshal.WriteInt32((IntPtr)((int)u + 8), detail.IMultiCPUIntervalSecond);          // ロギング間隔設定の「マルチＣＰＵ時間で収集 単位：秒」
                Marshal.WriteByte((IntPtr)((int)u + 12), (byte)(detail.BDetailedSetting ? 1 : 0));       // ロギング間隔設定の「詳細設定」チェックフラグ
                Marshal.WriteByte((IntPtr)((int)u + 17), (byte)(detail.BLoggingCollectionEndtiming ? 1 : 0));   // ロギング収集確認の「ロギング収集完了タイミングを指定する」
                Marshal.WriteByte((IntPtr)((int)u + 18), (byte)(detail.BLoggingCollectionDevice ? 1 : 0));     // ロギング収集確認の「デバイスで指定する」
                Marshal.WriteByte((IntPtr)((int)u + 19), (byte)(detail.BLoggingCollectionStep? 1 : 0));        // ロギング収集確認の「ステップ数で指定する」
                // The expression device text is handed to hn at offset 20; the next field after it
                // starts at offset 52.
                hn((l*)((int)u + 20), detail.StrExpressionDevice);                 // ロギング収集確認の式1のデバイス
                Marshal.WriteByte((IntPtr)((int)u + 52), (byte)detail.ConditionalExpression);          // ロギング収集確認の条件式
                Marshal.WriteByte((IntPtr)((int)u + 53), (byte)detail.CardinalNumber);                 // ロギング収集確認の基数
                // pCondition and pProgram are computed once here and reused by the src pass, so
                // the condition value goes to 54 and the program to 61 in both passes.
                m* pCondition = (m*)((int)u + 54);
                hp(pCondition, detail.StrConditionValue);                                    // ロギング収集確認の式2の条件値
                n* pProgram = (n*)((int)u + 61);
                hr(pProgram, detail.StrProgram);
                Marshal.WriteInt32((IntPtr)((int)u + 69), detail.IStepNumber);                      // ロギング収集確認の指定ステップ数
                Marshal.WriteByte((IntPtr)((int)u + 73), (byte)detail.ExecutionCondition);          // ロギング収集確認の実行条件
                Marshal.WriteByte((IntPtr)((int)u + 74), (byte)(detail.BloggingIntervalStart ? 1 : 0));     // ロギング収集確認の「指定されたロギングの間隔で演算を開始する」

                // 元になる構造体の値をセット
                Marshal.WriteByte((IntPtr)u, (byte)src.LoggingIntervalType);
                Marshal.WriteInt32((IntPtr)((int)u + 1), src.IMilliSecond);
                Marshal.WriteInt32((IntPtr)((int)u + 13), src.ISecond);
                Marshal.WriteByte((IntPtr)((int)u + 5), (byte)(src.BContinuous ? 1 : 0));
                Marshal.WriteByte((IntPtr)((int)u + 6), (byte)(src.BTimeDesignation ? 1 : 0));
                Marshal.WriteByte((IntPtr)((int)u + 7), (byte)(src.BMultiCPUIntervalTime ? 1 : 0));
                Marshal.WriteInt32((IntPtr)((int)u + 8), src.IMultiCPUIntervalSecond);
                Marshal.WriteByte((IntPtr)((int)u + 12), (byte)(src.BDetailedSetting ? 1 : 0));
                Marshal.WriteByte((IntPtr)((int)u + 17), (byte)(src.BLoggingCollectionEndtiming ? 1 : 0));
                Marshal.WriteByte((IntPtr)((int)u + 18), (byte)(src.BLoggingCollectionDevice ? 1 : 0));
                Marshal.WriteByte((IntPtr)((int)u + 19), (byte)(src.BLoggingCollectionStep ? 1 : 0));
                hn((l*)((int)u + 20), src.StrExpressionDevice);
                Marshal.WriteByte((IntPtr)((int)u + 52), (byte)src.ConditionalExpression);
                Marshal.WriteByte((IntPtr)((int)u + 53), (byte)src.CardinalNumber);
                hp(pCondition, src.StrConditionValue);
                hr(pProgram, src.StrProgram);
                Marshal.WriteInt32((IntPtr)((int)u + 69), src.IStepNumber);
                Marshal.WriteByte((IntPtr)((int)u + 73), (byte)src.ExecutionCondition);
                Marshal.WriteByte((IntPtr)((int)u + 74), (byte)(src.BloggingIntervalStart ? 1 : 0));
                return u;
        }// ここまでHANDLE_BINOUT_LOGGINGINTERVALDATASTRUCT

        /// <summary>
        /// Reads the block written by hb into a new LoggingIntervalData using the same offsets. Any
        /// non-zero flag byte reads as true, so stored bytes 1 and 255 both give true. Enum bytes
        /// are cast without range checks, so a byte with no matching named value passes through as
        /// an unnamed enum value.
        /// </summary>
        unsafe internal static LoggingIntervalData hc(
            _LOGGINGINTERVALDATASTRUCT_7* src  // 元構造体
            ){
            _LOGGINGINTERVALDATASTRUCT_7* u;     // ミニ構造体
            u = src;
            LoggingIntervalData detail = new LoggingIntervalData();

                detail.LoggingIntervalType = (LoggingIntervalType)Marshal.ReadByte((IntPtr)u);   // ロギング間隔設定の「拡張サンプリング」、「XYZ測定」
                detail.IMilliSecond = Marshal.ReadInt32((IntPtr)((int)u + 1));                   // ミリ秒単位
                detail.ISecond = Marshal.ReadInt32((IntPtr)((int)u + 13));                       // 秒単位
                detail.BContinuous = Marshal.ReadByte((IntPtr)((int)u + 5))==0 ? false : true;       // ロギング間隔設定の「演算後にロギング間隔で開始する」チェックフラグ
                detail.BTimeDesignation = Marshal.ReadByte((IntPtr)((int)u + 6))==0 ? false : true;   // ロギング間隔設定の「時刻指定」、「演算後 単位周期指定」
                detail.BMultiCPUIntervalTime = Marshal.ReadByte((IntPtr)((int)u + 7))==0 ? false : true;     // ロギング間隔設定の「マルチＣＰＵ時間で収集 単位：秒」
                detail.IMultiCPUIntervalSecond = Marshal.ReadInt32((IntPtr)((int)u + 8));                    // ロギング間隔設定の「マルチＣＰＵ時間で収集 単位：秒」
                detail.BDetailedSetting = Marshal.ReadByte((IntPtr)((int)u + 12))==0 ? false : true;         // ロギング間隔設定の「詳細設定」チェックフラグ
                detail.BLoggingCollectionEndtiming = Marshal.ReadByte((IntPtr)((int)u + 17))==0 ? false : true; // ロギング収集確認の「ロギング収集完了タイミングを指定する」      
                detail.BLoggingCollectionDevice = Marshal.ReadByte((IntPtr)((int)u + 18))==0 ? false : true;   // ロギング収集確認の「デバイスで指定する」
                detail.BLoggingCollectionStep = Marshal.ReadByte((IntPtr)((int)u + 19))==0 ? false : true;     // ロギング収集確認の「ステップ数で指定する」
                detail.StrExpressionDevice = ho((l*)((int)u + 20));        // ロギング収集確認の式1のデバイス
                detail.ConditionalExpression = (ConditionalExpression)Marshal.ReadByte((IntPtr)((int)u + 52)); // ロギング収集確認の条件式
                detail.CardinalNumber = (PointType)Marshal.ReadByte((IntPtr)((int)u + 53));                    // ロギング収集確認の基数
                m* pCondition = (m*)((int)u + 54);
                detail.StrConditionValue = hq(pCondition);                  // ロギング収集確認の式2の条件値

                n* pProgram = (n*)((int)u + 61);
                detail.StrProgram = hs(pProgram);                          // ロギング収集確認のプログラム
                detail.IStepNumber = Marshal.ReadInt32((IntPtr)((int)u + 69));                    // ロギング収集確認の指定ステップ数
                // The execution-condition byte is reinterpreted as signed: a stored 0x02 reads as
                // 2, while 0xFF reads as -1 before the cast to CollectionCondition.
                sbyte setting = (sbyte)Marshal.ReadByte((IntPtr)((int)u + 73));
                // A stored 0 is replaced by EXECTION_EXECUTED. Any other value, for example 3, is
                // cast straight to CollectionCondition.
                if (setting == 0)
                {
                    detail.ExecutionCondition = CollectionCondition.EXECTION_EXECUTED;
                }
                else
                {
                    detail.ExecutionCondition = (CollectionCondition)setting;      // ロギング収集確認の実行条件
                }
                detail.BloggingIntervalStart = Marshal.ReadByte((IntPtr)((int)u + 74))==0 ? false : true;   // ロギング収集確認の「指定されたロギングの間隔で演算を開始する」
                return detail;
        }
        #endregion//-=-=-=-=-=-= ロギング間隔構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-

        #region//-=-=-=-=-=-= デバイスデータ構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        //******************************************************
        //      データ一覧用_DEVICEDATASTRUCT構造体関連の変換関数
        //******************************************************
        unsafe internal static _DEVICEDATASTRUCT_7* hd(
            _DEVICEDATASTRUCT_7* t,  // 出力先構造体
            DeviceData src      // 元になる構造体
            ){
            // Writes one DeviceData into a 41-byte device slot at t and returns t. Layout:
            // output-type byte at 0, int32 digit count at 1, device string at 5, data type byte at
            // 37, int16 size at 38, and a presence flag byte at 40 (40 + 1 = 41 bytes).
            _DEVICEDATASTRUCT_7* u;      // ミニ構造体

            u = t;

            // 指定デバイスがnull場合は
            if (src == null)
            {
                // For a null device only flag 0 is written, and the method returns before the
                // default pass, so the rest of the slot keeps whatever it held. he returns null
                // for flag 0 and never reads those bytes.
                Marshal.WriteByte((IntPtr)((int)u + 40), (byte)0);
                return t;
            }
            else
            {
                Marshal.WriteByte((IntPtr)((int)u + 40), (byte)1);
            }

            // A default DeviceData supplies the values for fields that the src pass may skip. The
            // size at 38 keeps this default unless the type is a string, and the output-type bytes
            // at 0 and 1 keep the default's OutputTypeData for bit and string types.
            DeviceData detail = new DeviceData();


            l* pValue = (l*)((int)u + 5);
            hn(pValue, detail.StrDeviceStart);            // デバイス指定値
            Marshal.WriteByte((IntPtr)((int)u + 37), (byte)detail.DataType);      // データタイプ
            Marshal.WriteInt16((IntPtr)((int)u + 38), (short)detail.ISize);       // サイズ

            OutputTypeData outTypeData = detail.OutputTypeData;
            OutputTypeData tmp = new OutputTypeData();
            {       // ミニ構造体
                Marshal.WriteByte((IntPtr)u, (byte)tmp.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマット
                Marshal.WriteInt32((IntPtr)((int)u + 1), tmp.IDigit);         // 数値のCSVファイル出力フォーマット，「指定桁数ゼロサプレス出力」の桁数
            }
            Marshal.WriteByte((IntPtr)u, (byte)outTypeData.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマット
            Marshal.WriteInt32((IntPtr)((int)u + 1), outTypeData.IDigit);         // 数値のCSVファイル出力フォーマット，「指定桁数ゼロサプレス出力」の桁数

            hn(pValue, src.StrDeviceStart);            // デバイス指定値
            Marshal.WriteByte((IntPtr)((int)u + 37), (byte)src.DataType);      // データタイプ

            // デバイスタイプが文字列の場合は
            if (src.DataType == DataType.D_STRING2 || src.DataType == DataType.D_STRING)
            {
                Marshal.WriteInt16((IntPtr)((int)u + 38), (short)src.ISize);   // サイズ
            }
            // デバイスタイプがビットと文字列ではない場合は
            if (src.DataType != DataType.D_BIT && src.DataType != DataType.D_STRING2 && src.DataType != DataType.D_STRING)
            {
                fx((GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)u, src.OutputTypeData);   // 設定内容

                // For D_ERROR the output-type bytes are reset to a fresh OutputTypeData after fx
                // has run, so an error device stores the default format whatever src held.
                if (src.DataType == DataType.D_ERROR)    // エラーの場合は
                {
                    OutputTypeData defaultData = new OutputTypeData();
                    Marshal.WriteByte((IntPtr)u, (byte)defaultData.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマットはデフォルト
                    Marshal.WriteInt32((IntPtr)((int)u + 1), defaultData.IDigit);  // 数値のCSVファイル出力フォーマットの桁数はデフォルト
                }
            }

            return t;
        }// ここまでHANDLE_BINOUT_DEVICEDATASTRUCT_7

        /// <summary>
        /// Reads one 41-byte device slot. If flag byte 40 is 0 the result is null. Otherwise the
        /// string, type, size and output type are all read unconditionally, so a bit device written
        /// by hd comes back with the default output type and size that hd stored.
        /// </summary>
        unsafe internal static DeviceData he(
            _DEVICEDATASTRUCT_7* src      // 元構造体
            ){
            _DEVICEDATASTRUCT_7* u;        // ミニ構造体

            u = src;

            // 指定デバイスの有効フラグが立っていない場合は
            if (Marshal.ReadByte((IntPtr)((int)u + 40)) == 0)
            {
                return null;
            }

            DeviceData detail = new DeviceData();

            l* pValue = (l*)((int)u + 5);
            detail.StrDeviceStart = ho(pValue);    // デバイス指定値
            detail.DataType = (DataType)Marshal.ReadByte((IntPtr)((int)u + 37));                   // データタイプ
            detail.ISize = (int)Marshal.ReadInt16((IntPtr)((int)u + 38));                          // サイズ

            //    数値のCSVファイル出力フォーマット
            OutputTypeData tmp = new OutputTypeData();
            // The output-type byte at 0 and the digit count at 1 fill a new OutputTypeData, which
            // replaces the one from the DeviceData constructor.
            tmp.NumberCsvOutputType = (NumberCsvOutputType)Marshal.ReadByte((IntPtr)u);         // 数値のCSVファイル出力フォーマット
            tmp.IDigit = Marshal.ReadInt32((IntPtr)((int)u + 1));                               // 数値のCSVファイル出力フォーマット，「指定桁数ゼロサプレス出力」の桁数
            detail.OutputTypeData = tmp;

            return detail;
        }
        #endregion//-=-=-=-=-=-= デバイスデータ構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-

        #region//-=-=-=-=-=-= デバイスデータ（v8）構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=
        //******************************************************
        //      データ一覧用_DEVICEDATASTRUCT_8構造体関連の変換関数
        //******************************************************
        unsafe internal static _DEVICEDATASTRUCT_8* hh(
            _DEVICEDATASTRUCT_8* t,  // 出力先構造体
            DeviceData src      // 元になる構造体
            ){
            // Performs the same conversion as hd for the version 8 device struct. It uses the
            // identical offsets 0, 1, 5, 37, 38 and 40 and the same type rules, so the two bodies
            // differ only in the pointer type.
            _DEVICEDATASTRUCT_8* u;      // ミニ構造体

            u = t;

            // 指定デバイスがnull場合は
            if (src == null)
            {
                // For a null device only flag 0 at offset 40 is written, and the rest of the slot
                // is left untouched.
                Marshal.WriteByte((IntPtr)((int)u + 40), (byte)0);
                return t;
            }
            else
            {
                Marshal.WriteByte((IntPtr)((int)u + 40), (byte)1);
            }

            // Default values come first: the size and output type stay at these defaults whenever
            // the type rules below skip them.
            DeviceData detail = new DeviceData();


            l* pValue = (l*)((int)u + 5);
            hn(pValue, detail.StrDeviceStart);            // デバイス指定値
            Marshal.WriteByte((IntPtr)((int)u + 37), (byte)detail.DataType);      // データタイプ
            Marshal.WriteInt16((IntPtr)((int)u + 38), (short)detail.ISize);       // サイズ

            OutputTypeData outTypeData = detail.OutputTypeData;
            OutputTypeData tmp = new OutputTypeData();
            {       // ミニ構造体
                Marshal.WriteByte((IntPtr)u, (byte)tmp.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマット
                Marshal.WriteInt32((IntPtr)((int)u + 1), tmp.IDigit);         // 数値のCSVファイル出力フォーマット，「指定桁数ゼロサプレス出力」の桁数
            }
            Marshal.WriteByte((IntPtr)u, (byte)outTypeData.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマット
            Marshal.WriteInt32((IntPtr)((int)u + 1), outTypeData.IDigit);         // 数値のCSVファイル出力フォーマット，「指定桁数ゼロサプレス出力」の桁数

            hn(pValue, src.StrDeviceStart);            // デバイス指定値
            Marshal.WriteByte((IntPtr)((int)u + 37), (byte)src.DataType);      // データタイプ

            // デバイスタイプが文字列の場合は
            if (src.DataType == DataType.D_STRING2 || src.DataType == DataType.D_STRING)
            {
                // Size is taken from src only for string types; for any other type the default
                // size written above remains.
                Marshal.WriteInt16((IntPtr)((int)u + 38), (short)src.ISize);   // サイズ
            }
            // デバイスタイプがビットと文字列ではない場合は
            if (src.DataType != DataType.D_BIT && src.DataType != DataType.D_STRING2 && src.DataType != DataType.D_STRING)
            {
                // For every type other than bit and string, the output type is taken from src.
                // D_ERROR then has it reset to a fresh OutputTypeData.
                fx((GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)u, src.OutputTypeData);   // 設定内容

                if (src.DataType == DataType.D_ERROR)    // エラーの場合は
                {
                    OutputTypeData defaultData = new OutputTypeData();
                    Marshal.WriteByte((IntPtr)u, (byte)defaultData.NumberCsvOutputType);           // 数値のCSVファイル出力フォーマットはデフォルト
                    Marshal.WriteInt32((IntPtr)((int)u + 1), defaultData.IDigit);  // 数値のCSVファイル出力フォーマットの桁数はデフォルト
                }
            }

            return t;
        }// ここまでHANDLE_BINOUT_DEVICEDATASTRUCT_8
        #endregion//-=-=-=-=-=-= デバイスデータ（v8）構造体 -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-
        #endregion//=-=-=-=-=-=-=-=-= ミニ構造体 =-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-


        #region//-=-=-=-=-=-= ロギング設定データ構造体（v7） -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-
        /// <summary>
        /// バイナリ設定データを構造体に同期
        /// </summary>
        /// <param name="t">出力先構造体</param>
        /// <param name="src">元になる設定データ</param>
        /// <returns>出力先構造体のアドレスを返す</returns>
        unsafe internal static _LOGGINGSETTINGDATASTRUCT_VER7* hf(
            _LOGGINGSETTINGDATASTRUCT_VER7* t, // 出力先構造体
            LoggingSettingData src      // 元になる構造体                         
            ){
            // Writes a whole LoggingSettingData into the version 7 buffer at t and returns t.
            // Layout: 128 device slots of 41 bytes from 0 to 5247, logging type byte at 5248,
            // interval block from 5249 to 5323, 128 int32 indexes from 5324 to 5835, trigger data
            // at 5836, line counts at 5895, CSV settings at 5903, save settings at 6498, name at
            // 6547, int32 code page at 6579, and forward settings from 6583. The device and index
            // arrays of both the default object and src need at least 128 entries, or the indexing
            // throws.
            _LOGGINGSETTINGDATASTRUCT_VER7 * u;

            u = t;

            LoggingSettingData detail;
            // 動作環境のOSのコードページをセットする
            if (src.ICodePage == 0)
            {
                int* pCodePage;
                pCodePage = (int*)((int)t + 6579);
                *pCodePage = System.Text.Encoding.Default.CodePage;
            }
            else
            {
                int* pCodePage;
                pCodePage = (int*)((int)t + 6579);
                *pCodePage = src.ICodePage;
            }
            // 文字列コンバートで使用するグローバル変数にセット
            CSettingBinary.m_iUnitCodePage = Marshal.ReadInt32((IntPtr)((int)t + 6579));

            // Default pass: every block is first written from a fresh LoggingSettingData. This
            // matters for the trigger and line-count blocks, which the src pass rewrites only for
            // TRIGGER logging.
            detail = new LoggingSettingData();

        // 設定データ名を構造体セット
            l* pName;
            pName = (l*)((int)u + 6547);
            hn(pName, detail.StrLoggingName); 

            // With 41-byte slots, slot 127 starts at 41 × 127 = 5207 and ends at 5247, so the
            // logging type byte follows at 5248.
            const int MAX_DEVICE_CNT = 128;
            const int DEVICE_DATA_SIZE = 41;

            // デバイスデータ
            _DEVICEDATASTRUCT_7* pdata;
            _LOGGINGSETTINGDATASTRUCT_VER7* pindex;

            for (int i = 0;i < MAX_DEVICE_CNT;i++)
            {
                pdata = (_DEVICEDATASTRUCT_7*)((int)u + DEVICE_DATA_SIZE * i);
                hd(pdata, detail.DeviceDataArray[i]);
                // Index i is an int32 at 5324 + 4i. Index 0 is at 5324 and index 127 at 5832,
                // ending at 5835, just before the trigger block at 5836. The pointer type only
                // carries the address.
                pindex = (_LOGGINGSETTINGDATASTRUCT_VER7*)  ((int)u + 5324 + i * 4);
                Marshal.WriteInt32((IntPtr)pindex, detail.IDeviceDataIndexArray[i]);
            }

            LoggingTypeData tmpLogType; 

            tmpLogType = detail.LoggingTypeData;
            // ロギング形式
            Marshal.WriteByte((IntPtr)((int)u + 5248), (byte)tmpLogType.LoggingType);
            // ロギング間隔
            hb((_LOGGINGINTERVALDATASTRUCT_7*)((int)u + 5249), detail.LoggingIntervalData);
            // トリガ情報
            gf((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT *)((int)u + 5836), detail.LoggingTriggerData);
            // ライン数(収集開始準備の最終)
            LoggingLineData tmpLoggingLineData,detailLoggingLineData;
            ProjectFileVer1._LOGGINGLINEDATASTRUCT* pStruct;

            detailLoggingLineData = detail.LoggingLineData;
            // pStruct is set once here and reused by the src pass below.
            pStruct = (ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((int)u + 5895);
            tmpLoggingLineData = new LoggingLineData();
            Marshal.WriteInt32((IntPtr)pStruct,tmpLoggingLineData.IBeforeTriggerRecordLineValue);                 // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ前）
            Marshal.WriteInt32((IntPtr)((int)pStruct + 4), tmpLoggingLineData.IAfterTriggerRecordLineValue);      // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ後）
            // The before-trigger and after-trigger counts are two int32 values at 5895 and 5899,
            // ending where the CSV block starts at 5903.
            Marshal.WriteInt32((IntPtr)pStruct, detailLoggingLineData.IBeforeTriggerRecordLineValue);                 // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ前）
            Marshal.WriteInt32((IntPtr)((int)pStruct + 4), detailLoggingLineData.IAfterTriggerRecordLineValue);      // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ後）

            // CSVファイル出力設定
            gj((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((int)u + 5903), detail.LoggingCsvData);
            // 保存先ファイル
            gl((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((int)u + 6498), detail.LoggingSaveData);
            // 転送設定
            gt((ProjectFileVer5._LOGGINGFORWARDSETTING *)((int)u + 6583), detail.LoggingForwardSetting);

            // 元になる構造体の値をセット
            hn(pName, src.StrLoggingName);

            // Source pass: the offsets match the default pass, so these writes replace the
            // defaults. A null entry in src.DeviceDataArray becomes a slot with flag 0 through hd.
            for (int i = 0; i < MAX_DEVICE_CNT; i++)
            {
                pdata = (_DEVICEDATASTRUCT_7*)((int)u + DEVICE_DATA_SIZE * i);
                hd(pdata, src.DeviceDataArray[i]);
                pindex = (_LOGGINGSETTINGDATASTRUCT_VER7*)((int)u + 5324 + i * 4);
                Marshal.WriteInt32((IntPtr)pindex, src.IDeviceDataIndexArray[i]);
            }

            // The logging type and interval are always written from src. The trigger block and
            // line counts are written from src only when the type is TRIGGER; otherwise they keep
            // the defaults from the first pass, and hg still reads them back.
            tmpLogType = src.LoggingTypeData;
            // ロギング形式
            Marshal.WriteByte((IntPtr)((int)u + 5248), (byte)tmpLogType.LoggingType);
            // ロギング間隔
            hb((_LOGGINGINTERVALDATASTRUCT_7*)((int)u + 5249), src.LoggingIntervalData);
            // トリガロギングの場合は
            if (src.LoggingTypeData.LoggingType == LoggingType.TRIGGER)
            {
                // トリガ情報
                gf((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT *)((int)u + 5836), src.LoggingTriggerData);
                // ライン数(収集開始準備の最終)
                detailLoggingLineData = src.LoggingLineData;
                tmpLoggingLineData = new LoggingLineData();
                Marshal.WriteInt32((IntPtr)pStruct, tmpLoggingLineData.IBeforeTriggerRecordLineValue);
                Marshal.WriteInt32((IntPtr)((int)pStruct + 4), tmpLoggingLineData.IAfterTriggerRecordLineValue);
                // pStruct still points at offset 5895 from the default pass.
                Marshal.WriteInt32((IntPtr)pStruct, detailLoggingLineData.IBeforeTriggerRecordLineValue);
                Marshal.WriteInt32((IntPtr)((int)pStruct + 4), detailLoggingLineData.IAfterTriggerRecordLineValue);
            }

            // CSVファイル出力設定
            gj((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((int)u + 5903), src.LoggingCsvData);
            // 保存先ファイル
            gl((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((int)u + 6498), src.LoggingSaveData);
            // 転送設定
            gt((ProjectFileVer5._LOGGINGFORWARDSETTING *)((int)u + 6583), src.LoggingForwardSetting);
                
        // The CSV, save and forward blocks above were written from src regardless of the logging
        // type.
        return u;
        }// ここまでHANDLE_BINOUT_LOGGINGSETTINGDATASTRUCT_VER7
        #endregion//-=-=-=-=-=-= ロギング設定データ構造体（v7） -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-

          
        #region//-=-=-=-=-=-= ロギング設定データ構造体（v7：Ver2仕様構造体→LoggingSettingData変換） -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-
        /// <summary>
        /// Builds a new LoggingSettingData from a version 7 buffer, using the same offsets as hf.
        /// Every block is read regardless of logging type, so a non-trigger buffer written by hf
        /// yields the default trigger and line-count values. The forward settings are decoded
        /// inline: flag byte at +0, FTP block at +1, int32 timeout at +194 and int32 retry at +198.
        /// The buffer must therefore reach at least offset 6583 + 202 = 6785.
        /// </summary>
        unsafe internal static LoggingSettingData hg(
            _LOGGINGSETTINGDATASTRUCT_VER7 * src  // 元構造体
            ){
            _LOGGINGSETTINGDATASTRUCT_VER7 * u;      // ミニ構造体
            u = src;
            LoggingSettingData locCls;  // original情報格納用
            locCls = new LoggingSettingData();

            // ICodePage comes back as stored, so a 0 that hf replaced is returned as the
            // substituted code page.
            locCls.ICodePage = Marshal.ReadInt32((IntPtr)((int)u + 6579));
            // 文字列コンバートで使用するグローバル変数にセット
            CSettingBinary.m_iUnitCodePage = Marshal.ReadInt32((IntPtr)((int)u + 6579));
            locCls.StrLoggingName = ho((l*)((int)u + 6547));    // 設定データ名
            const int MAX_DEVICE_CNT = 128;
            const int DEVICE_DATA_SIZE = 41;


            // Each of the 128 slots goes through he, so a slot whose flag byte 40 is 0 becomes a
            // null entry in DeviceDataArray. The arrays on a new LoggingSettingData must hold at
            // least 128 entries.
            for (int i = 0; i < MAX_DEVICE_CNT; i++)
            {
                _DEVICEDATASTRUCT_7* pdata;
                _LOGGINGSETTINGDATASTRUCT_VER7* pindex;

                pdata = (_DEVICEDATASTRUCT_7*)((int)u + DEVICE_DATA_SIZE * i);
                locCls.DeviceDataArray[i] = he(pdata);    // ロギングトリガー判定の「トリガーデバイス」
                pindex = (_LOGGINGSETTINGDATASTRUCT_VER7*)((int)u + 5324 + i * 4);
                locCls.IDeviceDataIndexArray[i] = Marshal.ReadInt32((IntPtr)pindex);
            }

            LoggingTypeData tmpLoggingName = new LoggingTypeData();
            // The logging type byte at 5248 is cast without a range check.
            tmpLoggingName.LoggingType = (LoggingType)Marshal.ReadByte((IntPtr)((int)u + 5248));              // ロギング形式ラジオボタンの「順回しサンプリング」、「注目検出時」
            locCls.LoggingTypeData = tmpLoggingName;

            // Through hc, a stored execution-condition byte of 0 comes back as EXECTION_EXECUTED.
            locCls.LoggingIntervalData = hc((_LOGGINGINTERVALDATASTRUCT_7*)((int)u + 5249));    // ロギング間隔
            locCls.LoggingTriggerData = gg((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT *)((int)u + 5836));  // トリガ情報
            LoggingLineData locLoggingLine;
            ProjectFileVer1._LOGGINGLINEDATASTRUCT* pLine;
            locLoggingLine = new LoggingLineData();
            pLine = (ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((int)u + 5895);
            // Line counts are read even when the logging type is not TRIGGER, in which case they
            // hold the defaults that hf wrote.
            locLoggingLine.IBeforeTriggerRecordLineValue = Marshal.ReadInt32((IntPtr)pLine);       // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ前）
            locLoggingLine.IAfterTriggerRecordLineValue = Marshal.ReadInt32((IntPtr)((int)pLine + 4));  // CSVファイル出力設定のトリガタイミングデータ記録数（トリガ後）
            locCls.LoggingLineData = locLoggingLine;        // ライン数(収集開始準備の最終)
            locCls.LoggingCsvData = gk((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((int)u + 5903));          // CSVファイル出力設定
            locCls.LoggingSaveData = gm((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((int)u + 6498));         // 保存先ファイル
            // 転送設定
            ProjectFileVer5._LOGGINGFORWARDSETTING* forward = (ProjectFileVer5._LOGGINGFORWARDSETTING*)((int)u + 6583);
            LoggingForwardSetting detail = new LoggingForwardSetting();
            // Any non-zero flag byte at the start of the forward block reads as true.
            detail.BTransferEnable = Marshal.ReadByte((IntPtr)forward) == 0 ? false : true;           // 基本設定の「転送する」チェックフラグ
            detail.FtpSetting = gs((ProjectFileVer5._FTPDATA*)((int)forward + 1));                  // 基本設定の設定データ
            // Timeout at +194 and retry at +198 come after the FTP block that starts at +1, so the
            // last of them ends at +201.
            detail.ITimeOut = Marshal.ReadInt32((IntPtr)((int)forward + 194));                  // 基本設定のタイムアウト時間（秒）
            detail.IRetryTime = Marshal.ReadInt32((IntPtr)((int)forward + 198));                // 基本設定の再試行時間（秒）
            locCls.LoggingForwardSetting = detail;

            return locCls;
        }// ここまでHANDLE_BINOUT_LOGGINGSETTINGDATASTRUCT_VER7（VER7--->LoggingSettingData）
        #endregion//-=-=-=-=-=-= ロギング設定データ構造体（v7：Ver2仕様構造体→LoggingSettingData変換） -=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-=-

}
