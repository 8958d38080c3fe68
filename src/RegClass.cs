using Microsoft.Win32;

namespace Hfa
{
    /// <summary>
    /// Keeps the program's settings under HKEY_CURRENT_USER\Software\Hfa\{section}.
    /// </summary>
    public class RegClass
    {
        public static RegClass registryCall = new RegClass();

        private const string AppKey = @"Software\Hfa\";

        /// <summary>
        /// Returns the text stored under section/key, or defaultValue when there is none.
        /// </summary>
        public string GetSetting(string section, string key, string defaultValue)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(AppKey + section))
            {
                object value = regKey == null ? null : regKey.GetValue(key);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public void SaveSetting(string section, string key, string value)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(AppKey + section))
            {
                regKey.SetValue(key, value);
            }
        }
    }
}
