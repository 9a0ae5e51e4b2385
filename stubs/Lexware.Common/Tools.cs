// Stand-in for Lexware's library Lexware.Common (Lexware itself is not on this machine). The
// database password and backup state are the stand-in's own, read from the appSettings
// "lx.haspassword" and "lx.backuprunning" of the running program's config file.
using System.Configuration;
using System.Globalization;

namespace Lexware.Common
{
    public static class Tools
    {
        public static bool HasDbPassword()
        {
            return ConfigurationManager.AppSettings["lx.haspassword"] == "true";
        }

        public static bool RunningBackupDB()
        {
            return ConfigurationManager.AppSettings["lx.backuprunning"] == "true";
        }

        public static bool IsNumeric(string i_sValue)
        {
            double dValue;
            return double.TryParse(i_sValue, NumberStyles.Any, CultureInfo.CurrentCulture, out dValue);
        }
    }
}
