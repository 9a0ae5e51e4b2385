using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DortaNex;
using Xunit;

namespace LanreVik.Tests
{
    /// <summary>
    /// LanreVik's jobs as its start runs them, against both stand-ins.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// This is the file Prepare writes; deleting it leaves the start with no stored login, so
        /// it opens the login and config dialogs.
        /// </summary>
        private static string ConfigFile()
        {
            return Path.Combine( Program.GetPath_USER_APP_DATA(), "config.ini" );
        }

        /// <summary>
        /// The combo boxes hold KeyValuePair&lt;string, string&gt; items, so this returns the
        /// selected key, or null when nothing is selected; it has to run on the window's thread.
        /// </summary>
        private static string Item( ComboBox i_cbComboBox )
        {
            return i_cbComboBox.SelectedItem == null ? null : ( (KeyValuePair<string, string>)i_cbComboBox.SelectedItem ).Key;
        }

        /// <summary>
        /// First throws when no item has that key, which fails the test through the Invoke it runs
        /// in.
        /// </summary>
        private static void Select( ComboBox i_cbComboBox, string i_sKey )
        {
            i_cbComboBox.SelectedItem = i_cbComboBox.Items.Cast<KeyValuePair<string, string>>().First( kv => kv.Key == i_sKey );
        }

        /// <summary>
        /// Without config.ini the start asks for the login password, warns about the protocol, and
        /// shows the config window; OK must write company, group, API key and password.
        /// </summary>
        [Fact]
        public void ConfigWindow_AsksLoginListsCompaniesAndGroups_OkWritesConfig()
        {
            LanreVikRun.Prepare();
            File.Delete( ConfigFile() );
            Thread rThread = LanreVikRun.Start();

            // no stored login password: the login dialog asks for it
            fConfigLxDbLogin fLogin = LanreVikRun.WaitFor<fConfigLxDbLogin>();
            // Do runs the setter through Invoke because the dialog lives on the program's thread.
            LanreVikRun.Do( fLogin, () => fLogin._SetDbLoginPassword( LexwareDb.m_sLOGIN_PASSWORD ) );
            // Click does not wait for the handler, so the test can go on to answer the warning box
            // that the handler shows.
            LanreVikRun.Click( fLogin, "bOk" );
            // the iovis:// protocol is not registered on this machine
            LanreVikRun.Answer( "Warnung", DialogResult.No );

            // WaitFor polls until the company box is enabled before anything is selected from it.
            fConfig fConfig = LanreVikRun.WaitFor<fConfig>( f => LanreVikRun.Get<ComboBox>( f, "cbCompany" ).Enabled );
            ComboBox cbCompany = LanreVikRun.Get<ComboBox>( fConfig, "cbCompany" );
            ComboBox cbArticleGroup = LanreVikRun.Get<ComboBox>( fConfig, "cbArticleGroup" );
            // Invoke is synchronous, so saGroups is filled by the time Do returns.
            string[] saGroups = null;
            LanreVikRun.Do( fConfig, () =>
            {
                // The company is selected first, so the group keys read on the next line are those
                // listed after that selection.
                Select( cbCompany, "F1" );
                saGroups = cbArticleGroup.Items.Cast<KeyValuePair<string, string>>().Select( kv => kv.Key ).ToArray();
                Select( cbArticleGroup, "1" );
                LanreVikRun.Get<TextBox>( fConfig, "tbAPI_Key" ).Text = AlroTraStandIn.m_sAPI_KEY;
            } );
            // the group tree: Elektronik > Sensoren replaces Elektronik in the box
            LanreVikRun.Click( fConfig, "bArticleGroup" );
            // The tree is only used once it holds nodes.
            fConfigArticleGroups fGroups = LanreVikRun.WaitFor<fConfigArticleGroups>( f => LanreVikRun.Get<TreeView>( f, "tvGroups" ).Nodes.Count > 0 );
            LanreVikRun.Do( fGroups, () =>
            {
                TreeView tvGroups = LanreVikRun.Get<TreeView>( fGroups, "tvGroups" );
                tvGroups.SelectedNode = tvGroups.Nodes.Cast<TreeNode>().First( n => n.Text == "Elektronik" ).Nodes.Cast<TreeNode>().First( n => n.Text == "Sensoren" );
            } );
            LanreVikRun.Click( fGroups, "bOk" );
            // WaitFor runs this test on the window's thread; it holds once the tree choice has
            // become key 11 in the box.
            LanreVikRun.WaitFor<fConfig>( f => Item( cbArticleGroup ) == "11" );
            LanreVikRun.Click( fConfig, "bOk" );
            Assert.True( rThread.Join( 60000 ) );

            // The keys are sorted by length and then by text, so "1", "2", "11", "12" is expected
            // in any listed order.
            Assert.Equal( new[] { "1", "2", "11", "12" }, saGroups.OrderBy( s => s.Length ).ThenBy( s => s ) );
            // Read happens after the join, so the file written by OK is complete.
            Config rConfig = new Config();
            Assert.True( rConfig.Read() );
            Assert.Equal( "F1", rConfig.m_sLx_Company );
            Assert.Equal( "11", rConfig.m_sLx_ArticleGroup );
            Assert.Equal( AlroTraStandIn.m_sAPI_KEY, rConfig.m_sIts_ApiKey );
            Assert.Equal( LexwareDb.m_sLOGIN_PASSWORD, rConfig.m_sLx_DbLoginPassword );
        }

