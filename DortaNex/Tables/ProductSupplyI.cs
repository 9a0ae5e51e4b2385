/*
 * Wraps one row's string fields and reads each column through the base class's GetFieldValue,
 * keyed by the column-name constants of ProductSupply; each getter hands back the stored text as
 * it is, so the purchase price comes back as text rather than a number.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// One supplier row of an article.
    /// </summary>
    class ProductSupplyI : AbstractTableI
    {
        public ProductSupplyI(ProductSupply i_rProductSupply, string[] i_saData) : base(i_rProductSupply, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(ProductSupply.m_sID);
        }
        public string GetArticleNo()
        {
            return GetFieldValue(ProductSupply.m_sARTIKEL_NR);
        }
        public string GetSupplierNo()
        {
            return GetFieldValue(ProductSupply.m_sLIEFERANTEN_NR);
        }
        public string GetOrderNo()
        {
            return GetFieldValue(ProductSupply.m_sBESTELL_NR);
        }
        public string GetPurchasePrice()
        {
            return GetFieldValue(ProductSupply.m_sEK_PREIS);
        }
    }
}
