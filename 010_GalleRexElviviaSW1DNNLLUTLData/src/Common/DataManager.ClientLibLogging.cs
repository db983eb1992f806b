/*
 * Forwards data logging, file deletion, connection, PLC type and work device calls from
 * DataManager to the client library object held in m_DZClient, which is either a CDZClientlib or a
 * CDZClientlib2. Each adapter first returns DNaviZERO_INTERNALERR when no client is set. Otherwise
 * it tests the client's runtime type, calls the matching method through a cast, and passes the
 * arguments and the library's exit code straight through. A few calls are routed to only one of
 * the two types and report DNaviZERO_INTERNALERR for the other. The work device reads first
 * recheck the PLC type when they run on the UI thread. For a CDZClientlib2 client, the project PLC
 * series string is built from the current project data instead of being read from the library.
 */
using System.Collections;
using System.Windows.Forms;
using System.Management;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManagerProcess;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Status;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Status.Enums;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
	/// <summary>
	/// DataManagerクラス
	/// </summary>
	public partial class DataManager
	{
        #region CDZClientlib2メソッド

        /// <summary>
        /// DataLoggingOpenメソッドのためのアダプタ
        /// </summary>
        /// <returns>終了コード</returns>
        public uint DataLoggingOpen()
        {
            
            // A missing client is reported as the library's internal error code rather than as an
            // exception, so callers can handle it like any other failed exit code. Every adapter
            // in this file repeats this guard.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // The is test picks the newer client first. Any other client falls to the else
                // branch and is cast to CDZClientlib, so m_DZClient must be one of these two types
                // or that cast throws InvalidCastException.
                return ((CDZClientlib2)m_DZClient).DataLoggingOpen();
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingOpen();
            }
        }

        /// <summary>
        /// DataLoggingCloseメソッドのためのアダプタ
        /// </summary>
        /// <returns>終了コード</returns>
        public uint DataLoggingClose()
        {
            
            // Close goes to the same m_DZClient object as DataLoggingOpen, so an open and close
            // pair reaches one library as long as m_DZClient is not replaced between the two
            // calls.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingClose();
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingClose();
            }
        }

        /// <summary>
        /// DataLoggingWriteメソッドのためのアダプタ
        /// </summary>
        /// <param name="iMode">定義ファイルモード</param>
        /// <param name="iOperation">処理モード</param>
        /// <param name="usLoggingID">ロギングID情報</param>
        /// <param name="stLoggingParaFile">ロギング設定情報</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingWrite(int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile)
        {
            
            // The mode, operation, logging ID and setting array are handed over unchanged. The
            // adapter does no null or length check on stLoggingParaFile, so any validation of
            // these values happens in the library.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingWrite(iMode, iOperation, usLoggingID, stLoggingParaFile);
            }
            else 
            {
                return ((CDZClientlib)m_DZClient).DataLoggingWrite(iMode, iOperation, usLoggingID, stLoggingParaFile);
            }
        }

        /// <summary>
        /// DataLoggingRequestCancelメソッドのためのアダプタ
        /// </summary>
        /// <returns>終了コード</returns>
        public uint DataLoggingRequestCancel()
        {
            
            // Cancel carries no argument. The adapter only routes the call, so which request is
            // stopped is decided by the client object.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingRequestCancel();
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingRequestCancel();
            }
        }

        /// <summary>
        /// DataLoggingGetProgressメソッドのためのアダプタ
        /// </summary>
        /// <param name="iProgress">ファイルアップロード＆ダウンロードの進捗状況</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingGetProgress(ref int iProgress)
        {
            
            // iProgress is passed by ref on both paths, so after the call the caller's variable
            // holds the library's value. When the client is null, the variable keeps the value the
            // caller gave it.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingGetProgress(ref iProgress);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingGetProgress(ref iProgress);
            }
        }

        /// <summary>
        /// DataLoggingGetWriteResultメソッドのためのアダプタ
        /// </summary>
        /// <param name="usLoggingIDSts">ロギングID毎のステータス</param>
        /// <param name="iIDError">ロギングID毎のエラー内容</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingGetWriteResult(ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            
            // Both outputs go by ref, so the library may replace the caller's iIDError array as
            // well as fill it. On the null-client path neither output is touched, so check the
            // exit code before reading them.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingGetWriteResult(ref usLoggingIDSts, ref iIDError);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingGetWriteResult(ref usLoggingIDSts, ref iIDError);
            }
        }

        /// <summary>
        /// DataLoggingRegistメソッドのためのアダプタ
        /// </summary>
        /// <param name="usLoggingID">ロギングID</param>
        /// <param name="usLoggingIDSts">ロギングサンプリングの状態を示すステータス</param>
        /// <param name="iIDError">ロギングID毎のエラー内容</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingRegist(ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            
            // usLoggingID goes in by value, while the status and the error array come back by ref,
            // the same output pair as DataLoggingGetWriteResult.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingRegist(usLoggingID, ref usLoggingIDSts, ref iIDError);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingRegist(usLoggingID, ref usLoggingIDSts, ref iIDError);
            }
        }

        /// <summary>
        /// DataLoggingRunメソッドのためのアダプタ
        /// </summary>
        /// <param name="usLoggingID">ロギングID</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingRun(ushort usLoggingID)
        {
            
            // Run, TriggerOn and Stop each take only the logging ID and return the library's code
            // unchanged. No state is kept in this file between these calls, so any required order
            // among them is checked by the library alone.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingRun(usLoggingID);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingRun(usLoggingID);
            }
        }  
 
        /// <summary>
        /// DataLoggingTriggerOnメソッドのためのアダプタ
        /// </summary>
        /// <param name="usLoggingID">ロギングID</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingTriggerOn(ushort usLoggingID)
        {
            
            // Routed exactly like DataLoggingRun; the ID is forwarded with no range check.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingTriggerOn(usLoggingID);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingTriggerOn(usLoggingID);
            }
        }

        /// <summary>
        /// DataLoggingStopメソッドのためのアダプタ
        /// </summary>
        /// <param name="usLoggingID">ロギングID</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingStop(ushort usLoggingID)
        {
            
            // Stop ends the sequence started by DataLoggingRun for the same ID; the adapter
            // forwards the ID without checking it.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingStop(usLoggingID);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingStop(usLoggingID);
            }
        }

        /// <summary>
        /// DataLoggingFreeメソッドのためのアダプタ
        /// </summary>
        /// <param name="iMode">定義ファイルモード</param>
        /// <param name="usLoggingID">ロギングID</param>
        /// <param name="usLoggingIDSts">ロギングサンプリングの状態を示すステータス</param>
        /// <param name="iIDError">ロギングID毎のエラー内容</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingFree(int iMode, ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            
            // iMode has the same meaning as in DataLoggingWrite, and the status and per-ID errors
            // come back by ref as in DataLoggingRegist.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingFree(iMode, usLoggingID, ref usLoggingIDSts, ref iIDError);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingFree(iMode, usLoggingID, ref usLoggingIDSts, ref iIDError);
            }
        }

        /// <summary>
        /// DataLoggingReadメソッドのためのアダプタ
        /// </summary>
        /// <param name="strFileName">ファイルのパス情報</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingRead(string strFileName)
        {
            
            // strFileName is forwarded as is, so a null or empty path reaches the library
            // unchanged.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingRead(strFileName);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingRead(strFileName);
            }
        }

        /// <summary>
        /// DataLoggingDeletionメソッドのためのアダプタ
        /// </summary>
        /// <param name="iMode">定義ファイルモード</param>
        /// <param name="iOperation">処理モード</param>
        /// <param name="usLoggingID">ロギングID情報</param>
        /// <param name="stLoggingParaFile">ロギング設定情報</param>
        /// <param name="usLoggingIDSts">ロギングID毎のステータス</param>
        /// <param name="iIDError">ロギングID毎のエラー内容</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingDeletion(int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            
            // Combines the inputs of DataLoggingWrite with the by-ref outputs of
            // DataLoggingRegist. All six arguments keep the same order on both paths.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingDeletion(iMode, iOperation, usLoggingID, stLoggingParaFile, ref usLoggingIDSts, ref iIDError);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingDeletion(iMode, iOperation , usLoggingID, stLoggingParaFile, ref usLoggingIDSts, ref iIDError);
            }
        }

        /// <summary>
        /// Deleteメソッドのためのアダプタ
        /// </summary>
        /// <param name="strFileName">ファイルのパス情報</param>
        /// <returns>終了コード</returns>
        public uint Delete(string strFileName)
        {
            
            // Delete and DeleteDirectory have the same shape: one path goes in and an exit code
            // comes out, with no check on the path here.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).Delete(strFileName);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).Delete(strFileName);
            }
        }

        /// <summary>
        /// DeleteDirectoryメソッドのためのアダプタ
        /// </summary>
        /// <param name="strFileName">ファイルのパス情報</param>
        /// <returns>終了コード</returns>
        public uint DeleteDirectory(string strFileName)
        {
            
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DeleteDirectory(strFileName);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DeleteDirectory(strFileName);
            }
        }

        /// <summary>
        /// DeleteDirectoryCancelメソッドのためのアダプタ
        /// </summary>
        /// <returns>終了コード</returns>
        public uint DeleteDirectoryCancel()
        {
            
            // The directory deletion cancel carries no argument, like DataLoggingRequestCancel,
            // and is routed the same way.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DeleteDirectoryCancel();
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DeleteDirectoryCancel();
            }
        }

        /// <summary>
        /// DataLoggingGetSizeメソッドのためのアダプタ
        /// </summary>
        /// <param name="iSize">ロギングデータファイル群のサイズ（ byte 単位）</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingGetSize(ref int iSize)
        {
            
            // iSize is returned by ref. With a null client it keeps whatever the caller passed in,
            // so use it only after a success code.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DataLoggingGetSize(ref iSize);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingGetSize(ref iSize);
            }
        }

        /// <summary>
        /// DataLoggingGetDataメソッドのためのアダプタ
        /// </summary>
        /// <param name="iOffset">ファイルのオフセット値（byte 単位）</param>
        /// <param name="iSize">ファイルサイズ（ byte 単位）</param>
        /// <param name="abFileData">ロギングデータファイル群</param>
        /// <returns>終了コード</returns>
        public uint DataLoggingGetData(ref int iOffset, ref int iSize, ref byte[] abFileData)
        {
            
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // abFileData is passed to the library without ref, so the library can only write
                // into the array the caller already holds. If the library assigned a new array,
                // the caller's reference would still point to the old one. iOffset and iSize
                // remain by ref.
                return ((CDZClientlib2)m_DZClient).DataLoggingGetData(ref iOffset, ref iSize, abFileData);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).DataLoggingGetData(ref iOffset, ref iSize, abFileData);
            }
        }

        /// <summary>
        /// OpenMainConnectDlgメソッドのためのアダプタ
        /// </summary>
        /// <returns>終了コード</returns>
        public uint OpenMainConnectDlg()
        {
            
            // Opening the connection dialog uses the same routing. Unlike the work device reads
            // below, this adapter adds no thread check.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).OpenMainConnectDlg();
            }
            else
            {
                return ((CDZClientlib)m_DZClient).OpenMainConnectDlg();
            }
        }

        /// <summary>
        /// GetPropertyOfConnectionRouteRegistrationメソッドのためのアダプタ
        /// </summary>
        /// <param name="stProperty">接続経路情報</param>
        /// <returns>終了コード</returns>
        public uint GetPropertyOfConnectionRouteRegistration(ref STCNCTPROPERTY stProperty)
        {
            
            // stProperty is filled through ref on both paths; a null client leaves it as passed.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetPropertyOfConnectionRouteRegistration(ref stProperty);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetPropertyOfConnectionRouteRegistration(ref stProperty);
            }
        }

        /// <summary>
        /// GetConnectionDataメソッドのためのアダプタ
        /// </summary>
        /// <param name="stCnctdata">接続先情報</param>
        /// <returns>終了コード</returns>
        public uint GetConnectionData(ref STCNCTDATA stCnctdata)
        {
            
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // stCnctdata is passed on without ref, so whatever the library does, it cannot
                // assign a new value to the caller's variable through this call.
                return ((CDZClientlib2)m_DZClient).GetConnectionData(stCnctdata);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetConnectionData(stCnctdata);
            }
        }


        /// <summary>
        /// ChangePLCTypeメソッドのためのアダプタ
        /// </summary>
        /// <param name="lPLCTypeID">PLC CPU ID 値</param>
        /// <returns>終了コード</returns>
        public uint ChangePLCType(int lPLCTypeID)
        {
            
            // The PLC CPU ID is forwarded as given; this adapter keeps no record of the requested
            // ID.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).ChangePLCType(lPLCTypeID);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).ChangePLCType(lPLCTypeID);
            }
        }

        
        /// <summary>
        /// GetPLCTypeChangeResultメソッドのためのアダプタ
        /// </summary>
        /// <param name="alResultData">変更結果のPLC CPU ID および PLC CPU タイプ文字列を含む ArrayList</param>
        /// <returns>終了コード</returns>
        public uint GetPLCTypeChangeResult(ref ArrayList alResultData)
        {
            
            // alResultData is by ref, so the library may hand back a new ArrayList. The adapter
            // does not inspect its contents.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetPLCTypeChangeResult(ref alResultData);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetPLCTypeChangeResult(ref alResultData);
            }
        }

        /// <summary>
        /// WorkDeviceReadメソッドのためのアダプタ
        /// </summary>
        /// <param name="lInfomationNumber">指定する情報番号</param>
        /// <param name="iSize">配列のサイズ</param>
        /// <param name="lpvData">内部デバイスメモリのデータ</param>
        /// <returns>終了コード</returns>
        public uint WorkDeviceRead(int lInfomationNumber, ref int iSize, ref byte[] lpvData)
        {
            
            // Unlike DataLoggingGetData, both iSize and lpvData go by ref here, so the library can
            // replace the buffer and report its size.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).WorkDeviceRead(lInfomationNumber, ref iSize, ref lpvData);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).WorkDeviceRead(lInfomationNumber, ref iSize, ref lpvData);
            }
        }

        /// <summary>
        /// WorkDevice065Readメソッドのためのアダプタ
        /// </summary>
        /// <param name="stWorkDevice65">PLC を使用するに当たって必要な、動作に影響する項目</param>
        /// <remarks>CDZClientlib2の場合はCDZClientlibErr.DNaviZERO_INTERNALERRを返す</remarks>
        /// <returns>終了コード</returns>
        public uint WorkDevice065Read(ref STWORKDEVICE_NO65 stWorkDevice65)
        {
            
            // This read is routed only to CDZClientlib, and it rechecks the PLC type before
            // reading when called on the UI thread.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // Only the older client is used for this read. A CDZClientlib2 gets the same
                // internal error code as a null client, so callers cannot tell the two cases apart
                // from the return value.
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else
            {
                // res starts as success so that, when the PLC type check is skipped, the read
                // below still runs.
                uint res = CDZClientlibErr.DZCLILIB_SUCCESS;
                // 「PLC CPU タイプを再読込」メソッドは、メインスレッドからのみ実行する。
                if (Application.OpenForms.Count > 0 && !Application.OpenForms[0].InvokeRequired)
                {
                    // InvokeRequired is false only on the thread that created OpenForms[0], so
                    // CheckPLCType runs only on that UI thread. With no open form, or from a
                    // worker thread, the check is skipped.
                    res = ((CDZClientlib)m_DZClient).CheckPLCType();
                }
                // A failed check returns its own code, and the read is not attempted. Example: on
                // the UI thread, if CheckPLCType returns an error, WorkDevice065Read is never
                // called and that error is returned. From a worker thread, the read runs without
                // any check.
                if (res == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    res = ((CDZClientlib)m_DZClient).WorkDevice065Read(ref stWorkDevice65);
                }
                return res;
            }
        }

        /// <summary>
        /// WorkDevice085Readメソッドのためのアダプタ
        /// </summary>
        /// <param name="plcSerieString">指定するシリーズ名</param>
        /// <param name="stWorkDevice85">PLC を使用するに当たって必要な、動作に影響する項目</param>
        /// <remarks>CDZClientlibの場合はCDZClientlibErr.DNaviZERO_INTERNALERRを返す</remarks>
        /// <returns>終了コード</returns>
        public uint WorkDevice085Read(string plcSerieString, ref STWORKDEVICE_NO85 stWorkDevice85)
        {
            
            // Here the older type is tested first, the reverse of the adapters above, and the
            // newer client is reached only through the else branch.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib)
            {
                // This read is routed only to CDZClientlib2; a CDZClientlib client gets the
                // internal error code.
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else
            {
                uint res = CDZClientlibErr.DZCLILIB_SUCCESS;
                // 「PLC CPU タイプを再読込」メソッドは、メインスレッドからのみ実行する。
                if (Application.OpenForms.Count > 0 && !Application.OpenForms[0].InvokeRequired)
                {
                    // The same UI-thread-only PLC type check as in WorkDevice065Read, but made on
                    // the CDZClientlib2 object.
                    res = ((CDZClientlib2)m_DZClient).CheckPLCType();
                }
                if (res == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    // plcSerieString is passed through unchanged and reaches the library only when
                    // the check succeeded or was skipped.
                    res = ((CDZClientlib2)m_DZClient).WorkDevice085Read(plcSerieString, ref stWorkDevice85);
                }
                return res;
            }
        }

        /// <summary>
        /// WorkDevice090Readメソッドのためのアダプタ
        /// </summary>
        /// <param name="stWorkDevice90">PLC を使用するに当たって必要な、動作に影響する項目</param>
        /// <remarks>CDZClientlibの場合はCDZClientlibErr.DNaviZERO_INTERNALERRを返す</remarks>
        /// <returns>終了コード</returns>
        public uint WorkDevice090Read(ref STWORKDEVICE_NO90 stWorkDevice90)
        {
            
            // Follows WorkDevice085Read step for step, without the series argument.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else
            {
                uint res = CDZClientlibErr.DZCLILIB_SUCCESS;
                // 「PLC CPU タイプを再読込」メソッドは、メインスレッドからのみ実行する。
                if (Application.OpenForms.Count > 0 && !Application.OpenForms[0].InvokeRequired)
                {
                    // Skipped off the UI thread, in which case res stays success and the read
                    // below still runs.
                    res = ((CDZClientlib2)m_DZClient).CheckPLCType();
                }
                if (res == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    res = ((CDZClientlib2)m_DZClient).WorkDevice090Read(ref stWorkDevice90);
                }
                return res;
            }
        }

        /// <summary>
        /// WorkDevice104Readメソッドのためのアダプタ
        /// </summary>
        /// <param name="stWorkDevice104">PLC CPU が使用する汎用データの情報</param>
        /// <remarks>CDZClientlibの場合はCDZClientlibErr.DNaviZERO_INTERNALERRを返す</remarks>
        /// <returns>終了コード</returns>
        public uint WorkDevice104Read ( ref STWORKDEVICE_NO104 stWorkDevice104)
        {
            
            // The same pattern again, for the No.104 structure. Each of the four work device reads
            // repeats the thread check, so a change to that rule must be made in all four.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else
            {
                uint res = CDZClientlibErr.DZCLILIB_SUCCESS;
                // 「PLC CPU タイプを再読込」メソッドは、メインスレッドからのみ実行する。
                if (Application.OpenForms.Count > 0 && !Application.OpenForms[0].InvokeRequired)
                {
                    res = ((CDZClientlib2)m_DZClient).CheckPLCType();
                }
                if (res == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    // Reached only when CheckPLCType succeeded or was skipped; its exit code is
                    // returned as is.
                    res = ((CDZClientlib2)m_DZClient).WorkDevice104Read(ref stWorkDevice104);
                }
                return res;
            }
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// GetStatusBarCnctStringメソッドのためのアダプタ
        /// </summary>
        /// <param name="lpszStatusBarString">ステータスバーに表示する接続先文字列</param>
        /// <returns>終了コード</returns>
        public uint GetStatusBarCnctString(ref string lpszStatusBarString)
        {
            
            // Shared by both client types: the status bar connection string comes back by ref from
            // whichever library is in use.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetStatusBarCnctString(ref lpszStatusBarString);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetStatusBarCnctString(ref lpszStatusBarString);
            }
        }
        #endregion // 共通メソッド

        #region CDZClientlibメソッド

        /// <summary>
        /// GetStrProjectPLCSeriesメソッドのためのアダプタ
        /// </summary>
        /// <param name="szProjectPLCSeries">扱うプロジェクトが対象としているPLCシリーズの文字列</param>
        /// <returns>終了コード</returns>
        public uint GetStrProjectPLCSeries(ProjectPLCSeriesNo projectPLCSeriesNo, ref string szProjectPLCSeries)
        {
            // projectPLCSeriesNo is used only on the CDZClientlib2 path. The CDZClientlib path
            // ignores it and asks its own library.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // we need to return the one that is set in the current project,
                // as that is the one that is being examined and changed
                // by the reference route
                
                DataManager dataManager = DataManager.GetInstance();
                
                // The series is chosen by tests on the project file data, not by a library call,
                // so on this path m_DZClient matters only for its type.
                if(dataManager.ProjectData.ProjectFileData.IsRCPUProjectPLCSeriesNo(projectPLCSeriesNo))
                {
                    szProjectPLCSeries = Properties.Resources.RCPUSeriesName;
                }
                else if(dataManager.ProjectData.ProjectFileData.IsFX5CPUProjectPLCSeriesNo(projectPLCSeriesNo))
                {
                    szProjectPLCSeries = Properties.Resources.FX5CPUSeriesName;
                }
                else
                {
                    // Any number that is neither an RCPU nor an FX5CPU series falls back to the
                    // RCPU name, so this branch never reports an unknown series.
                    szProjectPLCSeries = Properties.Resources.RCPUSeriesName;
                }
                // Success is returned on all three branches, so callers get a name even when the
                // number matches no known series.
                return CDZClientlibErr.DZCLILIB_SUCCESS;
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetStrProjectPLCSeries(ref szProjectPLCSeries);
            }
        }

        /// <summary>
        /// GetStrProjectPLCTypeメソッドのためのアダプタ
        /// </summary>
        /// <param name="szProjectPLCSeries">確認するPLCシリーズ</param>
        /// <param name="szProjectPLCType">設定済みのPLCタイプのモジュール名称</param>
        /// <returns>終了コード</returns>
        public uint GetStrProjectPLCType(string szProjectPLCSeries, ref string szProjectPLCType)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                // szProjectPLCSeries is used only for CDZClientlib2. The CDZClientlib call takes
                // just the output string, so the series argument has no effect there.
                return ((CDZClientlib2)m_DZClient).GetStrProjectPLCType(szProjectPLCSeries, ref szProjectPLCType);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetStrProjectPLCType(ref szProjectPLCType);
            }
        }

    
        /// <summary>
        /// GetStrProjectPLCSeriesFromPLCTypeメソッドのためのアダプタ
        /// </summary>
        /// <param name="szProjectPLCType">取得したいCPU型格</param>
        /// <param name="szProjectPLCSeries">取得したいCPUのシリーズ</param>
        /// <returns>終了コード</returns>
        public uint GetStrProjectPLCSeriesFromPLCType(string szProjectPLCType, ref string szProjectPLCSeries)
        {
            // Both clients take the same two arguments here: the CPU type goes in, and the series
            // comes out by ref.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetStrProjectPLCSeriesFromPLCType(szProjectPLCType, ref szProjectPLCSeries);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetStrProjectPLCSeriesFromPLCType(szProjectPLCType, ref szProjectPLCSeries);
            }
        }


        /// <summary>
        /// GetErrorMessageFromErrCodeメソッドのためのアダプタ
        /// </summary>
        /// <param name="dwLastErrorCode">エラーコード</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>終了コード</returns>
        public uint GetErrorMessageFromErrCode(uint dwLastErrorCode, ref string strMsg)
        {
            
            // Converts a library error code into message text. When the client is null, the method
            // returns the internal error code and strMsg is left unchanged, so in that case no
            // message text is produced.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetErrorMessageFromErrCode(dwLastErrorCode, ref strMsg);
            }
            else
            {
                return ((CDZClientlib)m_DZClient).GetErrorMessageFromErrCode(dwLastErrorCode, ref strMsg);
            }
        }   
        #endregion // CDZClientlibメソッド
    }
}
