namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// かんたん設定の呼出しタイプ
    /// </summary>
    public enum SettingType : sbyte
    {
        // None
        None = 0,

        // 記録
        Logging = 1
    }
}
