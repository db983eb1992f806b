/*
 * Chooses easy (0) or detailed (1) save-file settings. Easy, ConstantFileName and FORMAT_NONE
 * parse to EasySetting, and User and On parse to UserSetting.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 保存ファイル設定タイプ
    /// </summary>
    public enum SaveFileSettingType : sbyte
    {
        /// <summary>かんたん設定</summary>
        EasySetting,
        /// <summary>詳細設定</summary>
        UserSetting,
        Easy = EasySetting,
        ConstantFileName = EasySetting,
        FORMAT_NONE = EasySetting,
        User = UserSetting,
        On = UserSetting
    }
}
