/*
 * A small progress window runs an import into the accounting database. When it is first shown, it
 * reads the configuration, logs into the database and checks it, and sets up the web API and
 * message handler. It then fills the product list according to the import mode and only after that
 * starts the spinner and the importer. Both helpers receive this form in the constructor, and the
 * public fields, controls and dialog methods stay reachable from them. Every setup failure shows
 * an error and exits or closes before either helper is started.
 */
namespace LanreVik
{
    using BelsaRix;
    using DortaNex;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class fImport_Article : fUpdateDummy
    {
        /// <summary>
        /// Starts with debug output off; Shown replaces it once the configuration is known, and
        /// that replacement is the handler passed to xLx and read for the debug log on close.
        /// </summary>
        private DlgMessageBox.MsgHandler m_rMsgHandler = new DlgMessageBox.MsgHandler( false );

        /// <summary>
        /// Used as the balloon tip timeout in milliseconds.
        /// </summary>
        public const int m_iSLEEP = 500;

        /// <summary>
        /// Each entry is a string array. In AllProducts mode each array holds only a product
        /// number. In Quotation mode the caller's first element of the first array is the quotation
        /// number, and the list is then replaced by the quote's positions.
        /// </summary>
        public List<string[]> m_saaProducts;
        public string[] m_saAddressBuyer;
        /// <summary>
        /// The three sums stay "0" unless Quotation mode loads them from the quote.
        /// </summary>
        public string m_sSumNet = "0";
        public string m_sSumGross = "0";
        public string m_sSumVAT = "0";
        public eImport m_eImport;

        private tPbSpinner m_rSpinner;

        private tImport_Article m_rImport;

        private Boolean m_bDetailsShown;
        private fImport_ArticleDetailNew m_fImport_ArticleDetail;

        private bool m_bOrderShown;
        private fImport_Order m_fImport_Order;

        /// <summary>
        /// Null until Shown runs; set before any login step.
        /// </summary>
        public Config m_rConfig { get; private set; }

        /// <summary>
        /// The spinner and importer are built here but not started; Shown starts them after all
        /// configuration succeeds.
        /// </summary>
        public fImport_Article( List<string[]> i_saaProducts, eImport i_eImport )
        {
            this.InitializeComponent();

            this.ClientSize = this.Size;
 
            this.Text = "LanreVik Import " + Program.m_sVERSION_LX_YEAR + " " + Program.m_sVERSION_NICE;
            this.Icon = Properties.Resources.Icon_AlroTra;

            this.m_niBalloonTip.BalloonTipTitle = this.m_niBalloonTip.Text = "LanreVik Import ";
            this.m_niBalloonTip.BalloonTipText = "LanreVik Import ";
            this.m_niBalloonTip.Icon = this.Icon;

            this.m_saaProducts      = i_saaProducts;
            this.m_eImport          = i_eImport;

            this.m_rSpinner = new tPbSpinner( this );

            this.m_rImport = new tImport_Article( this );
        }


        private void fImport_Article_Shown( object sender, EventArgs e )
        {
            this.m_rConfig = new Config();

            if( this.m_rConfig.Read() == false )
            {
                DlgMessageBox.Msg.ShowError( "Konfigurationsdatei konnte nicht gelesen werden."
                                            + "\n" + "Legen Sie zuerst die Einstellungen fest."
                                            );

                Application.Exit();

                return;
            }

            // Version Lx

            xLx.SetLX_VERSION_YEAR( Program.m_sVERSION_LX_YEAR );

            // Both passwords go through LxEncryptLoginPassword before they are handed to xLx.
            xLx.LxSetDbLoginPassword( xLx.LxEncryptLoginPassword( m_rConfig.m_sLx_DbLoginPassword ) );
            xLx.LxSetDbUser( m_rConfig.m_sLx_DbUserName, xLx.LxEncryptLoginPassword( m_rConfig.m_sLx_DbUserPassword ) );

            // Its boolean result is the login outcome for the configured company.
            bool k_bIsLoginSucceeded = xLx.SetLXG_FIRMA( this.m_rConfig.m_sLx_Company );

            if( k_bIsLoginSucceeded == false )
            {
                DlgMessageBox.Msg.ShowError( "Lexware-Datenbank: Anmeldung nicht möglich."
                                            + "\n" + "\n" + "Bitte Konfiguration starten, um neue Anmeldedaten einzugeben."
                                            );

                Application.Exit();
                this.Close();

                return;
            }

            try
            {
                // Only an exception counts as failure here; the return value is not used.
                xLx.LxIsDBAlive();
            }
            catch( Exception ex )
            {
                DlgMessageBox.Msg.ShowError( ex.Message );
                Application.Exit();
                return;
            }

            if( xLx.LxIsVersionSupported() == false )
            {
                this.PromptUpdateDownload();

                Application.Exit();

                return;
            }


            // Debug

            m_rMsgHandler = new DlgMessageBox.MsgHandler( this.m_rConfig.m_sDebug != null );


            // Preise

            ITS_API_2_0.m_bPricesRealtime = this.m_eImport == eImport.Product;


            // AlroTra-WebService

            ITS_API_2_0.SetAPIKey( this.m_rConfig.m_sIts_ApiKey, Program.m_sVERSION_LX_YEAR + "-" + Program.m_sVERSION_NICE );

            ITS_API_2_0.SetPathAPPDATA_TEMP( Program.GetPath_PROGRAM_DATA( "temp" ) );


            // Lx-Weiterleitung der Warengruppe

            xLx.SetFK_Warengruppe( this.m_rConfig.m_sLx_ArticleGroup );


            // Lx-Weiterleitung der Messages

            xLx.SetMessageHandler( m_rMsgHandler );
            

            // Whatever list the caller passed is discarded and rebuilt from the IDs the database
            // returns.
            if( this.m_eImport == eImport.AllProducts )
            {
                this.m_saaProducts = new List<string[]>();

                foreach( string k_sProductNo in xLx.GetAlroTraPIDsAll() )
                {
                    string[] k_saProduct = new string[] { k_sProductNo };

                    this.m_saaProducts.Add( k_saProduct );
                }
            }
            else if( this.m_eImport == eImport.Quotation )
            {
                string k_sQuotationNo = null;

                // The checks cover a null list, an empty list and an empty first array, and all
                // three end in the null error below.
                if( this.m_saaProducts != null && this.m_saaProducts.Count > 0 )
                {
                    string[] k_saQuotation = this.m_saaProducts[ 0 ];

                    if( k_saQuotation.Length > 0 )
                    {
                        k_sQuotationNo = k_saQuotation[ 0 ];
                    }
                }

                if( k_sQuotationNo == null )
                {
                    DlgMessageBox.Msg.ShowError( "ID des Angebots ist null!" );
                    this.CloseMe();

                    return;
                }

                Quote k_rQuote = new Quote( k_sQuotationNo );

                this.m_saAddressBuyer = k_rQuote.GetAddress( default( PARTY_ROLE1 ) );

                this.m_saaProducts = k_rQuote.GetPositions();

                this.m_sSumNet = k_rQuote.GetSumNet();
                this.m_sSumGross = k_rQuote.GetSumGross();
                this.m_sSumVAT = k_rQuote.GetSumVAT();

                // A quote with no positions closes the form before the spinner or importer starts.
                if( this.m_saaProducts.Count == 0 )
                {
                    DlgMessageBox.Msg.ShowInfo( "Angebot enthält keine Positionen."
                                                + "\n" + "Import abgebrochen."
                                                );
                    this.CloseMe();
                    return;
                }
            }

            this.m_rSpinner.Start();

            this.m_rImport.Start();
        }

        /// <summary>
        /// Cycles the bar: with the designer's Maximum of 10, Value goes 5, 6 … 10, and the next
        /// call resets it to 0.
        /// </summary>
        public void SpinProgressBar()
        {
            if( this.m_pbProgress.Value < this.m_pbProgress.Maximum )
            {
                this.m_pbProgress.Value++;
            }
            else
            {
                this.m_pbProgress.Value = 0;
            }
        }

        /// <summary>
        /// i_sText must be non-null because its Length is read. Longer text is cut, so a
        /// 50-character name becomes 45 characters plus "...", 48 in all.
        /// </summary>
        public void SetLabel(string i_sText)
        {
            if( i_sText.Length > 45 )
            {
                i_sText = i_sText.Substring( 0, 45 ) + "...";
            }

            m_lProduct.Text = i_sText;
        }

        /// <summary>
        /// Also overwrites the title set in the constructor with "Import".
        /// </summary>
        public void SetBalloonTip(string i_sText)
        {
            m_niBalloonTip.BalloonTipText = i_sText;
            m_niBalloonTip.BalloonTipTitle = "Import";

            m_niBalloonTip.ShowBalloonTip( m_iSLEEP );
        }

        /// <summary>
        /// The previous detail form is disposed before a new one replaces it. This window hides
        /// while the modal dialog runs, shows again once it closes, and only then sets the flag.
        /// The form object is kept so GetFormArticleDetail can read its results afterwards.
        /// </summary>
        public void ShowArticleDetail( KeyValuePair<string, string> i_kvArticle, Product i_rProduct )
        {
            m_fImport_ArticleDetail?.Dispose();
            m_fImport_ArticleDetail = new fImport_ArticleDetailNew( m_rConfig, i_kvArticle, i_rProduct );
            m_fImport_ArticleDetail.StartPosition = FormStartPosition.Manual;
            m_fImport_ArticleDetail.Location = this.Location;

            this.Hide();
            m_fImport_ArticleDetail.ShowDialog( this );
            this.Show();

            m_bDetailsShown = true;
        }

        /// <summary>
        /// Stays true once set; no code in this class resets it.
        /// </summary>
        public Boolean ArticleDetailShown()
        {
            return m_bDetailsShown;
        }

        public fImport_ArticleDetailNew GetFormArticleDetail()
        {
            return m_fImport_ArticleDetail;
        }

        /// <summary>
        /// The order dialog runs modally like the article detail dialog, with this window hidden
        /// until it closes; the form is kept for GetFormOrder.
        /// </summary>
        public void ShowOrder( bool i_bQuote, string i_sCustomerNo, string i_sCustomerName )
        {
            m_fImport_Order = new fImport_Order( i_bQuote, i_sCustomerNo, i_sCustomerName );
            m_fImport_Order.StartPosition = FormStartPosition.Manual;
            m_fImport_Order.Location = this.Location;

            this.Hide();
            m_fImport_Order.ShowDialog( this );
            this.Show();

            m_bOrderShown = true;
        }

        public bool OrderShown()
        {
            return m_bOrderShown;
        }

        public fImport_Order GetFormOrder()
        {
            return m_fImport_Order;
        }

        /// <summary>
        /// Stops the spinner before the importer, then closes, which runs FormClosed and stops both
        /// again.
        /// </summary>
        public void CloseMe()
        {
            this.m_rSpinner.Stop();

            this.m_rImport.Stop();

            this.Close();
        }

        /// <summary>
        /// The spinner and import are stopped again here because closing can happen without CloseMe
        /// being called. The debug log appears only in attended runs. The tray icon goes while the
        /// window system is still up; left to its finalizer it crashes Mono's exit.
        /// </summary>
        private void fImport_Article_FormClosed( object sender, FormClosedEventArgs e )
        {
            m_niBalloonTip.Dispose();

            m_rSpinner.Stop();

            m_rImport.Stop();

            if( this.m_rConfig.m_sDebug != null && Program.m_bUnattended == false )
            {
                string[] k_saDebug = m_rMsgHandler.GetDebug();

                DlgMessageBox.Msg.Show( string.Join( "\n", k_saDebug ), "Debug", null );
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The container also disposes the NotifyIcon, since the icon is created with it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Besides laying out the controls, this wires up the Shown and FormClosed handlers that
        /// drive the whole import. The tray icon is visible from creation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fImport_Article));
            this.m_niBalloonTip = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_pbProgress = new System.Windows.Forms.ProgressBar();
            this.m_lProduct = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_niBalloonTip
            // 
            this.m_niBalloonTip.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.m_niBalloonTip.BalloonTipText = "LanreVik";
            this.m_niBalloonTip.BalloonTipTitle = "LanreVik";
            this.m_niBalloonTip.Text = "LanreVik";
            this.m_niBalloonTip.Visible = true;
            // 
            // m_pbProgress
            // 
            this.m_pbProgress.Location = new System.Drawing.Point(100, 12);
            this.m_pbProgress.Maximum = 10;
            this.m_pbProgress.Name = "m_pbProgress";
            this.m_pbProgress.Size = new System.Drawing.Size(100, 23);
            this.m_pbProgress.TabIndex = 0;
            this.m_pbProgress.Value = 5;
            // 
            // m_lProduct
            // 
            this.m_lProduct.Location = new System.Drawing.Point(12, 49);
            this.m_lProduct.Name = "m_lProduct";
            this.m_lProduct.Size = new System.Drawing.Size(268, 23);
            this.m_lProduct.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(12, 85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(268, 36);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // fImport_Article
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 133);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lProduct);
            this.Controls.Add(this.m_pbProgress);
            this.MaximumSize = new System.Drawing.Size(300, 160);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "fImport_Article";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "fImport_Article";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fImport_Article_FormClosed);
            this.Shown += new System.EventHandler(this.fImport_Article_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These controls are public so code outside this form can reach them.
        /// </summary>
        public System.Windows.Forms.ProgressBar m_pbProgress;
        public System.Windows.Forms.Label m_lProduct;
        public System.Windows.Forms.NotifyIcon m_niBalloonTip;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion
    }
}
