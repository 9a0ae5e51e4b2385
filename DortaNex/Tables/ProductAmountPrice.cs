/*
 * Loads the price rows of one article and one quantity; GetByPricegroup picks the row of one price
 * group among them. ProductAmount.Insert uses it for quantity "1" and writes through the public
 * table and column names declared here.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Prices of one article and quantity, one row per price group.
    /// </summary>
    class ProductAmountPrice : AbstractTable
    {
        /// <summary>
        /// Public, unlike the other tables' names, because ProductAmount.Insert inserts and updates
        /// rows of this table directly.
        /// </summary>
        public const string m_sTableARTIKEL_PREIS = "FK_ArtikelPreis";
        public const string m_sID = "lID";
        public const string m_sARTIKEL_NR = "ArtikelNr";
        public const string m_sMENGE = "Menge";
        public const string m_sPREISGRUPPE = "Preisgruppe";
        public const string m_sVK_PREIS = "Vk_preis_eur";

        public ProductAmountPrice(string i_sArticleNo, string i_sAmount) : base(m_sTableARTIKEL_PREIS)
        {
            m_saTableWHERE = new string[] { m_sARTIKEL_NR + "=?", m_sMENGE + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sArticleNo, i_sAmount };
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new ProductAmountPriceI(this, i_saData);
        }
        public ProductAmountPriceI GetByPricegroup(string i_sPricegroup)
        {
            return (ProductAmountPriceI)GetByField(m_sPREISGRUPPE, i_sPricegroup);
        }
    }
}
