/*
 * Read accessors for the FK_Firma settings row. Each returns the raw stored string, so callers
 * must parse flags such as bBrutto and the number in lNK_Preis themselves.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Company_FK_I : AbstractTableI
    {
        public Company_FK_I(Company_FK i_rCompanySettings, string[] i_saData) : base(i_rCompanySettings, i_saData)
        { }

        public string GetHasGrossPrices()
        {
            return GetFieldValue(Company_FK.m_sBRUTTO);
        }
        public string GetPriceDecimals()
        {
            return GetFieldValue(Company_FK.m_sNK_PREIS);
        }
        public string GetStockAllowNegative()
        {
            return GetFieldValue(Company_FK.m_sNEGATIVER_BESTAND_ZUL);
        }
        public string GetGrossProfit()
        {
            return GetFieldValue(Company_FK.m_sROHGEWINNERMITTLUNG);
        }
    }
}
