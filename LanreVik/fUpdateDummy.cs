/*
 * Holds a form whose title is set to "Update" and whose icon comes from the application resources.
 * PromptUpdateDownload reads the database version and a second version from xLx and shows both in
 * a German Yes/No message box. On Yes, it turns the database version into a year, asks Config for
 * a matching update URL and opens that URL in the default browser. It returns whether the launch
 * succeeded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LanreVik.DlgMessageBox;
using DortaNex;
using System.Diagnostics;

namespace LanreVik
{
    /// <summary>
    /// dummy form for dlg owner
    /// </summary>
    public class fUpdateDummy : Form
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Ctor
        /// </summary>
        public fUpdateDummy()
        {
            InitializeComponent();
            // Overrides the "fUpdateDummy" title that InitializeComponent sets, so it must run
            // after that call.
            this.Text = "Update";
            this.Icon = LanreVik.Properties.Resources.Icon_AlroTra;
        }

        /// <summary>
        /// Prompt the users to download an update/ patch
        /// </summary>
        /// <returns>true if the download page has been opened in the browser.</returns>
        public bool PromptUpdateDownload()
        {
            bool bBrowserLaunched = false;

            String sVersion, sVersionNew;
            String sDBVersion = xLx.LxGetDBVersion(out sVersionNew);
            // Example: version "1500" with new version "1600" shows as "1500 [1600]".
            String sLxVersion = sDBVersion + " [" + sVersionNew + "]";
            String sInfoDB = "Ihr Mandant: <" + xLx.GetLXG_FIRMA() + ">, Version: " + sLxVersion;

            DialogResult dlg = MessageBox.Show("Diese Version der Schnittstelle unterstützt nur Lexware " + Program.m_sVERSION_LX_YEAR + ".\n" + sInfoDB + "\n\n" 
                + "a) Aktualisieren Sie Ihr Lexware-Produkt incl. Mandanten und/oder diese Anwendung.\n"
                            + "ODER\n"
                + "b) Die Schnittstelle kann versuchen die passende Version herunterzuladen.\n\n"
                + "Herunterladen im Standard-Webbrowser?","Update",MessageBoxButtons.YesNo);

            if (dlg == DialogResult.Yes)
            {
                // Falls back to "2015" when the database version has two or fewer characters;
                // otherwise "20" plus its first two characters, e.g. "1600" gives "2016".
                sVersion = "2015";
                if (sDBVersion.Length > 2)
                    sVersion = "20" + sDBVersion.Substring(0, 2);
                //Open URL with Process.Start in Standard-Browser
                String strOpenURL = Config.GetUpdatePath(sVersion);
                // A null URL shows an error and the method returns false.
                if (strOpenURL != null)
                {
                    ProcessStartInfo procStartInfo = new ProcessStartInfo(strOpenURL);
                    // Any launch exception is swallowed, so bBrowserLaunched stays false.
                    try
                    {
                        Process.Start(procStartInfo);
                        bBrowserLaunched = true;
                    }
                    catch
                    {
                    }
                }
                else
                    Msg.ShowError("Keine passende Version gefunden.\nKontaktieren Sie den Support für mehr Informationen.",null);                
            }

            return bBrowserLaunched;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "fUpdateDummy";
        }
    }
}