        [Fact]
        public void ConfigWindow_RefusedUserLoginOpensUserDialog()
        {
            // The preset user with a wrong password makes the start open the user dialog.
            LanreVikRun.Prepare( c => { c.m_sLx_DbUserName = "Buchhalter"; c.m_sLx_DbUserPassword = "falsch"; } );
            Thread rThread = LanreVikRun.Start();

            fConfigLxDbUser fUser = LanreVikRun.WaitFor<fConfigLxDbUser>();
            // The name is read through Invoke; the test expects the preset "Buchhalter".
            string sUser = (string)fUser.Invoke( (Func<string>)fUser._GetUserName );
            LanreVikRun.Do( fUser, () => fUser._SetUser( "Buchhalter", "geheim" ) );
            LanreVikRun.Click( fUser, "bOk" );
            LanreVikRun.Answer( "Warnung", DialogResult.No );

            fConfig fConfig = LanreVikRun.WaitFor<fConfig>( f => LanreVikRun.Get<ComboBox>( f, "cbCompany" ).Enabled );
            // The group box should show "11", the group Prepare wrote.
            string sGroup = (string)fConfig.Invoke( (Func<string>)( () => Item( LanreVikRun.Get<ComboBox>( fConfig, "cbArticleGroup" ) ) ) );
            LanreVikRun.Click( fConfig, "bCancel" );
            // the changed user is not saved without asking
            LanreVikRun.Answer( "Nachfrage", DialogResult.Yes );
            Assert.True( rThread.Join( 60000 ) );

            Assert.Equal( "Buchhalter", sUser );
            Assert.Equal( "11", sGroup );
        }

