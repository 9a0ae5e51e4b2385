namespace LanreVik
{
    partial class fImport_ArticleDetailNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpArticleFields = new System.Windows.Forms.TableLayoutPanel();
            this.lPicture = new System.Windows.Forms.Label();
            this.pPictureL = new System.Windows.Forms.Panel();
            this.lPicWarningL = new System.Windows.Forms.Label();
            this.chPicOverwrite = new System.Windows.Forms.CheckBox();
            this.pbPicL = new System.Windows.Forms.PictureBox();
            this.tbArticleShortDescI = new System.Windows.Forms.TextBox();
            this.tbArticleShortDescL = new System.Windows.Forms.TextBox();
            this.lArticleShortDesc = new System.Windows.Forms.Label();
            this.tbMainBarcodeL = new System.Windows.Forms.TextBox();
            this.tbMainBarcodeI = new System.Windows.Forms.TextBox();
            this.lMainBarcode = new System.Windows.Forms.Label();
            this.lvSuppliersI = new System.Windows.Forms.ListView();
            this.tbDocumentsI = new System.Windows.Forms.TextBox();
            this.tbDocumentsL = new System.Windows.Forms.TextBox();
            this.cbArticleGroupI = new System.Windows.Forms.ComboBox();
            this.tbPriceL = new System.Windows.Forms.TextBox();
            this.tbPriceI = new System.Windows.Forms.TextBox();
            this.tbWeightL = new System.Windows.Forms.TextBox();
            this.tbWeightI = new System.Windows.Forms.TextBox();
            this.lWeight = new System.Windows.Forms.Label();
            this.tbMatchcodeL = new System.Windows.Forms.TextBox();
            this.tbMatchcodeI = new System.Windows.Forms.TextBox();
            this.lMatchcode = new System.Windows.Forms.Label();
            this.tbArticleNoL = new System.Windows.Forms.TextBox();
            this.tbArticleLongDescI = new System.Windows.Forms.TextBox();
            this.tbArticleLongDescL = new System.Windows.Forms.TextBox();
            this.tbArticleShortTextL = new System.Windows.Forms.TextBox();
            this.tbArticleShortTextI = new System.Windows.Forms.TextBox();
            this.lArticleShortText = new System.Windows.Forms.Label();
            this.lArticleLongDesc = new System.Windows.Forms.Label();
            this.lArticleNo = new System.Windows.Forms.Label();
            this.tbArticleNoI = new System.Windows.Forms.TextBox();
            this.lArticleGroup = new System.Windows.Forms.Label();
            this.lPrice = new System.Windows.Forms.Label();
            this.lSuppliers = new System.Windows.Forms.Label();
            this.lDocuments = new System.Windows.Forms.Label();
            this.lvSuppliersL = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbGrossProfitManual = new System.Windows.Forms.TextBox();
            this.cbGrossProfit = new System.Windows.Forms.ComboBox();
            this.chGrossProfit = new System.Windows.Forms.CheckBox();
            this.chSerialNumber = new System.Windows.Forms.CheckBox();
            this.chStockItem = new System.Windows.Forms.CheckBox();
            this.pArticleGroupL = new System.Windows.Forms.Panel();
            this.bArticleGroup = new System.Windows.Forms.Button();
            this.cbArticleGroupL = new System.Windows.Forms.ComboBox();
            this.pPictureI = new System.Windows.Forms.Panel();
            this.lPicture_Warning = new System.Windows.Forms.Label();
            this.cbPicI = new System.Windows.Forms.ComboBox();
            this.pbPicI = new System.Windows.Forms.PictureBox();
            this.pMainUpper = new System.Windows.Forms.Panel();
            this.bArticleSearch = new System.Windows.Forms.Button();
            this.lArticleSelection = new System.Windows.Forms.Label();
            this.cbArticle = new System.Windows.Forms.ComboBox();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lLexware = new System.Windows.Forms.Label();
            this.lAlroTra = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.tlpArticleFields.SuspendLayout();
            this.pPictureL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicL)).BeginInit();
            this.panel1.SuspendLayout();
            this.pArticleGroupL.SuspendLayout();
            this.pPictureI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicI)).BeginInit();
            this.pMainUpper.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpArticleFields, 0, 3);
            this.tlpMain.Controls.Add(this.pMainUpper, 0, 0);
            this.tlpMain.Controls.Add(this.tlpHeader, 0, 2);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(742, 668);
            this.tlpMain.TabIndex = 3;
            // 
            // tlpArticleFields
            // 
            this.tlpArticleFields.AutoSize = true;
            this.tlpArticleFields.ColumnCount = 2;
            this.tlpArticleFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArticleFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArticleFields.Controls.Add(this.lPicture, 0, 22);
            this.tlpArticleFields.Controls.Add(this.pPictureL, 1, 23);
            this.tlpArticleFields.Controls.Add(this.tbArticleShortDescI, 0, 9);
            this.tlpArticleFields.Controls.Add(this.tbArticleShortDescL, 1, 9);
            this.tlpArticleFields.Controls.Add(this.lArticleShortDesc, 0, 8);
            this.tlpArticleFields.Controls.Add(this.tbMainBarcodeL, 1, 13);
            this.tlpArticleFields.Controls.Add(this.tbMainBarcodeI, 0, 13);
            this.tlpArticleFields.Controls.Add(this.lMainBarcode, 0, 12);
            this.tlpArticleFields.Controls.Add(this.lvSuppliersI, 0, 19);
            this.tlpArticleFields.Controls.Add(this.tbDocumentsI, 0, 21);
            this.tlpArticleFields.Controls.Add(this.tbDocumentsL, 1, 21);
            this.tlpArticleFields.Controls.Add(this.cbArticleGroupI, 0, 15);
            this.tlpArticleFields.Controls.Add(this.tbPriceL, 1, 17);
            this.tlpArticleFields.Controls.Add(this.tbPriceI, 0, 17);
            this.tlpArticleFields.Controls.Add(this.tbWeightL, 1, 5);
            this.tlpArticleFields.Controls.Add(this.tbWeightI, 0, 5);
            this.tlpArticleFields.Controls.Add(this.lWeight, 0, 4);
            this.tlpArticleFields.Controls.Add(this.tbMatchcodeL, 1, 3);
            this.tlpArticleFields.Controls.Add(this.tbMatchcodeI, 0, 3);
            this.tlpArticleFields.Controls.Add(this.lMatchcode, 0, 2);
            this.tlpArticleFields.Controls.Add(this.tbArticleNoL, 1, 1);
            this.tlpArticleFields.Controls.Add(this.tbArticleLongDescI, 0, 11);
            this.tlpArticleFields.Controls.Add(this.tbArticleLongDescL, 1, 11);
            this.tlpArticleFields.Controls.Add(this.tbArticleShortTextL, 1, 7);
            this.tlpArticleFields.Controls.Add(this.tbArticleShortTextI, 0, 7);
            this.tlpArticleFields.Controls.Add(this.lArticleShortText, 0, 6);
            this.tlpArticleFields.Controls.Add(this.lArticleLongDesc, 0, 10);
            this.tlpArticleFields.Controls.Add(this.lArticleNo, 0, 0);
            this.tlpArticleFields.Controls.Add(this.tbArticleNoI, 0, 1);
            this.tlpArticleFields.Controls.Add(this.lArticleGroup, 0, 14);
            this.tlpArticleFields.Controls.Add(this.lPrice, 0, 16);
            this.tlpArticleFields.Controls.Add(this.lSuppliers, 0, 18);
            this.tlpArticleFields.Controls.Add(this.lDocuments, 0, 20);
            this.tlpArticleFields.Controls.Add(this.lvSuppliersL, 1, 19);
            this.tlpArticleFields.Controls.Add(this.panel1, 0, 24);
            this.tlpArticleFields.Controls.Add(this.pArticleGroupL, 1, 15);
            this.tlpArticleFields.Controls.Add(this.pPictureI, 0, 23);
            this.tlpArticleFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpArticleFields.Location = new System.Drawing.Point(3, 73);
            this.tlpArticleFields.Name = "tlpArticleFields";
            this.tlpArticleFields.RowCount = 25;
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpArticleFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpArticleFields.Size = new System.Drawing.Size(736, 592);
            this.tlpArticleFields.TabIndex = 32;
            // 
            // lPicture
            // 
            this.lPicture.AutoSize = true;
            this.lPicture.Location = new System.Drawing.Point(3, 507);
            this.lPicture.Name = "lPicture";
            this.lPicture.Size = new System.Drawing.Size(24, 13);
            this.lPicture.TabIndex = 45;
            this.lPicture.Text = "Bild";
            // 
            // pPictureL
            // 
            this.pPictureL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pPictureL.Controls.Add(this.lPicWarningL);
            this.pPictureL.Controls.Add(this.chPicOverwrite);
            this.pPictureL.Controls.Add(this.pbPicL);
            this.pPictureL.Location = new System.Drawing.Point(368, 522);
            this.pPictureL.Margin = new System.Windows.Forms.Padding(0);
            this.pPictureL.Name = "pPictureL";
            this.pPictureL.Size = new System.Drawing.Size(368, 50);
            this.pPictureL.TabIndex = 44;
            // 
            // lPicWarningL
            // 
            this.lPicWarningL.BackColor = System.Drawing.Color.White;
            this.lPicWarningL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPicWarningL.ForeColor = System.Drawing.Color.Firebrick;
            this.lPicWarningL.Location = new System.Drawing.Point(1, 23);
            this.lPicWarningL.Name = "lPicWarningL";
            this.lPicWarningL.Size = new System.Drawing.Size(211, 24);
            this.lPicWarningL.TabIndex = 47;
            this.lPicWarningL.Text = "Evtl. existierende Dateien werden überschrieben. Bildname: AlroTra_<PID>(.jpg/.png)";
            this.lPicWarningL.Visible = false;
            // 
            // chPicOverwrite
            // 
            this.chPicOverwrite.AutoSize = true;
            this.chPicOverwrite.Location = new System.Drawing.Point(3, 3);
            this.chPicOverwrite.Name = "chPicOverwrite";
            this.chPicOverwrite.Size = new System.Drawing.Size(95, 17);
            this.chPicOverwrite.TabIndex = 1;
            this.chPicOverwrite.Text = "Überschreiben";
            this.chPicOverwrite.UseVisualStyleBackColor = true;
            this.chPicOverwrite.CheckedChanged += new System.EventHandler(this.chPicOverwrite_CheckedChanged);
            // 
            // pbPicL
            // 
            this.pbPicL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPicL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPicL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPicL.Location = new System.Drawing.Point(272, 0);
            this.pbPicL.Name = "pbPicL";
            this.pbPicL.Size = new System.Drawing.Size(93, 47);
            this.pbPicL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicL.TabIndex = 0;
            this.pbPicL.TabStop = false;
            this.pbPicL.WaitOnLoad = true;
            this.pbPicL.Click += new System.EventHandler(this.pbPic_Click);
            // 
            // tbArticleShortDescI
            // 
            this.tbArticleShortDescI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleShortDescI.Location = new System.Drawing.Point(3, 178);
            this.tbArticleShortDescI.Name = "tbArticleShortDescI";
            this.tbArticleShortDescI.Size = new System.Drawing.Size(362, 20);
            this.tbArticleShortDescI.TabIndex = 18;
            // 
            // tbArticleShortDescL
            // 
            this.tbArticleShortDescL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleShortDescL.Location = new System.Drawing.Point(371, 178);
            this.tbArticleShortDescL.MaxLength = 20;
            this.tbArticleShortDescL.Name = "tbArticleShortDescL";
            this.tbArticleShortDescL.Size = new System.Drawing.Size(362, 20);
            this.tbArticleShortDescL.TabIndex = 19;
            this.tbArticleShortDescL.TabStop = false;
            // 
            // lArticleShortDesc
            // 
            this.lArticleShortDesc.AutoSize = true;
            this.lArticleShortDesc.Location = new System.Drawing.Point(3, 160);
            this.lArticleShortDesc.Name = "lArticleShortDesc";
            this.lArticleShortDesc.Size = new System.Drawing.Size(89, 13);
            this.lArticleShortDesc.TabIndex = 42;
            this.lArticleShortDesc.Text = "Kurzbezeichnung";
            // 
            // tbMainBarcodeL
            // 
            this.tbMainBarcodeL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbMainBarcodeL.Location = new System.Drawing.Point(371, 258);
            this.tbMainBarcodeL.MaxLength = 30;
            this.tbMainBarcodeL.Name = "tbMainBarcodeL";
            this.tbMainBarcodeL.Size = new System.Drawing.Size(362, 20);
            this.tbMainBarcodeL.TabIndex = 23;
            // 
            // tbMainBarcodeI
            // 
            this.tbMainBarcodeI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbMainBarcodeI.Location = new System.Drawing.Point(3, 258);
            this.tbMainBarcodeI.Name = "tbMainBarcodeI";
            this.tbMainBarcodeI.Size = new System.Drawing.Size(362, 20);
            this.tbMainBarcodeI.TabIndex = 22;
            this.tbMainBarcodeI.TabStop = false;
            // 
            // lMainBarcode
            // 
            this.lMainBarcode.AutoSize = true;
            this.lMainBarcode.Location = new System.Drawing.Point(3, 240);
            this.lMainBarcode.Name = "lMainBarcode";
            this.lMainBarcode.Size = new System.Drawing.Size(75, 13);
            this.lMainBarcode.TabIndex = 37;
            this.lMainBarcode.Text = "Hauptbarcode";
            // 
            // lvSuppliersI
            // 
            this.lvSuppliersI.CheckBoxes = true;
            this.lvSuppliersI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSuppliersI.FullRowSelect = true;
            this.lvSuppliersI.GridLines = true;
            this.lvSuppliersI.HideSelection = false;
            this.lvSuppliersI.Location = new System.Drawing.Point(3, 378);
            this.lvSuppliersI.MinimumSize = new System.Drawing.Size(50, 50);
            this.lvSuppliersI.Name = "lvSuppliersI";
            this.lvSuppliersI.ShowGroups = false;
            this.lvSuppliersI.Size = new System.Drawing.Size(362, 51);
            this.lvSuppliersI.TabIndex = 30;
            this.lvSuppliersI.TabStop = false;
            this.lvSuppliersI.UseCompatibleStateImageBehavior = false;
            this.lvSuppliersI.View = System.Windows.Forms.View.List;
            // 
            // tbDocumentsI
            // 
            this.tbDocumentsI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDocumentsI.Location = new System.Drawing.Point(3, 450);
            this.tbDocumentsI.Multiline = true;
            this.tbDocumentsI.Name = "tbDocumentsI";
            this.tbDocumentsI.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDocumentsI.Size = new System.Drawing.Size(362, 54);
            this.tbDocumentsI.TabIndex = 32;
            this.tbDocumentsI.TabStop = false;
            // 
            // tbDocumentsL
            // 
            this.tbDocumentsL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDocumentsL.Location = new System.Drawing.Point(371, 450);
            this.tbDocumentsL.Multiline = true;
            this.tbDocumentsL.Name = "tbDocumentsL";
            this.tbDocumentsL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDocumentsL.Size = new System.Drawing.Size(362, 54);
            this.tbDocumentsL.TabIndex = 33;
            // 
            // cbArticleGroupI
            // 
            this.cbArticleGroupI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbArticleGroupI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArticleGroupI.FormattingEnabled = true;
            this.cbArticleGroupI.Location = new System.Drawing.Point(3, 298);
            this.cbArticleGroupI.Name = "cbArticleGroupI";
            this.cbArticleGroupI.Size = new System.Drawing.Size(362, 21);
            this.cbArticleGroupI.TabIndex = 24;
            this.cbArticleGroupI.TabStop = false;
            // 
            // tbPriceL
            // 
            this.tbPriceL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPriceL.Location = new System.Drawing.Point(371, 338);
            this.tbPriceL.Name = "tbPriceL";
            this.tbPriceL.Size = new System.Drawing.Size(362, 20);
            this.tbPriceL.TabIndex = 29;
            this.tbPriceL.TextChanged += new System.EventHandler(this.tbNumerical_TextChanged);
            // 
            // tbPriceI
            // 
            this.tbPriceI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPriceI.Location = new System.Drawing.Point(3, 338);
            this.tbPriceI.Name = "tbPriceI";
            this.tbPriceI.Size = new System.Drawing.Size(362, 20);
            this.tbPriceI.TabIndex = 28;
            this.tbPriceI.TabStop = false;
            // 
            // tbWeightL
            // 
            this.tbWeightL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbWeightL.Location = new System.Drawing.Point(371, 98);
            this.tbWeightL.Name = "tbWeightL";
            this.tbWeightL.Size = new System.Drawing.Size(362, 20);
            this.tbWeightL.TabIndex = 15;
            this.tbWeightL.TextChanged += new System.EventHandler(this.tbNumerical_TextChanged);
            // 
            // tbWeightI
            // 
            this.tbWeightI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbWeightI.Location = new System.Drawing.Point(3, 98);
            this.tbWeightI.Name = "tbWeightI";
            this.tbWeightI.Size = new System.Drawing.Size(362, 20);
            this.tbWeightI.TabIndex = 14;
            this.tbWeightI.TabStop = false;
            // 
            // lWeight
            // 
            this.lWeight.AutoSize = true;
            this.lWeight.Location = new System.Drawing.Point(3, 80);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new System.Drawing.Size(72, 13);
            this.lWeight.TabIndex = 15;
            this.lWeight.Text = "Gewicht in kg";
            // 
            // tbMatchcodeL
            // 
            this.tbMatchcodeL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbMatchcodeL.Location = new System.Drawing.Point(371, 58);
            this.tbMatchcodeL.MaxLength = 35;
            this.tbMatchcodeL.Name = "tbMatchcodeL";
            this.tbMatchcodeL.Size = new System.Drawing.Size(362, 20);
            this.tbMatchcodeL.TabIndex = 13;
            // 
            // tbMatchcodeI
            // 
            this.tbMatchcodeI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbMatchcodeI.Location = new System.Drawing.Point(3, 58);
            this.tbMatchcodeI.Name = "tbMatchcodeI";
            this.tbMatchcodeI.Size = new System.Drawing.Size(362, 20);
            this.tbMatchcodeI.TabIndex = 12;
            this.tbMatchcodeI.TabStop = false;
            // 
            // lMatchcode
            // 
            this.lMatchcode.AutoSize = true;
            this.lMatchcode.Location = new System.Drawing.Point(3, 40);
            this.lMatchcode.Name = "lMatchcode";
            this.lMatchcode.Size = new System.Drawing.Size(61, 13);
            this.lMatchcode.TabIndex = 12;
            this.lMatchcode.Text = "Matchcode";
            // 
            // tbArticleNoL
            // 
            this.tbArticleNoL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleNoL.Location = new System.Drawing.Point(371, 18);
            this.tbArticleNoL.MaxLength = 20;
            this.tbArticleNoL.Name = "tbArticleNoL";
            this.tbArticleNoL.Size = new System.Drawing.Size(362, 20);
            this.tbArticleNoL.TabIndex = 11;
            // 
            // tbArticleLongDescI
            // 
            this.tbArticleLongDescI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleLongDescI.Location = new System.Drawing.Point(3, 218);
            this.tbArticleLongDescI.Name = "tbArticleLongDescI";
            this.tbArticleLongDescI.Size = new System.Drawing.Size(362, 20);
            this.tbArticleLongDescI.TabIndex = 20;
            this.tbArticleLongDescI.TabStop = false;
            // 
            // tbArticleLongDescL
            // 
            this.tbArticleLongDescL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleLongDescL.Location = new System.Drawing.Point(371, 218);
            this.tbArticleLongDescL.MaxLength = 5000;
            this.tbArticleLongDescL.Name = "tbArticleLongDescL";
            this.tbArticleLongDescL.Size = new System.Drawing.Size(362, 20);
            this.tbArticleLongDescL.TabIndex = 21;
            // 
            // tbArticleShortTextL
            // 
            this.tbArticleShortTextL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleShortTextL.Location = new System.Drawing.Point(371, 138);
            this.tbArticleShortTextL.MaxLength = 100;
            this.tbArticleShortTextL.Name = "tbArticleShortTextL";
            this.tbArticleShortTextL.Size = new System.Drawing.Size(362, 20);
            this.tbArticleShortTextL.TabIndex = 17;
            // 
            // tbArticleShortTextI
            // 
            this.tbArticleShortTextI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleShortTextI.Location = new System.Drawing.Point(3, 138);
            this.tbArticleShortTextI.Name = "tbArticleShortTextI";
            this.tbArticleShortTextI.Size = new System.Drawing.Size(362, 20);
            this.tbArticleShortTextI.TabIndex = 16;
            this.tbArticleShortTextI.TabStop = false;
            // 
            // lArticleShortText
            // 
            this.lArticleShortText.AutoSize = true;
            this.lArticleShortText.Location = new System.Drawing.Point(3, 120);
            this.lArticleShortText.Name = "lArticleShortText";
            this.lArticleShortText.Size = new System.Drawing.Size(45, 13);
            this.lArticleShortText.TabIndex = 3;
            this.lArticleShortText.Text = "Kurztext";
            // 
            // lArticleLongDesc
            // 
            this.lArticleLongDesc.AutoSize = true;
            this.lArticleLongDesc.Location = new System.Drawing.Point(3, 200);
            this.lArticleLongDesc.Name = "lArticleLongDesc";
            this.lArticleLongDesc.Size = new System.Drawing.Size(48, 13);
            this.lArticleLongDesc.TabIndex = 8;
            this.lArticleLongDesc.Text = "Langtext";
            // 
            // lArticleNo
            // 
            this.lArticleNo.AutoSize = true;
            this.lArticleNo.Location = new System.Drawing.Point(3, 0);
            this.lArticleNo.Name = "lArticleNo";
            this.lArticleNo.Size = new System.Drawing.Size(73, 13);
            this.lArticleNo.TabIndex = 9;
            this.lArticleNo.Text = "Artikelnummer";
            // 
            // tbArticleNoI
            // 
            this.tbArticleNoI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbArticleNoI.Location = new System.Drawing.Point(3, 18);
            this.tbArticleNoI.Name = "tbArticleNoI";
            this.tbArticleNoI.Size = new System.Drawing.Size(362, 20);
            this.tbArticleNoI.TabIndex = 10;
            this.tbArticleNoI.TabStop = false;
            // 
            // lArticleGroup
            // 
            this.lArticleGroup.AutoSize = true;
            this.lArticleGroup.Location = new System.Drawing.Point(3, 280);
            this.lArticleGroup.Name = "lArticleGroup";
            this.lArticleGroup.Size = new System.Drawing.Size(72, 13);
            this.lArticleGroup.TabIndex = 18;
            this.lArticleGroup.Text = "Warengruppe";
            // 
            // lPrice
            // 
            this.lPrice.AutoSize = true;
            this.lPrice.Location = new System.Drawing.Point(3, 320);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new System.Drawing.Size(96, 13);
            this.lPrice.TabIndex = 20;
            this.lPrice.Text = "VK-Preis pro Stück";
            // 
            // lSuppliers
            // 
            this.lSuppliers.AutoSize = true;
            this.lSuppliers.Location = new System.Drawing.Point(3, 360);
            this.lSuppliers.Name = "lSuppliers";
            this.lSuppliers.Size = new System.Drawing.Size(60, 13);
            this.lSuppliers.TabIndex = 24;
            this.lSuppliers.Text = "Lieferanten";
            // 
            // lDocuments
            // 
            this.lDocuments.AutoSize = true;
            this.lDocuments.Location = new System.Drawing.Point(3, 432);
            this.lDocuments.Name = "lDocuments";
            this.lDocuments.Size = new System.Drawing.Size(62, 13);
            this.lDocuments.TabIndex = 27;
            this.lDocuments.Text = "Dokumente";
            // 
            // lvSuppliersL
            // 
            this.lvSuppliersL.CheckBoxes = true;
            this.lvSuppliersL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSuppliersL.FullRowSelect = true;
            this.lvSuppliersL.GridLines = true;
            this.lvSuppliersL.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSuppliersL.HideSelection = false;
            this.lvSuppliersL.Location = new System.Drawing.Point(371, 378);
            this.lvSuppliersL.MinimumSize = new System.Drawing.Size(50, 50);
            this.lvSuppliersL.Name = "lvSuppliersL";
            this.lvSuppliersL.ShowGroups = false;
            this.lvSuppliersL.Size = new System.Drawing.Size(362, 51);
            this.lvSuppliersL.TabIndex = 31;
            this.lvSuppliersL.UseCompatibleStateImageBehavior = false;
            this.lvSuppliersL.View = System.Windows.Forms.View.List;
            // 
            // panel1
            // 
            this.tlpArticleFields.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.tbGrossProfitManual);
            this.panel1.Controls.Add(this.cbGrossProfit);
            this.panel1.Controls.Add(this.chGrossProfit);
            this.panel1.Controls.Add(this.chSerialNumber);
            this.panel1.Controls.Add(this.chStockItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 572);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 20);
            this.panel1.TabIndex = 39;
            // 
            // tbGrossProfitManual
            // 
            this.tbGrossProfitManual.Enabled = false;
            this.tbGrossProfitManual.Location = new System.Drawing.Point(395, 0);
            this.tbGrossProfitManual.Name = "tbGrossProfitManual";
            this.tbGrossProfitManual.Size = new System.Drawing.Size(55, 20);
            this.tbGrossProfitManual.TabIndex = 45;
            this.tbGrossProfitManual.TextChanged += new System.EventHandler(this.tbNumerical_TextChanged);
            // 
            // cbGrossProfit
            // 
            this.cbGrossProfit.Enabled = false;
            this.cbGrossProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGrossProfit.FormattingEnabled = true;
            this.cbGrossProfit.Location = new System.Drawing.Point(270, 0);
            this.cbGrossProfit.Margin = new System.Windows.Forms.Padding(0);
            this.cbGrossProfit.Name = "cbGrossProfit";
            this.cbGrossProfit.Size = new System.Drawing.Size(121, 21);
            this.cbGrossProfit.TabIndex = 43;
            this.cbGrossProfit.SelectedIndexChanged += new System.EventHandler(this.cbGrossProfit_SelectedIndexChanged);
            // 
            // chGrossProfit
            // 
            this.chGrossProfit.AutoSize = true;
            this.chGrossProfit.Location = new System.Drawing.Point(199, 2);
            this.chGrossProfit.Name = "chGrossProfit";
            this.chGrossProfit.Size = new System.Drawing.Size(73, 17);
            this.chGrossProfit.TabIndex = 42;
            this.chGrossProfit.Text = "Rohertrag";
            this.chGrossProfit.UseVisualStyleBackColor = true;
            this.chGrossProfit.CheckedChanged += new System.EventHandler(this.chGrossProfit_CheckedChanged);
            // 
            // chSerialNumber
            // 
            this.chSerialNumber.AutoSize = true;
            this.chSerialNumber.Location = new System.Drawing.Point(93, 2);
            this.chSerialNumber.Name = "chSerialNumber";
            this.chSerialNumber.Size = new System.Drawing.Size(99, 17);
            this.chSerialNumber.TabIndex = 41;
            this.chSerialNumber.Text = "Seriennummern";
            this.chSerialNumber.UseVisualStyleBackColor = true;
            // 
            // chStockItem
            // 
            this.chStockItem.AutoSize = true;
            this.chStockItem.Location = new System.Drawing.Point(6, 2);
            this.chStockItem.Name = "chStockItem";
            this.chStockItem.Size = new System.Drawing.Size(81, 17);
            this.chStockItem.TabIndex = 40;
            this.chStockItem.Text = "Lagerartikel";
            this.chStockItem.UseVisualStyleBackColor = true;
            // 
            // pArticleGroupL
            // 
            this.pArticleGroupL.Controls.Add(this.bArticleGroup);
            this.pArticleGroupL.Controls.Add(this.cbArticleGroupL);
            this.pArticleGroupL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pArticleGroupL.Location = new System.Drawing.Point(368, 295);
            this.pArticleGroupL.Margin = new System.Windows.Forms.Padding(0);
            this.pArticleGroupL.Name = "pArticleGroupL";
            this.pArticleGroupL.Size = new System.Drawing.Size(368, 25);
            this.pArticleGroupL.TabIndex = 41;
            // 
            // bArticleGroup
            // 
            this.bArticleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bArticleGroup.Location = new System.Drawing.Point(341, 0);
            this.bArticleGroup.Name = "bArticleGroup";
            this.bArticleGroup.Size = new System.Drawing.Size(24, 21);
            this.bArticleGroup.TabIndex = 26;
            this.bArticleGroup.Text = "→";
            this.bArticleGroup.UseVisualStyleBackColor = true;
            this.bArticleGroup.Click += new System.EventHandler(this.bArticleGroup_Click);
            // 
            // cbArticleGroupL
            // 
            this.cbArticleGroupL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbArticleGroupL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArticleGroupL.FormattingEnabled = true;
            this.cbArticleGroupL.Location = new System.Drawing.Point(3, 1);
            this.cbArticleGroupL.Name = "cbArticleGroupL";
            this.cbArticleGroupL.Size = new System.Drawing.Size(332, 21);
            this.cbArticleGroupL.TabIndex = 25;
            // 
            // pPictureI
            // 
            this.pPictureI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pPictureI.Controls.Add(this.lPicture_Warning);
            this.pPictureI.Controls.Add(this.cbPicI);
            this.pPictureI.Controls.Add(this.pbPicI);
            this.pPictureI.Location = new System.Drawing.Point(0, 522);
            this.pPictureI.Margin = new System.Windows.Forms.Padding(0);
            this.pPictureI.Name = "pPictureI";
            this.pPictureI.Size = new System.Drawing.Size(368, 50);
            this.pPictureI.TabIndex = 43;
            // 
            // lPicture_Warning
            // 
            this.lPicture_Warning.AutoSize = true;
            this.lPicture_Warning.BackColor = System.Drawing.Color.White;
            this.lPicture_Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPicture_Warning.ForeColor = System.Drawing.Color.Firebrick;
            this.lPicture_Warning.Location = new System.Drawing.Point(3, 27);
            this.lPicture_Warning.Name = "lPicture_Warning";
            this.lPicture_Warning.Size = new System.Drawing.Size(266, 12);
            this.lPicture_Warning.TabIndex = 46;
            this.lPicture_Warning.Text = "Achtung: Bilder werden im Lexware Datenverzeichnis abgelegt!";
            this.lPicture_Warning.Visible = false;
            // 
            // cbPicI
            // 
            this.cbPicI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPicI.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "9",
            "10",
            "11",
            "12"});
            this.cbPicI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cbPicI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPicI.FormattingEnabled = true;
            this.cbPicI.Location = new System.Drawing.Point(3, 3);
            this.cbPicI.Name = "cbPicI";
            this.cbPicI.Size = new System.Drawing.Size(263, 21);
            this.cbPicI.TabIndex = 1;
            this.cbPicI.SelectedIndexChanged += new System.EventHandler(this.cbPicI_SelectedIndexChanged);
            // 
            // pbPicI
            // 
            this.pbPicI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPicI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPicI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPicI.Location = new System.Drawing.Point(272, 0);
            this.pbPicI.Name = "pbPicI";
            this.pbPicI.Size = new System.Drawing.Size(93, 47);
            this.pbPicI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicI.TabIndex = 0;
            this.pbPicI.TabStop = false;
            this.pbPicI.WaitOnLoad = true;
            this.pbPicI.Click += new System.EventHandler(this.pbPic_Click);
            // 
            // pMainUpper
            // 
            this.pMainUpper.Controls.Add(this.bArticleSearch);
            this.pMainUpper.Controls.Add(this.lArticleSelection);
            this.pMainUpper.Controls.Add(this.cbArticle);
            this.pMainUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMainUpper.Location = new System.Drawing.Point(0, 0);
            this.pMainUpper.Margin = new System.Windows.Forms.Padding(0);
            this.pMainUpper.Name = "pMainUpper";
            this.pMainUpper.Size = new System.Drawing.Size(742, 50);
            this.pMainUpper.TabIndex = 0;
            // 
            // bArticleSearch
            // 
            this.bArticleSearch.Location = new System.Drawing.Point(423, 24);
            this.bArticleSearch.Name = "bArticleSearch";
            this.bArticleSearch.Size = new System.Drawing.Size(147, 21);
            this.bArticleSearch.TabIndex = 1;
            this.bArticleSearch.Text = "Suche in Warengruppen";
            this.bArticleSearch.UseVisualStyleBackColor = true;
            this.bArticleSearch.Click += new System.EventHandler(this.bArticleSearch_Click);
            // 
            // lArticleSelection
            // 
            this.lArticleSelection.AutoSize = true;
            this.lArticleSelection.Location = new System.Drawing.Point(3, 9);
            this.lArticleSelection.Name = "lArticleSelection";
            this.lArticleSelection.Size = new System.Drawing.Size(86, 13);
            this.lArticleSelection.TabIndex = 3;
            this.lArticleSelection.Text = "Artikelzuordnung";
            // 
            // cbArticle
            // 
            this.cbArticle.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "9",
            "10",
            "11",
            "12"});
            this.cbArticle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cbArticle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArticle.FormattingEnabled = true;
            this.cbArticle.Location = new System.Drawing.Point(2, 25);
            this.cbArticle.Name = "cbArticle";
            this.cbArticle.Size = new System.Drawing.Size(415, 21);
            this.cbArticle.TabIndex = 0;
            this.cbArticle.DropDown += new System.EventHandler(this.cbArticle_DropDown);
            this.cbArticle.SelectedIndexChanged += new System.EventHandler(this.cbArticle_SelectedIndexChanged);
            // 
            // tlpHeader
            // 
            this.tlpHeader.ColumnCount = 2;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHeader.Controls.Add(this.lLexware, 1, 0);
            this.tlpHeader.Controls.Add(this.lAlroTra, 0, 0);
            this.tlpHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpHeader.Location = new System.Drawing.Point(0, 60);
            this.tlpHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHeader.MinimumSize = new System.Drawing.Size(0, 14);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Size = new System.Drawing.Size(742, 14);
            this.tlpHeader.TabIndex = 33;
            // 
            // lLexware
            // 
            this.lLexware.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lLexware.AutoSize = true;
            this.lLexware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLexware.Location = new System.Drawing.Point(529, 0);
            this.lLexware.Name = "lLexware";
            this.lLexware.Size = new System.Drawing.Size(54, 13);
            this.lLexware.TabIndex = 33;
            this.lLexware.Text = "Lexware";
            // 
            // lAlroTra
            // 
            this.lAlroTra.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lAlroTra.AutoSize = true;
            this.lAlroTra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAlroTra.Location = new System.Drawing.Point(159, 0);
            this.lAlroTra.Name = "lAlroTra";
            this.lAlroTra.Size = new System.Drawing.Size(53, 13);
            this.lAlroTra.TabIndex = 32;
            this.lAlroTra.Text = "AlroTra";
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bOk.Location = new System.Drawing.Point(12, 674);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 50;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(93, 674);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 51;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // fImport_ArticleDetailNew
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(742, 718);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.bOk);
            this.MaximumSize = new System.Drawing.Size(65536, 65536);
            this.MinimumSize = new System.Drawing.Size(580, 745);
            this.Name = "fImport_ArticleDetailNew";
            this.Text = "fImport_ArticleDetail";
            this.Shown += new System.EventHandler(this.fImport_ArticleDetail_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpArticleFields.ResumeLayout(false);
            this.tlpArticleFields.PerformLayout();
            this.pPictureL.ResumeLayout(false);
            this.pPictureL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicL)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pArticleGroupL.ResumeLayout(false);
            this.pPictureI.ResumeLayout(false);
            this.pPictureI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicI)).EndInit();
            this.pMainUpper.ResumeLayout(false);
            this.pMainUpper.PerformLayout();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pMainUpper;
        private System.Windows.Forms.Button bArticleSearch;
        private System.Windows.Forms.Label lArticleSelection;
        private System.Windows.Forms.ComboBox cbArticle;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TableLayoutPanel tlpArticleFields;
        private System.Windows.Forms.TextBox tbMainBarcodeL;
        private System.Windows.Forms.TextBox tbMainBarcodeI;
        private System.Windows.Forms.Label lMainBarcode;
        private System.Windows.Forms.ListView lvSuppliersI;
        private System.Windows.Forms.TextBox tbDocumentsI;
        private System.Windows.Forms.TextBox tbDocumentsL;
        private System.Windows.Forms.ComboBox cbArticleGroupI;
        private System.Windows.Forms.TextBox tbPriceL;
        private System.Windows.Forms.TextBox tbPriceI;
        private System.Windows.Forms.TextBox tbWeightL;
        private System.Windows.Forms.TextBox tbWeightI;
        private System.Windows.Forms.Label lWeight;
        private System.Windows.Forms.TextBox tbMatchcodeL;
        private System.Windows.Forms.TextBox tbMatchcodeI;
        private System.Windows.Forms.Label lMatchcode;
        private System.Windows.Forms.TextBox tbArticleNoL;
        private System.Windows.Forms.TextBox tbArticleLongDescI;
        private System.Windows.Forms.TextBox tbArticleLongDescL;
        private System.Windows.Forms.TextBox tbArticleShortTextL;
        private System.Windows.Forms.TextBox tbArticleShortTextI;
        private System.Windows.Forms.Label lArticleShortText;
        private System.Windows.Forms.Label lArticleLongDesc;
        private System.Windows.Forms.Label lArticleNo;
        private System.Windows.Forms.TextBox tbArticleNoI;
        private System.Windows.Forms.Label lArticleGroup;
        private System.Windows.Forms.Label lPrice;
        private System.Windows.Forms.Label lSuppliers;
        private System.Windows.Forms.Label lDocuments;
        private System.Windows.Forms.ListView lvSuppliersL;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.Label lLexware;
        private System.Windows.Forms.Label lAlroTra;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chStockItem;
        private System.Windows.Forms.CheckBox chSerialNumber;
        private System.Windows.Forms.ComboBox cbGrossProfit;
        private System.Windows.Forms.CheckBox chGrossProfit;
        private System.Windows.Forms.TextBox tbGrossProfitManual;
        private System.Windows.Forms.Button bArticleGroup;
        private System.Windows.Forms.Panel pArticleGroupL;
        private System.Windows.Forms.ComboBox cbArticleGroupL;
        private System.Windows.Forms.TextBox tbArticleShortDescI;
        private System.Windows.Forms.TextBox tbArticleShortDescL;
        private System.Windows.Forms.Label lArticleShortDesc;
        private System.Windows.Forms.Panel pPictureI;
        private System.Windows.Forms.PictureBox pbPicI;
        private System.Windows.Forms.Panel pPictureL;
        private System.Windows.Forms.PictureBox pbPicL;
        private System.Windows.Forms.Label lPicture;
        private System.Windows.Forms.CheckBox chPicOverwrite;
        private System.Windows.Forms.ComboBox cbPicI;
        private System.Windows.Forms.Label lPicture_Warning;
        private System.Windows.Forms.Label lPicWarningL;
    }
}
