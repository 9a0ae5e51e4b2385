/*
 * Loads one product by ID from the API and derives supplier and price data from it. It offers a
 * filtered list of partner suppliers, their names, the lowest price with its VAT, and a
 * reflection-based lookup of any product value by path. An import method passes this data to
 * DortaNex.xLx to create the article, its supplier rows, document links and picture, logging the
 * time of each step. The parsed product array is cached per instance. Supplier IDs are mapped to
 * company names through the shared CompanyList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNex;
using System.Reflection;
using System.Web;

namespace BelsaRix
{
    public class Product : API_Object
    {
        /// <summary>
        /// Kept as given. GetURLPart URL-encodes it.
        /// </summary>
        private string m_sProductID;
        /// <summary>
        /// First successful parse result, reused by every query on this instance.
        /// </summary>
        private product[] m_aProducts;


        private const string m_sSUPPLIER_ADD = "[+]";

        /// <summary>
        /// Only stores the ID. Nothing is fetched until a query method is called.
        /// </summary>
        public Product(string i_sProductID)
        {
            m_sProductID = i_sProductID;
        }

        /// <summary>Gibt das erste und oft einzige product eines Produkts zurück.</summary>
        public product GetXMLProduct()
        {
            // A null array and an empty array both yield null, so every caller must handle a
            // missing product.
            product[] xaProducts = GetXMLProducts();
            if (xaProducts != null && xaProducts.Length > 0)
            {
                return xaProducts[0];
            }
            return null;
        }

        protected product[] GetXMLProducts()
        {
            // Stays null while loading fails, and each call tries again.
            if (m_aProducts == null)
            {
                products xoProduct = (products)GetXMLObject();
                if (xoProduct != null)
                {
                    m_aProducts = xoProduct.product;
                }
            }
            return m_aProducts;
        }

        /// <summary>Gibt die Anzahl aller Supplier zurück.</summary>
        public int GetAllSuppliersNo()
        {
            // Counts every supplier item, including the ones GetPartnerSuppliers drops.
            int iNoOfSuppliers = 0;
            // GetXMLProduct returns null when the fetch or parse fails; such a product counts no
            // suppliers.
            supplierItem[] caSuppliers = GetXMLProduct()?.supplierItems;
            if (caSuppliers != null && caSuppliers.Length > 0)
            {
                iNoOfSuppliers = caSuppliers.Length;
            }
            return iNoOfSuppliers;
        }

        /// <summary>Gibt die Anzahl der echten Händler zurück.</summary>
        public int GetPartnerSuppliersNo()
        {
            // Rebuilds the filtered list on every call.
            return GetPartnerSuppliers().Count;
        }

        /// <summary>
        /// Uses each supplier's own name, not the CompanyList name that GetMinPrice uses. A null
        /// name is added as it is.
        /// </summary>
        public string[] GetSupplierNamesShort()
        {
            List<string> lsSuppliers = new List<string>();
            foreach (supplierItem oSupplier in GetPartnerSuppliers())
            {
                supplier oSupplierBase = oSupplier.supplier;
                if (oSupplierBase != null)
                {
                    lsSuppliers.Add(oSupplierBase.name);
                }
            }
             return lsSuppliers.ToArray();
        }

        public string GetProductName()
        {
            // Null when the product did not load.
            return GetXMLProduct()?.productNameWithManufacturer;
        }

        /// <summary>Gibt den günstigsten Preis aller beinhalten(echten) Lieferanten zurück.</summary>
        /// <param name="io_saSuppliers">Alle involviertenn(echten) Lieferanten.</param>
        public decimal GetMinPrice(out string[] io_saSuppliers)
        {
            // 0 means no price has been found yet. The same test lets a later supplier replace a
            // price of 0.
            decimal dMinPrice = 0m;
            supplierPriceInfo oMinSupplierPrice = null;

            List<string> lsNames = new List<string>();

            List<supplierItem> clcSupplier = GetPartnerSuppliers();
            for (int iLoop = 0; iLoop < clcSupplier.Count; iLoop++)
            {
                supplierItem oSupplier = clcSupplier[iLoop];

                supplier oSupplierBase = oSupplier.supplier;
                if (oSupplierBase != null)
                {
                    string sName = oSupplierBase.name;
                    long lID = oSupplierBase.id;
                    // Uses the company name from the shared list when the supplier ID has a match,
                    // and otherwise keeps the supplier's own name.
                    company oCompany = CompanyList.GetInstance().GetCompanyByID(lID);
                    if (oCompany != null)
                    {
                        sName = oCompany.name;
                    }
                    // Every partner supplier that has supplier data is listed, whether or not its
                    // price wins.
                    lsNames.Add(sName);

                    supplierPriceInfo[] caPriceInfos = oSupplier.supplierPriceInfo;
                    supplierPriceInfo oPriceSmallest = null;
                    if (caPriceInfos != null)
                    {
                        foreach (supplierPriceInfo oPriceInfo in caPriceInfos)
                        {
                            decimal dSm = oPriceInfo.price;
                            // A stored price of 0 is always replaced and a later 0 is skipped, so a
                            // zero tier never wins over a positive one. Example: for tiers 0, 12, 10
                            // or 12, 10, 0 the result is the tier with 10.
                            if (oPriceSmallest == null ||
                                oPriceSmallest.price == 0 || (dSm != 0 && dSm < oPriceSmallest.price))
                            {
                                oPriceSmallest = oPriceInfo;
                            }
                        }
                    }


                    // Within a supplier, tiers are picked by price, but suppliers are compared by
                    // priceCalc. Example: if the chosen tiers have priceCalc 20 and 15, the result
                    // is 15.
                    if (oPriceSmallest != null)
                    {
                        decimal dPriceCur = oPriceSmallest.priceCalc;

                        if (dMinPrice == 0 || dPriceCur < dMinPrice)
                        {
                            dMinPrice = dPriceCur;
                            oMinSupplierPrice = oPriceSmallest;
                        }
                    }
                }
            }

            // VAT comes from the winning tier. Without a winner, the product-level price info
            // supplies it. With neither, it stays 0.
            decimal dMinPriceVAT = 0m;
            if (oMinSupplierPrice != null)
            {
                dMinPriceVAT = oMinSupplierPrice.priceCalcVat;
            }
            else
            {
                productPriceInfo oPriceInfo = GetXMLProduct()?.productPriceInfo;
                if (oPriceInfo != null)
                {
                    dMinPriceVAT = oPriceInfo.priceCalcVat;
                }
            }

            // With no partner suppliers, dMinPrice is still 0 when it reaches xLx.SubtractVAT.
            dMinPrice = xLx.SubtractVAT(dMinPrice, (double)dMinPriceVAT);

            // Names come in the order of GetPartnerSuppliers.
            io_saSuppliers = lsNames.ToArray();

            return dMinPrice;
        }

        /// <summary>
        /// Gibt die echten Supplier mit Preis und Kundennummer zurück.
        /// </summary>
        public List<supplierItem> GetPartnerSuppliers()
        {
            // Keeps the API order. A supplier item passes only if its condition is allowed, it has
            // a tier priced above 0, and its supplier has a non-empty customer account number.
            // Example: with used articles switched off, conditionId 4 is dropped, while 1 and 7
            // pass.
            List<supplierItem> lsPartnerSuppliers = new List<supplierItem>();
            supplierItem[] caSuppliers = GetXMLProduct()?.supplierItems;
            if (caSuppliers != null)
            {
                for (int iLoop = 0; iLoop < caSuppliers.Length; iLoop++)
                {
                    supplierItem oSupplier = caSuppliers[iLoop];
                    int iCond = oSupplier.conditionId;
                    // 9: CHINESE
                    if (iCond != 9)
                    {
                        // 2: ORIGINAL, 3: REFURBISHED, 4: USED, 5: DEFECTIVE, 6: DAMADGED/EXPIRED
                        if (ITS_API_2_0.GetUsedArticles() || iCond < 2 || iCond > 6)
                        {
                            // Stops at the first positive price. A supplier whose tiers are all
                            // priced 0 does not qualify.
                            bool bSetPrice = false;
                            supplierPriceInfo[] caPriceInfos = oSupplier.supplierPriceInfo;
                            if (caPriceInfos != null)
                            {
                                foreach (supplierPriceInfo oPriceInfo in caPriceInfos)
                                {
                                    bSetPrice = oPriceInfo.price > 0;
                                    if (bSetPrice) break;
                                }
                            }
                            if (bSetPrice)
                            {
                                supplier oSupplierBase = oSupplier.supplier;
                                if (oSupplierBase != null)
                                {
                                    string sAccountNum = oSupplierBase.customerAccountNumber;
                                    // An empty account number is rejected here, unlike in
                                    // CompanyList.GetAllPartnerNames.
                                    if (sAccountNum != null && sAccountNum != "")
                                    {
                                        lsPartnerSuppliers.Add(oSupplier);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lsPartnerSuppliers;
        }

        /// <summary>
        /// Importiert das Product als Lexware-Artikel.
        /// </summary>
        public bool ImportToLexware(string i_sArticleGroup, string i_sArticleNo = null, string i_sMatchcode = null,
            decimal i_dPrice = 0m, int i_iPriceGroup = 1, List<string> i_saSuppliersSelected = null, bool i_bStockItem = false,
            bool i_bSerialNo = false, bool i_bGrossProfit = false, string i_sGrossProfit = "", string i_sGrossProfitMan = "",
            List<string> i_saCustomFields = null, string i_sImageUrl = null)
        {
            // Ticks are negated and then added back to measure elapsed time, which is logged in
            // milliseconds.
            long l = -System.DateTime.Now.Ticks;
            // Nothing is written when the product did not load, and the method returns false.
            product oProduct = GetXMLProduct();
            if (oProduct == null)
            {
                return false;
            }

            decimal dMinPrice =  0m;
            decimal dMinPriceVAT =  0m;

            List<string[]> lsSuppliers = new List<string[]>(); // "Name, Artikelbezeichnung, freie, Artikel-Nr., from, price, delivery time"
            // Only partner suppliers become rows, so row i matches position i of
            // GetPartnerSuppliers.
            List<supplierItem> clcSupplier = GetPartnerSuppliers();
            for (int iLoop = 0; iLoop < clcSupplier.Count; iLoop++)
            {
                supplierItem oSupplier = clcSupplier[iLoop];

                supplier oSupplierBase = oSupplier.supplier;
                if (oSupplierBase != null)
                {
                    string sName = oSupplierBase.name;
                    long lID = oSupplierBase.id;
                    string sProductName = oSupplier.productName;
                    string sSupplierSKU = oSupplier.supplierSKU;


                    supplierPriceInfo[] caPriceInfos = oSupplier.supplierPriceInfo;
                    supplierPriceInfo oPriceSmallest = null;
                    if (caPriceInfos != null)
                    {
                        foreach (supplierPriceInfo oPriceInfo in caPriceInfos)
                        {
                            decimal dSm = oPriceInfo.price;
                            if (oPriceSmallest == null ||
                                oPriceSmallest.price == 0 || (dSm != 0 && dSm < oPriceSmallest.price))
                            {
                                oPriceSmallest = oPriceInfo;
                            }
                        }
                    }

                    // The "0" defaults stay when a supplier has no tier. A minScale of 0 or less
                    // also leaves "0".
                    string sPerAmount = "0";
                    string sPrice = "0";
                    if (oPriceSmallest != null)
                    {
                        int iMinAmount = oPriceSmallest.minScale;
						if (iMinAmount > 0)
						{
                            sPerAmount = "" + iMinAmount;
						}
						// The raw tier price is written, not priceCalc. Concatenation formats the
						// decimal in the current culture.
						sPrice = "" + oPriceSmallest.price;

                        decimal dPriceCur = oPriceSmallest.priceCalc;
                        // Same comparison as in GetMinPrice, and the winner's VAT value is kept.
                        if (dMinPrice == 0 || dPriceCur < dMinPrice)
                        {
                            dMinPrice = dPriceCur;
                            dMinPriceVAT = oPriceSmallest.priceCalcVat;
                        }
                    }

                    string sSupplierName = sName;
                    company oCompany = CompanyList.GetInstance().GetCompanyByID(lID);
                    if (oCompany != null)
                    {
                        sSupplierName = oCompany.name;
                    }

                    string[] saSupplier = new string[] { sSupplierName, sProductName, "" + (iLoop + 2), sSupplierSKU, sPerAmount, sPrice, "0" };
                    lsSuppliers.Add(saSupplier);
                }
            }
            // The price handed to ProductInsert is the caller's i_dPrice. Of the search above,
            // only dMinPriceVAT is used further on.
            dMinPrice = i_dPrice;

            // Turns the rows into parallel column arrays, where index i in every array belongs to
            // the same supplier.
            string[] saSupplierNames = new string[lsSuppliers.Count];
            string[] saProductNames = new string[lsSuppliers.Count];
            string[] saOrderNos = new string[lsSuppliers.Count];
            string[] saOrderAmounts = new string[lsSuppliers.Count];
            string[] saPurchasePrices = new string[lsSuppliers.Count];
            string[] saDeliveryTimes = new string[lsSuppliers.Count];
            for (int iLoop = 0; iLoop < lsSuppliers.Count; iLoop++)
            {
                string[] saSupplier = lsSuppliers[iLoop];
                saSupplierNames[iLoop] = saSupplier[0];
                saProductNames[iLoop] = saSupplier[1];
                saOrderNos[iLoop] = saSupplier[3];
                saOrderAmounts[iLoop] = saSupplier[4];
                saPurchasePrices[iLoop] = saSupplier[5];
                saDeliveryTimes[iLoop] = saSupplier[6];
            }

            // The puid as text serves as the product ID and as the default for both the article
            // number and the matchcode.
            string sProductID = oProduct.puid.ToString();

            string sArticleNo = (i_sArticleNo != null) ? i_sArticleNo : sProductID;
            string sMatchcode = (i_sMatchcode != null) ? i_sMatchcode : sProductID;
            double dWeight = oProduct.estimateGrossWeight;
            // A weight of 0 or less becomes "0".
            string sWeight = (dWeight > 0) ? "" + dWeight : "0";
            string sArticleName = GetProductName();
            string sModel = oProduct.productModel;
            string sShortDescription = oProduct.shortDescription;
            // The short description falls back to productSubType when null or empty, and then to
            // "" when that is null too.
            if (sShortDescription == null || sShortDescription == "")
            {
                sShortDescription = oProduct.productSubType;
            }
            if (sShortDescription == null)
            {
                sShortDescription = "";
            }
            string sEAN = (oProduct.ean != null) ? oProduct.ean : "";
            l += System.DateTime.Now.Ticks;
            // Ticks divided by TicksPerMillisecond, so 2,500,000 ticks are logged as 250.
            DortaNex.xLx.LogDebug("TIME >>>Imp2Lex_1: " + l / TimeSpan.TicksPerMillisecond);

            l = -System.DateTime.Now.Ticks;
            // The method's return value is this call's result. The later inserts run regardless of
            // it.
            bool bRet = DortaNex.xLx.ProductInsert( sProductID, sMatchcode, sArticleNo, sWeight, 
                sArticleName, sModel, sShortDescription, i_sArticleGroup, "" + dMinPrice, i_iPriceGroup, 
                sEAN, i_bStockItem, i_bSerialNo, i_bGrossProfit, i_sGrossProfit, i_sGrossProfitMan, i_saCustomFields
                );
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdIns: " + l / TimeSpan.TicksPerMillisecond);

            l = -System.DateTime.Now.Ticks;
            // Passes a fixed supplier record, built from xLx constants and a fixed address, on
            // every import.
            DortaNex.xLx.SupplierInsert(null, xLx.m_sALROTRA, xLx.m_sALROTRA_GMBH,
                "Ludwig-Erhard-Allee", "20", "Karlsruhe", "76131");
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>SuppIns: " + l / TimeSpan.TicksPerMillisecond);

            l = -System.DateTime.Now.Ticks;
            // The VAT value comes from the cheapest tier, or 0 without partners. GetAllSuppliersNo
            // counts all supplier items, filtered ones included, using the cached product.
            DortaNex.xLx.ProductSupplyInsert(sProductID, sArticleNo, (double)dMinPriceVAT, GetAllSuppliersNo(), i_saSuppliersSelected,
                saSupplierNames, saProductNames, saOrderNos, saOrderAmounts, saPurchasePrices, saDeliveryTimes);
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdSupIns: " + l / TimeSpan.TicksPerMillisecond);

            string sDeeplink = oProduct.deeplink;
            string sStandardHtmlDatasheet = oProduct.standardHtmlDatasheet;
            string sStandardPdfDatasheet = oProduct.standardPdfDatasheet;

            // Each pair holds a label and then a URL. The label's index in m_saDOCUMENTS decides
            // which link it names.
            string[] saDeeplink = new string[] { ITS_API_2_0.m_saDOCUMENTS[0], sDeeplink };
            string[] saHtmlDatasheet = new string[] { ITS_API_2_0.m_saDOCUMENTS[1], sStandardHtmlDatasheet };
            string[] saPdfDatasheet = new string[] { ITS_API_2_0.m_saDOCUMENTS[2], sStandardPdfDatasheet };
            l = -System.DateTime.Now.Ticks;
            DortaNex.xLx.ProductDocumentInsert(sArticleNo, saDeeplink, saHtmlDatasheet, saPdfDatasheet, true);
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdDocIns: " + l / TimeSpan.TicksPerMillisecond);

            // The temp path is whatever ITS_API_2_0.SetPathAPPDATA_TEMP stored, or null if it was
            // never set.
            DortaNex.xLx.PictureInsert(sArticleNo, sProductID, i_sImageUrl, ITS_API_2_0.GetPathAPPDATA_TEMP());

            return bRet;

        }
        /// <summary>
        /// Gibt einen Wert aus dem Product zurück.
        /// </summary>
        /// <param name="i_sPath">'>'-Delimited path along the XML-Structure.</param>
        public string GetValue(string i_sPath)
        {
            // The leading "product>" is optional, so "product>ean" and "ean" name the same value.
            string sHeadTag = "product>";
            if (i_sPath.StartsWith(sHeadTag))
            {
                i_sPath = i_sPath.Substring(sHeadTag.Length);
            }

            // Tags must match property names exactly, including case. An empty path becomes a
            // single empty tag, which matches no property, so "" is returned.
            List<string> clcTags = i_sPath.Split('>').ToList<string>();

            object o = GetXMLProduct();
            // The lookup starts from the declared product type and follows each property's
            // declared type. An array property therefore offers only the array type's own
            // properties, such as Length.
            System.Reflection.PropertyInfo[] rapiLast = typeof(product).GetProperties();

            bool bFound = false;
            foreach (string sTag in clcTags)
            {
                bFound = false;
                for (int iLoop = 0; iLoop < rapiLast.Length; iLoop++)
                {
                    PropertyInfo pi = rapiLast[iLoop];
                    if (pi.Name == sTag)
                    {
                        // A null value along the path, or a product that did not load, yields "".
                        o = o == null ? null : pi.GetValue(o, null);
                        rapiLast = pi.PropertyType.GetProperties();
                        bFound = true;
                        break;
                    }
                }
                // An unknown tag ends the walk with bFound false, which yields "".
                if (!bFound)
                {
                    break;
                }
            }

            if (bFound && o != null)
            {
                // Any value is turned into text with ToString, so numbers and dates follow the
                // current culture.
                return o.ToString();
            }

            return "";
        }

        protected override Type Get_API_Class()
        {
            return typeof(products);
        }

        protected override string GetURLPart()
        {
            // HttpUtility.UrlEncode turns a space into "+" and "/" into "%2f". The realtime flag
            // only matters for the first successful download, since the text is cached afterwards.
            return "products/id/" + HttpUtility.UrlEncode(m_sProductID) + "/developer.xml?realtime=" + (ITS_API_2_0.m_bPricesRealtime ? "true" : "false");
        }
    }
}
