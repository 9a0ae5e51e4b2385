/*
 * Read accessors for one StockJournal row. They read lNr, lType, dftMenge and fSerienChargenNr by
 * literal column name and return each as the stored string without parsing it.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class StockJournalI : AbstractTableI
    {
        public StockJournalI(StockJournal i_rStockJournal, string[] i_saData) : base(i_rStockJournal, i_saData)
        { }
        public string GetID()
        {
            return GetFieldValue("lNr");
        }
        public string GetEntryType()
        {
            return GetFieldValue("lType");
        }
        public string GetAmount()
        {
            return GetFieldValue("dftMenge");
        }
        public string GetStateSerialNo()
        {
            return GetFieldValue("fSerienChargenNr");
        }
    }
}
