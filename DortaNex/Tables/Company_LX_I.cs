using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Company master data row.
    /// </summary>
    class Company_LX_I : AbstractTableI
    {
        public Company_LX_I(Company_LX i_rCompany, string[] i_saData) : base(i_rCompany, i_saData)
        { }

        /// <summary>
        /// The ISO 4217 number of the company's currency, e.g. "978" for euro.
        /// </summary>
        public string GetCurrency()
        {
            return GetFieldValue(Company_LX.m_sWAEHRUNG);
        }
    }
}
