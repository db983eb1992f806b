using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
	/// <summary>
	/// ユニット動作設定ファイル書込エラークラス
	/// </summary>
	class UnitSettingFileWriteError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコードは
		/// アプリ内は0x15FDで決め打ちしています。
		/// </summary>
		private const UInt16 CLASS_CODE = 0x15FD;

		/// <summary>
		/// コンストラクタ
		/// エラーコードを取得
		/// </summary>
		/// <param name="_errorCode"></param>
		public UnitSettingFileWriteError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.ProjectFileCreatorErrorMessage)
		{
		}
	}
}
