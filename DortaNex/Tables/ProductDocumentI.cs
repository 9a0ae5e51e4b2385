/*
 * Wraps one product document row and reads its document ID column by name through the base field
 * lookup.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Product document row.
    /// </summary>
    class ProductDocumentI : AbstractTableI
    {
        public ProductDocumentI(ProductDocument i_rProductDocument, string[] i_saData) : base(i_rProductDocument, i_saData)
        {}

        public string GetDocumentID()
        {
            return GetFieldValue("lDokumentID");
        }
    }
}
