/*
 * Read accessors for one LXG_FIRMA row. szDBVersion and szNewDBVersion are returned separately as
 * strings, so any comparison between them is left to callers.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Company_LXG_I : AbstractTableI
    {
        public Company_LXG_I(Company_LXG i_rCompany, string[] i_saData) : base(i_rCompany, i_saData)
        { }

        public string GetPath()
        {
            return GetFieldValue(Company_LXG.m_sPATH);
        }
        public string GetName()
        {
            return GetFieldValue(Company_LXG.m_sNAME);
        }
        public string GetDBVersion()
        {
            return GetFieldValue(Company_LXG.m_sDB_VERSION);
        }
        public string GetDBVersionNew()
        {
            return GetFieldValue(Company_LXG.m_sNEW_DB_VERSION);
        }

    }
}
