/*
 * Manages article barcodes in FK_Barcode. An instance built with an article ID is limited to that
 * article and serves GetMainBarcode and Insert. An instance built without one serves GetByID
 * across all articles, and the two Check methods throw when a method is called on the wrong kind
 * of instance. Insert either rewrites the text of the article's main barcode or creates a new row
 * under the next free lID, and it calls Refresh after each write.
 */
using System;
using System.Collections.Generic;
using DortaNex.SQLAnywhere;

namespace DortaNex.Tables
{
    class Barcode : AbstractTable
    {
        const string m_sTableBARCODE = "FK_Barcode";
        public const string m_sID = "lID";
        public const string m_sARTIKEL_ID = "lArtikelID";
        public const string m_sBARCODE = "szBarcode";
        public const string m_sHAUPTBARCODE = "fHauptbarcode";
        public const string m_sGESPERRT = "fGesperrt";

        private string m_sArticleID;
        public Barcode()
            : base(m_sTableBARCODE)
        {
            
        }
        public Barcode(string i_sArticleID)
            : base(m_sTableBARCODE)
        {
            // The article ID is embedded as lArtikelID='<id>' with single quotes doubled, while
            // m_sArticleID keeps the raw value for use in inserted rows.
            m_saTableWHERE = new string[] { m_sARTIKEL_ID + "='" + (i_sArticleID ?? "").Replace("'", "''") + "'" };
            m_sArticleID = i_sArticleID;
        }
        protected override AbstractTableI CreateRowInstance(string[] i_saData)
        {
            return new BarcodeI(this, i_saData);
        }
        private void CheckSingleArticle()
        {
            // Passing null to the article constructor still sets a WHERE condition but leaves
            // m_sArticleID null, so this check throws for that instance too.
            if (m_sArticleID == null || m_saTableWHERE == null)
            {
                throw new Exception("Barcode: kein Artikel gesetzt");
            }
        }
        private void CheckAllArticles()
        {
            // Throws only when both are set, which is the case for an instance built with a
            // non-null article ID.
            if (m_sArticleID != null && m_saTableWHERE != null)
            {
                throw new Exception("Barcode: Artikel ist gesetzt");
            }
        }
        public BarcodeI GetByID(string i_sID)
        {
            CheckAllArticles();
            return (BarcodeI)GetByField(m_sID, i_sID);
        }
        public BarcodeI GetMainBarcode()
        {
            CheckSingleArticle();
            // Returns the first row, in the base class's order, whose fHauptbarcode is exactly
            // "1". It returns null when the article has no such row or no rows at all.
            List<AbstractTableI> rT_All = GetAll();
            List<BarcodeI> rT_BarcodeAll = new List<BarcodeI>();
            if (rT_All != null)
            {
                foreach (BarcodeI rT in rT_All)
                {
                    rT_BarcodeAll.Add(rT);
                }
            }
            foreach (BarcodeI rT_Barcode in rT_BarcodeAll)
            {
                if (rT_Barcode.IsMainBarcode() == true)
                {
                    return rT_Barcode;
                }
            }
            return null;
        }
        public bool Insert(string i_sBarcode, bool i_bMain)
        {
            // A null or empty barcode counts as success and nothing is written; this return comes
            // before the article check runs.
            if (i_sBarcode == null || i_sBarcode == "")
            {
                return true;
            }
            CheckSingleArticle();
            bool bRet = false;
            // If a main barcode exists, only its szBarcode is changed and i_bMain is not used.
            // Otherwise a new row is inserted.
            BarcodeI rT_Main = GetMainBarcode();
            if (rT_Main == null)
            {
                // Example: a maximum lID of 57 gives 58 as the first candidate. Any result below 1
                // is raised to 1.
                int iID = SQLAnywhereQuerys.GetMaxID(m_sTableBARCODE, m_sID) + 1;
                if (iID < 1)
                {
                    iID = 1;
                }
                string sID = iID.ToString();
                // 100 Versuche
                for (int c1 = 0; c1 < 100; c1++)
                {
                    // Up to 100 candidates are tried in turn, for example 58 to 157. An ID for
                    // which xLx.BarcodeExistsByID returns true, or a failed insert, moves the loop
                    // on to the next ID. If every attempt fails, false is returned.
                    if (xLx.BarcodeExistsByID(sID) == false)
                    {
                        // einfuegen
                        string[] saCols = new string[] { m_sID, m_sARTIKEL_ID, m_sBARCODE, m_sHAUPTBARCODE, m_sGESPERRT };
                        // New rows start with fGesperrt set to "0", and fHauptbarcode is "1" or
                        // "0" depending on i_bMain.
                        string[] saData = new string[] { sID, m_sArticleID, i_sBarcode, (i_bMain == true ? "1" : "0"), "0" };
                        bRet = SQLAnywhereQuerys.RowInsert(m_sTableBARCODE, saCols, saData);
                        Refresh();
                        if (bRet == true)
                        {
                            break;
                        }
                    }
                    ++iID;
                    sID = iID.ToString();
                }
            }
            else
            {
                // aendern
                string[] saCols = new string[] { m_sBARCODE };
                string[] saData = new string[] { i_sBarcode };
                // The update targets the row by the main barcode's lID.
                bRet = SQLAnywhereQuerys.RowUpdate(m_sTableBARCODE, m_sID, rT_Main.GetID(), saCols, saData);
                Refresh();
            }
            return bRet;
        }
    }
}
