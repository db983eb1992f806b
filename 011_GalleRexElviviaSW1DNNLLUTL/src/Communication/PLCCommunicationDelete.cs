/*
 * Deletes settings files on a PLC drive through the client library and shows progress while doing
 * so. The pre-execution step builds the list of target file names from the selection flags in the
 * communication data and keeps their count. The execution step asks the library to delete the
 * settings, stops on an error code, and otherwise pushes a percentage to the progress dialog.
 * Progress is the completed-file count over the target count, both held in fields shared by these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// Delete通信クラス
    /// </summary>
    internal class PLCCommunicationDelete : PLCCommunicationBase
    {
        /// <summary>
        /// Filled by __BeforeExecut; null until then.
        /// </summary>
        List<string> m_lsDeleteTargetFilenameList = null;
        protected int m_iCompliteFileNum = 0;   //削除したファイルの数
        /// <summary>
        /// Denominator for GetProgress; zero makes progress report 100.
        /// </summary>
        protected int m_iTargetFileNum = 0;     //対象ファイルの数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PLCCommunicationDelete(Form fOwner, DZClientlibCommunicationData cDZdata)
            : base(fOwner, cDZdata.DriveNo, 
            Resources.OnlineLoggingSetting_DeletingConfirmation, 
            Resources.OnlineLoggingSetting_DeletingCompletion,
            Resources.OnlineLoggingProgress_TitleDeleting,
            Resources.OnlineLoggingProgress_DeletingMessage)
        {
            // Saved for use by the execution steps, which pass the whole object to the delete
            // call.
            m_cDZdata = cDZdata;

            m_lsDeleteTargetFilenameList = null;
            m_iCompliteFileNum = 0;
            m_iTargetFileNum = 0;
        }

        #region run
        /// <summary>
        /// 実行前処理
        /// </summary>
        protected override uint __BeforeExecut()
        {
            DataManager cData = DataManager.GetInstance();

            //削除するファイル名のリストを作成
            m_lsDeleteTargetFilenameList = new List<string>();
            // A single common-setting file is added when either auto logging or buffer transfer is
            // selected.
            if (m_cDZdata.isAutoLogging == true || m_cDZdata.isBuffer == true)
            {
                //共通設定を保存かバッファメモリへの転送にチェック入
                //共通設定fileを登録
                m_lsDeleteTargetFilenameList.Add(DZClientlibCommunication.CreateCommonSettingFilename(m_cDZdata.DriveNo));
            }
            //ロギング設定
            //ロギング設定別の上書き保存
            for (ushort usLoggingNo = 1; usLoggingNo <= cData.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++usLoggingNo)
            {
                // Logging numbers start at 1 but the flag array starts at 0, so number 1 reads
                // element 0; the array needs at least the project's maximum logging-setting count
                // of elements.
                if (m_cDZdata.isLoggingSetting[usLoggingNo - 1] == true)
                {
                    m_lsDeleteTargetFilenameList.Add(DZClientlibCommunication.CreateLoggingSettingFilename(m_cDZdata.DriveNo, usLoggingNo));
                }
            }

            // Example: common setting plus logging settings 1 and 3 selected gives 3.
            m_iTargetFileNum = m_lsDeleteTargetFilenameList.Count();

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }


        /// <summary>
        /// 実行
        /// </summary>
        protected override uint __Execute()
        {
            uint uiRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            int iPureProgress = 0;        //分母
            int iDispProgress = 0;        //分子

            //Deleteする
            uiRet = m_cDZcom.deleteSettings(m_cDZdata, ref m_iIDError);
            // On failure the library code is returned at once and the dialog is not updated.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiRet)
            {
                //エラー
                return uiRet;
            }
            // Only the display value is used; the denominator is fixed at 100.
            GetProgress(ref iPureProgress, ref iDispProgress);          //進捗率取得
            m_cProgressDlg.Value = iDispProgress;                       //進捗ダイアログに設定

            //完了したので100ms待つ。（書き込みの前に同じファイルを削除しても削除できていないので）
            System.Threading.Thread.Sleep(100);

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// 実行後処理
        /// </summary>
        protected override uint __AfterExecute()
        {
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        #endregion



        #region 進捗状況
        /// <summary>
        /// 進捗状況を取得する
        /// </summary>
        /// <param name="iPureProgress">進捗率(分母になる値）</param>
        /// <param name="iDispProgress">進捗率(分子になる値）</param>
        /// <returns>CDZClientlibErr</returns>
        protected override uint GetProgress(ref int iPureProgress, ref int iDispProgress)
        {
            //分母は100
            iPureProgress = 100;

            //分子を計算する
            if (0 == m_iTargetFileNum)
            {
                //割り切れないのでスルー
                iDispProgress = 100;
                return CDZClientlibErr.DZCLILIB_SUCCESS;
            }
            else
            {
                //分子
                iDispProgress = (m_iCompliteFileNum * 100) / m_iTargetFileNum;
            }
            // Caps the value at 100 when the completed count exceeds the target count.
            if (100 < iDispProgress)
            {
                //分子は100を超えない
                iDispProgress = 100;
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }
        #endregion
    }
}
