/*
 * Wraps one serial stock journal row and exposes its ID column value as text.
 */
using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    internal class StockJournalSerialI : AbstractTableI
    {
        public StockJournalSerialI(
            StockJournalSerial    i_rStockJournalSerial,
            string[]              i_saData)

            : base(i_rStockJournalSerial, i_saData)
        {
        }

        public string GetID()
        {
            return GetFieldValue("lID");
        }

    }
}
