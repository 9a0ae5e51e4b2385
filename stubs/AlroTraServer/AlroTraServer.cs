// Stand-in for the AlroTra hosts (not on this machine): the catalogue web API
// (https://api.alrotra.com/2.0/), the update server (www.alrotra.com/lexware/...) and the support
// ping (.../LanreVik/update.php). An HttpListener on loopback answers each request with the file
// of the same path below its data folder (the query is ignored), 404 when there is none. Requests
// under 2.0/ need HTTP Basic credentials whose password is one of the API keys in data/keys.txt.
// Start: mono AlroTraServer.exe [data folder]; the tests start it in-process.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace AlroTraServer
{
    public class AlroTraServer
    {
        public const string m_sPREFIX = "http://127.0.0.1:8571/";
        private const string m_sAPI_PATH = "2.0/";

        private string m_sDataDir;
        private HttpListener m_rListener;

        public AlroTraServer(string i_sDataDir = null)
        {
            m_sDataDir = Path.GetFullPath(i_sDataDir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
        }

        public static void Main(string[] i_saArgs)
        {
            AlroTraServer rServer = new AlroTraServer(i_saArgs.Length > 0 ? i_saArgs[0] : null);
            rServer.Start();
            Console.WriteLine("AlroTraServer: " + m_sPREFIX + " <- " + rServer.m_sDataDir);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            m_rListener = new HttpListener();
            m_rListener.Prefixes.Add(m_sPREFIX);
            m_rListener.Start();
            Thread rThread = new Thread(Serve);
            rThread.IsBackground = true;
            rThread.Start();
        }

        public void Stop()
        {
            m_rListener.Close();
        }

        private void Serve()
        {
            while (m_rListener.IsListening)
            {
                HttpListenerContext rContext;
                try
                {
                    rContext = m_rListener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    Answer(rContext.Request, rContext.Response);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    rContext.Response.StatusCode = 500;
                }
                rContext.Response.Close();
            }
        }

        private void Answer(HttpListenerRequest i_rRequest, HttpListenerResponse i_rResponse)
        {
            string sPath = Uri.UnescapeDataString(i_rRequest.Url.AbsolutePath).TrimStart('/');
            Console.WriteLine(i_rRequest.HttpMethod + " " + i_rRequest.Url.PathAndQuery);

            if (sPath.StartsWith(m_sAPI_PATH) && !IsKeyAccepted(i_rRequest.Headers["Authorization"]))
            {
                i_rResponse.StatusCode = 401;
                i_rResponse.AddHeader("WWW-Authenticate", "Basic realm=\"AlroTra API\"");
                Write(i_rResponse, Encoding.UTF8.GetBytes("<error>API-Schlüssel fehlt oder ist ungültig.</error>"));
                return;
            }

            string sFile = Path.GetFullPath(Path.Combine(m_sDataDir, sPath));
            if (!sFile.StartsWith(m_sDataDir + Path.DirectorySeparatorChar) || !File.Exists(sFile))
            {
                i_rResponse.StatusCode = 404;
                Write(i_rResponse, Encoding.UTF8.GetBytes("<error>Nicht gefunden: " + sPath + "</error>"));
                return;
            }
            i_rResponse.ContentType = sFile.EndsWith(".jpg") ? "image/jpeg" : "text/xml; charset=utf-8";
            Write(i_rResponse, File.ReadAllBytes(sFile));
        }

        private bool IsKeyAccepted(string i_sAuthorization)
        {
            if (i_sAuthorization == null || !i_sAuthorization.StartsWith("Basic "))
            {
                return false;
            }
            string sCredentials = Encoding.UTF8.GetString(Convert.FromBase64String(i_sAuthorization.Substring(6)));
            string sKey = sCredentials.Substring(sCredentials.IndexOf(':') + 1);
            foreach (string sLine in File.ReadAllLines(Path.Combine(m_sDataDir, "keys.txt")))
            {
                if (sKey != "" && sLine.Trim() == sKey)
                {
                    return true;
                }
            }
            return false;
        }

        private static void Write(HttpListenerResponse i_rResponse, byte[] i_baData)
        {
            i_rResponse.ContentLength64 = i_baData.Length;
            i_rResponse.OutputStream.Write(i_baData, 0, i_baData.Length);
        }
    }
}
