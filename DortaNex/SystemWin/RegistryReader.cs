/*
 * Reads two installation paths from one HKEY_LOCAL_MACHINE key into public static fields, which
 * other code reads after GetLexRegistryKeys has run.
 */
using Microsoft.Win32;

namespace DortaNex.SystemWin
{
    /// <summary>
    /// Reads Lexware's installation paths from the registry.
    /// </summary>
    static class RegistryReader
    {
        private const string m_sLEX_KEY = @"SOFTWARE\Lexware\Lexware";

        public static string m_sLexPath_Client;
        public static string m_sLexDataPath;

        public static void GetLexRegistryKeys()
        {
            using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(m_sLEX_KEY))
            {
                // A missing key leaves both fields as they were; a value that is absent or not a
                // string becomes null through the as cast.
                if (rKey != null)
                {
                    m_sLexPath_Client = rKey.GetValue("ClientPath") as string;
                    m_sLexDataPath = rKey.GetValue("DataPath") as string;
                }
            }
        }
    }
}
