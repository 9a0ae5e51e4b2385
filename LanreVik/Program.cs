using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LanreVik
{
    /// <summary>
    /// The start: no argument opens the configuration, an iovis:// link starts an import, /tornerel
    /// the field mapping, /unattended runs without waiting for a click.
    /// </summary>
    public static class Program
    {
        public const string m_sVERSION_LX_YEAR = "2024";
        public const string m_sVERSION_NICE = "2.0.0";
        // The update server keeps one folder per Lexware year.
        public const bool m_bUPDATE_2016 = true;

        public static bool m_bUnattended = false;

        private const string m_sPROTOCOL = "iovis://";
        private const string m_sFOLDER = "LanreVik";

        [STAThread]
        public static void Main( string[] i_saArgs )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            string sLink = null;
            bool bTornerel = false;
            // Arguments may come in any order; when several links are given the last one is used,
            // and unknown arguments are ignored.
            foreach( string sArg in i_saArgs )
            {
                if( sArg == "/unattended" )
                    m_bUnattended = true;
                else if( sArg == "/tornerel" )
                    bTornerel = true;
                else if( sArg.StartsWith( m_sPROTOCOL ) )
                    sLink = sArg;
            }

            if( bTornerel )
            {
                Application.Run( new fTornerel() );
                return;
            }

            if( sLink == null )
            {
                Application.Run( new fConfig() );
                return;
            }

            // The browser may append a slash and encode the commas of a list.
            string[] saLink = Uri.UnescapeDataString( sLink.Substring( m_sPROTOCOL.Length ) ).Trim( '/' ).Split( '/' );
            string sIDs = saLink.Length > 1 ? saLink[ 1 ] : "";

            eImport eType;
            if( saLink[ 0 ] == "product" )
                eType = eImport.Product;
            else if( saLink[ 0 ] == "products" )
                eType = eImport.ProductList;
            else if( saLink[ 0 ] == "quote" )
                eType = eImport.Quotation;
            else if( saLink[ 0 ] == "all" )
                eType = eImport.AllProducts;
            else
            {
                // An unknown type ends the program after the message, before the update check
                // runs.
                DlgMessageBox.Msg.ShowError( "Unbekannter Aufruf: " + sLink );
                return;
            }

            List<string[]> saaProducts = new List<string[]>();
            // Empty entries are dropped, so "12,,15" yields two products; each trimmed ID is
            // wrapped in a one-element array.
            foreach( string sID in sIDs.Split( new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries ) )
                saaProducts.Add( new string[] { sID.Trim() } );

            string sUpdatePath;
            if( Config.UpdateAvailable( out sUpdatePath )
                && DlgMessageBox.Msg.ShowQuestion( "Eine neue Version der Schnittstelle ist verfügbar." + "\n" + "Jetzt im Standard-Webbrowser herunterladen?" ) )
            {
                try
                {
                    // A failed browser start is swallowed so that the import still opens.
                    Process.Start( new ProcessStartInfo( sUpdatePath ) );
                }
                catch
                {
                }
            }

            Application.Run( new fImport_Article( saaProducts, eType ) );
        }

        /// <summary>
        /// The folder of the program file.
        /// </summary>
        public static string GetPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string GetPath_PROGRAM_DATA()
        {
            return CreatePath( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), m_sFOLDER ) );
        }

        public static string GetPath_PROGRAM_DATA( string i_sSubFolder )
        {
            return CreatePath( Path.Combine( GetPath_PROGRAM_DATA(), i_sSubFolder ) );
        }

        public static string GetPath_USER_APP_DATA()
        {
            return CreatePath( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), m_sFOLDER ) );
        }

        public static void Print( string i_sText )
        {
            Console.WriteLine( i_sText );
        }

        private static string CreatePath( string i_sPath )
        {
            try
            {
                // Errors are ignored, so the path is returned even when the folder could not be
                // created; a folder that already exists is no error.
                Directory.CreateDirectory( i_sPath );
            }
            catch
            {
            }
            return i_sPath;
        }
    }
}
