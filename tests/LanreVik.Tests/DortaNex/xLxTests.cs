using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DortaNex;
using Xunit;

namespace LanreVik.Tests
{
    /// <summary>
    /// The jobs of xLx against the Lexware database stand-in, company F1.
    /// </summary>
    public class xLxTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this reset and login run before every
        /// test.
        /// </summary>
        public xLxTests()
        {
            LexwareDb.Reset();
            LexwareDb.Login();
        }

        private static void InsertProduct(string i_sPID, string i_sArticleNo, string i_sName, string i_sPrice)
        {
            // Gives the weight with a decimal point, which ProductGet returns as "1,235". The six
            // custom values are passed by position with nulls in between, and the third, "C", is
            // checked in szUserdefined3.
            Assert.True(xLx.ProductInsert(i_sPID, "MC" + i_sArticleNo, i_sArticleNo, "1.23456", i_sName, "Kurz", "Lange Beschreibung", "11",
                i_sPrice, 1, "4006381333931", true, true, true, "1", "7,5", new List<string> { "A", null, "C", null, null, "F" }));
        }

        [Fact]
        public void Login_VersionCheck_AndErrorPaths()
        {
            Assert.True(xLx.LxIsVersionSupported());
            Assert.Equal("Musterfirma GmbH", xLx.LxGetCompanyName());

            // F2's database is of an older Lexware year
            xLx.SetLXG_FIRMA("F2");
            Assert.False(xLx.LxIsVersionSupported());
            string sVersionNew;
            // F2 reports version "1500" as the return value, and the newer version comes back
            // through the out parameter.
            Assert.Equal("1500", xLx.LxGetDBVersion(out sVersionNew));

            // an unknown company, a refused login password, a user of its own and a refused user
            Assert.False(xLx.SetLXG_FIRMA("F9"));
            xLx.LxSetDbLoginPassword(xLx.LxEncryptLoginPassword("falsch"));
            Assert.False(xLx.SetLXG_FIRMA("F1"));
            xLx.LxSetDbLoginPassword(xLx.LxEncryptLoginPassword(LexwareDb.m_sLOGIN_PASSWORD));
            xLx.LxSetDbUser("Buchhalter", xLx.LxEncryptLoginPassword("geheim"));
            Assert.True(xLx.SetLXG_FIRMA("F1"));
            Assert.False(xLx.LxHasSupervisor());
            xLx.LxSetDbUser("Buchhalter", xLx.LxEncryptLoginPassword("falsch"));
            Assert.False(xLx.SetLXG_FIRMA("F1"));
        }

        [Fact]
        public void Companies_AndCompanySettings()
        {
            // With no company selected, GetCompanies still lists the companies.
            xLx.SetLXG_FIRMA(null);
            // F3 is closed (nStatus 1) and not listed; the list is ordered by name
            Assert.Equal(new[] { "F2", "F1" }, xLx.GetCompanies().Select(k => k.Key).ToArray());
            xLx.SetLXG_FIRMA("F1");
            // These expected values are the settings of F1's data after the reset.
            Assert.Equal(2, xLx.C_GetPriceDecimals());
            Assert.False(xLx.C_HasGrossPrices());
            Assert.True(xLx.C_HasGrossProfit());
            Assert.False(xLx.C_StockAllowNegative());
            Assert.True(xLx.C_HasSerialNumberMgmt());
            Assert.Equal("978", xLx.C_GetCurrency());
            Assert.Equal(new[] { "12", "11" }, xLx.GetArticleGroupChildren("1").Select(k => k.Key).ToArray());
            Assert.Equal("BEISPIEL AG", xLx.GetCustomer("10002").Value);
        }

        [Fact]
        public void NumberRanges()
        {
            Assert.Equal("1001", xLx.GetIDNextArticle().Value);
            // a number that is not the next one is not stored
            Assert.True(xLx.SetIDNextArticle("1005"));
            Assert.Equal("1001", xLx.GetIDNextArticle().Value);
            xLx.SetIDNextArticle("1001");
            Assert.Equal("1002", xLx.GetIDNextArticle().Value);
            Assert.Equal("501", xLx.GetIDNextOrder().Value);
            // An unknown number range gives a pair of empty strings, not null.
            Assert.Equal(new KeyValuePair<string, string>("", ""), xLx.GetIDNext("XYZ"));
        }

