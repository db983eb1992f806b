/*
 * Holds the shared constants of the database layer: language values, definition-type numbers,
 * return codes and a few sentinel values. ECErrorDataBase uses ESSTDB_NOTSPECIFY to mean "no
 * filter" and returns ESDB2_PRODUCT_SUCCESS or ESDB2_PRODUCT_ARGUMENT_ERR from this class.
 */
namespace BrireLin
{
	public class ECDefine
	{
		// ----- ﾃﾞｰﾀﾍﾞｰｽﾛｹｰﾙ情報ﾏｸﾛ ----
		public const int ESSTDB_LANG_NOTHING			= 0;
		public const int ESSTDB_LANG_JAPANESE			= 932;
		public const int ESSTDB_LANG_ENGLISH			= 1252;
		public const int ESSTDB_LANG_CHINESE			= 936;
		public const int ESSTDB_LANG_KOREAN				= 949;
		public const int ESSTDB_LANG_GERMAN				= 20106;
		public const int ESSTDB_LANG_TRADITIONALCHINESE	= 950;
		
		// ----- ﾃﾞｨﾌｪﾚﾝｼｬﾘｧﾃﾞｰﾀﾍﾞｰｽ定数 -----
		// ﾊｰﾄﾞｰｳｪｱ定義関連
		public const int ESSTDB_DEFTYPE_CPUSERIES		= 1;
		public const int ESSTDB_DEFTYPE_BUILDINGTYPE	= 2;
		public const int ESSTDB_DEFTYPE_DEVICETYPE		= 3;
		public const int ESSTDB_DEFTYPE_MEMORYTYPE		= 4;
		public const int ESSTDB_DEFTYPE_CABLETYPE		= 5;
		public const int ESSTDB_DEFTYPE_BASETYPE		= 6;
		public const int ESSTDB_DEFTYPE_POWERTYPE		= 7;
		public const int ESSTDB_DEFTYPE_FUNCTIONTYPE	= 8;
		// ｼｽﾃﾑｿﾌﾄｳｪｱ定義関連
		public const int ESSTDB_DEFTYPE_INSTKIND		= 9;
		public const int ESSTDB_DEFTYPE_INSTCLASS		= 10;
		public const int ESSTDB_DEFTYPE_INSTDCLASS		= 11;
		public const int ESSTDB_DEFTYPE_ESSERVER		= 12;

		// ﾃﾞｨﾌｪﾚﾝｼｬﾘｧｾﾚｸﾄ文字列(SQL文で使用)
		public const int ESSTDB_NOTSPECIFY			= 0;				// 0(Number型)

		// リターンコード
		public const int ESDB2_PRODUCT_SUCCESS				= 0;	// 正常終了
		/// <summary>
		/// Every error code shares the 0x0302 high word and counts up from 1 in the low word. The
		/// next new code would be 0x0302000E.
		/// </summary>
		public const int ESDB2_PRODUCT_REGISTKEY_OPEN_ERR	= 0x03020001;
		public const int ESDB2_PRODUCT_REGISTKEY_GETVAL_ERR	= 0x03020002;
		public const int ESDB2_PRODUCT_MEMORY_ALLOC_ERR		= 0x03020003;	// Memory確保失敗
		public const int ESDB2_PRODUCT_SETLANGUAGE_ERR		= 0x03020004;	// 使用言語指定エラー
		public const int ESDB2_PRODUCT_DBFILEOPEN_ERR		= 0x03020005;
		public const int ESDB2_PRODUCT_DEFPARAMOPEN_ERR		= 0x03020006;
		public const int ESDB2_PRODUCT_SETDEFTYPE_ERR		= 0x03020007;
		public const int ESDB2_PRODUCT_STRUCT_SHORT_ERR		= 0x03020008;
		public const int ESDB2_PRODUCT_ARGUMENT_ERR			= 0x03020009;
		public const int ESDB2_PRODUCT_REOPEN_ERR			= 0x0302000A;
		public const int ESDB2_PRODUCT_NONOPEN_ERR			= 0x0302000B;
		public const int ESDB2_PRODUCT_SQLSTRING_ERR		= 0x0302000C;
		public const int ESDB2_PRODUCT_NOT_INITIALIZED_ERR	= 0x0302000D;


		// 特別定義ファイル
		public const string ESSTDB_SPECIALDB_FILENAME		= "Special.mdb";

		// ハードウェアSIDの"全選択"を示すID
		public const int ESSTDB_DEVICEALLSELECT				= -1;

		// スペシャルユニットの種類
		public const int ESSTDB_SPUNIT_FUNCTIONTYPE_QD		= 4;			// スペユニ種別がＱＤ

		// スペシャルユニット診断情報のタイプ
		public const int ESSTDB_SPUNIT_IOCOMMENT			= 1;			// I/Oケーブル接続コメント
		public const int ESSTDB_SPUNIT_SWITCHCOMMENT		= 2;			// DIPスイッチ設定コメント
		public const int ESSTDB_SPUNIT_MEMORYCOMMENT		= 3;			// ﾒﾓﾘｶｰﾄﾞ増設貼付けｺﾒﾝﾄ

		// スペシャルユニットＱＤの結果データ数
		public const int ESSTDB_SPUNITQD_DATACOUNT			= -1;			// 結果データ数

	}
}
