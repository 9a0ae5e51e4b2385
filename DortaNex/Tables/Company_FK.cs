/*
 * Reads the company settings table FK_Firma, which is used through its first row only. GetFirstRow
 * returns that row as a Company_FK_I, or null. The column constants name the settings that
 * Company_FK_I exposes.
 */
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Company_FK : AbstractTable
    {
        public const string m_sTableFIRMA = "FK_Firma";
        public const string m_sBRUTTO = "bBrutto";
        public const string m_sNK_PREIS = "lNK_Preis";
        public const string m_sNEGATIVER_BESTAND_ZUL = "bNegativerBestandZul";
        public const string m_sROHGEWINNERMITTLUNG = "bRohgewinnermittlung";

        public Company_FK()
            : base(m_sTableFIRMA)
        {

        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new Company_FK_I(this, i_saData);
        }

        public Company_FK_I GetFirstRow()
        {
            // Returns the first element of the base class's list, or null when that list is null
            // or empty.
            List<AbstractTableI> rT_All = GetAll();
            if (rT_All != null)
            {
                foreach (Company_FK_I rT in rT_All)
                {
                    return rT;
                }
            }
            return null;
        }
    }
}