        [Fact]
        public void ProductInsert_ThenUpdate()
        {
            InsertProduct("5001", "1001", "Sensor", "12,5");
            string[] saProduct = xLx.ProductGet("1001", 1);
            // A weight of 1.23456 comes back as "1,235", a price of "12,5" as "12,50", and the
            // true flags as "1".
            Assert.Equal(new[] { "1001", "MC1001", "1,235", "Sensor", "Lange Beschreibung", "11", "12,50", "4006381333931", "1", "1", "1", "1", "Kurz" },
                saProduct.Take(13).ToArray());
            // The insert itself used article number 1001, so the next number has moved on.
            Assert.Equal("1002", xLx.GetIDNextArticle().Value);
            Assert.Equal("C", LexwareDb.Scalar("SELECT szUserdefined3 FROM FK_Artikel WHERE ArtikelNr=?", "1001"));
            // The insert writes one stock journal entry and one serial number entry.
            Assert.Equal(1L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_Lagerjournal")));
            Assert.Equal(1L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_LagerjournalSerie")));

            // the weight's decimal comma is read as such where the culture has a decimal point
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            InsertProduct("5001", "1001", "Sensor", "12,5");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal(1.235, Convert.ToDouble(LexwareDb.Scalar("SELECT Gewicht FROM FK_Artikel WHERE ArtikelNr=?", "1001")));

            // the same article again: updated, not added
            InsertProduct("5001", "1001", "Sensor neu", "13");
            saProduct = xLx.ProductGet("1001", 1);
            Assert.Equal("Sensor neu", saProduct[3]);
            Assert.Equal("13,00", saProduct[6]);
            // The second insert with the same article number updated the row, so there is still
            // one article and one barcode.
            Assert.Equal(1L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_Artikel")));
            Assert.Equal(1L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_Barcode")));
            // Price group 2 was not given a price, so its value starts with "0".
            Assert.Equal("0", xLx.ProductGet("1001", 2)[6].Substring(0, 1));
            Assert.Null(xLx.ProductGet("9999", 1));
        }

        [Fact]
        public void SupplierAndProductSupply()
        {
            InsertProduct("5001", "1001", "Sensor", "12,5");
            Assert.Null(xLx.SupplierGetAlroTra());
            Assert.True(xLx.SupplierInsert(null, "AlroTra", "AlroTra GmbH", "Ludwig-Erhard-Allee", "20", "Karlsruhe", "76131"));
            Assert.True(xLx.SupplierInsert(null, "LIEFA", "Lieferant A", "Weg", "1", "Ort", "12345"));
            Assert.True(xLx.SupplierInsert(null, "LIEFB", "Lieferant B", "Weg", "2", "Ort", "12345"));
            // Only the AlroTra supplier is meant here, and its number in this data is 70003.
            Assert.Equal("70003", xLx.SupplierGetAlroTraSupplierNo());

            // The supplier, description, order number and price arrays are parallel by index. Only
            // the supplier in the selected list, "Lieferant A", ends up linked to the article. Its
            // price "10,5" is stored as 10.5 under order number A-1.
            Assert.True(xLx.ProductSupplyInsert("5001", "1001", 19, 2, new List<string> { "Lieferant A" },
                new[] { "Lieferant A", "Lieferant B" }, new[] { "Sensor A", "Sensor B" }, new[] { "A-1", "B-1" },
                new[] { "1", "5" }, new[] { "10,5", "9" }, new[] { "0", "0" }));
            Assert.Equal(new List<string> { "Lieferant A" }, xLx.ProductSuppliersGetAll("1001"));
            Assert.Equal(new KeyValuePair<string, string>("1001", "Sensor"), xLx.GetProduct("5001"));
            Assert.Equal(new[] { "5001" }, xLx.GetAlroTraPIDsAll());
            Assert.Equal(10.5, LexwareDb.Scalar("SELECT Ek_preis FROM FK_ArtikelLieferant WHERE Bestellnummer=?", "A-1"));

            // the next company's AlroTra supplier, not the cached one of the company before
            LexwareDb.Scalar("UPDATE FK_Lieferant SET LieferantenNr='70009' WHERE LieferantenNr='70003'");
            xLx.ClearCache();
            Assert.Equal("70009", xLx.SupplierGetAlroTraSupplierNo());

            // an article that is not there
            Assert.Throws<Exception>(() => xLx.ProductSupplyInsert("5002", "4711", 19, 0, new List<string>(),
                new string[0], new string[0], new string[0], new string[0], new string[0], new string[0]));
        }

        [Fact]
        public void ProductDocuments()
        {
            InsertProduct("5001", "1001", "Sensor", "12,5");
            // Inserting the same three documents twice still leaves three rows.
            for (int i = 0; i < 2; i++)
            {
                Assert.True(xLx.ProductDocumentInsert("1001", new[] { "Deeplink", "http://x/1" }, new[] { "HTML", "http://x/2" }, new[] { "PDF", "http://x/3" }, true));
            }
            Assert.Equal(new List<string> { "Deeplink", "HTML", "PDF" }, xLx.DocumentsGetAll("1001"));
            Assert.Equal(3L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_ArtikelDokument")));
            Assert.False(xLx.ProductDocumentInsert("4711", new[] { "a", "b" }, new[] { "a", "b" }, new[] { "a", "b" }, true));
        }

        [Fact]
        public void PictureInsert_FromFileUrl()
        {
            InsertProduct("5001", "1001", "Sensor", "12,5");
            // A temporary folder and a four-byte .jpg file to serve as the picture source.
            string sTemp = Path.Combine(Path.GetTempPath(), "lanrevik-test-temp");
            Directory.CreateDirectory(sTemp);
            string sImage = Path.Combine(Path.GetTempPath(), "lanrevik-test.jpg");
            File.WriteAllBytes(sImage, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });

            // The image is given as a file URI. It ends up in Lexware's picture folder as
            // AlroTra_<catalogue id>.jpg, and that path is returned in field 13 of ProductGet.
            Assert.True(xLx.PictureInsert("1001", "5001", new Uri(sImage).AbsoluteUri, sTemp));
            string sPicture = xLx.ProductGet("1001", 1)[13];
            Assert.Equal(Path.Combine(xLx.GetPath_LXDATEN_BILDER(), "AlroTra_5001.jpg"), sPicture);
            Assert.True(File.Exists(sPicture));
            // A URI whose file does not exist gives false.
            Assert.False(xLx.PictureInsert("1001", "5001", new Uri(sImage + ".fehlt").AbsoluteUri, sTemp));
        }

        [Fact]
        public void OrderInsert_WithManualPosition()
        {
            InsertProduct("5001", "1001", "Sensor", "12,5");
            xLx.SupplierInsert(null, "AlroTra", "AlroTra GmbH", "Ludwig-Erhard-Allee", "20", "Karlsruhe", "76131");
            xLx.ProductSupplyInsert("5001", "1001", 19, 0, new List<string>(), new string[0], new string[0], new string[0], new string[0], new string[0], new string[0]);
            xLx.SetFK_Warengruppe("12");

            // Each row holds catalogue id, price, quantity and description. The second row has no
            // id, so it is a manual position stored with its description at position 2. The sums
            // fit: 2 × 12,5 + 30 = 55,00 net, 19 % of that is 10,45, and the gross is 65,45.
            List<string[]> saaPositions = new List<string[]> { new[] { "5001", "12,5", "2", "Sensor" }, new[] { "", "30", "1", "Montage" } };
            Assert.True(xLx.OrderInsert("501", "10001", "MUSTERMANN", saaPositions,
                new[] { "10001", "Max Mustermann", "Hauptstr. 1", "76131", "Karlsruhe", "DE" }, "55,00", "65,45", "10,45"));
            Assert.Equal("501", xLx.OrderGet("501"));
            Assert.Null(xLx.OrderGet("502"));
            Assert.Equal("10001", Convert.ToString(LexwareDb.Scalar("SELECT DebitorenNr FROM FK_Auftrag WHERE AuftragsNr=?", "501")));
            Assert.Equal("Montage", LexwareDb.Scalar("SELECT Beschreibung FROM FK_AuftragPos WHERE lPosition=2"));
            Assert.Equal("1001", LexwareDb.Scalar("SELECT ArtikelNr FROM FK_AuftragPos WHERE lPosition=1"));

            // the same number again: no order, so no positions
            Assert.Throws<Exception>(() => xLx.OrderInsert("501", "10001", "MUSTERMANN", saaPositions,
                new[] { "10001", "", "", "", "", "" }, "0", "0", "0"));
            Assert.Equal(2L, Convert.ToInt64(LexwareDb.Scalar("SELECT COUNT(*) FROM FK_AuftragPos")));
        }

        [Fact]
        public void PriceHelpers()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // NumberPad fills up to two decimals but does not cut "12,345".
            Assert.Equal("12,50", xLx.NumberPad("12,5", 2));
            Assert.Equal("12,00", xLx.NumberPad("12", 2));
            Assert.Equal("12,345", xLx.NumberPad("12,345", 2));
            // "12.5" is read as 12.5 even under de-DE, and text that is not a number gives 0.
            Assert.Equal(12.5m, xLx.String2Decimal("12.5"));
            Assert.Equal(0m, xLx.String2Decimal("abc"));
            // 19 % on 100 gives 119.00, and removing 19 % from 119 gives 100.00.
            Assert.Equal(119.00m, xLx.AddVAT(100m, 19));
            Assert.Equal(100.00m, xLx.SubtractVAT(119m, 19));
            // Formats with two decimals and a decimal point, also under de-DE.
            Assert.Equal("12.34", xLx.Decimal2String(12.345m));
        }
    }
}
