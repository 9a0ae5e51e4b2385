/*
 * Manages the serial number rows of one stock journal entry. The constructor scopes the base
 * table's query to rows whose journal number equals the given one. Insert adds a single row there
 * with the next free ID, unless the scoped query already yields rows, in which case it reports
 * success without writing.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Serial number rows of one stock journal entry.
    /// </summary>
    class StockJournalSerial : AbstractTable
    {
        private const string m_sTableLAGERJOURNAL_SERIE = "FK_LagerjournalSerie";
        public const string m_sID = "lID";
        public const string m_sJOURNAL_NR = "lJournalNr";

        private string m_sJournalNo;

        public StockJournalSerial(string i_sJournalNo) : base(m_sTableLAGERJOURNAL_SERIE)
        {
            m_saTableWHERE = new string[] { m_sJOURNAL_NR + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sJournalNo };
            m_sJournalNo = i_sJournalNo;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new StockJournalSerialI(this, i_saData);
        }
        /// <summary>
        /// Adds the entry's serial number row unless it has one.
        /// </summary>
        public bool Insert()
        {
            if (GetAll().Count > 0)
            {
                return true;
            }
            // The new ID is one above the highest lID in the whole table; for example, a highest
            // ID of 41 gives "42".
            string sID = (SQLAnywhereQuerys.GetMaxID(m_sTableLAGERJOURNAL_SERIE, m_sID) + 1).ToString();
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableLAGERJOURNAL_SERIE, new string[] { m_sID, m_sJOURNAL_NR }, new string[] { sID, m_sJournalNo });
            Refresh();
            return bRet;
        }
    }
}
