/*
 * Wraps one row of account code data and exposes its account number and description, read from the
 * row's field values by column name.
 */
using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    internal class AccountsCodeI : AbstractTableI
    {
        public AccountsCodeI(
            AccountsCode    i_rAccountsCode,
            string[]        i_saData)

            : base(i_rAccountsCode, i_saData)
        {
        }

        public string GetAccountNo()
        {
            return GetFieldValue("lNr");
        }

        public string GetDescription()
        {
            return GetFieldValue("szBezeichnung");
        }
    }
}
