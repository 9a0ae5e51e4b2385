/*
 * Loads and saves the program's settings as key=value lines in a text file, storing the API key
 * and database passwords through a digit-substitution mask. It also checks an update server and
 * manages a URL protocol registration in the Windows registry. Read fills the public fields from
 * the per-user file or, failing that, from the file in the Program.GetPath folder. Write checks
 * three required fields before rewriting the per-user file with the current format version. Mask
 * and Unmask are inverse transforms, and Unmask depends on m_sVersion having been read first.
 * UpdateAvailable runs at most once per 24 hours through a tick count kept in a file, and
 * RegKeyNeeded compares the registered command with the path CreateRegKey writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Management;
using System.Web;
using System.Configuration;
using System.Security.Cryptography;
using System.Diagnostics;
using Microsoft.Win32;

namespace LanreVik
{
    /// <summary>
    /// One instance holds one set of settings; callers read and change its public fields directly
    /// between Read and Write.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Format version taken from the file's version line; null when the file has none. Write
        /// sets it to m_sVERSION_CURRENT, and Unmask checks it to decide whether secret values are
        /// masked.
        /// </summary>
        public string m_sVersion = null;

        private const string m_sFILENAME_CONFIG = "config.ini";
		private const string m_sFILENAME_REG = "iovis.reg";
        private const string m_sFILENAME_UPDATE = "update";

        /// <summary>
        /// Each URL comes from the application config settings when present and from the built-in
        /// default otherwise; both are resolved once, when the type is first used.
        /// </summary>
        private static readonly string m_sURL_UPDATE = ConfigurationManager.AppSettings[ "update.url" ] ?? "https://www.alrotra.com/lexware/";
        private static readonly string m_sURL_SUPPORT = ConfigurationManager.AppSettings[ "support.url" ] ?? "https://support.vendor.example/LanreVik/update.php";

        /// <summary>
        /// Version 1 files hold secret values as plain text and version 2 files hold them masked,
        /// which is the distinction Unmask relies on.
        /// </summary>
        private const string m_sVERSION_1 = "1";
        private const string m_sVERSION_CURRENT = "2";

		private const string m_sVERSION = "version";
		private const string m_sDEBUG = "debug";

		private const string m_sITS_APIKEY                  = "its.apikey";

        private const string m_sLX_DBLOGINPASSWORD          = "lx.dbloginpassword";
        private const string m_sLX_DBUSERNAME               = "lx.dbusername";
        private const string m_sLX_DBUSERPASSWORD           = "lx.dbuserpassword";
        private const string m_sLX_COMPANY                  = "lx.company";
		private const string m_sLX_ARTICLE_GROUP            = "lx.articlegroup";

		private const string m_sIM_ARTICLENO                = "im.articleno";
		private const string m_sIM_WEIGHT                   = "im.weight";
		private const string m_sIM_TEXTSHORT                = "im.textshort";
		private const string m_sIM_TEXTSHORTDESC            = "im.textshortdesc";
		private const string m_sIM_TEXTLONG                 = "im.textlong";
		private const string m_sIM_BARCODE                  = "im.barcode";
		private const string m_sIM_PRICE                    = "im.price";
        private const string m_sIM_PRICEGROUP               = "im.pricegroup";
		private const string m_sIM_SUPPLIERS                = "im.suppliers";
		private const string m_sIM_PICTURE                  = "im.picture";
		private const string m_sIM_PICTURE_NEW              = "im.picturenew";
		private const string m_sIM_ARTICLE_STOCK            = "im.articlestock";
		private const string m_sIM_ARTICLE_SERIALNO         = "im.articleserialno";
		private const string m_sIM_GROSS_PROFIT             = "im.grossprofit";
		private const string m_sIM_GROSS_PROFIT_TYPE        = "im.grossprofittype";
		private const string m_sIM_USED_ARTICLES            = "im.usedarticles";

		/// <summary>
		/// Raw lines of the loaded settings file. It is non-null once any file has been read, and
		/// Read uses that to skip reading again.
		/// </summary>
		private string[] m_saFile = null;

		public string m_sDebug                       =  null;

		public string m_sIts_ApiKey                  = null;

		public string m_sLx_DbLoginPassword          = null;
		public string m_sLx_DbUserName               = null;
		public string m_sLx_DbUserPassword           = null;
		public string m_sLx_Company                  = null;
		public string m_sLx_ArticleGroup             = null;

        /// <summary>
        /// These defaults remain for any key the file lacks, because Read only overwrites fields
        /// whose keys it finds.
        /// </summary>
        public eMode m_eIm_ArticleNo         = eMode.Ask;
		public eMode m_eIm_Weight            = eMode.Ask;
		public eMode m_eIm_TextShort         = eMode.Ask;
        public eMode m_eIm_TextShortDesc     = eMode.Ask;
        public eMode m_eIm_TextLong          = eMode.Ask;
		public eMode m_eIm_Barcode           = eMode.Ask;
		public eMode m_eIm_Price             = eMode.Ask;
        public ePriceGroup m_eIm_PriceGroup  = ePriceGroup.One;
        public eMode m_eIm_Suppliers         = eMode.Ask;
        public ePicture m_eIm_Picture        = ePicture.None;
        public bool m_bIm_PictureNew         = false;
		public eMode m_eIm_ArticleStock      = eMode.Ask;
		public eMode m_eIm_ArticleSerialNo   = eMode.Ask;
        public eMode m_eIm_GrossProfit       = eMode.Ask;
        /// <summary>
        /// Holds a key of m_aGROSS_PROFIT, that is an eGrossProfit value written as its integer
        /// text.
        /// </summary>
        public string m_sIm_GrossProfitType  = "0";
        public bool m_bIm_UsedArticles       = true;


        /// <summary>
        /// Pairs of stored value and display text for gross profit sources. The keys are integers
        /// written as strings, so they match m_sIm_GrossProfitType and can be found with
        /// GetGrossProfitType.
        /// </summary>
        public static readonly KeyValuePair<string, string>[]       m_aGROSS_PROFIT = new KeyValuePair<string, string>[]
        {
            new KeyValuePair<string, string>(((int)eGrossProfit.FromGoodsIn).ToString(), "aus Wareneingang"),
            new KeyValuePair<string, string>(((int)eGrossProfit.PurchasePriceAverage).ToString(), "aus EK-Preisen Lief."),
            new KeyValuePair<string, string>(((int)eGrossProfit.PurchasePriceLast).ToString(), "letzter EK-Preis"),
            new KeyValuePair<string, string>(((int)eGrossProfit.Manual).ToString(), "manuell"),
            new KeyValuePair<string, string>(((int)eGrossProfit.FromInvoice).ToString(), "aus Eingangs RG"),
        };


        /// <summary>
        /// Display text for each ePicture choice.
        /// </summary>
        public static readonly KeyValuePair<ePicture, string>[]     m_aPICTURE = new KeyValuePair<ePicture, string>[]
        {
            new KeyValuePair<ePicture, string>(ePicture.None,      "<Keine Auswahl>"),
            new KeyValuePair<ePicture, string>(ePicture.Thumbnail, "<Vorschau, klein>"),
            new KeyValuePair<ePicture, string>(ePicture.Image1,    "<Bild 1>"),
            new KeyValuePair<ePicture, string>(ePicture.Image2,    "<Bild 2>"),
            new KeyValuePair<ePicture, string>(ePicture.Image3,    "<Bild 3>"),
            new KeyValuePair<ePicture, string>(ePicture.Image4,    "<Bild 4>"),
            new KeyValuePair<ePicture, string>(ePicture.Image5,    "<Bild 5>"),
        };

        public static readonly KeyValuePair<ePriceGroup, string>[]     m_aPRICEGROUP = new KeyValuePair<ePriceGroup, string>[]
        {
            new KeyValuePair<ePriceGroup, string>(ePriceGroup.One,     "Preisgruppe 1"),
            new KeyValuePair<ePriceGroup, string>(ePriceGroup.Two,     "Preisgruppe 2"),
            new KeyValuePair<ePriceGroup, string>(ePriceGroup.Three,   "Preisgruppe 3"),
        };

        /// <summary>
        /// Digit substitution used by Mask and Unmask. m_saMASK_DEC is the inverse of m_saMASK_ENC:
        /// for example, ENC maps 1 to 3 and DEC maps 3 back to 1, so a masked string unmasks to the
        /// original.
        /// </summary>
        private readonly string[] m_saMASK_ENC = new string[] { "0", "3", "1", "4", "5", "9", "2", "6", "8", "7" };
        private readonly string[] m_saMASK_DEC = new string[] { "0", "2", "6", "1", "3", "4", "7", "9", "8", "5" };

		public Config()
		{
		}

		/// <summary>
		/// Returns true only when a file was loaded and company, article group and API key are all
		/// non-empty. On false, any fields found in the file are still set. Once a file has been
		/// loaded, later calls return true at once, without rereading or rechecking the required
		/// fields.
		/// </summary>
		public bool Read()
		{
            if (m_saFile != null)
                return true;

            m_saFile = null;
            string sPath = GetFilePathConfigUSER();
            // The per-user file wins; the Program.GetPath file is read only when no per-user file
            // exists. Write always writes the per-user path, so after the first save the fallback
            // is no longer read.
            if (!File.Exists(sPath))
                sPath = GetFilePathConfigOld();
            if (File.Exists(sPath))
            {
                try
                {
                    m_saFile = File.ReadAllLines(sPath);
                }
                catch
                { }
			}

			if (m_saFile == null)
				return false;

			// Lines are handled in file order, so a later duplicate of a key overwrites an earlier
			// one. Blank lines, lines starting with # and unknown keys are ignored.
			foreach (string sLine in m_saFile)
			{
				if (sLine == null) continue;
				if (sLine == "") continue;
				if (sLine.StartsWith("#")) continue;

				// A value containing '=' splits into more than two parts, so that whole line is
				// skipped and its field keeps its default.
				string[] aParts = sLine.Split(new char[] { '=' });
				if (aParts.Length != 2) continue;

				string sParam = aParts[0].Trim();
				string sValue = aParts[1].Trim();
								
				// The version line must come before the masked keys for Unmask to see it; Write
				// always puts it first.
				if (sParam == m_sVERSION)
				{
					m_sVersion = sValue;
				}
				else if (sParam == m_sDEBUG)
				{
					m_sDebug = sValue;
				}
				else if (sParam == m_sITS_APIKEY)
				{
                    // Secret values go through Unmask. An empty value unmasks to an empty string,
                    // which is how a null password saved by Write comes back.
                    m_sIts_ApiKey = Unmask(sValue);
				}
				else if (sParam == m_sLX_DBLOGINPASSWORD)
				{
                    m_sLx_DbLoginPassword = Unmask(sValue);
				}
				else if (sParam == m_sLX_DBUSERNAME)
				{
					m_sLx_DbUserName = sValue;
				}
				else if (sParam == m_sLX_DBUSERPASSWORD)
				{
                    m_sLx_DbUserPassword = Unmask(sValue);
				}
				else if (sParam == m_sLX_COMPANY)
				{
					m_sLx_Company = sValue;
				}
				else if (sParam == m_sLX_ARTICLE_GROUP)
				{
					m_sLx_ArticleGroup = sValue;
				}
				else if (sParam == m_sIM_ARTICLENO)
				{
					m_eIm_ArticleNo = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_WEIGHT)
				{
					m_eIm_Weight = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_TEXTSHORT)
				{
					m_eIm_TextShort = ParseEnumValue(sValue);
				}
                else if (sParam == m_sIM_TEXTSHORTDESC)
                {
                    m_eIm_TextShortDesc = ParseEnumValue(sValue);
                }
                else if (sParam == m_sIM_TEXTLONG)
				{
					m_eIm_TextLong = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_BARCODE)
				{
					m_eIm_Barcode = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_PRICE)
				{
					m_eIm_Price = ParseEnumValue(sValue);
				}
                else if (sParam == m_sIM_PRICEGROUP)
                {
                    m_eIm_PriceGroup = ParseEnumValuePrice(sValue);
                }
				else if (sParam == m_sIM_SUPPLIERS)
				{
					m_eIm_Suppliers = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_PICTURE)
				{
					m_eIm_Picture = ParseEnumValuePic(sValue);
				}
				else if (sParam == m_sIM_PICTURE_NEW)
				{
					// Only the exact text "1" means true; anything else, including "true", gives
					// false.
					m_bIm_PictureNew = (sValue == "1");
				}
				else if (sParam == m_sIM_ARTICLE_STOCK)
				{
					m_eIm_ArticleStock = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_ARTICLE_SERIALNO)
				{
					m_eIm_ArticleSerialNo = ParseEnumValue(sValue);
				}
				else if (sParam == m_sIM_GROSS_PROFIT)
				{
					m_eIm_GrossProfit = ParseEnumValue(sValue);
				}
                else if (sParam == m_sIM_GROSS_PROFIT_TYPE)
                {
                    m_sIm_GrossProfitType = sValue;
                }
                else if (sParam == m_sIM_USED_ARTICLES)
                {
                    m_bIm_UsedArticles = (sValue == "1");
                }
            }             
			
			// Missing required settings make Read report failure even though the file was parsed.
			if (m_sLx_Company == null  ||  m_sLx_ArticleGroup == null  ||  m_sIts_ApiKey == null  ||  m_sLx_Company == ""  ||  m_sLx_ArticleGroup == ""  ||  m_sIts_ApiKey == "")
				return false;

			return true;
		}

        /// <summary>
        /// Collects one German message line in io_sError for each missing required field (company,
        /// article group, API key) and writes nothing if any is missing. On success io_sError stays
        /// null; a failed file write also returns false, with io_sError still null.
        /// </summary>
        public bool Write( out string io_sError )
        {
            io_sError = null;

            if( m_sLx_Company == null  ||  m_sLx_Company == "" )
                io_sError += "Firma wurde nicht ausgewählt.\r\n";

            if( m_sLx_ArticleGroup == null  ||  m_sLx_ArticleGroup == "" )
                io_sError += "Warengruppe wurde nicht ausgewählt.\r\n";

            if( m_sIts_ApiKey == null  ||  m_sIts_ApiKey == "" )
                io_sError += "AlroTra API-Key wurde nicht angegeben.\r\n";

            if( io_sError != null )
                return false;

            List<string> lContent = new List<string>();

            // Saving always moves the file to the current version, so secrets are written masked
            // no matter how they were read.
            m_sVersion = m_sVERSION_CURRENT;

            lContent.Add( FormatLine( m_sVERSION,                   m_sVersion ) );
            // Mask(null) returns null, and FormatLine then writes "key=" with an empty value.
            lContent.Add( FormatLine( m_sITS_APIKEY,                Mask( m_sIts_ApiKey ) ) );
            lContent.Add( FormatLine( m_sLX_DBLOGINPASSWORD,        Mask( m_sLx_DbLoginPassword ) ) );
            lContent.Add( FormatLine( m_sLX_DBUSERNAME,             m_sLx_DbUserName ) );
            lContent.Add( FormatLine( m_sLX_DBUSERPASSWORD,         Mask(m_sLx_DbUserPassword) ) );
            lContent.Add( FormatLine( m_sLX_COMPANY,                m_sLx_Company ) );
            lContent.Add( FormatLine( m_sLX_ARTICLE_GROUP,          m_sLx_ArticleGroup ) );
            lContent.Add( FormatLine( m_sIM_ARTICLENO,              GetEnumValue(m_eIm_ArticleNo) ) );
            lContent.Add( FormatLine( m_sIM_WEIGHT,                 GetEnumValue(m_eIm_Weight) ) );
            lContent.Add( FormatLine( m_sIM_TEXTSHORT,              GetEnumValue(m_eIm_TextShort) ) );
            lContent.Add( FormatLine( m_sIM_TEXTSHORTDESC,          GetEnumValue(m_eIm_TextShortDesc) ) );
            lContent.Add( FormatLine( m_sIM_TEXTLONG,               GetEnumValue(m_eIm_TextLong) ) );
            lContent.Add( FormatLine( m_sIM_BARCODE,                GetEnumValue(m_eIm_Barcode) ) );
            lContent.Add( FormatLine( m_sIM_PRICE,                  GetEnumValue(m_eIm_Price) ) );
            lContent.Add( FormatLine( m_sIM_PRICEGROUP,             GetEnumValuePrice(m_eIm_PriceGroup) ) );
            lContent.Add( FormatLine( m_sIM_SUPPLIERS,              GetEnumValue(m_eIm_Suppliers) ) );
            lContent.Add( FormatLine( m_sIM_PICTURE,                GetEnumValuePic(m_eIm_Picture) ) );
            lContent.Add( FormatLine( m_sIM_PICTURE_NEW,            m_bIm_PictureNew ? "1" : "0" ) );
            lContent.Add( FormatLine( m_sIM_ARTICLE_STOCK,          GetEnumValue(m_eIm_ArticleStock) ) );
            lContent.Add( FormatLine( m_sIM_ARTICLE_SERIALNO,       GetEnumValue(m_eIm_ArticleSerialNo) ) );
            lContent.Add( FormatLine( m_sIM_GROSS_PROFIT,           GetEnumValue(m_eIm_GrossProfit) ) );
            lContent.Add( FormatLine( m_sIM_GROSS_PROFIT_TYPE,      m_sIm_GrossProfitType ) );
            lContent.Add( FormatLine( m_sIM_USED_ARTICLES,          (m_bIm_UsedArticles ? "1" : "0") ) );
            
            try
            {
                // Only the per-user path is written, and any existing file there is replaced.
                File.WriteAllLines( GetFilePathConfigUSER(), lContent.ToArray() );
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the plugin download URL when the server answers the latestversion request with
        /// at most 20 characters, and null otherwise. For year "2015" the base update URL is used
        /// as is; any other year gets its own subfolder, for example "2014" gives base + "2014/".
        /// </summary>
        public static string GetUpdatePath(string i_sVERSION_LX_YEAR)
        {
            bool bNewUpdate = i_sVERSION_LX_YEAR == "2015";
            string sUpdatePathServer = null;            
            string sPathForUpdate;
            if (!bNewUpdate)
            {
                sPathForUpdate = m_sURL_UPDATE + i_sVERSION_LX_YEAR + "/";
            }
            else
            {
                sPathForUpdate = m_sURL_UPDATE;
            }

            WebClient wLatestVersionInterface = new WebClient();

            string sLatestVersionServer = null;
            try
            {
                string sLatestVersionUrl = sPathForUpdate + "latestversion?";
		        sLatestVersionServer = wLatestVersionInterface.DownloadString(sLatestVersionUrl);

                // A longer answer is not taken as a version string, so no path is returned.
                if (sLatestVersionServer.Length > 20)
                    sLatestVersionServer = null;
	        }
	        catch
	        {
	        }
	        if (sLatestVersionServer != null)
	        {
                sUpdatePathServer = sPathForUpdate + "plugin?";
            }

            return sUpdatePathServer;
        }

        /// <summary>
        /// Returns true when the server's version is newer than Program.m_sVERSION_NICE. It sets
        /// io_sUpdatePath to the server's plugin URL whenever the server answered and leaves it as
        /// "" otherwise. Before the check, it sends an identifier built from the API key and the
        /// system volume serial to the support URL.
        /// </summary>
        public static bool UpdateAvailable( out string io_sUpdatePath )
        {
            io_sUpdatePath = "";
            //check last execution time
            string sUpdatePath = GetFilePathUpdate();
            // The update file holds the DateTime ticks of the last successful check; a missing,
            // unreadable or non-numeric file lets the check run.
            if( File.Exists( sUpdatePath ) )
            {
                string sUpdate = null;
                try
                {
                    sUpdate = File.ReadAllText( sUpdatePath );
                }
                catch
                {
                }
                if( sUpdate != null )
                {
                    long lTicks = 0;
                    long.TryParse( sUpdate, out lTicks );
                    if( lTicks != 0 )
                    {
                        // Ticks outside DateTime's range leave dtLastExec at now, so now + 24
                        // hours is still ahead and the check is skipped, just as for any check
                        // within the last 24 hours.
                        DateTime dtNow = DateTime.Now;
                        DateTime dtLastExec = dtNow;
                        try
                        {
                            dtLastExec = new DateTime( lTicks );
                        }
                        catch { }
                        //add 24 hours
                        dtLastExec = dtLastExec.AddHours( 24 );
                        //compare dtNow >= dtLastExec
                        if( dtLastExec.CompareTo( dtNow ) > 0 )
                        {
                            return false;
                        }
                    }
                }

            }

            WebClient wLatestVersionInterface = new WebClient();


            //Get Api-key
            Config lxConf = new Config();
            // Read's result is ignored because only the API key field is used here; it stays null
            // if no file is found.
            lxConf.Read();
            string sServername = null;
            try
            {
                sServername = lxConf.m_sIts_ApiKey;
                if( !string.IsNullOrEmpty( sServername ) )
                {
                    // The key is used only if Check_API_Key accepts it; otherwise sServername is
                    // cleared and no support request is sent.
                    BelsaRix.ITS_API_2_0.SetAPIKey( sServername, Program.m_sVERSION_LX_YEAR + "-" + Program.m_sVERSION_NICE );
                    if( BelsaRix.ITS_API_2_0.Check_API_Key() )
                    {
                        using( SHA1CryptoServiceProvider sh = new SHA1CryptoServiceProvider() )
                        {
                            UTF8Encoding enc = new UTF8Encoding();
                            byte[] b = sh.ComputeHash( enc.GetBytes( sServername ) );
                        }
                    }
                    else
                    {
                        sServername = null;
                    }
                }
            }
            catch { }

            if( !string.IsNullOrEmpty( sServername ) )
            {
                //Get HD-Serial
                string sVolSerial = "";
                try
                {
                    // Only the drive letter of the system folder's root is kept, for example
                    // C:\Windows\system32 gives "C". The WMI loop then picks the logical disk
                    // whose DeviceID starts with that letter.
                    string sWindowsLocation = Environment.GetFolderPath( Environment.SpecialFolder.System );
                    sWindowsLocation = Path.GetPathRoot( sWindowsLocation );
                    if( !string.IsNullOrEmpty( sWindowsLocation ) )
                    {
                        sWindowsLocation = sWindowsLocation.Substring( 0, 1 ).ToUpper();
                    }
                    using( ManagementObjectSearcher driveSerialNumber = new ManagementObjectSearcher(
                    "SELECT * FROM win32_logicaldisk" ) )
                    using( ManagementObjectCollection rDrives = driveSerialNumber.Get() )
                    foreach( ManagementObject drive in rDrives )
                    using( drive )
                    {
                        string deviceId = (string) drive[ "DeviceID" ];

                        if( !string.IsNullOrEmpty( deviceId ) )
                        {
                            // The comparison uses only the first letter, uppercased on both sides,
                            // and the first match ends the search; with no match sVolSerial stays
                            // "".
                            if( deviceId.Substring( 0, 1 ).ToUpper() == sWindowsLocation )
                            {
                                sVolSerial = (string) drive[ "VolumeSerialNumber" ];
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                sVolSerial = HttpUtility.UrlEncode( sVolSerial );

                //Encode sServername
                string sAppName = HttpUtility.UrlEncode( Program.m_sVERSION_LX_YEAR + "-" + Program.m_sVERSION_NICE );

                // Each character of key + "__" + serial becomes its three-digit character code
                // through GetByteString, and the result is URL-encoded for the query.
                sServername = GetByteString( sServername + "__" + sVolSerial );
                sServername = HttpUtility.UrlEncode( sServername );

                try
                {
                    // The response is not used and any failure is ignored, so the update check
                    // below runs whether or not this request succeeds.
                    string sInterface = m_sURL_SUPPORT + "?a=" + "&b=" + sAppName + "&c=" + sServername;
                    wLatestVersionInterface.DownloadString( sInterface );
                }
                catch
                {
                }
            }

			// Here the year subfolder is added when Program.m_bUPDATE_2016 is set and left out
			// otherwise. This choice does not depend on GetUpdatePath's year test.
			bool bNewUpdate = Program.m_bUPDATE_2016;
			string sPathForUpdate;
			if (bNewUpdate)
			{
                sPathForUpdate = m_sURL_UPDATE + Program.m_sVERSION_LX_YEAR + "/";
            }
			else
			{
                sPathForUpdate = m_sURL_UPDATE;
            }

			string sLatestVersionServer = null;
			try
			{
                string sLatestVersionUrl = sPathForUpdate + "latestversion?";
                sLatestVersionServer = wLatestVersionInterface.DownloadString( sLatestVersionUrl );
            }
			catch( Exception )
			{
			}
			wLatestVersionInterface.Dispose();
			// Only a successful download leads to a version comparison and a new timestamp in the
			// update file; a failure leaves the file alone, so the next call retries.
			if( sLatestVersionServer != null )
			{
				bool bUpdate = false;

				io_sUpdatePath = sPathForUpdate + "plugin?";

				// Versions are compared part by part from the left, stopping at the first part
				// that differs. Server "1.3" against current "1.2.9": the first parts are both 1,
				// then 3 > 2 gives true. Server "1.2.3" against "1.2.4" gives false at the third
				// part.
				string[] aServerParts = sLatestVersionServer.Split( new char[] { '.' } );
				string[] aCurrentParts = Program.m_sVERSION_NICE.Split( new char[] { '.' } );
				// If the server version has more parts than the current one, no comparison is made
				// and the result is false.
				if( aServerParts.Length <= aCurrentParts.Length )
				{
					for( int i = 0; i < aServerParts.Length; i++ )
					{
						string sServerPart = aServerParts[ i ];
						string sCurrentPart = aCurrentParts[ i ];

						// int.TryParse sets its output to 0 on failure, so a non-numeric part
						// compares as 0, not -1.
						int iServerPart = -1;
						int iCurrentPart = -1;
						int.TryParse( sServerPart, out iServerPart );
						int.TryParse( sCurrentPart, out iCurrentPart );

						if( iCurrentPart > iServerPart )
						{
							bUpdate = false;
							break;
						}

						bUpdate = (iServerPart > iCurrentPart);

						if( bUpdate )
						{
							break;
						}
					}
				}

				try
				{
					// The timestamp is stored even when no update is found, which starts the next
					// 24-hour wait.
					File.WriteAllText( sUpdatePath, DateTime.Now.Ticks.ToString() );
				}
				catch
				{
				}

				return bUpdate;
			}

			return false;
		}

        /// <summary>
        /// Returns false only when HKEY_CLASSES_ROOT\iovis\shell\open\command has a default string
        /// value equal to the current exe path followed by a space and a quoted %1. A missing key,
        /// a non-string value or any registry error means registration is needed.
        /// </summary>
        public bool RegKeyNeeded()
        {
            RegistryKey reg = Registry.ClassesRoot;
            try
            {
                using( RegistryKey iovis = reg.OpenSubKey( "iovis" ) )
                if( iovis != null )
                {
                    using( RegistryKey shell = iovis.OpenSubKey( "shell" ) )
                    if( shell != null )
                    {
                        using( RegistryKey open = shell.OpenSubKey( "open" ) )
                        if( open != null )
                        {
                            using( RegistryKey command = open.OpenSubKey( "command" ) )
                            if( command != null )
                            {
                                object oVal = command.GetValue( "" );
                                if( oVal is string )
                                {
                                    // GetRegularExePath doubles each backslash for .reg syntax, so
                                    // the doubles are collapsed back to single backslashes to
                                    // match the value as the registry stores it.
                                    string sCommand = GetRegularExePath().Replace( "\\\\", "\\" ) + " \"%1\"";
                                    return (string) oVal != sCommand;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        protected string GetRegularExePath()
        {
            string sPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;

            sPath = sPath.Replace( "//", "/" );

            string sPathFile = "file://";
            if( sPath.StartsWith( sPathFile ) )
                sPath = sPath.Substring( sPathFile.Length );

            string sEXT_ADM = "-ADM.EXE";
            string sEXT = ".exe";
            // The ending test ignores case, but the replacement is always lowercase ".exe".
            if( sPath.ToUpperInvariant().EndsWith( sEXT_ADM ) )
            {
                sPath = sPath.Substring( 0, sPath.Length - sEXT_ADM.Length );
                sPath = sPath + sEXT;
            }

            // A string value in a .reg file needs its backslashes doubled; RegKeyNeeded undoes
            // this before comparing.
            sPath = sPath.Replace( "/", "\\\\" );

            return sPath;
        }

        /// <summary>
        /// Writes a .reg file that registers the iovis URL protocol with this exe as icon and open
        /// command, then starts regedit.exe on it. True means only that the file was written and
        /// regedit was started; the method neither waits for nor confirms the import.
        /// </summary>
        public bool CreateRegKey()
        {
            string sPath = GetRegularExePath();

            List<string> lLines = new List<string>();
            lLines.Add( "Windows Registry Editor Version 5.00" );
            lLines.Add( "" );
            lLines.Add( "[HKEY_CLASSES_ROOT\\iovis]" );
            lLines.Add( "@=\"URL:IOVIS AlroTra-Lexware Interface\"" );
            lLines.Add( "\"URL Protocol\"=\"\"" );
            lLines.Add( "" );
            lLines.Add( "[HKEY_CLASSES_ROOT\\iovis\\DefaultIcon]" );
            // ",1" selects the icon at index 1 in the exe as the protocol's icon.
            lLines.Add( "@=\"" + sPath + ",1\"" );
            lLines.Add( "" );
            lLines.Add( "[HKEY_CLASSES_ROOT\\iovis\\shell]" );
            lLines.Add( "@=\"open\"" );
            lLines.Add( "" );
            lLines.Add( "[HKEY_CLASSES_ROOT\\iovis\\shell\\open]" );
            lLines.Add( "" );
            lLines.Add( "[HKEY_CLASSES_ROOT\\iovis\\shell\\open\\command]" );
            // Produces @="<path> \"%1\"", which regedit stores as the path followed by a quoted
            // %1, the exact value RegKeyNeeded compares against.
            lLines.Add( "@=\"" + sPath + " \\\"%1\\\"\"" );
            
            try
            {
                string sPathReg = GetFilePathReg();

                File.WriteAllLines( sPathReg, lLines.ToArray() );

                Process.Start( new ProcessStartInfo()
                                {
                                    FileName  = "regedit.exe",
                                    Arguments = sPathReg,
                                } );

            }
            catch
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Writes the value only when it is absent or is a different string; an existing value of
		/// another type is left unchanged.
		/// </summary>
		protected void SetRegKeyString( RegistryKey i_rKey, string i_sKey, string i_sValue )
		{
			// check if it is the same already
			Object o = i_rKey.GetValue( i_sKey );

			if( o == null  ||  (o is string  &&  (string)o != i_sValue)  )
			{
				i_rKey.SetValue( i_sKey, i_sValue );
			}
		}

        /// <summary>
        /// Settings file in the Program.GetPath folder, read by Read only as a fallback.
        /// </summary>
        private string GetFilePathConfigOld()
        {
            return Path.Combine( Program.GetPath(), m_sFILENAME_CONFIG );
        }

        private string GetFilePathConfigUSER()
        {
            return Path.Combine( Program.GetPath_USER_APP_DATA(), m_sFILENAME_CONFIG );
        }

        private string GetFilePathReg()
        {
            return Path.Combine( Program.GetPath_PROGRAM_DATA(), m_sFILENAME_REG );
        }

        private static string GetFilePathUpdate()
        {
            return Path.Combine( Program.GetPath_PROGRAM_DATA(), m_sFILENAME_UPDATE );
        }


		private string FormatLine(string i_sName, string i_sValue)
		{
			return i_sName + "=" + i_sValue;
		}


        /// <summary>
        /// Turns each character into five digits: its UTF-16 code padded to five decimal places,
        /// with each digit replaced through m_saMASK_ENC. Example: 'A' is 65, giving "00065", which
        /// masks to "00029". Codes go up to 65535, so five digits always suffice and the output is
        /// five times the input length.
        /// </summary>
        private string Mask( string i_sUnmasked )
        {
            if( i_sUnmasked == null )
                return null;

            StringBuilder sb = new StringBuilder( i_sUnmasked.Length * 5 );
            for( int i = 0; i < i_sUnmasked.Length; i++ )
            {
                int i1 = i_sUnmasked[ i ];
                string s1 = i1.ToString().PadLeft( 5, '0' );
                for( int k = 0; k < s1.Length; k++ )
                {
                    char c = s1[ k ];
                    int i2 = 0;
                    int.TryParse( c.ToString(), out i2 );
                    sb.Append( m_saMASK_ENC[ i2 ] );
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reverses Mask: it takes five-digit groups, maps each digit through m_saMASK_DEC and
        /// turns the resulting number back into a character. For example, "00029" gives 65, which
        /// is 'A'.
        /// </summary>
        private string Unmask( string i_sMasked )
        {
            if (i_sMasked == null)
				return null;

			// Version 1 files stored secrets as plain text, so they are returned unchanged.
			if( m_sVersion == m_sVERSION_1 )
				return i_sMasked;

			StringBuilder sb1 = new StringBuilder( i_sMasked.Length / 3 );
            StringBuilder sb2 = new StringBuilder( 5 );

            // The loop bound drops a trailing group of fewer than five digits, so an input whose
            // length is not a multiple of five loses that last partial group.
            for( int i = 0; i < i_sMasked.Length - 4; i += 5 )
            {
                string s1 = i_sMasked.Substring( i, 5 );
                sb2.Clear();
                foreach( char c in s1 )
                {
                    // A non-digit character parses as 0 and so maps to the digit 0.
                    int i2 = 0;
                    int.TryParse( c.ToString(), out i2 );
                    sb2.Append( m_saMASK_DEC[ i2 ] );
                }
                string s2 = sb2.ToString();
                int i4 = 0;
                int.TryParse( s2, out i4 );
                char c3 = 'X';
                // Five digits can reach 99999, beyond a char's range, so such a group becomes 'X'
                // instead of throwing.
                if( i4 >= 0  &&  i4 <= 65535 )
                {
                    c3 = (char)i4;
                }
                sb1.Append( c3 );
            }

            return sb1.ToString();
        }

		/// <summary>
		/// Stores the enum as its integer text, the form ParseEnumValue reads back.
		/// </summary>
		private string GetEnumValue(eMode i_eMode)
		{
			int i = 0;
			try
			{
				i = (int)i_eMode;
			}
			catch
			{
			}
			return i.ToString();
		}

		/// <summary>
		/// Text that is not an integer gives 0. An integer outside the defined eMode values is kept
		/// as that number, since casting an int to an enum does not check the range.
		/// </summary>
		private eMode ParseEnumValue(string i_sMode)
		{
			int imode = 0;
			int.TryParse(i_sMode, out imode);
			eMode emode = eMode.Ask;
			try
			{
				emode = (eMode)imode;
			}
			catch
			{
			}
			return emode;
		}

		private string GetEnumValuePic(ePicture i_ePicture)
		{
			int i = 0;
			try
			{
				i = (int)i_ePicture;
			}
			catch {
			}
			return i.ToString();
		}

		/// <summary>
		/// Same rule for pictures: unparseable text gives (ePicture)0, and any other integer is
		/// kept as it is.
		/// </summary>
		private ePicture ParseEnumValuePic(string i_sPicture)
		{
			int ipic = 0;
			int.TryParse(i_sPicture, out ipic);
			ePicture epic = ePicture.None;
			try
			{
				epic = (ePicture)ipic;
			}
			catch
			{
			}
			return epic;
		}

        private string GetEnumValuePrice( ePriceGroup i_ePriceGroup )
        {
            int i = 0;
            try
            {
                i = (int)i_ePriceGroup;
            }
            catch
            {
            }
            return i.ToString();
        }

        /// <summary>
        /// Unparseable text gives (ePriceGroup)0, not the eprice default, and out-of-range integers
        /// are kept; GetPriceGroupInt clamps such values.
        /// </summary>
        private ePriceGroup ParseEnumValuePrice( string i_sPriceGroup )
        {
            int iprice = 0;
            int.TryParse( i_sPriceGroup, out iprice );
            ePriceGroup eprice = ePriceGroup.One;
            try
            {
                eprice = (ePriceGroup)iprice;
            }
            catch
            {
            }
            return eprice;
        }


        /// <summary>
        /// Looks up a stored gross profit key by linear search; an unknown or null key returns a
        /// pair of two empty strings.
        /// </summary>
        public static KeyValuePair<string, string> GetGrossProfitType(string i_sType)
        {
            foreach (KeyValuePair<string, string> kvType in Config.m_aGROSS_PROFIT)
            {
                if( kvType.Key == i_sType )
                    return kvType;
            }
            return new KeyValuePair<string, string>( "", "" );
        }

        public ePriceGroup GetPriceGroup()
        {
            return m_eIm_PriceGroup;
        }

        /// <summary>
        /// Clamps the stored price group to the One..Three range and falls back to One for anything
        /// outside it, for example a value of 7 read from a file.
        /// </summary>
        public int GetPriceGroupInt()
        {
            int iPriceGroup = (int)m_eIm_PriceGroup;
            if( iPriceGroup < (int)ePriceGroup.One  ||  iPriceGroup > (int)ePriceGroup.Three )
                iPriceGroup = (int)ePriceGroup.One;
            return iPriceGroup;
        }


        /// <summary>
        /// Writes each character as its decimal code padded to three digits, for example "A_" gives
        /// "065095". Convert.ToByte throws OverflowException for characters above 255.
        /// </summary>
        protected static string GetByteString( string i_sString )
        {
            StringBuilder sb = new StringBuilder( i_sString.Length * 2 );

            for( int i = 0; i < i_sString.Length; i++ )
            {
                string ByteString = Convert.ToByte( i_sString.ElementAt( i ) ).ToString();
                ByteString = ByteString.PadLeft( 3, '0' );
                sb.Append( ByteString );
            }

            return sb.ToString();
        }
    }
}
