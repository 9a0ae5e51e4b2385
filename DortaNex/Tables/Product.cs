/*
 * Serves as the access class for the product table, with one constant per column name that queries
 * and writes use. It can be built unfiltered or limited to one product group, and in both cases it
 * sorts by the name column. Each fetched row becomes a ProductI through CreateRowInstance, which
 * is what lets the lookup methods cast their results. Lookups by PID go through ProductSupply: the
 * supply row found for the supplier number from xLx gives the article number, which then selects
 * the product.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;

using DortaNex.SQLAnywhere;
using DortaNex.Tables;


namespace DortaNex.Tables
{
    internal partial class Product : AbstractTable
    {
        /********** Artikelkopf **********/
        public const string m_sTableARTIKEL                 = "FK_Artikel";
        /// <summary>
        /// Row key column; Insert's update path passes it with the row's GetID to pick the row to
        /// change.
        /// </summary>
        public const string m_sSHEET_NR                     = "SheetNr";        //ASEQ
        public const string m_sARTIKEL_NR                   = "ArtikelNr";      //CHAR(20)
        public const string m_sWARENGRP_NR                  = "WarengrpNr";     //CHAR(6)
        public const string m_sMATCHCODE                    = "Matchcode";      //CHAR(35)
        public const string m_sEINHEIT                      = "Einheit";        //CHAR(3)
        public const string m_sGEWICHT                      = "Gewicht";        //NUMERIC(18,3)
        public const string m_sBEZEICHNUNG                  = "Bezeichnung";    //CHAR(100)
        public const string m_sBESCHREIBUNG                 = "Beschreibung";   //LONG VARCHAR (5000)
        public const string m_sVK_PREISFAKTOR               = "Vk_Preisfaktor"; //NUMERIC(18,3)
        public const string m_sPREISE_BRUTTO                = "bPreise_Brutto"; //SMALLINT
        public const string m_sSTATUS_LAGER                 = "bStatus_lager";  //SMALLINT
        public const string m_sMENGE_BESTAND                = "Menge_bestand";  //NUM18_3
        public const string m_sMENGE_BESTELLT               = "Menge_bestellt"; //NUM18_3
        public const string m_sMENGE_AUFTRAGSBESTAND        = "Menge_auftragsbestand";  //NUM18_3
        public const string m_sMENGE_MINBESTAND             = "Menge_minbestand";   //NUM18_3
        public const string m_sMITTLERER_EK                 = "dftMittlererEK";     //NUM19_4
        public const string m_sKEIN_ROHGEWINN               = "bKeinRohgewinn"; //SMALLINT
        public const string m_sMITTLERER_EK_BERECHNUNG      = "lMittlererEKBerechnung"; //INTEGER
        public const string m_sSERIEN_CHARGEN_NR            = "fSerienChargenNr";   //SMALLINT
        public const string m_sGESPERRT                     = "fGesperrt";          //CHAR(1)
        public const string m_sHAUPTBARCODE                 = "szHauptbarcode";     //CHAR(30)
        public const string m_sKURZBEZEICHNUNG              = "szKurzbezeichnung";  //CHAR(20)
        public const string m_sDEFAULT_LAGER_ID_EK          = "lDefaultLagerId_EK";  //Num11
        public const string m_sDEFAULT_LAGER_ID_VK          = "lDefaultLagerId_VK";  //Num11

        /// <summary>
        /// Base name for the six custom columns; Insert appends 1 to 6 to it, so only the numbered
        /// forms are written there.
        /// </summary>
        public const string m_sUSERDEFINED                  = "szUserdefined";      //CHAR(50)
        public const string m_sUSERDEFINED_1                = "szUserdefined1";
        public const string m_sUSERDEFINED_2                = "szUserdefined2";
        public const string m_sUSERDEFINED_3                = "szUserdefined3";
        public const string m_sUSERDEFINED_4                = "szUserdefined4";
        public const string m_sUSERDEFINED_5                = "szUserdefined5";
        public const string m_sUSERDEFINED_6                = "szUserdefined6";


        public Product()
            : base(m_sTableARTIKEL)
        {
            // Without a filter, rows are ordered by product name.
            m_sTableORDER_BY = m_sBEZEICHNUNG;
        }

        public Product(
            string      i_sArticleGroupID)
            : base(m_sTableARTIKEL)
        {
            // A single WHERE clause limits this instance to one product group.
            m_saTableWHERE    = new string[1];
            // Single quotes are doubled so the ID stays inside the SQL string literal, and null
            // becomes an empty string; for example A'1 becomes WarengrpNr='A''1'.
            m_saTableWHERE[0] = m_sWARENGRP_NR + "='" + (i_sArticleGroupID ?? "").Replace("'", "''") + "'";
            m_sTableORDER_BY   = m_sBEZEICHNUNG;
        }


    // ABSTRACTTABLE IMPLEMENTST

        protected override AbstractTableI CreateRowInstance(
            string[] i_saData)
        {
            return new ProductI(this, i_saData);
        }


        /// <summary>
        /// Returns article number and name pairs, for all rows or for one group, and an empty array
        /// when the row list is null.
        /// </summary>
        public KeyValuePair<string, string>[] GetAllID_Names(
            string i_sArticleGroupID            = null)
        {
            List<AbstractTableI> rL_ProductsI       = null;
            List<KeyValuePair<string, string>>  rL_Pairs = new List<KeyValuePair<string, string>>();

            // Null means no group filter; any other value, even an empty string, is matched
            // against the group column.
            if (i_sArticleGroupID == null)
            {
                rL_ProductsI = GetAll();
            }
            else
            {
                rL_ProductsI = GetAllByField(m_sWARENGRP_NR, i_sArticleGroupID);
            }

            if (rL_ProductsI != null)
            {
                // The cast holds because CreateRowInstance creates every row as a ProductI.
                foreach (ProductI rT_ProductI in rL_ProductsI)
                {
                    rL_Pairs.Add(new KeyValuePair<string, string>(
                        rT_ProductI.GetArticleNo(), rT_ProductI.GetArticleName()));
                }
            }

            return rL_Pairs.ToArray();
        }

        public ProductI GetByArticleNo(
            string  i_sArticleNo)
        {
            // Looks up a single row whose article number column equals the given value and returns
            // it as a ProductI.
            return (ProductI) GetByField(m_sARTIKEL_NR, i_sArticleNo);
        }

        public ProductI GetByMatchcode(
            string  i_sMatchCode)
        {
            return (ProductI) GetByField(m_sMATCHCODE, i_sMatchCode);
        }

        /// <summary>
        /// Resolves a PID in two steps: supply row, then product by that row's article number; null
        /// if no supply row is found.
        /// </summary>
        public ProductI GetByAlroTra_PID(
            string  i_sAlroTra_PID)
        {
            string              sSupplierNo         = xLx.SupplierGetAlroTraSupplierNo();
            // The supply lookup is limited to this supplier number and PID, so GetBySupplierNo
            // selects within that subset.
            ProductSupply       rT_ProductSupply    = new ProductSupply(sSupplierNo, i_sAlroTra_PID);
            ProductSupplyI      rT_ProductSupplyI   = rT_ProductSupply.GetBySupplierNo(sSupplierNo);

            if (rT_ProductSupplyI != null)
            {
                string      sArticleNo      = rT_ProductSupplyI.GetArticleNo();

                return GetByArticleNo(sArticleNo);
            }

            return null;
        }

        /// <summary>
        /// Returns the order numbers of the supply rows for the supplier number from xLx; these are
        /// the values used as PIDs by GetByAlroTra_PID.
        /// </summary>
        public string[] GetAllAlroTraPIDs()
        {
            ProductSupply      rT_ProductSupply= new ProductSupply(xLx.SupplierGetAlroTraSupplierNo(), true);

            return rT_ProductSupply.GetAllOrderNo();
        }
    }
}
