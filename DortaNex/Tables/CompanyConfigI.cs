/*
 * Wraps one configuration entry; GetState returns its szWert column as a string, or null for NULL
 * or a row without data.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// One company configuration entry.
    /// </summary>
    class CompanyConfigI : AbstractTableI
    {
        public CompanyConfigI(CompanyConfig i_rCompanyConfig, string[] i_saData) : base(i_rCompanyConfig, i_saData)
        { }

        public string GetState()
        {
            return GetFieldValue(CompanyConfig.m_sWERT);
        }
    }
}
