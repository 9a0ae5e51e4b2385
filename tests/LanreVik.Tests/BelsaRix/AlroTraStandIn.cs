using System.Net;

namespace LanreVik.Tests
{
    /// <summary>
    /// Starts the AlroTra stand-in (stubs/AlroTraServer) in this process once; it serves from the
    /// data folder copied beside the test assembly. A stand-in started from the command line is
    /// used as it is.
    /// </summary>
    public static class AlroTraStandIn
    {
        public const string m_sAPI_KEY = "ALRO-TEST-4711";

        private static AlroTraServer.AlroTraServer m_rServer;

        public static void Start()
        {
            lock( typeof( AlroTraStandIn ) )
            {
                if( m_rServer == null )
                {
                    m_rServer = new AlroTraServer.AlroTraServer();
                    try
                    {
                        m_rServer.Start();
                    }
                    catch( HttpListenerException )
                    {
                    }
                    catch( System.Net.Sockets.SocketException )
                    {
                    }
                }
            }
            BelsaRix.ITS_API_2_0.SetAPIKey( m_sAPI_KEY, "2016-2.0.0" );
        }
    }
}
