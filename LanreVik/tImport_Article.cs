/*
 * Imports the form's product rows one after another on a worker thread and reaches the window only
 * through the form's Invoke. Each row gets its own product load and detail dialog, and the
 * confirmed products are written to Lexware. For a quotation, the order dialog follows and the
 * order is inserted. The window is closed at the end unless Stop was called. Invoke blocks the
 * worker until the delegate has run on the UI thread, so every dialog pauses the import.
 */
namespace LanreVik
{
    using BelsaRix;
    using DortaNex;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The import on its own thread. It reaches the window only through the delegates of Enums.cs:
    /// one detail dialog per product, for a quote the order dialog at the end.
    /// </summary>
    public class tImport_Article
    {
        /// <summary>
        /// Provides the product rows, the config, the buyer and the sums, and hosts the detail and
        /// order dialogs.
        /// </summary>
        private fImport_Article m_fForm;
        private Thread m_rThread;
        /// <summary>
        /// Volatile so that a Stop called from the UI thread is seen by the worker without delay.
        /// </summary>
        private volatile bool m_bStop;

        public tImport_Article( fImport_Article i_fForm )
        {
            this.m_fForm = i_fForm;
        }

        public void Start()
        {
            this.m_bStop = false;
            this.m_rThread = new Thread( this.Run );
            // A background thread does not keep the process alive once the window has gone.
            this.m_rThread.IsBackground = true;
            this.m_rThread.Start();
        }

        /// <summary>
        /// Only signals the thread; it ends after the product it is working on.
        /// </summary>
        public void Stop()
        {
            this.m_bStop = true;
        }

        private void Run()
        {
            fImport_Article k_fForm = this.m_fForm;

            try
            {
                k_fForm.Invoke( new SetBalloonTip( k_fForm.SetBalloonTip ), "Import gestartet" );

                bool k_bCancel = false;

                foreach( string[] k_saProduct in k_fForm.m_saaProducts )
                {
                    // Checked only before each product. A product that is already being imported,
                    // or a dialog that is open, finishes first. Returning here skips the order
                    // step and CloseMe.
                    if( this.m_bStop )
                    {
                        return;
                    }

                    // A quote's position without a product id is a manual one, it is not imported.
                    string k_sProductID = k_saProduct.Length > 0 ? k_saProduct[ 0 ] : null;

                    if( string.IsNullOrEmpty( k_sProductID ) )
                    {
                        continue;
                    }

                    k_fForm.Invoke( new SetLabel( k_fForm.SetLabel ), "Produkt " + k_sProductID );

                    Product k_rProduct = new Product( k_sProductID );

                    // A null XML product means loading failed. The error is logged and shown, and
                    // the next row follows.
                    if( k_rProduct.GetXMLProduct() == null )
                    {
                        string k_sError = "Produkt " + k_sProductID + " nicht geladen:" + "\n" + k_rProduct.GetLastError();

                        xLx.PrintError( k_sError );
                        // The message box is shown on the UI thread and Invoke waits until it is
                        // closed, so the import pauses there.
                        k_fForm.Invoke( new MethodInvoker( () => DlgMessageBox.Msg.ShowError( k_sError, k_fForm ) ) );

                        continue;
                    }

                    k_fForm.Invoke( new SetLabel( k_fForm.SetLabel ), k_rProduct.GetProductName() );

                    // The Lexware article pair for this catalogue id, handed to the detail dialog
                    // together with the loaded product.
                    KeyValuePair<string, string> k_kvArticle = xLx.GetProduct( k_sProductID );

                    k_fForm.Invoke( new ShowArticleDetail( k_fForm.ShowArticleDetail ), k_kvArticle, k_rProduct );

                    // Read right after Invoke has returned, so the dialog's DialogResult is the
                    // one it was left with.
                    fImport_ArticleDetailNew k_fDetail = k_fForm.GetFormArticleDetail();

                    // Cancel ends the whole run, and k_bCancel also suppresses the order step.
                    if( k_fDetail.DialogResult == DialogResult.Cancel )
                    {
                        k_bCancel = true;
                        break;
                    }

                    // Any result other than OK or Cancel skips only this product.
                    if( k_fDetail.DialogResult == DialogResult.OK )
                    {
                        // Copies the dialog's control values into its fields on the UI thread, so
                        // the worker can read them in the next call.
                        k_fForm.Invoke( new MethodInvoker( k_fDetail.FetchFields ) );

                        // The import runs on the worker thread. Only the price group comes from
                        // the config, and the rest comes from the detail dialog.
                        k_rProduct.ImportToLexware( k_fDetail.m_sArticleGroup, k_fDetail.m_sArticleNo, k_fDetail.m_sMatchcode,
                                                    k_fDetail.m_dPrice, k_fForm.m_rConfig.GetPriceGroupInt(), k_fDetail.m_saSuppliersSelected,
                                                    k_fDetail.m_bStockItem, k_fDetail.m_bSerialNo, k_fDetail.m_bGrossProfit,
                                                    k_fDetail.m_sGrossProfitType, k_fDetail.m_sGrossProfitManual,
                                                    k_fDetail.m_saCustomFields, k_fDetail.m_sImageURL );

                        k_fForm.Invoke( new SetBalloonTip( k_fForm.SetBalloonTip ), "Importiert: " + k_rProduct.GetProductName() );
                    }
                }

                if( k_bCancel == false && this.m_bStop == false && k_fForm.m_eImport == eImport.Quotation )
                {
                    // Elements 0 and 1 are passed on to ShowOrder, so the buyer array needs at
                    // least two entries.
                    string[] k_saBuyer = k_fForm.m_saAddressBuyer;

                    k_fForm.Invoke( new ShowOrder( k_fForm.ShowOrder ), true, k_saBuyer[ 0 ], k_saBuyer[ 1 ] );

                    fImport_Order k_fOrder = k_fForm.GetFormOrder();

                    if( k_fOrder.DialogResult == DialogResult.OK )
                    {
                        k_fForm.Invoke( new MethodInvoker( k_fOrder.FetchFields ) );

                        // Receives every row of m_saaProducts, including the manual positions
                        // without an id that the loop skipped.
                        if( xLx.OrderInsert( k_fOrder.m_sOrderNo, k_fOrder.m_kvCustomer.Key, k_fOrder.m_kvCustomer.Value, k_fForm.m_saaProducts,
                                             k_saBuyer, k_fForm.m_sSumNet, k_fForm.m_sSumGross, k_fForm.m_sSumVAT ) )
                        {
                            // The next order number is advanced only after a successful insert.
                            xLx.SetIDNextOrder( k_fOrder.m_sOrderNo );

                            k_fForm.Invoke( new SetBalloonTip( k_fForm.SetBalloonTip ), "Angebot importiert: " + k_fOrder.m_sOrderNo );
                        }
                    }
                }

                // Reached after a normal run and after Cancel, but not after Stop.
                k_fForm.Invoke( new CloseMe( k_fForm.CloseMe ) );
            }
            catch( Exception ex )
            {
                // Once stopped, the window may already be gone.
                if( this.m_bStop == false )
                {
                    // The error is logged first. The window is then closed on the UI thread after
                    // the message box has been dismissed.
                    xLx.PrintError( ex );
                    k_fForm.Invoke( new MethodInvoker( () => { DlgMessageBox.Msg.ShowError( ex, k_fForm ); k_fForm.CloseMe(); } ) );
                }
            }
        }
    }
}
