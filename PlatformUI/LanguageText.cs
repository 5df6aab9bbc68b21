/*
 * Returns one of three strings by the DefaultLanguage setting, which is read on every call:
 * exactly "zh-CHT" gives cht, "en-US" gives en, and any other value falls back to cn.
 */
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 按 DefaultLanguage 选择简体/繁体/英文文字
    /// </summary>
    internal static class LanguageText
    {
        public static string Get(string cn, string cht, string en)
        {
            string language = Properties.Settings.Default.DefaultLanguage;
            if (language == "zh-CHT")
            {
                return cht;
            }
            else if (language == "en-US")
            {
                return en;
            }
            return cn;
        }
    }
}
