using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// Supplier rows of articles: who delivers an article under which order number and price. The
    /// AlroTra supplier's row holds the catalogue product ID as its order number.
    /// </summary>
    class ProductSupply : AbstractTable
    {
        private const string m_sTableARTIKEL_LIEFERANT = "FK_ArtikelLieferant";
        public const string m_sID = "lID";
        public const string m_sARTIKEL_NR = "ArtikelNr";
        public const string m_sLIEFERANTEN_NR = "LieferantenNr";
        public const string m_sBESTELL_NR = "Bestellnummer";
        public const string m_sBEZEICHNUNG = "Bezeichnung";
        public const string m_sBESTELLMENGE = "Bestellmenge";
        public const string m_sEK_PREIS = "Ek_preis";
        public const string m_sLIEFERZEIT = "Lieferzeit";
        public const string m_sHAUPTLIEFERANT = "bHauptlieferant";
        public const string m_sPOSITION = "lPosition";

        private string m_sArticleNo;

        /// <summary>
        /// The rows of one supplier with that order number.
        /// </summary>
        public ProductSupply(string i_sSupplierNo, string i_sOrderNo) : base(m_sTableARTIKEL_LIEFERANT)
        {
            m_saTableWHERE = new string[] { m_sLIEFERANTEN_NR + "=?", m_sBESTELL_NR + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sSupplierNo, i_sOrderNo };
        }
        /// <summary>
        /// With i_bSupplierNo the rows of the supplier i_sNo, else the rows of the article i_sNo.
        /// </summary>
        public ProductSupply(string i_sNo, bool i_bSupplierNo) : base(m_sTableARTIKEL_LIEFERANT)
        {
            m_saTableWHERE = new string[] { (i_bSupplierNo ? m_sLIEFERANTEN_NR : m_sARTIKEL_NR) + "=?" };
            m_saTableWHERE_VALUES = new string[] { i_sNo };
            m_sTableORDER_BY = m_sPOSITION + ", " + m_sID;
            if (!i_bSupplierNo)
            {
                m_sArticleNo = i_sNo;
            }
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new ProductSupplyI(this, i_saData);
        }
        public ProductSupplyI GetBySupplierNo(string i_sSupplierNo)
        {
            return (ProductSupplyI)GetByField(m_sLIEFERANTEN_NR, i_sSupplierNo);
        }
        public string[] GetAllOrderNo()
        {
            return GetAll().ConvertAll(rT => ((ProductSupplyI)rT).GetOrderNo()).ToArray();
        }
        /// <summary>
        /// The supplier numbers of the rows, without the one given (the AlroTra supplier).
        /// </summary>
        public string[] GetAllSupplierNo(string i_sSupplierNoExcept)
        {
            List<string> rL_SupplierNo = new List<string>();
            foreach (ProductSupplyI rT in GetAll())
            {
                if (rT.GetSupplierNo() != i_sSupplierNoExcept)
                {
                    rL_SupplierNo.Add(rT.GetSupplierNo());
                }
            }
            return rL_SupplierNo.ToArray();
        }
        /// <summary>
        /// The average purchase price of the rows that have one, "0" when none has.
        /// </summary>
        public string GetPriceAverage()
        {
            decimal dSum = 0;
            int iCount = 0;
            foreach (ProductSupplyI rT in GetAll())
            {
                decimal dPrice;
                if (decimal.TryParse(rT.GetPurchasePrice(), NumberStyles.Number, CultureInfo.CurrentCulture, out dPrice))
                {
                    dSum += dPrice;
                    iCount++;
                }
            }
            return (iCount == 0 ? 0 : dSum / iCount).ToString(CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Adds the supplier's row to the article, or updates it when the article has one.
        /// </summary>
        public bool Insert(string i_sSupplierNo, string i_sProductName, string i_sOrderNo, string i_sOrderAmount,
            string i_sPurchasePrice, string i_sDeliveryTime, bool i_bMainSupplier)
        {
            string[] saCols = new string[] { m_sBEZEICHNUNG, m_sBESTELL_NR, m_sBESTELLMENGE, m_sEK_PREIS, m_sLIEFERZEIT, m_sHAUPTLIEFERANT };
            string[] saData = new string[] { i_sProductName, i_sOrderNo, i_sOrderAmount, i_sPurchasePrice, i_sDeliveryTime, i_bMainSupplier ? "1" : "0" };
            ProductSupplyI rT_Supply = GetBySupplierNo(i_sSupplierNo);
            bool bRet;
            if (rT_Supply == null)
            {
                saCols = new string[] { m_sARTIKEL_NR, m_sLIEFERANTEN_NR, m_sPOSITION }.Concat(saCols).ToArray();
                saData = new string[] { m_sArticleNo, i_sSupplierNo, (GetAll().Count + 1).ToString() }.Concat(saData).ToArray();
                bRet = SQLAnywhereQuerys.RowInsert(m_sTableARTIKEL_LIEFERANT, saCols, saData);
            }
            else
            {
                bRet = SQLAnywhereQuerys.RowUpdate(m_sTableARTIKEL_LIEFERANT, m_sID, rT_Supply.GetID(), saCols, saData);
            }
            Refresh();
            return bRet;
        }
        /// <summary>
        /// Numbers the rows 1, 2, … in their current order.
        /// </summary>
        public void Straighten()
        {
            List<AbstractTableI> rT_All = GetAll();
            for (int i = 0; i < rT_All.Count; i++)
            {
                SQLAnywhereQuerys.RowUpdate(m_sTableARTIKEL_LIEFERANT, m_sID, ((ProductSupplyI)rT_All[i]).GetID(),
                    new string[] { m_sPOSITION }, new string[] { (i + 1).ToString() });
            }
            Refresh();
        }
    }
}
