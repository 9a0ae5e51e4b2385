/*
 * Lists the given customers in a single-select list with number and company columns and keeps each
 * pair in its item's Tag. OK, Enter and a double-click all go through bOk_Click, which refuses to
 * close without a selection. GetSelected then returns the pair from the chosen item's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LanreVik
{
    /// <summary>
    /// Dialog that picks one of the given Lexware customers; the caller reads it with GetSelected
    /// after OK.
    /// </summary>
    public class fImport_OrderCustomer : Form
    {
        private IContainer components = null;
        private ListView lvCustomers;
        private ColumnHeader chCustomerNo;
        private ColumnHeader chName;
        private Button bOk;
        private Button bCancel;

        /// <summary>
        /// Ctor
        /// </summary>
        public fImport_OrderCustomer(KeyValuePair<string, string>[] i_aCustomers)    //<fId, fFirma>
        {
            InitializeComponent();
            Text = "Kunde auswählen";
            Icon = LanreVik.Properties.Resources.Icon_AlroTra;

            // A null array leaves the list empty, and OK then only shows the error.
            if (i_aCustomers != null)
            {
                foreach (KeyValuePair<string, string> kv in i_aCustomers)
                {
                    // The key fills the first column and the value the second.
                    ListViewItem lvi = new ListViewItem(kv.Key);
                    lvi.Tag = kv;
                    lvi.SubItems.Add(kv.Value);
                    lvCustomers.Items.Add(lvi);
                }
            }
        }

        public KeyValuePair<string, string> GetSelected()
        {
            // Without a selection the default pair is returned, with a null key and value.
            if (lvCustomers.SelectedItems.Count == 0)
                return new KeyValuePair<string, string>();
            return (KeyValuePair<string, string>)lvCustomers.SelectedItems[0].Tag;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            if (lvCustomers.SelectedItems.Count == 0)
            {
                MessageBox.Show("Sie haben keinen Kunden ausgewählt!", "Fehler");
                return;
            }

            // bOk has no DialogResult of its own, so setting it here is what closes the dialog.
            DialogResult = DialogResult.OK;
        }

        private void lvCustomers_DoubleClick(object sender, EventArgs e)
        {
            bOk_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvCustomers = new ListView();
            this.chCustomerNo = new ColumnHeader();
            this.chName = new ColumnHeader();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.SuspendLayout();
            // 
            // lvCustomers
            // 
            this.lvCustomers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvCustomers.Columns.AddRange(new ColumnHeader[] { this.chCustomerNo, this.chName });
            this.lvCustomers.FullRowSelect = true;
            this.lvCustomers.GridLines = true;
            this.lvCustomers.HideSelection = false;
            this.lvCustomers.Location = new Point(12, 12);
            this.lvCustomers.MultiSelect = false;
            this.lvCustomers.Name = "lvCustomers";
            this.lvCustomers.Size = new Size(448, 380);
            this.lvCustomers.TabIndex = 0;
            this.lvCustomers.UseCompatibleStateImageBehavior = false;
            this.lvCustomers.View = View.Details;
            this.lvCustomers.DoubleClick += new EventHandler(this.lvCustomers_DoubleClick);
            // 
            // chCustomerNo
            // 
            this.chCustomerNo.Text = "Kundennr.";
            this.chCustomerNo.Width = 80;
            // 
            // chName
            // 
            this.chName.Text = "Firma";
            this.chName.Width = 340;
            // 
            // bOk
            // 
            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bOk.Location = new Point(12, 402);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(93, 402);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // fImport_OrderCustomer
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(472, 437);
            this.Controls.Add(this.lvCustomers);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Name = "fImport_OrderCustomer";
            this.Text = "fImport_OrderCustomer";
            this.ResumeLayout(false);
        }
    }
}
