/*
 * Downloads an XML document from the web API at the shared base URL plus a path that the subclass
 * supplies, keeps the text, and turns it into an object of the subclass's chosen type with
 * XmlSerializer. Failures are stored as text rather than thrown, and callers read them through
 * IsOK or GetLastError. Subclasses implement GetURLPart and Get_API_Class and call GetXMLObject.
 * Each step caches its result, so one instance requests and parses its data at most once after a
 * success.
 */
using System;

namespace BelsaRix
{

    public abstract class API_Object
    {
        /// <summary>
        /// Holds the latest failure as text. Null means nothing has failed, which is what IsOK
        /// tests. A new error overwrites the old one.
        /// </summary>
        private string m_sLastError;
        /// <summary>
        /// Raw response text, or the text of a file. Stays null until a download succeeds.
        /// </summary>
        private string m_sSourceXML;
        /// <summary>
        /// Cached after the first successful parse, so later calls neither download nor parse
        /// again.
        /// </summary>
        private object m_rXMLObject;

        /// <summary>
        /// Path and query start that are appended to ITS_API_2_0.m_sAPI_BASE_URL.
        /// </summary>
        protected abstract string GetURLPart();

        /// <summary>
        /// This type must match the response's root element, or Deserialize throws and the
        /// exception text becomes the last error.
        /// </summary>
        protected abstract Type Get_API_Class();

        /// <summary>
        /// Returns null on any failure, with the reason in GetLastError.
        /// </summary>
        protected object GetXMLObject()
        {
            if (m_rXMLObject == null)
            {
                string sSourceXML = GetSourceXML();
                if (sSourceXML != null)
                {
                    // Create an instance of the XmlSerializer specifying type.
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(Get_API_Class());
                    System.IO.StringReader reader = new System.IO.StringReader(sSourceXML);
                    try
                    {
                        // A parse failure leaves m_rXMLObject null, so the next call parses the
                        // cached text again without downloading it.
                        m_rXMLObject = serializer.Deserialize(reader);
                    }
                    catch (System.Exception ex)
                    {
                        SetLastError(ex);
                    }
                }
                // The generic message is set only when nothing else was recorded, so a download or
                // parse error stays visible.
                if (m_rXMLObject == null && GetLastError() == null)
                {
                    SetLastError("Objekt nicht gefunden:\n" + GetURLPart());
                }
            }

            return m_rXMLObject;
        }

        /// <summary>
        /// Exceptions from ReadAllText, such as a missing file, are not caught here. The file only
        /// takes effect if this runs before the first successful GetXMLObject, because a parsed
        /// object is never replaced.
        /// </summary>
        public void SetSourceXML(string i_sPath)
        {
            // The file's text replaces the download, because GetSourceXML only fetches when this
            // field is null.
            m_sSourceXML = System.IO.File.ReadAllText(i_sPath);
        }

        protected string GetSourceXML()
        {
            // Once text is cached, no further request is made, even if it came from a file. After
            // a failed request the field stays null, so the next call tries again, and a success
            // clears the recorded error.
            if (m_sSourceXML == null)
            {
                // Example: the base URL followed by "company/distributor/company.xml?" for
                // CompanyList.
                string sURI = ITS_API_2_0.m_sAPI_BASE_URL + GetURLPart();

                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers.Add(System.Net.HttpRequestHeader.UserAgent, "LanreVik-" + ITS_API_2_0.GetClientVersion());
                // Credentials are null until ITS_API_2_0.SetAPIKey has run, so that call has to
                // come before the first request.
                wc.Credentials = ITS_API_2_0.GetAPI_Credentials();

                try
                {
                    byte[] data = wc.DownloadData(sURI);
                    m_sSourceXML = System.Text.Encoding.UTF8.GetString(data);
                    // The error of an earlier failed try no longer holds.
                    m_sLastError = null;
                }
                catch (System.Net.WebException ex)
                {
                    // For an HTTP error status, the server's response body becomes the message,
                    // followed by "\n(HTTP Error 401 Unauthorized)" or the matching code and text.
                    // Other web failures, such as timeouts, record the whole exception.
                    if (ex.Status == System.Net.WebExceptionStatus.ProtocolError && ex.Response != null)
                    {
                        System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)ex.Response;
                        string sMessage = new System.IO.StreamReader(resp.GetResponseStream()).ReadToEnd();
                        resp.Close();
                        sMessage += "\n(HTTP Error " + (int)resp.StatusCode + " " + resp.StatusDescription;
                        sMessage += ")";
                        SetLastError(sMessage);
                    }
                    else
                    {
                        SetLastError(ex);
                    }
                }
                catch (System.Exception ex)
                {
                    SetLastError(ex);
                }
            }

            return m_sSourceXML;
        }

        /// <summary>
        /// Returns true before any request, because no error is recorded yet. Check it after
        /// GetXMLObject to learn that call's outcome.
        /// </summary>
        public bool IsOK()
        {
            return GetLastError() == null;
        }

        public string GetLastError()
        {
            return m_sLastError;
        }

        protected void SetLastError(string i_sLastError)
        {
            m_sLastError = i_sLastError;
        }

        /// <summary>
        /// ToString keeps the exception type, message and stack trace, so the text can span many
        /// lines.
        /// </summary>
        protected void SetLastError(Exception e)
        {
            m_sLastError = e.ToString();
        }
    }
}
