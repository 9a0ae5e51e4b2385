using System.Collections.Generic;
using System.IO;
using BelsaRix;
using DortaNex;
using Xunit;

namespace LanreVik.Tests
{
    /// <summary>
    /// The catalogue API's classes against the AlroTra stand-in and its data
    /// (stubs/AlroTraServer/data): product 1001 has partner suppliers in conditions 1, 4 (used)
    /// and 9, one without customer number and one without a price, and price tiers of 0 before and
    /// after the positive ones; quote Q-1001 has two catalogue
    /// positions and a manual one.
    /// </summary>
    public class BelsaRixTests
    {
        public BelsaRixTests()
        {
            AlroTraStandIn.Start();
        }

        [Fact]
        public void ProductIsFetched()
        {
            Product rProduct = new Product( "1001" );
            ITS_API_2_0.SetUsedArticles( true );

            Assert.Equal( "4006381333931", rProduct.GetXMLProduct().ean );
            Assert.Equal( "Tenvox TX-200 Laserdrucker", rProduct.GetProductName() );
            Assert.Equal( new[] { "Bürotech Handel", "Druckerwelt" }, rProduct.GetSupplierNamesShort() );
            ITS_API_2_0.SetUsedArticles( false );
            // With used articles off, only one partner supplier is left, and the short name list
            // loses the second name.
            Assert.Equal( "Bürotech Handel", Assert.Single( rProduct.GetPartnerSuppliers() ).supplier.name );
            Assert.Equal( 5, rProduct.GetAllSuppliersNo() );
            // Turns the shared switch back on, as the other tests here leave it.
            ITS_API_2_0.SetUsedArticles( true );
        }

        [Fact]
        public void MinPriceHasVATRemoved()
        {
            LexwareDb.Login();
            Product rProduct = new Product( "1001" );
            string[] saSuppliers;

            // The used offer (96.30 with 7 % VAT) is the cheapest; without it the 5-piece tier
            // (130.90 with 19 %) of the other partner. The company keeps net prices.
            ITS_API_2_0.SetUsedArticles( true );
            // The used offer of 96.30 with 7 % VAT comes out as 96.30 / 1.07 = 90.00 net.
            Assert.Equal( 90.00m, rProduct.GetMinPrice( out saSuppliers ) );
            // The out array carries the full company names, unlike the short ones from
            // GetSupplierNamesShort.
            Assert.Equal( new[] { "Bürotech Handel GmbH", "Druckerwelt" }, saSuppliers );
            ITS_API_2_0.SetUsedArticles( false );
            // The 5-piece tier of 130.90 with 19 % VAT comes out as 130.90 / 1.19 = 110.00 net.
            Assert.Equal( 110.00m, rProduct.GetMinPrice( out saSuppliers ) );
            ITS_API_2_0.SetUsedArticles( true );
        }

        [Fact]
        public void GetValueFollowsThePath()
        {
            Product rProduct = new Product( "1001" );

            // Segments are split at '>'; a leading "product" segment and a bare field name both
            // resolve.
            Assert.Equal( "4006381333931", rProduct.GetValue( "product>ean" ) );
            Assert.Equal( "TX-200", rProduct.GetValue( "productModel" ) );
            Assert.Equal( "Tenvox", rProduct.GetValue( "manufacturer>name" ) );
            // An unknown field yields an empty string rather than null.
            Assert.Equal( "", rProduct.GetValue( "manufacturer>colour" ) );
        }

        [Fact]
        public void CompanyListNamesPartners()
        {
            CompanyList rCompanies = CompanyList.GetInstance();

            Assert.Equal( new[] { "Bürotech Handel GmbH", "Druckerwelt", "Fernost Import" }, rCompanies.GetAllPartnerNames() );
            Assert.Equal( "Listenhandel AG", rCompanies.GetCompanyByID( 504 ).name );
            // An unknown id gives null instead of throwing.
            Assert.Null( rCompanies.GetCompanyByID( 999 ) );
        }

        [Fact]
        public void APIKeyIsChecked()
        {
            Assert.True( ITS_API_2_0.Check_API_Key() );
            ITS_API_2_0.SetAPIKey( "ALRO-FALSCH", "2016-2.0.0" );
            Assert.False( ITS_API_2_0.Check_API_Key() );
            Product rProduct = new Product( "1001" );
            // The refused key makes the product load fail, so no XML product is returned.
            Assert.Null( rProduct.GetXMLProduct() );
            ITS_API_2_0.SetAPIKey( AlroTraStandIn.m_sAPI_KEY, "2016-2.0.0" );

            // tried again with the right key: loaded, and the refusal no longer counts
            Assert.NotNull( rProduct.GetXMLProduct() );
            Assert.True( rProduct.IsOK() );
        }

