using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanreVik.Tests
{
    /// <summary>
    /// Runs LanreVik's start (Program.Main) on a thread of its own as the command line would, and
    /// reaches into its windows. The user's files (config.ini, custom) go to a folder of the test.
    /// </summary>
    public static class LanreVikRun
    {
        static LanreVikRun()
        {
            // Mono takes the user's application data folder from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", Path.Combine( Path.GetTempPath(), "LanreVik.Tests" ) );
        }

        /// <summary>
        /// A fresh database, the catalogue stand-in up, config.ini written for company F1 with
        /// every field overwritten and picture 1 taken; no custom file, no update check done today.
        /// </summary>
        public static Config Prepare( Action<Config> i_aChange = null )
        {
            LexwareDb.Reset();
            DortaNex.xLx.ClearCache();
            AlroTraStandIn.Start();
            File.Delete( Path.Combine( Program.GetPath_USER_APP_DATA(), "custom" ) );
            File.WriteAllText( Path.Combine( Program.GetPath_PROGRAM_DATA(), "update" ), DateTime.Now.Ticks.ToString() );

            Config rConfig = new Config();
            rConfig.m_sLx_Company = "F1";
            rConfig.m_sLx_ArticleGroup = "11";
            rConfig.m_sIts_ApiKey = AlroTraStandIn.m_sAPI_KEY;
            rConfig.m_sLx_DbLoginPassword = LexwareDb.m_sLOGIN_PASSWORD;
            rConfig.m_eIm_ArticleNo = rConfig.m_eIm_Weight = rConfig.m_eIm_TextShort = rConfig.m_eIm_TextShortDesc = eMode.Overwrite;
            rConfig.m_eIm_TextLong = rConfig.m_eIm_Barcode = rConfig.m_eIm_Price = rConfig.m_eIm_Suppliers = eMode.Overwrite;
            rConfig.m_eIm_Picture = ePicture.Image1;
            rConfig.m_bIm_PictureNew = true;
            if( i_aChange != null )
                i_aChange( rConfig );
            string sError;
            Assert.True( rConfig.Write( out sError ), sError );
            return rConfig;
        }

        public static Thread Start( params string[] i_saArgs )
        {
            Program.m_bUnattended = false;
            Thread rThread = new Thread( () => Program.Main( i_saArgs ) );
            rThread.SetApartmentState( ApartmentState.STA );
            rThread.Start();
            return rThread;
        }

        /// <summary>
        /// Runs the start to its end, then logs the test in to F1 to look at the database.
        /// </summary>
        public static void Run( params string[] i_saArgs )
        {
            Assert.True( Start( i_saArgs ).Join( 120000 ), "LanreVik läuft noch: " + string.Join( " ", i_saArgs ) );
            LexwareDb.Login();
        }

        /// <summary>
        /// Waits for an open window of that type (or caption) for which i_fReady holds.
        /// </summary>
        public static T WaitFor<T>( Func<T, bool> i_fReady = null, string i_sText = null ) where T : Form
        {
            for( int i = 0; i < 600; i++ )
            {
                T rForm = null;
                try
                {
                    rForm = Application.OpenForms.OfType<T>().FirstOrDefault( f => i_sText == null || f.Text == i_sText );
                }
                catch( InvalidOperationException )
                {
                }
                if( rForm != null && rForm.IsHandleCreated && ( i_fReady == null || (bool)rForm.Invoke( (Func<bool>)( () => i_fReady( rForm ) ) ) ) )
                    return rForm;
                Thread.Sleep( 100 );
            }
            throw new TimeoutException( typeof( T ).Name + " " + i_sText );
        }

        /// <summary>
        /// Answers a message box of that caption.
        /// </summary>
        public static void Answer( string i_sCaption, DialogResult i_eResult )
        {
            Form rBox = WaitFor<Form>( null, i_sCaption );
            rBox.Invoke( (Action)( () => rBox.DialogResult = i_eResult ) );
        }

        public static T Get<T>( object i_rForm, string i_sField )
        {
            return (T)i_rForm.GetType().GetField( i_sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( i_rForm );
        }

        public static void Do( Control i_rControl, Action i_aAction )
        {
            i_rControl.Invoke( i_aAction );
        }

        /// <summary>
        /// Clicks the window's button without waiting, as the click may open a dialog.
        /// </summary>
        public static void Click( Form i_rForm, string i_sButton )
        {
            i_rForm.BeginInvoke( (Action)( () => Get<Button>( i_rForm, i_sButton ).PerformClick() ) );
        }
    }
}
