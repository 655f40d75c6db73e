// Stands for the Flickr web service (the old token-authenticated API) behind the FlickrNet stand-in:
// an HttpListener on this machine that answers the requests stubs/FlickrNet sends under its base URL
// (FlickrNet.FlickrSettings.BaseUrl): signed GETs of rest/?method=flickr.auth.getFrob,
// flickr.auth.getToken and flickr.photos.getInfo, the grant page auth/, and the multipart POST to
// upload/. Every call must carry the known api_key and a valid api_sig; uploads and getInfo need a
// token granted through a frob. Each uploaded photo is stored in the folder as <id><extension>, its
// title and description beside it in <id>.txt.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using System.Threading;

namespace FlickrService
{
    public sealed class FlickrServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string apiKey;
        private readonly string sharedSecret;
        private readonly string folder;
        private readonly Dictionary<string, bool> frobs = new Dictionary<string, bool>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, NameValueCollection> photos = new Dictionary<string, NameValueCollection>();
        private int lastId = 4000;

        /// <summary>Starts answering at baseUrl (e.g. http://127.0.0.1:8093/services/), storing photos in folder.</summary>
        public FlickrServer(string baseUrl, string apiKey, string sharedSecret, string folder)
        {
            this.apiKey = apiKey;
            this.sharedSecret = sharedSecret;
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The path of the stored photo with this id, or null when there is none.</summary>
        public string GetPhotoPath(string photoId)
        {
            string[] files = Directory.GetFiles(folder, photoId + ".*");
            foreach (string file in files)
                if (!file.EndsWith(".txt"))
                    return file;
            return null;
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
                string reply;
                string contentType = "text/xml; charset=utf-8";
                lock (frobs)
                {
                    try
                    {
                        string path = context.Request.Url.AbsolutePath;
                        if (path.EndsWith("/upload/"))
                            reply = Upload(ReadForm(context.Request));
                        else if (path.EndsWith("/auth/"))
                        {
                            reply = Grant(context.Request.QueryString);
                            contentType = "text/html; charset=utf-8";
                        }
                        else if (path.EndsWith("/rest/"))
                            reply = Call(context.Request.QueryString);
                        else
                            reply = Fail(112, "Method not found");
                    }
                    catch (Exception e)
                    {
                        reply = Fail(0, e.Message);
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Call(NameValueCollection query)
        {
            string error = Check(query);
            if (error != null)
                return error;
            switch (query["method"])
            {
                case "flickr.auth.getFrob":
                    string frob = Guid.NewGuid().ToString("N");
                    frobs[frob] = false;
                    return Ok("<frob>" + frob + "</frob>");
                case "flickr.auth.getToken":
                    bool granted;
                    if (query["frob"] == null || !frobs.TryGetValue(query["frob"], out granted) || !granted)
                        return Fail(108, "Invalid frob");
                    frobs.Remove(query["frob"]);
                    string token = Guid.NewGuid().ToString("N");
                    tokens[token] = "write";
                    return Ok("<auth><token>" + token + "</token><perms>write</perms><user nsid=\"1@N01\" username=\"user\" fullname=\"\" /></auth>");
                case "flickr.photos.getInfo":
                    if (query["auth_token"] == null || !tokens.ContainsKey(query["auth_token"]))
                        return Fail(98, "Invalid auth token");
                    NameValueCollection photo;
                    if (query["photo_id"] == null || !photos.TryGetValue(query["photo_id"], out photo))
                        return Fail(1, "Photo not found");
                    return Ok("<photo id=\"" + query["photo_id"] + "\" ispublic=\"" + photo["is_public"] + "\"><title>"
                        + SecurityElement.Escape(photo["title"]) + "</title><description>"
                        + SecurityElement.Escape(photo["description"]) + "</description></photo>");
                default:
                    return Fail(112, "Method \"" + query["method"] + "\" not found");
            }
        }

        /// <summary>The page where the user grants the key access: opening it grants the frob.</summary>
        private string Grant(NameValueCollection query)
        {
            string error = Check(query);
            if (error != null || query["frob"] == null || !frobs.ContainsKey(query["frob"]))
                return "<html><body>This link is not valid.</body></html>";
            frobs[query["frob"]] = true;
            return "<html><body>You granted " + SecurityElement.Escape(query["perms"]) + " access. Return to the application.</body></html>";
        }

        private string Upload(Dictionary<string, byte[]> form)
        {
            NameValueCollection fields = new NameValueCollection();
            foreach (KeyValuePair<string, byte[]> field in form)
                if (field.Key != "photo")
                    fields[field.Key] = Encoding.UTF8.GetString(field.Value);
            string error = Check(fields);
            if (error != null)
                return error;
            if (fields["auth_token"] == null || !tokens.ContainsKey(fields["auth_token"]))
                return Fail(98, "Invalid auth token");
            if (!form.ContainsKey("photo"))
                return Fail(2, "No photo specified");
            string id = (++lastId).ToString();
            File.WriteAllBytes(Path.Combine(folder, id + Path.GetExtension(fields["filename"] ?? "")), form["photo"]);
            File.WriteAllText(Path.Combine(folder, id + ".txt"), fields["title"] + "\n" + fields["description"] + "\n", Encoding.UTF8);
            photos[id] = fields;
            return Ok("<photoid>" + id + "</photoid>");
        }

        /// <summary>The error reply when the key is unknown or api_sig does not sign the other fields, else null.</summary>
        private string Check(NameValueCollection fields)
        {
            if (fields["api_key"] != apiKey)
                return Fail(100, "Invalid API Key");
            List<string> names = new List<string>();
            foreach (string name in fields.AllKeys)
                if (name != "api_sig" && name != "filename")
                    names.Add(name);
            names.Sort(StringComparer.Ordinal);
            StringBuilder text = new StringBuilder(sharedSecret);
            foreach (string name in names)
                text.Append(name).Append(fields[name]);
            StringBuilder sig = new StringBuilder();
            using (MD5 md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())))
                    sig.Append(b.ToString("x2"));
            return sig.ToString() == fields["api_sig"] ? null : Fail(96, "Invalid signature");
        }

        /// <summary>The fields of a multipart/form-data body; the file part's name comes as "filename".</summary>
        private static Dictionary<string, byte[]> ReadForm(HttpListenerRequest request)
        {
            string boundary = "--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9).Trim('"');
            MemoryStream buffer = new MemoryStream();
            request.InputStream.CopyTo(buffer);
            byte[] body = buffer.ToArray();
            Encoding latin1 = Encoding.GetEncoding(28591);
            string text = latin1.GetString(body);
            Dictionary<string, byte[]> form = new Dictionary<string, byte[]>();
            int start = text.IndexOf(boundary);
            while (start >= 0 && string.CompareOrdinal(text, start + boundary.Length, "--", 0, 2) != 0)
            {
                int headersStart = start + boundary.Length + 2;
                int headersEnd = text.IndexOf("\r\n\r\n", headersStart);
                int next = text.IndexOf("\r\n" + boundary, headersEnd);
                string headers = text.Substring(headersStart, headersEnd - headersStart);
                byte[] value = new byte[next - headersEnd - 4];
                Array.Copy(body, headersEnd + 4, value, 0, value.Length);
                string name = Parameter(headers, "name");
                form[name] = value;
                string filename = Parameter(headers, "filename");
                if (filename != null)
                    form["filename"] = latin1.GetBytes(filename);
                start = next + 2;
            }
            return form;
        }

        private static string Parameter(string headers, string name)
        {
            int at = headers.IndexOf("; " + name + "=\"");
            if (at < 0)
                return null;
            at += name.Length + 4;
            return headers.Substring(at, headers.IndexOf('"', at) - at);
        }

        private static string Ok(string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"ok\">" + content + "</rsp>";
        }

        private static string Fail(int code, string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"fail\"><err code=\"" + code + "\" msg=\""
                + SecurityElement.Escape(message) + "\" /></rsp>";
        }
    }
}
