using System;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Documents (a description and a path or URL); all of them, or those of the given IDs.
    /// </summary>
    class Document : AbstractTable
    {
        private const string m_sTableDOKUMENT = "FK_Dokument";
        public const string m_sID = "lID";
        public const string m_sBEZEICHNUNG = "szBezeichnung";
        public const string m_sPFAD = "szPfad";

        public Document() : base(m_sTableDOKUMENT)
        {
        }
        public Document(string[] i_saIDs) : base(m_sTableDOKUMENT)
        {
            // No IDs select no row, as the ID is never NULL.
            m_saTableWHERE = new string[] { i_saIDs.Length == 0 ? m_sID + " IS NULL" : m_sID + " IN (" + string.Join(", ", Array.ConvertAll(i_saIDs, s => "?")) + ")" };
            m_saTableWHERE_VALUES = i_saIDs;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new DocumentI(this, i_saData);
        }
        public DocumentI GetByID(string i_sID)
        {
            return (DocumentI)GetByField(m_sID, i_sID);
        }
        public string[] GetAllDescriptions()
        {
            return GetAll().ConvertAll(rT => ((DocumentI)rT).GetDescription()).ToArray();
        }
        /// <summary>
        /// Adds the document and gives its new ID. Without a path, or when one of these documents
        /// has the description already (its path is then updated), no row is made and the ID is
        /// "-1".
        /// </summary>
        public bool Insert(string i_sDescription, string i_sPath, out string o_sNewID)
        {
            o_sNewID = "-1";
            if (string.IsNullOrEmpty(i_sPath))
            {
                return true;
            }
            bool bRet;
            DocumentI rT_Document = (DocumentI)GetByField(m_sBEZEICHNUNG, i_sDescription);
            if (rT_Document != null)
            {
                bRet = SQLAnywhereQuerys.RowUpdate(m_sTableDOKUMENT, m_sID, rT_Document.GetID(), new string[] { m_sPFAD }, new string[] { i_sPath });
            }
            else
            {
                string sID = (SQLAnywhereQuerys.GetMaxID(m_sTableDOKUMENT, m_sID) + 1).ToString();
                bRet = SQLAnywhereQuerys.RowInsert(m_sTableDOKUMENT, new string[] { m_sID, m_sBEZEICHNUNG, m_sPFAD }, new string[] { sID, i_sDescription, i_sPath });
                if (bRet)
                {
                    o_sNewID = sID;
                }
            }
            Refresh();
            return bRet;
        }
    }
}
