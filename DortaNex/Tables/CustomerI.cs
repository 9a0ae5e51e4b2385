/*
 * Read accessors for one FK_Kunde row. They return KundenNr, Matchcode, Kontierung_DebitorenNr and
 * Konditionen_Waehrung as stored strings.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class CustomerI : AbstractTableI
    {
        public CustomerI(Customer i_rCustomer, string[] i_saData) : base(i_rCustomer, i_saData)
        { }

        public string GetCustomerNo()
        {
            return GetFieldValue(Customer.m_sKUNDEN_NR);
        }
        public string GetMatchcode()
        {
            return GetFieldValue(Customer.m_sMATCHCODE);
        }
        public string GetDebitorNo()
        {
            return GetFieldValue(Customer.m_sKONTIERUNG_DEBITOREN_NR);
        }
        public string GetCurrency()
        {
            return GetFieldValue(Customer.m_sKONDITIONEN_WAEHRUNG);
        }
    }
}