        /// <summary>
        /// A single unattended product import; a second run for an article number already taken
        /// must write nothing.
        /// </summary>
        [Fact]
        public void Import_OneProductUnattended()
        {
            LanreVikRun.Prepare();
            LanreVikRun.Run( "iovis://product/1001", "/unattended" );

            // GetProduct returns an empty key when no article is linked, so NotEqual "" proves the
            // import.
            KeyValuePair<string, string> kvArticle = xLx.GetProduct( "1001" );
            Assert.NotEqual( "", kvArticle.Key );
            // ProductGet returns a string array; the asserts check positions 1, 5, 6 and 7, and
            // position 13 must name a file that exists.
            string[] saArticle = xLx.ProductGet( kvArticle.Key, 1 );
            Assert.Equal( "TX-200", saArticle[ 1 ] );
            Assert.Equal( "11", saArticle[ 5 ] );
            Assert.Equal( "90,00", saArticle[ 6 ] );
            Assert.Equal( "4006381333931", saArticle[ 7 ] );
            // the partner suppliers (used articles too), beside the catalogue's supply row that GetProduct found
            Assert.Equal( new List<string> { "Bürotech Handel GmbH", "Druckerwelt" }, xLx.ProductSuppliersGetAll( kvArticle.Key ) );
            // Three documents are expected for the article.
            Assert.Equal( 3, xLx.DocumentsGetAll( kvArticle.Key ).Count );
            Assert.True( File.Exists( saArticle[ 13 ] ), saArticle[ 13 ] );

            // the next article number is taken in Lexware already: the checks stop the run, nothing is written
            LexwareDb.Scalar( "INSERT INTO FK_Artikel (ArtikelNr, Matchcode) VALUES (?, ?)", "1002", "EIGEN" );
            // The cache is cleared after the direct insert into FK_Artikel so xLx reads the row.
            xLx.ClearCache();
            LanreVikRun.Run( "iovis://product/1002", "/unattended" );
            // An empty key means product 1002 was not imported.
            Assert.Equal( "", xLx.GetProduct( "1002" ).Key );
        }

        [Fact]
        public void Import_DetailWindowKeepsOpenOnEmptyFieldThenImports()
        {
            // These three fields are set to Ignore, and all others stay Overwrite; without
            // /unattended the detail window opens.
            LanreVikRun.Prepare( c => c.m_eIm_ArticleStock = c.m_eIm_ArticleSerialNo = c.m_eIm_GrossProfit = eMode.Ignore );
            Thread rThread = LanreVikRun.Start( "iovis://product/1001" );

            // The test waits until the window has filled the short text before it empties it.
            fImport_ArticleDetailNew fDetail = LanreVikRun.WaitFor<fImport_ArticleDetailNew>( f => LanreVikRun.Get<TextBox>( f, "tbArticleShortTextL" ).Text != "" );
            LanreVikRun.Do( fDetail, () => LanreVikRun.Get<TextBox>( fDetail, "tbArticleShortTextL" ).Text = "" );
            LanreVikRun.Click( fDetail, "bOk" );
            // With the short text empty, OK shows the error box "Fehler", which is answered here.
            LanreVikRun.Answer( "Fehler", DialogResult.OK );
            // still open a while later (Mono closes a dialog after its handler): the text can be corrected
            Thread.Sleep( 1000 );
            LanreVikRun.Do( fDetail, () => LanreVikRun.Get<TextBox>( fDetail, "tbArticleShortTextL" ).Text = "Laserdrucker TX-200" );
            LanreVikRun.Click( fDetail, "bOk" );
            Assert.True( rThread.Join( 120000 ) );
            // As in Run, the test logs in only after the program's thread has ended.
            LexwareDb.Login();

            Assert.NotEqual( "", xLx.GetProduct( "1001" ).Key );
        }

        [Fact]
        public void Import_ProductListThenAllLinkedProductsUnattended()
        {
            LanreVikRun.Prepare();
            // "%2C" is the URL-encoded comma, so the list holds 1001 and 1002.
            LanreVikRun.Run( "iovis://products/1001%2C1002/", "/unattended" );

            string sArticle1 = xLx.GetProduct( "1001" ).Key;
            Assert.NotEqual( "", sArticle1 );
            Assert.NotEqual( "", xLx.GetProduct( "1002" ).Key );

            // a price changed in Lexware is set back by the update of all linked products
            LexwareDb.Scalar( "UPDATE FK_ArtikelPreis SET Vk_preis_eur = 1 WHERE ArtikelNr = ?", sArticle1 );
            LanreVikRun.Run( "iovis://all", "/unattended" );
            Assert.Equal( "90,00", xLx.ProductGet( sArticle1, 1 )[ 6 ] );
        }

