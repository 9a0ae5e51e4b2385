using System.Collections.Generic;
using System.Data.Odbc;

namespace DortaNex.SQLAnywhere
{
    /// <summary>
    /// One table of the Lexware database: its rows are read on first use and kept until Refresh.
    /// The conditions of m_saTableWHERE are joined with AND; a "?" in them takes the value of the
    /// same position in m_saTableWHERE_VALUES.
    /// </summary>
    abstract class AbstractTable
    {
        protected string m_sTableName;
        protected string[] m_saTableWHERE;
        protected string[] m_saTableWHERE_VALUES;
        protected string m_sTableORDER_BY;

        private string[] m_saColumns;
        private List<AbstractTableI> m_rL_Rows;

        protected AbstractTable(string i_sTableName)
        {
            m_sTableName = i_sTableName;
        }

        protected abstract AbstractTableI CreateRowInstance(string[] i_saData);

        public List<AbstractTableI> GetAll()
        {
            if (m_rL_Rows == null)
            {
                string sSQL = "SELECT * FROM " + m_sTableName;
                if (m_saTableWHERE != null && m_saTableWHERE.Length > 0)
                {
                    sSQL += " WHERE " + string.Join(" AND ", m_saTableWHERE);
                }
                if (!string.IsNullOrEmpty(m_sTableORDER_BY))
                {
                    sSQL += " ORDER BY " + m_sTableORDER_BY;
                }

                List<AbstractTableI> rL_Rows = new List<AbstractTableI>();
                using (OdbcCommand rCommand = SQLAnywhereQuerys.CreateCommand(sSQL, m_saTableWHERE_VALUES))
                using (OdbcDataReader rReader = rCommand.ExecuteReader())
                {
                    m_saColumns = new string[rReader.FieldCount];
                    for (int i = 0; i < rReader.FieldCount; i++)
                    {
                        m_saColumns[i] = rReader.GetName(i);
                    }
                    while (rReader.Read())
                    {
                        rL_Rows.Add(CreateRowInstance(SQLAnywhereQuerys.GetValues(rReader)));
                    }
                }
                m_rL_Rows = rL_Rows;
            }
            return m_rL_Rows;
        }

        public List<AbstractTableI> GetAllByField(string i_sField, string i_sValue)
        {
            return GetAll().FindAll(rT => rT.GetFieldValue(i_sField) == i_sValue);
        }

        /// <summary>
        /// Returns the first row whose field holds the value, or null.
        /// </summary>
        public AbstractTableI GetByField(string i_sField, string i_sValue)
        {
            return GetAll().Find(rT => rT.GetFieldValue(i_sField) == i_sValue);
        }

        /// <summary>
        /// Drops the kept rows, so the next use reads the table again.
        /// </summary>
        public void Refresh()
        {
            Refresh(false);
        }

        /// <summary>
        /// Drops the kept rows; with i_bReadNow they are read again at once.
        /// </summary>
        public void Refresh(bool i_bReadNow)
        {
            m_rL_Rows = null;
            if (i_bReadNow)
            {
                GetAll();
            }
        }

        /// <summary>
        /// Position of the column in the rows, ignoring case; -1 when the table has no such column.
        /// </summary>
        public int GetColumnIndex(string i_sColumn)
        {
            if (m_saColumns != null)
            {
                for (int i = 0; i < m_saColumns.Length; i++)
                {
                    if (string.Compare(m_saColumns[i], i_sColumn, true) == 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
