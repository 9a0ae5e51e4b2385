/*
 * Gives access to the supplier table through one shared instance, sorted by matchcode, with
 * lookups by supplier number, matchcode or company name through the base class's GetByField.
 * Insert writes a new supplier row and refreshes the loaded rows so that later lookups see it.
 * When Insert had to draw the number from xLx, it stores that number back only after the row was
 * written.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Supplier table, ordered by matchcode.
    /// </summary>
    class Supplier : AbstractTable
    {
        private const string m_sTableLIEFERANT = "FK_Lieferant";
        public const string m_sLIEFERANTEN_NR = "LieferantenNr";
        public const string m_sMATCHCODE = "Matchcode";
        public const string m_sANSCHRIFT_FIRMA = "Anschrift_Firma";
        public const string m_sANSCHRIFT_STRASSE = "Anschrift_Strasse";
        public const string m_sANSCHRIFT_PLZ = "Anschrift_PLZ";
        public const string m_sANSCHRIFT_ORT = "Anschrift_Ort";

        #region SINGLETON -----------------------------------------------------------------------
        static private Supplier m_rT_Supplier;
        #endregion SINGLETON -----------------------------------------------------------------------

        public Supplier() : base(m_sTableLIEFERANT)
        {
            m_sTableORDER_BY = m_sMATCHCODE;
        }
        #region SINGLETON -----------------------------------------------------------------------
        /// <summary>
        /// Created on the first call; later calls return the same object together with the rows it
        /// has loaded.
        /// </summary>
        static public Supplier GetInstance()
        {
            if (m_rT_Supplier == null)
            {
                m_rT_Supplier = new Supplier();
            }
            return m_rT_Supplier;
        }
        #endregion SINGLETON -----------------------------------------------------------------------
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new SupplierI(this, i_saData);
        }
        public SupplierI GetBySupplierNo(string i_sSupplierNo)
        {
            return (SupplierI)GetByField(m_sLIEFERANTEN_NR, i_sSupplierNo);
        }
        public SupplierI GetByMatchcode(string i_sMatchcode)
        {
            return (SupplierI)GetByField(m_sMATCHCODE, i_sMatchcode);
        }
        public SupplierI GetByCompanyName(string i_sCompanyName)
        {
            return (SupplierI)GetByField(m_sANSCHRIFT_FIRMA, i_sCompanyName);
        }
        /// <summary>
        /// Adds the supplier unless one of that company name exists. Without a supplier number the
        /// next one of the number range LIEF is taken and counted up.
        /// </summary>
        public bool Insert(string i_sSupplierNo, string i_sMatchcode, string i_sCompanyName,
            string i_sStreet, string i_sStreetNumber, string i_sCityName, string i_sAreaCode)
        {
            // An existing supplier with the same company name counts as success, so a repeated
            // import adds no second row; the given number is then ignored.
            if (GetByCompanyName(i_sCompanyName) != null)
            {
                return true;
            }
            string sSupplierNo = i_sSupplierNo ?? xLx.GetIDNextSupplier().Value;
            string[] saCols = new string[] { m_sLIEFERANTEN_NR, m_sMATCHCODE, m_sANSCHRIFT_FIRMA, m_sANSCHRIFT_STRASSE, m_sANSCHRIFT_PLZ, m_sANSCHRIFT_ORT };
            // Street and number are joined with a space and trimmed, so a missing number gives
            // "Hauptstr." rather than a value with a trailing blank.
            string[] saData = new string[] { sSupplierNo, i_sMatchcode, i_sCompanyName, (i_sStreet + " " + i_sStreetNumber).Trim(), i_sAreaCode, i_sCityName };
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableLIEFERANT, saCols, saData);
            Refresh();
            // The counter is written only when the number came from it and the row was inserted; a
            // number passed in by the caller leaves the counter alone.
            if (bRet == true && i_sSupplierNo == null)
            {
                xLx.SetIDNextSupplier(sSupplierNo);
            }
            return bRet;
        }
    }
}
