/*
 * Reads logging settings from the PLC, one file at a time. __BeforeExecut builds the list of files
 * to read: the common setting file as number 0 when auto logging or buffering is on, plus each
 * selected logging setting numbered from 1. It also calls DataManager.StartChange, which
 * __AfterExecute pairs with Commit. __Execute walks the list, requesting each file and then
 * loading it into the project data. m_iCompliteFileNum advances after each file and feeds the
 * overall progress in GetProgress.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;


using Melvirix.LocalLog;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
	/// <summary>
	/// PLC読込クラス
	/// </summary>
	class PLCCommunicationRead : PLCCommunicationBase
	{
		List<STPLCCommunicationReadFile>		m_lstReadTargetFilenameList;

		/// <summary>
		/// Serves as both the index of the file being read in __Execute and the count of finished
		/// files used by GetProgress.
		/// </summary>
		protected int							m_iCompliteFileNum;
		protected int							m_iTargetFileNum;

		//=========================================================================
		/// <summary>
		/// PLC読込コンストラクタ
		/// PLC読込に先立って実施するPLC監視用リソース割当を行う
		/// </summary>
		/// <param name="fOwner">自身のフォームへの参照</param>
		//=========================================================================
		public PLCCommunicationRead(Form fOwner, DZClientlibCommunicationData cDZdata)
            : base(fOwner, cDZdata.DriveNo, Properties.Resources.OnlineLoggingSetting_ReadingConfirmation, Properties.Resources.OnlineLoggingSetting_ReadingCompletion, Properties.Resources.OnlineLoggingProgress_TitleReading, Properties.Resources.OnlineLoggingProgress_ReadingMessage)
		{
			m_cDZdata						= cDZdata;
			m_lstReadTargetFilenameList		= null;
			m_iCompliteFileNum				= 0;
			m_iTargetFileNum				= 0;
		}

		//=========================================================================
		/// <summary>
		/// PLC読込前準備メソッド
		/// </summary>
		/// <returns>結果コード(0=正常終了)</returns>
		//=========================================================================
		protected override UInt32 __BeforeExecut()
		{
			DataManager cDataManager	= DataManager.GetInstance();
			STPLCCommunicationReadFile stFile;

			m_lstReadTargetFilenameList	= new List<STPLCCommunicationReadFile>();

			if((m_cDZdata.isAutoLogging)||(m_cDZdata.isBuffer)) {
				stFile			= new STPLCCommunicationReadFile();
				stFile.usFileNum = 0;
				stFile.szFilename	= DZClientlibCommunication.CreateCommonSettingFilename(m_cDZdata.DriveNo);
				m_lstReadTargetFilenameList.Add(stFile);
			}

			//ver1.50 最大値を取得するよう修正
			for(ushort i=1; i<=cDataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++) {
				// isLoggingSetting is zero-based while setting file numbers start at 1, hence the
				// i-1.
				if(true == m_cDZdata.isLoggingSetting[i-1]) {
					stFile			= new STPLCCommunicationReadFile();
					stFile.usFileNum = i;
					stFile.szFilename	= DZClientlibCommunication.CreateLoggingSettingFilename(m_cDZdata.DriveNo, i);
					m_lstReadTargetFilenameList.Add(stFile);
				}
			}
			m_iTargetFileNum		= m_lstReadTargetFilenameList.Count;
			cDataManager.StartChange();

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		//=========================================================================
		/// <summary>
		/// PLC読込処理メソッド
		/// PLCにDZファイルへの書込要求を実施し、
		/// 書込完了およびDZファイル書込完了を待つ
		/// </summary>
		/// <returns>結果コード(0=正常終了)</returns>
		//=========================================================================
		protected override UInt32 __Execute()
		{
			UInt32				uResult;

			m_iCompliteFileNum		= 0;
			while(m_iCompliteFileNum < m_iTargetFileNum) {
				uResult				= m_cDZcom.readSetting(m_lstReadTargetFilenameList[m_iCompliteFileNum].szFilename);
				if(CDZClientlibErr.DZCLILIB_SUCCESS != uResult) return uResult;
				// Waits for the requested file to finish transferring, updating the progress
				// dialog, before it is loaded; any error ends the loop and leaves the remaining
				// files unread.
				uResult				= WaitCompliteAndUpdateDspProgressDlg(30.0);
				if(CDZClientlibErr.DZCLILIB_SUCCESS != uResult) return uResult;

				int	iReadSeetingMode	= 0;
				// The mode is built from two flags: auto logging on Drive2 adds 1 and buffering
				// adds 2. For example, Drive2 with both flags set gives 3, and buffering on
				// another drive gives 2.
				if((m_cDZdata.isAutoLogging)&&(PLCDriveNo.Drive2 == m_cDZdata.DriveNo)) iReadSeetingMode++;
				if(m_cDZdata.isBuffer) iReadSeetingMode += 2;
				uResult				= m_cDZcom.readSetting(m_lstReadTargetFilenameList[m_iCompliteFileNum].usFileNum, iReadSeetingMode);
				// DZCLILIB_DISHONESTDATA does not stop the read. The file number is flagged in
				// m_iIDError and the loop continues as though the read succeeded.
				if(CDZClientlibErr.DZCLILIB_DISHONESTDATA == uResult) {
					m_iIDError[m_lstReadTargetFilenameList[m_iCompliteFileNum].usFileNum]	= 1;
					uResult	= CDZClientlibErr.DZCLILIB_SUCCESS;
				}
				if(CDZClientlibErr.DZCLILIB_SUCCESS != uResult) return uResult;
				m_iCompliteFileNum++;
			}
			// Reached only after every listed file has been read, so the project is marked changed
			// only on full success.
			AppManager.GetInstance().IsChanged	= true;
			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		//=========================================================================
		/// <summary>
		/// PLC読込後処理メソッド
		/// PLC読込に先立って実施したロック解除を行う
		/// </summary>
		/// <returns>結果コード(0=正常終了)</returns>
		//=========================================================================
		protected override UInt32 __AfterExecute()
		{
			DataManager	cDataManager = DataManager.GetInstance();
			cDataManager.Commit();
			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		protected override UInt32 GetProgress(ref int iPureProgress, ref int iDispProgress)
		{
			DataManager	cDataManager = DataManager.GetInstance();
			UInt32			uResult		= cDataManager.DataLoggingGetProgress(ref iPureProgress);
			// The finished files count as 100 each and the current file adds its own percentage.
			// For example, with 3 files, 1 done and the current one at 50, the result is (50 +
			// 100) / 3 = 50.
			iDispProgress	= (iPureProgress + m_iCompliteFileNum * 100) / m_iTargetFileNum;
			if(100 < iDispProgress) iDispProgress	= 100;

			return uResult;
		}
	}
}
