/*
 * Wraps one order row, exposes its order number and builds that order's items on demand.
 */
using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    internal class OrderI : AbstractTableI
    {
        OrderItem m_rT_OrderItem = null;

        public OrderI(
            Order       i_rOrder,
            string[]    i_saData)

            : base(i_rOrder, i_saData)
        {
        }

    // IMPLEMENT

        public string GetOrderNo()
        {
            return GetFieldValue("AuftragsNr");
        }

    // OrderItem

        public OrderItem GetOrderItem()
        {
            // Created on first call and cached, so later calls return the same OrderItem built
            // from this order's number.
            if (m_rT_OrderItem == null)
            {
                m_rT_OrderItem = new OrderItem(GetOrderNo());
            }

            return m_rT_OrderItem;
        }
    }
}
