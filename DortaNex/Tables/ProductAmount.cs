using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Quantity rows of one article; prices are kept per quantity and price group.
    /// </summary>
    class ProductAmount : AbstractTable
    {
        private const string m_sTableARTIKEL_MENGE = "FK_ArtikelMenge";
        public const string m_sARTIKEL_NR = "ArtikelNr";
        public const string m_sMENGE = "Menge";

        private string m_sArticleNo;

        public ProductAmount(string i_sArticleNo) : base(m_sTableARTIKEL_MENGE)
        {
            m_saTableWHERE = new string[] { m_sARTIKEL_NR + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sArticleNo };
            m_sTableORDER_BY = m_sMENGE;
            m_sArticleNo = i_sArticleNo;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new ProductAmountI(this, i_saData);
        }
        public string GetArticleNo()
        {
            return m_sArticleNo;
        }
        /// <summary>
        /// The row of the smallest quantity, or null.
        /// </summary>
        public ProductAmountI GetFirstRow()
        {
            return GetAll().Count > 0 ? (ProductAmountI)GetAll()[0] : null;
        }
        /// <summary>
        /// Sets the price (decimal comma or point) of the price group for quantity 1, adding the
        /// quantity row when the article has none.
        /// </summary>
        public bool Insert(string i_sPrice, int i_iPriceGroup)
        {
            if (GetFirstRow() == null)
            {
                SQLAnywhereQuerys.RowInsert(m_sTableARTIKEL_MENGE, new string[] { m_sARTIKEL_NR, m_sMENGE }, new string[] { m_sArticleNo, "1" });
                Refresh();
            }
            string sPrice = xLx.String2String(i_sPrice);
            string sPriceGroup = i_iPriceGroup.ToString();
            ProductAmountPriceI rT_Price = new ProductAmountPrice(m_sArticleNo, "1").GetByPricegroup(sPriceGroup);
            if (rT_Price == null)
            {
                string[] saCols = new string[] { ProductAmountPrice.m_sARTIKEL_NR, ProductAmountPrice.m_sMENGE, ProductAmountPrice.m_sPREISGRUPPE, ProductAmountPrice.m_sVK_PREIS };
                return SQLAnywhereQuerys.RowInsert(ProductAmountPrice.m_sTableARTIKEL_PREIS, saCols, new string[] { m_sArticleNo, "1", sPriceGroup, sPrice });
            }
            return SQLAnywhereQuerys.RowUpdate(ProductAmountPrice.m_sTableARTIKEL_PREIS, ProductAmountPrice.m_sID, rT_Price.GetFieldValue(ProductAmountPrice.m_sID),
                new string[] { ProductAmountPrice.m_sVK_PREIS }, new string[] { sPrice });
        }
    }
}
