/*
 * Read accessors for one FK_Barcode row, keyed by the column names defined in Barcode; values come
 * back as the stored strings.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class BarcodeI : AbstractTableI
    {
        public BarcodeI(Barcode i_rBarcode, string[] i_saData) : base (i_rBarcode, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(Barcode.m_sID);
        }
        public string GetBarcode()
        {
            return GetFieldValue(Barcode.m_sBARCODE);
        }
        public bool IsMainBarcode()
        {
            // Only the exact string "1" counts as the main barcode; values such as "true" or " 1"
            // do not.
            return GetFieldValue(Barcode.m_sHAUPTBARCODE) == "1";
        }
    }
}
