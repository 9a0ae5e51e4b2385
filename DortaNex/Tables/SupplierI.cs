/*
 * Wraps one supplier row, exposing supplier number and company name and turning the gross purchase
 * conditions field into a boolean.
 */
using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    internal class SupplierI : AbstractTableI
    {
        public SupplierI(
            Supplier    i_rSupplier,
            string[]    i_saData)

            : base(i_rSupplier, i_saData)
        {
        }

        public string GetSupplierNo()
        {
            return GetFieldValue("LieferantenNr");
        }

        public string GetCompanyName()
        {
            return GetFieldValue("Anschrift_Firma");
        }

        public bool HasGrossPrices()
        {
            // Only the exact text "1" counts as true; any other value, including null, gives
            // false.
            if (GetFieldValue("bKonditionen_EK_brutto") == "1")
            {
                return true;
            }

            return false;
        }
    }
}
