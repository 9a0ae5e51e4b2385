/*
 * Reads a quote as an openTRANS RFQ document. Get_API_Class names RFQ as the type and GetURLPart
 * builds the request path from the quote number. Each public getter calls GetXMLObject on its own,
 * checks every level down to the part it needs for null, and returns plain strings. Missing parts
 * give null for an address, an empty list for positions and 0 for sums.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BelsaRix
{
    /// <summary>
    /// An AlroTra quote as an openTRANS RFQ document.
    /// </summary>
    public class Quote : API_Object
    {
        /// <summary>
        /// The quote number is used only in GetURLPart, where it is URL-encoded.
        /// </summary>
        private string m_sQuoteNo;

        public Quote(string i_sQuoteNo)
        {
            m_sQuoteNo = i_sQuoteNo;
        }

        /// <summary>Gibt die Adresse der Partei mit der Rolle zurück: Kundennummer, Name, Straße, PLZ, Ort, Land.</summary>
        public string[] GetAddress(PARTY_ROLE1 i_eRole)
        {
            RFQ xoRFQ = (RFQ)GetXMLObject();
            // Without a header, RFQ info or party list, the method falls through and returns null.
            if (xoRFQ != null && xoRFQ.RFQ_HEADER != null && xoRFQ.RFQ_HEADER.RFQ_INFO != null &&
                xoRFQ.RFQ_HEADER.RFQ_INFO.PARTIES != null)
            {
                foreach (PARTY1 oParty in xoRFQ.RFQ_HEADER.RFQ_INFO.PARTIES)
                {
                    // The first party with the matching role wins. Later parties with the same
                    // role are ignored.
                    if (oParty.PARTY_ROLE == i_eRole)
                    {
                        string sPartyID = (oParty.PARTY_ID != null) ? oParty.PARTY_ID.Value : null;
                        // A missing address is replaced by an empty one, so every address part
                        // comes back as "" while the party ID may still be null.
                        ADDRESS1 oAddress = (oParty.ADDRESS != null) ? oParty.ADDRESS : new ADDRESS1();
                        return new string[] { sPartyID, GetText(oAddress.NAME), GetText(oAddress.STREET),
                            GetText(oAddress.ZIP), GetText(oAddress.CITY), GetText(oAddress.COUNTRY) };
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gibt je Position Produkt-ID, Einzelpreis, Menge und Bezeichnung zurück. Eine Position
        /// ohne Produkt-ID ist eine manuelle Position.
        /// </summary>
        public List<string[]> GetPositions()
        {
            List<string[]> lsPositions = new List<string[]>();
            RFQ xoRFQ = (RFQ)GetXMLObject();
            if (xoRFQ != null && xoRFQ.RFQ_ITEM_LIST != null)
            {
                foreach (RFQ_ITEM oItem in xoRFQ.RFQ_ITEM_LIST)
                {
                    // Both values default to "" rather than null. An item without PRODUCT_ID
                    // therefore yields an empty product ID, which marks a manual position.
                    string sProductID = "";
                    string sDescription = "";
                    if (oItem.PRODUCT_ID != null)
                    {
                        if (oItem.PRODUCT_ID.SUPPLIER_PID != null)
                        {
                            sProductID = oItem.PRODUCT_ID.SUPPLIER_PID.Value;
                        }
                        sDescription = GetText(oItem.PRODUCT_ID.DESCRIPTION_SHORT);
                    }
                    decimal dPrice = (oItem.PRODUCT_PRICE_FIX != null) ? oItem.PRODUCT_PRICE_FIX.PRICE_AMOUNT : 0m;
                    // The decimals are formatted with the current culture, so a price of 12.5m
                    // becomes "12,5" under German settings.
                    lsPositions.Add(new string[] { sProductID, "" + dPrice, "" + oItem.QUANTITY, sDescription });
                }
            }
            return lsPositions;
        }

        public string GetSumNet()
        {
            return "" + GetNet();
        }

        public string GetSumGross()
        {
            // The gross sum is the net total plus all tax amounts. For example, net 100 with taxes
            // 19 and 7 gives "126".
            return "" + (GetNet() + GetVAT());
        }

        public string GetSumVAT()
        {
            return "" + GetVAT();
        }

        private decimal GetNet()
        {
            RFQ xoRFQ = (RFQ)GetXMLObject();
            if (xoRFQ != null && xoRFQ.RFQ_SUMMARY != null)
            {
                return xoRFQ.RFQ_SUMMARY.TOTAL_AMOUNT;
            }
            return 0m;
        }

        /// <summary>The VAT is the sum of the summary's tax amounts.</summary>
        private decimal GetVAT()
        {
            decimal dVAT = 0m;
            RFQ xoRFQ = (RFQ)GetXMLObject();
            if (xoRFQ != null && xoRFQ.RFQ_SUMMARY != null && xoRFQ.RFQ_SUMMARY.TOTAL_TAX != null)
            {
                foreach (TAX_DETAILS_FIX oTax in xoRFQ.RFQ_SUMMARY.TOTAL_TAX)
                {
                    dVAT += oTax.TAX_AMOUNT;
                }
            }
            return dVAT;
        }

        /// <summary>
        /// Only the first entry of a multi-language string is used. The method returns "" when the
        /// array is null, the array is empty or the first value is null.
        /// </summary>
        private static string GetText(dtMLSTRING[] i_aText)
        {
            if (i_aText != null && i_aText.Length > 0 && i_aText[0].Value != null)
            {
                return i_aText[0].Value;
            }
            return "";
        }

        protected override Type Get_API_Class()
        {
            return typeof(RFQ);
        }

        protected override string GetURLPart()
        {
            return "quotes/id/" + HttpUtility.UrlEncode(m_sQuoteNo) + "/opentrans.xml?";
        }
    }
}
