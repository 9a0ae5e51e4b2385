/*
 * A ProductI built from values the caller supplies instead of from a table row. The base gets null
 * as both table and data. The overrides return the stored description and group, a weight of "0"
 * and a price factor of "1".
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class ProductI_Manual : ProductI
    {
        private string m_sArticleDesc;
        private string m_sArticleGroup;

        public ProductI_Manual(
            string i_sArticleDesc,
            string i_sArticleGroup
            ) : base(null,null)
        {
            m_sArticleDesc = i_sArticleDesc;
            m_sArticleGroup = i_sArticleGroup;
        }
        public override string GetWeight()
        {
            return "0";
        }
        public override string GetArticleDesc()
        {
            return m_sArticleDesc;
        }
        public override string GetArticleGroup()
        {
            return m_sArticleGroup;
        }
        public override string GetPriceFactor()
        {
            return "1";
        }
    }
}
