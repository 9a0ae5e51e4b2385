/*
 * Holds the positions of one order number. The constructor limits the table to that number's rows,
 * ordered by position, and Insert writes a new position from a product row and then reloads.
 * Order.InsertPositions calls Insert with positions counted from 1.
 */
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Positions of one order.
    /// </summary>
    class OrderItem : AbstractTable
    {
        private const string m_sTableAUFTRAG_POS = "FK_AuftragPos";
        public const string m_sAUFTRAGS_NR = "AuftragsNr";
        public const string m_sPOSITION = "lPosition";

        private string m_sOrderNo;

        public OrderItem(string i_sOrderNo) : base(m_sTableAUFTRAG_POS)
        {
            m_saTableWHERE = new string[] { m_sAUFTRAGS_NR + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sOrderNo };
            m_sTableORDER_BY = m_sPOSITION;
            m_sOrderNo = i_sOrderNo;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new OrderItemI(this, i_saData);
        }
        /// <summary>
        /// Writes the position of the article (or manual position) with unit price and quantity.
        /// </summary>
        public bool Insert(int i_iPosition, ProductI i_rProduct, string i_sPrice, string i_sQuantity)
        {
            string[] saCols = new string[] { m_sAUFTRAGS_NR, m_sPOSITION, "ArtikelNr", "Bezeichnung", "Beschreibung", "WarengrpNr",
                "Gewicht", "Preisfaktor", "Einzelpreis", "Menge" };
            // saData must list its values in the same order as saCols, because RowInsert pairs the
            // i-th value with the i-th column.
            string[] saData = new string[] { m_sOrderNo, i_iPosition.ToString(), i_rProduct.GetArticleNo(), i_rProduct.GetArticleName(),
                i_rProduct.GetArticleDesc(), i_rProduct.GetArticleGroup(), xLx.String2String(i_rProduct.GetWeight()),
                xLx.String2String(i_rProduct.GetPriceFactor()), xLx.String2String(i_sPrice), xLx.String2String(i_sQuantity) };
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableAUFTRAG_POS, saCols, saData);
            // Refresh runs whether or not the row was written; a failed insert has already been
            // printed by Execute and shows up here only as false.
            Refresh();
            return bRet;
        }
    }
}
