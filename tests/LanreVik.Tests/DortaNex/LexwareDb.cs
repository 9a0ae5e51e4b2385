using System.Configuration;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using DortaNex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanreVik.Tests
{
    /// <summary>
    /// The Lexware database stand-in (stubs/lexware): Reset loads the seed again, Login logs in to
    /// company F1 as Supervisor with the login password "lexware".
    /// </summary>
    public static class LexwareDb
    {
        /// <summary>
        /// Used both for xLx's login and for the direct ODBC connection in Scalar.
        /// </summary>
        public const string m_sLOGIN_PASSWORD = "lexware";

        public static string GetRepoPath(string i_sPath)
        {
            string sDir = Directory.GetCurrentDirectory();
            // Walks up one folder at a time. If no LanreVik.sln is found, GetDirectoryName of the
            // root returns null and Path.Combine throws.
            while (!File.Exists(Path.Combine(sDir, "LanreVik.sln")))
            {
                sDir = Path.GetDirectoryName(sDir);
            }
            return Path.Combine(sDir, i_sPath);
        }

        public static void Reset()
        {
            // Closes the program's database connection before the script reloads the data.
            xLx.CloseDBConnection();
            Process rProcess = Process.Start(new ProcessStartInfo("bash", GetRepoPath("stubs/lexware/setup.sh")) { UseShellExecute = false });
            rProcess.WaitForExit();
            // A failing setup script makes the calling test fail here.
            Assert.Equal(0, rProcess.ExitCode);
        }

        public static void Login(string i_sCompany = "F1")
        {
            // The year is set first and the credentials are reset before the company login.
            // ClearCache drops values cached for an earlier login.
            xLx.SetLX_VERSION_YEAR("2024");
            xLx.LxResetDbCredentials();
            xLx.LxSetDbLoginPassword(xLx.LxEncryptLoginPassword(m_sLOGIN_PASSWORD));
            Assert.True(xLx.SetLXG_FIRMA(i_sCompany));
            xLx.ClearCache();
        }

        /// <summary>
        /// One value of company F1's database, read beside the program.
        /// </summary>
        public static object Scalar(string i_sSQL, params string[] i_saValues)
        {
            // The appSetting "lx.odbc" is a format string whose placeholders take company, user
            // and password. It always opens F1, whatever company Login chose.
            using (OdbcConnection rConnection = new OdbcConnection(string.Format(ConfigurationManager.AppSettings["lx.odbc"], "F1", "Supervisor", m_sLOGIN_PASSWORD)))
            {
                rConnection.Open();
                OdbcCommand rCommand = new OdbcCommand(i_sSQL, rConnection);
                foreach (string sValue in i_saValues)
                    rCommand.Parameters.Add(new OdbcParameter { Value = sValue });
                // Returns the first column of the first row, or null when there is none. UPDATE
                // statements are also run through it.
                return rCommand.ExecuteScalar();
            }
        }
    }
}
