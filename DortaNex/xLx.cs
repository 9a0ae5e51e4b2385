/*
 * Static facade over a Lexware company database reached through SQLAnywhereConnection, with
 * lookups and inserts for products, suppliers, orders, documents, pictures and number ranges, plus
 * helpers that format numbers and add or remove VAT. All state lives in static fields: the
 * database credentials, the short version year, the selected company, shared table objects and
 * company settings that are loaded lazily on first use. ClearCache empties the lazy settings and
 * refreshes the tables. Credentials and the version year are set before SetLXG_FIRMA opens the
 * company connection and before LxIsVersionSupported checks the database. Errors and info go to
 * the message handler when one is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using DortaNex.SQLAnywhere;
using DortaNex.Tables;
using Lexware.Common;

namespace DortaNex
{
    public class xLx
    {
		public const String m_sALROTRA = "AlroTra";
		public const String m_sALROTRA_GMBH = "AlroTra GmbH";
		public static Boolean m_bWriteUpdate = true;
		/// <summary>
		/// Read once, when the type is initialized, from the current UI culture; a later culture
		/// change does not update it.
		/// </summary>
		public static String m_sDECIMAL_SEP = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
		public static String m_sGROUP_SEP = CultureInfo.CurrentUICulture.NumberFormat.NumberGroupSeparator;
		public static String m_sUnitDefault = "Stück";
		
		/// <summary>
		/// Optional sink for the Print* and LogDebug methods; while it is null their messages are
		/// dropped.
		/// </summary>
		private static iMessageHandler m_rMessageHandler;
		private static String m_sLX_PATH_DATA;
		private static String m_sLx_DbLoginPassword;
		private static String m_sLx_DbUserName;
		private static String m_sLx_DbUserPassword;
		/// <summary>
		/// Two-character short form of the version year, set by SetLX_VERSION_YEAR;
		/// LxIsVersionSupported throws while it is null or empty.
		/// </summary>
		private static String m_sLX_DB_VERSION;
		/// <summary>
		/// Numeric form of the short year; stays 0 if those two characters do not parse.
		/// </summary>
		private static Int32 m_iLX_DB_VERSION;
		private static String m_sLXG_FIRMA;
		private static String m_sFK_Warengruppe;
		private static String m_sCurrency;
		/// <summary>
		/// 0 means not yet loaded. After C_GetPriceDecimals runs it is always between 2 and 4, so 0
		/// works as the reset marker used by ClearCache.
		/// </summary>
		private static Int32 m_iPriceDecimals;
		/// <summary>
		/// These flag caches hold the raw setting text, null until loaded; only the value "1"
		/// counts as true.
		/// </summary>
		private static String m_sStockAllowNegative;
		private static String m_sHasGrossPrices;
		private static String m_sHasGrossProfit;
		private static String m_sHasSerialNoMgmt;

		/// <summary>
		/// Table objects are shared by every call and reloaded together by ClearCache.
		/// </summary>
		private static Company_LX m_rT_CompanyLX = new Company_LX();
		private static Company_FK m_rT_CompanySettings = new Company_FK();
		private static CompanyConfig m_rT_CompanyConfig = new CompanyConfig();
		private static Company_LXG m_rT_Company = new Company_LXG();
		private static Customer m_rT_Customer = new Customer();
		private static NumberRange m_rT_NumberRange = new NumberRange();
		private static Order m_rT_Order = new Order();
		private static Product m_rT_Product = new Product();
		private static Supplier m_rT_Supplier = new Supplier();
		private static Document m_rT_Document = new Document();
		private static Barcode m_rT_Barcode = new Barcode();
		private static StockJournal m_rT_StockJournal = new StockJournal();
		private static Picture m_rT_Picture = new Picture();
		/// <summary>
		/// Cached supplier number of the company named m_sALROTRA_GMBH; null or "" means it is
		/// looked up again.
		/// </summary>
		private static String m_sAlroTraSupplierNo = null;

		//--------------------------------------------------------------------------------
		// API general
		//--------------------------------------------------------------------------------
		
		public static void ClearCache()
		{
			// Resets only the lazily loaded values. Credentials, version, selected company and
			// FK_Warengruppe are kept, so the connection setup does not need repeating.
			m_sLX_PATH_DATA = null;
			m_sCurrency = null;
			// Zero makes C_GetPriceDecimals read the setting again on its next call.
			m_iPriceDecimals = 0;
			m_sStockAllowNegative = null;
			m_sHasGrossPrices = null;
			m_sHasGrossProfit = null;
			m_sHasSerialNoMgmt = null;
			m_sAlroTraSupplierNo = null;

			m_rT_CompanyLX.Refresh();
			m_rT_CompanySettings.Refresh();
			m_rT_CompanyConfig.Refresh();
			m_rT_Company.Refresh();
			m_rT_Customer.Refresh();
			m_rT_NumberRange.Refresh();
			m_rT_Order.Refresh();
			m_rT_Product.Refresh();
			m_rT_Supplier.Refresh();
			m_rT_Document.Refresh();
			m_rT_Barcode.Refresh();
			m_rT_StockJournal.Refresh();
			m_rT_Picture.Refresh();

			// The singleton tables used elsewhere are refreshed too, so that no lookup serves rows
			// from before the reset.
			Tables.ArticleGroup.GetInstance().Refresh();
			Tables.Customer.GetInstance(true).Refresh();
			Tables.Supplier.GetInstance().Refresh();
		}

		public static void SetMessageHandler(iMessageHandler i_rMessageHandler)
		{
			m_rMessageHandler = i_rMessageHandler;
		}

		public static void CloseDBConnection()
		{
			SQLAnywhereConnection.Close();
		}

		public static void LxResetDbCredentials()
		{
			m_sLx_DbLoginPassword = null;
			m_sLx_DbUserName = null;
			m_sLx_DbUserPassword = null;
		}

		public static void LxSetDbLoginPassword(String i_sPassword)
		{
			m_sLx_DbLoginPassword = i_sPassword;
		}

		public static void LxSetDbUser(String i_sUsername, String i_sPassword)
		{
			m_sLx_DbUserName = i_sUsername;
			m_sLx_DbUserPassword = i_sPassword;
		}

		public static void SetLX_VERSION_YEAR(String i_sLX_VERSION_YEAR)
		{
			if (i_sLX_VERSION_YEAR.Length != 4 || !i_sLX_VERSION_YEAR.StartsWith("20"))
				throw new Exception("Lexware Jahr ungültig: " + i_sLX_VERSION_YEAR);

			// Keeps only the last two characters of the year, which must be four characters
			// starting with "20"; the short form is what LxIsVersionSupported compares against the
			// start of the database version.
			m_sLX_DB_VERSION = i_sLX_VERSION_YEAR.Substring(2, 2);
			// The result of TryParse is ignored; characters that are not digits leave the int at 0
			// while the string form is still kept.
			Int32.TryParse(m_sLX_DB_VERSION, out m_iLX_DB_VERSION);
		}

		public static String GetLX_DB_VERSION()
		{
			return m_sLX_DB_VERSION;
		}

		public static Int32 GetLX_DB_VERSION_INT()
		{
			return m_iLX_DB_VERSION;
		}

		public static Boolean SetLXG_FIRMA(String i_sLXG_FIRMA)
		{
			// Stored before connecting, so GetLXG_FIRMA returns the new value even when the
			// connection fails and false is returned.
			m_sLXG_FIRMA = i_sLXG_FIRMA;

			try
			{
				//init connection
				SQLAnywhereConnection.SetSQLAnywhereConnection(m_sLx_DbLoginPassword);

				//set for lexware
				SQLAnywhereConnection.SetSQLAnywhereConnection(m_sLXG_FIRMA, m_sLx_DbLoginPassword, m_sLx_DbUserName, m_sLx_DbUserPassword);

				return true;
			}
			catch (Exception e)
			{
				// Failures are reported through the handler rather than thrown, so callers must
				// check the returned flag.
				PrintError(e);
			}

			return false;
		}

		public static String GetLXG_FIRMA()
		{
			return m_sLXG_FIRMA;
		}

		public static void SetFK_Warengruppe(String i_sFK_Warengruppe)
		{
			m_sFK_Warengruppe = i_sFK_Warengruppe;
		}

		public static String GetFK_Warengruppe()
		{
			return m_sFK_Warengruppe;
		}

		public static void PrintInfo(String i_sInfo)
		{
			if (m_rMessageHandler != null)
				m_rMessageHandler.ShowInfo(i_sInfo);
		}

		public static void PrintError(String i_sError)
		{
			if (m_rMessageHandler != null)
				m_rMessageHandler.ShowError(i_sError);
		}

		public static void PrintError(Exception e)
		{
			if (m_rMessageHandler != null)
				m_rMessageHandler.ShowError(e);
		}

		public static void LogDebug(String i_sDebug)
		{
			if (m_rMessageHandler != null)
				m_rMessageHandler.LogDebug(i_sDebug);
		}

		/// <summary>
		/// Pads the decimal part of a comma-separated number with zeros up to i_iDecimals places
		/// and never shortens it. l_iLength is taken before a missing comma is added. "12,5" with 2
		/// decimals: comma at 2, 2 &gt;= 4-2, padded to length 5, giving "12,50". "12" becomes
		/// "12," with l_iLength still 2, and is padded to "12,00". "12,3456" stays as it is because
		/// 2 &lt; 7-2.
		/// </summary>
		public static String NumberPad(String i_sNumber, Int32 i_iDecimals)
		{
			Int32 l_iFoundAtIndex = i_sNumber.IndexOf(',');

			Int32 l_iLength;

			l_iLength = i_sNumber.Length;

			if (l_iFoundAtIndex == -1)
			{
				i_sNumber = i_sNumber + ",";
				l_iFoundAtIndex = i_sNumber.IndexOf(',');
			}

			if ((l_iFoundAtIndex != -1) && (l_iFoundAtIndex >= (l_iLength - i_iDecimals)))
				i_sNumber = i_sNumber.PadRight(l_iFoundAtIndex + i_iDecimals + 1, '0');

			return i_sNumber;
		}

		public static String String2String(string i_sNumber)
		{
			// Turns a comma decimal mark into a dot, the form Decimal2String hands out.
			i_sNumber = i_sNumber.Replace(',', '.');

			return i_sNumber;
		}

		public static Decimal String2Decimal(string i_sNumber)
		{
			Decimal l_dNumber;

			i_sNumber = i_sNumber.Replace('.', ','); //is needed to parse double properly.
			// Parsing uses the current culture. When parsing fails the result is ignored and 0 is
			// returned, so bad input reads as zero.
			Decimal.TryParse(i_sNumber, out l_dNumber);

			return l_dNumber;
		}

		public static String Decimal2String(decimal i_dNumber, int i_iDigits = -1)
		{
			// A digit count of -1 means using the company's price decimals. Math.Round rounds
			// halves to even, so 12.345 at 2 places gives 12.34. decimal.ToString() writes no
			// group separators, so after replacing commas "12,34" becomes "12.34".
			i_dNumber = Math.Round(i_dNumber, i_iDigits == -1 ? C_GetPriceDecimals() : i_iDigits);

			return String2String(i_dNumber.ToString());
		}

		public static Decimal AddVAT(decimal i_dNumber, Double i_dVat, Boolean i_bForce = false)
		{
			// The non-short-circuit | always calls C_HasGrossPrices. VAT is added when prices are
			// stored net, or whenever i_bForce is set. Net 100 at 19 gives 100 * 1.19 = 119.
			// Either way the result is rounded to the price decimals.
			if (!C_HasGrossPrices() | i_bForce)
			{
				var tax = 1 + ((decimal)i_dVat / 100);
				i_dNumber *= tax; // if product price is not yet the gross price add VAT
			}

			return Math.Round(i_dNumber, C_GetPriceDecimals());
		}

		public static Decimal SubtractVAT(decimal i_dNumber, Double i_dVat)
		{
			// Mirror of AddVAT without a force flag: 119 at 19 gives 119 / 1.19 = 100. With gross
			// prices configured the value is only rounded.
			if (!C_HasGrossPrices())
			{
				var tax = 1 + ((decimal)i_dVat / 100);
				i_dNumber /= tax; // remove VAT to get net price
			}

			return Math.Round(i_dNumber, C_GetPriceDecimals());
		}

		/// <summary>
		/// Builds the current local date as year-month-day joined by "-", with month and day padded
		/// to two digits (3 becomes "03"). The time part is always "00:00:00".
		/// </summary>
		public static String GetDate()
		{
			Int32[] l_iaDate;
			String[] l_saDate;
			String[] l_saTime;
			DateTime localDate = DateTime.Now;
			
			l_iaDate = new[] {localDate.Year, localDate.Month, localDate.Day};
			l_saDate = new String[l_iaDate.Length];
			
			for (Int32 i = 0; i < l_iaDate.Length; i++)
				l_saDate[i] = l_iaDate[i].ToString().PadLeft(2, '0');

			l_saTime = new[] {"00", "00", "00"};

			return String.Join("-",l_saDate) + " " + String.Join(":",l_saTime);
		}

		public static String LimitLength(String i_sString, Int32 i_iLength)
		{
			// A null string passes through unchanged; only longer strings are cut to i_iLength
			// characters.
			if (i_sString != null && i_sString.Length > i_iLength)
				i_sString = i_sString.Substring(0, i_iLength);

			return i_sString;
		}

		//--------------------------------------------------------------------------------
		// API extended
		//--------------------------------------------------------------------------------

		public static String LxGetProgramPath()
		{
			// The registry keys are read on every call; the client path is then taken from the
			// field this read fills.
			SystemWin.RegistryReader.GetLexRegistryKeys();

			return SystemWin.RegistryReader.m_sLexPath_Client;
		}

		public static Boolean LxHasDbLoginPassword()
		{
			return Tools.HasDbPassword();
		}

		public static String LxEncryptLoginPassword(String i_sPassword)
		{
			// Null or empty input gives "", while an exception from the encoder gives null, so
			// callers can tell the two cases apart.
			if (String.IsNullOrEmpty(i_sPassword))
				return "";

			String l_sPassword = null;

			try
			{
                l_sPassword = EncodeString(i_sPassword);
            }
			catch (Exception)
			{
			}

			return l_sPassword;
		}

		private static String EncodeString(string i_sString)
		{
			return Encryption.EncodeString(i_sString);
		}

		public static String LxDecryptLoginPassword(String i_sPassword)
		{
			// Same contract as LxEncryptLoginPassword: "" for empty input, null when decoding
			// throws.
			if (String.IsNullOrEmpty(i_sPassword))
				return "";

			String l_sPassword = null;

			try
			{
                l_sPassword = DecodeString(i_sPassword);
			}
			catch (Exception)
			{
			}

			return l_sPassword;
		}

		private static String DecodeString(string i_sString)
		{
			return Encryption.DecodeString(i_sString);
		}

		public static void LxIsDBAlive()
		{
			// Reconnects with only the login password while no company is selected, otherwise with
			// the company and user credentials. There is no catch here, so connection errors reach
			// the caller.
			var l_sFirma = GetLXG_FIRMA();

			if (l_sFirma == null)
				SQLAnywhereConnection.SetSQLAnywhereConnection(m_sLx_DbLoginPassword);
			else
				SQLAnywhereConnection.SetSQLAnywhereConnection(l_sFirma, m_sLx_DbLoginPassword, m_sLx_DbUserName, m_sLx_DbUserPassword);
		}

		public static Boolean LxHasSupervisor()
		{
			return SQLAnywhereConnection.HasSupervisorLogin(m_sLx_DbUserName);
		}

		private static Company_LXG_I LxGetCompany()
		{
			// The company row is read after SetLXG_FIRMA(null) and the saved company is set again
			// afterwards, which re-runs both connection steps each time. A failure in either call
			// is only reported, since SetLXG_FIRMA catches its own exceptions.
			String l_sFirma = GetLXG_FIRMA();

			SetLXG_FIRMA(null);
			Company_LXG_I l_rRow = m_rT_Company.GetByPath(l_sFirma);
			SetLXG_FIRMA(l_sFirma);

			return l_rRow;
		}

		public static String LxGetCompanyName()
		{
			// Unlike LxGetCompany, this looks up the row on the current connection without
			// switching the company.
			var l_rRow = m_rT_Company.GetByPath(GetLXG_FIRMA());

			return l_rRow == null ? null : l_rRow.GetName();
		}

		public static Boolean LxIsVersionSupported()
		{
			if (String.IsNullOrEmpty(m_sLX_DB_VERSION))
				throw new Exception("Lexware Version nicht gesetzt.");

			Company_LXG_I l_rRow = LxGetCompany();

			if (l_rRow != null)
			{
				String l_sDbVersion = l_rRow.GetDBVersion();
				// Supported only when the stored version is exactly four characters, begins with
				// the two-character year from SetLX_VERSION_YEAR and equals the "new" version
				// column. A missing company row also gives false.
				if (l_sDbVersion.Length == 4 && l_sDbVersion.StartsWith(m_sLX_DB_VERSION) && l_sDbVersion == l_rRow.GetDBVersionNew())
					return true;
			}
			return false;
		}

		public static String LxGetDBVersion(out String io_sVersionNew)
		{
			// Both the return value and the out value are "<unbekannt>" when the company row is
			// missing.
			io_sVersionNew = "<unbekannt>";

			Company_LXG_I l_rRow = LxGetCompany();

			if (l_rRow != null)
			{
				String l_sDbVersion = l_rRow.GetDBVersion();
				io_sVersionNew = l_rRow.GetDBVersionNew();
				return l_sDbVersion;
			}
			return "<unbekannt>";
		}

		public static Boolean LxRunningBackupDB()
		{
			return Tools.RunningBackupDB();
		}

		//--------------------------------------------------------------------------------
		// API product data
		//--------------------------------------------------------------------------------

		public static String GetPath_LXDATEN_BILDER()
		{
			// Resolved once and cached: <Lexware data path>\faktura pro\Bilder\<company>. When the
			// registry gives no path or the folder does not exist, "" is cached, so the check is
			// not repeated until ClearCache.
			if (m_sLX_PATH_DATA == null)
			{
				SystemWin.RegistryReader.GetLexRegistryKeys();
				String l_sPath = SystemWin.RegistryReader.m_sLexDataPath;

				if (!String.IsNullOrEmpty(l_sPath))
				{
					l_sPath = Path.Combine(l_sPath, "faktura pro", "Bilder", GetLXG_FIRMA());

					if (Directory.Exists(l_sPath))
						m_sLX_PATH_DATA = l_sPath;
				}

				if (m_sLX_PATH_DATA == null)
					m_sLX_PATH_DATA = "";
			}
			
			return m_sLX_PATH_DATA;
		}

		public static KeyValuePair<String, String> GetIDNextArticle()
		{
			return GetIDNext("ART");
		}

		public static Boolean SetIDNextArticle(String i_sValue)
		{
			return SetIDNext("ART", i_sValue);
		}

		public static KeyValuePair<String, String> GetIDNextSupplier()
		{
			return GetIDNext("LIEF");
		}

		public static Boolean SetIDNextSupplier(String i_sValue)
		{
			return SetIDNext("LIEF", i_sValue);
		}

		public static KeyValuePair<String, String> GetIDNextOrder()
		{
			return GetIDNext("AG");
		}

		public static Boolean SetIDNextOrder(String i_sValue)
		{
			return SetIDNext("AG", i_sValue);
		}

		/// <summary>
		/// The type is the short description of the number range, such as "ART", "LIEF" or "AG".
		/// The result is (range ID, current number + 1): a current number of 41 gives "42". An
		/// unknown range gives ("", "").
		/// </summary>
		public static KeyValuePair<String, String> GetIDNext(String i_sType)
		{
			NumberRangeI l_rRow;
			KeyValuePair<String, String> l_rKeyValue = new KeyValuePair<String, String>("", "");

			l_rRow = m_rT_NumberRange.GetByDescriptionShort(i_sType);
			if (l_rRow != null)
			{
				String l_sNext = (l_rRow.GetCurrentNo() + 1).ToString();
				l_rKeyValue = new KeyValuePair<String, String>(l_rRow.GetID(), l_sNext);
			}
			
			return l_rKeyValue;
		}

		public static Boolean SetIDNext(String i_sType, String i_sValue)
		{
			// Values that are not numeric are skipped and reported as success.
			if (!Tools.IsNumeric(i_sValue))
				return true;

			NumberRangeI l_rRow;

			l_rRow = m_rT_NumberRange.GetByDescriptionShort(i_sType);

			// An unknown range gives false. A range whose counting flag is not "1" counts as
			// success without writing; Update runs only when the flag is "1".
			if (l_rRow != null)
				if (l_rRow.GetDoCount() != "1" || m_rT_NumberRange.Update(l_rRow, i_sValue))
					return true;
			return false;
		}

		public static KeyValuePair<String, String>[] GetCompanies()
		{
			return m_rT_Company.GetAllPath_Names();
		}

		public static KeyValuePair<String, String> GetProduct(String i_sAlroTra_PID)
		{
			ProductI l_rRow;
			KeyValuePair<String, String> l_rKeyValue = new KeyValuePair<String, String>("", "");

			l_rRow = m_rT_Product.GetByAlroTra_PID(i_sAlroTra_PID);
			if (l_rRow != null)
				l_rKeyValue = new KeyValuePair<String, String>(l_rRow.GetArticleNo(), l_rRow.GetArticleName());

			return l_rKeyValue;
		}

		public static String[] GetAlroTraPIDsAll()
		{
			return m_rT_Product.GetAllAlroTraPIDs();
		}

		public static KeyValuePair<String, String>[] GetCustomers()
		{
			return m_rT_Customer.GetAllID_Names();
		}

		public static KeyValuePair<String, String> GetCustomer(String i_sCustomerNo)
		{
			CustomerI l_rRow;
			KeyValuePair<String, String> l_rKeyValue = new KeyValuePair<String, String>("", "");

			l_rRow = m_rT_Customer.GetByCustomerNo(i_sCustomerNo);
			if (l_rRow != null)
				l_rKeyValue = new KeyValuePair<String, String>(l_rRow.GetCustomerNo(), l_rRow.GetMatchcode());

			return l_rKeyValue;
		}

		public static KeyValuePair<String, String>[] GetProducts()
		{
			return m_rT_Product.GetAllID_Names();
		}

		public static KeyValuePair<String, String>[] GetProductsByArticleGroup(String i_sArticleGroupID)
		{
			return m_rT_Product.GetAllID_Names(i_sArticleGroupID);
		}

		public static KeyValuePair<String, String>[] GetArticleGroups()
		{
			return Tables.ArticleGroup.GetInstance().GetAllID_Names();
		}

		public static KeyValuePair<String, String>[] GetArticleGroupChildren(String i_sParentID)
		{
			return Tables.ArticleGroup.GetInstance().GetAllID_Names(i_sParentID);
		}

		/// <summary>
		/// Falls back to the code "978" when no company row or currency is found; the fallback is
		/// cached like a real value.
		/// </summary>
		public static String C_GetCurrency()
		{
			if (m_sCurrency == null)
			{
				Company_LX_I l_rRow = m_rT_CompanyLX.GetFirstRow();
				if (l_rRow != null)
					m_sCurrency = l_rRow.GetCurrency();

				if (m_sCurrency == null)
					m_sCurrency = "978";
			}

			return m_sCurrency;
		}

		public static Int32 C_GetPriceDecimals()
		{
			if (m_iPriceDecimals == 0)
			{
				Company_FK_I l_rRow = m_rT_CompanySettings.GetFirstRow();
				if (l_rRow != null)
					Int32.TryParse(l_rRow.GetPriceDecimals(), out m_iPriceDecimals);

				if (m_iPriceDecimals < 2)
					m_iPriceDecimals = 2;

				if (m_iPriceDecimals > 4)
					m_iPriceDecimals = 4;
			}
			return m_iPriceDecimals;
		}

		public static Boolean C_StockAllowNegative()
		{
			// When no settings row exists the cache stays null, so the query runs again on each
			// call and false is returned.
			if (m_sStockAllowNegative == null)
			{
				Company_FK_I l_rRow = m_rT_CompanySettings.GetFirstRow();
				if (l_rRow != null)
					m_sStockAllowNegative = l_rRow.GetStockAllowNegative();
			}
			return m_sStockAllowNegative == "1";
		}

		public static Boolean C_HasGrossPrices()
		{
			if (m_sHasGrossPrices == null)
			{
				Company_FK_I l_rRow = m_rT_CompanySettings.GetFirstRow();
				if (l_rRow != null)
					m_sHasGrossPrices = l_rRow.GetHasGrossPrices();
			}
			return m_sHasGrossPrices == "1";
		}

		public static Boolean C_HasGrossProfit()
		{
			if (m_sHasGrossProfit == null)
			{
				Company_FK_I l_rRow = m_rT_CompanySettings.GetFirstRow();
				if (l_rRow != null)
					m_sHasGrossProfit = l_rRow.GetGrossProfit();
			}
			return m_sHasGrossProfit == "1";
		}

		public static Boolean C_HasSerialNumberMgmt()
		{
			if (m_sHasSerialNoMgmt == null)
			{
				// Read from the company config rather than the first settings row.
				CompanyConfigI l_rRow = m_rT_CompanyConfig.GetSerialNo();
				if (l_rRow != null)
					m_sHasSerialNoMgmt = l_rRow.GetState();
			}
			return m_sHasSerialNoMgmt == "1";
		}

		//--------------------------------------------------------------------------------
		// API remote order
		//--------------------------------------------------------------------------------

		public static String OrderGet(String i_sOrderNo)
		{
			OrderI l_rRow;
			String l_sOrderNo = null;

			l_rRow = m_rT_Order.GetByOrderNo(i_sOrderNo);
			if (l_rRow != null)
				l_sOrderNo = l_rRow.GetOrderNo();

			return l_sOrderNo;
		}

		/// <summary>
		/// Each product array holds the AlroTra PID, sell price, quantity and an optional name at
		/// [0]..[3].
		/// </summary>
		public static Boolean OrderInsert(String i_sOrderNo, String i_sCustomerNo, String i_sCustomerMatchcode, List<String[]> i_saaProducts, String[] i_saAddressBuyer, String i_sSumNet, String i_sSumGross, String i_sSumVAT)
		{
			Decimal l_dDelta = 0.0m;
			String l_sDebtorNo = null;
			String l_sCurrency = null;

			// Debtor number and currency stay null for an unknown customer and are passed to the
			// order insert as null.
			CustomerI l_rCustomerRow = m_rT_Customer.GetByCustomerNo(i_sCustomerNo);
			if (l_rCustomerRow != null)
			{
				l_sDebtorNo = l_rCustomerRow.GetDebitorNo();
				l_sCurrency = l_rCustomerRow.GetCurrency();
			}

			List<String[]> l_rNew_saaProducts = new List<String[]>();
			List<ProductI> l_raProducts = new List<ProductI>();

			// Builds two lists that stay index-aligned for InsertPositions: the input array and
			// its product row. A PID that is given but not found in Lexware is dropped from both,
			// so that position is not inserted.
			foreach (String[] l_saProduct in i_saaProducts)
			{
				String l_sAlroTraPID = l_saProduct[0];

				if (l_sAlroTraPID != null && l_sAlroTraPID != "")
				{
					ProductI l_rRow = m_rT_Product.GetByAlroTra_PID(l_sAlroTraPID);

					if (l_rRow != null)
					{
						l_rNew_saaProducts.Add(l_saProduct);
						l_raProducts.Add(l_rRow);

						// Each found product adds its profit to the order: sell price * quantity -
						// quantity * average purchase price. Price "10.00", quantity "3" and
						// average "6" add 30 - 18 = 12.
						Decimal l_dPriceSell = String2Decimal(l_saProduct[1]);
						Decimal l_dPriceSum = l_dPriceSell * String2Decimal(l_saProduct[2]);

						String l_sPricePurchase = l_rRow.GetProductSupply().GetPriceAverage();
						Decimal l_dGrossProfit = l_dPriceSum - String2Decimal(l_saProduct[2]) * String2Decimal(l_sPricePurchase);

						l_dDelta = l_dDelta + l_dGrossProfit;
					}
				}
				else
				{
					// use not available in lexware products as placeholders for manual entries
					String l_sName = "keine Beschreibung";

					if (l_saProduct.Length > 3)
						l_sName = l_saProduct[3];

					// Placeholder positions add nothing to the profit and are put in the article
					// group set by SetFK_Warengruppe.
					ProductI_Manual l_rRow = new ProductI_Manual(l_sName, GetFK_Warengruppe());

					l_rNew_saaProducts.Add(l_saProduct);
					l_raProducts.Add(l_rRow);
				}
			}

			OrderI l_rOrderRow = m_rT_Order.Insert(i_sOrderNo, i_sCustomerNo, i_sCustomerMatchcode, i_saAddressBuyer, i_sSumNet, i_sSumGross, i_sSumVAT, l_dDelta, l_sDebtorNo, l_sCurrency);

			// A missing order row throws; a failure to insert the positions is reported through
			// the returned flag instead.
			if (l_rOrderRow == null)
				throw new Exception("Auftrag fehlt: " + i_sOrderNo);

			return m_rT_Order.InsertPositions(l_rOrderRow, l_rNew_saaProducts, l_raProducts);
		}

		//--------------------------------------------------------------------------------
		// API remote product
		//--------------------------------------------------------------------------------

		public static List<String> DocumentsGetAll(String i_sArticleNo)
		{
			// A null or unknown article number gives an empty list, not null.
			if (i_sArticleNo != null)
			{
				ProductI l_rRow = m_rT_Product.GetByArticleNo(i_sArticleNo);
				if (l_rRow  != null)
				{
					Document l_rDocument = new Document(l_rRow.GetProductDocument().GetAllIDs());
					return new List<String>(l_rDocument.GetAllDescriptions());
				}
			}

			return new List<String>();
		}

        public static List<String> ProductSuppliersGetAll(String i_sArticleNo)
		{
            List<String> l_saSuppliers = new List<String>();

			if (i_sArticleNo != null)
			{
                ProductI l_rRow = m_rT_Product.GetByArticleNo(i_sArticleNo);
				if (l_rRow  != null)
				{
                    // The AlroTra supplier number is passed to GetAllSupplierNo. Suppliers that
                    // are not found appear as "" names, so the count still matches.
                    foreach (String l_sSupplierNo in l_rRow.GetProductSupply().GetAllSupplierNo(SupplierGetAlroTraSupplierNo()))
                    {
                        SupplierI l_rSupplierRow = m_rT_Supplier.GetBySupplierNo(l_sSupplierNo);
                        String l_sSupplierName = "";

                        if (l_rSupplierRow != null)
                            l_sSupplierName = l_rSupplierRow.GetCompanyName();

                        l_saSuppliers.Add(l_sSupplierName);
                    }
				}
			}

			return l_saSuppliers;
		}

		public static Boolean ProductExistsByArticleNo(String i_sArticleNo)
		{
			ProductI l_rRow = m_rT_Product.GetByArticleNo(i_sArticleNo);

			return l_rRow != null;
		}

		public static Boolean ProductExistsByMatchcode(String i_sMatchcode)
		{
			ProductI l_rRow = m_rT_Product.GetByMatchcode(i_sMatchcode);

			return l_rRow != null;
		}

		/// <summary>
		/// Returns 14 fields in a fixed order, or null for an unknown article. Price group 2 or 3
		/// picks that price; any other value picks price 1. The price is padded to the company's
		/// decimals.
		/// </summary>
		public static String[] ProductGet(String i_sArticleNo, Int32 i_iPriceGroup)
		{
			ProductI l_rRow = m_rT_Product.GetByArticleNo(i_sArticleNo);

			if (l_rRow != null)
			{
				String l_sPrice;

				if (i_iPriceGroup == 2)
					l_sPrice = l_rRow.GetPrice2();
				else if (i_iPriceGroup == 3)
					l_sPrice = l_rRow.GetPrice3();
				else
					l_sPrice = l_rRow.GetPrice1();

				l_sPrice = NumberPad(l_sPrice, C_GetPriceDecimals());

				String l_sWeight = l_rRow.GetWeight();

				String l_sPictureName = l_rRow.GetPictureName();
				// When the picture folder resolved to "", Path.Combine returns the bare picture
				// name.
				if (!String.IsNullOrEmpty(l_sPictureName))
					l_sPictureName = Path.Combine(GetPath_LXDATEN_BILDER(), l_sPictureName);

				return new[] {l_rRow.GetArticleNo(), l_rRow.GetMatchcode(), l_sWeight, l_rRow.GetArticleName(), l_rRow.GetArticleDesc(), l_rRow.GetArticleGroup(),
					 l_sPrice, l_rRow.GetMainBarcode(), l_rRow.GetStateStock(), l_rRow.GetStateSerial(), l_rRow.GetStateGrossProfit(), l_rRow.GetGrossProfitType(), l_rRow.GetDescShort(), l_sPictureName };
			}
			return null;
		}

		public static Boolean ProductInsert(String i_sAlroTra_PID, String i_sMatchcode, String i_sArticleNo, String i_sWeight, String i_sName, String i_sShortDesc, String i_sLongDesc, String i_sGroup,
			String i_sPrice, Int32 i_iPriceGroup, String i_sBarcode, Boolean i_bStockItem, Boolean i_bSerialNo, Boolean i_bGrossProfit, String i_sGrossProfit, String i_sGrossProfitMan,
			List<String> i_saCustomFields)
		{
			return m_rT_Product.Insert(i_sAlroTra_PID, i_sMatchcode, i_sArticleNo, i_sWeight, i_sName, i_sShortDesc, i_sLongDesc, i_sGroup,
				i_sPrice, i_iPriceGroup, i_sBarcode, i_bStockItem, i_bSerialNo, i_bGrossProfit, i_sGrossProfit, i_sGrossProfitMan,
				i_saCustomFields);
		}

		public static void SuppliersRefresh()
		{
			m_rT_Supplier.Refresh();
		}

		public static Boolean SupplierExistsBySupplierNo(String i_sSupplierNo)
		{
			SupplierI l_rRow = m_rT_Supplier.GetBySupplierNo(i_sSupplierNo);

			return l_rRow != null;
		}

		public static Boolean SupplierExistsByMatchcode(String i_sMatchcode)
		{
			SupplierI l_rRow = m_rT_Supplier.GetByMatchcode(i_sMatchcode);

			return l_rRow != null;
		}

		public static Boolean SupplierExistsByName(String i_sName)
		{
			SupplierI l_rRow = m_rT_Supplier.GetByCompanyName(i_sName);

			return l_rRow != null;
		}

		public static String[] SupplierGetAlroTra()
		{
			// Null when no supplier with that company name exists.
			return m_rT_Supplier.GetByCompanyName(m_sALROTRA_GMBH)?.GetArray();
		}

		public static String SupplierGetAlroTraSupplierNo()
		{
			// An empty result is not treated as cached, so while no AlroTra supplier exists the
			// lookup is repeated on each call.
			if (m_sAlroTraSupplierNo == null || m_sAlroTraSupplierNo == "")
			{
				SupplierI l_rRow = m_rT_Supplier.GetByCompanyName(m_sALROTRA_GMBH);
				String l_sSupplierNo = "";

				if (l_rRow != null)
					l_sSupplierNo = l_rRow.GetSupplierNo();

				m_sAlroTraSupplierNo = l_sSupplierNo;
			}

			return m_sAlroTraSupplierNo;
		}

		public static Boolean SupplierInsert(String i_sSupplierNo, String i_sMatchcode, String i_sCompanyName,
			String i_sStreet, String i_sStreetNumber, String i_sCityName, String i_sAreaCode)
		{
			return m_rT_Supplier.Insert(i_sSupplierNo, i_sMatchcode, i_sCompanyName, i_sStreet, i_sStreetNumber, i_sCityName, i_sAreaCode);
		}

		public static Boolean ProductSupplyInsert(String i_sAlroTraPID, String i_sArticleNo, Double i_dProductVAT, Int32 i_iAllSuppliersNo, List<String> i_saSuppliersSelected,
			String[] i_saSupplierName, String[] i_saProductName, String[] i_saOrderNo, String[] i_saOrderAmount, String[] i_saPurchasePrice, String[] i_saDeliveryTime)
		{
			ProductI l_rProductRow = m_rT_Product.GetByArticleNo(i_sArticleNo);
			if (l_rProductRow == null)
				throw new Exception("Produkt fehlt, Art.Nr.: " + i_sArticleNo);

            // Supplier names are turned into supplier numbers, keeping the index; unknown names
            // become "" so the arrays stay aligned with the per-supplier detail arrays.
            String[] l_saSupplierNo = new String[i_saSupplierName.Length];
            for (Int32 i = 0; i < i_saSupplierName.Length; i++)
            {
                String l_sSupplierNo = "";

                SupplierI l_rSupplierRow = m_rT_Supplier.GetByCompanyName(i_saSupplierName[i]);
                if (l_rSupplierRow != null)
	                l_sSupplierNo = l_rSupplierRow.GetSupplierNo();

                l_saSupplierNo[i] = l_sSupplierNo;
            }

			//converting supplier name to key
			for (Int32 i = 0; i < i_saSuppliersSelected.Count; i++)
			{
				String l_sSupplierNo = "";

				SupplierI l_rSupplierRow = m_rT_Supplier.GetByCompanyName(i_saSuppliersSelected[i]);
				if (l_rSupplierRow != null)
					l_sSupplierNo = l_rSupplierRow.GetSupplierNo();

				i_saSuppliersSelected[i] = l_sSupplierNo;
			}

			Boolean l_bSuccess = l_rProductRow.InsertProductSupplyAll(i_dProductVAT, i_iAllSuppliersNo, i_saSuppliersSelected, SupplierGetAlroTraSupplierNo(), l_saSupplierNo, i_saProductName, i_saOrderNo, i_saOrderAmount, i_saPurchasePrice, i_saDeliveryTime);
			// The AlroTra supply row is inserted after the others, then the rows are straightened.
			// A failure in either insert makes the result false, but straightening still runs.
			l_bSuccess &= l_rProductRow.InsertProductSupply(i_dProductVAT, SupplierGetAlroTraSupplierNo(), l_rProductRow.GetArticleName(), i_sAlroTraPID, "", "", "", true);
			l_rProductRow.ProductSupplyStraighten();

			return l_bSuccess;
		}

		public static Boolean DocumentExistsByID(String i_sID)
		{
			DocumentI l_rRow = m_rT_Document.GetByID(i_sID);

			return l_rRow != null;
		}

		/// <summary>
		/// Each array holds two values at [0] and [1] for one document. All three documents are
		/// tried even after a failure. A new ID of "-1" skips linking that document to the product.
		/// Only the original datasheet link carries the e-mail flag.
		/// </summary>
		public static Boolean ProductDocumentInsert(String i_sArticleNo, String[] i_saURL_Deeplink, String[] i_saDS_AlroTra, String[] i_saDS_Original, Boolean i_bEmailDatasheet)
		{
			ProductI l_rProductRow = m_rT_Product.GetByArticleNo(i_sArticleNo);

			if (l_rProductRow != null)
			{
				Boolean l_bSuccess = true;
				String l_sNewID;

				ProductDocument l_rProductDocuments = l_rProductRow.GetProductDocument();
				Document l_rDocument = new Document(l_rProductDocuments.GetAllIDs());

				l_bSuccess &= l_rDocument.Insert(i_saURL_Deeplink[0], i_saURL_Deeplink[1], out l_sNewID);
				if (l_sNewID != "-1")
					l_bSuccess &= l_rProductDocuments.Insert(l_rProductRow.GetID(), l_sNewID, false);

				l_bSuccess &= l_rDocument.Insert(i_saDS_AlroTra[0], i_saDS_AlroTra[1], out l_sNewID);
				if (l_sNewID != "-1")
					l_bSuccess &= l_rProductDocuments.Insert(l_rProductRow.GetID(), l_sNewID, false);

				l_bSuccess &= l_rDocument.Insert(i_saDS_Original[0], i_saDS_Original[1], out l_sNewID);
				if (l_sNewID != "-1")
					l_bSuccess &= l_rProductDocuments.Insert(l_rProductRow.GetID(), l_sNewID, i_bEmailDatasheet);

				return l_bSuccess;
			}

			// An unknown article number gives false and inserts nothing.
			return false;
		}

		public static Boolean PictureExistsByID(String i_sID)
		{
			PictureI l_rRow = m_rT_Picture.GetByID(i_sID);

			return l_rRow != null;
		}

		/// <summary>
		/// Downloads the image into the temp folder, then moves it into the company picture folder
		/// as "AlroTra_&lt;PID&gt;.jpg" and records it. An empty URL does nothing and returns true;
		/// a missing picture folder returns false.
		/// </summary>
		public static Boolean PictureInsert(String i_sArticleNo, String i_sAlroTraPID, String i_sImageUrl, String i_sFileFolderTEMP)
		{
			if (!String.IsNullOrEmpty(i_sImageUrl))
			{
				String l_sPath = GetPath_LXDATEN_BILDER();
				if (String.IsNullOrEmpty(l_sPath))
					return false;

				String l_sName = "AlroTra_" + i_sAlroTraPID + ".jpg";
				String l_sTempFileName = Path.Combine(i_sFileFolderTEMP, l_sName);
				String l_sNewFileName = Path.Combine(l_sPath, l_sName);

				// The article's current picture, if any, is deleted only when its name differs
				// from the new one; a file with the new name is replaced.
				String l_sOldFileName = null;
				PictureI l_rRow = m_rT_Picture.GetByArticleNo(i_sArticleNo);
				if (l_rRow != null)
				{
					String l_sOldName = l_rRow.GetName();
					if (!String.IsNullOrEmpty(l_sOldName))
						l_sOldFileName = Path.Combine(l_sPath, l_sOldName);
				}

				// Everything inside the temp folder is removed first, including files that are not
				// part of this download.
				DeleteAllFilesNFolders(i_sFileFolderTEMP);

				WebClient l_rClient = new WebClient();
				try
				{
					l_rClient.DownloadFile(i_sImageUrl, l_sTempFileName);

					if (l_sOldFileName != null && l_sOldFileName != l_sNewFileName)
						File.Delete(l_sOldFileName);

					File.Delete(l_sNewFileName);
					File.Move(l_sTempFileName, l_sNewFileName);
				}
				catch
				{
					return false;
				}
				finally
				{
					l_rClient.Dispose();
				}

				String l_sNewID;
				// The insert result is not checked: true is returned once the file is in place.
				m_rT_Picture.Insert(i_sArticleNo, i_sAlroTraPID, l_sName, out l_sNewID);
			}
			return true;
		}

		public static Boolean BarcodeExistsByID(String i_sID)
		{
			BarcodeI l_rRow = m_rT_Barcode.GetByID(i_sID);

			return l_rRow != null;
		}

		public static Boolean StockJournalExistsByID(String i_sID)
		{
			StockJournalI l_rRow = m_rT_StockJournal.GetByID(i_sID);

			return l_rRow != null;
		}

		//--------------------------------------------------------------------------------
		// API utils
		//--------------------------------------------------------------------------------

		public static void DeleteAllFilesNFolders(String i_sFolder)
		{
			// Removes the folder's files and subfolders (recursively) but keeps the folder. Any
			// exception, such as a missing folder or a locked file, is swallowed and stops the
			// remaining deletes.
			try
			{
				DirectoryInfo l_rDir = new DirectoryInfo(i_sFolder);
				foreach (FileInfo l_rFile in l_rDir.GetFiles())
					l_rFile.Delete();

				foreach (DirectoryInfo l_rDirectory in l_rDir.GetDirectories())
					l_rDirectory.Delete(true);
			}
			catch
			{
			}
		}
	}
}
