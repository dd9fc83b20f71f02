/*
 * Talks to the SMS web service over HTTP with Basic authentication, using the digest password from
 * RegistrationData. SendSms keys each item and posts all of them as one disposition document. It
 * then fires CreditsChanged with a fresh credit count, and finally either marks failed items from
 * an error response or stores the response through SMSCollection and copies ids and statuses back
 * onto the items. Query fetches a stored disposition's message statuses, while the registration
 * and length calls return the raw response text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using System.Xml;
using System.Web;

namespace program
{
    class SmsApiClient : ISMSClient
    {
        /// <summary>
        /// SendSms raises this after each post, passing the value from GetCredits, which can be -1
        /// or 0 as explained there.
        /// </summary>
        public event OnCreditsChanged CreditsChanged;
        public delegate void OnCreditsChanged(Int32 credits);
        public RegistrationData RegistrationData { get; set; }

        #region ISMSClient Members
        
        private string HostName
        {
            // The host is re-read from the embedded configuration resource on each access. If the
            // resource is missing, unreadable or lacks a host element with a name attribute, the
            // built-in default is kept, because every exception is swallowed.
            get 
            {
                string retVal = "https://api.sms-service.example";
                using (System.IO.Stream strm = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("serwis.configuration.xml"))
                try
                {
                    System.Xml.XmlDocument doc = new XmlDocument();
                    doc.Load(strm);
                    if (doc.DocumentElement != null && doc.DocumentElement.ChildNodes.Count > 0)
                    {
                        retVal = doc.DocumentElement["host"].Attributes["name"].InnerText;
                    }
                }
                catch (Exception)
                {                    
                }

                return retVal;

            }
        }

        public int GetCredits()
        {
            // Returns -1 when the request throws. A response that is not an integer makes TryParse
            // set the result to 0 instead.
            int result = -1;
            string host = HostName + "/account/credits";
            try
            {
                string response = Get(host, this.RegistrationData.UserName, this.RegistrationData.Password);
                Int32.TryParse(response, out result);
            }
            catch (Exception) { result = -1; }
            return result;
        }

        public string RegisterUser(string email)
        {            
            string host = HostName + "/customers/new/individual/users.xml";
            string[] elements = new string[] { "email", "product" };
            // The account is registered with a fixed product value and without authentication.
            string[] data = new string[] { email, "OUTLOOK123" };
            string message = BuildEncodedQueryString(elements, data);
            return Post(host, message, false, "application/x-www-form-urlencoded");
        }

        public string RetrieveLength(string message)
        {
            string host = HostName + "/sms/count";             
            // Sends the text unauthenticated as UTF-8 plain text and returns whatever the service
            // answers.
            return Post(host, message, false, "text/plain;charset=utf-8");
        }

        public string RegisterCompany(string email, string company_name, string tax_id, string street, string postal_code, string city)
        {
            string host = HostName + "/customers/new/company/users.xml";
            string[] elements = new string[] { "email", "product", "company_name", "tax_id", "street", "postal_code", "city" };
            string[] data = new string[] { email, "OUTLOOK123", company_name, tax_id, street, postal_code, city };
            string message = BuildEncodedQueryString(elements, data);
            return Post(host, message, false, "application/x-www-form-urlencoded");
        }

        #endregion
       
        public string SendSms()
        {
            throw new NotImplementedException();
        }

        public List<SMSItem> SendSms(List<SMSItem> items)
        {
            string host = HostName + "/dispositions.xml";
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version='1.0' encoding='UTF-8'?>");
            xml.Append("<disposition>");
            xml.Append("<messages>");

            // Keys are msg0, msg1 and so on in list order, so two items give msg0 and msg1. The
            // key elements in the response are matched against these keys.
            Dictionary<string, SMSItem> sentMessages = Assign(items);
            foreach (KeyValuePair<string, SMSItem> message in sentMessages)
            {
                xml.Append(message.Value.ToXmlMessage(message.Key));                
            }

            xml.Append("</messages>");
            xml.Append("</disposition>");
            // GetResponse throws WebException for an error HTTP status, so such a failure leaves
            // SendSms before the event fires or anything is stored.
            string response = Post(host, xml.ToString(), true, "text/xml");
            if (CreditsChanged != null)
            {
                // This is a second authenticated request, made whether or not the response reports
                // errors.
                CreditsChanged(GetCredits());
            }
            return ProcessResponse(response, sentMessages);
        }

        public List<SMSItem> Query(int dispositionId)
        {
            List<SMSItem> result = new List<SMSItem>();

            string host = HostName + "/dispositions/{0}.xml";
            string response = Get(string.Format(host, dispositionId), this.RegistrationData.UserName, this.RegistrationData.Password);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            XmlNodeList messages = doc.DocumentElement.SelectNodes("messages/message");
            foreach(XmlNode message in messages)
            {
                // Only Id and Status are filled; Phone, Message and IsSent keep their defaults.
                SMSItem item = new SMSItem();
                item.Id = message["id"].InnerText;
                item.Status = GetStatusValue(message["status"].InnerText);
                result.Add(item);
            }

            return result;
        }

        private MessageStateEnum GetStatusValue(string statusString)
        {
            // The text is compared in lower case. MessageState.QUEUED and "queried" both map to
            // Queried, and any unknown text is treated as Errored.
            switch(statusString.ToLower())
            {
                case MessageState.ERRORED: return MessageStateEnum.Errored;
                case MessageState.QUEUED:
                case "queried": return MessageStateEnum.Queried;
                case "sent": return MessageStateEnum.Sent;
            }

            return MessageStateEnum.Errored;
        }

        private List<SMSItem> ProcessResponse(string response, Dictionary<string, SMSItem> sentMessages)
        {
            // An error response returns only the items it names and is not stored. A normal
            // response is logged locally before the statuses are copied.
            if (IsError(response))
            {
                return ProcessError(response, sentMessages);
            }
            AddToSmsCollection(response);
            return SetMessagesStatus(response, sentMessages);                
        }

        private List<SMSItem> SetMessagesStatus(string response, Dictionary<string, SMSItem> sentMessages)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            // The leading // searches the whole response, so the messages element may sit under a
            // disposition at any depth.
            XmlNode messagesNode = doc.DocumentElement.SelectSingleNode("//disposition/messages");
            string key;
            foreach (XmlNode messageNode in messagesNode.ChildNodes)
            {
                key = messageNode["key"].InnerText;
                if (sentMessages.ContainsKey(key))
                {
                    // Unlike GetStatusValue, this comparison is case-sensitive. A status matching
                    // neither constant leaves IsSent as the caller set it, while Id is overwritten
                    // in every case.
                    if (messageNode["status"].InnerText == MessageState.QUEUED)
                    {
                        sentMessages[key].IsSent = true;
                    }
                    else if (messageNode["status"].InnerText == MessageState.ERRORED)
                    {
                        sentMessages[key].IsSent = false;
                    }
                    sentMessages[key].Id = messageNode["id"].InnerText;
                }
            }
        
            return ToList(sentMessages.Values);
        }

        private List<SMSItem> ToList(Dictionary<string, SMSItem>.ValueCollection valueCollection)
        {
            List<SMSItem> result = new List<SMSItem>();
            foreach (SMSItem item in valueCollection)
            {
                result.Add(item);
            }

            return result;
        }

        private void AddToSmsCollection(string response)
        {
            SMSCollection.Instance.Add(response);
        }

        private bool IsError(string response)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            // Any error-response element anywhere in the document counts, not only the root.
            return doc.DocumentElement.SelectSingleNode("//error-response") != null;
        }

        private List<SMSItem> ProcessError(string response, Dictionary<string, SMSItem> sentMessages)
        {
            List<SMSItem> result = new List<SMSItem>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            XmlNode errors = doc.DocumentElement.SelectSingleNode("//error-response/errors");
            if (errors != null)
            {
                XmlNode messageKey;
                foreach (XmlNode node in errors.ChildNodes)
                {
                    // Each error child may carry a details/key at any depth below it. Errors
                    // without a known key are skipped, and a key named by two errors adds its item
                    // to the result twice.
                    messageKey = node.SelectSingleNode(".//details/key");
                    if (messageKey != null && sentMessages.ContainsKey(messageKey.InnerText))
                    {
                        sentMessages[messageKey.InnerText].IsSent = false;
                        result.Add(sentMessages[messageKey.InnerText]);
                    }
                }
            }
            return result;
        }

        private Dictionary<string, SMSItem> Assign(List<SMSItem> items)
        {
            Dictionary<string, SMSItem> result = new Dictionary<string, SMSItem>();
            string key = "msg";
            for (int i = 0; i < items.Count; i++)
            {                
                // The same SMSItem listed twice gets two keys and is sent twice.
                result.Add(String.Concat(key, i), items[i]);                
            }
            return result;
        }

        private string Post(string host, string data, bool authorizationNeeded, string contentType)
        {
            // This static setting applies to every request in the process. Turning it off sends
            // the body at once instead of first waiting for a 100 Continue reply.
            ServicePointManager.Expect100Continue = false;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(host);
            request.Method = "POST";
            request.ContentType = contentType;
            
            if (authorizationNeeded)
            {
                var nc = new NetworkCredential(this.RegistrationData.UserName, this.RegistrationData.Password);
                var credCache = new CredentialCache();
                // The credential cache answers a Basic challenge, while the header set below sends
                // the credentials on the first request without waiting for one.
                credCache.Add(new Uri(HostName), "Basic", nc);
                request.Credentials = credCache;
                SetBasicAuthHeader(request, this.RegistrationData.UserName, this.RegistrationData.Password);
            }

            using (Stream sr = request.GetRequestStream())
            {
                // The writer uses UTF-8 without a byte-order mark and is not disposed, so Flush is
                // what pushes the buffered text into the request stream before that stream closes.
                StreamWriter sw = new StreamWriter(sr);
                sw.Write(data);
                sw.Flush();
            }
            

            StringBuilder sb = new StringBuilder();
            
            HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
            using (Stream str = resp.GetResponseStream())
            {
                int count = 0;
                byte[] buffer = new byte[8192];
                // UTF-8 never decodes to more characters than bytes, so an 8192-char array always
                // holds what one 8192-byte read produces.
                char[] chars = new char[8192];
                Decoder decoder = Encoding.UTF8.GetDecoder();

                do
                {
                    count = str.Read(buffer, 0, buffer.Length);
                    if (count != 0)
                    {
                        // The decoder keeps a UTF-8 character split at a buffer edge until the
                        // rest of its bytes arrive.
                        sb.Append(new string(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0)));
                    }
                }
                while (count > 0); // any more data to read?
            }

            return sb.ToString();
        }

        private void SetBasicAuthHeader(HttpWebRequest request, String username, String password)
        {
            string authInfo = username + ":" + password;
            // Encoding.Default is the system code page on .NET Framework, so the bytes for
            // non-ASCII names depend on the machine; for example, "user:pass" becomes "Basic
            // dXNlcjpwYXNz".
            authInfo = Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));
            request.Headers["Authorization"] = "Basic " + authInfo;
        }

        private string Get(string host, string username, string password)
        {      
            ServicePointManager.Expect100Continue = false;

            StringBuilder sb = new StringBuilder();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(host);
            request.Method = "GET"; 
            request.Accept = "*/*";
            // Authentication is always applied here, in both of the forms Post uses.
            var nc = new NetworkCredential(username, password); 
            var credCache = new CredentialCache(); 
            credCache.Add(new Uri(HostName), "Basic", nc); 
            request.Credentials = credCache;
            SetBasicAuthHeader(request, username, password);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            using (Stream str = response.GetResponseStream())
            {
                int count = 0;
                byte[] buffer = new byte[8192];
                char[] chars = new char[8192];
                Decoder decoder = Encoding.UTF8.GetDecoder();
                do
                {
                    count = str.Read(buffer, 0, buffer.Length);
                    if (count != 0)
                    {
                        sb.Append(new string(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0)));
                    }
                }
                while (count > 0);
            }

            return sb.ToString();
        }

        private string BuildEncodedQueryString(string[] elements, string[] data)
        {
            // Names and values are paired by position, so unequal lengths are rejected with an
            // exception.
            if(elements.Length != data.Length)
            {
                throw new Exception("Ilość elementów musi być równa ilości danych");
            }

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < elements.Length; i++)
            {
                // Only values are URL-encoded and names go in as written; for example, the value
                // "a b@c" becomes "a+b%40c".
                builder.Append(String.Format("{0}={1}&", elements[i], HttpUtility.UrlEncode(data[i])));
            }

            string result = builder.ToString();
            // Drops the trailing ampersand, so "email=x&product=y&" becomes "email=x&product=y".
            // With no elements the string is empty and Remove throws.
            result = result.Remove(result.Length - 1, 1);
            return result;
        }

    }
}
