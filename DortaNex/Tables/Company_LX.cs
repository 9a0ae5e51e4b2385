using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Company master data of the company database; only the first row is used.
    /// </summary>
    class Company_LX : AbstractTable
    {
        private const string m_sTableFIRMA = "LX_Firma";
        public const string m_sWAEHRUNG = "lWaehrung";

        public Company_LX() : base(m_sTableFIRMA)
        {
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new Company_LX_I(this, i_saData);
        }
        /// <summary>
        /// Returns the first row, or null if the table is empty.
        /// </summary>
        public Company_LX_I GetFirstRow()
        {
            List<AbstractTableI> rT_All = GetAll();
            return rT_All.Count > 0 ? (Company_LX_I)rT_All[0] : null;
        }
    }
}
