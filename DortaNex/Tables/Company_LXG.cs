/*
 * Lists the companies in LXG_FIRMA whose nStatus is 0, sorted by szName. GetAllPath_Names pairs
 * each company's szPath with its szName, GetAllNames returns the names alone in the same order,
 * and GetByPath finds a single company by its path.
 */
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Company_LXG : AbstractTable
    {
        private const string m_sTableFIRMA = "LXG_FIRMA";
        public const string m_sPATH = "szPath";
        public const string m_sNAME = "szName";
        public const string m_sSTATUS = "nStatus";
        public const string m_sDB_VERSION = "szDBVersion";
        public const string m_sNEW_DB_VERSION = "szNewDBVersion";

        public Company_LXG() : base(m_sTableFIRMA)
        {
            // The condition is a fixed literal with no caller input in it.
            m_saTableWHERE = new string[] { "nStatus=0" };
            m_sTableORDER_BY = m_sNAME;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new Company_LXG_I(this, i_saData);
        }
        public KeyValuePair<string, string>[] GetAllPath_Names()
        {
            List<AbstractTableI> rT_All = base.GetAll();
            List<KeyValuePair<string, string>> rT_KeyValueList = new List<KeyValuePair<string, string>>();
            if (rT_All != null)
            {
                // Each pair is keyed by the path rather than a numeric ID, and that path is the
                // value GetByPath takes.
                foreach (Company_LXG_I rT in rT_All)
                {
                    string sID = rT.GetPath();
                    string sName = rT.GetName();
                    rT_KeyValueList.Add(new KeyValuePair<string, string>(sID, sName));
                }
            }
            return rT_KeyValueList.ToArray();
        }
        public string[] GetAllNames()
        {
            List<AbstractTableI> rT_All = base.GetAll();
            List<string> rT_NameList = new List<string>();
            if (rT_All != null)
            {
                foreach (Company_LXG_I rT in rT_All)
                {
                    string sName = rT.GetName();
                    rT_NameList.Add(sName);
                }
            }
            return rT_NameList.ToArray();
        }
        public Company_LXG_I GetByPath(string i_sPath)
        {
            // The cast turns a row of any type other than Company_LXG_I into an
            // InvalidCastException; a null result stays null.
            return (Company_LXG_I)GetByField(m_sPATH, i_sPath);
        }
    }
}
