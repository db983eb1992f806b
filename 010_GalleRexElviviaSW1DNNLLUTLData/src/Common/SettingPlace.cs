namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 記録,トレースに対する各設定ダイアログを表示する際にどの特集を表示するか指定するタイプ
    /// </summary>
    public enum SettingPlace : sbyte
    {
        /// <summary>
        /// Zero is the full set, so a default value shows every setting.
        /// </summary>
        AllSettingPlace = 0, // 全設定
        SimpleSettingPlace,  //かんたん設定
    }
}
