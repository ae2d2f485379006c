/*
 * Reads and writes INI settings through the Win32 private-profile functions, with typed overloads
 * converting ints, floats and bools to and from text. Every path is resolved under the application
 * folder, in the system subfolder chosen by UILanguage.isRUS(), so the language flag must be set
 * before settings are read or written.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Windows;
using System.Text;

namespace GameUpdater
{
    static class IniFiles
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string Section,string Key,string Value,string FilePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section,string Key,string Default,StringBuilder RetVal,int Size,string FilePath);

        //read value from Ini file
        public static string GetValue(string section, string key, string def, string file=null)
        {
            // With no file given, option.ini in the language folder is used; the 256-char buffer
            // cuts values to 255 characters.
            if (file == null) file = GetLangPath("option.ini");
            var temp = new StringBuilder(256);
            GetPrivateProfileString(section,key,def,temp,256,file);
            return temp.ToString();
        }
        //write value to Ini file
        public static void SetValue(string section,string key,string value, string file=null)
        {
            // The language folder is created first, even when another file is passed, so writes to
            // option.ini or updater.ini have a directory to land in.
            string systemPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UILanguage.isRUS() ? Globals.systemPathRUS : Globals.systemPathENG);
            if (!Directory.Exists(systemPath))
            {
                Directory.CreateDirectory(systemPath);
            }

            if (file == null) file = GetLangPath("option.ini");
            WritePrivateProfileString(section,key,value,file);
        }

        public static int GetValue(string section, string key, int def)
        {
            // Reads option.ini only; a non-numeric stored value makes Convert.ToInt32 throw
            // FormatException.
            return Convert.ToInt32(GetValue(section, key, def.ToString()));
        }

        public static float GetValue(string section, string key, float def)
        {
            // Values are stored with '.' (see the float SetValue) and parsed with the invariant
            // culture.
            return Convert.ToSingle(GetValue(section, key, def.ToString().Replace(",", ".")), System.Globalization.CultureInfo.InvariantCulture);
        }

        public static bool GetValue(string section, string key, bool def, string file=null)
        {
            // Only text equal to True, in any case, yields true; a stored 1 or yes gives false.
            return GetValue(section, key, def.ToString(), file).Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public static void SetValue(string section, string key, int value, string file=null)
        {
            SetValue(section, key, value.ToString(), file);
        }

        public static void SetValue(string section, string key, float value, string file=null)
        {
            // Under a culture with a comma separator, 1.5f formats as 1,5 and is stored as 1.5,
            // matching the invariant parse in the float GetValue.
            SetValue(section, key, value.ToString().Replace(",", "."), file);
        }

        public static void SetValue(string section, string key, bool value, string file=null)
        {
            SetValue(section, key, value.ToString(), file);
        }

        public static string GetLangPath(string configName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UILanguage.isRUS() ? Globals.systemPathRUS : Globals.systemPathENG, configName);
        }

        public static string GetUpdaterConfigName()
        {
            return GetLangPath(Globals.updaterConfigName);
        }
    }
}
