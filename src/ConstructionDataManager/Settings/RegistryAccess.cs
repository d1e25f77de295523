using System;
using Microsoft.Win32;

namespace ConstructionDataManager.Settings
{
    /// <summary>
    /// Keeps the language and the display settings under HKEY_CURRENT_USER at
    /// Constants.registrationKey.
    ///
    /// Registration: the rule that decides a valid registration belongs to the maker's
    /// registration service, which is not part of these sources. GetAppIsRegistered stands in for
    /// it the way a licence server's stand-in does: it always refuses, whatever is stored, so the
    /// copy stays unregistered.
    /// </summary>
    public static class RegistryAccess
    {
        private const string LanguageValue = "Language";
        private const string DefaultLanguage = "English";

        private static RegistryKey OpenKey()
        {
            return Registry.CurrentUser.CreateSubKey(Constants.registrationKey);
        }

        public static void ReadSettings(General settings)
        {
            using (RegistryKey key = OpenKey())
            {
                settings.CoordOrder = (CoordOrder)ReadInt(key, "CoordOrder", (int)settings.CoordOrder);
                settings.DisplayUnit = (DisplayUnit)ReadInt(key, "DisplayUnit", (int)settings.DisplayUnit);
                settings.ShowHeight = ReadInt(key, "ShowHeight", settings.ShowHeight ? 1 : 0) != 0;
                settings.ShowDescriptor = ReadInt(key, "ShowDescriptor", settings.ShowDescriptor ? 1 : 0) != 0;
            }
        }

        public static void WriteSettings(General settings)
        {
            using (RegistryKey key = OpenKey())
            {
                key.SetValue("CoordOrder", (int)settings.CoordOrder);
                key.SetValue("DisplayUnit", (int)settings.DisplayUnit);
                key.SetValue("ShowHeight", settings.ShowHeight ? 1 : 0);
                key.SetValue("ShowDescriptor", settings.ShowDescriptor ? 1 : 0);
            }
        }

        /// <summary>
        /// English where no language is stored yet.
        /// </summary>
        public static string ReadLanguage()
        {
            using (RegistryKey key = OpenKey())
            {
                return Convert.ToString(key.GetValue(LanguageValue, DefaultLanguage));
            }
        }

        public static void WriteLanguage(string language)
        {
            using (RegistryKey key = OpenKey())
            {
                key.SetValue(LanguageValue, language);
            }
        }

        public static bool GetAppIsRegistered()
        {
            return false;
        }

        private static int ReadInt(RegistryKey key, string name, int defaultValue)
        {
            return Convert.ToInt32(key.GetValue(name, defaultValue));
        }
    }
}
