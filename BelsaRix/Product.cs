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
        private string m_sProductID;
        private product[] m_aProducts;


        private const string m_sSUPPLER_ADD = "[+]";

        public Product(string i_sProductID)
        {
            m_sProductID = i_sProductID;
        }

        /// <summary>Gibt das erste und oft einzige product eines Produkts zurück.</summary>
        public product GetXMLProduct()
        {
            product[] xaProducts = GetXMLProducts();
            if (xaProducts != null && xaProducts.Length > 0)
            {
                return xaProducts[0];
            }
            return null;
        }

        protected product[] GetXMLProducts()
        {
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
            return GetPartnerSuppliers().Count;
        }

        public string[] GetSupplierNamesShort()
        {
            List<string> lsSuppliers = new List<string>();
            foreach (supplierItem oSuppler in GetPartnerSuppliers())
            {
                supplier oSupplierBase = oSuppler.supplier;
                if (oSupplierBase != null)
                {
                    lsSuppliers.Add(oSupplierBase.name);
                }
            }
             return lsSuppliers.ToArray();
        }

        public string GetProductName()
        {
            return GetXMLProduct()?.productNameWithManufacturer;
        }

        /// <summary>Gibt den günstigsten Preis aller beinhalten(echten) Lieferanten zurück.</summary>
        /// <param name="io_saSuppliers">Alle involviertenn(echten) Lieferanten.</param>
        public decimal GetMinPrice(out string[] io_saSuppliers)
        {
            // Zero means "no price yet". A supplier whose priceCalc is 0 is therefore overwritten
            // by any later one and can never remain the minimum.
            decimal dMinPrice = (decimal).0;
            supplierPriceInfo oMinSupplierPrice = null;

            List<string> lsNames = new List<string>();

            List<supplierItem> clcSupplier = GetPartnerSuppliers();
            for (int iLoop = 0; iLoop < clcSupplier.Count; iLoop++)
            {
                supplierItem oSuppler = clcSupplier[iLoop];

                supplier oSupplierBase = oSuppler.supplier;
                if (oSupplierBase != null)
                {
                    string sName = oSupplierBase.name;
                    long lID = oSupplierBase.id;
                    // The company list name takes precedence over the supplier's own name when the
                    // IDs match.
                    company oCompany = CompanyList.GetInstance().GetCompanyByID(lID);
                    if (oCompany != null)
                    {
                        sName = oCompany.name;
                    }
                    lsNames.Add(sName);

                    supplierPriceInfo[] caPriceInfos = oSuppler.supplierPriceInfo;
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
                                oPriceSmallest.price == (decimal).0 || (dSm != (decimal).0 && dSm < oPriceSmallest.price))
                            {
                                oPriceSmallest = oPriceInfo;
                            }
                        }
                    }


                    if (oPriceSmallest != null)
                    {
                        decimal dPriceCur = oPriceSmallest.priceCalc;

                        if (dMinPrice == (decimal).0 || dPriceCur < dMinPrice)
                        {
                            dMinPrice = dPriceCur;
                            oMinSupplierPrice = oPriceSmallest;
                        }
                    }
                }
            }

            // The VAT figure comes from the cheapest supplier tier. If no supplier tier was found,
            // it falls back to the product-level price info.
            decimal dMinPriceVAT = System.Convert.ToDecimal(0.0d);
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

            // The returned price has VAT removed using the chosen VAT figure. If no supplier price
            // was found, it is built from a base of 0.
            dMinPrice = xLx.SubtractVAT(dMinPrice, (double)dMinPriceVAT);

            io_saSuppliers = lsNames.ToArray();

            return dMinPrice;
        }

        /// <summary>
        /// Gibt die echten Supplier mit Preis und Kundennummer zurück.
        /// </summary>
        public List<supplierItem> GetPartnerSuppliers()
        {
            List<supplierItem> supliersSmall = new List<supplierItem>();
            supplierItem[] caSuppliers = GetXMLProduct()?.supplierItems;
            if (caSuppliers != null)
            {
                for (int iLoop = 0; iLoop < caSuppliers.Length; iLoop++)
                {
                    supplierItem oSuppler = caSuppliers[iLoop];
                    // Suppliers with condition 9 are always excluded. Conditions 2 to 6 are kept
                    // only when used articles are enabled.
                    int iCond = oSuppler.conditionId;
                    // 9: CHINESE
                    if (iCond != 9)
                    {
                        // 2: ORIGINAL, 3: REFURBISHED, 4: USED, 5: DEFECTIVE, 6: DAMADGED/EXPIRED
                        if (ITS_API_2_0.GetUsedArticles() || iCond < 2 || iCond > 6)
                        {
                            bool bSetPrice = false;
                            supplierPriceInfo[] caPriceInfos = oSuppler.supplierPriceInfo;
                            if (caPriceInfos != null)
                            {
                                foreach (supplierPriceInfo oPriceInfo in caPriceInfos)
                                {
                                    // The loop stops at the first positive price, so one positive
                                    // tier is enough to qualify.
                                    bSetPrice = oPriceInfo.price > (decimal).0;
                                    if (bSetPrice) break;
                                }
                            }
                            if (bSetPrice)
                            {
                                supplier oSupplierBase = oSuppler.supplier;
                                if (oSupplierBase != null)
                                {
                                    string sAccountNum = oSupplierBase.customerAccountNumber;
                                    // Suppliers without a customer account number are dropped, so
                                    // only real partner suppliers remain.
                                    if (sAccountNum != null && sAccountNum != "")
                                    {
                                        supliersSmall.Add(oSuppler);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return supliersSmall;
        }

        /// <summary>
        /// Importiert das Product als Lexware-Artikel.
        /// </summary>
        public bool ImportToLexware(string i_sArticleGroup, string i_sArticleNo = null, string i_sMatchcode = null,
            decimal i_dPrice = (decimal).0, int i_iPriceGroup = 1, List<string> i_saSuppliersSelected = null, bool i_bStockItem = false,
            bool i_bSerialNo = false, bool i_bGrossProfit = false, string i_sGrossProfit = "", string i_sGrossProfitMan = "",
            List<string> i_saCustomFields = null, string i_sImageUrl = null)
        {
            // Ticks are negated and then added back to measure elapsed time. Dividing by 10000
            // gives milliseconds, for example 25,000,000 ticks become 2500 ms.
            long l = -System.DateTime.Now.Ticks;
            product oProduct = GetXMLProduct();
            if (oProduct == null)
            {
                return false;
            }

            decimal dMinPrice =  (decimal)0.0d;
            decimal dMinPriceVAT =  (decimal)0.0d;;

            List<string[]> lsSuppliers = new List<string[]>(); // "Name, Artikelbezeichnung, freie, Artikel-Nr., from, price, broker"
            List<supplierItem> clcSupplier = GetPartnerSuppliers();
            for (int iLoop = 0; iLoop < clcSupplier.Count; iLoop++)
            {
                supplierItem oSuppler = clcSupplier[iLoop];

                supplier oSupplierBase = oSuppler.supplier;
                if (oSupplierBase != null)
                {
                    string sName = oSupplierBase.name;
                    long lID = oSupplierBase.id;
                    string sProductName = oSuppler.productName;
                    string sSupplierSKU = oSuppler.supplierSKU;


                    supplierPriceInfo[] caPriceInfos = oSuppler.supplierPriceInfo;
                    supplierPriceInfo oPriceSmallest = null;
                    if (caPriceInfos != null)
                    {
                        foreach (supplierPriceInfo oPriceInfo in caPriceInfos)
                        {
                            decimal dSm = oPriceInfo.price;
                            if (oPriceSmallest == null ||
                                oPriceSmallest.price == (decimal)0 || (dSm != (decimal)0 && dSm < oPriceSmallest.price))
                            {
                                oPriceSmallest = oPriceInfo;
                            }
                        }
                    }

                    string sPerAmount = "0";
                    string sPrice = "0";
                    if (oPriceSmallest != null)
                    {
                        int iMinAmount = oPriceSmallest.minScale;
						if (iMinAmount > 0)
						{
                            // A minimum scale of 0 or less is passed on as "0".
                            sPerAmount = "" + iMinAmount;
						}
						sPrice = "" + oPriceSmallest.price;

                        decimal dPriceCur = oPriceSmallest.priceCalc;
                        if (dMinPrice == (decimal)0 || dPriceCur < dMinPrice)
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

                    // The third field is the supplier's position plus 2, for example the first
                    // supplier gets "2". It is never copied into the arrays below, which take
                    // fields 0, 1, 3, 4, 5 and 6.
                    string[] saSupplier = new string[] { sSupplierName, sProductName, "" + (iLoop + 2), sSupplierSKU, sPerAmount, sPrice, "0" };
                    lsSuppliers.Add(saSupplier);
                }
            }
            // The computed minimum is discarded here. The caller's price is what gets stored. Only
            // the VAT figure from the cheapest tier survives and is passed to ProductSupplyInsert.
            dMinPrice = i_dPrice;

            string[] ItemSupplierList = new string[lsSuppliers.Count];
            string[] ItemArtikelbezeichnung = new string[lsSuppliers.Count];
            string[] ItemArtikelnummer = new string[lsSuppliers.Count];
            string[] ItemFrom = new string[lsSuppliers.Count];
            string[] ItemPrice = new string[lsSuppliers.Count];
            string[] ItemBroker = new string[lsSuppliers.Count];
            for (int iLoop = 0; iLoop < lsSuppliers.Count; iLoop++)
            {
                string[] rsCIX = lsSuppliers[iLoop];
                ItemSupplierList[iLoop] = rsCIX[0];
                ItemArtikelbezeichnung[iLoop] = rsCIX[1];
                ItemArtikelnummer[iLoop] = rsCIX[3];
                ItemFrom[iLoop] = rsCIX[4];
                ItemPrice[iLoop] = rsCIX[5];
                ItemBroker[iLoop] = rsCIX[6];
            }

            string sProductID = oProduct.puid.ToString();

            // With no article number or matchcode given, the product's puid is used for both.
            string sArticleNo = (i_sArticleNo != null) ? i_sArticleNo : sProductID;
            string sMatchcode = (i_sMatchcode != null) ? i_sMatchcode : sProductID;
            double dWeight = oProduct.estimateGrossWeight;
            string sWeight = (dWeight > (double)0) ? "" + dWeight : "0";
            string sBazNummer = GetProductName();
            string sBazTyp = oProduct.productModel;
            string sBazKurz = oProduct.shortDescription;
            // An empty short description falls back to the product subtype, and then to an empty
            // string, so the import never receives null.
            if (sBazKurz == null || sBazKurz == "")
            {
                sBazKurz = oProduct.productSubType;
            }
            if (sBazKurz == null)
            {
                sBazKurz = "";
            }
            string sArtikelgruppenbezeichnung = i_sArticleGroup;
            string sEAN = (oProduct.ean != null) ? oProduct.ean : "";
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>Imp2Lex_1: " + l/10000);

            l = -System.DateTime.Now.Ticks;
            bool rbRC = DortaNex.xLx.ProductInsert( sProductID, sMatchcode, sArticleNo, sWeight, 
                sBazNummer, sBazTyp, sBazKurz, sArtikelgruppenbezeichnung, "" + dMinPrice, i_iPriceGroup, 
                sEAN, i_bStockItem, i_bSerialNo, i_bGrossProfit, i_sGrossProfit, i_sGrossProfitMan, i_saCustomFields
                );
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdIns: " + l/10000);

            l = -System.DateTime.Now.Ticks;
            DortaNex.xLx.SupplierInsert(null, "AlroTra", "AlroTra GmbH",
                "Ludwig-Erhard-Allee", "20", "Karlsruhe", "76131");
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>SuppIns: " + l/10000);

            l = -System.DateTime.Now.Ticks;
            DortaNex.xLx.ProductSupplyInsert(sProductID, sArticleNo, (double)dMinPriceVAT, GetAllSuppliersNo(), i_saSuppliersSelected,
                ItemSupplierList, ItemArtikelbezeichnung, ItemArtikelnummer, ItemFrom, ItemPrice, ItemBroker);
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdSupIns: " + l/10000);

            string sDeeplink = oProduct.deeplink;
            string sStandardHtmlDatasheet = oProduct.standardHtmlDatasheet;
            string sStandardPdfDatasheet = oProduct.standardPdfDatasheet;

            string[] sDeeplinkTuple = new string[] { ITS_API_2_0.m_saDOCMENTS[0], sDeeplink };
            string[] sStdHTMLTuple = new string[] { ITS_API_2_0.m_saDOCMENTS[1], sStandardHtmlDatasheet };
            string[] sPdfTuple = new string[] { ITS_API_2_0.m_saDOCMENTS[2], sStandardPdfDatasheet };
            l = -System.DateTime.Now.Ticks;
            DortaNex.xLx.ProductDocumentInsert(sArticleNo, sDeeplinkTuple, sStdHTMLTuple, sPdfTuple, true);
            l += System.DateTime.Now.Ticks;
            DortaNex.xLx.LogDebug("TIME >>>ProdDocIns: " + l/10000);

            DortaNex.xLx.PictureInsert(sArticleNo, sProductID, i_sImageUrl, ITS_API_2_0.GetPathAPPDATA_TEMP());

            // Only the product insert's result is returned. The outcomes of the supplier, supply,
            // document and picture inserts are not reflected.
            return rbRC;

        }
        /// <summary>
        /// Gibt einen Wert aus dem Product zurück.
        /// </summary>
        /// <param name="i_sPath">'>'-Delimited path along the XML-Structure.</param>
        public string GetValue(string i_sPath)
        {
            string sHeadTag = "product>";
            // A leading "product>" is optional. For example, "product>ean" and "ean" resolve the
            // same property.
            if (i_sPath.StartsWith(sHeadTag))
            {
                i_sPath = i_sPath.Substring(sHeadTag.Length);
            }

            // Each segment must match a public property name exactly and case-sensitively. The
            // first segment that matches nothing ends the walk and yields "".
            List<string> clcTags = i_sPath.Split('>').ToList<string>();

            object o = GetXMLProduct();
            System.Reflection.PropertyInfo[] rapiLast = typeof(product).GetProperties();

            bool bFound = false;
            foreach (string isFragment in clcTags)
            {
                bFound = false;
                for (int iLoop = 0; iLoop < rapiLast.Length; iLoop++)
                {
                    PropertyInfo pi = rapiLast[iLoop];
                    if (pi.Name == isFragment)
                    {
                        // A null value along the path, or a product that did not load, yields "".
                        o = o == null ? null : pi.GetValue(o, null);
                        rapiLast = pi.PropertyType.GetProperties();
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    break;
                }
            }

            if (bFound && o != null)
            {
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
            // The ID is URL-encoded. The realtime flag is read on every URL build.
            return "products/id/" + HttpUtility.UrlEncode(m_sProductID) + "/developer.xml?realtime=" + (ITS_API_2_0.m_bPricesRealtime ? "true" : "false");
        }
    }
}
