/*
 * Read accessors for one FK_Nummerkreis row, keyed by the column constants in NumberRange.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class NumberRangeI : AbstractTableI
    {
        public NumberRangeI(NumberRange i_rNumberRange, string[] i_saData) : base(i_rNumberRange, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(NumberRange.m_sKENNUNG);
        }
        public int GetCurrentNo()
        {
            int iCurrentNo = 0;
            // int.TryParse sets the result to 0 when it fails, so a null, empty or non-numeric
            // AktNr gives 0.
            int.TryParse(GetFieldValue(NumberRange.m_sAKT_NR), out iCurrentNo);
            return iCurrentNo;
        }
        public string GetDoCount()
        {
            return GetFieldValue(NumberRange.m_sB_NR_HOCHZAEHL);
        }
    }
}
