/*
 * Wraps one OrderItem row and adds no accessors of its own to AbstractTableI.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class OrderItemI : AbstractTableI
    {
        public OrderItemI(OrderItem i_rOrderItem, string[] i_saData) : base(i_rOrderItem, i_saData)
        {

        }
    }
}
