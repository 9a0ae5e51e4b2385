/*
 * Loads the document links of one article, whose ID is bound as the "?" parameter of the table's
 * condition. It lists the linked document IDs and adds a link only when that document is not
 * linked yet, refreshing the rows after each write.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Links of one article to its documents.
    /// </summary>
    class ProductDocument : AbstractTable
    {
        private const string m_sTableARTIKEL_DOKUMENT = "FK_ArtikelDokument";
        public const string m_sARTIKEL_ID = "lArtikelID";
        public const string m_sDOKUMENT_ID = "lDokumentID";
        public const string m_sEMAIL = "bEmail";

        public ProductDocument(string i_sArticleID) : base(m_sTableARTIKEL_DOKUMENT)
        {
            m_saTableWHERE = new string[] { m_sARTIKEL_ID + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sArticleID };
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new ProductDocumentI(this, i_saData);
        }
        public string[] GetAllIDs()
        {
            return GetAll().ConvertAll(rT => ((ProductDocumentI)rT).GetDocumentID()).ToArray();
        }
        /// <summary>
        /// Links the document to the article unless it is linked already; i_bEmail marks it to be
        /// sent with e-mails.
        /// </summary>
        public bool Insert(string i_sArticleID, string i_sDocumentID, bool i_bEmail)
        {
            // An existing link counts as success, so repeated calls write no second row for the
            // same document.
            if (GetByField(m_sDOKUMENT_ID, i_sDocumentID) != null)
            {
                return true;
            }
            string[] saCols = new string[] { m_sARTIKEL_ID, m_sDOKUMENT_ID, m_sEMAIL };
            // The flag goes in as "1" or "0".
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableARTIKEL_DOKUMENT, saCols, new string[] { i_sArticleID, i_sDocumentID, i_bEmail ? "1" : "0" });
            // Refreshes even when the insert failed.
            Refresh();
            return bRet;
        }
    }
}
