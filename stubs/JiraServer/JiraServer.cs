// Stands for a JIRA server as JiraAttachmentForm reaches it: the SOAP service "jirasoapservice-v2"
// (RPC/encoded; the operations login, getIssue, addComment and addBase64EncodedAttachmentsToIssue)
// and the web page that takes an attachment as a multipart/form-data POST. It listens on
// http://127.0.0.1:<port>/ and answers every path there: a text/xml POST is a SOAP call, dispatched on
// the name of the first element in the SOAP body; a multipart POST is a web upload. It keeps what it
// receives (attachments with their names and bytes, comments) so that a caller can check them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace JiraStandIn
{
    /// <summary>A file attached to an issue, by SOAP or by the web upload.</summary>
    public sealed class JiraAttachment
    {
        /// <summary>Key of the issue (SOAP); for a web upload, the key of the issue whose id the path names.</summary>
        public string IssueKey;
        /// <summary>Path and query of the web upload; null for a SOAP attachment.</summary>
        public string RawUrl;
        /// <summary>Name of the form field of a web upload; null for a SOAP attachment.</summary>
        public string FieldName;
        public string FileName;
        /// <summary>Content type of the web upload's file part; null for a SOAP attachment.</summary>
        public string ContentType;
        public byte[] Data;
        /// <summary>Cookie header of the web upload, if any.</summary>
        public string Cookie;
    }

    /// <summary>A comment added to an issue.</summary>
    public sealed class JiraComment
    {
        public string IssueKey;
        public string Token;
        public string Body;
    }

    public sealed class JiraServer : IDisposable
    {
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "https://studio.atlassian.com/rpc/soap/jirasoapservice-v2";
        private const string BeansNs = "http://beans.soap.rpc.jira.atlassian.com";

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;
        private readonly object gate = new object();
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> issueIds = new Dictionary<string, string>();

        public readonly List<JiraAttachment> Attachments = new List<JiraAttachment>();
        public readonly List<JiraComment> Comments = new List<JiraComment>();
        /// <summary>Every request, as "METHOD path op" (op: the SOAP operation or "upload").</summary>
        public readonly List<string> Requests = new List<string>();

        public JiraServer(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            worker = new Thread(Serve);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>http://127.0.0.1:port/</summary>
        public string BaseUrl { get; private set; }

        /// <summary>A user that login accepts.</summary>
        public void AddUser(string name, string password)
        {
            lock (gate)
                passwords[name] = password;
        }

        /// <summary>A token the SOAP calls accept without a login, as a session hands it out.</summary>
        public void AddToken(string token, string user)
        {
            lock (gate)
                tokens[token] = user;
        }

        public void AddIssue(string key, string id)
        {
            lock (gate)
                issueIds[key] = id;
        }

        /// <summary>The requests served so far, in order.</summary>
        public string[] GetRequests()
        {
            lock (gate)
                return Requests.ToArray();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            string contentType = request.ContentType ?? string.Empty;
            if (contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                string fault = Upload(request, contentType, body);
                Reply(context, fault == null ? 200 : 400, "text/html",
                    fault == null ? "<html><body>attached</body></html>" : "<html><body>" + fault + "</body></html>");
            }
            else if (contentType.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
            {
                Soap(context, body);
            }
            else
            {
                lock (gate)
                    Requests.Add(request.HttpMethod + " " + request.RawUrl);
                Reply(context, 404, "text/plain", "not found");
            }
        }

        // ------------------------------------------------------------------
        // SOAP
        // ------------------------------------------------------------------

        private void Soap(HttpListenerContext context, byte[] body)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Encoding.UTF8.GetString(body));
            XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("soap", EnvelopeNs);
            XmlElement soapBody = (XmlElement)document.SelectSingleNode("/soap:Envelope/soap:Body", names);
            XmlElement call = FirstElement(soapBody);
            string op = call.LocalName;
            lock (gate)
                Requests.Add("POST " + context.Request.RawUrl + " " + op);

            string result;
            try
            {
                result = Dispatch(op, call, soapBody);
            }
            catch (JiraFault fault)
            {
                Reply(context, 500, "text/xml; charset=utf-8", Envelope(
                    "<soapenv:Fault><faultcode>soapenv:Server.userException</faultcode><faultstring>"
                    + SecurityElement.Escape(fault.Message) + "</faultstring></soapenv:Fault>"));
                return;
            }
            Reply(context, 200, "text/xml; charset=utf-8", Envelope(
                "<ns1:" + op + "Response soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:ns1=\""
                + ServiceNs + "\">" + result + "</ns1:" + op + "Response>"));
        }

        private string Dispatch(string op, XmlElement call, XmlElement soapBody)
        {
            switch (op)
            {
                case "login":
                {
                    string user = Param(call, soapBody, "in0").InnerText;
                    string password = Param(call, soapBody, "in1").InnerText;
                    lock (gate)
                    {
                        string known;
                        if (!passwords.TryGetValue(user, out known) || known != password)
                            throw new JiraFault("Invalid username or password.");
                        string token = "token-" + (tokens.Count + 1);
                        tokens[token] = user;
                        return "<loginReturn xsi:type=\"xsd:string\">" + token + "</loginReturn>";
                    }
                }
                case "getIssue":
                {
                    string key = IssueKey(call, soapBody);
                    lock (gate)
                        return "<getIssueReturn xsi:type=\"ns2:RemoteIssue\" xmlns:ns2=\"" + BeansNs + "\">"
                            + "<id xsi:type=\"xsd:string\">" + SecurityElement.Escape(issueIds[key]) + "</id>"
                            + "<key xsi:type=\"xsd:string\">" + SecurityElement.Escape(key) + "</key>"
                            + "</getIssueReturn>";
                }
                case "addComment":
                {
                    string key = IssueKey(call, soapBody);
                    XmlElement bean = Param(call, soapBody, "in2");
                    XmlElement text = Child(bean, "body");
                    JiraComment comment = new JiraComment();
                    comment.IssueKey = key;
                    comment.Token = Param(call, soapBody, "in0").InnerText;
                    comment.Body = text == null ? null : text.InnerText;
                    lock (gate)
                        Comments.Add(comment);
                    return string.Empty;
                }
                case "addBase64EncodedAttachmentsToIssue":
                {
                    string key = IssueKey(call, soapBody);
                    List<string> fileNames = Items(Param(call, soapBody, "in2"));
                    List<string> contents = Items(Param(call, soapBody, "in3"));
                    if (fileNames.Count != contents.Count)
                        throw new JiraFault("There are " + fileNames.Count + " names but " + contents.Count + " attachments.");
                    lock (gate)
                    {
                        for (int i = 0; i < fileNames.Count; i++)
                        {
                            JiraAttachment attachment = new JiraAttachment();
                            attachment.IssueKey = key;
                            attachment.FileName = fileNames[i];
                            attachment.Data = Convert.FromBase64String(contents[i]);
                            Attachments.Add(attachment);
                        }
                    }
                    return "<" + op + "Return xsi:type=\"xsd:boolean\">true</" + op + "Return>";
                }
                default:
                    throw new JiraFault("No such operation '" + op + "'");
            }
        }

        /// <summary>Checks the token (in0) and returns the issue key (in1), which must exist.</summary>
        private string IssueKey(XmlElement call, XmlElement soapBody)
        {
            string token = Param(call, soapBody, "in0").InnerText;
            string key = Param(call, soapBody, "in1").InnerText;
            lock (gate)
            {
                if (!tokens.ContainsKey(token))
                    throw new JiraFault("User not authenticated yet, or session timed out.");
                if (!issueIds.ContainsKey(key))
                    throw new JiraFault("This issue does not exist.");
            }
            return key;
        }

        /// <summary>
        ///   A parameter of the call; an encoded reference (href="#id") is followed to the element
        ///   with that id among the SOAP body's children.
        /// </summary>
        private static XmlElement Param(XmlElement call, XmlElement soapBody, string name)
        {
            XmlElement element = Child(call, name);
            if (element == null)
                throw new JiraFault("Missing parameter " + name);
            string href = element.GetAttribute("href");
            if (href.StartsWith("#"))
            {
                foreach (XmlNode node in soapBody.ChildNodes)
                {
                    XmlElement target = node as XmlElement;
                    if (target != null && target.GetAttribute("id") == href.Substring(1))
                        return target;
                }
                throw new JiraFault("Unresolved reference " + href);
            }
            return element;
        }

        private static List<string> Items(XmlElement array)
        {
            List<string> items = new List<string>();
            foreach (XmlNode node in array.ChildNodes)
            {
                if (node is XmlElement)
                    items.Add(node.InnerText);
            }
            return items;
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == localName)
                    return (XmlElement)node;
            }
            return null;
        }

        private static XmlElement FirstElement(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement)
                    return (XmlElement)node;
            }
            throw new JiraFault("Empty SOAP body");
        }

        private static string Envelope(string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"" + EnvelopeNs
                + "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
                + "<soapenv:Body>" + content + "</soapenv:Body></soapenv:Envelope>";
        }

        private sealed class JiraFault : Exception
        {
            public JiraFault(string message) : base(message)
            {
            }
        }

        // ------------------------------------------------------------------
        // Web upload
        // ------------------------------------------------------------------

        /// <summary>
        ///   Keeps every file part of a multipart POST. The issue is the one whose id stands in the
        ///   path (the page's own query names are not known here); returns why the upload is
        ///   refused, or null.
        /// </summary>
        private string Upload(HttpListenerRequest request, string contentType, byte[] body)
        {
            lock (gate)
                Requests.Add("POST " + request.RawUrl + " upload");
            string boundary = contentType.Substring(contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase) + 9).Trim('"');
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            string issueKey = IssueOfPath(request.RawUrl);
            if (issueKey == null)
                return "No issue with the id in " + request.RawUrl;

            int start = IndexOf(body, delimiter, 0);
            int parts = 0;
            while (start >= 0)
            {
                int headerStart = start + delimiter.Length;
                if (headerStart + 2 <= body.Length && body[headerStart] == '-' && body[headerStart + 1] == '-')
                    break;
                headerStart += 2;
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headerStart);
                int next = IndexOf(body, Encoding.ASCII.GetBytes("\r\n--" + boundary), headerEnd);
                if (headerEnd < 0 || next < 0)
                    return "Malformed multipart body";
                string headers = Encoding.UTF8.GetString(body, headerStart, headerEnd - headerStart);
                string fileName = HeaderParameter(headers, "filename");
                if (fileName != null)
                {
                    JiraAttachment attachment = new JiraAttachment();
                    attachment.IssueKey = issueKey;
                    attachment.RawUrl = request.RawUrl;
                    attachment.FieldName = HeaderParameter(headers, "name");
                    attachment.FileName = fileName;
                    attachment.ContentType = HeaderValue(headers, "Content-Type");
                    attachment.Cookie = request.Headers["Cookie"];
                    attachment.Data = new byte[next - headerEnd - 4];
                    Array.Copy(body, headerEnd + 4, attachment.Data, 0, attachment.Data.Length);
                    lock (gate)
                        Attachments.Add(attachment);
                    parts++;
                }
                start = next + 2;
            }
            return parts > 0 ? null : "No file in the upload";
        }

        /// <summary>The key of the issue whose id stands in the path, ended by a non-digit or the end.</summary>
        private string IssueOfPath(string rawUrl)
        {
            lock (gate)
            {
                foreach (KeyValuePair<string, string> issue in issueIds)
                {
                    int at = rawUrl.IndexOf(issue.Value, StringComparison.Ordinal);
                    while (at >= 0)
                    {
                        int end = at + issue.Value.Length;
                        if (end == rawUrl.Length || !char.IsDigit(rawUrl[end]))
                            return issue.Key;
                        at = rawUrl.IndexOf(issue.Value, at + 1, StringComparison.Ordinal);
                    }
                }
            }
            return null;
        }

        private static string HeaderParameter(string headers, string name)
        {
            string marker = " " + name + "=\"";
            int at = headers.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return null;
            int from = at + marker.Length;
            return headers.Substring(from, headers.IndexOf('"', from) - from);
        }

        private static string HeaderValue(string headers, string name)
        {
            foreach (string line in headers.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length + 1).Trim();
            }
            return null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            if (from < 0)
                return -1;
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
