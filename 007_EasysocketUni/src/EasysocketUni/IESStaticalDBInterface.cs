using System;
using System.Runtime.InteropServices;

// ------ ESStaticalDB v1.4 - Source File -------- //

namespace EasysocketUni
{
    /////////////////////////////////////////////
    /// <summary>
    /// //z ESStaticalDBCtlCtlとInterface宣言
    /// </summary>
    [Guid("7834A15B-3564-4f0b-AFFF-B5CD06983300")]
    public interface IESStaticalDBInterface
    {
        /////////////////////////////////////////////
        /// etc

        // EasysocketUniのバージョン取得
        int GetEasysocketUniVersion(out int iMajorVersion, out int iMinorVersion);


        /////////////////////////////////////////////
        /// 静的DB

        // Initialize上げ(静的DBのデータが読み込みが完了している状態にあげる。
        int Initialize();


        /////////////////////////////////////////////

        // 言語指定
        int SetLanguage(int iLanguage);


        /////////////////////////////////////////////
        /// レベル1

        // 定義IDの取得 
        int GetDefineID(int Type, out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);


        /////////////////////////////////////////////
        /// レベル2

        // CPU IDの取得
        //              iCpuID・・・・0で全てのCPU ID
        int GetCpuID(string szCpuTypeName, int iCpuSeriesID, int iBuildingTypeID,
                     out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // デバイスIDの取得
        int GetDeviceID(int iCpuID, string szDeviceName,
                        byte cDevicePcode,byte cExtDevicePcode,int iDeviceTypeID,
                        out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // デバイスコメントIDの取得
        int GetSpDeviceCommentID(int iCpuID, string szDeviceName, int lDeviceTypeID,
                                 out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 初期値定義IDの取得
        int GetDefaultParameterID(int iCpuID,
                                  out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // CPU ドライブIDの取得
        int GetCpuDriveID(int iCpuID,
                                  out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // CPU定義内容の取得
        int GetCpuRecord(int iCpuID, ref STESSTDBCPURECORD[] stDBCpuRecord);

        // デバイス定義内容の取得
        int GetDeviceRecord(int iDeviceID, ref STESSTDBDEVICERECORD[] stDBDeviceRecord);

        // ユーザーデバイス注釈定義内容の取得
        int GetSpDeviceCommentRecord(int iSpDeviceCommentID, ref STESSTDBSPDEVICECOMMENTRECORD[] stDBSpDeviceCommentRecord);

        // 初期値定義内容の取得
        int GetDefaultParameterRecord(int iDefaultParameterID, ref STESSTDBDEFPARAMRECORD[] stDBDefParamRecord);


        /////////////////////////////////////////////
        /// レベル3

        // 命令IDの取得(szSearchKey1, szSearchKey2が空白""の場合は検索条件に入らないものとして検索します。)
        int GetInstructionID(int iCpuID, string szSearchKey1 ,string szSearchKey2 ,int iInstKindID, int iInstClassID,
                             int iInstDetailClassID, byte ucClassCode, byte ucInstCode,
                             out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 命令引数IDの取得
        int GetInstructionArgID(int iInstructionID,
                                out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 命令引数デバイスIDの取得
        int GetInstructionArgDeviceID(int iInstructionArgID,
                                      out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 命令定義内容の取得
        int GetInstructionRecord(int iInstructionID,
                                      ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord);

        // 命令引数定義内容の取得
        int GetInstructionArgRecord(int iInstructionArgID,
                                      ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);

        // PcIFIDの取得
        int GetPcIFID(string szCpuSeries,
                      out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // PlcIFIDの取得
        int GetPlcIFID(string szCpuSeries, int iPcIFID,
                       out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 接続IFIDの取得
        int GetConnectIFID(string szCpuSeries, int iPcIFID, int iPlcIFID,
                           out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 単ネットワークIDの取得
        int GetSingleNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID,
                               out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 混在ネットワークIDの取得
        int GetMixedNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID,
                              out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 他局系IDの取得
        int GetOtherStationID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID,
                              int iViaNetworkID,
                              out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);
        
        // CPU固有エラーIDの取得
        int GetCpuErrorID(int iCpuID, int iCode,
                          out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // ユニット固有エラーIDの取得
        int GetSpUnitErrorID(int iSpUnitID, int iCode,
                             out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // サーバエラーIDの取得
        int GetServerErrorID(int iServerID, int iCode,
                             out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // CPU固有エラー定義内容の取得
        int GetCpuErrorRecord(int iCpuErrorID,
                              ref STESSTDBERRORRECORD[] stDBErrorRecord);

        // ユニット固有エラー定義内容の取得
        int GetSpUnitErrorRecord(int iSpUnitErrorID,
                                 ref STESSTDBERRORRECORD[] stDBErrorRecord);

        // サーバエラー定義内容の取得
        int GetServerErrorRecord(int iServerErrorID,
                                 ref STESSTDBSERVERERRORRECORD[] stDBServerErrorRecord);

        // メモリ蓄電池IDの取得
        int GetMemoryID(string szMemoryName, int iMemoryTypeID, int iCpuID,
                        out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // ケーブルIDの取得
        int GetCableID(string szCableName, int iCableTypeID, int iCpuID,
                              out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // ベースIDの取得
        int GetBaseID(string szBaseName, int iBaseTypeID,  int iBuildingTypeID,
                      int iUnitCount, int iCpuID, out int iCount,
                      ref STESSTDBIDTABLE[] stDBIDTable);

        // 電源IDの取得
        int GetPowerID(string szPowerName, int iPowerTypeID, int iCpuID,
                       out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // メモリ蓄電池定義内容の取得
        int GetMemoryRecord(int iMemoryID,
                            ref STESSTDBMEMORYRECORD[] stDBMemoryRecord);

        // ケーブル定義内容の取得
        int GetCableRecord(int iCableID,
                           ref STESSTDBCABLERECORD[] stDBCableRecord);

        // ベース定義内容の取得
        int GetBaseRecord(int iBaseID,
                          ref STESSTDBBASERECORD[] stDBBaseRecord);

        // 電源定義内容の取得
        int GetPowerRecord(int iPowerID,
                           ref STESSTDBPOWERRECORD[] stDBPowerRecord);


        /////////////////////////////////////////////
        /// レベル4

        // 　ユニットIDの取得
        int GetSpUnitID(string szSpUnitName, int iBuildingTypeID, int iFunctionTypeID,
                        int iPoints, int iCpuID,
                        out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // ユニット定義内容の取得
        int GetSpUnitRecord(int iSpUnitID,ref STESSTDBSPUNITRECORD[] stDBSpUnitRecord);

        // 入出力デバイス注釈IDの取得
        int GetIOCommentID(int iSpUnitID,string szDeviceSymbol,int iDeviceNumber,
                               out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // プログラマブルコントローラメモリ注釈IDの取得
        int GetMemoryCommentID(int iSpUnitID,int iParentID,
                               out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // スイッチ設定注釈IDの取得
        int GetSwitchCommentID(int iSpUnitID,
                               out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 入出力デバイス注釈定義内容の取得
        int GetIOCommentRecord(int iSpUnitID , int IOCommentID, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord);

        // プログラマブルコントローラメモリ注釈定義内容の取得
        int GetMemoryCommentRecord(int iSpUnitID , int MemoryCommentID, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord);

        // スイッチ設定注釈定義内容の取得
        int GetSwitchCommentRecord(int iSpUnitID , int SwitchCommentID,
                  ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord);

        // 入出力デバイス注釈定義全て
        int GetAllIOCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord);

        // プログラマブルコントローラメモリ注釈定義全て
        int GetAllMemoryCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord);

        // スイッチ設定注釈定義全て
        int GetAllSwitchCommentRecord(int iSpUnitID, out int iCount, ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord);

 
        /////////////////////////////////////////////
        /// レベル5

        // 命令リストの取得
        int GetInstructionList(int iCpuID, out int iCount,
                               ref STESSTDBINSTRUCTIONLIST[] stDBInstructionList);

        // 命令の情報を取得する
        int GetInstructionInfo(int iCpuID, int iInstructionID,
                               ref STESSTDBINSTRUCTIONINFO[] stDBInstructionInfo);

        // 命令の種類名を取得する
        int GetInstructionClassName(int iCpuID, int iInstructionClassID, out string szInstructionClassName);

        // 命令の詳細分類名を取得する
        int GetDetailClassName(int iCpuID, int iDetailClassID, out string szDetailClassName);


        /////////////////////////////////////////////

        // 命令定義内容全ての取得
        int GetAllInstructionRecord(int iCpuID , string szSearchKey1, string szSearchKey2, int iInstKindID, int iInstClassID, int iInstDetailClassID, int iClassCode,
                                    int iInstCode, out int iCount, ref STESSTDBINSTRUCTIONRECORDWITHID[] stDBInstructionRecordWithID);

        // 命令定義内容全ての取得
        int GetAllInstructionArgRecord(int iCpuID, int iInstructionID, out int iCount,
                                    ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);

        // 命令定義内容の取得
        int GetInstructionRecordEx(int iCpuID, int iInstructionID,
                                      ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord);

        // 命令引数IDの取得
        int GetInstructionArgIDEx(int iCpuID, int iInstructionID,
                                out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 命令引数定義内容の取得
        int GetInstructionArgRecordEx(int iCpuID, int iInstructionArgID,
                                ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord);

        // 命令引数デバイスIDの取得
        int GetInstructionArgDeviceIDEx(int iCpuID, int iInstructionArgID,
                                 out int iCount, ref STESSTDBIDTABLE[] stDBIDTable);

        // 初期値データの取得
        int GetDefaultParameterData(int iDefaultParameterID, out int iDefaultParameterSize,
                                  ref byte[] cDefaultParameterData);


        // ユーザーデバイス注釈定義全て
        int GetAllSpUnitSampleCommentRecord(int iSpUnitID, out int iCount, out int iSampleAxis,
                  ref STESSTDBSPUNITSAMPLECOMMENTRECORD[] stDBSpUnitSampleCommentRecord);
    }
}