        [Fact]
        public void Import_QuoteWithOrderWindowAnswered()
        {
            LanreVikRun.Prepare();
            // Even with /unattended, the quote import shows the order window, which the test
            // answers.
            Thread rThread = LanreVikRun.Start( "iovis://quote/Q-1001", "/unattended" );

            // The order number is read only once the window has filled it in.
            fImport_Order fOrder = LanreVikRun.WaitFor<fImport_Order>( f => LanreVikRun.Get<TextBox>( f, "tbOrderNo" ).Text != "" );
            string sCustomer = (string)fOrder.Invoke( (Func<string>)( () => Item( LanreVikRun.Get<ComboBox>( fOrder, "cbCustomer" ) ) ) );
            string sOrderNo = (string)fOrder.Invoke( (Func<string>)( () => LanreVikRun.Get<TextBox>( fOrder, "tbOrderNo" ).Text ) );
            // Emptying the number makes OK show the error box "Fehler".
            LanreVikRun.Do( fOrder, () => LanreVikRun.Get<TextBox>( fOrder, "tbOrderNo" ).Text = "" );
            LanreVikRun.Click( fOrder, "bOk" );
            LanreVikRun.Answer( "Fehler", DialogResult.OK );
            // still open a while later: the number can be given again
            Thread.Sleep( 1000 );
            LanreVikRun.Do( fOrder, () => LanreVikRun.Get<TextBox>( fOrder, "tbOrderNo" ).Text = sOrderNo );
            LanreVikRun.Click( fOrder, "bOk" );
            Assert.True( rThread.Join( 120000 ) );
            LexwareDb.Login();

            // The test expects customer 10001 and order number 501, and 502 as the next number
            // after the import.
            Assert.Equal( "10001", sCustomer );
            Assert.Equal( "501", sOrderNo );
            Assert.Equal( sOrderNo, xLx.OrderGet( sOrderNo ) );
            Assert.Equal( "10001", LexwareDb.Scalar( "SELECT KundenNr FROM FK_Auftrag WHERE AuftragsNr = ?", sOrderNo ) );
            Assert.Equal( "Heidelberg", LexwareDb.Scalar( "SELECT Anschrift_Ort FROM FK_Auftrag WHERE AuftragsNr = ?", sOrderNo ) );
            // sums less quantity times the average purchase price: 298 - 2 * 100 and 25,50 - 20
            Assert.Equal( 103.5, Convert.ToDouble( LexwareDb.Scalar( "SELECT Rohgewinn FROM FK_Auftrag WHERE AuftragsNr = ?", sOrderNo ) ) );
            // Three positions are expected for the order.
            Assert.Equal( 3L, Convert.ToInt64( LexwareDb.Scalar( "SELECT COUNT(*) FROM FK_AuftragPos WHERE AuftragsNr = ?", sOrderNo ) ) );
            // The position "Installation vor Ort" carries a unit price of 80.
            Assert.Equal( 80.0, Convert.ToDouble( LexwareDb.Scalar( "SELECT Einzelpreis FROM FK_AuftragPos WHERE AuftragsNr = ? AND Beschreibung = ?", sOrderNo, "Installation vor Ort" ) ) );
            Assert.NotEqual( "", xLx.GetProduct( "1001" ).Key );
            Assert.NotEqual( "", xLx.GetProduct( "1002" ).Key );
            Assert.Equal( "502", xLx.GetIDNextOrder().Value );
        }

