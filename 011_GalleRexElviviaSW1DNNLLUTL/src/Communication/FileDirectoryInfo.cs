using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
	/// <summary>
	/// ファイル/ディレクトリ情報クラス
	/// </summary>
	public class FileDirectoryInfo
	{
		// ファイル/ディレクトリ名
		private string			PropName;

		// ファイルの場合ファイルサイズ
		private long			PropLength;

		// 最終更新日時
		private DateTime		PropLastWriteTime;

		// ファイル属性
		private UnitFileAttributes PropAttributes;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">ファイル/ディレクトリ名</param>
		/// <param name="length">ファイルの場合ファイルサイズ</param>
		/// <param name="lastWriteTime">最終更新日時</param>
		/// <param name="attributes">ファイル属性</param>
		public FileDirectoryInfo( string name, long length, DateTime lastWriteTime, UnitFileAttributes attributes )
		{
			PropName = name;
			PropLength = length;
			PropLastWriteTime = lastWriteTime;
			PropAttributes = attributes;
		}
		/// <summary>
		/// ファイル/ディレクトリ名にアクセスするためのアクセサ
		/// </summary>
		public string Name
		{
			get
			{
				return PropName;
			}
		}
		/// <summary>
		/// ファイルサイズにアクセスするためのアクセサ
		/// </summary>
		public long Length
		{
			get
			{
				return PropLength;
			}
		}
		/// <summary>
		/// 最終更新日付にアクセスするためのアクセサ
		/// </summary>
		public DateTime LastWriteTime
		{
			get
			{
				return PropLastWriteTime;
			}
		}
		/// <summary>
		/// 属性にアクセスするためのアクセサ
		/// </summary>
		public UnitFileAttributes Attributes
		{
			get
			{
				return PropAttributes;
			}
		}

	}

}
