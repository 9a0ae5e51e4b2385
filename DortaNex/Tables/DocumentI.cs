/*
 * Wraps one document row and reads its ID and description by column name through GetFieldValue;
 * Document.Insert uses the ID to update an existing entry.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// One document row.
    /// </summary>
    class DocumentI : AbstractTableI
    {
        public DocumentI(Document i_rDocument, string[] i_saData) : base(i_rDocument, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(Document.m_sID);
        }
        public string GetDescription()
        {
            return GetFieldValue(Document.m_sBEZEICHNUNG);
        }
    }
}