        [Fact]
        public void SourceXMLFromFileReplacesTheDownload()
        {
            // Product 4711 is unknown to the API; the file's product is read instead.
            Product rProduct = new Product( "4711" );
            // The file of product 1002 in the test output's data folder stands in for the failed
            // download of 4711.
            rProduct.SetSourceXML( Path.Combine( System.AppDomain.CurrentDomain.BaseDirectory, "data", "2.0", "products", "id", "1002", "developer.xml" ) );

            Assert.Equal( "Tenvox Toner TX-T2 schwarz", rProduct.GetProductName() );
            Assert.True( rProduct.IsOK() );
        }

        [Fact]
        public void QuoteGivesBuyerPositionsAndSums()
        {
            Quote rQuote = new Quote( "Q-1001" );

            // default( PARTY_ROLE1 ) is the enum's zero value; the address comes back as number,
            // name, street, postcode, city, country.
            Assert.Equal( new[] { "10001", "Muster Bau GmbH", "Gartenweg 5", "69115", "Heidelberg", "Deutschland" }, rQuote.GetAddress( default( PARTY_ROLE1 ) ) );
            List<string[]> lsPositions = rQuote.GetPositions();
            Assert.Equal( new[] { "1001", "149,00", "2", "Tenvox TX-200 Laserdrucker" }, lsPositions[ 0 ] );
            // The manual position has no product id, so its first entry is empty.
            Assert.Equal( new[] { "", "80,00", "1", "Installation vor Ort" }, lsPositions[ 2 ] );
            Assert.Equal( 3, lsPositions.Count );
            Assert.Equal( "403,50", rQuote.GetSumNet() );
            Assert.Equal( "76,67", rQuote.GetSumVAT() );
            // The gross sum is net plus VAT: 403,50 + 76,67 = 480,17, in German number format.
            Assert.Equal( "480,17", rQuote.GetSumGross() );
        }

        [Fact]
        public void UnknownIdSetsLastError()
        {
            Product rProduct = new Product( "999" );
            Quote rQuote = new Quote( "Q-999" );

            Assert.Null( rProduct.GetXMLProduct() );
            // On a failed request the last error keeps the HTTP status, and the accessors below
            // give empty values.
            Assert.Contains( "404", rProduct.GetLastError() );
            Assert.Equal( 0, rProduct.GetAllSuppliersNo() );
            Assert.Empty( rProduct.GetPartnerSuppliers() );
            Assert.Equal( "", rProduct.GetValue( "manufacturer>name" ) );
            Assert.Empty( rQuote.GetPositions() );
            Assert.Contains( "404", rQuote.GetLastError() );
        }

        [Fact]
        public void ProductIsImportedToLexware()
        {
            LexwareDb.Reset();
            LexwareDb.Login();
            string sTemp = Path.Combine( Path.GetTempPath(), "belsarix-import" );
            Directory.CreateDirectory( sTemp );
            // The import writes its downloaded files into this temp folder.
            ITS_API_2_0.SetPathAPPDATA_TEMP( sTemp );
            ITS_API_2_0.SetUsedArticles( true );
            // The user keeps the partner supplier in Lexware; "AlroTra GmbH" is created by the import.
            xLx.SupplierInsert( null, "BUEROTECH", "Bürotech Handel GmbH", "Am Markt", "3", "Mannheim", "68159" );
            Product rProduct = new Product( "1001" );

            // The first image URL of the fetched product is handed over as the article picture.
            Assert.True( rProduct.ImportToLexware( "1", "A-1001", "TX200", 199.00m, 1, new List<string> { "Bürotech Handel GmbH" },
                i_sImageUrl: rProduct.GetXMLProduct().image1 ) );

            // Clearing the cache makes ProductGet read the rows the import just wrote.
            xLx.ClearCache();
            string[] saArticle = xLx.ProductGet( "A-1001", 1 );
            Assert.Equal( "Tenvox TX-200 Laserdrucker", saArticle[ 3 ] );
            Assert.Equal( "199,00", saArticle[ 6 ] );
            // Columns 3, 6 and 7 of the article row hold name, price and barcode.
            Assert.Equal( "4006381333931", saArticle[ 7 ] );
            // The selected supplier's row, then AlroTra's with the product id as its order number.
            Assert.Equal( new[] { "Bürotech Handel GmbH" }, xLx.ProductSuppliersGetAll( "A-1001" ) );
            Assert.Equal( new[] { "BT-20017", "1001" }, new DortaNex.Tables.ProductSupply( "A-1001", false ).GetAllOrderNo() );
            Assert.Equal( ITS_API_2_0.m_saDOCUMENTS, xLx.DocumentsGetAll( "A-1001" ) );
            // Column 13 holds the path of the stored picture, which must exist on disk.
            Assert.True( File.Exists( saArticle[ 13 ] ) );
        }
    }
}
