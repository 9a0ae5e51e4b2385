/*
 * Asks in a modal dialog for the customer and quote number of an import. On first display it looks
 * up the passed customer number through xLx, lists a placeholder entry keyed "-" plus the found
 * customer in the combo box, and proposes the next free order number. The arrow button opens
 * fImport_OrderCustomer over a customer list that is loaded once and cached, and feeds the pick
 * back through the same FillComboBox. OK rejects an empty selection, an empty number or one that
 * xLx.OrderGet already finds, and only then closes the dialog. FetchFields then copies the results
 * into public fields and strips the placeholder suffix back to the plain name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DortaNex;

namespace LanreVik
{
    /// <summary>
    /// Dialog that picks the customer and quote number for an import; callers read m_kvCustomer and
    /// m_sOrderNo after FetchFields.
    /// </summary>
    public class fImport_Order : Form
    {
        /// <summary>
        /// Suffix marks the placeholder entry whose key is "-"; FetchFields strips it again, so the
        /// leading space is part of the match.
        /// </summary>
        public const string m_sNEU_ANLEGEN = " <neu anlegen>";
        /// <summary>
        /// Customer list cache for GetCustomers; stays null until the arrow button is first
        /// clicked.
        /// </summary>
        private KeyValuePair<string, string>[] m_aCustomers = null;            //<fId, fFirma>
        /// <summary>
        /// Set by FetchFields; key "-" marks the placeholder entry, and an empty key and name mean
        /// nothing was selected.
        /// </summary>
        public KeyValuePair<string, string> m_kvCustomer;                  //<fId, fFirma>
        /// <summary>
        /// Passed in by the caller; used both to look up the customer in the Shown handler and as
        /// the key to preselect.
        /// </summary>
        public String m_sCustomerNo;
        /// <summary>
        /// Passed in by the caller; with m_sNEU_ANLEGEN appended it becomes the placeholder text.
        /// </summary>
        public String m_sCustomerName;
        public String m_sOrderNo;
        bool m_bQuote;

        private IContainer components = null;
        private TableLayoutPanel tlpFields;
        private Label lCustomerSelection;
        private ComboBox cbCustomer;
        private Label lOrderNo;
        private TextBox tbOrderNo;
        private Button bOk;
        private Button bCancel;
        private Button bCustomer;

        /// <summary>
        /// Ctor
        /// </summary>
        public fImport_Order(bool i_bQuote, String i_sCustomerNo, String i_sCustomerName)
        {
            InitializeComponent();
            // Makes the client area as large as the designer's outer size, so the form grows by
            // the border and title bar.
            ClientSize = Size;
            Text = "Angebot importieren " + Program.m_sVERSION_LX_YEAR + " " + Program.m_sVERSION_NICE;
            Icon = LanreVik.Properties.Resources.Icon_AlroTra;
            m_sCustomerNo = i_sCustomerNo;
            m_sCustomerName = i_sCustomerName;
            m_bQuote = i_bQuote;
        }

        /// <summary>
        /// Shown fires once, on first display, so the lookups run while the dialog is already
        /// visible.
        /// </summary>
        private void fImport_Order_Shown(object sender, EventArgs e)
        {
            // Owner must be set (ShowDialog(owner)); with no owner this throws.
            Owner.Cursor = Cursors.WaitCursor;

            // Stays null when the number is not found, which FillComboBox treats as no items.
            KeyValuePair<string, string>[] aCustomers = null;
            KeyValuePair<string, string> kvCustomer = xLx.GetCustomer(m_sCustomerNo);
            // An empty key means the customer number was not found, so only the placeholder entry
            // is offered.
            if (kvCustomer.Key != "")
            {
                aCustomers = new KeyValuePair<string, string>[1];
                aCustomers[0] = kvCustomer;
            }

            // Example: number "10023" found as ("10023", "Kunde A") yields the placeholder
            // followed by that pair, with the pair selected; when the number is not found, only
            // the placeholder is listed and selected.
            FillComboBox(cbCustomer, aCustomers, m_sCustomerNo, m_sCustomerName + m_sNEU_ANLEGEN);

            // The next free number is only a proposal; bOk_Click still checks it against existing
            // quotes.
            tbOrderNo.Text = DortaNex.xLx.GetIDNextOrder().Value;
            
            // Toggling TopMost brings the dialog to the front once without keeping it above other
            // windows.
            TopMost = true;
            TopMost = false;

            Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// füllt die Kunden suchen-ComboBox
        /// </summary>
        /// <param name="i_cbComboBox">Combobox</param>
        private void FillComboBox(ComboBox i_cbComboBox, KeyValuePair<string, string>[] i_aItems, string i_sKeySelected, string i_sFirstItem = null, bool i_bPreserve = false)
        {
            // When nothing matches i_sKeySelected, this default pair is selected, which is not an
            // item, so the selection ends up empty unless the placeholder was added.
            KeyValuePair<string, string> kvSelected = new KeyValuePair<string, string>();
            // With i_bPreserve true the current items stay, no placeholder is added and the new
            // items are appended after them.
            if (!i_bPreserve)
            {
                i_cbComboBox.Items.Clear();
                if (i_sFirstItem != null)
                {
                    // The placeholder is selected unless a later item's key matches
                    // i_sKeySelected.
                    KeyValuePair<string, string> kvp = new KeyValuePair<string, string>("-", i_sFirstItem);
                    i_cbComboBox.Items.Add(kvp);
                    kvSelected = kvp;
                }
            }

            if (i_aItems != null)
            {
                foreach (KeyValuePair<string, string> kvp in i_aItems)
                {
                    i_cbComboBox.Items.Add(kvp);
                    // With duplicate keys the last matching item is the one selected.
                    if (i_sKeySelected != null && i_sKeySelected == kvp.Key)
                    {
                        kvSelected = kvp;
                    }
                }
            }

            // With a null key the selection is not set here.
            if (i_sKeySelected != null)
                i_cbComboBox.SelectedItem = kvSelected;

            // Only runs when the placeholder key is requested; an item whose name equals
            // m_sCustomerName then wins over the placeholder.
            if (i_sKeySelected == "-" && i_aItems != null)
            {
                foreach (KeyValuePair<string, string> kvp in i_aItems)
                {
                    if (kvp.Value == m_sCustomerName)
                    {
                        i_cbComboBox.SelectedItem = kvp;
                        return;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Copies the selection and the order number into the public fields without validating
        /// them; the checks live in bOk_Click.
        /// </summary>
        public void FetchFields()
        {
            Object item = cbCustomer.SelectedItem;
            if (item != null)
                m_kvCustomer = (KeyValuePair<string, string>)item;
            else
                m_kvCustomer = new KeyValuePair<string, string>("", "");

            String sCustomerName = m_kvCustomer.Value;
            // Example: "Meier <neu anlegen>" becomes "Meier" with key "-", telling the caller to
            // create the customer.
            if (sCustomerName.EndsWith(m_sNEU_ANLEGEN))
            {
                sCustomerName = sCustomerName.Substring(0, sCustomerName.Length - m_sNEU_ANLEGEN.Length);
                m_kvCustomer = new KeyValuePair<string, string>(m_kvCustomer.Key, sCustomerName);
            }

            // Trimmed here as well, so m_sOrderNo has no surrounding spaces however the text was
            // left.
            m_sOrderNo = tbOrderNo.Text.Trim();
        }

        private KeyValuePair<string, string>[] GetCustomers()
        {
            // Loads the customer list once per dialog and reuses it for every later selection.
            if (m_aCustomers == null)
                m_aCustomers = xLx.GetCustomers();

            return m_aCustomers;
        }


        /// <summary>
        /// Each failed check shows its own message, so one click can show up to three; DialogResult
        /// is set, closing the modal dialog, only when all of them pass.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            Boolean bSuccess = true;

            // Writes the trimmed text back so the box shows exactly the number that is checked.
            tbOrderNo.Text = tbOrderNo.Text.Trim();
            String sOrderNo = tbOrderNo.Text;

            // A customer must be chosen
            if (cbCustomer.SelectedItem == null || ((KeyValuePair<string, string>)cbCustomer.SelectedItem).Key == "")
            {
                MessageBox.Show("Kunde muss ausgewählt werden!", "Fehler");
                bSuccess = false;
            }

            if (sOrderNo == "")
            {
                MessageBox.Show("Angebotsnummer darf nicht leer sein!", "Fehler");
                bSuccess = false;
            }

            // Runs even when the number is empty, so an empty number reaches OrderGet.
            if (xLx.OrderGet(sOrderNo) != null)
            {
                MessageBox.Show("Das Angebot ist bereits in Lexware vorhanden.\nBelegnr.:" + sOrderNo, "Fehler");
                bSuccess = false;
            }

            if (!bSuccess)
            {
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // bCancel also has DialogResult Cancel, so ShowDialog returns Cancel either way.
            this.Close();
        }

        private void bCustomer_Click(object sender, EventArgs e)
        {
            fImport_OrderCustomer fNewCustomer = new fImport_OrderCustomer(GetCustomers());
            fNewCustomer.StartPosition = FormStartPosition.Manual;
            // Opens the picker at this dialog's top-left corner.
            fNewCustomer.Location = this.Location;
            if (fNewCustomer.ShowDialog(this) == DialogResult.OK)
            {
                var cust = fNewCustomer.GetSelected();
                KeyValuePair<string, string>[] customers = new KeyValuePair<string, string>[1];
                customers[0] = cust;
                // Rebuilds the list as placeholder plus the chosen customer and selects the chosen
                // one.
                FillComboBox(cbCustomer, customers, cust.Key, m_sCustomerName + m_sNEU_ANLEGEN);
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here after
            // GetSelected has been read.
            fNewCustomer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 is a 20-pixel spacer. The customer label, combo box, order number label and order
        /// number box fill rows 1 to 4, with the arrow button in the 30-pixel column beside the
        /// combo box. Equal minimum and maximum heights leave only the width resizable, and
        /// AcceptButton makes Enter run bOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpFields = new TableLayoutPanel();
            this.cbCustomer = new ComboBox();
            this.lCustomerSelection = new Label();
            this.lOrderNo = new Label();
            this.tbOrderNo = new TextBox();
            this.bCustomer = new Button();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.tlpFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFields
            // 
            this.tlpFields.AutoSize = true;
            this.tlpFields.ColumnCount = 2;
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tlpFields.Controls.Add(this.cbCustomer, 0, 2);
            this.tlpFields.Controls.Add(this.lCustomerSelection, 0, 1);
            this.tlpFields.Controls.Add(this.lOrderNo, 0, 3);
            this.tlpFields.Controls.Add(this.tbOrderNo, 0, 4);
            this.tlpFields.Controls.Add(this.bCustomer, 1, 2);
            this.tlpFields.Dock = DockStyle.Top;
            this.tlpFields.Location = new Point(0, 0);
            this.tlpFields.Name = "tlpFields";
            this.tlpFields.RowCount = 5;
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpFields.Size = new Size(392, 100);
            this.tlpFields.TabIndex = 3;
            // 
            // cbCustomer
            // 
            this.cbCustomer.Dock = DockStyle.Bottom;
            this.cbCustomer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCustomer.FormattingEnabled = true;
            this.cbCustomer.Location = new Point(3, 38);
            this.cbCustomer.Name = "cbCustomer";
            this.cbCustomer.Size = new Size(356, 21);
            this.cbCustomer.TabIndex = 0;
            // 
            // lCustomerSelection
            // 
            this.lCustomerSelection.AutoSize = true;
            this.lCustomerSelection.Location = new Point(3, 20);
            this.lCustomerSelection.Name = "lCustomerSelection";
            this.lCustomerSelection.Size = new Size(92, 13);
            this.lCustomerSelection.TabIndex = 5;
            this.lCustomerSelection.Text = "Kunde auswählen";
            // 
            // lOrderNo
            // 
            this.lOrderNo.AutoSize = true;
            this.lOrderNo.Location = new Point(3, 60);
            this.lOrderNo.Name = "lOrderNo";
            this.lOrderNo.Size = new Size(89, 13);
            this.lOrderNo.TabIndex = 9;
            this.lOrderNo.Text = "Angebotsnummer";
            // 
            // tbOrderNo
            // 
            this.tbOrderNo.Dock = DockStyle.Bottom;
            this.tbOrderNo.Location = new Point(3, 78);
            this.tbOrderNo.Name = "tbOrderNo";
            this.tbOrderNo.Size = new Size(356, 20);
            this.tbOrderNo.TabIndex = 2;
            // 
            // bCustomer
            // 
            this.bCustomer.Location = new Point(365, 38);
            this.bCustomer.Name = "bCustomer";
            this.bCustomer.Size = new Size(24, 19);
            this.bCustomer.TabIndex = 1;
            this.bCustomer.Text = "→";
            this.bCustomer.UseVisualStyleBackColor = true;
            this.bCustomer.Click += new EventHandler(this.bCustomer_Click);
            // 
            // bOk
            // 
            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bOk.Location = new Point(3, 108);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 10;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(84, 108);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(75, 23);
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            // 
            // fImport_Order
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(392, 143);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.tlpFields);
            this.MaximumSize = new Size(65536, 170);
            this.MinimumSize = new Size(300, 170);
            this.Name = "fImport_Order";
            this.Text = "fImport_Order";
            this.Shown += new EventHandler(this.fImport_Order_Shown);
            this.tlpFields.ResumeLayout(false);
            this.tlpFields.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
