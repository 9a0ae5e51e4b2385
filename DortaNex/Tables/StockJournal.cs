using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Stock journal; with an article ID it is scoped to that article's entries.
    /// </summary>
    class StockJournal : AbstractTable
    {
        private const string m_sTableLAGERJOURNAL = "FK_Lagerjournal";
        public const string m_sNR = "lNr";
        public const string m_sARTIKEL_ID = "lArtikelID";
        public const string m_sTYPE = "lType";
        public const string m_sMENGE = "dftMenge";
        public const string m_sSERIEN_CHARGEN_NR = "fSerienChargenNr";
        public const string m_sDATUM = "dtDatum";
        /// <summary>
        /// Entry type of the opening stock.
        /// </summary>
        public const string m_sTYPE_ANFANGSBESTAND = "1";

        private string m_sArticleID;

        public StockJournal() : base(m_sTableLAGERJOURNAL)
        {
        }
        public StockJournal(string i_sArticleID) : base(m_sTableLAGERJOURNAL)
        {
            m_saTableWHERE = new string[] { m_sARTIKEL_ID + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sArticleID };
            m_sTableORDER_BY = m_sNR;
            m_sArticleID = i_sArticleID;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new StockJournalI(this, i_saData);
        }
        public StockJournalI GetByID(string i_sID)
        {
            return (StockJournalI)GetByField(m_sNR, i_sID);
        }
        /// <summary>
        /// Opens the stock of a new stock article with an opening entry of quantity 0; an article
        /// that has entries keeps them.
        /// </summary>
        public bool InsertStock()
        {
            if (GetAll().Count > 0)
            {
                return true;
            }
            string sNr = (SQLAnywhereQuerys.GetMaxID(m_sTableLAGERJOURNAL, m_sNR) + 1).ToString();
            string[] saCols = new string[] { m_sNR, m_sARTIKEL_ID, m_sTYPE, m_sMENGE, m_sSERIEN_CHARGEN_NR, m_sDATUM };
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableLAGERJOURNAL, saCols, new string[] { sNr, m_sArticleID, m_sTYPE_ANFANGSBESTAND, "0", "0", xLx.GetDate() });
            Refresh();
            return bRet;
        }
        /// <summary>
        /// Puts the article's opening entry under serial number management: the entry is flagged
        /// and gets its serial number row.
        /// </summary>
        public bool InsertSerialNo()
        {
            InsertStock();
            StockJournalI rT_Entry = (StockJournalI)GetByField(m_sTYPE, m_sTYPE_ANFANGSBESTAND);
            if (rT_Entry == null)
            {
                return false;
            }
            SQLAnywhereQuerys.RowUpdate(m_sTableLAGERJOURNAL, m_sNR, rT_Entry.GetID(), new string[] { m_sSERIEN_CHARGEN_NR }, new string[] { "1" });
            Refresh();
            return new StockJournalSerial(rT_Entry.GetID()).Insert();
        }
    }
}
