/*
 * Wraps one ProductAmountPrice row. GetPrice reads the Vk_preis_eur column by its literal name and
 * returns it as a string.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class ProductAmountPriceI : AbstractTableI
    {
        public ProductAmountPriceI(ProductAmountPrice i_rProductAmountPrice, string[] i_saData) : base(i_rProductAmountPrice, i_saData)
        {

        }

        public string GetPrice()
        {
            return GetFieldValue("Vk_preis_eur");
        }
    }
}
