/*
 * Maps a fixed set of article fields, one per label in a panel, to paths picked in a chooser
 * dialog, and keeps a list of API keys in a multiline text box. When the form is first shown, an
 * access dialog runs. If it passes, the Shown handler gives every panel label a drop-down and a
 * ">" button, linked to each other through their Tag properties. Load copies a Custom object read
 * from a file into those controls, and Save copies the controls into a fresh Custom and writes it
 * out. Nothing is saved unless Save is clicked.
 */
namespace LanreVik
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form that maps catalogue fields to article fields and holds the API keys, read from and
    /// written to a file chosen by the user. It is usable only after the password dialog has
    /// confirmed access.
    /// </summary>
    public class fTornerel : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lMainBarcode;
        private Label lWeight;
        private Label lMatchcode;
        private Label lTextShort;
        private Label lTextLong;
        private Label lArticleNo;
        private Label lShortDesc;
        private Label lCustomField1;
        private Label lCustomField2;
        private Label lCustomField3;
        private Label lCustomField4;
        private Label lCustomField5;
        private Label lCustomField6;
        /// <summary>
        /// Every Label inside this panel becomes a mapped field. lApiKeys sits on the form rather
        /// than the panel, so it gets no drop-down.
        /// </summary>
        private Panel pMain;
        private Button bCancel;
        private Button bSave;
        private Button bRead;
        private Label lPrice;
        private TextBox tbApiKeys;
        private Label lApiKeys;

        /// <summary>
        /// The drop-downs do not exist yet when the constructor finishes. They are created only in
        /// the Shown handler.
        /// </summary>
        public fTornerel( )
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon_AlroTra;
        }

        /// <summary>
        /// The controls are built here rather than in the constructor so the password check runs
        /// first. If it fails, the form closes before any combo box or button exists.
        /// </summary>
        private void fTornerel_Shown( object sender, EventArgs e )
        {
            fTornerelPW k_fTornerelPW = new fTornerelPW();
            // ShowDialog blocks until the access dialog closes, so the check below sees its final
            // state.
            k_fTornerelPW.ShowDialog();

            // On false the method returns before the loop, so no label ever gets a Tag. Load and
            // Save cannot run in that case, because the form is closing.
            if( k_fTornerelPW.Is() == false )
            {
                this.Close();
                return;
            }

            // Each label in pMain gets a combo box 100 px to its right and a ">" button after
            // that. The label's Tag holds its combo box, which SetComboBox and GetComboBox rely
            // on. A label placed in pMain without this loop would make those casts fail.
            foreach( Control k_Control in this.pMain.Controls )
            {
                if( k_Control is Label )
                {
                    // Point is a struct, so changing this copy never moves the label.
                    Point k_Location = k_Control.Location;

                    ComboBox k_ComboBox = new ComboBox();
                    k_Location.X = k_Location.X + 100;
                    k_ComboBox.Location = k_Location;
                    k_ComboBox.Width = 250;
                    k_ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // DropDownList stops the user from typing a value. Entries can come only from
                    // the empty item, the chooser dialog or a loaded file.
                    k_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // The empty first entry is selected so that an unmapped field reads back as an
                    // empty string rather than null.
                    k_ComboBox.Items.Add( "" );
                    k_ComboBox.SelectedIndex = 0;

                    Button k_Button = new Button();
                    // The button sits 5 px past the combo box's right edge. With a label at X=11
                    // the combo box starts at 111 and the button at 366.
                    k_Location.X = k_Location.X + 250 + 5;
                    k_Button.Location = k_Location;
                    k_Button.Width = 20;
                    // The combo box stretches with the form while the button keeps to the right
                    // edge. Both therefore move together as the width changes.
                    k_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    k_Button.Text = ">";
                    k_Button.Click += ButtonChoice_Click;
                    // The button and the label share the same combo box, so a choice made through
                    // either path updates the same control.
                    k_Button.Tag = k_ComboBox;

                    k_Control.Tag = k_ComboBox;

                    // The combo box and button join the controls this loop walks; they are no
                    // labels, so they get no controls of their own.
                    this.pMain.Controls.Add( k_ComboBox );
                    this.pMain.Controls.Add( k_Button );
                }
            }
        }

        /// <summary>
        /// The button's Tag carries its combo box. A chosen path is added to the list once and then
        /// selected, so picking it again does not create a duplicate entry.
        /// </summary>
        private void ButtonChoice_Click( object sender, EventArgs e )
        {
            // Only the buttons created in the Shown handler subscribe to this handler, so the cast
            // holds.
            Button k_Button = (Button)sender;

            object k_oComboBox = k_Button.Tag;

            if( k_oComboBox != null )
            {
                fTornerelChoice k_fTornerelChoice = new fTornerelChoice();

                if( k_fTornerelChoice.ShowDialog() == DialogResult.OK )
                {
                    // A null path leaves the current selection unchanged.
                    string k_sNew = k_fTornerelChoice.GetSelectedPath();

                    if( k_sNew != null )
                    {
                        ComboBox k_ComboBox = (ComboBox)k_oComboBox;

                        if( k_ComboBox.Items.Contains( k_sNew ) == false )
                        {
                            k_ComboBox.Items.Add( k_sNew );
                        }

                        // For example, with items "", "a.b" and a new pick "c.d", the list grows
                        // to three entries and "c.d" becomes selected.
                        k_ComboBox.SelectedItem = k_sNew;
                    }
                }

                // A form shown with ShowDialog is only hidden when it closes, so it must be
                // disposed here.
                k_fTornerelChoice.Dispose();
            }
        }

        /// <summary>
        /// The label's Tag must already hold a combo box, so this only works after the Shown
        /// handler has run. A value not yet in the list is added first so that it can be selected.
        /// </summary>
        private void SetComboBox( Label i_rLabel, string i_sValue )
        {
            ComboBox k_ComboBox = (ComboBox)i_rLabel.Tag;

            // If a loaded value is already listed, it is just selected. Repeated loads of the same
            // file therefore add nothing.
            if( k_ComboBox.Items.Contains( i_sValue ) == false )
            {
                k_ComboBox.Items.Add( i_sValue );
            }

            k_ComboBox.SelectedItem = i_sValue;
        }

        /// <summary>
        /// Returns null if nothing is selected or the selected item is not a string.
        /// </summary>
        private string GetComboBox( Label i_rLabel )
        {
            ComboBox k_ComboBox = (ComboBox)i_rLabel.Tag;

            string sValue = null;

            object oItem = k_ComboBox.SelectedItem;

            // When the empty first entry is selected, this returns "", so an unmapped field is
            // saved as an empty string.
            if( oItem != null && oItem is string )
            {
                sValue = (string)oItem;
            }

            return sValue;
        }

        private void SetTextBox( TextBox i_rTextBox, string[] i_saValue )
        {
            // Assigning Lines replaces the whole text and joins the entries with line breaks.
            i_rTextBox.Lines  = i_saValue;
        }

        private string[] GetTextBox( TextBox i_rTextBox )
        {
            // Each line becomes one array element, so blank lines in the box are kept as empty
            // keys.
            return i_rTextBox.Lines;
        }

        /// <summary>
        /// Loads a saved mapping into the form. On a failed read, an error is shown and no field is
        /// changed.
        /// </summary>
        private void bRead_Click( object sender, EventArgs e )
        {
            // If the dialog is cancelled, this object is simply dropped without ever being read.
            Custom k_Custom = new Custom();

            OpenFileDialog k_OpenFileDialog = new OpenFileDialog();
            k_OpenFileDialog.FileName = "custom";
            // With CheckFileExists set, the dialog cannot return OK for a path that does not
            // exist.
            k_OpenFileDialog.CheckFileExists = true;

            DialogResult k_DialogResult = k_OpenFileDialog.ShowDialog();

            if( k_DialogResult != DialogResult.OK )
            {
                return;
            }

            string sFilePath = k_OpenFileDialog.FileName;

            if( string.IsNullOrEmpty( sFilePath ) == false )
            {
                // The method returns before touching any control, so a failed read leaves the
                // current mapping intact.
                if( k_Custom.Read( sFilePath ) == false )
                {
                    MessageBox.Show( "Fehler", "Fehler" );
                    return;
                }

                // Loaded values are added alongside any entries picked earlier rather than
                // replacing them, and each one becomes the selection.
                SetTextBox( this.tbApiKeys, k_Custom.m_saApiKeys );

                SetComboBox( this.lArticleNo, k_Custom.m_sArticleNo );
                SetComboBox( this.lMatchcode, k_Custom.m_sMatchcode );
                SetComboBox( this.lWeight, k_Custom.m_sWeight );
                SetComboBox( this.lTextShort, k_Custom.m_sTextShort );
                SetComboBox( this.lShortDesc, k_Custom.m_sTextShortDesc );
                SetComboBox( this.lTextLong, k_Custom.m_sTextLong );
                SetComboBox( this.lMainBarcode, k_Custom.m_sBarcode );
                SetComboBox( this.lPrice, k_Custom.m_sPrice );
                SetComboBox( this.lCustomField1, k_Custom.m_sCustom1 );
                SetComboBox( this.lCustomField2, k_Custom.m_sCustom2 );
                SetComboBox( this.lCustomField3, k_Custom.m_sCustom3 );
                SetComboBox( this.lCustomField4, k_Custom.m_sCustom4 );
                SetComboBox( this.lCustomField5, k_Custom.m_sCustom5 );
                SetComboBox( this.lCustomField6, k_Custom.m_sCustom6 );
            }
        }

        /// <summary>
        /// Collects all mappings and the API key lines, one key per text-box line, into a new
        /// Custom object and writes it to the chosen path.
        /// </summary>
        private void bSave_Click( object sender, EventArgs e )
        {
            Custom k_Custom = new Custom();

            SaveFileDialog k_SaveFileDialog = new SaveFileDialog();
            k_SaveFileDialog.FileName = "custom";
            // The user is asked before an existing file is replaced. Declining returns a result
            // other than OK, which ends the method.
            k_SaveFileDialog.OverwritePrompt = true;
            k_SaveFileDialog.ValidateNames = true;

            DialogResult k_DialogResult = k_SaveFileDialog.ShowDialog();

            if( k_DialogResult != DialogResult.OK )
            {
                return;
            }

            string sFilePath = k_SaveFileDialog.FileName;

            if (string.IsNullOrEmpty( sFilePath ) == false )
            {
                // A new Custom starts empty, so only what the form currently shows is written.
                k_Custom.m_saApiKeys = GetTextBox( this.tbApiKeys );

                k_Custom.m_sArticleNo = GetComboBox( this.lArticleNo );
                k_Custom.m_sMatchcode = GetComboBox( this.lMatchcode );
                k_Custom.m_sWeight = GetComboBox( this.lWeight );
                k_Custom.m_sTextShort = GetComboBox( this.lTextShort );
                k_Custom.m_sTextShortDesc = GetComboBox( this.lShortDesc );
                k_Custom.m_sTextLong = GetComboBox( this.lTextLong );
                k_Custom.m_sBarcode = GetComboBox( this.lMainBarcode );
                k_Custom.m_sPrice = GetComboBox( this.lPrice );
                k_Custom.m_sCustom1 = GetComboBox( this.lCustomField1 );
                k_Custom.m_sCustom2 = GetComboBox( this.lCustomField2 );
                k_Custom.m_sCustom3 = GetComboBox( this.lCustomField3 );
                k_Custom.m_sCustom4 = GetComboBox( this.lCustomField4 );
                k_Custom.m_sCustom5 = GetComboBox( this.lCustomField5 );
                k_Custom.m_sCustom6 = GetComboBox( this.lCustomField6 );

                // On failure only a message appears. The form stays open with every selection
                // intact, so saving again is possible.
                if( k_Custom.Write( sFilePath ) == false )
                {
                    MessageBox.Show( "Fehler", "Fehler" );
                }
            }
        }

        private void bCancel_Click( object sender, EventArgs e )
        {
            // This closes the form whether it was opened modally or not. In a modal call,
            // bCancel's Cancel DialogResult is also what the caller receives.
            this.Close();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Label positions set here decide where the drop-downs go. A label at X=11 puts its combo
        /// box at 111 and its button at 366. The equal minimum and maximum heights of 500 mean the
        /// form can only change in width. Hooking Shown at the end is what starts the access check
        /// and the control-building loop.
        /// </summary>
        private void InitializeComponent()
        {
            this.lMainBarcode = new System.Windows.Forms.Label();
            this.lWeight = new System.Windows.Forms.Label();
            this.lMatchcode = new System.Windows.Forms.Label();
            this.lTextShort = new System.Windows.Forms.Label();
            this.lTextLong = new System.Windows.Forms.Label();
            this.lArticleNo = new System.Windows.Forms.Label();
            this.lShortDesc = new System.Windows.Forms.Label();
            this.lCustomField1 = new System.Windows.Forms.Label();
            this.lCustomField2 = new System.Windows.Forms.Label();
            this.lCustomField3 = new System.Windows.Forms.Label();
            this.lCustomField4 = new System.Windows.Forms.Label();
            this.lCustomField5 = new System.Windows.Forms.Label();
            this.lCustomField6 = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.Panel();
            this.lPrice = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.bRead = new System.Windows.Forms.Button();
            this.tbApiKeys = new System.Windows.Forms.TextBox();
            this.lApiKeys = new System.Windows.Forms.Label();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lMainBarcode
            // 
            this.lMainBarcode.AutoSize = true;
            this.lMainBarcode.Location = new System.Drawing.Point(11, 140);
            this.lMainBarcode.Name = "lMainBarcode";
            this.lMainBarcode.Size = new System.Drawing.Size(75, 13);
            this.lMainBarcode.TabIndex = 16;
            this.lMainBarcode.Text = "Hauptbarcode";
            // 
            // lWeight
            // 
            this.lWeight.AutoSize = true;
            this.lWeight.Location = new System.Drawing.Point(11, 52);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new System.Drawing.Size(72, 13);
            this.lWeight.TabIndex = 12;
            this.lWeight.Text = "Gewicht in kg";
            // 
            // lMatchcode
            // 
            this.lMatchcode.AutoSize = true;
            this.lMatchcode.Location = new System.Drawing.Point(11, 30);
            this.lMatchcode.Name = "lMatchcode";
            this.lMatchcode.Size = new System.Drawing.Size(61, 13);
            this.lMatchcode.TabIndex = 11;
            this.lMatchcode.Text = "Matchcode";
            // 
            // lTextShort
            // 
            this.lTextShort.AutoSize = true;
            this.lTextShort.Location = new System.Drawing.Point(11, 74);
            this.lTextShort.Name = "lTextShort";
            this.lTextShort.Size = new System.Drawing.Size(45, 13);
            this.lTextShort.TabIndex = 13;
            this.lTextShort.Text = "Kurztext";
            // 
            // lTextLong
            // 
            this.lTextLong.AutoSize = true;
            this.lTextLong.Location = new System.Drawing.Point(11, 118);
            this.lTextLong.Name = "lTextLong";
            this.lTextLong.Size = new System.Drawing.Size(48, 13);
            this.lTextLong.TabIndex = 15;
            this.lTextLong.Text = "Langtext";
            // 
            // lArticleNo
            // 
            this.lArticleNo.AutoSize = true;
            this.lArticleNo.Location = new System.Drawing.Point(11, 7);
            this.lArticleNo.Name = "lArticleNo";
            this.lArticleNo.Size = new System.Drawing.Size(73, 13);
            this.lArticleNo.TabIndex = 10;
            this.lArticleNo.Text = "Artikelnummer";
            // 
            // lShortDesc
            // 
            this.lShortDesc.AutoSize = true;
            this.lShortDesc.Location = new System.Drawing.Point(11, 96);
            this.lShortDesc.Name = "lShortDesc";
            this.lShortDesc.Size = new System.Drawing.Size(89, 13);
            this.lShortDesc.TabIndex = 14;
            this.lShortDesc.Text = "Kurzbezeichnung";
            // 
            // lCustomField1
            // 
            this.lCustomField1.AutoSize = true;
            this.lCustomField1.Location = new System.Drawing.Point(11, 185);
            this.lCustomField1.Name = "lCustomField1";
            this.lCustomField1.Size = new System.Drawing.Size(50, 13);
            this.lCustomField1.TabIndex = 17;
            this.lCustomField1.Text = "Freifeld 1";
            // 
            // lCustomField2
            // 
            this.lCustomField2.AutoSize = true;
            this.lCustomField2.Location = new System.Drawing.Point(11, 207);
            this.lCustomField2.Name = "lCustomField2";
            this.lCustomField2.Size = new System.Drawing.Size(50, 13);
            this.lCustomField2.TabIndex = 18;
            this.lCustomField2.Text = "Freifeld 2";
            // 
            // lCustomField3
            // 
            this.lCustomField3.AutoSize = true;
            this.lCustomField3.Location = new System.Drawing.Point(11, 229);
            this.lCustomField3.Name = "lCustomField3";
            this.lCustomField3.Size = new System.Drawing.Size(50, 13);
            this.lCustomField3.TabIndex = 19;
            this.lCustomField3.Text = "Freifeld 3";
            // 
            // lCustomField4
            // 
            this.lCustomField4.AutoSize = true;
            this.lCustomField4.Location = new System.Drawing.Point(11, 251);
            this.lCustomField4.Name = "lCustomField4";
            this.lCustomField4.Size = new System.Drawing.Size(50, 13);
            this.lCustomField4.TabIndex = 20;
            this.lCustomField4.Text = "Freifeld 4";
            // 
            // lCustomField5
            // 
            this.lCustomField5.AutoSize = true;
            this.lCustomField5.Location = new System.Drawing.Point(11, 273);
            this.lCustomField5.Name = "lCustomField5";
            this.lCustomField5.Size = new System.Drawing.Size(50, 13);
            this.lCustomField5.TabIndex = 21;
            this.lCustomField5.Text = "Freifeld 5";
            // 
            // lCustomField6
            // 
            this.lCustomField6.AutoSize = true;
            this.lCustomField6.Location = new System.Drawing.Point(11, 295);
            this.lCustomField6.Name = "lCustomField6";
            this.lCustomField6.Size = new System.Drawing.Size(50, 13);
            this.lCustomField6.TabIndex = 22;
            this.lCustomField6.Text = "Freifeld 6";
            // 
            // pMain
            // 
            this.pMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMain.Controls.Add( this.lPrice );
            this.pMain.Controls.Add( this.lTextShort );
            this.pMain.Controls.Add( this.lCustomField6 );
            this.pMain.Controls.Add( this.lArticleNo );
            this.pMain.Controls.Add( this.lCustomField5 );
            this.pMain.Controls.Add( this.lTextLong );
            this.pMain.Controls.Add( this.lCustomField4 );
            this.pMain.Controls.Add( this.lMatchcode );
            this.pMain.Controls.Add( this.lCustomField3 );
            this.pMain.Controls.Add( this.lWeight );
            this.pMain.Controls.Add( this.lCustomField2 );
            this.pMain.Controls.Add( this.lMainBarcode );
            this.pMain.Controls.Add( this.lCustomField1 );
            this.pMain.Controls.Add( this.lShortDesc );
            this.pMain.Location = new System.Drawing.Point(1, 2);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(391, 318);
            this.pMain.TabIndex = 51;
            // 
            //  lPrice
            // 
            this.lPrice.AutoSize = true;
            this.lPrice.Location = new System.Drawing.Point(11, 162);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new System.Drawing.Size(96, 13);
            this.lPrice.TabIndex = 23;
            this.lPrice.Text = "VK-Preis pro Stück";
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(174, 425);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 54;
            this.bCancel.Text = "Schließen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += bCancel_Click;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSave.Location = new System.Drawing.Point(93, 425);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 53;
            this.bSave.Text = "Speichern";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += bSave_Click;
            // 
            // bRead
            // 
            this.bRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bRead.Location = new System.Drawing.Point(12, 425);
            this.bRead.Name = "bRead";
            this.bRead.Size = new System.Drawing.Size(75, 23);
            this.bRead.TabIndex = 55;
            this.bRead.Text = "Einlesen";
            this.bRead.UseVisualStyleBackColor = true;
            this.bRead.Click += bRead_Click;
            // 
            // tbApiKeys
            // 
            this.tbApiKeys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbApiKeys.Location = new System.Drawing.Point(63, 325);
            this.tbApiKeys.Multiline = true;
            this.tbApiKeys.Name = "tbApiKeys";
            this.tbApiKeys.Size = new System.Drawing.Size(317, 94);
            this.tbApiKeys.TabIndex = 56;
            // 
            // lApiKeys
            // 
            this.lApiKeys.AutoSize = true;
            this.lApiKeys.Location = new System.Drawing.Point(12, 328);
            this.lApiKeys.Name = "lApiKeys";
            this.lApiKeys.Size = new System.Drawing.Size(48, 13);
            this.lApiKeys.TabIndex = 57;
            this.lApiKeys.Text = "API-Keys";
            // 
            // fTornerel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 473);
            this.Controls.Add(this.lApiKeys);
            this.Controls.Add(this.tbApiKeys);
            this.Controls.Add(this.bRead);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.pMain);
            this.MaximumSize = new System.Drawing.Size(65536, 500);
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "fTornerel";
            this.Text = "tornerel";
            this.Shown += fTornerel_Shown;
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}
