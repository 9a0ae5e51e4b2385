/*
 * Wraps one ProductAmount row and gives access to its prices in price groups 1 to 3. The article
 * number is copied from the owning ProductAmount in the constructor. One ProductAmountPrice for
 * that article is created on first use and shared by all three getters.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class ProductAmountI : AbstractTableI
    {
        private ProductAmountPrice m_rT_Price;
        private string m_sArticleNo;

        public ProductAmountI(ProductAmount i_rProductAmount, string[] i_saData) : base(i_rProductAmount, i_saData)
        {
            m_sArticleNo = i_rProductAmount.GetArticleNo();
        }

        protected ProductAmountPrice GetProductAmountPrice()
        {
            // Created on the first call and then kept in m_rT_Price, so later calls from any of
            // the three getters reuse it.
            if (m_rT_Price == null)
            {
                m_rT_Price = new ProductAmountPrice(m_sArticleNo,"1");
            }
            return m_rT_Price;

        }
        public ProductAmountPriceI GetProductAmountPrice1()
        {
            return GetProductAmountPrice().GetByPricegroup("1");
        }
        public ProductAmountPriceI GetProductAmountPrice2()
        {
            return GetProductAmountPrice().GetByPricegroup("2");
        }
        public ProductAmountPriceI GetProductAmountPrice3()
        {
            return GetProductAmountPrice().GetByPricegroup("3");
        }

    }
}
