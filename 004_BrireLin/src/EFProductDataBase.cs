namespace BrireLin
{
	/// <summary>
	/// Codes that the product database itself returns before a lookup reaches the access layer;
	/// they take the values of the matching ESDB2_PRODUCT return codes in ECDefine.
	/// </summary>
	public enum EFProductDataBase
	{
		PRODUCT_ERR_LANGUAGE_BAD_PARAMETER	= ECDefine.ESDB2_PRODUCT_SETLANGUAGE_ERR,
		PRODUCT_ERR_DEFTYPE_BAD_PARAMETER	= ECDefine.ESDB2_PRODUCT_SETDEFTYPE_ERR,
		PRODUCT_ERR_NOT_INITIALIZED			= ECDefine.ESDB2_PRODUCT_NOT_INITIALIZED_ERR
	}
}
