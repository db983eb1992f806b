namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// ランチャーから渡されたCPU型式が対応しているか判定する
    /// </summary>
    public static class CheckSupportPCType
    {
        /// <summary>
        /// CPU型式がAppPCTypeTableにあればtrueを返す。
        /// </summary>
        /// <param name="pcType">CPU型式</param>
        public static bool PCTypeCheck(string pcType)
        {
            using (AppPCTypeTable table = new AppPCTypeTable())
            {
                return table.IsSupportPCType(pcType);
            }
        }
    }
}
