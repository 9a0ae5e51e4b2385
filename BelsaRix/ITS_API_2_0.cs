/*
 * Holds static settings that every API request and the product import read. These are the base
 * URL, the credentials and client version for requests, the switches for used articles and
 * realtime prices, the document labels, and a temp folder path. SetAPIKey must run before any
 * request, since the credentials start as null.
 */
namespace BelsaRix
{
    public class ITS_API_2_0
    {
        #region STATIC   

        /// <summary>
        /// Read once when the class is first used. The app setting "its.url" overrides the built-in
        /// default, and later changes to the configuration do not apply.
        /// </summary>
        public static readonly string m_sAPI_BASE_URL = System.Configuration.ConfigurationManager.AppSettings["its.url"] ?? "https://api.alrotra.com/2.0/";

        private static System.Net.NetworkCredential m_rAPI_Credentials = null;
        private static string m_sAPI_Key = "";
        private static string m_sClientVersion = "";

        private static bool m_bUsedArticles = true;

        private static string m_sPathAPPDATA_TEMP = null;

        public static void SetAPIKey(string i_sAPI_Key, string i_sClientVersion)
        {
            m_sAPI_Key = i_sAPI_Key;
            // The key becomes the credential's password. Each call replaces the previous
            // credential.
            m_rAPI_Credentials = new System.Net.NetworkCredential("YOUR_API_ACCOUNT_ID", m_sAPI_Key);
            m_sClientVersion = i_sClientVersion;
        }

        public static System.Net.NetworkCredential GetAPI_Credentials()
        {
            return m_rAPI_Credentials;
        }

        /// <summary>
        /// Sends a fresh quota request on each call. Returns true only when that request both
        /// downloads and parses without error.
        /// </summary>
        public static bool Check_API_Key()
        {
            return new Quota().Check();
        }

        public static string GetClientVersion()
        {
            return m_sClientVersion;
        }

        /// <summary>
        /// Product uses these entries by index as labels for the deeplink, HTML and PDF documents,
        /// so their order matters.
        /// </summary>
        public static string[] m_saDOCUMENTS = new string[] { "AlroTra Deeplink", "AlroTra HTML-Datenblatt", "AlroTra PDF-Datenblatt" };
        public static bool m_bPricesRealtime = true;

        public static void SetUsedArticles(bool i_bUsedArticles)
        {
            m_bUsedArticles = i_bUsedArticles;
        }

        public static bool GetUsedArticles()
        {
            return m_bUsedArticles;
        }

        public static void SetPathAPPDATA_TEMP(string i_sPath)
        {
            m_sPathAPPDATA_TEMP = i_sPath;
        }

        public static string GetPathAPPDATA_TEMP()
        {
            return m_sPathAPPDATA_TEMP;
        }
        #endregion
    }
}
