using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Company configuration entries, one row per key.
    /// </summary>
    class CompanyConfig : AbstractTable
    {
        private const string m_sTableKONFIGURATION = "FK_Konfiguration";
        public const string m_sSCHLUESSEL = "szSchluessel";
        public const string m_sWERT = "szWert";
        public const string m_sSERIEN_CHARGEN_NR = "SerienChargenNr";

        public CompanyConfig() : base(m_sTableKONFIGURATION)
        {
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new CompanyConfigI(this, i_saData);
        }
        /// <summary>
        /// The entry of the serial number management, or null.
        /// </summary>
        public CompanyConfigI GetSerialNo()
        {
            return (CompanyConfigI)GetByField(m_sSCHLUESSEL, m_sSERIEN_CHARGEN_NR);
        }
    }
}
