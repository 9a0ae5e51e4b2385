using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Orders (Auftraege) with the buyer's address and the sums; positions are in OrderItem.
    /// </summary>
    class Order : AbstractTable
    {
        private const string m_sTableAUFTRAG = "FK_Auftrag";
        public const string m_sAUFTRAGS_NR = "AuftragsNr";

        public Order() : base(m_sTableAUFTRAG)
        {
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new OrderI(this, i_saData);
        }
        public OrderI GetByOrderNo(string i_sOrderNo)
        {
            return (OrderI)GetByField(m_sAUFTRAGS_NR, i_sOrderNo);
        }
        /// <summary>
        /// Writes the order; the buyer's address is { party id, name, street, zip, city, country }.
        /// Returns the new row, or null when it was not written (e.g. the number exists).
        /// </summary>
        public OrderI Insert(string i_sOrderNo, string i_sCustomerNo, string i_sCustomerMatchcode, string[] i_saAddressBuyer,
            string i_sSumNet, string i_sSumGross, string i_sSumVAT, decimal i_dDelta, string i_sDebtorNo, string i_sCurrency)
        {
            string[] saCols = new string[] { m_sAUFTRAGS_NR, "KundenNr", "Matchcode", "DebitorenNr", "Waehrung", "Anschrift_Name", "Anschrift_Strasse",
                "Anschrift_PLZ", "Anschrift_Ort", "Anschrift_Land", "Summe_netto", "Summe_brutto", "Summe_MwSt", "Rohgewinn", "dtDatum" };
            string[] saData = new string[] { i_sOrderNo, i_sCustomerNo, i_sCustomerMatchcode, i_sDebtorNo, i_sCurrency, i_saAddressBuyer[1], i_saAddressBuyer[2],
                i_saAddressBuyer[3], i_saAddressBuyer[4], i_saAddressBuyer[5], xLx.String2String(i_sSumNet), xLx.String2String(i_sSumGross),
                xLx.String2String(i_sSumVAT), xLx.Decimal2String(i_dDelta), xLx.GetDate() };
            bool bRet = SQLAnywhereQuerys.RowInsert(m_sTableAUFTRAG, saCols, saData);
            Refresh();
            return bRet ? GetByOrderNo(i_sOrderNo) : null;
        }
        /// <summary>
        /// Writes one position per product; i_saaProducts and i_raProducts are paired by index.
        /// </summary>
        public bool InsertPositions(OrderI i_rOrder, List<string[]> i_saaProducts, List<ProductI> i_raProducts)
        {
            bool bSuccess = true;
            for (int i = 0; i < i_saaProducts.Count; i++)
            {
                bSuccess &= i_rOrder.GetOrderItem().Insert(i + 1, i_raProducts[i], i_saaProducts[i][1], i_saaProducts[i][2]);
            }
            return bSuccess;
        }
    }
}
