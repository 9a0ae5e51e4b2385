namespace LanreVik
{
    using System.Threading;

    /// <summary>
    /// Spins the progress bar of the import window every m_iSLEEP ms while the import runs.
    /// </summary>
    public class tPbSpinner
    {
        private fImport_Article m_fForm;
        private Thread m_rThread;
        private volatile bool m_bStop;

        public tPbSpinner( fImport_Article i_fForm )
        {
            this.m_fForm = i_fForm;
        }

        public void Start()
        {
            this.m_bStop = false;
            this.m_rThread = new Thread( this.Run );
            this.m_rThread.IsBackground = true;
            this.m_rThread.Start();
        }

        /// <summary>
        /// Only signals the thread, which may just be waiting for the window.
        /// </summary>
        public void Stop()
        {
            this.m_bStop = true;
        }

        private void Run()
        {
            try
            {
                while( this.m_bStop == false )
                {
                    this.m_fForm.Invoke( new SpinProgressBar( this.m_fForm.SpinProgressBar ) );

                    Thread.Sleep( fImport_Article.m_iSLEEP );
                }
            }
            catch
            {
                // The window was closed meanwhile.
            }
        }
    }
}
