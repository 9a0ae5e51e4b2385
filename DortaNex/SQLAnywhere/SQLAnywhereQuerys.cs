using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;

namespace DortaNex.SQLAnywhere
{
    /// <summary>
    /// The statements the tables run on the open connection. Values go in as "?" parameters and
    /// come back as strings in the current culture.
    /// </summary>
    static class SQLAnywhereQuerys
    {
        public static OdbcCommand CreateCommand(string i_sSQL, string[] i_saValues)
        {
            OdbcCommand rCommand = new OdbcCommand(i_sSQL, SQLAnywhereConnection.GetConnection());
            if (i_saValues != null)
            {
                foreach (string sValue in i_saValues)
                {
                    rCommand.Parameters.Add(new OdbcParameter { Value = (object)sValue ?? DBNull.Value });
                }
            }
            return rCommand;
        }

        public static string[] GetValues(OdbcDataReader i_rReader)
        {
            string[] saData = new string[i_rReader.FieldCount];
            for (int i = 0; i < i_rReader.FieldCount; i++)
            {
                object oValue = i_rReader.GetValue(i);
                saData[i] = oValue is DBNull ? null : Convert.ToString(oValue, CultureInfo.CurrentCulture);
            }
            return saData;
        }

        /// <summary>
        /// The highest value of the column, 0 for an empty table.
        /// </summary>
        public static int GetMaxID(string i_sTable, string i_sColumn)
        {
            using (OdbcCommand rCommand = CreateCommand("SELECT MAX(" + i_sColumn + ") FROM " + i_sTable, null))
            {
                object oValue = rCommand.ExecuteScalar();
                return oValue == null || oValue is DBNull ? 0 : Convert.ToInt32(oValue);
            }
        }

        /// <summary>
        /// Inserts one row; false when it was not written.
        /// </summary>
        public static bool RowInsert(string i_sTable, string[] i_saColumns, string[] i_saValues)
        {
            string sSQL = "INSERT INTO " + i_sTable + " (" + string.Join(", ", i_saColumns) + ") VALUES ("
                + string.Join(", ", Array.ConvertAll(i_saColumns, s => "?")) + ")";
            return Execute(sSQL, i_saValues) == 1;
        }

        public static bool RowUpdate(string i_sTable, string i_sKeyColumn, string i_sKeyValue, string[] i_saColumns, string[] i_saValues)
        {
            return RowUpdate(i_sTable, i_sKeyColumn, i_sKeyValue, i_saColumns, i_saValues, null);
        }

        /// <summary>
        /// Updates the rows whose key column holds the key value and that meet the further
        /// conditions of i_saWHERE (null for none); false when no row was changed.
        /// </summary>
        public static bool RowUpdate(string i_sTable, string i_sKeyColumn, string i_sKeyValue, string[] i_saColumns, string[] i_saValues, string[] i_saWHERE)
        {
            string sSQL = "UPDATE " + i_sTable + " SET " + string.Join(", ", Array.ConvertAll(i_saColumns, s => s + "=?"))
                + " WHERE " + i_sKeyColumn + "=?";
            if (i_saWHERE != null && i_saWHERE.Length > 0)
            {
                sSQL += " AND " + string.Join(" AND ", i_saWHERE);
            }
            List<string> rL_Values = new List<string>(i_saValues);
            rL_Values.Add(i_sKeyValue);
            return Execute(sSQL, rL_Values.ToArray()) > 0;
        }

        /// <summary>
        /// Runs the statement; an error is reported and counts as no row.
        /// </summary>
        private static int Execute(string i_sSQL, string[] i_saValues)
        {
            try
            {
                using (OdbcCommand rCommand = CreateCommand(i_sSQL, i_saValues))
                {
                    return rCommand.ExecuteNonQuery();
                }
            }
            catch (OdbcException e)
            {
                xLx.PrintError(e);
            }
            return 0;
        }
    }
}
