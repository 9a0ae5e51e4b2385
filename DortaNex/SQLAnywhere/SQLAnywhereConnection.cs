using System;
using System.Configuration;
using System.Data.Odbc;
using Lexware.Common;

namespace DortaNex.SQLAnywhere
{
    /// <summary>
    /// The one ODBC connection to Lexware's database server: the global database, or the
    /// database of one company. The connection string is the setting "lx.odbc", a format string
    /// with {0} database, {1} user and {2} password.
    /// </summary>
    static class SQLAnywhereConnection
    {
        private const string m_sODBC_DEFAULT = "Driver={{SQL Anywhere 17}};ServerName=LXDBSRV;DatabaseName={0};UID={1};PWD={2}";
        private const string m_sDB_GLOBAL = "LXGlobal";
        private const string m_sUSER_SUPERVISOR = "Supervisor";

        private static OdbcConnection m_rConnection;

        /// <summary>
        /// Opens the global database with the login password (encrypted).
        /// </summary>
        public static void SetSQLAnywhereConnection(string i_sLoginPassword)
        {
            SetSQLAnywhereConnection(null, i_sLoginPassword, null, null);
        }

        /// <summary>
        /// Opens the company's database (null: the global one) with the user's credentials where
        /// given, else as Supervisor with the login password. Passwords arrive encrypted. A refused
        /// login throws.
        /// </summary>
        public static void SetSQLAnywhereConnection(string i_sCompany, string i_sLoginPassword, string i_sUser, string i_sUserPassword)
        {
            string sUser = m_sUSER_SUPERVISOR;
            string sPassword = i_sLoginPassword;
            if (!string.IsNullOrEmpty(i_sUser))
            {
                sUser = i_sUser;
                sPassword = i_sUserPassword;
            }
            sPassword = string.IsNullOrEmpty(sPassword) ? "" : Encryption.DecodeString(sPassword);

            string sFormat = ConfigurationManager.AppSettings["lx.odbc"] ?? m_sODBC_DEFAULT;
            OdbcConnection rConnection = new OdbcConnection(string.Format(sFormat, i_sCompany ?? m_sDB_GLOBAL, sUser, sPassword));

            Close();
            rConnection.Open();
            m_rConnection = rConnection;
        }

        public static OdbcConnection GetConnection()
        {
            if (m_rConnection == null)
            {
                throw new Exception("Keine Verbindung zur Lexware-Datenbank.");
            }
            return m_rConnection;
        }

        public static void Close()
        {
            if (m_rConnection != null)
            {
                m_rConnection.Close();
                m_rConnection = null;
            }
        }

        /// <summary>
        /// True when the import logs in as Lexware's Supervisor, i.e. with no user of its own.
        /// </summary>
        public static bool HasSupervisorLogin(string i_sUser)
        {
            return string.IsNullOrEmpty(i_sUser) || string.Compare(i_sUser, m_sUSER_SUPERVISOR, true) == 0;
        }
    }
}
