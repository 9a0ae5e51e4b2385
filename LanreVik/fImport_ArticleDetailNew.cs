/*
 * Shows one imported product in the left column (names ending in I) beside the matching or
 * to-be-created article reached through xLx in the right column (names ending in L), and lets the
 * user decide which values go to the right side. The Shown handler fills the combos in a fixed
 * order; the cbArticle selection then runs cbArticle_SelectedIndexChanged, which loads both sides,
 * marks differences, adds per-field overwrite checkboxes and applies the configured eMode for each
 * field. Those checkboxes, the picture controls and the baselines kept in each right box's Tag let
 * the user copy left values over or restore the loaded ones. OK runs the validation, and the
 * caller then reads the outcome through FetchFields into the public fields. Unattended runs press
 * OK in code and close with OK, Ignore or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DortaNex;
using BelsaRix;

namespace LanreVik
{
    public partial class fImport_ArticleDetailNew : Form
    {
        #region constants

        /// <summary>
        /// Prefix shown before right-hand entries that the import would add; FillListView also
        /// stores it as the action in the item Tag, and OverwriteValues(ListView) compares against
        /// it.
        /// </summary>
        private const string m_sADD = "[+]";
        /// <summary>
        /// Prefix for right-hand entries that are missing on the import side, i.e. entries that
        /// would be removed; the character is a minus sign, not a hyphen, so comparisons must use
        /// this constant.
        /// </summary>
        private const string m_sDELETE = "[−]";
        #endregion

        #region declarations

        /// <summary>
        /// Result fields for the caller. FetchFields fills them from the right-hand column, so they
        /// hold nothing useful until it has been called.
        /// </summary>
        public string m_sArticleNo;
        public string m_sMatchcode;
        public double m_dWeight;
        public string m_sArticleShortText;
        public string m_sArticleShortDesc;
        public string m_sArticleLongDesc;
        public string m_sMainBarcode;
        public string m_sArticleGroup;
        public decimal m_dPrice;
        /// <summary>
        /// Plain supplier names taken from Tag[1] of the checked right-hand items, with no action
        /// prefix.
        /// </summary>
        public List<string> m_saSuppliersSelected;
        /// <summary>
        /// Null unless the picture overwrite box is checked.
        /// </summary>
        public string m_sImageURL;

        public bool m_bStockItem;
        public bool m_bSerialNo;
        public bool m_bGrossProfit;
        public string m_sGrossProfitType;
        public string m_sGrossProfitManual;

        /// <summary>
        /// Six custom values from the field mapping, null for unmapped slots; assigned only when
        /// the mapping loads and validates, otherwise left as it was.
        /// </summary>
        public List<string> m_saCustomFields;

        private Config m_rConfig;
        /// <summary>
        /// Copied from the program-wide flag when the form is constructed. In this mode OK is
        /// pressed in code, every Ask prompt is skipped and the supplier check passes.
        /// </summary>
        private bool m_bUnattended = Program.m_bUnattended;
        /// <summary>
        /// Preassigned article as key and display text. An empty key means a new article may be
        /// created and the article combo stays selectable.
        /// </summary>
        private KeyValuePair<string, string> m_kvArticle;
        private Product m_rProduct;
        /// <summary>
        /// Whether the current cbArticle selection names an existing article; bOk_Click skips the
        /// duplicate checks when true.
        /// </summary>
        private bool m_bKeyDefined;
        /// <summary>
        /// Limits the refill in cbArticle_DropDown to the first drop-down of this dialog.
        /// </summary>
        private bool m_bArticlesLoaded;
        /// <summary>
        /// Set by the fill and overwrite helpers whenever something would be written. It is only
        /// ever set to true, so it survives a later reselection.
        /// </summary>
        private bool m_bUpdateNeeded;
        /// <summary>
        /// True when every editable text pair matched in the last selection; the Shown handler then
        /// closes without user input.
        /// </summary>
        private bool m_bCloseAfterShow;
        #endregion


        #region init


        public fImport_ArticleDetailNew(Config i_rConfig, KeyValuePair<string, string> i_kvArticle, Product i_rProduct)
        {
            InitializeComponent();
            this.ClientSize = this.Size;

            this.Icon = Properties.Resources.Icon_AlroTra;

            m_rConfig = i_rConfig;
            m_kvArticle = i_kvArticle;
            m_rProduct = i_rProduct;

            // Pairs each left box with the right box in the same row. The left box inherits the
            // right box's limit, e.g. tbArticleShortDescI gets MaxLength 20, and both get
            // TextBox_TextChanged, which enforces that limit on text set from code as well. Rows
            // holding a label or only one text box are skipped.
            for (int i = 0; i < tlpArticleFields.RowCount; i++)
            {
                Control rTBControl1 = tlpArticleFields.GetControlFromPosition(0, i);
                Control rTBControl2 = tlpArticleFields.GetControlFromPosition(1, i);
                if (rTBControl1 is TextBox && rTBControl2 is TextBox)
                {
                    TextBox rTextBox1 = (TextBox)rTBControl1;
                    TextBox rTextBox2 = (TextBox)rTBControl2;
                    rTextBox1.MaxLength = rTextBox2.MaxLength;

                    rTextBox1.TextChanged += new EventHandler(TextBox_TextChanged);
                    rTextBox2.TextChanged += new EventHandler(TextBox_TextChanged);
                }
            }
        }

        #endregion
        #region events

        private void fImport_ArticleDetail_Shown(object sender, EventArgs e)
        {
            // Owner must be set, because its cursor serves as the busy indicator. Every exit path
            // below resets it.
            Owner.Cursor = Cursors.WaitCursor;

            // A product without partner suppliers is imported only after the user confirms;
            // declining closes the form before any control is filled.
            if (m_rProduct.GetPartnerSuppliersNo() == 0)
            {
                if (!DlgMessageBox.Msg.ShowQuestion(m_rProduct.GetProductName() + "\n" + "Keine Lieferanten (Partner) zum Produkt gefunden." + "\n" + "\n" + "Trotzdem importieren?", false))
                {
                    Owner.Cursor = Cursors.Default;
                    Close();
                    return;
                }
            }

            ITS_API_2_0.SetUsedArticles(m_rConfig.m_bIm_UsedArticles);

            Text = m_rProduct.GetProductName();

            // The finished label text also names the field in the overwrite prompt for the price.
            lPrice.Text += xLx.C_HasGrossPrices() ? " (brutto)" : " (netto)";
            lPrice.Text += " - Preis " + m_rConfig.GetPriceGroupInt();

            // Must be filled before cbArticle gets a selection, because the selection handler sets
            // cbGrossProfit.SelectedItem to a value from Config.GetGrossProfitType.
            cbGrossProfit.DisplayMember = "Value";
            foreach (var v in Config.m_aGROSS_PROFIT)
            {
                cbGrossProfit.Items.Add(v);
            }

            #region Combo Artikelzuordnung

            KeyValuePair<string, string>[] aArticleS = null;
            // With a preassigned article the combo holds only that entry plus the create entry,
            // and it is locked together with the search button.
            if (m_kvArticle.Key != "")
            {
                aArticleS = new KeyValuePair<string, string>[] { m_kvArticle };
                cbArticle.Enabled = false;
                bArticleSearch.Enabled = false;
            }
            // Setting the selection raises cbArticle_SelectedIndexChanged, which loads both
            // columns; the unattended OK and the close decision below depend on what it computed.
            // For a new article the list holds only the create entry with the empty key, and that
            // entry is selected.
            FillComboBox(cbArticle, aArticleS, m_kvArticle.Key, "<neu anlegen>", false);

            #endregion
            #region Textfelder AlroTra fixe Werte

            // The right-hand document list only displays planned changes and cannot be edited.
            tbDocumentsL.ReadOnly = true;

            #endregion
            #region Bilderzuordnung

            // Selecting the configured picture source raises cbPicI_SelectedIndexChanged, which
            // loads the left picture and sets up the overwrite box.
            FillComboBox(cbPicI, Config.m_aPICTURE, m_rConfig.m_eIm_Picture);
            if (m_kvArticle.Key == "")
            {
                chPicOverwrite.Checked = m_rConfig.m_bIm_PictureNew;
            }

            #endregion

            if (m_bUnattended)
            {
                // Runs the same checks as the button; in unattended mode it sets OK or Cancel and
                // closes the form.
                bOk_Click(null, null);
            }

            // The dialog closes right after showing in two cases: it is unattended, or every
            // editable field already matched. Ignore means nothing needs writing, OK means an
            // update is pending. A Cancel from the unattended OK's checks stays.
            if ((m_bCloseAfterShow || m_bUnattended) && DialogResult != DialogResult.Cancel)
            {
                if (m_bUnattended || !m_bUpdateNeeded)
                {
                    if (!m_bUpdateNeeded)
                    {
                        DialogResult = DialogResult.Ignore;
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                    this.Close();
                }
            }

            // Toggling TopMost brings the dialog to the front without keeping it above other
            // windows.
            this.TopMost = true;
            this.TopMost = false;

            Owner.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Fills a combo with string key/value pairs and selects the entry whose key equals
        /// i_sKeySelected. Without preserve, the list is cleared and the optional first item gets
        /// the empty key and becomes the fallback selection. Passed items are added unless an equal
        /// pair (same key and value) is already there; with null items, only the current entries
        /// are searched. Example: items (7,A),(9,B), key 9, first item given: the list becomes
        /// create, A, B, and B is selected. A null key leaves the selection untouched.
        /// </summary>
        private void FillComboBox(ComboBox i_cbComboBox, KeyValuePair<string, string>[] i_aItems, string i_sKeySelected, string i_sFirstItem = null, bool i_bPreserve = false)
        {
            KeyValuePair<string, string> kvSelectItem = new KeyValuePair<string, string>();
            if (!i_bPreserve)
            {
                i_cbComboBox.Items.Clear();
                if (i_sFirstItem != null)
                {
                    KeyValuePair<string, string> kvFirstItem = new KeyValuePair<string, string>("", i_sFirstItem);
                    i_cbComboBox.Items.Add(kvFirstItem);
                    kvSelectItem = kvFirstItem;
                }
            }
            bool bForceAdding = i_aItems != null;
            if (i_aItems == null)
            {
                i_aItems = i_cbComboBox.Items.Cast<KeyValuePair<string, string>>().ToArray();
            }
            if (i_aItems != null)
            {
                foreach (KeyValuePair<string, string> kv in i_aItems)
                {
                    if (bForceAdding && !i_cbComboBox.Items.Contains(kv))
                    {
                        i_cbComboBox.Items.Add(kv);
                    }

                    if (i_sKeySelected != null && i_sKeySelected == kv.Key)
                    {
                        kvSelectItem = kv;
                    }
                }
            }
            if (i_sKeySelected != null)
            {
                // If nothing matched and no first item was added, this assigns a default pair with
                // null key and null value.
                i_cbComboBox.SelectedItem = kvSelectItem;
            }
        }
        /// <summary>
        /// Picture-source variant. It always rebuilds the list, displays Value and selects the
        /// entry whose enum key matches; assigning SelectedItem raises the combo's
        /// SelectedIndexChanged.
        /// </summary>
        private void FillComboBox(ComboBox i_cbComboBox, KeyValuePair<ePicture, string>[] i_aItems, ePicture i_eKeySelected)
        {
            KeyValuePair<ePicture, string> kvSelectItem = new KeyValuePair<ePicture, string>();
            i_cbComboBox.Items.Clear();

            i_cbComboBox.DisplayMember = "Value";
            i_cbComboBox.ValueMember = "Key";
            foreach (KeyValuePair<ePicture, string> kv in i_aItems)
            {
                i_cbComboBox.Items.Add(kv);
                if (i_eKeySelected == kv.Key)
                {
                    kvSelectItem = kv;
                }
            }
            i_cbComboBox.SelectedItem = kvSelectItem;
        }
        /// <summary>
        /// Merges two lists for display. Right-side entries missing on the left get the remove
        /// prefix, left entries missing on the right are appended with the add prefix, and
        /// i_saDataL is changed in place. Example: left a,b and right b,c show on the right as b,
        /// [−] c, [+] a. Any difference sets m_bUpdateNeeded, and both boxes become read-only.
        /// </summary>
        private void FillTextBoxMultiLine(TextBox i_tbAlroTra, TextBox i_tbLexware, string[] i_saDataI, List<string> i_saDataL, bool i_bCompare = true)
        {
            bool bEqual = true;
            for (int i = 0; i < i_saDataL.Count; i++)
            {
                string s = i_saDataL[i];
                if (!i_saDataI.Contains(s))
                {
                    s = m_sDELETE + " " + s;
                    bEqual = false;
                }
                i_saDataL[i] = s;
            }
            for (int i = 0; i < i_saDataI.Length; i++)
            {
                string s = i_saDataI[i];
                // Runs after the first loop, so it tests against the possibly prefixed entries. A
                // left value that is also on the right is still unprefixed there and is not added
                // again.
                if (!i_saDataL.Contains(s))
                {
                    s = m_sADD + " " + s;
                    i_saDataL.Add(s);
                    bEqual = false;
                }
            }

            i_tbAlroTra.Text = string.Join("\r\n", i_saDataI);
            i_tbLexware.Text = string.Join("\r\n", i_saDataL);

            i_tbAlroTra.ReadOnly = true;
            i_tbLexware.ReadOnly = true;

            m_bUpdateNeeded |= !bEqual;
        }

        /// <summary>
        /// Builds the supplier views. The left view shows every imported name checked and is
        /// disabled. The right view shows the existing names followed by the missing imported ones,
        /// each tagged {action, name}, where action is the add prefix, the remove prefix or null. A
        /// right item starts checked only if its name is in i_saPreselectedL. Example: left X,Y,
        /// right Y,Z, preselected X,Y gives Y checked, [−] Z unchecked, [+] X checked.
        /// </summary>
        private void FillListView(ListView i_lvAlroTra, ListView i_lvLexware, string[] i_saDataI, List<string> i_saDataL, List<string> i_saPreselectedL)
        {
            i_lvAlroTra.Items.Clear();
            i_lvLexware.Items.Clear();

            bool bEqual = true;
            List<string> saRemoveL = new List<string>();
            List<string> saAddL = new List<string>();
            for (int i = 0; i < i_saDataL.Count; i++)
            {
                string s = i_saDataL[i];
                if (!i_saDataI.Contains(s))
                {
                    saRemoveL.Add(s);
                    bEqual = false;
                }
                i_saDataL[i] = s;
            }

            for (int i = 0; i < i_saDataI.Length; i++)
            {
                string s = i_saDataI[i];
                // The name is appended right away, so a name repeated on the left is added only
                // once.
                if (!i_saDataL.Contains(s))
                {
                    saAddL.Add(s);
                    i_saDataL.Add(s);
                    bEqual = false;
                }
            }

            foreach (string s in i_saDataI)
            {
                ListViewItem rItem = new ListViewItem(s);
                rItem.Tag = s;
                rItem.Checked = true;
                i_lvAlroTra.Items.Add(rItem);
            }
            i_lvAlroTra.Enabled = false;

            foreach (string s in i_saDataL)
            {
                string sAction = null;
                if (saRemoveL.Contains(s))
                {
                    sAction = m_sDELETE;
                }
                else if (saAddL.Contains(s))
                {
                    sAction = m_sADD;
                }

                string sName = s;
                if (sAction != null)
                {
                    sName = sAction + " " + sName;
                }

                ListViewItem rItem = new ListViewItem(sName);

                // The Tag keeps the plain name apart from the display text, so
                // GetSelectedSuppliers and OverwriteValues never need to strip a prefix.
                string[] saData = new string[] { sAction, s };
                rItem.Tag = saData;

                rItem.Checked = i_saPreselectedL.Contains(s);

                i_lvLexware.Items.Add(rItem);
            }

            m_bUpdateNeeded |= !bEqual;
        }

        private void cbArticle_DropDown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Runs only when the article is not preassigned, and only on the first drop-down. The
            // call passes no items and sets preserve, so it re-reads the current entries and
            // reselects the one with the empty key.
            if (m_kvArticle.Key == "")
            {
                if (!m_bArticlesLoaded)
                {
                    FillComboBox(cbArticle, null, m_kvArticle.Key, "<neu anlegen>", true);
                    m_bArticlesLoaded = true;
                }
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Central loader, run on every article selection. It reads the existing article through
        /// xLx when the key is non-empty and builds the left values from the product and the
        /// optional field mapping. It fills the right values from the article or, for a new one,
        /// from the left values. It then compares, locks and colours the fields and applies the
        /// configured overwrite modes. A reselection repeats all of this, which is why old
        /// checkboxes are removed and baselines are stored again.
        /// </summary>
        private void cbArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox rComboBox = (ComboBox)sender;
            object oItem = rComboBox.SelectedItem;
            if (oItem == null)
            {
                return;
            }
            var kvPair = (KeyValuePair<string, string>)oItem;
            string sArticleLX = kvPair.Key;
            // The create entry carries the empty key, so it yields false here and the right side
            // is treated as a new article.
            bool bKeyDefined = sArticleLX != null && sArticleLX != "";
            m_bKeyDefined = bKeyDefined;

            string[] saArticleLX = null;
            if (bKeyDefined)
            {
                saArticleLX = xLx.ProductGet(sArticleLX, m_rConfig.GetPriceGroupInt());
            }

            #region I
            #region lists

            string sArticleNoLX = null;
            if (saArticleLX != null)
            {
                // Index 0 of the article array is the article number. For a new article it stays
                // null, and the supplier and document lookups below receive that null.
                sArticleNoLX = saArticleLX[0];
            }
            string[] saSuppliersI;
            // Returns the lowest price and, through the out parameter, the supplier names used as
            // the left supplier list.
            decimal dMinPrice = m_rProduct.GetMinPrice(out saSuppliersI);
            List<string> lsSuppliersL = xLx.ProductSuppliersGetAll(sArticleNoLX);
            // All partner names act as the preselection: only those right-hand supplier entries
            // start checked.
            List<string> lsPartners = CompanyList.GetInstance().GetAllPartnerNames();
            FillListView(lvSuppliersI, lvSuppliersL, saSuppliersI, lsSuppliersL, lsPartners);

            // The left document list is a fixed set and is not taken from the product.
            string[] saDocumentsI = ITS_API_2_0.m_saDOCUMENTS;
            List<string> saDocumentsL = xLx.DocumentsGetAll(sArticleNoLX);
            FillTextBoxMultiLine(tbDocumentsI, tbDocumentsL, saDocumentsI, saDocumentsL, false);

            #endregion
            #region AlroTra textboxes

            product rXMLProduct = m_rProduct.GetXMLProduct();

            // Artikelnummer
            string sArticleNo = rXMLProduct.puid.ToString();

            // Matchcode
            string sMatchcode = rXMLProduct.manufacturerSKU;
            // An empty or missing manufacturer SKU falls back to the product id, so this source
            // never leaves the matchcode blank.
            if (sMatchcode == null || sMatchcode == "")
            {
                sMatchcode = rXMLProduct.puid.ToString();
            }

            // Gewicht
            string sWeight = rXMLProduct.estimateGrossWeight.ToString();

            // Text kurz
            string sShortText = m_rProduct.GetProductName();
            // Cut to 100 characters and trimmed. The box limit copied in the constructor still
            // applies after assignment, here also 100.
            if (sShortText != null && sShortText.Length > 100)
            {
                sShortText = sShortText.Substring(0, 100).Trim();
            }

            // kurze Beschreibung
            string sShortDesc = rXMLProduct.productModel;
            // Cut to 100 here, but tbArticleShortDescI carries the right box's limit of 20.
            // TextBox_TextChanged therefore shortens a 35-character model to its first 20
            // characters once it is assigned.
            if (sShortDesc != null && sShortDesc.Length > 100)
            {
                sShortDesc = sShortDesc.Substring(0, 100).Trim();
            }

            // lange Beschreibung
            string sLongDesc = rXMLProduct.shortDescription;
            // Falls back to the sub type when the short description is empty; the 5000 cut matches
            // the right box's limit.
            if (sLongDesc == null || sLongDesc == "")
            {
                sLongDesc = rXMLProduct.productSubType;
            }
            if (sLongDesc != null && sLongDesc.Length > 5000)
            {
                sLongDesc = sLongDesc.Substring(0, 5000).Trim();
            }

            // Hausbarcode
            string sBarcode = rXMLProduct.ean;

            // Preis
            string sPrice = dMinPrice.ToString();

            Custom rCustom = new Custom();
            // The mapping is used only if it reads and then passes Is and AkVal with the
            // configured API key. If reading succeeds but a check fails, an error is shown and the
            // defaults remain.
            bool customLoadOK = rCustom.Read(null);
            if (customLoadOK)
            {
                customLoadOK &= rCustom.Is();
                customLoadOK &= rCustom.AkVal(m_rConfig.m_sIts_ApiKey);
                if (!customLoadOK)
                {
                    DlgMessageBox.Msg.ShowError("Feldzuordnung ungültig - wird ignoriert.", this);
                }
            }
            if (customLoadOK)
            {
                // Mapped fields replace the defaults through Overwrite after the length cuts
                // above, so only the text box limits bound these values.
                sArticleNo = Overwrite(sArticleNo, rCustom.m_sArticleNo);
                sMatchcode = Overwrite(sMatchcode, rCustom.m_sMatchcode);
                sWeight = Overwrite(sWeight, rCustom.m_sWeight);
                sShortText = Overwrite(sShortText, rCustom.m_sTextShort);
                sShortDesc = Overwrite(sShortDesc, rCustom.m_sTextShortDesc);
                sLongDesc = Overwrite(sLongDesc, rCustom.m_sTextLong);
                sBarcode = Overwrite(sBarcode, rCustom.m_sBarcode);
                sPrice = Overwrite(sPrice, rCustom.m_sPrice);

                // Passing null as the old value keeps unmapped custom slots null.
                string sCustom1 = Overwrite(null, rCustom.m_sCustom1);
                string sCustom2 = Overwrite(null, rCustom.m_sCustom2);
                string sCustom3 = Overwrite(null, rCustom.m_sCustom3);
                string sCustom4 = Overwrite(null, rCustom.m_sCustom4);
                string sCustom5 = Overwrite(null, rCustom.m_sCustom5);
                string sCustom6 = Overwrite(null, rCustom.m_sCustom6);

                string[] saCustom = new string[] { sCustom1, sCustom2, sCustom3, sCustom4, sCustom5, sCustom6 };
                m_saCustomFields = saCustom.ToList();
            }

            tbArticleNoI.Text = sArticleNo;
            tbMatchcodeI.Text = sMatchcode;
            tbWeightI.Text = sWeight;
            tbArticleShortTextI.Text = sShortText;
            tbArticleShortDescI.Text = sShortDesc;
            tbArticleLongDescI.Text = sLongDesc;
            tbMainBarcodeI.Text = sBarcode;
            // Padded to the configured price decimals before the text comparison below.
            tbPriceI.Text = xLx.NumberPad(sPrice, xLx.C_GetPriceDecimals());

            #endregion
            #endregion
            #region L

            #region Lexware textboxes

            // Array layout as used here: 0 number, 1 matchcode, 2 weight, 3 short text, 4 long
            // text, 5 group key, 6 price, 7 barcode, 8 to 10 the stock, serial and margin flags as
            // "1", 11 margin type, 12 short description, 13 picture location.
            if (saArticleLX != null)
            {
                tbArticleNoL.Text = sArticleNoLX;
                tbMatchcodeL.Text = saArticleLX[1];
                tbWeightL.Text = saArticleLX[2];
                tbArticleShortTextL.Text = saArticleLX[3];
                tbArticleShortDescL.Text = saArticleLX[12];
                tbArticleLongDescL.Text = saArticleLX[4];
                tbMainBarcodeL.Text = saArticleLX[7];
                tbPriceL.Text = saArticleLX[6];

                chStockItem.Checked = saArticleLX[8] == "1";
                chSerialNumber.Checked = saArticleLX[9] == "1";
                chGrossProfit.Checked = saArticleLX[10] == "1";
                cbGrossProfit.SelectedItem = Config.GetGrossProfitType(saArticleLX[11]);
                pbPicL.ImageLocation = saArticleLX[13];
            }
            else
            {
                // For a new article the right side starts as a copy of the left. Only the number
                // can then differ, and only when xLx offers a next id with a non-empty key and
                // value.
                tbArticleNoL.Text = tbArticleNoI.Text;
                tbMatchcodeL.Text = tbMatchcodeI.Text;
                tbWeightL.Text = tbWeightI.Text;
                tbArticleShortTextL.Text = tbArticleShortTextI.Text;
                tbArticleShortDescL.Text = tbArticleShortDescI.Text;
                tbArticleLongDescL.Text = tbArticleLongDescI.Text;
                tbMainBarcodeL.Text = tbMainBarcodeI.Text;
                tbPriceL.Text = tbPriceI.Text;
                cbGrossProfit.SelectedItem = Config.GetGrossProfitType(m_rConfig.m_sIm_GrossProfitType);

                var kvArticleNextID = xLx.GetIDNextArticle();
                if (kvArticleNextID.Key != "" && kvArticleNextID.Value != "")
                {
                    tbArticleNoL.Text = kvArticleNextID.Value;
                }
            }

            #endregion
            #region other initializations

            // The tooltip shows the full long text, which the single-line box cuts off visually.
            ToolTip tt = new ToolTip(components);
            tt.SetToolTip(tbArticleLongDescI, tbArticleLongDescI.Text);

            // Each right box keeps its loaded text in Tag as the restore value for unchecking its
            // overwrite box. The call also clears any ReadOnly left over from a previous
            // selection.
            StoreInitialText(tbArticleNoL);
            StoreInitialText(tbMatchcodeL);
            StoreInitialText(tbWeightL);
            StoreInitialText(tbArticleShortTextL);
            StoreInitialText(tbArticleShortDescL);
            StoreInitialText(tbArticleLongDescL);
            StoreInitialText(tbMainBarcodeL);
            StoreInitialText(tbPriceL);
            // Baseline that chPicOverwrite_CheckedChanged restores when the picture overwrite is
            // unchecked.
            StoreInitialImage(pbPicL);

            #endregion
            #region Combo box article group

            {
                KeyValuePair<string, string>[] aArticleGroups = xLx.GetArticleGroups();

                // The left group is always the default group key and stays disabled. The right
                // group shows the article's group, or the same default for a new article.
                FillComboBox(cbArticleGroupI, aArticleGroups, xLx.GetFK_Warengruppe());
                
                cbArticleGroupI.Enabled = false;

                string sKeySelected = saArticleLX != null ? saArticleLX[5] : xLx.GetFK_Warengruppe();
                FillComboBox(cbArticleGroupL, aArticleGroups, sKeySelected);
            }

            #endregion

            // Existing article: number and matchcode are locked when present, and the group and
            // flag controls are disabled. Read-only right boxes are left out of the comparison
            // below and get no overwrite box.
            if (bKeyDefined)
            {
                if (tbArticleNoL.Text != "")
                {
                    tbArticleNoL.ReadOnly = true;
                }
                if (tbMatchcodeL.Text != "")
                {
                    tbMatchcodeL.ReadOnly = true;
                }

                cbArticleGroupL.Enabled = false;
                bArticleGroup.Enabled = false;

                chStockItem.Enabled = false;
                chSerialNumber.Enabled = false;
                chGrossProfit.Enabled = false;
                cbGrossProfit.Enabled = false;
                tbGrossProfitManual.Enabled = false;
            }
            else
            {
                // New article: the fields become editable again, while cbGrossProfit keeps the
                // state chGrossProfit_CheckedChanged last gave it.
                tbArticleNoL.ReadOnly = false;
                tbMatchcodeL.ReadOnly = false;

                cbArticleGroupL.Enabled = true;
                bArticleGroup.Enabled = true;

                chStockItem.Enabled = true;
                chSerialNumber.Enabled = true;
                chGrossProfit.Enabled = true;
            }

            // These feature checks from xLx override the enabling above.
            if (!xLx.C_HasSerialNumberMgmt())
            {
                chSerialNumber.Enabled = false;
            }
            if (!xLx.C_HasGrossProfit())
            {
                chGrossProfit.Enabled = false;
                cbGrossProfit.Enabled = false;
            }

            // Walks every left text box and pairs it with the right box in the same row. The label
            // row above holds the field label in column 0 and, when needed, the overwrite checkbox
            // in column 1.
            bool bAllEqual = true;
            foreach (Control c in tlpArticleFields.Controls)
            {
                TextBox rTextBoxI = null;
                if (c is TextBox)
                {
                    rTextBoxI = (TextBox)c;
                }
                if (rTextBoxI != null && tlpArticleFields.GetColumn(rTextBoxI) == 0)
                {
                    int iRow = tlpArticleFields.GetRow(rTextBoxI);
                    rTextBoxI.ReadOnly = true;

                    Control cTextBox = tlpArticleFields.GetControlFromPosition(1, iRow);
                    TextBox rTextBoxL = null;
                    if (cTextBox is TextBox)
                    {
                        rTextBoxL = (TextBox)cTextBox;
                    }
                    bool bEqual = false;
                    if (rTextBoxL != null)
                    {
                        // In the designer layout this label-row cell is empty, so anything found
                        // here was added by an earlier selection. It is removed so the current
                        // comparison decides afresh.
                        Control cCheckbox = tlpArticleFields.GetControlFromPosition(1, iRow - 1);
                        if (cCheckbox != null)
                        {
                            tlpArticleFields.Controls.Remove(cCheckbox);
                        }

                        // Plain text equality, so "1.50" and "1.5" count as different.
                        bEqual = rTextBoxI.Text == rTextBoxL.Text;

                        // Locked right boxes, and the read-only document box, are neither coloured
                        // nor counted against bAllEqual.
                        if (!rTextBoxL.ReadOnly)
                        {
                            tlpArticleFields.GetControlFromPosition(0, iRow - 1).ForeColor = bEqual ? Color.Green : Color.Red; 

                            if (!bEqual)
                            {
                                bAllEqual = false;
                                if (tlpArticleFields.GetControlFromPosition(1, iRow - 1) == null)
                                {
                                    // Checking this box copies the left text into the right box
                                    // and locks it; see CheckBox_CheckedChanged.
                                    CheckBox rCheckBox = new CheckBox();
                                    rCheckBox.Margin = Padding.Empty;
                                    rCheckBox.Padding = new Padding(3, 0, 3, 0);
                                    rCheckBox.TextAlign = ContentAlignment.TopLeft;
                                    rCheckBox.CheckAlign = ContentAlignment.TopLeft;
                                    rCheckBox.Text = "Überschreiben";
                                    rCheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);

                                    tlpArticleFields.Controls.Add(rCheckBox, 1, iRow - 1);
                                }
                            }
                        }
                    }
                }
            }

            // The number is offered for overwrite only when creating; an existing article keeps
            // its number.
            if (!bKeyDefined)
            {
                OverwriteValues(tbArticleNoI, tbArticleNoL, lArticleNo.Text, m_rConfig.m_eIm_ArticleNo);
            }

            OverwriteValues(tbWeightI, tbWeightL, lWeight.Text, m_rConfig.m_eIm_Weight);
            OverwriteValues(tbArticleShortTextI, tbArticleShortTextL, lArticleShortText.Text, m_rConfig.m_eIm_TextShort);
            OverwriteValues(tbArticleShortDescI, tbArticleShortDescL, lArticleShortDesc.Text, m_rConfig.m_eIm_TextShortDesc);
            OverwriteValues(tbArticleLongDescI, tbArticleLongDescL, lArticleLongDesc.Text, m_rConfig.m_eIm_TextLong);
            OverwriteValues(tbMainBarcodeI, tbMainBarcodeL, lMainBarcode.Text, m_rConfig.m_eIm_Barcode);
            OverwriteValues(tbPriceI, tbPriceL, lPrice.Text, m_rConfig.m_eIm_Price);

            // Supplier and flag decisions also follow the configured modes.
            OverwriteValues(lvSuppliersL, lSuppliers.Text, m_rConfig.m_eIm_Suppliers);

            OverwriteValues(chStockItem, chStockItem.Text, m_rConfig.m_eIm_ArticleStock);
            OverwriteValues(chSerialNumber, chSerialNumber.Text, m_rConfig.m_eIm_ArticleSerialNo);
            OverwriteValues(chGrossProfit, chGrossProfit.Text, m_rConfig.m_eIm_GrossProfit);

            // Only the text comparison decides auto-closing. Supplier and document differences
            // still set m_bUpdateNeeded, which the Shown handler uses to choose between Ignore and
            // OK.
            m_bCloseAfterShow = bAllEqual;

            #endregion
        }
        /// <summary>
        /// Handler for the per-field overwrite boxes, each placed one row above its text pair.
        /// Checked copies the left text into the right box and locks it; unchecked restores the Tag
        /// baseline and unlocks it. Example: left weight 2.5, right 3: checking gives a read-only
        /// 2.5, and unchecking gives 3 again.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (!(c is CheckBox))
            {
                return;
            }
            CheckBox rCheckBox = (CheckBox)c;

            bool bChecked = rCheckBox.Checked;

            int iRow = tlpArticleFields.GetRow(rCheckBox);
            // A box already removed from the table has no row.
            if (iRow == -1)
            {
                return;
            }
            iRow++;

            Control cTextBoxI = tlpArticleFields.GetControlFromPosition(0, iRow);
            Control cTextBoxL = tlpArticleFields.GetControlFromPosition(1, iRow);

            if (cTextBoxI is TextBox && cTextBoxL is TextBox)
            {
                TextBox rTextBoxI = (TextBox)cTextBoxI;
                TextBox rTextBoxL = (TextBox)cTextBoxL;

                object oTag = rTextBoxL.Tag;

                if (bChecked)
                {
                    rTextBoxL.Text = rTextBoxI.Text;
                }
                else if (oTag != null && oTag is string)
                {
                    rTextBoxL.Text = (string)oTag;
                }

                rTextBoxL.ReadOnly = bChecked;
            }
        }
        /// <summary>
        /// While checked, the right picture mirrors the left one and the file name warning is
        /// shown. Unchecking brings back the baseline from StoreInitialImage, or clears the picture
        /// if none was stored.
        /// </summary>
        private void chPicOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (!(c is CheckBox))
            {
                return;
            }
            CheckBox rCheckBox = (CheckBox)c;
            bool bChecked = rCheckBox.Checked;

            lPicWarningL.Visible = bChecked;

            object oTag = pbPicL.Tag;
            if (bChecked)
            {
                pbPicL.ImageLocation = pbPicI.ImageLocation;
            }
            else if (oTag != null && oTag is string)
            {
                pbPicL.ImageLocation = (string)oTag;
            }
            else
            {
                pbPicL.ImageLocation = "";
            }
        }

        /// <summary>
        /// Cleans numeric input on every change. More than one decimal separator removes all of
        /// them, and group separators are always removed. Example with ',' as decimal and '.' as
        /// group separator: "1.234,5" becomes "1234,5", and "1,2,5" becomes "125". Writing Text
        /// back can raise the event again, but the second pass changes nothing.
        /// </summary>
        private void tbNumerical_TextChanged(object sender, EventArgs e)
        {
            TextBox rTextBox = (TextBox)sender;
            string sValue = rTextBox.Text;

            // check for double commata
            int iSepFirst = sValue.IndexOf(xLx.m_sDECIMAL_SEP);
            int iSepLast = sValue.LastIndexOf(xLx.m_sDECIMAL_SEP);
            if (iSepFirst != iSepLast)
            {
                sValue = sValue.Replace(xLx.m_sDECIMAL_SEP, "");
            }

            // kill unexpected separators
            sValue = sValue.Replace(xLx.m_sGROUP_SEP, "");

            rTextBox.Text = sValue;
        }
        private void chGrossProfit_CheckedChanged(object sender, EventArgs e)
        {
            // The margin type can be chosen only while margin is on; the manual value box then
            // follows the selected type.
            cbGrossProfit.Enabled = chGrossProfit.Checked;
            CheckForGrossProfitManual();
        }
        /// <summary>
        /// The manual value box is used only while margin is active and the manual type is
        /// selected.
        /// </summary>
        private void CheckForGrossProfitManual()
        {
            object oItemGP = cbGrossProfit.SelectedItem;
            if (oItemGP == null)
            {
                return;
            }
            var kvPairGP = (KeyValuePair<string, string>)oItemGP;

            // Combo keys are the eGrossProfit values as numeric strings, so the key is compared
            // with Manual's number.
            tbGrossProfitManual.Enabled = cbGrossProfit.Enabled && kvPairGP.Key == ((int)eGrossProfit.Manual).ToString();
        }
        private void cbGrossProfit_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckForGrossProfitManual();
        }
        /// <summary>
        /// Checks the required fields, checks for duplicates when creating, and checks suppliers.
        /// Every failing check shows its own message and keeps the dialog open; only a passed check
        /// sets DialogResult OK.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            // Every check runs even after an earlier failure, so the user sees all messages in one
            // pass.
            bool bOK = true;
            if (!VerifyField(tbArticleNoL, lArticleNo.Text))
            {
                bOK = false;
            }
            if (!VerifyField(tbMatchcodeL, lMatchcode.Text))
            {
                bOK = false;
            }
            if (!VerifyField(tbArticleShortTextL, lArticleShortText.Text))
            {
                bOK = false;
            }
            // Duplicate checks run only when creating, against the trimmed number and matchcode
            // that VerifyField left in the boxes.
            if (tbArticleNoL.Enabled && !m_bKeyDefined && xLx.ProductExistsByArticleNo(tbArticleNoL.Text))
            {
                DlgMessageBox.Msg.ShowError(lArticleNo.Text + " ist bereits vorhanden.");
                bOK = false;
            }
            if (tbMatchcodeL.Enabled && !m_bKeyDefined && xLx.ProductExistsByMatchcode(tbMatchcodeL.Text))
            {
                DlgMessageBox.Msg.ShowError(lMatchcode.Text + " ist bereits vorhanden.");
                bOK = false;
            }

            if (!VerifySuppliers())
            {
                bOK = false;
            }

            // Unattended runs always close, with Cancel on any failure; the Shown handler keeps
            // that Cancel.
            if (m_bUnattended)
            {
                if (bOK)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                if (!bOK)
                {
                    // None keeps the modal dialog open for corrections.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }

            Close();
        }
        private void bCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel, which is the result the caller
            // sees.
            Close();
        }
        private void bArticleSearch_Click(object sender, EventArgs e)
        {
            fSearchArticle fSA = new fSearchArticle();
            if (fSA.ShowDialog(this) == DialogResult.OK)
            {
                KeyValuePair<string, string> kvArticle = fSA.m_kvArticle;
                // A chosen article replaces the list with the create entry plus that article. The
                // new selection reloads both columns through cbArticle_SelectedIndexChanged.
                if (kvArticle.Key != "")
                {
                    KeyValuePair<string, string>[] aArticleS = new KeyValuePair<string, string>[] { kvArticle };
                    FillComboBox(cbArticle, aArticleS, kvArticle.Key, "<neu anlegen>", false);
                }
            }
        }
        private void bArticleGroup_Click(object sender, EventArgs e)
        {
            // The group dialog opens at this form's position with the current right-hand group
            // preselected.
            fConfigArticleGroups fCAG = new fConfigArticleGroups();
            fCAG.StartPosition = FormStartPosition.Manual;
            fCAG.Location = Location;

            string sArticleGroupIDSelected = null;
            object oItemAG = cbArticleGroupL.SelectedItem;
            if (oItemAG != null)
            {
                sArticleGroupIDSelected = ((KeyValuePair<string, string>)oItemAG).Key;
            }

            fCAG.SetSelected(sArticleGroupIDSelected);

            if (fCAG.ShowDialog(this) == DialogResult.OK)
            {
                string sArticleGroupIDNew = fCAG.GetSelected();

                KeyValuePair<string, string> kvArticleGroup = new KeyValuePair<string, string>();
                ComboBox.ObjectCollection keys = cbArticleGroupL.Items;
                // Looks the returned id up among the current entries; an id not in the list leaves
                // the default pair.
                if (keys != null && sArticleGroupIDNew != null)
                {
                    foreach (KeyValuePair<string, string> key in keys)
                    {
                        if (sArticleGroupIDNew == key.Key)
                        {
                            kvArticleGroup = key;
                            break;
                        }
                    }
                }

                // A null id clears the selection.
                if (sArticleGroupIDNew == null)
                {
                    cbArticleGroupL.SelectedItem = null;
                    return;
                }
                cbArticleGroupL.SelectedItem = kvArticleGroup;
            }
        }
        #endregion
        #region functions

        protected void StoreInitialText(TextBox i_tbTextBox)
        {
            i_tbTextBox.Tag = i_tbTextBox.Text;
            i_tbTextBox.ReadOnly = false;
        }

        protected void StoreInitialImage(PictureBox i_pbPictureBox)
        {
            i_pbPictureBox.Tag = i_pbPictureBox.ImageLocation;
        }

        /// <summary>
        /// Applies the configured mode to one differing text pair. Ask prompts unless unattended,
        /// in which case nothing is overwritten; Overwrite always takes the left value; any other
        /// mode keeps the right value. Taking the left value means checking the overwrite box one
        /// row above, whose handler then copies and locks. If that cell holds no checkbox, only
        /// m_bUpdateNeeded is set.
        /// </summary>
        protected void OverwriteValues(TextBox i_tbTextBoxI, TextBox i_tbTextBoxL, string i_sName, eMode i_eMode)
        {
            if (i_tbTextBoxI.Text != i_tbTextBoxL.Text)
            {
                bool bOverwrite = false;
                if (i_eMode == eMode.Ask)
                {
                    if (!m_bUnattended)
                    {
                        bOverwrite = (MessageBox.Show(i_sName + " in Lexware überschreiben?", "Nachfrage", MessageBoxButtons.YesNo) == DialogResult.Yes);
                    }
                }
                else if (i_eMode == eMode.Overwrite)
                {
                    bOverwrite = true;
                }

                if (bOverwrite)
                {
                    int iRow = tlpArticleFields.GetRow(i_tbTextBoxL);
                    if (iRow == -1)
                    {
                        return;
                    }
                    // The checkbox sits in the label row above, so a pair in the first row has
                    // none.
                    iRow--;
                    if (iRow < 0)
                    {
                        return;
                    }
                    Control cCheckbox = tlpArticleFields.GetControlFromPosition(1, iRow);
                    if (cCheckbox != null && cCheckbox is CheckBox)
                    {
                        ((CheckBox)cCheckbox).Checked = bOverwrite;
                    }

                    m_bUpdateNeeded = true;
                }
            }
        }

        /// <summary>
        /// Resolves each supplier change, i.e. each item whose Tag action is not null. Ask prompts
        /// with the default button matching the current check, Overwrite keeps the current check,
        /// and other modes uncheck it; under Ignore the test is false because the action is
        /// non-null at that point. Unattended Ask unchecks. Afterwards any checked item, changed or
        /// not, sets m_bUpdateNeeded.
        /// </summary>
        protected void OverwriteValues(ListView i_lvListViewL, string i_sName, eMode i_eMode)
        {

            foreach (ListViewItem rItemL in lvSuppliersL.Items)
            {
                object o = rItemL.Tag;
                if (o is string[])
                {
                    string[] sa = (string[])o;
                    if (sa.Length >= 2)
                    {
                        string sAction = sa[0];
                        string sSupplier = sa[1];
                        if (sAction != null)
                        {
                            bool bOverwrite = false;
                            if (i_eMode == eMode.Ask)
                            {
                                if (!m_bUnattended)
                                {
                                    string sActionName = "<unbekannte Aktion!>";
                                    if (sAction == m_sADD)
                                    {
                                        sActionName = "Zuordnung anlegen";
                                    }
                                    else if (sAction == m_sDELETE)
                                    {
                                        sActionName = "Zuordnung löschen";
                                    }

                                    MessageBoxDefaultButton mbDefaultButton = MessageBoxDefaultButton.Button1;
                                    // Unchecked items default to No, checked ones to Yes.
                                    if (!rItemL.Checked)
                                    {
                                        mbDefaultButton = MessageBoxDefaultButton.Button2;
                                    }
                                        
                                    bOverwrite = (MessageBox.Show(sSupplier + " in Lexware " + sActionName + "?", "Nachfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, mbDefaultButton) == DialogResult.Yes);
                                }
                            }
                            else if (i_eMode == eMode.Overwrite)
                            {
                                bOverwrite = rItemL.Checked;
                            }
                            else if (i_eMode == eMode.Ignore)
                            {
                                bOverwrite = sAction == null;
                            }
                            rItemL.Checked = bOverwrite;
                        }
                        if (rItemL.Checked)
                        {
                            m_bUpdateNeeded = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disabled boxes keep their loaded value, which covers existing articles and features xLx
        /// lacks. Otherwise the loaded state is dropped: Ask prompts (No when unattended),
        /// Overwrite checks the box, and any other mode leaves it unchecked.
        /// </summary>
        protected void OverwriteValues(CheckBox i_chCheckBox, string i_sName, eMode i_eMode)
        {
            if (!i_chCheckBox.Enabled)
            {
                return;
            }

            i_chCheckBox.Checked = false;

            bool bOverwrite = false;
            if (i_eMode == eMode.Ask)
            {
                if (!m_bUnattended)
                {
                    bOverwrite = (MessageBox.Show(i_sName + " in Lexware aktivieren?", "Nachfrage", MessageBoxButtons.YesNo) == DialogResult.Yes);
                }
            }
            else if (i_eMode == eMode.Overwrite)
            {
                bOverwrite = true;
            }

            i_chCheckBox.Checked = bOverwrite;
        }

        /// <summary>
        /// Checks that every imported supplier still checked on the right exists in xLx, after
        /// refreshing its supplier data. For a missing supplier the user is asked; Yes copies the
        /// name to the clipboard, ignoring clipboard errors, and fails the check so the dialog
        /// stays open; No moves on. Unattended runs skip the check.
        /// </summary>
        protected bool VerifySuppliers()
        {
            if (m_bUnattended)
            {
                return true;
            }

            xLx.SuppliersRefresh();
            // Recomputes the left supplier names; the returned price is not needed here.
            m_rProduct.GetMinPrice(out string[] saSuppliersI);
            List<string> lsSuppliersSelected = GetSelectedSuppliers();

            for (int i = 0; i < saSuppliersI.Length; i++)
            {
                string sNameI = saSuppliersI[i];
                
                if (!lsSuppliersSelected.Contains(sNameI))
                {
                    continue;
                }

                if (!xLx.SupplierExistsByName(sNameI))
                {
                    if (MessageBox.Show("Lieferant nicht in Lexware gefunden: " + "\n" +
                                        "Firma = " + sNameI + "\n" + "\n" +
                                        "Wollen Sie ihn zuerst manuell in Lexware anlegen?" + "\n" +
                                        "Ja: Name wird in die Zwischenablage kopiert.", "Hinweis", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            Clipboard.SetText(sNameI);
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Trims the box in place, so later checks and FetchFields see the trimmed text; empty text
        /// shows an error that names the field.
        /// </summary>
        protected bool VerifyField(TextBox i_rTextBox, string i_sName)
        {
            i_rTextBox.Text = i_rTextBox.Text.Trim();
            if (i_rTextBox.Text == "")
            {
                DlgMessageBox.Msg.ShowError(i_sName + " darf nicht leer sein!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the right-hand column into the public result fields and is meant to be called
        /// after the dialog closes. With no group selected, m_sArticleGroup keeps its previous
        /// value.
        /// </summary>
        public void FetchFields()
        {
            object oItemAG = cbArticleGroupL.SelectedItem;
            if (oItemAG != null)
            {
                var kvPairAG = (KeyValuePair<string, string>)oItemAG;
                m_sArticleGroup = kvPairAG.Key;
            }

            m_sArticleNo = tbArticleNoL.Text.Trim();
            m_sMatchcode = tbMatchcodeL.Text.Trim();
            // A failed parse leaves 0, e.g. an empty weight box gives 0.0; parsing uses the
            // current culture.
            double.TryParse(tbWeightL.Text.Trim(), out m_dWeight);
            m_sArticleShortText = tbArticleShortTextL.Text.Trim();
            m_sArticleShortDesc = tbArticleShortDescL.Text.Trim();
            m_sArticleLongDesc = tbArticleLongDescL.Text.Trim();
            m_sMainBarcode = tbMainBarcodeL.Text.Trim();
            decimal.TryParse(tbPriceL.Text.Trim(), out m_dPrice);
            m_saSuppliersSelected = GetSelectedSuppliers();

            m_bStockItem = chStockItem.Checked;
            m_bSerialNo = chSerialNumber.Checked;
            // An article with serial numbers is always stored as a stock item.
            if (m_bSerialNo)
            {
                m_bStockItem = true;
            }
            m_bGrossProfit = chGrossProfit.Checked;
            
            object oItemGP = cbGrossProfit.SelectedItem;
            if (oItemGP != null)
            {
                var kvPairGP = (KeyValuePair<string, string>)oItemGP;
                
                KeyValuePair<string, string> kvPairGrossProfitType = Config.GetGrossProfitType(kvPairGP.Key);
                // Takes the type key from Config and falls back to "0" when that key is empty. The
                // manual value is read only when a type is selected.
                m_sGrossProfitType = (kvPairGrossProfitType.Key != "") ? kvPairGrossProfitType.Key : "0";
                m_sGrossProfitManual = tbGrossProfitManual.Text.Trim();
            }

            if (chPicOverwrite.Checked)
            {
                m_sImageURL = pbPicL.ImageLocation;
            }
            else
            {
                m_sImageURL = null;
            }
        }

        /// <summary>
        /// Returns the plain names of checked right-hand items, including items tagged for removal.
        /// Names come from Tag[1], so no prefix is included.
        /// </summary>
        public List<string> GetSelectedSuppliers()
        {
            List<string> saSelectedSuppliers = new List<string>();
            foreach (ListViewItem rItemL in lvSuppliersL.Items)
            {
                if (rItemL.Checked)
                {
                    object o = rItemL.Tag;
                    if (o is string[])
                    {
                        string[] sa = (string[])o;
                        if (sa.Length > 1)
                        {
                            saSelectedSuppliers.Add(sa[1]);
                        }
                    }
                }
            }
            return saSelectedSuppliers;
        }

        /// <summary>
        /// Returns the product value named by a field mapping entry, or i_sOld when the entry is
        /// null or empty; e.g. an unmapped matchcode keeps the SKU or id fallback.
        /// </summary>
        public string Overwrite(string i_sOld, string i_sNew)
        {
            if (!string.IsNullOrEmpty(i_sNew))
            {
                return m_rProduct.GetValue(i_sNew);
            }
            return i_sOld;
        }
        /// <summary>
        /// Shows the chosen picture source on the left and stores its width and height in Tag for
        /// the viewer. None clears the picture and unchecks the overwrite box. For new articles,
        /// any real source resets the overwrite box to the configured default.
        /// </summary>
        private void cbPicI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null || !(sender is ComboBox))
            {
                return;
            }
            ComboBox rComboBox = (ComboBox)sender;

            object oItem = rComboBox.SelectedItem;
            if (oItem == null)
            {
                return;
            }

            product rXMLProduct = m_rProduct.GetXMLProduct();
            var kvPair = (KeyValuePair<ePicture, string>)oItem;
            lPicture_Warning.Visible = kvPair.Key != ePicture.None;

            if (kvPair.Key == ePicture.None)
            {
                pbPicI.ImageLocation = null;
                pbPicI.Tag = null;
                chPicOverwrite.Checked = false;
            }
            else if (kvPair.Key == ePicture.Thumbnail)
            {
                pbPicI.ImageLocation = rXMLProduct.imageThumb;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageThumbWidth, rXMLProduct.imageThumbHeight);
            }
            else if (kvPair.Key == ePicture.Image1)
            {
                pbPicI.ImageLocation = rXMLProduct.image1;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageWidth1, rXMLProduct.imageHeight1);
            }
            else if (kvPair.Key == ePicture.Image2)
            {
                pbPicI.ImageLocation = rXMLProduct.image2;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageWidth2, rXMLProduct.imageHeight2);
            }
            else if (kvPair.Key == ePicture.Image3)
            {
                pbPicI.ImageLocation = rXMLProduct.image3;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageWidth3, rXMLProduct.imageHeight3);
            }
            else if (kvPair.Key == ePicture.Image4)
            {
                pbPicI.ImageLocation = rXMLProduct.image4;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageWidth4, rXMLProduct.imageHeight4);
            }
            else if (kvPair.Key == ePicture.Image5)
            {
                pbPicI.ImageLocation = rXMLProduct.image5;
                pbPicI.Tag = new KeyValuePair<int, int>(rXMLProduct.imageWidth5, rXMLProduct.imageHeight5);
            }

            if (kvPair.Key != ePicture.None && m_kvArticle.Key == "")
            {
                chPicOverwrite.Checked = m_rConfig.m_bIm_PictureNew;
            }
            chPicOverwrite.Enabled = chPicOverwrite.Visible = kvPair.Key != ePicture.None;
            // Called directly because CheckedChanged fires only on a change, and the right picture
            // must follow the new left picture even when the box state stayed the same.
            chPicOverwrite_CheckedChanged(chPicOverwrite, null);
        }
        /// <summary>
        /// Opens a viewer for either picture box, placed 50 pixels right of and below this form's
        /// corner. Only the left picture passes stored dimensions; the right one passes -1 for
        /// both. An empty location opens nothing.
        /// </summary>
        private void pbPic_Click(object sender, EventArgs e)
        {
            if (sender == null || !(sender is PictureBox))
            {
                return;
            }
            PictureBox rPictureBox = (PictureBox)sender;


            string sURL = rPictureBox.ImageLocation;

            if (string.IsNullOrEmpty(sURL))
            {
                return;
            }

            int iWidth = -1;
            int iHeight = -1;
            if (rPictureBox == pbPicI)
            {
                object oTag = rPictureBox.Tag;
                if (oTag != null && oTag is KeyValuePair<int, int>)
                {
                    KeyValuePair<int, int> kvPair = (KeyValuePair<int, int>)oTag;
                    iWidth = kvPair.Key;
                    iHeight = kvPair.Value;
                }
            }

            fShowImage fSI = new fShowImage(sURL, iWidth, iHeight);
            fSI.StartPosition = FormStartPosition.Manual;
            fSI.Location = this.Location;
            fSI.Left = fSI.Left + 50;
            fSI.Top = fSI.Top + 50;
            fSI.ShowDialog(this);
            // ShowDialog does not dispose the form, so the viewer is disposed once the modal call
            // returns.
            fSI.Dispose();
        }

        /// <summary>
        /// Enforces MaxLength on text assigned from code, which the TextBox limit alone does not
        /// restrict. Example: a 30-character value assigned to tbArticleNoL, limit 20, is cut to
        /// its first 20 characters. That assignment raises the event once more, now within the
        /// limit.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == null || !(sender is TextBox))
            {
                return;
            }
            TextBox rTextBox = (TextBox)sender;
            string sTextNow = rTextBox.Text;
            if (sTextNow.Length > rTextBox.MaxLength)
            {
                sTextNow = sTextNow.Substring(0, rTextBox.MaxLength);
                rTextBox.Text = sTextNow;
            }
        }
        #endregion
    }
}
