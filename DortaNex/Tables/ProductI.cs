/*
 * Reads one article row's columns through the base field lookup and builds table objects for the
 * data that belongs to the article. Each getter for a related table creates a new, filtered
 * instance on every call, so nothing is kept between calls. Amount and supply tables are keyed by
 * the article number, while barcode, stock journal and document tables are keyed by the ID column.
 * Prices come from the first amount row, and supply writes go through a new supply table on each
 * call.
 */
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    /// <summary>
    /// One article row, with the tables that hang off the article (prices, barcodes, stock
    /// journal, suppliers, documents).
    /// </summary>
    class ProductI : AbstractTableI
    {
        public ProductI(Product i_rProduct, string[] i_saData) : base(i_rProduct, i_saData)
        { }

        public string GetID()
        {
            return GetFieldValue(Product.m_sSHEET_NR);
        }
        public string GetArticleNo()
        {
            return GetFieldValue(Product.m_sARTIKEL_NR);
        }
        public string GetMatchcode()
        {
            return GetFieldValue(Product.m_sMATCHCODE);
        }
        public string GetArticleName()
        {
            return GetFieldValue(Product.m_sBEZEICHNUNG);
        }
        public string GetDescShort()
        {
            return GetFieldValue(Product.m_sKURZBEZEICHNUNG);
        }
        public string GetMainBarcode()
        {
            return GetFieldValue(Product.m_sHAUPTBARCODE);
        }
        public string GetStateStock()
        {
            return GetFieldValue(Product.m_sSTATUS_LAGER);
        }
        public string GetStateSerial()
        {
            return GetFieldValue(Product.m_sSERIEN_CHARGEN_NR);
        }
        public string GetStateGrossProfit()
        {
            return GetFieldValue(Product.m_sKEIN_ROHGEWINN);
        }
        public string GetGrossProfitType()
        {
            return GetFieldValue(Product.m_sMITTLERER_EK_BERECHNUNG);
        }
        public virtual string GetWeight()
        {
            return GetFieldValue(Product.m_sGEWICHT);
        }
        public virtual string GetArticleDesc()
        {
            return GetFieldValue(Product.m_sBESCHREIBUNG);
        }
        public virtual string GetArticleGroup()
        {
            return GetFieldValue(Product.m_sWARENGRP_NR);
        }
        public virtual string GetPriceFactor()
        {
            return GetFieldValue(Product.m_sVK_PREISFAKTOR);
        }

        /// <summary>
        /// Each price getter builds its own amount table and takes its first row. It returns "0"
        /// when that row or its price row is missing, so calling all three getters builds three
        /// tables.
        /// </summary>
        public string GetPrice1()
        {
            ProductAmountI rT_Amount = GetProductAmount().GetFirstRow();
            return rT_Amount == null ? "0" : GetPrice(rT_Amount.GetProductAmountPrice1());
        }
        public string GetPrice2()
        {
            ProductAmountI rT_Amount = GetProductAmount().GetFirstRow();
            return rT_Amount == null ? "0" : GetPrice(rT_Amount.GetProductAmountPrice2());
        }
        public string GetPrice3()
        {
            ProductAmountI rT_Amount = GetProductAmount().GetFirstRow();
            return rT_Amount == null ? "0" : GetPrice(rT_Amount.GetProductAmountPrice3());
        }
        /// <summary>
        /// Shared null guard for the three price getters, so a missing price row reads as "0"
        /// instead of throwing.
        /// </summary>
        private string GetPrice(ProductAmountPriceI i_rT_Price)
        {
            return i_rT_Price == null ? "0" : i_rT_Price.GetPrice();
        }

        /// <summary>
        /// Looks the picture up by article number through a new Picture table and returns null when
        /// no row matches.
        /// </summary>
        public string GetPictureName()
        {
            PictureI rT_Picture = new Picture().GetByArticleNo(GetArticleNo());
            return rT_Picture == null ? null : rT_Picture.GetName();
        }

        public ProductAmount GetProductAmount()
        {
            return new ProductAmount(GetArticleNo());
        }
        /// <summary>
        /// Barcode is built with the ID, which puts it in the article-scoped mode that its
        /// GetMainBarcode and Insert methods require.
        /// </summary>
        public Barcode GetProductBarcode()
        {
            return new Barcode(GetID());
        }
        public StockJournal GetStockJournal()
        {
            return new StockJournal(GetID());
        }
        public ProductSupply GetProductSupply()
        {
            return new ProductSupply(GetArticleNo(), false);
        }
        public ProductDocument GetProductDocument()
        {
            return new ProductDocument(GetID());
        }

        /// <summary>
        /// Writes the supply rows of the selected suppliers (selected by supplier number); the
        /// arrays hold one entry per supplier of the catalogue product.
        /// </summary>
        public bool InsertProductSupplyAll(double i_dProductVAT, int i_iAllSuppliersNo, List<string> i_saSuppliersSelected, string i_sAlroTraSupplierNo,
            string[] i_saSupplierNo, string[] i_saProductName, string[] i_saOrderNo, string[] i_saOrderAmount, string[] i_saPurchasePrice, string[] i_saDeliveryTime)
        {
            bool bSuccess = true;
            // The supplier-number array drives the loop, so every other array must be at least as
            // long or indexing throws. Empty numbers, the i_sAlroTraSupplierNo value and
            // unselected suppliers are skipped.
            for (int i = 0; i < i_saSupplierNo.Length; i++)
            {
                string sSupplierNo = i_saSupplierNo[i];
                if (sSupplierNo != "" && sSupplierNo != i_sAlroTraSupplierNo && i_saSuppliersSelected.Contains(sSupplierNo))
                {
                    // &= keeps going after a failure but makes the result false; if no supplier
                    // matches, the method returns true. Every row here is written as a non-main
                    // supplier.
                    bSuccess &= InsertProductSupply(i_dProductVAT, sSupplierNo, i_saProductName[i], i_saOrderNo[i], i_saOrderAmount[i], i_saPurchasePrice[i], i_saDeliveryTime[i], false);
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Adds or updates the supply row of one supplier. The purchase price is net; for a
        /// supplier with gross purchase prices the VAT is added.
        /// </summary>
        public bool InsertProductSupply(double i_dProductVAT, string i_sSupplierNo, string i_sProductName, string i_sOrderNo,
            string i_sOrderAmount, string i_sPurchasePrice, string i_sDeliveryTime, bool i_bMainSupplier)
        {
            // An empty supplier number ends the call with false before any supplier lookup or
            // write.
            if (string.IsNullOrEmpty(i_sSupplierNo))
            {
                return false;
            }
            string sPrice = null;
            // With no purchase price, sPrice stays null and is passed on as null. An unknown
            // supplier number is treated like net prices, so no VAT is added.
            if (!string.IsNullOrEmpty(i_sPurchasePrice))
            {
                SupplierI rT_Supplier = Supplier.GetInstance().GetBySupplierNo(i_sSupplierNo);
                bool bGross = rT_Supplier != null && rT_Supplier.HasGrossPrices();
                sPrice = xLx.Decimal2String(bGross ? xLx.AddVAT(xLx.String2Decimal(i_sPurchasePrice), i_dProductVAT, true) : xLx.String2Decimal(i_sPurchasePrice), 4);
            }
            // The name and order number are cut with LimitLength to 100 and 50, and an empty order
            // amount or delivery time is passed as null. Whether a row is added or changed is left
            // to ProductSupply.Insert.
            return GetProductSupply().Insert(i_sSupplierNo, xLx.LimitLength(i_sProductName, 100), xLx.LimitLength(i_sOrderNo, 50),
                string.IsNullOrEmpty(i_sOrderAmount) ? null : xLx.String2String(i_sOrderAmount), sPrice,
                string.IsNullOrEmpty(i_sDeliveryTime) ? null : i_sDeliveryTime, i_bMainSupplier);
        }

        /// <summary>
        /// Numbers the article's supply rows 1, 2, … in their order.
        /// </summary>
        public void ProductSupplyStraighten()
        {
            // Runs on a new supply table keyed by the article number, not by the ID column.
            GetProductSupply().Straighten();
        }
    }
}
