/*
 * Binds the FK_Konto table to AccountsCodeI rows: the base class gets the table name, and
 * CreateRowInstance wraps each row read.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Account codes (number and description).
    /// </summary>
    class AccountsCode : AbstractTable
    {
        private const string m_sTableKONTO = "FK_Konto";

        public AccountsCode() : base(m_sTableKONTO)
        {
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new AccountsCodeI(this, i_saData);
        }
    }
}
