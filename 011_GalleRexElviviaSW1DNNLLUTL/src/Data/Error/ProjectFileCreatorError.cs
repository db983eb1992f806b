namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    using System.Resources;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

    /// <summary>
    /// ProjectFileCreatorErrorクラス
    /// ProjectFileCreatorのエラーを表すクラス
    /// </summary>
    class ProjectFileCreatorError : DataManagerError
    {
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x15FD;

		/// <summary>
		/// ProjectFileCreatorErrorクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public ProjectFileCreatorError(AppErrorCode _errorCode) :
			base(_errorCode, Resources.ProjectFileCreatorErrorMessage)
		{
		}
	}
}
