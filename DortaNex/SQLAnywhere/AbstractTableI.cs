namespace DortaNex.SQLAnywhere
{
    /// <summary>
    /// One row of an AbstractTable; its values are strings in the current culture, null for NULL.
    /// </summary>
    abstract class AbstractTableI
    {
        private AbstractTable m_rTable;
        private string[] m_saData;

        protected AbstractTableI(AbstractTable i_rTable, string[] i_saData)
        {
            m_rTable = i_rTable;
            m_saData = i_saData;
        }

        /// <summary>
        /// The value of the column, found by name ignoring case; null for a row without data.
        /// </summary>
        public string GetFieldValue(string i_sColumn)
        {
            if (m_rTable == null || m_saData == null)
            {
                return null;
            }
            int iIndex = m_rTable.GetColumnIndex(i_sColumn);
            return iIndex < 0 ? null : m_saData[iIndex];
        }

        public string[] GetArray()
        {
            return m_saData;
        }
    }
}
