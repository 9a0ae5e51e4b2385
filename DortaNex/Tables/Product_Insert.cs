/*
 * Inserts a product row or updates an existing one, then adds its price, barcode and optional
 * stock journal entries. It first looks for an existing row by PID and then by article number, and
 * this choice decides the path. New rows get the full column set plus optional flag, custom and
 * version-dependent columns, while updates rewrite only weight, names, descriptions, factor, gross
 * flag, barcode and custom fields. After writing, the row is read again by article number, and the
 * follow-up inserts run on that reloaded row. Each step's duration is written to the debug log.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    partial class Product
    {
        public bool Insert(
            string                  i_sAlroTra_PID,
            string                  i_sMatchcode,
            string                  i_sArticleNo,
            string                  i_sWeight,
            string                  i_sName,
            string                  i_sShortDesc,
            string                  i_sLongDesc,
            string                  i_sGroup,
            string                  i_sPrice,
            int                     i_iPriceGroup,
            string                  i_sBarcode,
            bool                    i_bStockItem,
            bool                    i_bSerialNo,
            bool                    i_bGrossProfit,
            string                  i_sGrossProfit,
            string                  i_sGrossProfitMan,
            List<string>            i_saCustomFields)
        {
            // Text is cut to the column widths given in Product's constant comments, such as 20
            // for the article number and 5000 for the long description.
            i_sArticleNo     = xLx.LimitLength(i_sArticleNo,     20);
            i_sName          = xLx.LimitLength(i_sName,         100);
            i_sMatchcode     = xLx.LimitLength(i_sMatchcode,     35);
            i_sShortDesc     = xLx.LimitLength(i_sShortDesc,     20);
            i_sLongDesc      = xLx.LimitLength(i_sLongDesc,    5000);
            i_sBarcode       = xLx.LimitLength(i_sBarcode,       30);

            // i_sWeight must be non-null here. Dots become commas because under de-DE the dot is a
            // group separator and the comma the decimal sign; for example 12.34567 becomes
            // 12,34567 and parses as 12.34567.
            i_sWeight        = i_sWeight.Replace('.', ',');

            double      dWeight;

            // The parse result is ignored; on failure dWeight is 0, which is written as weight
            // "0".
            double.TryParse(i_sWeight, NumberStyles.Float, new CultureInfo("de-DE"), out dWeight);
            // Rounded to three decimals to fit the numeric column; ToString follows the current
            // culture, so a comma decimal is turned back into a dot, giving 12.346 for the example
            // above.
            string      sWeight     = Math.Round(dWeight, 3).ToString().Replace(',', '.');


            long        lDuration;


            // Elapsed time is measured in ticks and logged in milliseconds.
            lDuration = -DateTime.Now.Ticks;

            ProductI     rT_ProductI    = GetByAlroTra_PID(i_sAlroTra_PID);

            lDuration += DateTime.Now.Ticks;

            xLx.LogDebug("TIME Prod.Ins GB_ITS: " + lDuration / TimeSpan.TicksPerMillisecond);


            // The article number is only used as a fallback when no product is linked to the PID.
            if (rT_ProductI == null)
            {
                lDuration = -DateTime.Now.Ticks;

                rT_ProductI = GetByArticleNo(i_sArticleNo);

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins GB_AN_1: " + lDuration / TimeSpan.TicksPerMillisecond);
            }


            //Custom fields
            string[]    saCustomFields      = null;
            string[]    saCustomValues      = null;

            // Custom fields are used only when exactly six entries are given; any other count, or
            // null, leaves both arrays null so neither path writes custom columns.
            if (i_saCustomFields != null && i_saCustomFields.Count == 6)
            {
                List<string>   rLFields    = new List<string>();
                List<string>   rLValues    = new List<string>();

                for (int i = 0; i < 6; i++)
                {
                    string  sValue     = i_saCustomFields[i];

                    // Null entries are skipped while others keep their position's column, so index
                    // 2 always maps to szUserdefined3 even if index 1 is null.
                    if (sValue != null)
                    {
                        sValue = xLx.LimitLength(sValue, 50);

                        rLFields.Add(m_sUSERDEFINED + (i + 1));
                        rLValues.Add(sValue);
                    }
                }

                saCustomFields   = rLFields.ToArray();
                saCustomValues   = rLValues.ToArray();
            }


            // A new row also gets matchcode, article number, group and default unit, which the
            // update path never changes.
            if (rT_ProductI == null)
            {
                // saFields and saValues are parallel arrays; every append below must add to both
                // in the same order, or values land in the wrong columns.
                string[]   saFields =
                {
                    m_sMATCHCODE,
                    m_sARTIKEL_NR,
                    m_sGEWICHT,
                    m_sBEZEICHNUNG,
                    m_sKURZBEZEICHNUNG,
                    m_sBESCHREIBUNG,
                    m_sWARENGRP_NR,
                    m_sEINHEIT,
                    m_sVK_PREISFAKTOR,
                    m_sPREISE_BRUTTO,
                    m_sHAUPTBARCODE
                };

                string[]   saValues =
                {
                    i_sMatchcode,
                    i_sArticleNo,
                    sWeight,
                    i_sName,
                    i_sShortDesc,
                    i_sLongDesc,
                    i_sGroup,
                    xLx.m_sUnitDefault, 
                    "1",                // faktor
                    xLx.C_HasGrossPrices() == true ? "1" : "0",   // prices
                    i_sBarcode
                };


                // Each optional flag adds one column and one value, here marking the product as
                // stocked.
                if (i_bStockItem == true)
                {
                    // stock
                    
                    string[]    saFields_1  =
                    {
                        m_sSTATUS_LAGER
                    };

                    string[]    saValues_1  =
                    {
                        "1"     // lagerhaltig
                    };

                    saFields    = saFields.Concat(saFields_1).ToArray();
                    saValues    = saValues.Concat(saValues_1).ToArray();
                }

                if (i_bSerialNo == true)
                {
                    // serial no

                    string[]    saFields_1  =
                    {
                        m_sSERIEN_CHARGEN_NR
                    };

                    string[]    saValues_1  =
                    {
                        "1"     // serial no
                    };

                    saFields   = saFields.Concat(saFields_1).ToArray();
                    saValues   = saValues.Concat(saValues_1).ToArray();
                }

                // When enabled, the no-gross-profit flag is set to 1 and both related columns get
                // values, with empty or null input replaced by "0".
                if (i_bGrossProfit == true)
                {
                    // gross profit

                    if (i_sGrossProfit == null || i_sGrossProfit == "")
                    {
                        i_sGrossProfit = "0";
                    }

                    if (i_sGrossProfitMan == null || i_sGrossProfitMan == "")
                    {
                        i_sGrossProfitMan = "0";
                    }
                    else
                    {
                        // Only a non-empty manual value goes through xLx.String2String; the empty
                        // case keeps the literal "0".
                        i_sGrossProfitMan   = xLx.String2String(i_sGrossProfitMan);
                    }


                    string[]    saFields_1  =
                    {
                        m_sKEIN_ROHGEWINN,
                        m_sMITTLERER_EK_BERECHNUNG,
                        m_sMITTLERER_EK
                    };

                    string[]    saValues_1  =
                    {
                        "1",
                        i_sGrossProfit,
                        i_sGrossProfitMan
                    };

                    saFields   = saFields.Concat(saFields_1).ToArray();
                    saValues   = saValues.Concat(saValues_1).ToArray();
                }

                if (saCustomFields != null && saCustomValues != null)
                {
                    saFields   = saFields.Concat(saCustomFields).ToArray();
                    saValues   = saValues.Concat(saCustomValues).ToArray();
                }

                // Large DB
                if (xLx.GetLX_DB_VERSION_INT() >= 18)
                {
                    string[]    saFields_1  =
                    {
                        m_sDEFAULT_LAGER_ID_EK,
                        m_sDEFAULT_LAGER_ID_VK
                    };

                    string[]    saValues_1  =
                    {
                        "0",
                        "0"
                    };

                    saFields    = saFields.Concat(saFields_1).ToArray();
                    saValues    = saValues.Concat(saValues_1).ToArray();
                }


                lDuration = -DateTime.Now.Ticks;

                // The outcome of the insert is used only to decide on SetIDNextArticle; whether
                // the method succeeds depends on the reload further down.
                Boolean     bInserted   = SQLAnywhereQuerys.RowInsert(
                    m_sTableARTIKEL, saFields, saValues);
                // Refresh runs before the reload by article number below, which must find the
                // written row.
                Refresh(false);

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins RI: " + lDuration / TimeSpan.TicksPerMillisecond);


                lDuration = -DateTime.Now.Ticks;

                // The next article ID is advanced only after a successful insert, never on the
                // update path.
                if (bInserted == true)
                {
                    xLx.SetIDNextArticle(i_sArticleNo);
                }

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins SIDN: " + lDuration / TimeSpan.TicksPerMillisecond);
            }
            else
            {
                string[]   saFields =
                {
                    m_sGEWICHT,
                    m_sBEZEICHNUNG,
                    m_sKURZBEZEICHNUNG,
                    m_sBESCHREIBUNG,
                    m_sVK_PREISFAKTOR,
                    m_sPREISE_BRUTTO,
                    m_sHAUPTBARCODE
                };

                string[]    saValues =
                {
                    sWeight,
                    i_sName,
                    i_sShortDesc,
                    i_sLongDesc,
                    "1",        // faktor
                    xLx.C_HasGrossPrices() == true ? "1" : "0",
                    i_sBarcode
                };


                if (saCustomFields != null && saCustomValues != null)
                {
                    saFields   = saFields.Concat(saCustomFields).ToArray();
                    saValues   = saValues.Concat(saCustomValues).ToArray();
                }

                lDuration = -DateTime.Now.Ticks;

                // The existing row is selected by its key column and the ID of the row found
                // earlier.
                SQLAnywhereQuerys.RowUpdate(
                    m_sTableARTIKEL, m_sSHEET_NR,
                    rT_ProductI.GetID(), saFields, saValues, null);
                Refresh(false);

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins RU: " + lDuration / TimeSpan.TicksPerMillisecond);
            }


            // Re-load ProductI
            lDuration = -DateTime.Now.Ticks;

            // Reloading by the article number covers both paths; if nothing is found the method
            // returns false and skips the follow-up inserts and this step's timing log.
            rT_ProductI = this.GetByArticleNo(i_sArticleNo);

            if (rT_ProductI == null)
            {
                return false;
            }

            lDuration += DateTime.Now.Ticks;
            xLx.LogDebug("TIME Prod.Ins GB_AN_2: " + lDuration / TimeSpan.TicksPerMillisecond);


            lDuration = -DateTime.Now.Ticks;

            // Price and barcode are inserted on every call, for new and updated products alike.
            rT_ProductI.GetProductAmount().Insert(i_sPrice, i_iPriceGroup);

            lDuration += DateTime.Now.Ticks;
            xLx.LogDebug("TIME Prod.Ins Pa.Ins: " + lDuration / TimeSpan.TicksPerMillisecond);


            lDuration = -DateTime.Now.Ticks;

            rT_ProductI.GetProductBarcode().Insert(i_sBarcode, true);

            lDuration += DateTime.Now.Ticks;
            xLx.LogDebug("TIME Prod.Ins Bc.Ins: " + lDuration / TimeSpan.TicksPerMillisecond);


            // Stock and serial number journal entries depend only on the flags, so they are also
            // added when an existing product is updated.
            if (i_bStockItem == true)
            {
                lDuration = -DateTime.Now.Ticks;

                rT_ProductI.GetStockJournal().InsertStock();

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins Sj.InsSt: " + lDuration / TimeSpan.TicksPerMillisecond);
            }


            if (i_bSerialNo == true)
            {
                lDuration = -DateTime.Now.Ticks;

                rT_ProductI.GetStockJournal().InsertSerialNo();

                lDuration += DateTime.Now.Ticks;
                xLx.LogDebug("TIME Prod.Ins Sj.InsSn: " + lDuration / TimeSpan.TicksPerMillisecond);
            }

            return true;
        }
    }
}
