/*
 * Looks up interface text by key in the resources tied to the LanguageManager type; Instance is
 * one shared lookup.
 */
using System.Resources;

namespace Localization
{
    /// <summary>
    /// 界面提示文字，取自随程序发布的字符串资源 LanguageManager.resx
    /// </summary>
    public class LanguageManager
    {
        public static LanguageManager Instance = new LanguageManager();

        private readonly ResourceManager resources = new ResourceManager(typeof(LanguageManager));

        public string getLocaltionStr(string key)
        {
            // ResourceManager.GetString returns null for an unknown key.
            return resources.GetString(key);
        }
    }
}