        [Fact]
        public void UpdateCheck_NewerSameOlderVersion_OnceADay()
        {
            // Writes the latestversion file the check reads and expects only "2.0.1" to count as
            // newer.
            LanreVikRun.Prepare();
            string sStamp = Path.Combine( Program.GetPath_PROGRAM_DATA(), "update" );
            string sFile = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "data", "lexware", Program.m_sVERSION_LX_YEAR, "latestversion" );
            Directory.CreateDirectory( Path.GetDirectoryName( sFile ) );
            // The earlier content is kept so finally can put it back.
            string sOld = File.Exists( sFile ) ? File.ReadAllText( sFile ) : null;
            try
            {
                string sPath;
                foreach( var rCase in new[] { Tuple.Create( "2.0.1", true ), Tuple.Create( "2.0.0", false ), Tuple.Create( "1.9.9", false ) } )
                {
                    File.WriteAllText( sFile, rCase.Item1 );
                    // Deleting the stamp makes each case look at the file again.
                    File.Delete( sStamp );
                    Assert.Equal( rCase.Item2, Config.UpdateAvailable( out sPath ) );
                    // The returned path is the same in every case and is built from
                    // Program.m_sVERSION_LX_YEAR.
                    Assert.Equal( "http://127.0.0.1:8571/lexware/" + Program.m_sVERSION_LX_YEAR + "/plugin?", sPath );
                }

                // checked today already: no look at the server
                File.WriteAllText( sFile, "3.0" );
                // The stamp left by the last call in the loop keeps even "3.0" from being seen.
                Assert.False( Config.UpdateAvailable( out sPath ) );
            }
            finally
            {
                // The file is restored, or removed if it did not exist before.
                if( sOld == null )
                    File.Delete( sFile );
                else
                    File.WriteAllText( sFile, sOld );
            }
        }

        [Fact]
        public void FieldMapping_CustomFileMapsImportedFields()
        {
            // The custom file lists two keys, one of them the key Prepare configured, and maps the
            // matchcode and the first user field.
            LanreVikRun.Prepare();
            Custom rCustom = new Custom();
            // a key may end in "=", as base64 keys do
            rCustom.m_saApiKeys = new[] { "QUgXXv2ZHvJSKwNT==", AlroTraStandIn.m_sAPI_KEY };
            // ">" steps into nested fields, here the manufacturer's name.
            rCustom.m_sMatchcode = "product>manufacturer>name";
            rCustom.m_sCustom1 = "productSubType";
            Assert.True( rCustom.Write( Path.Combine( Program.GetPath_USER_APP_DATA(), "custom" ) ) );

            LanreVikRun.Run( "iovis://product/1001", "/unattended" );

            string sArticle = xLx.GetProduct( "1001" ).Key;
            // Position 1, which held "TX-200" without the file, now holds the manufacturer name.
            Assert.Equal( "Tenvox", xLx.ProductGet( sArticle, 1 )[ 1 ] );
            // The first user field gets the productSubType value.
            Assert.Equal( "Drucker", LexwareDb.Scalar( "SELECT szUserdefined1 FROM FK_Artikel WHERE ArtikelNr = ?", sArticle ) );
        }

        [Fact]
        public void FieldMapping_WrongCheckValueOrMissingKey_NotActive()
        {
            string sFile = Path.Combine( Path.GetTempPath(), "LanreVik.Tests.custom" );
            Custom rCustom = new Custom();
            rCustom.m_saApiKeys = new[] { AlroTraStandIn.m_sAPI_KEY };
            rCustom.m_sMatchcode = "ean";
            Assert.True( rCustom.Write( sFile ) );
            // The file is edited after Write; Read still succeeds, but Is reports the mapping as
            // not active.
            File.WriteAllText( sFile, File.ReadAllText( sFile ).Replace( "matchcode=ean", "matchcode=puid" ) );
            rCustom = new Custom();
            Assert.True( rCustom.Read( sFile ) );
            Assert.False( rCustom.Is() );

            rCustom = new Custom();
            // With a valid file whose keys do not include the configured one, Is holds but AkVal
            // refuses that key.
            rCustom.m_saApiKeys = new[] { "ALRO-ANDERER" };
            Assert.True( rCustom.Write( sFile ) );
            rCustom = new Custom();
            Assert.True( rCustom.Read( sFile ) );
            Assert.True( rCustom.Is() );
            Assert.False( rCustom.AkVal( AlroTraStandIn.m_sAPI_KEY ) );
            File.Delete( sFile );
        }
    }
}
