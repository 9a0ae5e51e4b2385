/*
 * Keeps one picture row per article number. Insert looks up the article's row and updates its PID
 * and file name when one is found; otherwise it inserts a row with the next ID. The out ID is the
 * row's ID on success and "-1" on failure.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Article pictures: the file name in Lexware's picture folder, one picture per article.
    /// </summary>
    class Picture : AbstractTable
    {
        private const string m_sTableARTIKEL_BILD = "FK_ArtikelBild";
        public const string m_sID = "lID";
        public const string m_sARTIKEL_NR = "ArtikelNr";
        public const string m_sALROTRA_PID = "szAlroTraPID";
        public const string m_sDATEINAME = "szDateiname";

        public Picture() : base(m_sTableARTIKEL_BILD)
        {
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new PictureI(this, i_saData);
        }
        public PictureI GetByID(string i_sID)
        {
            return (PictureI)GetByField(m_sID, i_sID);
        }
        public PictureI GetByArticleNo(string i_sArticleNo)
        {
            return (PictureI)GetByField(m_sARTIKEL_NR, i_sArticleNo);
        }
        /// <summary>
        /// Sets the article's picture and gives the ID of its row; "-1" when none was written.
        /// </summary>
        public bool Insert(string i_sArticleNo, string i_sAlroTraPID, string i_sName, out string o_sNewID)
        {
            string[] saCols = new string[] { m_sALROTRA_PID, m_sDATEINAME };
            string[] saData = new string[] { i_sAlroTraPID, i_sName };
            PictureI rT_Picture = GetByArticleNo(i_sArticleNo);
            bool bRet;
            if (rT_Picture != null)
            {
                o_sNewID = rT_Picture.GetID();
                // An update that matches no row counts as a failure, because RowUpdate returns
                // true only when more than zero rows changed.
                bRet = SQLAnywhereQuerys.RowUpdate(m_sTableARTIKEL_BILD, m_sID, o_sNewID, saCols, saData);
            }
            else
            {
                // The new ID is the column maximum plus one: if the highest lID is 41 the new row
                // gets 42, and an empty table gives 1 because GetMaxID returns 0.
                o_sNewID = (SQLAnywhereQuerys.GetMaxID(m_sTableARTIKEL_BILD, m_sID) + 1).ToString();
                bRet = SQLAnywhereQuerys.RowInsert(m_sTableARTIKEL_BILD, new string[] { m_sID, m_sARTIKEL_NR, m_sALROTRA_PID, m_sDATEINAME },
                    new string[] { o_sNewID, i_sArticleNo, i_sAlroTraPID, i_sName });
            }
            Refresh();
            // o_sNewID is set before the write in both branches, so it is reset here. Callers must
            // check the return value or compare the ID with "-1".
            if (!bRet)
            {
                o_sNewID = "-1";
            }
            return bRet;
        }
    }
}
