/*
 * Reads number ranges from FK_Nummerkreis and moves a range's current number forward. A range is
 * found by Bezeichnung_Kurz. Update writes a new AktNr for the range's Kennung only when the value
 * is exactly one above the stored number, and then calls Refresh.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class NumberRange : AbstractTable
    {
        private const string m_sTableNUMMERKREIS = "FK_Nummerkreis";
        public const string m_sKENNUNG = "Kennung";
        public const string m_sAKT_NR = "AktNr";
        public const string m_sB_NR_HOCHZAEHL = "bNrHochzaehl";
        public const string m_sBEZEICHNUNG_KURZ = "Bezeichnung_Kurz";
        public const string m_sARTICLE = "ART";
        public const string m_sSUPPLIER = "LIEF";
        public const string m_sORDER = "AG";

        public NumberRange()
            : base(m_sTableNUMMERKREIS)
        {

        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new NumberRangeI(this, i_saData);
        }
        public NumberRangeI GetByDescriptionShort(string i_sDescriptionShort)
        {
            return (NumberRangeI)GetByField(m_sBEZEICHNUNG_KURZ, i_sDescriptionShort);
        }
        public bool Update(NumberRangeI i_rNumberRange, string i_sValue)
        {
            if (i_rNumberRange == null)
            {
                return false;
            }

            string sID = i_rNumberRange.GetID();
            // current
            int iValue = 0;
            // A null or non-numeric value returns false and nothing is written.
            if (int.TryParse(i_sValue, out iValue) == false)
            {
                return false;
            }
            // now
            int iCurrentNo = i_rNumberRange.GetCurrentNo();
            // Example: with AktNr 41, only "42" is written; "41" or "45" returns true and leaves
            // the row unchanged. A stored AktNr that cannot be parsed counts as 0, so only "1"
            // would be written then.
            if (iValue != (iCurrentNo + 1))
            {
                return true;
            }

            string[] saCols = new string[] { m_sAKT_NR };
            string[] saData = new string[] { iValue.ToString() };
            // The row is chosen by Kennung, and the method returns false after the write whatever
            // RowUpdate reports.
            SQLAnywhereQuerys.RowUpdate(m_sTableNUMMERKREIS,m_sKENNUNG, sID, saCols, saData);
            Refresh();

            return false;
        }
    }
}
